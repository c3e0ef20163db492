/*
 * Controller base without the AdminAuthorize attribute, inheriting only BaseController's filters
 * and view data.
 */
using MelteLio.Entities.Common.Attribute;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 后台管理基类
    /// 任何后台管理只需要登录不需要权限表的继承BaseFree。
    /// </summary>
    public class BaseFree : BaseController
    {
        public BaseFree() : base() { }
    }
}
