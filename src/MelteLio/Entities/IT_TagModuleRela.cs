using System;

namespace MelteLio.Entities
{
    /// <summary>标签模块关联接口</summary>
    public partial interface IT_TagModuleRela
    {
        #region 属性
        /// <summary>ID</summary>
        Int32 F_Id { get; set; }

        /// <summary>备注说明</summary>
        String F_Name { get; set; }

        /// <summary>标签ID</summary>
        Int32 F_TagId { get; set; }

        /// <summary>模块ID</summary>
        Int32 F_ModuleId { get; set; }

        /// <summary>是否显示</summary>
        Boolean F_IsView { get; set; }

        /// <summary>内部排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_CreateDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
