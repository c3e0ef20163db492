/*
 * Holds filter values as settable properties; the constructor gives every string an empty value
 * rather than null, every flag false and every number zero except F_MarkStatus, so callers can
 * read any of these without a null check.
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// TypeParams
    /// </summary>
    public class T_TypeParams
    {
        public T_TypeParams()
        {
            F_SearchType = "";
            F_Name = "";

            F_Id = 0;
            F_MarkName = "";

            F_Guid = "";
            F_FatherId = 0;
            F_SearchDateType = "";
            // F_MarkStatus is the only number set to something other than zero; F_DateBegin,
            // F_DateEnd and F_PersonalUserId are not set here, so the dates stay null and the user
            // id stays 0.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;

            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }
        public int F_FatherId { get; set; }
        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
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
