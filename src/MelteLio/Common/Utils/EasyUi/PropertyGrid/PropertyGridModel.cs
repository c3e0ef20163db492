/*
 * Plain data shapes for an EasyUI property grid: a Root holds a total count and its rows, and each
 * row carries a name, value, group and editor.
 */
namespace MelteLio.Common.Utils.EasyUi.PropertyGrid
{
    using System.Collections.Generic;

    /// <summary>
    /// PropertyGrid属性栏格式
    /// </summary>
    public class Root
    {
        public int total { get; set; }
        public List<RowsItem> rows { get; set; }
    }

    /// <summary>
    /// PropertyGrid属性栏格式
    /// </summary>
    public class RowsItem
    {
        public string name { get; set; }
        public string value { get; set; }
        public string group { get; set; }
        public string editor { get; set; }
    }

}
