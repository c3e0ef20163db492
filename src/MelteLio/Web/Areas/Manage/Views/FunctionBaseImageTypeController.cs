/*
 * Points the inherited BaseImageTypeController logic at the Function module's BaseImageType views
 * with type id 11905. It then stores the FunctionBaseImageType_ sign under AdminAuthorize in the
 * current request's Items.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseImageTypeController : MelteLio.Web.Areas.Manage.Views.Base.BaseImageTypeController
    {

        public FunctionBaseImageTypeController()
        {
            this.baseTypeId = 11905;
            this.sign = "FunctionBaseImageType_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseImageType/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
