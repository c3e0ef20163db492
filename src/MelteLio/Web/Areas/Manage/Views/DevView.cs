namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 视图提示信息样式
    /// </summary>
    public static class DevView
    {
        /// <summary>layui红色</summary>
        public const string layUiIconColor_red = "#FF5722";
    }

    /// <summary>
    /// 信息状态
    /// </summary>
    public enum Marks
    {
        /// <summary>删除(回收站)</summary>
        Delete = -1
    }

    /// <summary>
    /// ControllerHelp.checkPermission 的权限代码
    /// </summary>
    public enum PowerId
    {
        Manage_MessageRead_Delete
    }

    /// <summary>
    /// ControllerHelp.checkPermission 的权限代码
    /// </summary>
    public static class UserScope
    {
        public const int Edit = 0;
    }
}
