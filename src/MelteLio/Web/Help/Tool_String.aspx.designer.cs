namespace MelteLio.Web.Help
{
    public partial class Tool_String
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button btnTest;
    }
}
