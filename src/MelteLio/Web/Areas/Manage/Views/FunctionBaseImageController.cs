/*
 * Points the inherited BaseImageController logic at the Function module's BaseImage views with
 * type id 11906, the same id the CmsProduct image controller sets. It puts the FunctionBaseImage_
 * sign in request Items.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseImageController : MelteLio.Web.Areas.Manage.Views.Base.BaseImageController
    {

        public FunctionBaseImageController()
        {
            this.baseTypeId = 11906;
            this.sign = "FunctionBaseImage_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseImage/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }

}
