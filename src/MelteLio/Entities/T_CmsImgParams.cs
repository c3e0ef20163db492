using System;


namespace MelteLio.Entities
{
    /// <summary>
    /// Filter settings for an image search; nothing in the constructor turns on a scope or the
    /// cache.
    /// </summary>
    public class T_CmsImgParams
    {
        public T_CmsImgParams()
        {
            // Text filters start as empty strings rather than null, while the date bounds stay
            // null and F_PersonalUserId stays 0.
            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // -100 lies outside the listed status codes (-2 to 2), so a new instance names no real
            // status.
            this.F_MarkStatus = 9999;
            this.F_TypeId = 0;
            // The three scope flags are separate; nothing here stops more than one from being
            // true.
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }
        /// <summary>
        /// 是否使用缓存
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        /// 文件类型编号
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// 分类查询条件   "精确匹配"
        /// </summary>
        public String F_SearchType { get; set; }
        /// <summary>
        /// 时间查询条件     "该年份"
        /// </summary>
        public String F_SearchDateType { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// Guid
        /// </summary>
        public String F_Guid { get; set; }
        /// <summary>
        /// 标注名称
        /// </summary>
        public String F_MarkName { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 图像文件名
        /// </summary>
        public String F_Name { get; set; }
        /// <summary>
        /// 标注状态    -2：脱机（个人存储）-1：未标注  0：已上传  1：已审核 2：已标注
        /// </summary>
        public int F_MarkStatus { get; set; }
        /// <summary>
        /// 查询无数据文件
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// 查询所有部门文件
        /// </summary>
        public bool F_AllData { get; set; }
        /// <summary>
        /// 查询个人数据
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// 当前登录用户id
        /// </summary>
        public int F_PersonalUserId { get; set; }

    }
}
