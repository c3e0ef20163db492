/*
 * Activates the site from a code typed into txtUserName. The code must decrypt with DESEncrypt,
 * split on '|' into exactly three parts, and have a valid email as its middle part. Any failure
 * shows the same alert through the update panel and stops. On success, the raw encrypted code
 * rather than the decrypted text is saved to F_Bak5 of company 60, and the browser is sent to
 * Login.aspx. Page_Load also clears the session on every request, so anyone reaching this page
 * loses their session state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using MelteLio.Entities;
using MelteLio.Common.Utils;
namespace MelteLio.Web
{
    public partial class SubCode : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ltNewsInfo.Text = "<iframe src='http://www.vcard-portal.example/ForClientView-Info-1000010172.html' width='630' height='200' scrolling='yes' style='border-style:none;'/>";//底部公告

            Session.RemoveAll();
        }

        protected void btnSub_Click(object sender, EventArgs e) 
        {
           string strError=string.Empty;

           string strEncode = this.txtUserName.Text.Trim();
           string strDec = "";

           try
           {
               strDec = DESEncrypt.Decrypt(strEncode);
           }
           catch
           {
               // Any decryption exception counts as an invalid code. The doubled backslash leaves
               // \r\n as literal text, which the JavaScript string then reads as a line break.
               strError += "验证码有误，请重新输入验证码。\\r\\n";

               ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strError + "');</script>", false);
               return;
           }

           string[] arr = strDec.Split('|');
           if (arr.Length != 3)
           {
               strError += "验证码有误，请重新输入验证码。\\r\\n";

               ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strError + "');</script>", false);
               return;
           }
           if (!StringUtils.Check_IsEmail(arr[1]))
           {
               strError += "验证码有误，请重新输入验证码。\\r\\n";

               ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strError + "');</script>", false);
               return;
           }
           // Only company 60 is updated; the decrypted parts serve only for validation and are
           // never stored.
           T_Company model = T_Company.FindByF_Id(60);
           model.F_Bak5 = strEncode;
           model.Update();

           strError += "恭喜您，激活成功。请开始自由使用吧。\\r\\n";
           ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('" + strError + "');location.href='Login.aspx'</script>", false);

        }
    }
}
