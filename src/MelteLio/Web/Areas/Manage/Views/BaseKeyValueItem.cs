/*
 * Declares an empty subclass of BaseAdmin, so all behaviour comes from BaseAdmin and
 * AdminAuthorize.
 */
using System.Web.Mvc;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
namespace MelteLio.Web.Areas.Manage.Views
{
    [AdminAuthorize("", "", false)]
    public class BaseKeyValueItem : BaseAdmin
    {
    }
}
