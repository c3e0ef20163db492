/*
 * Binds the shared TypeBaseController category logic to eleven modules. Each constructor assigns
 * the root category id, a sign ending in an underscore, a module mark and a view folder, then
 * writes the sign into HttpContext.Current.Items under AdminAuthorize. The sign must be set first,
 * because that entry takes its value at that moment. Outside a request, HttpContext.Current is
 * null and that last line throws, so these controllers can only be built while a request is being
 * handled.
 */
using MelteLio.Web.Areas.Manage.Views.Base;
using System;
using System.Web;
using System.Web.Mvc;


namespace MelteLio.Web.Areas.Manage.Views
{
    public class CaiJiKeyWordTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CaiJiKeyWordTypeController()
        {
            // This controller uses the CmsAd module mark, the same one CmsAdTypeController sets,
            // but its own id 13983 and its own CaiJiKeyWordType view folder.
            this.baseTypeId = 13983;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CaiJiKeyWordType_";
            this.moduleMarkName = "CmsAd";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CaiJiKeyWordType/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsAdTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsAdTypeController()
        {
            this.baseTypeId = 10405;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsAdType_";
            this.moduleMarkName = "CmsAd";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsAd/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsDownloadTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsDownloadTypeController()
        {
            this.baseTypeId = 10181;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsDownloadType_";
            this.moduleMarkName = "CmsDownload";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsDownload/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsGuestBookTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsGuestBookTypeController()
        {
            this.baseTypeId = 11446;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsGuestBookType_";
            // This module mark keeps the Type suffix, as CmsHireType, CmsTagType and
            // CmsTeacherType do, unlike CmsAd, CmsImg or CmsVedio; each value is passed on exactly
            // as written.
            this.moduleMarkName = "CmsGuestBookType";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsGuestBook/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsHireTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsHireTypeController()
        {
            this.baseTypeId = 10185;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsHireType_";
            this.moduleMarkName = "CmsHireType";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsHire/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsImgTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsImgTypeController()
        {
            this.baseTypeId = 10188;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsImgType_";
            this.moduleMarkName = "CmsImg";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsImg/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsProductTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsProductTypeController()
        {
            // CmsProduct is the same module mark the CmsProduct image and page controllers set,
            // while this id, 10191, differs from theirs.
            this.baseTypeId = 10191;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsProductType_";
            this.moduleMarkName = "CmsProduct";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsProduct/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }

    public class CmsTagTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsTagTypeController()
        {
            this.baseTypeId = 13924;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsTagType_";
            this.moduleMarkName = "CmsTagType";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsTag/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsTeacherTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsTeacherTypeController()
        {
            this.baseTypeId = 10410;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsTeacherType_";
            this.moduleMarkName = "CmsTeacherType";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsTeacher/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsTypeController()
        {
            this.baseTypeId = 10172;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsType_";
            this.moduleMarkName = "Cms";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/Cms/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class CmsVedioTypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public CmsVedioTypeController()
        {
            this.baseTypeId = 10183;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "CmsVedioType_";
            this.moduleMarkName = "CmsVedio";
            this.basePath = "~/Areas/Manage/Views/Modules/Type/CmsVedio/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }
    }

    public class TypeController : MelteLio.Web.Areas.Manage.Views.Base.TypeBaseController
    {

        public TypeController()
        {
            this.baseTypeId = 10007;//基础类别ID--具体的类别ID需要自行添加一条数据。
            this.sign = "Type_";
            this.moduleMarkName = "Type";
            // The generic TypeController uses the Type folder itself as basePath; every other
            // category controller here has its folder beneath it.
            this.basePath = "~/Areas/Manage/Views/Modules/Type/";
            System.Web.HttpContext.Current.Items["AdminAuthorize"] = this.sign;
        }


    }
}
