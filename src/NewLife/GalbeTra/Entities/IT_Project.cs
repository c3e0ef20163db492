using System;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t项目接口</summary>
    public partial interface IT_Project
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>类别</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>类型</summary>
        String F_SystemType { get; set; }

        /// <summary>是否靠关系</summary>
        Boolean F_IsRelation { get; set; }

        /// <summary>市场竞争</summary>
        String F_Compete { get; set; }

        /// <summary>难度</summary>
        String F_Hard { get; set; }

        /// <summary>市场需求</summary>
        String F_Need { get; set; }

        /// <summary>风险</summary>
        String F_Hazard { get; set; }

        /// <summary>开发工期</summary>
        String F_WorkDay { get; set; }

        /// <summary>模型数量</summary>
        String F_ModuleNum { get; set; }

        /// <summary>项目介绍</summary>
        String F_Info { get; set; }

        /// <summary>优先级</summary>
        String F_FirstLevel { get; set; }

        /// <summary>顺序</summary>
        Int32 F_MidLevel { get; set; }

        /// <summary>分析需求</summary>
        Boolean F_IsDoNeed { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion

        #region 扩展属性
        /// <summary>t类型</summary>
        T_Type T_Type { get; }
        #endregion
    }
}
