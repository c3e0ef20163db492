using System;

namespace MelteLio.Entities
{
    /// <summary>OaWorkFlow接口</summary>
    public partial interface IT_OaWorkFlow
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>企业</summary>
        Int32 F_CompanyId { get; set; }

        /// <summary>申请部门</summary>
        Int32 F_DepartmentId { get; set; }

        /// <summary>申请人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>是否自由流程</summary>
        Boolean F_IsFreeWorkFlow { get; set; }

        /// <summary>工作流模版</summary>
        Int32 F_OaWorkFlowTemplateId { get; set; }

        /// <summary>工作流说明</summary>
        String F_Info { get; set; }

        /// <summary>系统附件</summary>
        String F_Files { get; set; }

        /// <summary>用户附件</summary>
        String F_UserFiles { get; set; }

        /// <summary>是否完成</summary>
        Boolean F_IsEnd { get; set; }

        /// <summary>是否归档</summary>
        Boolean F_IsBak { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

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
