using System;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Collections;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Security;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>产品表</summary>
    public interface IT_Product
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>产品分类ID</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>产品编号</summary>
        String F_SerialNumber { get; set; }

        /// <summary>product Name</summary>
        String F_Name { get; set; }

        /// <summary>product Short Name</summary>
        String F_ShortName { get; set; }

        /// <summary>市场价</summary>
        Double F_MarketPrice { get; set; }

        /// <summary>销售价</summary>
        Double F_ShopPrice { get; set; }

        /// <summary>简介</summary>
        String F_ShortInfo { get; set; }

        /// <summary>详细产品介绍</summary>
        String F_Info { get; set; }

        /// <summary>产品重量</summary>
        Double F_Weight { get; set; }

        /// <summary>上架编号</summary>
        Boolean F_IsOnSell { get; set; }

        /// <summary>非上架原因</summary>
        String F_UnSellReason { get; set; }

        /// <summary>单位</summary>
        String F_Unit { get; set; }

        /// <summary>品牌id</summary>
        Int32 F_BrandId { get; set; }

        /// <summary>产品logo</summary>
        String F_Logo { get; set; }

        /// <summary>seo title</summary>
        String F_SeoTitle { get; set; }

        /// <summary>seo keywords</summary>
        String F_SeoKeyWord { get; set; }

        /// <summary>seo discription</summary>
        String F_SeoDiscription { get; set; }

        /// <summary>评论数</summary>
        Int32 F_CommentNum { get; set; }

        /// <summary>点击量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>产品被收藏次数</summary>
        Int32 F_HouseNum { get; set; }

        /// <summary>产品被购买次数</summary>
        Int32 F_BuyNum { get; set; }

        /// <summary>星级</summary>
        Int32 F_StarLevel { get; set; }

        /// <summary>是否删除；0=正常；1=删除</summary>
        Boolean F_IsDel { get; set; }

        /// <summary>是否虚拟产品</summary>
        Boolean F_IsVirtual { get; set; }

        /// <summary>是否为配件</summary>
        Boolean F_IsFittings { get; set; }

        /// <summary>是否积分产品</summary>
        Boolean F_IsIntegralProduct { get; set; }

        /// <summary>兑换积分</summary>
        Double F_IntegralNum { get; set; }

        /// <summary>兑换价格</summary>
        Double F_IntegralPrice { get; set; }

        /// <summary>库存预警状态</summary>
        Boolean F_IsStoreWarn { get; set; }

        /// <summary>库存预警数量</summary>
        Int32 F_WarnStoreNum { get; set; }

        /// <summary>库存数</summary>
        Int32 F_StoreNum { get; set; }

        /// <summary>仓库地点</summary>
        String F_StoreAddress { get; set; }

        /// <summary>赠送积分</summary>
        Double F_PresentIntegral { get; set; }

        /// <summary>是否新品</summary>
        Boolean F_IsNew { get; set; }

        /// <summary>是否推荐</summary>
        Boolean F_IsRecommend { get; set; }

        /// <summary>是否特价 1=是，0=不是</summary>
        Boolean F_IsSpecial { get; set; }

        /// <summary>是否热销</summary>
        Boolean F_IsHot { get; set; }

        /// <summary>开始数量</summary>
        Int32 F_StartNum { get; set; }

        /// <summary>产品标签</summary>
        String F_Tag { get; set; }

        /// <summary>是否按VIP价格计算会员价</summary>
        Boolean F_IsAutoMemberPrice { get; set; }

        /// <summary>上架时间(编辑时间)</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>上架开始日期</summary>
        DateTime F_Date { get; set; }

        /// <summary>供应商ID</summary>
        Int32 F_SupplyId { get; set; }

        /// <summary>折扣 1.5=>（1.5折）</summary>
        Double F_DiscountNum { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
