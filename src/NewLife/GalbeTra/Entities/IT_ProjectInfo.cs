using System;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t项目简介接口</summary>
    public partial interface IT_ProjectInfo
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>类别</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>项目序号</summary>
        Int32 F_ProjectId { get; set; }

        /// <summary>标题</summary>
        String F_Name { get; set; }

        /// <summary>内容</summary>
        String F_Info { get; set; }

        /// <summary>链接</summary>
        String F_Url { get; set; }

        /// <summary>已重载。</summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion

        #region 扩展属性
        /// <summary>t类型</summary>
        T_Type T_Type { get; }

        /// <summary>t项目</summary>
        T_Project T_Project { get; }
        #endregion
    }
}
