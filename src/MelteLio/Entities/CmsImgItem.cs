/*
 * Holds the filter fields for querying image items, and the paged result that such a query fills.
 * The parameter class's constructor gives each field a starting value except the two dates and
 * F_PersonalUserId. The pager carries one page of T_CmsImgItem rows with its counts and paging
 * settings.
 */
using MelteLio.Common;
using System.Collections.Generic;
using System;
using NewLife.CommonEntity;

namespace MelteLio.Entities
{
    /// <summary>
    /// image item list query condition model class
    /// </summary>
    public class T_CmsImgItemParams 
    {
        /// <summary>
        /// Strings start as empty rather than null, so they can be read without null checks, and
        /// the flags start false.
        /// </summary>
        public T_CmsImgItemParams()
        { 
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName="";
            F_Guid="";
            F_SearchDateType="";
            F_CmsImgId=0;
            // Defaults to -100, unlike the other int fields set here, which start at 0.
            F_MarkStatus=-100;
            F_TypeId=0;
            F_AllData=false;
            F_PersonalData=false;
            F_NoneData=false;
            F_IsCache=false;
        }

        /// <summary>
        /// 是否从缓存中调数据
        /// </summary>
        public bool F_IsCache{get;set;}
        
       public int F_TypeId { get; set; }

        public int F_CmsImgId{get;set;}
        
        public string F_SearchType { get; set; }

        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }

        public string F_Guid { get; set; }


        public string F_MarkName { get; set; }

        /// <summary>
        /// Nullable and not set by the constructor, so it stays null until assigned.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }
 
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 无数据
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 全部人员数据
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 仅个人数据
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 个人数据的用户Id
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

// <T_CmsImgItemPager>分页模型类信息
    public class T_CmsImgItemPager
    {
        public T_CmsImgItemPager()
        {
            // Starts as an empty list rather than null, so callers can enumerate or add to it at
            // once; currentPage and timeUse are not set and stay 0.
            Data = new List<T_CmsImgItem>();
            rowCount=0;
            resultPage=0;
            pageSize=10; 
        }

        public List<T_CmsImgItem> Data { get; set; } 

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }
        //耗时
        public int timeUse { get; set; }
    }
}
