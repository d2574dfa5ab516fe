/*
 * Form model whose attributes drive both server and client validation.
 */
namespace IClientValidatable验证
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;

    public class Logon {
        [DisplayName("姓名")]
        [NoIs(InputString="norvetro", ErrorMessage = "用户名不能含有卜俊生")] 
        public string Name { get; set; }

         /// <summary>
         /// Age is valid only if every attribute agrees, so under Range and Rating 'Z' a value of
         /// 17 fails.
         /// </summary>
         [DisplayName("年龄")]
        [Cero(Rating='Z',ErrorMessage = "未满18岁")]
        [RegularExpression(@"[\d]+", ErrorMessage = "不匹配")]
        [System.ComponentModel.DataAnnotations.Range(6, 100)] 
        public int Age { get; set; }
    }
}
