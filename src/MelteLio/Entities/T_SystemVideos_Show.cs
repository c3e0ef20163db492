/*
 * Copies the id, guid and name of a T_SystemVideos into a smaller display object.
 */
using System;

namespace MelteLio.Entities
{
    public class T_SystemVideos_Show
    {
        public T_SystemVideos_Show(T_SystemVideos model)
        {
            // A null model is accepted and leaves all three properties at their type defaults.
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
