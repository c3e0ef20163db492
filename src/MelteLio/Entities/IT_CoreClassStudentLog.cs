using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>班级学生日志表</summary>
    public interface IT_CoreClassStudentLog
    {
        #region 属性

        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>唯一标识</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>年份学制编号</summary>
        Int32 F_CoreYearSystemId { get; set; }

        /// <summary>年级编号</summary>
        Int32 F_CoreYearGradeId { get; set; }

        /// <summary>届编号</summary>
        Int32 F_CoreYearInId { get; set; }

        /// <summary>班级编号</summary>
        Int32 F_CoreClassId { get; set; }

        /// <summary>学生编号</summary>
        Int32 F_CoreStudentId { get; set; }

        /// <summary>标签</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>标签名称</summary>
        String F_MarkName { get; set; }

        /// <summary>详细信息</summary>
        String F_Info { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人编号</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新用户编号</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name"></param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
