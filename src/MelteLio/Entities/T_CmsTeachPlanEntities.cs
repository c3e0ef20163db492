/*
 * Defines three plain data holders around the T_CmsTeachPlan entity: a display object copying
 * three of its fields, a query-parameter bag with preset defaults, and a paged result container.
 * The classes share no state; each only holds values set through its constructor or properties.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// 下周课表演示
    /// </summary>
    public class T_CmsTeachPlan_Show
    {
        /// <summary>
        /// Copies only F_Id, F_Guid and F_Name from the entity. When model is null nothing is
        /// copied and every property keeps its type default, so callers get an empty object rather
        /// than an exception.
        /// </summary>
        public T_CmsTeachPlan_Show(T_CmsTeachPlan model)
        {
            if (model != null)
            {
                F_Id = model.F_Id;
                F_Guid = model.F_Guid;
                F_Name = model.F_Name;
            }
        }
        /// <summary>排序号</summary>
        public Int32 F_Id { get; set; }
        /// <summary>全局唯一标识</summary>
        public Guid F_Guid { get; set; }
        /// <summary>文章标题</summary>
        public String F_Name { get; set; }
    }

    /// <summary>
    /// 查询参数
    /// </summary>
    public class T_CmsTeachPlanParams
    {
        /// <summary>
        /// Strings start as "" rather than null, so they can be tested for emptiness without a null
        /// check. F_MarkStatus starts at 9999, not 0, so its default differs from a zero status.
        /// The constructor sets no value for F_DateBegin, F_DateEnd or F_PersonalUserId, which stay
        /// null, null and 0.
        /// </summary>
        public T_CmsTeachPlanParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        /// <summary>
        /// 使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 类型编号
        /// </summary>
        public int F_TypeId { get; set; }

        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        /// 查询日期类型
        /// </summary>
        public string F_SearchDateType { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// guid
        /// </summary>
        public string F_Guid { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// Nullable and never set by the constructor, unlike the string fields, so an unset date
        /// stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        /// 登陆日期
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 无数据
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 全部数据
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 可见数据
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 当前用户
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

    /// <summary>
    /// 查询返回结果
    /// </summary>
    public class T_CmsTeachPlanPager
    {
        /// <summary>
        /// Data starts as an empty list, so it is never null right after construction. pageSize
        /// defaults to 10, while currentPage and timeUse are not set here and stay 0.
        /// </summary>
        public T_CmsTeachPlanPager()
        {
            Data = new List<T_CmsTeachPlan>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        public List<T_CmsTeachPlan> Data { get; set; }
        public int rowCount { get; set; }

        /// <summary>
        /// 共几页
        /// </summary>
        public int resultPage { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// 页面大小
        /// </summary>
        public int pageSize { get; set; }

        /// <summary>
        /// 耗时
        /// </summary>
        public int timeUse { get; set; }
    }
}
