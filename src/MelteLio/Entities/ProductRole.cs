namespace MelteLio.Entities
{
    /// <summary>产品权限 (T_ProductRole.isPhoneSitePermission); the value is the f_productroleid of the row</summary>
    public enum ProductRole
    {
        手机网站 = 1
    }
}
