/*
 * Builds a smaller view of a T_CmsGuestBook that keeps only its id, Guid and name.
 */
using System;


namespace MelteLio.Entities
{
    public class T_CmsGuestBook_Show
    {

        public T_CmsGuestBook_Show(T_CmsGuestBook model)
        {
            // A null model leaves the defaults: id 0, an empty Guid and a null name.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        public int F_Id { get; set; }
        public System.Guid F_Guid { get; set; }
        public string F_Name { get; set; }

    }
}
