/*
 * Admin controller base that adds nothing to BaseAdmin except the AdminAuthorize attribute again,
 * so subclasses get the same session-user loading, permission checks and helpers.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Common.Attribute;
using MelteLio.Entities.Config;
using MelteLio.Web.Areas.Manage.Views.Models;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 后台管理基类
    /// 任何后台管理需要权限控制的继承BaseAdmin都会触发重写的方法判断权限，没有在权限表里拒绝在后台访问。
    /// </summary>
    [AdminAuthorize]
    public class BaseSystemAdmin : BaseAdmin
    {
        public BaseSystemAdmin() : base() 
        {

        }
    }

}
