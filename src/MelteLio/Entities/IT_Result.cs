using System;

namespace MelteLio.Entities
{
    /// <summary>Result接口</summary>
    public partial interface IT_Result
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>年制</summary>
        Int32 F_YearNumId { get; set; }

        /// <summary>年届</summary>
        Int32 F_YearInId { get; set; }

        /// <summary>班级</summary>
        Int32 F_ClassId { get; set; }

        /// <summary>年级</summary>
        Int32 F_GradeId { get; set; }

        /// <summary>学期</summary>
        Int32 F_TermId { get; set; }

        /// <summary>公共考试</summary>
        Int32 F_CommonExamId { get; set; }

        /// <summary>课程</summary>
        Int32 F_CourseId { get; set; }

        /// <summary>考试</summary>
        Int32 F_ExamId { get; set; }

        /// <summary>学生</summary>
        Int32 F_StudentId { get; set; }

        /// <summary>分数</summary>
        Decimal F_Num { get; set; }

        /// <summary>备注</summary>
        String F_Name { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>备用字段1</summary>
        String F_Bak1 { get; set; }

        /// <summary>备用字段2</summary>
        String F_Bak2 { get; set; }

        /// <summary>备用字段3</summary>
        String F_Bak3 { get; set; }

        /// <summary>备用字段4</summary>
        String F_Bak4 { get; set; }

        /// <summary>备用字段5</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
