/*
 * Binds BasePageTypeController to the Function and KeyValue modules. Both use type id 11903, and
 * each constructor stores its own sign under AdminAuthorize in the current request's Items.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class FunctionBasePageTypeController : MelteLio.Web.Areas.Manage.Views.Base.BasePageTypeController
    {

        public FunctionBasePageTypeController()
        {
            this.baseTypeId = 11903;
            this.sign = "FunctionBasePageType_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BasePageType/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
    public class KeyValueBasePageTypeController : MelteLio.Web.Areas.Manage.Views.Base.BasePageTypeController
    {

        public KeyValueBasePageTypeController()
        {
            // Only the sign, module mark and basePath differ from FunctionBasePageTypeController
            // above.
            this.baseTypeId = 11903;
            this.sign = "KeyValueBasePageType_";
            this.moduleMarkName = "KeyValue";
            this.basePath = "~/Areas/Manage/Views/Modules/KeyValue/BasePageType/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
