/*
 * Holds a set of search parameters as plain properties: text and id filters, module details, a
 * date range, a mark status and several flags. There is no logic here, so the constructor's
 * defaults decide what an unset filter looks like to the code that reads this object.
 */
using System; 

namespace MelteLio.Entities
{
    public class T_BaseVedioTypeParams
    {
        /// <summary>
        /// Strings start as empty rather than null, and numeric ids start at 0.
        /// </summary>
        public T_BaseVedioTypeParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoGuid = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // This starts at -100 instead of 0, so an unset status can be told apart from a status
            // of 0.
            F_MarkStatus = -100;
            F_TypeId = 0;//类型 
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
        public string F_ModuleInfoGuid
        {
            get;
            set;
        }
        public int F_ModuleInfoId
        {
            get;
            set;
        }
        public string F_ModuleMarkName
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
        public string F_MarkName
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor leaves both date bounds null, so an unset range shows up as null rather
        /// than as DateTime.MinValue.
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
        public string F_Name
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
        /// The constructor does not set this, so it stays 0 unless it is assigned.
        /// </summary>
        public int F_PersonalUserId
        {
            get;
            set;
        }
    }
}
