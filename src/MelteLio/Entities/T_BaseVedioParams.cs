using System;
using XCode;

namespace MelteLio.Entities
{
    /// <summary>
    /// 视频参数
    /// </summary>
    public class T_BaseVedioParams
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public T_BaseVedioParams()
        {
            #region 初始化数据

            // String filters start as empty rather than null, so callers can test them without a
            // null check; an empty value reads as no filter on that field.
            F_SearchType = "";
            F_Name = "";
            // Numeric ids start at 0, which the F_TypeId doc comment treats as all videos; the
            // same zero default is applied to the other id filters.
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";

            F_BasePageTypeId = 0;
            F_ModuleMarkName = "";
            F_ModuleInfoId = 0;
            F_ModuleInfoGuid = "";

            // -100 is the default status, outside the usual small status codes, so it can mean no
            // status filter was set; SByte.Parse keeps it within sbyte range before widening to
            // int.
            F_MarkStatus = SByte.Parse("-100");

            F_TypeId = 0;
            #endregion

            // All scope flags start false, so a fresh instance asks for neither global, personal
            // nor unfiltered data until one is set; F_PersonalUserId is left at 0.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            // Caching is off unless the caller turns it on.
            F_IsCache = false;

        }
        /// <summary>
        /// 是否进行缓存
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// 子系统类型
        /// </summary>
        public int F_BasePageTypeId { get; set; }

        /// <summary>
        /// 模块标记
        /// </summary>
        public string F_ModuleMarkName { get; set; }

        /// <summary>
        /// 模块信息Id
        /// </summary>
        public int F_ModuleInfoId { get; set; }

        /// <summary>
        /// 模块信息guid
        /// </summary>
        public string F_ModuleInfoGuid { get; set; }

        /// <summary>
        /// 视频类型Id（0  表示所有视频）
        /// </summary>
        public int F_TypeId { get; set; }

        /// <summary>
        /// 查询类型
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        /// 查询时间类型
        /// </summary>
        public string F_SearchDateType { get; set; }

        /// <summary>
        /// 查询条件Id
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// Guid
        /// </summary>
        public string F_Guid { get; set; }

        /// <summary>
        /// 标记名称
        /// </summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// 查询开始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        /// 查询结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// 查询名称
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 状态：默认 
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 无查询条件
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 全局（不包含删除的数据）
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 个人
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 个人用户Id
        /// </summary>
        public int F_PersonalUserId { get; set; }


    }
}
