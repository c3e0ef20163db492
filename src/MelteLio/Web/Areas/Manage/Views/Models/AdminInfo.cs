using System;
using XCode;
using System.Web.Security;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Entities;
using MelteLio.Entities.Common;
using MelteLio.Common.Utils;

namespace MelteLio.Web.Areas.Manage.Views.Models
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class AdminInfo
    {
        /// <summary>
        /// 用户ID.
        /// </summary>
        public virtual Int32 F_Id { get; set; }
        /// <summary>
        /// 用户标识.
        /// </summary>
        public virtual Guid F_Guid { get; set; }
        /// <summary>
        /// 账号.
        /// </summary>
        public virtual String F_Account { get; set; }
        /// <summary>
        /// 姓名.
        /// </summary>
        public virtual String F_Name { get; set; }
        /// <summary>
        /// 是否管理员.
        /// </summary>
        public virtual Boolean F_IsAdmin { get; set; }
        /// <summary>
        /// 部门.
        /// </summary>
        public virtual Int32 F_DepartmentId { get; set; }
        /// <summary>
        /// 是否管理该部门.
        /// </summary>
        public virtual Boolean F_IsDepartmentAdmin { get; set; }
        /// <summary>
        /// 职位.
        /// </summary>
        public virtual Int32 F_PostId { get; set; }
        /// <summary>
        /// 是否允许登录.
        /// </summary>
        public virtual Boolean F_IsAllowLogin { get; set; }
        /// <summary>
        /// 用户头像-H5相册中获取.
        /// </summary>
        public virtual String F_Logo { get; set; }
        /// <summary>
        /// 标记名称.
        /// </summary>
        public virtual String F_MarkName { get; set; }
        /// <summary>
        /// 标记状态.
        /// </summary>
        public virtual Int32 F_MarkStatus { get; set; }
    }
}
