/*
 * Points the inherited BaseFileTypeController logic at the Function module's BaseFileType views
 * with type id 11906. It records the FunctionBaseFileType_ sign in the current request's Items
 * under AdminAuthorize.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;



namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseFileTypeController : MelteLio.Web.Areas.Manage.Views.Base.BaseFileTypeController
    {

        public FunctionBaseFileTypeController()
        {
            this.baseTypeId = 11906;
            this.sign = "FunctionBaseFileType_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseFileType/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }


}
