using System;

namespace MelteLio.Entities
{
    /// <summary>OaWorkFlowItem接口</summary>
    public partial interface IT_OaWorkFlowItem
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>企业</summary>
        Int32 F_CompanyId { get; set; }

        /// <summary>工作流</summary>
        Int32 F_OaWorkFlowId { get; set; }

        /// <summary>上一节点</summary>
        Int32 F_ReOaWorkFlowItemId { get; set; }

        /// <summary>执行部门</summary>
        Int32 F_DoDepartmentId { get; set; }

        /// <summary>执行人</summary>
        Int32 F_DoUserId { get; set; }

        /// <summary>是否审核</summary>
        Boolean F_IsAction { get; set; }

        /// <summary>是否通过</summary>
        Boolean F_IsPass { get; set; }

        /// <summary>审核意见</summary>
        String F_Opinion { get; set; }

        /// <summary>下级审核部门</summary>
        Int32 F_DepartmentId { get; set; }

        /// <summary>下级审核人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>模版流程节点</summary>
        Int32 F_OaWorkFlowTemplateItemId { get; set; }

        /// <summary>备用字段1</summary>
        String F_Bak1 { get; set; }

        /// <summary>备用字段2</summary>
        String F_Bak2 { get; set; }

        /// <summary>备用字段3</summary>
        String F_Bak3 { get; set; }

        /// <summary>备用字段4</summary>
        String F_Bak4 { get; set; }

        /// <summary>备用字段5</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
