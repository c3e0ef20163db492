/*
 * Points the inherited BaseFavoriteController logic at the Function module with type id 11913 and
 * the FunctionBaseFavorite_ sign. It then copies the sign into the current request's Items under
 * AdminAuthorize.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseFavoriteController : MelteLio.Web.Areas.Manage.Views.Base.BaseFavoriteController
    {

        public FunctionBaseFavoriteController()
        {
            this.baseTypeId = 11913;
            this.sign = "FunctionBaseFavorite_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseFavorite/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
