using System;

namespace MelteLio.Entities
{
    /// <summary>Grade接口</summary>
    public partial interface IT_Grade
    {
        #region 属性
        /// <summary>序号</summary>
        int F_Id { get; set; }

        /// <summary>分类</summary>
        int F_TypeId { get; set; }

        /// <summary>年制</summary>
        int F_YearNumId { get; set; }

        /// <summary>年级名称</summary>
        String F_Name { get; set; }

        /// <summary>年段长</summary>
        int F_MasterUserId { get; set; }

        /// <summary>第几年</summary>
        int F_Value { get; set; }

        /// <summary>说明</summary>
        string F_Info { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>添加人</summary>
        int F_UserId { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak1 { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak2 { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak3 { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak4 { get; set; }

        /// <summary>备份字段</summary>
        string F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
