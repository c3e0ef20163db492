using System;
using XCode.Membership;

namespace MelteLio.Entities
{
    public class T_CmsAdParams
    {
        /// <summary>
        /// Strings start empty rather than null, and F_MarkStatus starts at -100. F_DateBegin,
        /// F_DateEnd and F_PersonalUserId are not set here, so they stay null, null and 0 unless
        /// assigned.
        /// </summary>
        public T_CmsAdParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        #region 属性
        public Boolean F_IsCache { get; set; }
        public Int32 F_TypeId { get; set; }

        public String F_SearchType { get; set; }
        public String F_SearchDateType { get; set; }
        public Int32 F_Id { get; set; }

        public String F_Guid { get; set; }

        public String F_MarkName { get; set; }

        public DateTime? F_DateBegin { get; set; }

        public DateTime? F_DateEnd { get; set; }

        public String F_Name { get; set; }

        public Int32 F_MarkStatus { get; set; }

        public Boolean F_NoneData { get; set; }

        public Boolean F_AllData { get; set; }

        public Boolean F_PersonalData { get; set; }
        public Int32 F_PersonalUserId { get; set; }


        #endregion
    }
}
