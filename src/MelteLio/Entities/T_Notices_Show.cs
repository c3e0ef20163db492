/*
 * Builds a display copy of a T_Notices record that keeps only its id, guid and name.
 */
using System;

namespace MelteLio.Entities
{
    public class T_Notices_Show
    {
        public T_Notices_Show(T_Notices model)
        {
            // A null model leaves every property at its type's default.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        public int F_Id{get;set;}
        public Guid F_Guid{get;set;}
        public string F_Name{get;set;}
    }
}
