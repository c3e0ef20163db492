/*
 * Plain holder for one dropdown option: name, value, display text, colour and a visibility flag.
 */
namespace MelteLio.Entities
{
    /// <summary>下拉框数据项 (T_KeyValueItem.DDL_ListData)</summary>
    public class ListItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Text { get; set; }
        public string Color { get; set; }
        public bool IsShow { get; set; }
    }
}
