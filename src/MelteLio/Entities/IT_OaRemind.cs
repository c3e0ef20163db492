using System;

namespace MelteLio.Entities
{
    /// <summary>提醒接口</summary>
    public partial interface IT_OaRemind
    {
        #region 属性
        Int32 F_Id { get; set; }

        Int32 F_TypeId { get; set; }

        Int32 F_CompanyId { get; set; }

        /// <summary>F_Name maps to nvarchar(200), so longer titles do not fit the column.</summary>
        String F_Name { get; set; }

        /// <summary>F_Name maps to nvarchar(200), so longer titles do not fit the column.</summary>
        String F_Info { get; set; }

        /// <summary>F_Name maps to nvarchar(200), so longer titles do not fit the column.</summary>
        Boolean F_IsLoginRemind { get; set; }

        /// <summary>F_RemindDate is a non-null datetime column, so an unset value is DateTime.MinValue,</summary>
        DateTime F_RemindDate { get; set; }

        /// <summary>F_RemindDate is a non-null datetime column, so an unset value is DateTime.MinValue,</summary>
        Int32 F_DepartmentId { get; set; }

        /// <summary>F_RemindDate is a non-null datetime column, so an unset value is DateTime.MinValue,</summary>
        Int32 F_UserId { get; set; }

        /// <summary>F_AddDate and F_UpdateDate are not filled in by this class; callers have to set them</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>F_AddDate and F_UpdateDate are not filled in by this class; callers have to set them</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>F_Bak1 to F_Bak5 are the only columns marked nullable here. The other strings, F_Name</summary>
        String F_Bak1 { get; set; }

        /// <summary>F_Bak1 to F_Bak5 are the only columns marked nullable here. The other strings, F_Name</summary>
        String F_Bak2 { get; set; }

        /// <summary>F_Bak1 to F_Bak5 are the only columns marked nullable here. The other strings, F_Name</summary>
        String F_Bak3 { get; set; }

        /// <summary>F_Bak1 to F_Bak5 are the only columns marked nullable here. The other strings, F_Name</summary>
        String F_Bak4 { get; set; }

        /// <summary>F_Bak1 to F_Bak5 are the only columns marked nullable here. The other strings, F_Name</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
