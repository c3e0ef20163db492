/*
 * Builds a reduced view of a T_Post, copying only its id, Guid, name and parent id.
 */
using System;

namespace MelteLio.Entities
{
    public class T_Post_Show
    {
        public T_Post_Show(T_Post model)
        {
            // Casting to object makes this a plain reference check; for a null post every property
            // keeps its default.
            if ((object)model != null)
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
