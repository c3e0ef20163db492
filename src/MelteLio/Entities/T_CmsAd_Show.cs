/*
 * Copies the id, GUID and name of a T_CmsAd into a smaller object that carries only those three
 * values.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CmsAd_Show
    {
        public T_CmsAd_Show(T_CmsAd model)
        {
            // A null model leaves the defaults: 0, Guid.Empty and a null name.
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
