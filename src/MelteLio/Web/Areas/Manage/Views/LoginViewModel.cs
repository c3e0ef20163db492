/*
 * Carries the manage-area login form fields, with data-annotation rules that MVC model validation
 * checks.
 */
namespace MelteLio.Web.Areas.Manage.Views
{
    using System.ComponentModel.DataAnnotations;

    #region 登录视图模型
    /// <summary>
    /// 登录视图模型
    /// </summary>
    public class LoginViewModel
    { 
        [Required(ErrorMessage = "必填")]
        [Display(Name = "用户名")]
        [StringLength(32, ErrorMessage = "用户名 {2}到{1}个字符", MinimumLength = 2)]
        public string AdminName { get; set; }

        [Required(ErrorMessage = "必填")]
        [DataType(DataType.Password)]
        [Display(Name = "密码")]
        [StringLength(32, ErrorMessage = "密码 {2}到{1}个字符", MinimumLength = 5)]
        public string AdminPassWord { get; set; }

        [Required(ErrorMessage = "必填")]
        [Display(Name = "验证码")]
        [StringLength(6, ErrorMessage = "4个字符", MinimumLength = 4)]
        public string VerifyCode { get; set; }

        [Display(Name = "记住我?")]
        public bool IsRememberMe { get; set; }
    }
    #endregion
}
