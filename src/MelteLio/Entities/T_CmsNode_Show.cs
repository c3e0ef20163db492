/*
 * Builds a trimmed view of a T_CmsNode that copies only its id, GUID and name.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CmsNode_Show
    {
        public T_CmsNode_Show(T_CmsNode model)
        {
            // A null model does not throw; every property simply keeps its type default.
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
