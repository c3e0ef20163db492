using MelteLio.Common;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web;
using System.Web.UI.WebControls.WebParts;
using XCode.Exceptions;
namespace MelteLio.Entities
{
    /// <summary>
    /// 讲师
    /// </summary>
    public class T_CmsTeacher_Show
    {
        /// <summary>
        /// Copies only id, unique key and name; a null model leaves Id at 0, Guid empty and Name
        /// null instead of throwing.
        /// </summary>
        public T_CmsTeacher_Show(T_CmsTeacher model) {
            if (model != null) {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
            }
        }
        /// <summary>
        /// F_Id
        /// </summary>		
        public int F_Id { get; set; }

        public Guid F_Guid { get; set; }
        /// <summary>
        /// F_Name
        /// </summary>		
        public string F_Name { get; set; }
    }

    public class T_CmsTeacherParams
    {
        public bool F_IsCache { get; set; }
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

        /// <summary>
        /// Held as a string, unlike the Guid on the show class, so an empty value can mean no
        /// filter.
        /// </summary>
        public string F_Guid { get; set; }


        public string F_MarkName
        {
            get;
            set;
        }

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



        /// <summary>
        /// The three data-scope flags all start false.
        /// </summary>
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        public bool F_PersonalData { get; set; }
        public int F_PersonalUserId { get; set; }
        /// <summary>
        /// Strings default to "" rather than null, so an unset filter holds an empty string; 0 ids
        /// and false flags are the unset values.
        /// </summary>
        public T_CmsTeacherParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // 9999 is the default status filter value, set here so that 0 stays a distinct status
            // a caller can ask for.
            F_MarkStatus = 9999;
            F_TypeId = 0;

            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

    }


    public class T_CmsTeacherPager
    {
        public T_CmsTeacherPager()
        {
            // Data starts as an empty list so callers can enumerate it before a query fills it.
            Data = new List<T_CmsTeacher>();
            rowCount = 0;
            resultPage = 0;
            // Defaults to 10 rows per page; currentPage is not set here and starts at 0.
            pageSize = 10;
        }
        public List<T_CmsTeacher> Data
        {
            get;
            set;
        }
        public int rowCount
        {
            get;
            set;
        }
        public int resultPage
        {
            get;
            set;
        }
        public int currentPage
        {
            get;
            set;
        }
        public int pageSize
        {
            get;
            set;
        }
        public int timeUse
        {
            get;
            set;
        }
    }
}
