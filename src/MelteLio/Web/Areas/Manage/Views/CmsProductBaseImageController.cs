/*
 * Points the inherited BaseImageController logic at the CmsProduct module. The constructor sets
 * type id 11906, the CmsProductBaseImage_ sign and the BaseImage view folder, then stores that
 * sign under AdminAuthorize in the current request's Items.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class CmsProductBaseImageController : MelteLio.Web.Areas.Manage.Views.Base.BaseImageController
    {

        public CmsProductBaseImageController()
        {
            this.baseTypeId = 11906;
            this.sign = "CmsProductBaseImage_";
            this.moduleMarkName = "CmsProduct";
            this.basePath = "~/Areas/Manage/Views/Modules/CmsProduct/BaseImage/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }


}
