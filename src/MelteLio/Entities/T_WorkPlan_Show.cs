/*
 * Copies a work plan's id, GUID and name into a slimmer page model.
 */
using System;
using Newtonsoft.Json;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>
    /// 工作计划查询、保存页面专用模型
    /// </summary>
    public class T_WorkPlan_Show
    {
        #region 构造函数
        public T_WorkPlan_Show(T_WorkPlan model)
        {
            // A null model leaves all three properties at their defaults: 0, Guid.Empty and null.
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        #endregion

        #region 属性
        public Int32 F_Id { get; set; }

        public Guid F_Guid { get; set; }

        public String F_Name { get; set; }
        #endregion
    }
}
