/*
 * Builds a display copy of an image record, taking its id, guid and name from the given T_CmsImg
 * at construction.
 */
using System;
namespace MelteLio.Entities
{
    public class T_CmsImg_Show
    {
        public T_CmsImg_Show(T_CmsImg model)
        {
            // A null model leaves all three properties at their type defaults instead of throwing.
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
