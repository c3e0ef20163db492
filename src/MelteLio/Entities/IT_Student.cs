using System;

namespace MelteLio.Entities
{
    /// <summary>Student接口</summary>
    public partial interface IT_Student
    {
        #region 属性
        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        Int32 F_Id { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        String F_No { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        String F_Name { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        Int32 F_YearNumId { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        Int32 F_YearInId { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        Int32 F_ClassId { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        String F_HeadImg { get; set; }

        /// <summary>F_Id is marked as the key and as auto-increment by DataObjectField(true, true, ...). The</summary>
        Int32 F_Sex { get; set; }

        /// <summary>DateTime is not nullable here, so an unset birthday stays DateTime.MinValue. The column</summary>
        DateTime F_Birthday { get; set; }

        /// <summary>DateTime is not nullable here, so an unset birthday stays DateTime.MinValue. The column</summary>
        String F_HomeContact { get; set; }

        /// <summary>DateTime is not nullable here, so an unset birthday stays DateTime.MinValue. The column</summary>
        String F_HomeAddress { get; set; }

        /// <summary>DateTime is not nullable here, so an unset birthday stays DateTime.MinValue. The column</summary>
        String F_HomePhone { get; set; }

        /// <summary>DateTime is not nullable here, so an unset birthday stays DateTime.MinValue. The column</summary>
        String F_MobilePhone { get; set; }

        /// <summary>DateTime is not nullable here, so an unset birthday stays DateTime.MinValue. The column</summary>
        DateTime F_InDate { get; set; }

        /// <summary>DateTime is not nullable here, so an unset birthday stays DateTime.MinValue. The column</summary>
        String F_Duty { get; set; }

        /// <summary>"text" column with length int.MaxValue, so it has no length limit from the mapping,</summary>
        String F_Info { get; set; }

        /// <summary>"text" column with length int.MaxValue, so it has no length limit from the mapping,</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>"text" column with length int.MaxValue, so it has no length limit from the mapping,</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>"text" column with length int.MaxValue, so it has no length limit from the mapping,</summary>
        Int32 F_UserId { get; set; }

        /// <summary>"text" column with length int.MaxValue, so it has no length limit from the mapping,</summary>
        Boolean F_IsUseAccount { get; set; }

        /// <summary>"text" column with length int.MaxValue, so it has no length limit from the mapping,</summary>
        String F_Account { get; set; }

        /// <summary>Stored in nvarchar(200). The value is whatever the caller assigns, because this class</summary>
        String F_Password { get; set; }

        /// <summary>Stored in nvarchar(200). The value is whatever the caller assigns, because this class</summary>
        String F_Bak1 { get; set; }

        /// <summary>Stored in nvarchar(200). The value is whatever the caller assigns, because this class</summary>
        String F_Bak2 { get; set; }

        /// <summary>Stored in nvarchar(200). The value is whatever the caller assigns, because this class</summary>
        String F_Bak3 { get; set; }

        /// <summary>Stored in nvarchar(200). The value is whatever the caller assigns, because this class</summary>
        String F_Bak4 { get; set; }

        /// <summary>Stored in nvarchar(200). The value is whatever the caller assigns, because this class</summary>
        String F_Bak5 { get; set; }

        /// <summary>Stored in nvarchar(200). The value is whatever the caller assigns, because this class</summary>
        String F_Bak6 { get; set; }

        /// <summary>F_Bak7 and F_Bak8 are unlimited "text" columns, while F_Bak1 to F_Bak6 are capped at</summary>
        String F_Bak7 { get; set; }

        /// <summary>F_Bak7 and F_Bak8 are unlimited "text" columns, while F_Bak1 to F_Bak6 are capped at</summary>
        String F_Bak8 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
