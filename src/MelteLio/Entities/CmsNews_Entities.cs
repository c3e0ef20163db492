/*
 * Defines two data holders for news records. T_CmsNews_Show is a reduced view built from a
 * T_CmsNews that keeps only its id, guid and name. T_CmsNewsParams carries the filter values for a
 * news query, with its strings preset to empty and its flags preset to false. Neither type has
 * behavior beyond its constructors and property accessors, so no call order is required.
 */
using MelteLio.Common;
using MelteLio.Entities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace MelteLio.Entities
{
    /// <summary>
    /// 新闻结构(首页news)
    /// </summary>
    public class T_CmsNews_Show
    {
        /// <summary>
        /// Copies only F_Id, F_Guid and F_Name from the given record; no other member of the model
        /// is carried over. A null model does not throw: the result keeps the defaults 0,
        /// Guid.Empty and a null name.
        /// </summary>
        public T_CmsNews_Show(T_CmsNews model)
        {
            if (model != null)
            {
                this.F_Id = model.F_Id;
                this.F_Guid = model.F_Guid;
                this.F_Name = model.F_Name;
                
                
            }

        }


        #region Model
        private int _F_Id;
        private Guid _F_Guid;
        private string _F_Name;

        public int F_Id
        {
            get { return _F_Id; }
            set { _F_Id = value; }
        }
        public Guid F_Guid
        {
            get { return _F_Guid; }
            set { _F_Guid = value; }
        }
        public string F_Name
        {
            get { return _F_Name; }
            set { _F_Name = value; }
        }


        #endregion
    }



    public class T_CmsNewsParams
    {
        /// <summary>
        /// Strings start as empty rather than null, so reading them returns null only if a caller
        /// assigns null later.
        /// </summary>
        public T_CmsNewsParams()
        {
            F_SearchType = "";
            F_Name = "";
            
            F_Id=0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // F_MarkStatus starts at 9999 rather than 0, so a status the caller never set stays
            // distinct from a status of 0.
            F_MarkStatus = 9999;
            F_TypeId=0;
            // The three permission flags F_AllData, F_PersonalData and F_NoneData all start false,
            // and nothing in this type stops more than one of them from being set at once.
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;


        }


        #region Model
        private bool _F_IsCache;
        private int _F_TypeId;
        private string _F_SearchType;
        private string _F_SearchDateType;
        private int _F_Id;
        /// <summary>
        /// This guid is held as a string, unlike the Guid-typed F_Guid of T_CmsNews_Show, so it
        /// starts as empty text rather than Guid.Empty.
        /// </summary>
        private string _F_Guid;
        private string _F_MarkName;
        /// <summary>
        /// The date bounds are nullable and the constructor leaves them null, so a missing bound
        /// reads as null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _F_DateBegin;
        private DateTime? _F_DateEnd;
        private string _F_Name;
        private int _F_MarkStatus;
        private bool _F_NoneData;
        private bool _F_AllData;
        private bool _F_PersonalData;
        /// <summary>
        /// The constructor does not set this field, so it starts at the int default of 0.
        /// </summary>
        private int _F_PersonalUserId;

        public bool F_IsCache
        {
            set { _F_IsCache = value; }
            get { return _F_IsCache; }
        }

        public int F_TypeId
        {
            set { _F_TypeId = value; }
            get { return _F_TypeId; }
        }

        public string F_SearchType
        {
            set { _F_SearchType = value; }
            get { return _F_SearchType; }
        }
        public string F_SearchDateType
        {
            set { _F_SearchDateType = value; }
            get { return _F_SearchDateType; }
        }
        public int F_Id
        {
            set { _F_Id = value; }
            get { return _F_Id; }
        }
        public string F_Guid
        {
            set { _F_Guid = value; }
            get { return _F_Guid; }
        }
        public string F_MarkName
        {
            set { _F_MarkName = value; }
            get { return _F_MarkName; }
        }
        public DateTime? F_DateBegin
        {
            set { _F_DateBegin = value; }
            get { return _F_DateBegin; }
        }
        public DateTime? F_DateEnd
        {
            set { _F_DateEnd = value; }
            get { return _F_DateEnd; }
        }
        public string F_Name
        {
            set { _F_Name = value; }
            get { return _F_Name; }
        }

        /// <summary>
        /// 标记状态
        /// </summary>
        public int F_MarkStatus
        {
            set { _F_MarkStatus = value; }
            get { return _F_MarkStatus; }
        }



        #region 权限 查询

        /// <summary>
        /// 不显示数据
        /// </summary>
        public bool F_NoneData
        {
            set { _F_NoneData = value; }
            get { return _F_NoneData; }
        }

        /// <summary>
        /// 显示所有数据
        /// </summary>
        public bool F_AllData
        {
            set { _F_AllData = value; }
            get { return _F_AllData; }
        }



        /// <summary>
        /// 显示个人产生的数据
        /// </summary>
        public bool F_PersonalData
        {
            set { _F_PersonalData = value; }
            get { return _F_PersonalData; }
        }
        /// <summary>
        /// 显示个人产生的数据
        /// </summary>
        public int F_PersonalUserId
        {
            set { _F_PersonalUserId = value; }
            get { return _F_PersonalUserId; }
        }

        #endregion

        #endregion

    }

}
