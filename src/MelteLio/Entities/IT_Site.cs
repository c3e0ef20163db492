using System;

namespace MelteLio.Entities
{
    /// <summary>站点接口</summary>
    public partial interface IT_Site
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>图像</summary>
        String F_Logo { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>说明</summary>
        String F_Info { get; set; }

        /// <summary>类别</summary>
        Int32 F_TypeId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
