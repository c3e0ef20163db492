using System.Collections.Generic;
using System.Web.Mvc;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// The record states (F_MarkStatus): 0 shown, 10 hidden, -1 in the recycle bin.
    /// </summary>
    public static class DataDroupInfo
    {
        static readonly Dictionary<int, string> MarkStatus = new Dictionary<int, string> { { 0, "正常" }, { 10, "隐藏" }, { -1, "回收站" } };

        public static List<SelectListItem> _MarkStatus()
        {
            var list = new List<SelectListItem>();
            foreach (var item in MarkStatus) list.Add(new SelectListItem { Text = item.Value, Value = item.Key.ToString() });
            return list;
        }

        /// <summary>
        /// The name of a state; an unknown state shows its number.
        /// </summary>
        public static string _MarkStatusInfo(int markStatus)
        {
            string name;
            return MarkStatus.TryGetValue(markStatus, out name) ? name : markStatus.ToString();
        }
    }
}
