/*
 * Copies F_Id, F_Guid, F_Name and F_FatherId from a T_Department into a separate object with
 * settable properties.
 */
using System;
using XCode;


namespace MelteLio.Entities
{
    public class T_Department_Show
    {
        public T_Department_Show(T_Department model)
        {
            // A null model leaves every property at its default: zero, Guid.Empty or null.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
                F_FatherId = model.F_FatherId;
            }
        }
        public int F_Id { get; set; }
        public Guid F_Guid { get; set; }
        public string F_Name { get; set; }
        public int F_FatherId { get; set; }
    }
}
