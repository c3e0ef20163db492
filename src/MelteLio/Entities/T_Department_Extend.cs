/*
 * Declares the static storage behind Get_Static_AllData: the shared AllData list and the sign
 * prefix from which its cache marker key is built.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data.Common;

using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using Newtonsoft.Json;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>
    /// 部门
    /// </summary>
    public partial class T_Department : Entity<T_Department>, IT_Department
    {
        public static List<T_Department> AllData;
        public const string sign = "T_Department_";//缓存标记
    }
}
