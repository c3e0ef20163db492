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
    /// <summary>角色与系统功能关系</summary>
    public interface IT_RoleFunctionRela
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>角色ID</summary>
        Int32 F_RoleId { get; set; }

        /// <summary>系统功能ID</summary>
        Int32 F_FunctionId { get; set; }

        /// <summary>是否可见</summary>
        Boolean F_IsView { get; set; }

        /// <summary>备注</summary>
        String F_Name { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_CreateDate { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
