using System;

namespace MelteLio.Entities
{
    /// <summary>Student接口</summary>
    public partial interface IT_Student
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>编号</summary>
        String F_No { get; set; }

        /// <summary>姓名</summary>
        String F_Name { get; set; }

        /// <summary>年制</summary>
        Int32 F_YearNumId { get; set; }

        /// <summary>年届</summary>
        Int32 F_YearInId { get; set; }

        /// <summary>班级</summary>
        Int32 F_ClassId { get; set; }

        /// <summary>头像图片</summary>
        String F_HeadImg { get; set; }

        /// <summary>性别</summary>
        Int32 F_Sex { get; set; }

        /// <summary>生日</summary>
        DateTime F_Birthday { get; set; }

        /// <summary>家庭联系人姓名</summary>
        String F_HomeContact { get; set; }

        /// <summary>家庭联系地址</summary>
        String F_HomeAddress { get; set; }

        /// <summary>家庭固定电话</summary>
        String F_HomePhone { get; set; }

        /// <summary>家庭手机号码</summary>
        String F_MobilePhone { get; set; }

        /// <summary>入学日期</summary>
        DateTime F_InDate { get; set; }

        /// <summary>职务</summary>
        String F_Duty { get; set; }

        /// <summary>备注说明</summary>
        String F_Info { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>是否开通帐号</summary>
        Boolean F_IsUseAccount { get; set; }

        /// <summary>账户</summary>
        String F_Account { get; set; }

        /// <summary>密码</summary>
        String F_Password { get; set; }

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

        /// <summary>备用字段6</summary>
        String F_Bak6 { get; set; }

        /// <summary>备用字段7</summary>
        String F_Bak7 { get; set; }

        /// <summary>备用字段8</summary>
        String F_Bak8 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
