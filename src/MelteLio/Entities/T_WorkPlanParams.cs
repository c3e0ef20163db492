/*
 * Carries the search conditions for a work plan query: text filters, ids, a date range, a status
 * and several boolean options. The constructor sets every string to empty text, the ids to 0, the
 * status to 9999 and every flag to false. The two dates and F_PersonalUserId keep their type
 * defaults, null and 0.
 */
using System;
using Newtonsoft.Json;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>
    /// 工作计划查询条件类
    /// </summary>
    public class T_WorkPlanParams
    {
        #region 构造函数
        public T_WorkPlanParams()
        {
            // Strings start as empty text rather than null, so code that reads them before a
            // caller sets them never gets a null.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_AddUserId = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // 9999 is the status value listed for all states, so a new instance asks for every
            // status rather than just one.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            // The three data-scope options and the cache flag all start switched off, so callers
            // must turn on each one they need.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }
        #endregion

        #region 属性
        public Boolean F_IsCache { get; set; }

        public Int32 F_TypeId { get; set; }

        public Int32 F_AddUserId { get; set; }

        /// <summary>
        /// 查询类型
        /// </summary>
        public String F_SearchType { get; set; }

        /// <summary>
        /// 日期查询类型(F_CreateTime:创建时间；F_MarkTime：办理时间；2:送签时间
        /// </summary>
        public String F_SearchDateType { get; set; }

        /// <summary>
        /// id
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// GUID
        /// </summary>
        public String F_Guid { get; set; }

        /// <summary>
        /// 按办理人姓名查询
        /// </summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// 按选择的时间查询，起始时间，调用时一般传时间文本框中的开始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        /// 按选择的时间查询，结束时间，调用时一般传时间文本框中的结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// 标题查询
        /// </summary>
        public String F_Name { get; set; }

        /// <summary>
        /// 办理状态(-1:到期未处理；2：办理中；3：已办结；9999全部
        /// </summary>
        public Int32 F_MarkStatus { get; set; }

        /// <summary>
        /// 不选人员查询条件选项
        /// </summary>
        public Boolean F_NoneData { get; set; }

        /// <summary>
        /// 全部数据查询条件选项
        /// </summary>
        public Boolean F_AllData { get; set; }

        /// <summary>
        /// 个人全部数据查询条件选项
        /// </summary>
        public Boolean F_PersonalData { get; set; }

        /// <summary>
        /// 个人ID
        /// </summary>
        public Int32 F_PersonalUserId { get; set; }
        #endregion
    }
}
