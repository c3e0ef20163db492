/*
 * Base for CMS pages reachable without a license token, which only hands the current CmsConfig to
 * views.
 */
using System.Web;
using MelteLio.Entities;
using MelteLio.Entities.Config;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// cms 第二部分 无需授权token 访问
    /// </summary>
    public class BaseCmsFree : BaseFree
    {
        public BaseCmsFree()
        {
            ViewData["CmsConfig"] = CmsConfig.Config();
        }

    }
}
