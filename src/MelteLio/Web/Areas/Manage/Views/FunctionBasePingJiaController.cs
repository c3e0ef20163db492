/*
 * Points the inherited BasePingJiaController logic at the Function module with type id 11911, the
 * same id the Score controller sets. It stores the FunctionBasePingJia_ sign under AdminAuthorize
 * in request Items.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBasePingJiaController : MelteLio.Web.Areas.Manage.Views.Base.BasePingJiaController
    {

        public FunctionBasePingJiaController()
        {
            this.baseTypeId = 11911;
            this.sign = "FunctionBasePingJia_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BasePingJia/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }
}
