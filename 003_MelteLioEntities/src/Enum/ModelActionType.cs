using System;
using System.ComponentModel;

namespace MelteLio.Entities.Enum
{
    /// <summary>
    /// 模块操作
    /// </summary>
    public enum ModelActionType
    {
        /// <summary>
        /// 列表视图
        /// </summary>
        [Description("列表视图")]
        ListView = 100,

        /// <summary>
        /// 列表数据
        /// </summary>
        [Description("列表数据")]
        ListData = 110,

        /// <summary>
        /// 编辑视图
        /// </summary>
        [Description("编辑视图")]
        EditView = 200,

        /// <summary>
        /// 编辑操作
        /// </summary>
        [Description("编辑操作")]
        EditAction = 210,

        /// <summary>
        /// 添加视图
        /// </summary>
        [Description("添加视图")]
        AddView = 250,

        /// <summary>
        /// 添加操作
        /// </summary>
        [Description("添加操作")]
        AddAction = 260,

        /// <summary>
        /// 删除(软)
        /// </summary>
        [Description("删除(软)")]
        DeleteSoft = 300,

        /// <summary>
        /// 删除(物理)
        /// </summary>
        [Description("删除(物理)")]
        Deleted = 310,

        /// <summary>
        /// 详情
        /// </summary>
        [Description("详情")]
        Detail = 400,

        /// <summary>
        /// 批量操作-标记状态
        /// </summary>
        [Description("批量操作-标记状态")]
        BatchAction_MarkStatus = 500,

        /// <summary>
        /// 批量操作-类别编号
        /// </summary>
        [Description("批量操作-类别编号")]
        BatchAction_ClassID = 510,

        /// <summary>
        /// 批量操作-类别编号们
        /// </summary>
        [Description("批量操作-类别编号们")]
        BatchAction_ClassIDS = 520,

        /// <summary>
        /// 批量操作-添加推荐
        /// </summary>
        [Description("批量操作-添加推荐")]
        BatchAction_RecommendAdd = 530,

        /// <summary>
        /// 批量操作-移除推荐
        /// </summary>
        [Description("批量操作-移除推荐")]
        BatchAction_RecommendRemove = 540
    }
}
