using System;

namespace MelteLio.Entities
{
    /// <summary>YearNumCourseRela接口</summary>
    public partial interface IT_YearNumCourseRela
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>年制</summary>
        Int32 F_YearNumId { get; set; }

        /// <summary>课程</summary>
        Int32 F_CourseId { get; set; }

        /// <summary>是否使用</summary>
        Boolean F_IsUse { get; set; }

        /// <summary>备注</summary>
        String F_Name { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak1 { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak2 { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak3 { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak4 { get; set; }

        /// <summary>备份字段</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
