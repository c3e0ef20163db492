/*
 * Data shapes for a module-to-items relation: each RelaInfo holds an id, a module name, function
 * and check flags, and a list of RelaInfoItem entries that each carry their own check flag.
 */
using System.Collections.Generic;

//【其他关联搬选方式】
namespace MelteLio.Entities.Model.Common
{
    public class RelaInfo
    {
        public int F_Id { get; set; }
        public string F_ModuleName { get; set; }
        public List<RelaInfoItem> F_Items { get; set; }
        public bool F_IsFunction { get; set; }
        public bool F_IsCheck { get; set; }
    }
    public class RelaInfoItem
    {
        public int F_Id { get; set; }
        public string F_ItemName { get; set; }
        public bool F_IsCheck { get; set; }
    }


}
