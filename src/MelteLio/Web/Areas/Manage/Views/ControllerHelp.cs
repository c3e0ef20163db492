/*
 * Static permission helper whose checkPermission ignores its code and returns true for every
 * input, consulting no user or permission data.
 */
using System.Web;
using MelteLio.Entities;
using MelteLio.Common.Expand;

namespace MelteLio.Web.Areas.Manage.Views
{
    public class ControllerHelp
    {
        /// <summary>
        /// 检查权限
        /// </summary>
        /// <param name="permissionCode"></param>
        /// <returns></returns>
        public static bool checkPermission(int permissionCode)
        {
            return true;
        }
    }
}
