/*
 * Carries the search and filter criteria for T_BaseFile lookups. The constructor gives every
 * string property an empty value and every flag false, so string criteria are not null unless a
 * caller sets them so.
 */
using System;
using System.Web;

namespace MelteLio.Entities
{
    public class T_BaseFileParams
    {
        public T_BaseFileParams() 
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_BasePageTypeId = 0;
            F_ModuleMarkName = "";
            F_ModuleInfoId = 0;
            F_ModuleInfoGuid = "";
            // Starts at -100, while the other ids and numbers set here start at zero.
            F_MarkStatus = -100;

            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;

            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }//默认缓存检索条件
        public int F_BasePageTypeId { get; set; }
        public string F_ModuleMarkName { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleInfoGuid { get; set; }

        public int F_TypeId { get; set; }//文件类型

        public string F_SearchType { get; set; }
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The constructor leaves both date bounds null, and each can stay null on its own.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }

        #region 记录表    
        public string F_Name { get; set; }
        public int F_MarkStatus { get; set; }

        public bool F_NoneData { get; set; }//无记录
        public bool F_AllData { get; set; }//所有信息
        public bool F_PersonalData { get; set; }//个人信息
        /// <summary>
        /// Not set by the constructor, so it keeps the int default of zero.
        /// </summary>
        public int F_PersonalUserId { get; set; }//个人ID
        #endregion 记录表
    }
}
