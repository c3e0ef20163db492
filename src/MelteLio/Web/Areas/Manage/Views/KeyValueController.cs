/*
 * Three admin controllers share one base class and differ only in the values each constructor
 * sets: a type id, a sign prefix, a module mark name and a view folder path. Each constructor also
 * writes its sign into the current request's Items under "AdminAuthorize", where code running
 * later in the same request can read it.
 */
using MelteLio.Web.Areas.Manage.Views;
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class CmsKeyValueController : MelteLio.Web.Areas.Manage.Views.Base.KeyValueBaseController
    {

        public CmsKeyValueController()
        {
            this.baseTypeId = 14005;
            this.sign = "CmsKeyValue_";
            this.moduleMarkName = "CmsKeyValue";
            this.basePath = "~/Areas/Manage/Views/Modules/KeyValue/CmsKeyValue/";
            // HttpContext.Items lasts only for one request, so this value is written again each
            // time one of these controllers is constructed.
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }
    public class KeyValueController : MelteLio.Web.Areas.Manage.Views.Base.KeyValueBaseController
    {

        public KeyValueController()
        {
            this.baseTypeId = 11447;
            this.sign = "KeyValue_";
            this.moduleMarkName = "KeyValue";
            // This path is the parent folder of the CmsKeyValue and SystemKeyValue view paths.
            this.basePath = "~/Areas/Manage/Views/Modules/KeyValue/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }

    public class SystemKeyValueController : MelteLio.Web.Areas.Manage.Views.Base.KeyValueBaseController
    {

        public SystemKeyValueController()
        {
            this.baseTypeId = 14004;
            this.sign = "SystemKeyValue_";
            this.moduleMarkName = "SystemKeyValue";
            this.basePath = "~/Areas/Manage/Views/Modules/KeyValue/SystemKeyValue/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

   
}
