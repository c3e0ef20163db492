using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 第三方客服账户接口
    /// </summary>
    public partial interface IT_CmsCustomerServiceItem
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>Guid</summary>
        Guid F_Guid { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>相关类别</summary>
        String F_TypeIds { get; set; }

        /// <summary>客服类型ID</summary>
        Int32 F_CmsCustomerServiceId { get; set; }

        /// <summary>客服账户</summary>
        String F_Name { get; set; }

        /// <summary>账户</summary>
        String F_Account { get; set; }

        /// <summary>客服链接</summary>
        String F_Link { get; set; }

        /// <summary>状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>扩展分类标识</summary>
        String F_MarkName { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>浏览次数</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言次数</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>点赞数量</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>差评数量</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

	    /// <summary>添加人</summary>
	    Int32 F_AddUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

	    /// <summary>更新人</summary>
	    Int32 F_UpdateUserId { get; set; }

        #endregion

    }
}
