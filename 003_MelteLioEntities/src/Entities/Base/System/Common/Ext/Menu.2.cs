using System.Collections.Generic;

namespace MelteLio.Entities.Entities.Base.System.Common.Ext
{
    /// <summary>
    /// 模拟导航类
    /// </summary>
    public class Menu
    {
        public int id { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
        public string url { get; set; }
        /// <summary>
        /// Child menus; starts as an empty list, so a leaf menu has zero children rather than null.
        /// </summary>
        public List<Menu> MidList = new List<Menu>();
    }
}
