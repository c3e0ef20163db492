using System;
using MelteLio.Entities;
using MelteLio.Common;

namespace MelteLio.Entities
{
    /// <summary>
    /// 产品下载历史表状态等查询参数表
    /// </summary>
    public class T_CmsProductDownloadParams
    {

        /// <summary>
        /// Every string filter starts empty rather than null, so callers can test for no filter
        /// without a null check; numeric ids start at 0.
        /// </summary>
        public T_CmsProductDownloadParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_CmsProductId = 0;
            F_SearchDateType = "";
            // 9999 is the default for no status filter; 0 cannot serve since it may be a real
            // status.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            // All three data-scope flags start false, so no scope is chosen until a caller sets
            // one.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            // Data is read fresh unless a caller sets this flag.
            F_IsCache = false;
        }
        /// <summary>
        /// 是否从缓存中获取数据
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 产品ID 
        /// </summary>
        public int F_CmsProductId { get; set; }
        /// <summary>
        /// 类型ID
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 查询类型 : guid=全球唯一ID < type=查询类型 user=用户查询 Date=日期查询 id=ID查询 Name=名称查询 markname=备注名查询 markstatus=备注状态查询 >
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 查询类型(今天之类的数据)
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// 主键ID
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// 全球唯一ID
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 备注(名称)
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 日期类型
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 日期类型
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 备注状态
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 是否不返回数据
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 所有用户的数据
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// When set, results are meant to be narrowed to the user given in F_PersonalUserId.
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays 0 unless assigned.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
}
