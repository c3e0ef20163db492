using System;

namespace MelteLio.Entities
{
    /// <summary>OaWorkFlow接口</summary>
    public partial interface IT_OaWorkFlow
    {
        #region 属性
        /// <summary>Primary key bound to PK_T_WorkFlow. A value of 0 means an unsaved row, and the</summary>
        Int32 F_Id { get; set; }

        /// <summary>Primary key bound to PK_T_WorkFlow. A value of 0 means an unsaved row, and the</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>Primary key bound to PK_T_WorkFlow. A value of 0 means an unsaved row, and the</summary>
        Int32 F_CompanyId { get; set; }

        /// <summary>The column is declared nullable, but the property is a non-nullable Int32.</summary>
        Int32 F_DepartmentId { get; set; }

        /// <summary>The column is declared nullable, but the property is a non-nullable Int32.</summary>
        Int32 F_UserId { get; set; }

        /// <summary>The column is declared nullable, but the property is a non-nullable Int32.</summary>
        Boolean F_IsFreeWorkFlow { get; set; }

        /// <summary>The column is declared nullable, but the property is a non-nullable Int32.</summary>
        Int32 F_OaWorkFlowTemplateId { get; set; }

        /// <summary>The column is declared nullable, but the property is a non-nullable Int32.</summary>
        String F_Info { get; set; }

        /// <summary>nvarchar(1000): longer values cannot be stored in full.</summary>
        String F_Files { get; set; }

        /// <summary>nvarchar(1000): longer values cannot be stored in full.</summary>
        String F_UserFiles { get; set; }

        /// <summary>nvarchar(1000): longer values cannot be stored in full.</summary>
        Boolean F_IsEnd { get; set; }

        /// <summary>nvarchar(1000): longer values cannot be stored in full.</summary>
        Boolean F_IsBak { get; set; }

        /// <summary>nvarchar(1000): longer values cannot be stored in full.</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>nvarchar(1000): longer values cannot be stored in full.</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>nvarchar(1000): longer values cannot be stored in full.</summary>
        String F_Bak1 { get; set; }

        /// <summary>nvarchar(100) column, like F_Bak3 to F_Bak5. F_Bak1 is unlimited text.</summary>
        String F_Bak2 { get; set; }

        /// <summary>nvarchar(100) column, like F_Bak3 to F_Bak5. F_Bak1 is unlimited text.</summary>
        String F_Bak3 { get; set; }

        /// <summary>nvarchar(100) column, like F_Bak3 to F_Bak5. F_Bak1 is unlimited text.</summary>
        String F_Bak4 { get; set; }

        /// <summary>nvarchar(100) column, like F_Bak3 to F_Bak5. F_Bak1 is unlimited text.</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
