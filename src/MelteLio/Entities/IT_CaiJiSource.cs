using System;

namespace MelteLio.Entities
{
    /// <summary>采集数据源接口</summary>
    public partial interface IT_CaiJiSource
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>分类编号</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>其他分类</summary>
        String F_TypeIds { get; set; }

        /// <summary>唯一英文名</summary>
        String F_MarkName { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>URL</summary>
        String F_Url { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加用户</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>修改时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>修改用户</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
