/*
 * Carries search and filter options as settable properties, with defaults set in the constructor
 * so a new instance has empty strings, zero ids and every flag off.
 */
using System;

namespace MelteLio.Entities
{
    public class T_CoreYearInParams
    {
        public T_CoreYearInParams()
        {
            // Text filters start as empty strings rather than null.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Mark status defaults to -100 instead of 0, so it differs from the zero defaults of
            // the id fields.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache
        {
            get;
            set;
        }
        public int F_TypeId
        {
            get;
            set;
        }
        public string F_SearchType
        {
            get;
            set;
        }
        public string F_SearchDateType
        {
            get;
            set;
        }
        public int F_Id
        {
            get;
            set;
        }
        public string F_Guid
        {
            get;
            set;
        }
        public String F_MarkName
        {
            get;
            set;
        }
        /// <summary>
        /// F_DateBegin and F_DateEnd are not set in the constructor, so both stay null until
        /// assigned.
        /// </summary>
        public DateTime? F_DateBegin
        {
            get;
            set;
        }
        public DateTime? F_DateEnd
        {
            get;
            set;
        }
        public String F_Name
        {
            get;
            set;
        }
        public int F_MarkStatus
        {
            get;
            set;
        }
        public bool F_NoneData
        {
            get;
            set;
        }
        public bool F_AllData
        {
            get;
            set;
        }
        public bool F_PersonalData
        {
            get;
            set;
        }
        /// <summary>
        /// Not set in the constructor, so it starts at 0.
        /// </summary>
        public int F_PersonalUserId
        {
            get;
            set;
        }
    }
}
