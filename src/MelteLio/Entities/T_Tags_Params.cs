/*
 * Defines plain data holders for tag records. A display model copies three fields from a T_Tags, a
 * query parameter object sets defaults in its constructor, and a pager carries one page of T_Tags
 * with its counts. The only code is in the constructors; other code fills and reads the
 * properties.
 */
using System;
using System.Collections.Generic;

#region 实体
namespace MelteLio.Entities
{
    /// <summary>
    /// 标签模型；
    /// </summary>
    public class T_Tags_Show
    {
        /// <summary>
        /// Copies only the id, guid and name. A null model leaves F_Id at 0, F_Guid at Guid.Empty
        /// and F_Name null.
        /// </summary>
        public T_Tags_Show(T_Tags model)
        {
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }

        }

        public int F_Id { get; set; }

        public Guid F_Guid { get; set; }

        public string F_Name { get; set; }
    }
}
#endregion


namespace MelteLio.Entities
{
    public class T_TagsParams
    {
        /// <summary>
        /// Strings start as empty rather than null, and F_MarkStatus starts at 9999. F_DateBegin,
        /// F_DateEnd and F_PersonalUserId are not set here, so they stay null, null and 0.
        /// </summary>
        public T_TagsParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            this.F_MarkStatus = 9999;

            // 数据类型
            this.F_TypeId = 0;

            // 数据类型；
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;

            //是否缓存数据；
            this.F_IsCache = false;
        }

        /// <summary>
        /// 是否缓存数据；
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 数据类型 0-分享短信/1-内容管理/100-平台后台/200-系统管理/201-平台安全/300-被侵权商标；
        /// </summary>
        public int F_TypeId { get; set; }

        public string F_SearchType { get; set; }

        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }

        /// <summary>
        /// Held as a string here, unlike the Guid-typed F_Guid in T_Tags_Show.
        /// </summary>
        public string F_Guid { get; set; }


        public string F_MarkName { get; set; }

        public DateTime? F_DateBegin { get; set; }

        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }

        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 是否暂无数据；
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 是否所有字段数据；
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 是否个人字段数据；
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 个人登录账号；
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

    public class T_TagsPager
    {
        /// <summary>
        /// Data starts as an empty list, not null, and pageSize defaults to 10. currentPage and
        /// timeUse are not set, so they start at 0.
        /// </summary>
        public T_TagsPager()
        {
            this.Data = new List<T_Tags>();
            this.rowCount = 0;
            this.resultPage = 0;
            this.pageSize = 10;

        }

        public List<T_Tags> Data { get; set; }

        public int rowCount { get; set; }

        public int resultPage { get; set; }

        public int currentPage { get; set; }

        public int pageSize { get; set; }

        public int timeUse { get; set; }
    }

}
