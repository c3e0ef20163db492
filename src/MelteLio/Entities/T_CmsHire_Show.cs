/*
 * Builds a small display object that carries only the id, guid and name of a T_CmsHire record.
 */
using System;
using System.Web;

namespace MelteLio.Entities
{
    public class T_CmsHire_Show
    {

        public T_CmsHire_Show(T_CmsHire model)
        {
            // A null model leaves F_Id at 0, F_Guid at Guid.Empty and F_Name null instead of
            // throwing.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }


        /// <summary>
        /// 自动编号
        /// </summary>      
        public int F_Id { get; set; }
        /// <summary>
        /// 唯一识别编码		
        /// </summary>      
        public Guid F_Guid { get; set; }
        /// <summary>
        /// 名称
        /// </summary>      
        public String F_Name { get; set; }
    }
}
