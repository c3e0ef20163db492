namespace MelteLio.Web
{
    public partial class SubCode
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.TextBox txtUserName;

        protected global::System.Web.UI.WebControls.Button btnSub;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.WebControls.Literal ltNewsInfo;
    }
}
