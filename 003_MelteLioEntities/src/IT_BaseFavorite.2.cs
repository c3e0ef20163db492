using System;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife;
using NewLife.Reflection;
using NewLife.Security;
using NewLife.CommonEntity;
using MelteLio.Common;
using MelteLio.Common.Caching;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.CommonEntity;
using System.Web;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>
    /// 基础收藏数据
    /// </summary>
    public interface IT_BaseFavorite
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>随机码</summary>
        Guid F_Guid { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>标记名称</summary>
        String F_MarkName { get; set; }

        /// <summary>模块标记名称</summary>
        String F_ModuleMarkName { get; set; }

        /// <summary>模块信息序号</summary>
        Int32 F_ModuleInfoId { get; set; }

        /// <summary>模块信息随机码</summary>
        Guid F_ModuleInfoGuid { get; set; }

        /// <summary>标记状态</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>Ip</summary>
        String F_Ip { get; set; }

        /// <summary>中文Ip</summary>
        String F_IpCnName { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加时间</summary>
        Int32 F_AddUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
