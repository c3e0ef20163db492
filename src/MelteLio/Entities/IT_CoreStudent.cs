using System;
using XCode;
using XCode.Cache;

namespace MelteLio.Entities
{
    /// <summary>学生表</summary>
    public interface IT_CoreStudent
    {
        #region 属性

        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>唯一标识</summary>
        Guid F_Guid { get; set; }

        /// <summary>所属分类</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>分类路径</summary>
        String F_TypeIds { get; set; }

        /// <summary>年份学制编号</summary>
        Int32 F_CoreYearSystemId { get; set; }

        /// <summary>年级名称</summary>
        String F_CoreYearGradeName { get; set; }

        /// <summary>届编号</summary>
        Int32 F_CoreYearInId { get; set; }

        /// <summary>班级编号</summary>
        Int32 F_CoreClassId { get; set; }

        /// <summary>姓名</summary>
        String F_Name { get; set; }

        /// <summary>学号</summary>
        String F_No { get; set; }

        /// <summary>账号</summary>
        String F_Account { get; set; }

        /// <summary>密码</summary>
        String F_Password { get; set; }

        /// <summary>性别</summary>
        String F_Sex { get; set; }

        /// <summary>生日</summary>
        DateTime F_Birthday { get; set; }

        /// <summary>QQ</summary>
        String F_QQ { get; set; }

        /// <summary>微信</summary>
        String F_WeiXin { get; set; }

        /// <summary>手机</summary>
        String F_Phone { get; set; }

        /// <summary>邮箱</summary>
        String F_Email { get; set; }

        /// <summary>家长姓名</summary>
        String F_FamilyUser { get; set; }

        /// <summary>家长手机</summary>
        String F_FamilyPhone { get; set; }

        /// <summary>家长手机</summary>
        String F_FamilyMobilePhone { get; set; }

        /// <summary>家长微信</summary>
        String F_FamilyWeiXin { get; set; }

        /// <summary>家长地址</summary>
        String F_FamilyAddress { get; set; }

        /// <summary>Logo</summary>
        String F_Logo { get; set; }

        /// <summary>文件列表</summary>
        String F_Imgs { get; set; }

        /// <summary>标签</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

        /// <summary>文件</summary>
        String F_Files { get; set; }

        /// <summary>详细介绍</summary>
        String F_Info { get; set; }

        /// <summary>Tag标签</summary>
        String F_Tags { get; set; }

        /// <summary>排序</summary>
        Int32 F_SortOrder { get; set; }

        /// <summary>添加日期</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加人</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新日期</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新人</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name"></param>
        /// <returns></returns>
        Object this[String name] { get; set; }
        #endregion
    }
}
