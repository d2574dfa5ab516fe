/*
 * Rejects a string that contains a configured substring, and publishes a "nois" client rule
 * carrying that substring so browser script can repeat the check.
 */
namespace IClientValidatable验证
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

   public sealed class NoIsAttribute : ValidationAttribute, IClientValidatable
    {
        public string InputString { get; set; }

        public NoIsAttribute() {
            this.ErrorMessage = "验证失败";
        }

        public System.Collections.Generic.IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context) {
                yield return new ModelClientValidationRule{ ValidationType="nois", ErrorMessage=this.FormatErrorMessage(metadata.GetDisplayName()), ValidationParameters={{ "inputstring",this.InputString}}};
            
        }
        public override bool IsValid(object value) {
            // Null values pass, which leaves required checks to other attributes.
            if (value != null) {
                string inputString=(string)value;
                // Contains is ordinal and case-sensitive. With InputString "ab", "xaby" fails but
                // "xAby" passes.
                if (inputString.Contains(this.InputString))//如果所输入的值中包含禁止的字符串禁止通过
                {
                    return false;               
                }             
            }
            return true;
        }
    }
}
