/*
 * Builds a display copy of a customer intention that keeps only its id, guid and name. A null
 * model leaves these as 0, Guid.Empty and null.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CustomerIntention_Show
    {
        public T_CustomerIntention_Show(T_CustomerIntention model)
        {
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }
        public int F_Id { get; set; }

        public Guid F_Guid { get; set; }

        public string F_Name { get; set; }
    }
}
