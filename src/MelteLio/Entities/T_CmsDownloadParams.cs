/*
 * Carries the filter values for a T_CmsDownload query. The constructor gives each string an empty
 * value, each flag false and most numbers 0, so unset filters start at a known value;
 * F_PersonalUserId and the two date bounds are not set there.
 */
using System;
namespace MelteLio.Entities
{
    public class T_CmsDownloadParams
    {
        public T_CmsDownloadParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // F_MarkStatus is the only numeric filter whose default is not 0.
            F_MarkStatus = -100;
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
        /// Nullable, so an unset date bound stays null rather than holding a default DateTime.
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
