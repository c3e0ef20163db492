using System;

namespace MelteLio.Entities
{
    /// <summary>家长接口</summary>
    public partial interface IT_Parent
    {
        #region 属性
        /// <summary>序号</summary>
        Int32 F_Id { get; set; }

        /// <summary>分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>年制</summary>
        Int32 F_YearNumId { get; set; }

        /// <summary>年届</summary>
        Int32 F_YearInId { get; set; }

        /// <summary>班级</summary>
        Int32 F_ClassId { get; set; }

        /// <summary>学生</summary>
        Int32 F_StudentId { get; set; }

        /// <summary>家长姓名</summary>
        String F_Name { get; set; }

        /// <summary>家庭电话</summary>
        String F_HomePhone { get; set; }

        /// <summary>家长手机</summary>
        String F_Phone { get; set; }

        /// <summary>联系地址</summary>
        String F_HomeAddress { get; set; }

        /// <summary>账户</summary>
        String F_Account { get; set; }

        /// <summary>密码</summary>
        String F_Password { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_UserId { get; set; }

        /// <summary>备用字段</summary>
        String F_Bak1 { get; set; }

        /// <summary>备用字段</summary>
        String F_Bak2 { get; set; }

        /// <summary>备用字段</summary>
        String F_Bak3 { get; set; }

        /// <summary>备用字段</summary>
        String F_Bak4 { get; set; }

        /// <summary>备用字段</summary>
        String F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
