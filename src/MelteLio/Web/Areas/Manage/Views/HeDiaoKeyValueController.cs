/*
 * Points the inherited KeyValueBaseController logic at the HeDiaoKeyValue views with type id
 * 11877. The sign is copied into HttpContext.Current.Items only after it is set, so that entry
 * holds HeDiaoKeyValue_ for this request.
 */
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class HeDiaoKeyValueController : MelteLio.Web.Areas.Manage.Views.Base.KeyValueBaseController
    {

        public HeDiaoKeyValueController()
        {
            this.baseTypeId = 11877;
            this.sign = "HeDiaoKeyValue_";
            this.moduleMarkName = "HeDiaoKeyValue";
            this.basePath = "~/Areas/Manage/Views/Modules/KeyValue/HeDiaoKeyValue/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }
}
