using System;
using System.Collections.Generic;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Exceptions;
using XCode.Membership;
using System.Web.Mvc;

namespace MelteLio.Entities {
    /// <summary>监测目标标签</summary>
    public class T_TagsParams {
        public T_TagsParams() {
            // String filters start empty rather than null, so callers can test them without a null
            // check.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Starts at -100 rather than 0, so an unset mark status cannot be mistaken for a
            // status of 0.
            F_MarkStatus = -100;
            F_TypeId = 0;
            // All three data-scope flags start false, and F_PersonalUserId is left at 0.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        } 
        public Boolean F_IsCache { get; set; }
        public Int32 F_TypeId { get; set; }
        public String F_SearchType { get; set; }
        public String F_SearchDateType { get; set; }
        public Int32 F_Id { get; set; }
        public String F_Guid { get; set; }
        public String F_MarkName { get; set; }
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public String F_Name { get; set; }
        public Int32 F_MarkStatus { get; set; }
        //---------------------------------------------------------数据权限
        //无数据
        public Boolean F_NoneData { get; set; }
        //所有数据
        public Boolean F_AllData { get; set; }
        //个人数据
        public Boolean F_PersonalData { get; set; }
        //用于获取用户的数据
        public int F_PersonalUserId { get; set; }
    }
    /// <summary>
    /// 分页信息对象:用于返回结果展示
    /// </summary>
    public class T_TagsPager {
        public T_TagsPager() {
            // A pager with no results still holds an empty list rather than null.
            Data = new List<T_Tags>();
            rowCount = 0;
            resultPage = 0;
            // Ten rows per page unless the caller sets it; currentPage and timeUse start at 0.
            pageSize = 10;
        }
        public List<T_Tags> Data { get; set; }
        //总记录数
        public int rowCount { get; set; }
        //总共页数
        public int resultPage { get; set; }
        //当前页码
        public int currentPage { get; set; }
        //每页大小
        public int pageSize { get; set; }
        //查询消耗时间
        public int timeUse { get; set; }
    }

}
