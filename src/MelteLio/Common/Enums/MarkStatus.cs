namespace MelteLio.Common.Enums
{
    /// <summary>
    /// F_MarkStatus of a record: 0 shown, 10 hidden, -1 in the recycle bin. As search values,
    /// All (-100) and 未设置 (9999) mean no filter, SiteOpen (100) shown or hidden.
    /// </summary>
    public enum MarkStatus
    {
        Normal = 0,
        Hidden = 10,
        隐藏数据 = 10,
        Deleted = -1,
        Delete = -1,
        删除 = -1,
        已删除 = -1,
        All = -100,
        SiteOpen = 100,
        未设置 = 9999
    }

    /// <summary>
    /// Permission codes passed to ControllerHelp.checkPermission.
    /// </summary>
    public enum CommonTypeEm
    {
        System_UserAdmin = 10063
    }

    public enum PermissionKey
    {
        Fx
    }

    /// <summary>
    /// Root T_Type ids of the modules.
    /// </summary>
    public enum BaseTypeModelTag
    {
        客服 = 10407
    }
}
