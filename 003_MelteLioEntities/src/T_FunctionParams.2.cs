using System;

namespace MelteLio.Entities
{
    #region 内部类 助手类
    /// <summary>
    /// Function的搜索参数模型
    /// </summary>
    public class T_FunctionParams
    {
        /// <summary>
        /// Strings start empty rather than null, so filters can test emptiness without null checks.
        /// </summary>
        public T_FunctionParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the default status, kept apart from real status values.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// Both date bounds are nullable and start null, meaning no date limit.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
        /// <summary>
        /// Not set here, so zero when not supplied.
        /// </summary>
        public int F_FatherId { get; set; }
    }
    #endregion
}
