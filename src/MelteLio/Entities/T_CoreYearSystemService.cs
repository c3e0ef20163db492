/*
 * Holds the data-carrying classes around the T_CoreYearSystem entity and has no query logic of its
 * own. T_CoreYearSystem_Show copies the id, guid and name of one entity into a flat object for
 * rendering. T_CoreYearSystemParams gathers the search filters and data-permission flags, with
 * each string starting empty and each flag starting false. T_CoreYearSystemPager carries one page
 * of results together with its row, page and timing figures. The classes share no state.
 */
using MelteLio.Common;
using System;
using System.Collections.Generic;

namespace MelteLio.Entities
{
    /// <summary>
    /// 页面渲染展示用的Model
    /// </summary>
    public class T_CoreYearSystem_Show
    {
        /// <summary>
        /// Copies only F_Id, F_Guid and F_Name from the entity. When model is null nothing is
        /// copied, so the object keeps 0, Guid.Empty and null.
        /// </summary>
        public T_CoreYearSystem_Show(T_CoreYearSystem model)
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

    /// <summary>
    /// 查询用的参数类
    /// </summary>
    public class T_CoreYearSystemParams
    {
        public T_CoreYearSystemParams()
        {
            // The strings start as "" rather than null, so a reader can compare them or check
            // their length without a null check.
            this.F_SearchType = "";
            this.F_Name       = "";
            this.F_Id         = 0;
            this.F_MarkName   = "";
            this.F_Guid="";
            this.F_SearchDateType = "";
            // F_MarkStatus starts at -100, not 0 like the other ints. F_DateBegin, F_DateEnd and
            // F_PersonalUserId are not set here and keep null, null and 0.
            this.F_MarkStatus = -100;
            this.F_TypeId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }

        /// <summary>是否启用缓存，本参数用于，列表加载后，存储在session中，但是检索的时候可能需要不同的条件进行检索，所以需要生成不同类型的缓存</summary>
        public bool F_IsCache { get; set; }
        //条件内容值
        public int F_TypeId { get; set; }
        /// <summary>查询类型，用于页面区分是按时间检索，还是按照日志类型检索等</summary>
        public string F_SearchType { get; set; }
        /// <summary>用于订单的检索，查询类型为按时间检索的时候，需要指定按创建日期还是接单日期或者操作时间等</summary>
        public string F_SearchDateType { get; set; }
        /// <summary>检索条件的主键值，在很多页面中，可能需要通过主键检索，所以这里留有检索入口</summary>
        public int F_Id { get; set; }
        /// <summary>检索条件的主键值，在很多页面中，可能需要通过主键检索，所以这里留有检索入口，奇葩，主键还有String类型的</summary>
        public string F_Guid { get; set; }
        /// <summary>查询条件，用于别的实体类表或者查询结果中含有状态的，状态标记枚举的（检索时勿用，实体类最好西子实体类数据表关联表的.查询的枚举类型）</summary>
        public string F_MarkName { get; set; }
        /// <summary>检索参数，按时间检索的时候，起始时间</summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>检索参数，按时间检索的时候，终止时间</summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>检索参数，通常用于检索操作人名称字段</summary>
        public string F_Name { get; set; }
        /// <summary>检索参数，状态标识应用</summary>
        public int F_MarkStatus { get; set; }
        //针对数据权限，是否无数据，是否全部数据，还是个人数据，或者是指定个人的数据，在最后的时候检查并组织查询条件
        /// <summary>数据权限，值为true的时候无数据权限，此时下列所有权限均无效</summary>
        public bool F_NoneData { get; set; }
        /// <summary>数据权限，全部数据，指不需要拼接检索条件</summary>
        public bool F_AllData { get; set; }
        /// <summary>数据权限，个人数据，需要在传入主控人的个人ID，然后拼接查询条件</summary>
        public bool F_PersonalData { get; set; }
        /// <summary>数据权限，个人数据传入的个人ID，默认为登陆用户，特殊情况可以赋值其他的用户</summary>
        public int F_PersonalUserId { get; set; }
        
    }


    /// <summary>
    /// 分页搜索结果用的实体类
    /// </summary>
    public class T_CoreYearSystemPager
    {
        public T_CoreYearSystemPager()
        {
            // Data starts as an empty list, so an empty result can be read without a null check.
            // currentPage and timeUse are not set and stay 0, while pageSize defaults to 10 rows.
            this.Data         = new List<T_CoreYearSystem>();
            this.rowCount     = 0;
            this.resultPage   = 0;
            this.pageSize     = 10;
        }
        /// <summary>分页查询，当前页面内容</summary>
        public List<T_CoreYearSystem> Data { get; set; }
        /// <summary>查询到的总行数</summary>
        public int rowCount { get; set; }
        /// <summary>总的页数</summary>
        public int resultPage { get; set; }
        /// <summary>当前第几页</summary>
        public int currentPage { get; set; }
        /// <summary>每页记录</summary>
        public int pageSize { get; set; }
        /// <summary>本页检索耗时，MS为单位</summary>
        public int timeUse { get; set; }
    }
}
