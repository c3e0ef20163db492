/*
 * Handles back-office login for an MVC area. Posted credentials are checked against a user record,
 * along with a lockout counter and a login-permission flag. On success, the user id and an
 * admin-or-company marker are stored in the session. Replies are JuiHelper strings, with failure
 * text substituted for "$Info".
 */
using System;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.JuiHelper;
using System.Web.Security;
using MelteLio.Entities;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 系统登陆
    /// </summary>
    public class LoginUserController : Controller
    {
        /// <summary>
        /// 登陆
        /// </summary>
        /// <returns></returns>
        public ActionResult BaseLogin()
        {

            return Json(JuiHelper.needLoginString, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 登陆记录用户跳转
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult ActionUserLogin()
        {
            String name = Request.Form["username"].ToString().Trim();
            String password = Request.Form["password"].ToString().Trim();
            // Both values are trimmed first, so whitespace-only input counts as empty.
            if (name == "" || password == "")
            {
                return Content(JuiHelper.loginFailure.Replace("$Info", "请输入帐号和密码信息。"));
            }
            else
            {
                T_User user;
                try
                {
                    user = T_User.GetByName(name);
                }
                catch (Exception ex)
                {
                    // An exception whose message holds this marker is reported as a system error;
                    // any other lookup failure is reported as an unknown user.
                    if (ex.Message.IndexOf("00000001") >= 0)
                    {
                        return Content(JuiHelper.loginFailure.Replace("$Info", "系统错误。"));
                    }
                    else
                    {
                        return Content(JuiHelper.loginFailure.Replace("$Info", "未找到指定用户。"));
                    }
                }
                if (user == null) { return Content(JuiHelper.loginFailure.Replace("$Info", "未找到指定用户。")); }
                // This is checked before the password, so a locked account is refused even with
                // the right password, and its counter stops growing.
                if (user.F_PasswordErrorNum >= MelteLio.Entities.Config.SystemConfig.Config().System_LoginErrorLockNum) { return Content(JuiHelper.loginFailure.Replace("$Info", "密码错误次数超过限制，请联系系统管理员。")); }
                if (FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5") != user.F_Password)
                {
                    // Each wrong password adds one, and the count is saved. For example, with a
                    // limit of 5, every attempt after the fifth miss is refused.
                    user.F_PasswordErrorNum = user.F_PasswordErrorNum + 1;
                    user.Update();
                    return Content(JuiHelper.loginFailure.Replace("$Info", "用户密码错误，请确认后重新输入。"));
                }
                // This is tested only after a correct password, and the error counter is left
                // unchanged here.
                if (!user.F_IsAllowLogin) { return Content(JuiHelper.loginFailure.Replace("$Info", "用户被禁止登录后台，请联系系统管理员。")); }
                user.F_LoginNum = user.F_LoginNum + 1;
                // A successful login clears the counter, so only consecutive misses lead to
                // lockout.
                user.F_PasswordErrorNum = 0;
                user.Update();
                Session["UserId"] = user.F_Id;
                // Holds "admin" for administrators; otherwise it holds the company id as text.
                Session["Admin"] = user.F_IsAdmin ? "admin" : user.F_CompanyId.ToString();
                return Content(JuiHelper.loginSuccess);
            }
        }

        public ActionResult BaseLoginPage()
        {
            return Redirect("/Login.aspx");
        }

    }
}
