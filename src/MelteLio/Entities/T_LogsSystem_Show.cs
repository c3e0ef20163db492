/*
 * Copies the Id, Guid and Name of a T_LogsSystem into a smaller object; a null model is accepted
 * and leaves all three at their type defaults.
 */
using System;

namespace MelteLio.Entities
{
    public class T_LogsSystem_Show
    {
        public T_LogsSystem_Show(T_LogsSystem model)
        {
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
    }
}
