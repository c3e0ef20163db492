using System;

namespace MelteLio.Entities
{
    public class T_BaseModuleParams
    {
        public T_BaseModuleParams()
        {
            #region 默认参数部分
            F_SearchType = "";//默认为空
            F_Name = "";//默认为空
            F_Id = 0;
            F_MarkName = "";//默认为空
            F_Guid = "";//默认为空
            F_SearchDateType = "";//默认为空
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
            #endregion
        }
        #region 附加参数
        public int F_TypeId { get; set; }
        #endregion

        /// <summary>
        /// 搜索类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 搜索日期类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// Id
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// Guid
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 标示(扩展)名称
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 时间段-开始
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 时间段-结束
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        ///名称-标题
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 状态值
        /// </summary>
        public int F_MarkStatus { get; set; }



        /// <summary>
        /// 无数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        public bool F_AllData { set; get; }
        /// <summary>
        /// 是否只查询自己的数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 个人时操作的人
        /// </summary>
        public int F_PersonalUserId { get; set; }
        /// <summary>
        /// 是否需要缓存
        /// </summary>
        public bool F_IsCache { set; get; }
    }
}
