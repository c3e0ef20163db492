/*
 * Five BasePageController subclasses all use type id 11904 and differ only in sign, module mark
 * and view folder. Each constructor body runs after the base constructor, so these values replace
 * any base defaults. The sign is then copied into HttpContext.Current.Items under AdminAuthorize
 * for the current request.
 */
using MelteLio.Web.Areas.Manage.Views;
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Among these page controllers, only this one carries its own AdminAuthorize attribute.
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class CmsProductBasePageController : MelteLio.Web.Areas.Manage.Views.Base.BasePageController
    {

        public CmsProductBasePageController()
        {
            this.baseTypeId = 11904;
            this.sign = "CmsProductBasePage_";
            this.moduleMarkName = "CmsProduct";
            this.basePath = "~/Areas/Manage/Views/Modules/CmsProduct/BasePage/";
            // Items lives for one request, so if several of these controllers are built in the
            // same request, the last constructor to run sets the entry.
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }

    public class CmsProductCommonProblemBasePageController : MelteLio.Web.Areas.Manage.Views.Base.BasePageController
    {

        public CmsProductCommonProblemBasePageController()
        {
            // The id is the same 11904 as the product page controller; only the
            // CommonProblemBasePage folder and the CmsProductCommonProblem module mark differ.
            this.baseTypeId = 11904;
            this.sign = "CmsProductCommonProblemBasePage_";
            this.moduleMarkName = "CmsProductCommonProblem";
            this.basePath = "~/Areas/Manage/Views/Modules/CmsProduct/CommonProblemBasePage/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
    public class CmsProductHandBookBasePageController : MelteLio.Web.Areas.Manage.Views.Base.BasePageController
    {

        public CmsProductHandBookBasePageController()
        {
            this.baseTypeId = 11904;
            this.sign = "CmsProductHandBookBasePage_";
            this.moduleMarkName = "CmsProductHandBook";
            this.basePath = "~/Areas/Manage/Views/Modules/CmsProduct/HandBookBasePage/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }





    public class FunctionBasePageController : MelteLio.Web.Areas.Manage.Views.Base.BasePageController
    {

        public FunctionBasePageController()
        {
            this.baseTypeId = 11904;
            this.sign = "FunctionBasePage_";
            this.moduleMarkName = "Function";
            this.basePath = "~/Areas/Manage/Views/Modules/Function/BasePage/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;

        }


    }

    public class KeyValueBasePageController : MelteLio.Web.Areas.Manage.Views.Base.BasePageController
    {

        public KeyValueBasePageController()
        {
            // KeyValue pages also use 11904, but their views sit in the KeyValue module's BasePage
            // folder.
            this.baseTypeId = 11904;
            this.sign = "KeyValueBasePage_";
            this.moduleMarkName = "KeyValue";
            this.basePath = "~/Areas/Manage/Views/Modules/KeyValue/BasePage/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }



}
