/*
 * Free-access base controller that only puts a freshly loaded WagesConfig into ViewData.
 */
using MelteLio.Entities.Config;
using System.Web;

namespace MelteLio.Web.Areas.Manage.Views
{
    public class BaseWagesFree : BaseFree
    {
        public BaseWagesFree()
        {
            ViewData["WagesConfig"] = WagesConfig.Config();
        }
    }
}
