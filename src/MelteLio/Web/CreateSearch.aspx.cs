/*
 * Turns a comma-separated list of field names into several code snippets that the page shows in
 * text boxes for copying into a search page. The handler splits the input once, then runs a
 * separate loop per output, each building its string from the same token array. Most snippets drop
 * the F_ text from each name, and the element ids also lowercase the first letter. The base page's
 * load check runs before any of this.
 */
using MelteLio.Web.Help.Base;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace MelteLio.Web
{
    public partial class CreateSearch : Permit
    {
        protected new void Page_Load(object sender, EventArgs e)
        {
            // Runs the base class check first, which redirects any request not made locally to
            // localhost on the dev port.
            base.Page_Load(sender, e);
        }

        /// <summary>
        /// 生成查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSub_Click(object sender, EventArgs e)
        {
            string str = tbSearchFields.Text.Trim();
            if (str == "")
            {
                // The alert goes through the ScriptManager on UpdatePanel1 so it still runs after
                // a partial postback; addScriptTags is false because the string already carries
                // its own script tags.
                ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "updateScript", "<script language='javascript'>alert('未录入需要生成的字段，请确认后再次录入！');</script>", false);
                return;
            }
            // ASCII and full-width commas both become '|', so either can separate names. Empty
            // tokens from doubled or trailing commas are dropped. Only the whole input is trimmed,
            // so "F_A, F_B" keeps a leading space on " F_B".
            str = str.Replace(",", "|").Replace("，", "|");
            string[] sArray = str.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            string strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                // Keeps the full field name. Example: "F_UserName,F_Age" gives
                // "Item_F_UserName,Item_F_Age," with a trailing comma.
                strItem += "Item_" + sArray[i] + ",";
            }
            txtcontrolId.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                // Replace removes every "F_", not just a leading one, so "F_UserF_Name" becomes
                // "UserName". A token that is exactly "F_" becomes empty, and the Substring on the
                // next line then throws ArgumentOutOfRangeException.
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                strThis = strThis.Substring(0, 1).ToLower() + strThis.Substring(1, strThis.Length - 1);//头字母小写
                // Single quotes are swapped for double quotes after formatting, so any quote
                // inside a field name is converted too. "F_UserName" gives <div
                // id="Item_userName"></div>.
                strItem += string.Format("<div id='Item_{0}'></div>", strThis).Replace("'", "\"");
            }
            txtdivContainer.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                strItem += string.Format(",str{0}", strThis);
            }
            txtjsArgs.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                // Each piece ends with '+', so the joined string ends with a dangling '+'. "F_Age"
                // gives "&strAge="+strAge+.
                strItem += string.Format("'&str{0}='+str{0}+", strThis).Replace("'", "\"");
            }
            txtjsSentArgs.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                string strThis2 = sArray[i];
                strThis2 = strThis2.Replace("F_", "");//去掉前缀F_
                strThis2 = strThis2.Substring(0, 1).ToLower() + strThis2.Substring(1, strThis2.Length - 1);//头字母小写
                // The id uses the lowercased name and the variable keeps the original case:
                // $("#Item_userName").html(strUserName);
                strItem += string.Format("$('#Item_{0}').html(str{1});", strThis2, strThis).Replace("'", "\"");
            }
            txtjsArgsSetValue.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                string strThis2 = sArray[i];
                strThis2 = strThis2.Replace("F_", "");//去掉前缀F_
                strThis2 = strThis2.Substring(0, 1).ToLower() + strThis2.Substring(1, strThis2.Length - 1);//头字母小写
                // The source id is "Item_F_" plus the name with F_ removed, so the prefix is
                // written back: $("#Item_userName").html($("#Item_F_UserName").val());
                strItem += string.Format("$('#Item_{0}').html($('#Item_F_{1}').val());", strThis2, strThis).Replace("'", "\"");
            }
            txtsubSearchValue.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                strThis = strThis.Substring(0, 1).ToLower() + strThis.Substring(1, strThis.Length - 1);//头字母小写
                strItem += string.Format(",$('#Item_{0}').html()", strThis).Replace("'", "\"");
            }
            txtItem_initData.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                strThis = strThis.Substring(0, 1).ToLower() + strThis.Substring(1, strThis.Length - 1);//头字母小写
                // Produces the same text as txtItem_initData, since both loops apply identical
                // steps.
                strItem += string.Format(",$('#Item_{0}').html()", strThis).Replace("'", "\"");
            }
            txtItem_firstinitData.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                // Builds a parameter list with a leading comma, e.g. ",string strUserName,string
                // strAge". It pairs with the argument list built next.
                strItem += string.Format(",string str{0}", strThis).Replace("'", "\"");
            }
            txtbackargs.Text = strItem;

            strItem = "";
            for (int i = 0; i < sArray.Length; i++)
            {
                string strThis = sArray[i];
                strThis = strThis.Replace("F_", "");//去掉前缀F_
                strItem += string.Format(",str{0}", strThis).Replace("'", "\"");
            }
            txtbackargsSetValue.Text = strItem;
        }
    }
}
