using System;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>系统角色</summary>
    public interface IT_Role
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>系统角色名称</summary>
        String F_Name { get; set; }

        /// <summary>logo</summary>
        String F_Logo { get; set; }

        /// <summary>排序号</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>可见</summary>
        Boolean F_IsView { get; set; }

        /// <summary>修改日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_CreateDate { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>广告类型Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
