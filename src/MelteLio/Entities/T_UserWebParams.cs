using MelteLio.Common;
using System;

namespace MelteLio.Entities
{
    public class T_UserWebParams
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_UserWebParams()
        {
            // Strings start empty rather than null so filter code can test for "" without a null
            // check; an empty value means the filter is not applied.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // -100 is the "no status filter" value here, so a real status of 0 stays
            // distinguishable from "not set"; callers must compare against -100, not 0.
            F_MarkStatus = -100;
            F_TypeId = 0;
            // All three scope flags start false, so a fresh instance selects neither all tasks,
            // one user's tasks, nor rows without remarks until a caller sets one.
            F_AllData=false;
            F_PersonalData = false;
            F_NoneData = false;
            // Caching is off by default, so each query goes to the database unless a page opts in.
            F_IsCache = false;
        }
        /// <summary>
        /// 是否缓存，某些页面一条记录，需要多次查询，访问数据库，涉及附件的查询，是否直接从缓存中读取
        /// </summary>
        public bool F_IsCache { get; set;}
        /// <summary>
        /// 查询分类
        /// </summary>
        public int F_TypeId { get; set;}
        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set;}
        /// <summary>
        /// 时间查询方式
        /// </summary>
        public string F_SearchDateType { get; set;}
        /// <summary>
        /// 网站ID
        /// </summary>
        public int F_Id { get; set;}
        /// <summary>
        /// guid
        /// </summary>
        public string F_Guid { get; set;}
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 网站名称
        /// </summary>
        public string F_Name { get; set;}
        /// <summary>
        /// 任务批次关键字
        /// </summary>
        public string F_MarkName { get; set;}
        /// <summary>
        /// 任务批次ID
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 查询无备注的
        /// </summary>
        public bool F_NoneData { get; set;}
        /// <summary>
        /// 查询所有任务
        /// </summary>
        public bool F_AllData { get; set;}
        /// <summary>
        /// 查询指定用户的任务
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 查询指定用户ID
        /// </summary>
        public int F_PersonalUserId { get; set;}
    }
}
