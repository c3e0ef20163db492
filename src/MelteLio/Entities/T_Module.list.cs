/*
 * Plain data holders for listing modules: T_ModuleParams carries the filter values a caller fills
 * in, and T_ModulePager carries one page of T_Module rows together with its totals. Neither class
 * has logic of its own. Each only sets starting values in its constructor, so every string member
 * and the Data list start non-null.
 */
namespace MelteLio.Entities
{
    using MelteLio.Common.Utils;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class T_ModuleParams
    {
        /// <summary>
        /// Sets every string to empty and every flag to false; F_DateBegin, F_DateEnd and
        /// F_PersonalUserId are not set here, so they stay at their type defaults of null, null and
        /// 0.
        /// </summary>
        public T_ModuleParams()
        {
            //添加是否使用缓存的参数
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Starts at -100 rather than 0; -100 is the same starting value that T_SystemLogParams
            // uses, and T_SystemLog.GetPager reads it there as "no status filter".
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        /// <summary>
        /// 是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        public int F_TypeId
        {
            get;
            set;
        }
        /// <summary>
        /// 输入框模糊查找的类型如F_name 等等
        /// </summary>
        public string F_SearchType
        {
            get;
            set;
        }
        /// <summary>
        /// 时间范围的类型如F_AddDate等
        /// </summary>
        public string F_SearchDateType
        {
            get;
            set;
        }
        /// <summary>
        /// Id
        /// </summary>
        public int F_Id
        {
            get;
            set;
        }
        /// <summary>
        /// Guid
        /// </summary>
        public string F_Guid
        {
            get;
            set;
        }
        /// <summary>
        /// 扩展分类
        /// </summary>
        public string F_MarkName
        {
            get;
            set;
        }
        /// <summary>
        /// 起始日期
        /// </summary>
        public System.DateTime? F_DateBegin
        {
            get;
            set;
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        public System.DateTime? F_DateEnd
        {
            get;
            set;
        }
        /// <summary>
        /// 名称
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
        /// 获取院无权限的 
        /// </summary>
        public bool F_NoneData
        {
            get;
            set;
        }
        /// <summary>
        /// 包含所有
        /// </summary>
        public bool F_AllData
        {
            get;
            set;
        }
        /// <summary>
        /// 个人的
        /// </summary>
        public bool F_PersonalData
        {
            get;
            set;
        }
        /// <summary>
        /// 个人添加的
        /// </summary>
        public int F_PersonalUserId
        {
            get;
            set;
        }

    }


    /// <summary>
    /// 模块 分页
    /// </summary>
    public class T_ModulePager
    {
        //初始化构造函数
        public T_ModulePager()
        {
            //初始化属性
            Data = new List<T_Module>();
            // Totals start at 0 and pageSize at 10. currentPage and timeUse are never set here, so
            // they stay 0 until whoever fills the pager assigns them.
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public List<T_Module> Data
        {
            get;
            set;
        }
        /// <summary>
        /// 总记录数
        /// </summary>
        public int rowCount
        {
            get;
            set;
        }
        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage
        {
            get;
            set;
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage
        {
            get;
            set;
        }
        /// <summary>
        /// 每页显示数
        /// </summary>
        public int pageSize
        {
            get;
            set;
        }
        /// <summary>
        /// 耗时
        /// </summary>
        public int timeUse
        {
            get;
            set;
        }
    }
}
