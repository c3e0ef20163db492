/*
 * Handles a login form. Page load clears the session, and the submit handler then checks the
 * input, including an optional captcha, and loads the user by trimmed name. It then checks the
 * error lockout, compares the MD5 hash of the password and checks the allow-login flag. A
 * successful login stores the user in the session and redirects. Each rejection registers an alert
 * script on UpdatePanel1 and returns early, so later checks run only when earlier ones pass.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelteLio.Entities;
using MelteLio.Entities.Config;

namespace MelteLio.Web
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postbacks included, so UserId and Admin from any earlier login
            // are gone before a new attempt is checked.
            this.Session.RemoveAll();
            checkSave();
        }

        protected void btnSub_Click(object sender, EventArgs e)
        {
            this.checkSave();

            // An empty result means every input check passed; otherwise it holds all failure
            // messages joined together.
            string strData = checkInput();
            if (strData != "")
            {
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strData + "');</script>", false);
                return;
            }
            T_User data;
            try
            {
                data = T_User.GetByName(txtUserName.Text.Trim());
            }
            catch (Exception ex)
            {
                // Only an exception whose message contains this code goes to the error page; any
                // other failure is shown as user not found.
                if (ex.Message.IndexOf("00000001") >= 0)
                {
                    Response.Redirect("SystemError.aspx");
                }
                else
                {
                    strData = "未找到指定用户.\\r\\n";
                    ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strData + "');</script>", false);
                }
                return;
            }
            if (data == null)
            {
                strData = "未找到指定用户.\\r\\n";
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strData + "');</script>", false);
                return;
            }
            // Checked before the password, so an account at the limit is refused even with the
            // right password; with a limit of 5 and a count of 5, login stops here.
            if (data.F_PasswordErrorNum >= SystemConfig.Config().System_LoginErrorLockNum)
            {
                strData = "密码错误次数超过限制，请联系系统管理员.\\r\\n";
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strData + "');</script>", false);
                return;
            }
            if (FormsAuthentication.HashPasswordForStoringInConfigFile(txtPassword.Text.Trim(), "MD5") != data.F_Password)
            {
                // The failed attempt is saved first; with a limit of 5 and a new count of 3, the
                // message reports 2 chances left.
                data.F_PasswordErrorNum += 1;
                data.Update();
                int intArgv = SystemConfig.Config().System_LoginErrorLockNum - data.F_PasswordErrorNum;
                strData = "用户密码错误，请确认后重新输入." + "还剩余" + intArgv + "次机会将锁定登录\\r\\n";
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strData + "');</script>", false);
                return;
            }
            // Reached only with a correct password, so a refusal here leaves the error count
            // unchanged.
            if (!data.F_IsAllowLogin)
            {
                strData = "用户被禁止登录后台，请联系系统管理员.\\r\\n";
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strData + "');</script>", false);
                return;
            }

            // A success resets the error count to 0 and saves it before the session values are
            // set.
            data.F_LoginNum += 1;
            data.F_PasswordErrorNum = 0;
            data.Update();          
            Session["UserId"] = data.F_Id;
            // Admin users get the literal "admin"; everyone else gets their company id as a
            // string.
            Session["Admin"] = data.F_IsAdmin ? "admin" : data.F_CompanyId.ToString();
            strData = "登录成功.\\r\\n";
            ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strData + "');</script>", false);
            Response.Redirect("/Manage/Index");
        }

        /// <summary>
        /// 验证数据有效性
        /// </summary>
        /// <returns></returns>
        private string checkInput()
        {
            string strMessage = "";
            // Values are trimmed, so whitespace-only input counts as empty.
            if (this.txtUserName.Text.Trim() == "" || this.txtPassword.Text.Trim() == "")
            {
                strMessage += "帐号、密码不能为空.\\r\\n";
            }

            // Captcha checks run only when the configuration enables them, and their messages add
            // to any earlier ones.
            if (SystemConfig.Config().System_IsLoginValidateCode)
            {
                if (this.Request.Cookies["CheckCode"] == null)
                {
                    strMessage += "您的浏览器设置已被禁用 Cookies，您必须设置浏览器允许使用 Cookies 选项后才能使用本系统.\\r\\n";
                }
                // With text and a cookie present, the expected code is read from HttpRuntime.Cache
                // under "CheckCode" plus the cookie value and removed in the same call, so one
                // stored code can pass only once; the comparison ignores case.
                if (this.txtCode.Text.Trim() == "")
                {
                    strMessage += "验证码不能为空.\\r\\n";
                }
                else if (this.Request.Cookies["CheckCode"] != null && string.Compare(HttpRuntime.Cache.Remove("CheckCode" + this.Request.Cookies["CheckCode"].Value) as string, this.txtCode.Text.Trim(), true) != 0)
                {
                    strMessage += "验证码输入错误.\\r\\n";
                }
            }
            return strMessage;



        }

        /// <summary>
        /// 检查配置信息
        /// </summary>
        private void checkSave()
        {
            // The returned configuration is discarded; the call is kept only for what Config()
            // itself does.
            SystemConfig.Config();
        }
    }
}
