/*
 * Builds a display model from an image record by copying only its id, guid and name.
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// GBLab数字化实验室
    /// 系统附件图片展示模型
    /// </summary> 
    public class T_SystemImgs_Show
    {
        public T_SystemImgs_Show(T_SystemImgs model)
        {
            // A null model leaves every property at its default: F_Id is zero, F_Guid is the
            // default Guid and F_Name is null.
            if(model!=null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }
        public int F_Id { get; set; } 
        /// <summary>
        /// 唯一标识UUID
        /// </summary>
        public Guid F_Guid { get; set; } 
        /// <summary>
        /// 标题
        /// </summary>
        public string F_Name { get; set; } 
    }
}
