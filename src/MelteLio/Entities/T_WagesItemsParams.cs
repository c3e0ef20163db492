/*
 * Bundles the filters and options for a wage item query, and the constructor gives most of them a
 * starting value. The fields fall into two groups: query filters such as id, guid, name,
 * year-month, type and date range, and a set of data-scope switches.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MelteLio.Entities
{
    /// <summary>参数定义</summary>
    public class T_WagesItemsParams
    {
        public T_WagesItemsParams()
        {
            // The strings start empty rather than null, so an untouched instance holds no null
            // strings. F_DateBegin and F_DateEnd are not set and stay null.
            F_SearchType = ""; F_Name ="";
            F_Id = 0;
            F_UserId = 0;
            // The four flag filters start at -1, and F_MarkStatus at -100, rather than at 0. An
            // untouched instance therefore holds values that differ from a 0 set by a caller.
            F_IsCanView = -1;
            F_IsPushQyWeiXin = -1;
            F_IsUserVew = -1;
            F_IsUserConfirm = -1;
            F_MarkName = "";
            F_YearMonth = ""; F_Guid = "";
            F_SearchDateType = ""; F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
            
        }

        #region 查询参数

        public Boolean F_IsCache { get; set; }

        public int F_UserId { get; set; }

        /// <summary>查询类型</summary>
        public int F_IsCanView { get; set; }

        /// <summary>查询类型</summary>
        public int F_IsPushQyWeiXin { get; set; }

        /// <summary>查询类型</summary>
        public int F_IsUserVew { get; set; }

        /// <summary>查询类型</summary>
        public int F_IsUserConfirm { get; set; }

        /// <summary>查询类型</summary>
        public int F_TypeId { get; set; }

        /// <summary>查询类型</summary>
        public String F_SearchType { get; set; }


        /// <summary>查询类型</summary>
        public String F_SearchDateType { get; set; }

        /// <summary>编号</summary>
        public int F_Id { get; set; }

        /// <summary>编号</summary>
        public String F_Guid { get; set; }

        /// <summary>附加备注</summary>
        public String F_MarkName { get; set; }

        /// <summary>年月</summary>
        public String F_YearMonth { get; set; }

        /// <summary>时间查询</summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>时间查询</summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>名称</summary>
        public String F_Name { get; set; }

        /// <summary>备注状态</summary>
        public int F_MarkStatus { get; set; }


        #endregion 查询参数

        #region 用户相关

        /// <summary>
        /// The three switches all start false in the constructor. F_PersonalUserId gets no
        /// constructor value and so is 0.
        /// </summary>
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
        #endregion 用户相关
    }

}
