/*
 * Gathers filter and option values in one object; the constructor sets the strings to empty, the
 * flags to false and most ints to 0, while the two dates stay null.
 */
using System;

namespace MelteLio.Entities
{
  public  class T_CoreClassTeacherParams
    {
        public T_CoreClassTeacherParams()
        {
            this.F_SearchType = "";
            this.F_Name = "";
           
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType = "";
            // Starts at -100 rather than 0, so an unset value differs from a status of 0.
            this.F_MarkStatus = -100;
            this.F_CoreClassId = 0;
            this.F_TypeId = 0;

            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_IsCache = false;
        }

        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }

        public int F_CoreClassId { get; set; }
        public String F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
       
        public string F_MarkName { get; set; }

        /// <summary>
        /// Both dates are nullable and stay null until assigned, unlike the other fields the
        /// constructor initialises.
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
