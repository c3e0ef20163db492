using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    #region 基类实体
    /// <summary>
    /// 制度章节实体
    /// </summary>
    public class T_DemoModuleParams
    {
        /// <summary>
        /// Strings start as empty, not null, and stay non-null unless a caller assigns null.
        /// </summary>
        public T_DemoModuleParams()
        {
            F_SearchType = "";                                  //搜索范围
            F_Name = "";
            F_Id = 0;                                           //主题ID
            F_MarkName = "";                                    //文号
            F_Guid = "";                                        //guid
            F_SearchDateType = "";                              //日期范围类型
            // The status starts at -100, not 0, so a fresh instance can be told apart from one
            // that asks for status 0.
            F_MarkStatus = -100;                                //状态
            F_TypeId = 0;
            F_AllData = false;                                  //所有可视范围，包含 个人数据 和 TypeId更标类目下数据
            F_PersonalData = false;                             //只看个人数据 (只查询本人添加的数据)
            F_NoneData = false;                                 //不查询数据
            F_IsCache = false;                                  //是否优先取缓存数据
        }

        /// <summary>
        /// 是否优先取缓存数据
        /// </summary>
        public Boolean F_IsCache { get; set; }

        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }        //搜索范围
        public string F_SearchDateType { get; set; }    //日期范围类型
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The date bounds are not set in the constructor and stay null until assigned.
        /// </summary>
        public Nullable<DateTime> F_DateBegin { get; set; }
        public Nullable<DateTime> F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public Boolean F_NoneData { get; set; }       //不查询数据
        public Boolean F_AllData { get; set; }        //所有可视范围，包含 个人数据 和 TypeId更标类目下数据
        public Boolean F_PersonalData { get; set; }   //只看个人数据 (只查询本人添加的数据)
        /// <summary>
        /// Not set in the constructor, so it is 0 unless assigned.
        /// </summary>
        public int F_PersonalUserId { get; set; }     //查询指定个人数据
    }

    /// <summary>
    /// 制度章节分页
    /// </summary>
    public class T_DemoModulePager
    {
        public T_DemoModulePager()
        {
            // Data starts as an empty list, not null, so a page with no rows can still be
            // enumerated.
            Data = new List<T_DemoModule>();
            rowCount = 0;                                     //总记录数
            resultPage = 0;                                   //总页数
            pageSize = 10;                                    //每页记录数
        }

        public List<T_DemoModule> Data { get; set; }
        public int rowCount { get; set; }                     //总记录数
        public int resultPage { get; set; }                   //总页数
        /// <summary>
        /// currentPage and timeUse are not set in the constructor and start at 0.
        /// </summary>
        public int currentPage { get; set; }                  //当前页
        public int pageSize { get; set; }                     //每页记录数
        public int timeUse { get; set; }                      //耗时
    }

    #endregion
}
