/*
 * Points the inherited BaseScoreController logic at the Function module's BaseScore views with
 * type id 11911. It records the FunctionBaseScore_ sign in the current request's Items under
 * AdminAuthorize.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBaseScoreController : MelteLio.Web.Areas.Manage.Views.Base.BaseScoreController
    {

        public FunctionBaseScoreController()
        {
            this.baseTypeId = 11911;
            this.sign = "FunctionBaseScore_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BaseScore/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
