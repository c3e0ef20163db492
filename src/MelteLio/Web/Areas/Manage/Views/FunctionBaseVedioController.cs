/*
 * Points the inherited BaseVedioController logic at the Function module's BaseVedio views with
 * type id 11910. It then stores the FunctionBaseVedio_ sign in the current request's Items under
 * AdminAuthorize.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseVedioController : MelteLio.Web.Areas.Manage.Views.Base.BaseVedioController
    {

        public FunctionBaseVedioController()
        {
            this.baseTypeId = 11910;
            this.sign = "FunctionBaseVedio_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseVedio/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
