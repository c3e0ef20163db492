using XCode;
using System;
using NewLife.Web;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Script.Serialization;

namespace MelteLio.Entities
{
    /// <summary>用户信息接口</summary>
    public partial interface IT_User
    {
        #region 属性
        /// <summary>编号</summary>
        Int32 F_Id { get; set; }

        /// <summary>全局编号</summary>
        Guid F_Guid { get; set; }

        /// <summary>类型编号</summary>
        Int32 F_TypeId { get; set; }

        /// <summary>分类(用于站点关联)</summary>
        String F_TypeIds { get; set; }

        /// <summary>账号</summary>
        String F_Account { get; set; }

        /// <summary>密码</summary>
        String F_Password { get; set; }

        /// <summary>名称</summary>
        String F_Name { get; set; }

        /// <summary>是否系统超级管理员</summary>
        Boolean F_IsAdmin { get; set; }

        /// <summary>部门编号</summary>
        Int32 F_DepartmentId { get; set; }

        /// <summary>是否部门管理员</summary>
        Boolean F_IsDepartmentAdmin { get; set; }

        /// <summary>岗位编号</summary>
        Int32 F_PostId { get; set; }

        /// <summary>是否可以创建职场场景</summary>
        Boolean F_IsCreateHr { get; set; }

        /// <summary>是否后台添加</summary>
        Boolean F_IsBackAdd { get; set; }

        /// <summary>是否允许登录</summary>
        Boolean F_IsAllowLogin { get; set; }

        /// <summary>题图</summary>
        String F_Logo { get; set; }

        /// <summary>多图路径</summary>
        String F_Imgs { get; set; }

        /// <summary>多文件路径</summary>
        String F_Files { get; set; }

        /// <summary>标签</summary>
        String F_MarkName { get; set; }

        /// <summary>标签索引</summary>
        Int32 F_MarkStatus { get; set; }

        /// <summary>电话</summary>
        String F_Phone { get; set; }

        /// <summary>家里电话</summary>
        String F_HomePhone { get; set; }

        /// <summary>邮编</summary>
        String F_PostCode { get; set; }

        /// <summary>邮箱</summary>
        String F_Email { get; set; }

        /// <summary>Qq</summary>
        String F_Qq { get; set; }

        /// <summary>微信</summary>
        String F_WeiXin { get; set; }

        /// <summary>名片编号</summary>
        String F_NameCard { get; set; }

        /// <summary>家里地址</summary>
        String F_HomeAddress { get; set; }

        /// <summary>注册时间</summary>
        DateTime F_RegDate { get; set; }

        /// <summary>注册Ip</summary>
        String F_RegIp { get; set; }

        /// <summary>上次登录时间</summary>
        DateTime F_LastLoginDate { get; set; }

        /// <summary>本次登录Ip</summary>
        String F_LoginIp { get; set; }

        /// <summary>登录次数</summary>
        Int32 F_LoginNum { get; set; }

        /// <summary>密码提示问题</summary>
        String F_PasswordQuestion { get; set; }

        /// <summary>密码提示答案</summary>
        String F_PasswordAnswer { get; set; }

        /// <summary>找回密码的验证码</summary>
        String F_PasswordCode { get; set; }

        /// <summary>密码错误次数</summary>
        Int32 F_PasswordErrorNum { get; set; }

        /// <summary>禁止登录时间</summary>
        DateTime F_LoginForbidDate { get; set; }

        /// <summary>备注</summary>
        String F_Remark { get; set; }

        /// <summary>浏览量</summary>
        Int32 F_ViewNum { get; set; }

        /// <summary>留言数</summary>
        Int32 F_GuestBookNum { get; set; }

        /// <summary>支持数</summary>
        Int32 F_GoodNum { get; set; }

        /// <summary>反对数</summary>
        Int32 F_BadNum { get; set; }

        /// <summary>添加时间</summary>
        DateTime F_AddDate { get; set; }

        /// <summary>添加用户编号</summary>
        Int32 F_AddUserId { get; set; }

        /// <summary>更新时间</summary>
        DateTime F_UpdateDate { get; set; }

        /// <summary>更新用户编号</summary>
        Int32 F_UpdateUserId { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <value>Object</value>
        Object this[String name] { get; set; }
        #endregion
    }
}
