namespace MelteLio.Web
{
    public partial class CreateSearch
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.TextBox tbSearchFields;

        protected global::System.Web.UI.WebControls.Button btnSub;

        protected global::System.Web.UI.WebControls.TextBox txtcontrolId;

        protected global::System.Web.UI.WebControls.TextBox txtdivContainer;

        protected global::System.Web.UI.WebControls.TextBox txtjsArgs;

        protected global::System.Web.UI.WebControls.TextBox txtjsSentArgs;

        protected global::System.Web.UI.WebControls.TextBox txtjsArgsSetValue;

        protected global::System.Web.UI.WebControls.TextBox txtsubSearchValue;

        protected global::System.Web.UI.WebControls.TextBox txtItem_initData;

        protected global::System.Web.UI.WebControls.TextBox txtItem_firstinitData;

        protected global::System.Web.UI.WebControls.TextBox txtbackargs;

        protected global::System.Web.UI.WebControls.TextBox txtbackargsSetValue;
    }
}
