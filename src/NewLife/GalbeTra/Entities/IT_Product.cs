using System;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>产品接口</summary>
    public partial interface IT_Product
    {
        #region 属性
        /// <summary>ID</summary>
        Int32 F_Id { get; set; }

        /// <summary>类别ID</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>产品编号</summary>
        String F_SerialNumber { get; set; }

        /// <summary>产品名称</summary>
        String F_Name { get; set; }

        /// <summary>产品简称</summary>
        String F_ShortName { get; set; }

        /// <summary>市场价格</summary>
        Double F_MarketPrice { get; set; }

        /// <summary>商城价格</summary>
        Double F_ShopPrice { get; set; }

        /// <summary>简介</summary>
        String F_ShortInfo { get; set; }

        /// <summary>详细介绍</summary>
        String F_Info { get; set; }

        /// <summary>商品重量</summary>
        Double F_Weight { get; set; }

        /// <summary>是否上架</summary>
        Boolean F_IsOnSell { get; set; }

        /// <summary>下架原因</summary>
        String F_UnSellReason { get; set; }

        /// <summary>单位</summary>
        String F_Unit { get; set; }

        /// <summary>品牌ID</summary>
        Int32 F_BrandId { get; set; }

        /// <summary>默认图片</summary>
        String F_Logo { get; set; }

        /// <summary>Seo标题</summary>
        String F_SeoTitle { get; set; }

        /// <summary>Seo关键字</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>Seo描述</summary>
        String F_SeoDiscription { get; set; }

        /// <summary>评论数量</summary>
        Int32 F_CommentNum { get; set; }

        /// <summary>查看数量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>收藏数量</summary>
        Int32 F_HouseNum { get; set; }

        /// <summary>购买数量</summary>
        Int32 F_BuyNum { get; set; }

        /// <summary>星级</summary>
        Int32 F_StarLevel { get; set; }

        /// <summary>是否删除</summary>
        Boolean F_IsDel { get; set; }

        /// <summary>是否虚拟商品</summary>
        Boolean F_IsVirtual { get; set; }

        /// <summary>是否配件商品</summary>
        Boolean F_IsFittings { get; set; }

        /// <summary>是否积分换购商品</summary>
        Boolean F_IsIntegralProduct { get; set; }

        /// <summary>换购积分数量</summary>
        Double F_IntegralNum { get; set; }

        /// <summary>换购价格</summary>
        Double F_IntegralPrice { get; set; }

        /// <summary>库存是否警告</summary>
        Boolean F_IsStoreWarn { get; set; }

        /// <summary>警告时的商品数量</summary>
        Int32 F_WarnStoreNum { get; set; }

        /// <summary>库存数量</summary>
        Int32 F_StoreNum { get; set; }

        /// <summary>商品存放位置</summary>
        String F_StoreAddress { get; set; }

        /// <summary>赠送积分</summary>
        Double F_PresentIntegral { get; set; }

        /// <summary>是否新品</summary>
        Boolean F_IsNew { get; set; }

        /// <summary>是否推荐</summary>
        Boolean F_IsRecommend { get; set; }

        /// <summary>是否特价商品</summary>
        Boolean F_IsSpecial { get; set; }

        /// <summary>是否热点商品</summary>
        Boolean F_IsHot { get; set; }

        /// <summary>起购数量</summary>
        Int32 F_StartNum { get; set; }

        /// <summary>标签</summary>
        String F_Tag { get; set; }

        /// <summary>是否自动计算等级会员价格</summary>
        Boolean F_IsAutoMemberPrice { get; set; }

        /// <summary>修改日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>供应商ID</summary>
        Int32 F_SupplyId { get; set; }

        /// <summary>优惠金额</summary>
        Double F_DiscountNum { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
        
		#region 扩展属性
		
		#endregion
    }

    /// <summary>产品</summary>
    public partial interface IT_Product
    {
        #region 扩展查询
        #endregion

        #region 扩展操作
        #endregion
    }
}
