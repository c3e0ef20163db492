using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>意向客户表</summary>
    public interface IT_CustomerIntention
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

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>手机</summary>
        String F_Mobile { get; set; }

        /// <summary>详细信息</summary>
        String F_Info { get; set; }

        /// <summary>备注</summary>
        String F_Remark { get; set; }

        /// <summary>是否已经跟进</summary>
        Boolean F_IsFllow { get; set; }

        /// <summary>是否转为网站CRM客户</summary>
        Boolean F_IsCrmTran { get; set; }

        /// <summary>来源网址</summary>
        String F_UrlAll { get; set; }

        /// <summary>清理后的网址</summary>
        String F_UrlClean { get; set; }

        /// <summary>IP</summary>
        String F_Ip { get; set; }

        /// <summary>IP地区</summary>
        String F_IpCn { get; set; }

        /// <summary>标签</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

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
