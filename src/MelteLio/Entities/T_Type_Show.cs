/*
 * Copies four fields of a T_Type into a separate object; with a null model all four keep their
 * defaults (0, empty Guid, null).
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 显示类型
    /// </summary>
    public class T_Type_Show
    {
        public T_Type_Show(T_Type model)
        {
            // Casting to object makes this a plain reference test, bypassing any == operator
            // T_Type may overload.
            if ((object)model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
                this.F_FatherId = model.F_FatherId;
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
        public int F_FatherId { get; set; }
    }

}
