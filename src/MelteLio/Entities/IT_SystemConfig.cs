using System;

namespace MelteLio.Entities
{
    /// <summary>系统配置接口</summary>
    public partial interface IT_SystemConfig
    {
        #region 属性
        /// <summary>序号</summary>
        int F_Id { get; set; }

        /// <summary>分类</summary>
        int F_TypeId { get; set; }

        /// <summary>网站名称</summary>
        string F_Name { get; set; }

        /// <summary>Seo标题</summary>
        string F_Title { get; set; }

        /// <summary>Seo关键字</summary>
        string F_KeyWord { get; set; }

        /// <summary>Seo描述</summary>
        string F_Description { get; set; }

        /// <summary>网站链接</summary>
        string F_SiteUrl { get; set; }

        /// <summary>网站LOGO</summary>
        string F_Logo { get; set; }

        /// <summary>联系人</summary>
        string F_AdminName { get; set; }

        /// <summary>联系邮箱</summary>
        string F_AdminEmail { get; set; }

        /// <summary>联系电话</summary>
        string F_AdminPhone { get; set; }

        /// <summary>联系移动电话</summary>
        string F_ContactMobilePhone { get; set; }

        /// <summary>联系地址</summary>
        string F_Address { get; set; }

        /// <summary>百度经度</summary>
        string F_BaiduJingDu { get; set; }

        /// <summary>百度纬度</summary>
        string F_BaiduWeiDu { get; set; }

        /// <summary>站点统计代码</summary>
        string F_SiteCountCode { get; set; }

        /// <summary>站点分享代码</summary>
        string F_SiteShareCode { get; set; }

        /// <summary>是否开启站点</summary>
        bool F_IsOpenSite { get; set; }

        /// <summary>是否记录系统日志</summary>
        bool F_IsRecordSystemLog { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新时间</summary>
        int F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
