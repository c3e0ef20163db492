/*
 * Holds basepath for the friend-link admin controller; each action builds its view path from
 * basepath, then the template folder, then the view file name.
 */
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Common.Enums;

using MelteLio.Entities.Enum;

using NewLife.Collections;
using MelteLio.Common.Helper;
using MelteLio.Entities;

namespace MelteLio.Web.Areas.Manage.Views.Base
    {
    public partial class CmsFriendLinkController : BaseCmsAdmin
        {

        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsFriendLink/";

        }
    }
