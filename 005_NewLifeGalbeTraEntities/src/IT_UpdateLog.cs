using System;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t更新??接口</summary>
    public partial interface IT_UpdateLog
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>类别名称</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>内容</summary>
        String F_Info { get; set; }

        /// <summary>是否完成</summary>
        Boolean F_IsDo { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_Date { get; set; }
        #endregion

        #region 扩展属性
        /// <summary>t类型</summary>
        T_Type T_Type { get; }
        #endregion
    }
}
