using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>年级表</summary>
    public interface IT_CoreYearGrade
    {
        #region 属性

        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>唯一标识</summary>
        Guid F_Guid { get; set; }

        /// <summary>所属分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>分类路径</summary>
        String F_TypeIds { get; set; }

        /// <summary>学制编号</summary>
        Int32 F_CoreYearSystemId { get; set; }

        /// <summary>学制名称</summary>
        String F_Name { get; set; }

        /// <summary>Logo</summary>
        String F_Logo { get; set; }

        /// <summary>文件列表</summary>
        String F_Imgs { get; set; }

        /// <summary>标签</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

        /// <summary>文件Json</summary>
        String F_Files { get; set; }

        /// <summary>详细介绍</summary>
        String F_Info { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新人</summary>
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
