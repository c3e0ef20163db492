using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 有关产品的网上购物-查询参数
    /// </summary>
    public class T_CmsProductBuyParams
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public T_CmsProductBuyParams()
        {
            // Strings start as empty rather than null, so callers can test for an unset text
            // filter with an empty check without guarding against null.
            F_SearchType = "";
            F_Name = "";
            // Zero in the ID fields stands for "no ID filter" by default.
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_CmsProductId = 0;
            F_SearchDateType = "";
            // The default 9999 is outside the listed status codes (0-4, 9), so a fresh parameter
            // object carries no listed status filter unless one is set explicitly.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            // All three scope flags start false; callers set the one matching the user's access.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// 是否缓存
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
        /// 查询值类型
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 日期查询类型
        /// </summary>
        public string F_SearchDateType { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public int F_Id { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string F_Guid { get; set; }
        /// <summary>
        /// 信息标题
        /// </summary>
        public string F_MarkName { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? F_DateEnd { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 信息状态 0=草稿 1=待审核 2=审核未通过 3=审核通过 4=已终止 9=全部状态查询
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// 是否全部为空状态（通常是无管理员权限情况）
        /// </summary>
        public bool F_NoneData { get; set; }
        /// <summary>
        /// F_PersonalData is paired with F_PersonalUserId, which is left at zero unless assigned.
        /// </summary>
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }


    }
}
