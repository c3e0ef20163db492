/*
 * Builds a smaller object holding only the Id, Guid and Name taken from a T_CmsDownload.
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 类T_CmsDownload表示的实体说明
    /// </summary> 
    public class T_CmsDownload_Show
    {
        public T_CmsDownload_Show(T_CmsDownload model)
        {
            // A null model leaves every property at its type's default instead of throwing, so
            // callers can pass a missing record directly.
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }

        /// <summary>
        /// F_Id
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// F_Guid
        /// </summary>
        public Guid F_Guid { get; set; }

        /// <summary>
        /// F_Name
        /// </summary>
        public string F_Name { get; set; }

    }
}
