/*
 * Points the inherited BaseVedioTypeController logic at the Function module's BaseVedioType views
 * with type id 11909. It records the FunctionBaseVedioType_ sign in the current request's Items
 * under AdminAuthorize.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseVedioTypeController : MelteLio.Web.Areas.Manage.Views.Base.BaseVedioTypeController
    {

        public FunctionBaseVedioTypeController()
        {
            this.baseTypeId = 11909;
            this.sign = "FunctionBaseVedioType_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseVedioType/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
