/*
 * Carries the search filters for T_BaseImage queries. The constructor sets every string filter to
 * an empty string and every flag to false. F_Id, F_TypeId, F_BasePageTypeId and F_ModuleInfoId
 * start at 0, so an unset field holds a known default rather than null.
 */
using System;

namespace MelteLio.Entities
{
    /// <summary>
    /// 实体模型
    /// </summary>
    public class T_BaseImageParams
    {
        public T_BaseImageParams()
        {

            this.F_SearchType = "";
            this.F_Name = "";
            this.F_Id = 0;
            this.F_MarkName = "";
            this.F_Guid = "";
            this.F_SearchDateType="";
            // F_MarkStatus starts at -100, unlike the other integers, which start at 0. The
            // constructor does not set F_PersonalUserId, so it stays 0.
            this.F_MarkStatus=-100;
            this.F_TypeId = 0;
            this.F_AllData = false;
            this.F_PersonalData = false;
            this.F_NoneData = false;
            this.F_BasePageTypeId = 0;
            this.F_ModuleMarkName = "";
            this.F_ModuleInfoId = 0;
            this.F_ModuleInfoGuid = "";
            this.F_IsCache = false;
        }
        public int F_BasePageTypeId { get; set; }
        public string F_ModuleMarkName { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleInfoGuid { get; set; }
        public bool F_IsCache { get; set; }

        public int F_TypeId { get; set; }
        public string F_SearchType { get; set; }

        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The constructor never assigns F_DateBegin or F_DateEnd, so both stay null until a caller
        /// sets them.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }          
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }
        public bool F_NoneData { get; set; }//是否查询空数据
        public bool F_AllData { get; set; }//是否查询所有数据

        public bool F_PersonalData { get; set; }//个人数据权限

        public int F_PersonalUserId { get; set; }//个人ID
    }
}
