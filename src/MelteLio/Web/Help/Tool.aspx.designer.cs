namespace MelteLio.Web.Help
{
    public partial class Tool
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnRebuildGuid;

        protected global::System.Web.UI.WebControls.TextBox txtModuleName;

        protected global::System.Web.UI.WebControls.TextBox txtFunctionId;

        protected global::System.Web.UI.WebControls.Button btnInitCreateFunctionActions;

        protected global::System.Web.UI.WebControls.TextBox txt_Mid_ModuleName;

        protected global::System.Web.UI.WebControls.TextBox txt_Mid_FunctionId;

        protected global::System.Web.UI.WebControls.TextBox txt_Mid_Ext_ModuleName;

        protected global::System.Web.UI.WebControls.Button btn_Mid_Action;

        protected global::System.Web.UI.WebControls.Button btnClearCache;

        protected global::System.Web.UI.WebControls.Button btnUserSession;

        protected global::System.Web.UI.WebControls.Button btnAddSystemType;
    }
}
