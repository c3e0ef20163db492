using System.Collections.Generic;
using System;

namespace MelteLio.Entities
{
    #region 查询参数实体
    public class T_CmsProductParams
    {
        /// <summary>
        /// Text filters start as empty strings, not null, so callers can test them without null
        /// checks. F_DateBegin, F_DateEnd and F_PersonalUserId are not set here and stay null, null
        /// and 0.
        /// </summary>
        public T_CmsProductParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // Starts at -100 rather than 0, so an unset status can be told apart from a status of
            // 0.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }


        /// <summary>
        /// 是否缓存数据
        /// </summary>
        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }

        /// <summary>
        /// 查询方式
        /// </summary>
        public string F_SearchType { get; set; }


        public string F_SearchDateType { get; set; }

        /// <summary>
        /// 资讯编号
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// 资讯标识
        /// </summary>
        public string F_Guid { get; set; }

        /// <summary>
        /// 资讯审批状态
        /// </summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// 日期起始
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 日期截止
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// 资讯标题
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 审批状态
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 无数据
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 查看全部权限
        /// </summary>
        public bool F_AllData { get; set; }


        /// <summary>
        /// 个人权限
        /// </summary>
        public bool F_PersonalData { get; set; }


        /// <summary>
        /// 个人所属用户编号
        /// </summary>
        public int F_PersonalUserId { get; set; }

    }
    #endregion
}
