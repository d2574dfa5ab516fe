/*
 * Validates an age against a letter rating on the server and emits a matching "cero" client rule,
 * which carries the rating so browser script can repeat the check.
 */
namespace IClientValidatable验证
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    [AttributeUsage(AttributeTargets.Property,  AllowMultiple = false)]
    public sealed class CeroAttribute : ValidationAttribute, IClientValidatable {
        public char Rating { get; set; }
        
        public CeroAttribute() {
            this.ErrorMessage = "验证失败";
        }

        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context) {
            yield return new ModelClientValidationRule{ValidationType="cero", ErrorMessage=this.FormatErrorMessage(metadata.GetDisplayName()),ValidationParameters={{"rating",this.Rating}}};
        }

        public override bool IsValid(object value) {
            if (value == null) {
                return true;
            }
            // The value must be a boxed int, which the int Age property in Logon supplies.
            var age = (int)value;
            // Each letter sets a minimum age. With Rating 'Z', an age of 17 fails because 17 < 18.
            // 'A' accepts any age, and an unlisted letter rejects every age.
            switch (this.Rating)
            {
                case 'Z':
                    return age >= 18;
                case 'D':
                    return age >= 17;
                case 'C':
                    return age >= 15;
                case 'B':
                    return age >= 12;
                case 'A':
                    return true;
            }
            return false;
        }
    }
}
