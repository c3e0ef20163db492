/*
 * Holds a set of settable search options, with a constructor that gives most of them a fixed
 * starting value.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CmsFriendLinkParams
    {
        /// <summary>
        /// Strings start as empty text rather than null, so reading them needs no null check unless
        /// a caller assigns null.
        /// </summary>
        public T_CmsFriendLinkParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Starts at 9999 rather than 0, so an unset value differs from one set to zero.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The constructor skips both dates, so they stay null until assigned.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
    }
}
