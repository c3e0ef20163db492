/*
 * Carries the filter and caching options that GetPager reads to build its where clause. The
 * constructor fills in the values GetPager treats as "no filter": empty strings for the search
 * type, date type, name, mark name and guid, zero for F_Id and F_TypeId, and 9999 for
 * F_MarkStatus. The date bounds stay null, so no date limit applies until one is set.
 */
using System;
using System.Linq.Expressions;
using System.Web.Mvc;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.Cache;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>
    /// 平台推荐表对应的参数类
    /// </summary>
    public class T_RecommendParams
    {
        public T_RecommendParams()
        {
            this.F_SearchType="";
            this.F_Name="";
            this.F_Id=0;
            this.F_MarkName="";
            this.F_Guid="";
            this.F_SearchDateType="";
            this.F_MarkStatus=9999;
            this.F_TypeId=0;
            this.F_AllData=false;
            this.F_PersonalData=false;
            this.F_NoneData=false;
            this.F_IsCache=false;
        }
        /// <summary>
        /// When true, GetPager first looks in CacheHelper and then stores its result under a key
        /// hashed from these settings.
        /// </summary>
        public bool F_IsCache
        {
            get;
            set;
        }
        public int F_TypeId
        {
            get;
            set;
        }
        /// <summary>搜索类别</summary>
        public string F_SearchType
        {
            get;
            set;
        }
        /// <summary>搜索日期部分类型</summary>
        public string F_SearchDateType
        {
            get;
            set;
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int F_Id
        {
            get;
            set;
        }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string F_Guid
        {
            get;
            set;
        }
        /// <summary>
        /// 扩展分类标识
        /// </summary>
        public string F_MarkName
        {
            get;
            set;
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public System.DateTime? F_DateBegin
        {
            get;
            set;
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public System.DateTime? F_DateEnd
        {
            get;
            set;
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string F_Name
        {
            get;
            set;
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int F_MarkStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 无数据
        /// </summary>
        public bool F_NoneData
        {
            // When true, GetPager returns no rows and ignores every other filter.
            get;
            set;
        }
        /// <summary>
        /// 全部数据
        /// </summary>
        public bool F_AllData
        {
            get;
            set;
        }
        /// <summary>
        /// 个人数据
        /// </summary>
        public bool F_PersonalData
        {
            get;
            set;
        }
        /// <summary>
        /// 个人数据所属用户
        /// </summary>
        public int F_PersonalUserId
        {
            // Read only when F_PersonalData is true.
            get;
            set;
        }
    }
}
