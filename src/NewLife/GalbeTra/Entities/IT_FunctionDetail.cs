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
    /// <summary>方法详细</summary>
    public interface IT_FunctionDetail
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>系统功能ID</summary>
        Int32 F_FunctionId { get; set; }

        /// <summary>系统功能详细名称</summary>
        String F_Name { get; set; }

        /// <summary>方法详细代码，当前主系统名称+系统详细文件夹名称+系统详细名称</summary>
        String F_Code { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>用户ID</summary>
        Int32 F_UserId { get; set; }

        /// <summary>创建日期</summary>
        DateTime F_CreateDate { get; set; }

        /// <summary>修改日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
