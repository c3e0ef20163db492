using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// Query criteria for history points records; every field has a defined starting value except
    /// the two nullable dates, which stay null when no date range is given.
    /// </summary>
    public class T_SystemPointsParams
    {
        public T_SystemPointsParams()
        {
            // String criteria start as empty strings, never null, so checks on them can test for
            // "" without a null guard.
            this.F_SearchType = "";
            this.F_Name = "";
            // Id, module Id and type Id start at 0; F_PersonalUserId is not set here and also
            // defaults to 0.
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            this.F_ModuleInfoId = 0;
            this.F_ModuleMarkName = "";
            // 9999 is the default for F_MarkStatus, so a new instance never starts at 0 and 0 can
            // be a real status filter value; treat 9999 as the value left when the caller sets no
            // status.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            // All mode flags default to false, so a bare instance asks for live (non-cached),
            // non-personal data and leaves out zero-count rows.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }

        /// <summary>
        /// 是否直接取缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 查询所属类型Id，如果有额外添加的类型，需要获取域Id
        /// eg.【1权限类型 2Portal类 3BIM360类 4PM360类 21360云平台类 51360CRM类 61360官网类 7小程序】
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 模块标识
        /// </summary>
        public string F_ModuleMarkName { get; set; }
        /// <summary>
        /// 模块Id
        /// </summary>
        public int F_ModuleInfoId { get; set; }
        /// <summary>
        /// 查询类型 子查询【Secondary】
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 时间查询类型【F_CreateOnDate,F_ModifiedOnDate】
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// 按Id查询
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// 按Guid查询
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 标记名称
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 终止日期
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// HR330状态
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 是否查询个数为0的数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 是否查询所有数据（不管是否有效）
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 是否个性化查询，如查询“我的积分记录”
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 个性化查询用户Id
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
