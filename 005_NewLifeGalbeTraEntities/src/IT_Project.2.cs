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
    /// <summary>产品环境</summary>
    public interface IT_Project
    {
        #region 获取/设置 字段值
        /// <summary>ID</summary>
        int F_Id { get; set; }

        /// <summary>类型Id</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>产品名称</summary>
        String F_Name { get; set; }

        /// <summary>系统类型</summary>
        String F_SystemType { get; set; }

        /// <summary>有无关联</summary>
        Boolean F_IsRelation { get; set; }

        /// <summary>核心竞争能力</summary>
        String F_Compete { get; set; }

        /// <summary>技术环境</summary>
        String F_Hard { get; set; }

        /// <summary>项目需求-重要</summary>
        String F_Need { get; set; }

        /// <summary>风险分析</summary>
        String F_Hazard { get; set; }

        /// <summary>预计时间需求</summary>
        String F_WorkDay { get; set; }

        /// <summary>模块清单</summary>
        String F_ModuleNum { get; set; }

        /// <summary>备注</summary>
        String F_Info { get; set; }

        /// <summary>第一级功能</summary>
        String F_FirstLevel { get; set; }

        /// <summary>第二级功能</summary>
        Int32 F_MidLevel { get; set; }

        /// <summary>项目需求-非重要</summary>
        Boolean F_IsDoNeed { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
