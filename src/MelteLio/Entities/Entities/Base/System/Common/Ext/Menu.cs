/*
 * Menu tree node holding id, name, logo and url, with child entries kept in MidList, which starts
 * empty.
 */
using System.Collections.Generic;

namespace MelteLio.Entities.Entities.Base.System.Common.Ext
{
    public class Menu
    {
        public Menu() { }
        public int id { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
        public string url { get; set; }
        public List<Menu> MidList = new List<Menu>();
    }
}
