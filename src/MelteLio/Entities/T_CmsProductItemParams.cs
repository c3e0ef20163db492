/*
 * Holds the filter values for a T_CmsProductItem query as a bag of settable properties; the
 * constructor fills defaults and no member checks or combines the values.
 */
using System;
using XCode;
using System.Web;
using MelteLio.Common;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.Net.Http;

namespace MelteLio.Entities
{
    public class T_CmsProductItemParams
    {
        public T_CmsProductItemParams()
        {
            // String filters start empty rather than null, so reading them needs no null check.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_CmsProductId = 0;
            F_SearchDateType = "";
            // Mark status defaults to 9999 instead of 0, unlike the other integer filters.
            F_MarkStatus = 9999;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        public bool F_IsCache { get; set; }

        public Int32 F_CmsProductId { get; set; }

        public Int32 F_TypeId { get; set; }

        public String F_SearchType { get; set; }

        public String F_SearchDateType { get; set; }

        public Int32 F_Id { get; set; }

        public String F_Guid { get; set; }

        public String F_MarkName { get; set; }

        /// <summary>
        /// The date bounds are nullable and the constructor leaves them null, just as it leaves
        /// F_PersonalUserId at 0.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        public DateTime? F_DateEnd { get; set; }

        public String F_Name { get; set; }

        public Int32 F_MarkStatus { get; set; }

        public Boolean F_NoneData { get; set; }

        public Boolean F_AllData { get; set; }

        public Boolean F_PersonalData { get; set; }

        public Int32 F_PersonalUserId { get; set; }

    }
}
