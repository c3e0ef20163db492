using System;

namespace MelteLio.Entities
{
    /// <summary>YearIn接口</summary>
    public partial interface IT_YearIn
    {
        #region 属性
        /// <summary></summary>
        Int32 F_Id { get; set; }

        /// <summary></summary>
        Int32 F_TypeId { get; set; }

        /// <summary></summary>
        String F_Name { get; set; }

        /// <summary></summary>
        Int32 F_Value { get; set; }

        /// <summary></summary>
        String F_Info { get; set; }

        /// <summary></summary>
        DateTime F_AddDate { get; set; }

        /// <summary></summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary></summary>
        Int32 F_UserId { get; set; }

        /// <summary></summary>
        String F_Bak1 { get; set; }

        /// <summary></summary>
        String F_Bak2 { get; set; }

        /// <summary></summary>
        String F_Bak3 { get; set; }

        /// <summary></summary>
        String F_Bak4 { get; set; }

        /// <summary></summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
