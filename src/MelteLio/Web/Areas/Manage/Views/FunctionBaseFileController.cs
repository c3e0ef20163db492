/*
 * Points the inherited BaseFileController logic at the Function module with type id 11908, the
 * FunctionBaseFile_ sign and its BaseFile view folder. It then stores the sign in request Items
 * under AdminAuthorize.
 */
using System.Web;
using System.Web.Mvc;
using MelteLio.Web.Areas.Manage.Views.Base;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseFileController : MelteLio.Web.Areas.Manage.Views.Base.BaseFileController
    {

        public FunctionBaseFileController()
        {
            this.baseTypeId = 11908;
            this.sign = "FunctionBaseFile_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseFile/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
