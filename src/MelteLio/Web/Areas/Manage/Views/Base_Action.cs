/*
 * Constants whose values are the permission codes for the CmsProductVersion module. Each value is
 * identical to its constant's name, so code can refer to a code by name instead of typing the
 * string literal.
 */
namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 功能操作权限字符串（与用户的功能操作权限字符串比对）
    /// </summary>
    public static class Base_Action
    {
        public const string CmsProductVersion_List = "CmsProductVersion_List";
        public const string CmsProductVersion_View = "CmsProductVersion_View";
        public const string CmsProductVersion_Add = "CmsProductVersion_Add";
        public const string CmsProductVersion_Edit = "CmsProductVersion_Edit";
        public const string CmsProductVersion_Delete = "CmsProductVersion_Delete";
        public const string CmsProductVersion_DeleteMore = "CmsProductVersion_DeleteMore";
        public const string CmsProductVersion_ExportAll = "CmsProductVersion_ExportAll";
        public const string CmsProductVersion_ExportPage = "CmsProductVersion_ExportPage";
        /// <summary>
        /// _AllData and _Personal use the same naming as the CmsAd_AllData and CmsAd_Personal
        /// data-scope codes that CmsAdController reads for its own module.
        /// </summary>
        public const string CmsProductVersion_AllData = "CmsProductVersion_AllData";
        public const string CmsProductVersion_Personal = "CmsProductVersion_Personal";
    }
}
