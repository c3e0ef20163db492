using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 类<see cref="T_CmsDownload"/> 表示的实体说明
    /// </summary> 
    public class T_CmsDownloadParams
    {
        public T_CmsDownloadParams()
        {
            // Text filters start as empty strings rather than null, so callers can test them for
            // emptiness without a null check.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the default status filter; it stays at this value unless a caller sets a
            // real status.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            // All three scope switches start off, so by default neither the all-records,
            // own-records nor disabled-only view is requested.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// Caching is off unless a caller asks for it.
        /// </summary>
        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }

        public string F_SearchType { get; set; }

        public string F_SearchDateType { get; set; }

        /// <summary>
        /// F_Id
        /// </summary>
        public int F_Id { get; set; }

        /// <summary>
        /// F_Guid
        /// </summary>
        public string F_Guid { get; set; }

        /// <summary>
        /// F_MarkName
        /// </summary>
        public string F_MarkName { get; set; }

        /// <summary>
        /// F_DateBegin
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        /// F_DateEnd
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        /// <summary>
        /// F_Name
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// F_MarkStatus
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 只获取禁用数据
        /// </summary>
        public bool F_NoneData { get; set; }

        /// <summary>
        /// 获取启用和禁用
        /// </summary>
        public bool F_AllData { get; set; }

        /// <summary>
        /// 获取属于自己的资料
        /// </summary>
        public bool F_PersonalData { get; set; }

        /// <summary>
        /// 单条调用的时候代表创建者使用
        /// </summary>
        public int F_PersonalUserId { get; set; }

    }
}
