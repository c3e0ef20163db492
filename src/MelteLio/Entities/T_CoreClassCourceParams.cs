using System;
using System.Web;

namespace MelteLio.Entities
{
    /// <summary>
    /// 这是一个C#类：T_CoreClassCourceParams
    /// 创建时间 2020/4/24
    /// </summary>
    public class T_CoreClassCourceParams
    {
        /// <summary>
        /// Every string filter starts as an empty string rather than null, so callers can test for
        /// empty text without a null check.
        /// </summary>
        public T_CoreClassCourceParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // The status filter starts at -100 instead of 0, so a real status of 0 can be told
            // apart from an unset filter.
            this.F_MarkStatus = -100;
            // Zero in the id, class id and type id filters is the unset value; these start at 0.
            this.F_CoreClassId = 0;
            this.F_TypeId = 0;
            // All three access-scope flags start false, so no scope is chosen until a caller sets
            // one.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            // Caching is off unless a caller turns it on.
            this.F_IsCache = false;
        }

        /// <summary>
        /// 是否缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 类型ID
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 核心班级ID
        /// </summary>
        public int F_CoreClassId { get; set; }
        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// T_CoreClassCource 查询日期类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// T_CoreClassCource 主键 设计时使用
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// T_CoreClassCource 主键Guid
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// T_CoreClassCource 快捷方式名称不能为空
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// T_CoreClassCource 查询日期开始
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// T_CoreClassCource 查询日期结束
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// MelteLio.Entities.T_CoreClassCource.F_Name Db
        /// </summary>		
        public string F_Name { get; set; }
        /// <summary>
        /// MelteLio.Entities.T_SysUser.F_MarkStatus Db
        /// </summary>		
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 无权限
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 机构权限
        /// </summary>
        public bool F_AllData { set; get; }
        /// <summary>
        /// 个人权限
        /// </summary>
        public bool F_PersonalData { set; get; }
        /// <summary>
        /// 当前个人权限用户Id
        /// </summary>
        public int F_PersonalUserId { set; get; }
    }
}
