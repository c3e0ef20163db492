using XCode;
using System;
using NewLife.Web;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Script.Serialization;

namespace MelteLio.Entities
{
    /// <summary>角色功能关系信息接口</summary>
    public partial interface IT_RoleFunctionRela
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>角色编号</summary>
        Int32 F_RoleId { get; set; }

        /// <summary>功能编号</summary>
        Int32 F_FunctionId { get; set; }

        /// <summary>查看</summary>
        Boolean F_IsView { get; set; }

        /// <summary>角色名</summary>
        String F_Name { get; set; }

        /// <summary>创建时间</summary>
        DateTime F_CreateDate { get; set; }

        /// <summary>用户编号</summary>
        Int32 F_UserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
