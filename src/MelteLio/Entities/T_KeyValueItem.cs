/*
 * Maps the T_KeyValueItem table to an XCode entity of dictionary items and adds static helpers
 * that query and update it. Each item belongs to a dictionary (T_KeyValue) through F_KeyValueId,
 * and the related dictionary, type and users load lazily on first read and are then held on the
 * instance. GetPager adds filters from a parameter object to a caller's WHERE text, runs one paged
 * query and can cache the resulting pager. GetItemList, DDL_ListData and GetListByKeyValueId read
 * the status-0 items of one dictionary. GetItemList caches its list under a per-dictionary key
 * that Remove and RemoveAll clear. The Change_*, UpdateConfig and Confirm* helpers run raw SQL
 * through Meta.DBO and clear no cache.
 */
namespace MelteLio.Entities
{

    #region 引用命名空间
using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities.Config;
using Newtonsoft.Json;
using System.Linq;
using XCode.Cache;
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Web.Mvc;
    using XCode;
    using XCode.Configuration;
    using XCode.DataAccessLayer;
    using MelteLio.Entities;
    using MelteLio.Common.Expand;
    using System.ComponentModel;
    #endregion

    /// <summary>字典项</summary>
    [Serializable]
    [DataObject]
    [Description("字典项")]
    [BindTable("T_KeyValueItem", Description = "字典项", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK_T_KeyValueItem", true, "F_Id")]
    public class T_KeyValueItem : Entity<T_KeyValueItem>, IT_KeyValueItem
    {
        /// <summary>
        /// Per-instance holders for the lazily loaded related rows. Each one stays null until its
        /// property getter runs a lookup, or until a caller assigns it.
        /// </summary>
        private T_KeyValue _T_KeyValue;
        private T_Type _T_Type;
        private T_User _T_AddUser;
        private T_User _T_UpdateUser;
        #region 领域对象
        /// <summary>
        /// The dictionary this item belongs to, found by the stored F_KeyValueId. After the first
        /// lookup the result stays cached on this instance, even if F_KeyValueId changes later.
        /// </summary>
        public T_KeyValue T_KeyValue
        {
            get
            {
                // The lookup runs only for an entity that has a key (F_Id > 0) and only once. The
                // "T_KeyValue" entry in Dirtys marks that a lookup was already tried, so a
                // dictionary that doesn't exist is not queried again on every read.
                if (_T_KeyValue == null && F_Id > 0 && !Dirtys.ContainsKey("T_KeyValue"))
                {
                    _T_KeyValue = T_KeyValue.FindByF_Id(_F_KeyValueId);
                    // This flag is set even when FindByF_Id returns null. Later reads then return
                    // null without another query.
                    Dirtys["T_KeyValue"] = true;
                }
                return _T_KeyValue;
            }
            set
            {
                // Assigning here replaces only the cached object. F_KeyValueId is left unchanged,
                // so the column that gets saved still comes from F_KeyValueId.
                _T_KeyValue = value;
            }
        }
        /// <summary>
        /// The item's main type, found by F_TypeId and cached the same way as T_KeyValue, with its
        /// own "T_Type" flag in Dirtys.
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                // As with T_KeyValue, a new unsaved entity (F_Id 0) never triggers a lookup and
                // returns whatever was assigned, which is null by default.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set
            {
                _T_Type = value;
            }
        }

        /// <summary>
        /// The user who added the item, resolved from F_AddUserId on the first read of a saved
        /// entity. A failed lookup is remembered through the "T_AddUser" flag.
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set
            {

                // Setting the user object does not update F_AddUserId.
                _T_AddUser = value;
            }
        }

        /// <summary>
        /// The user who last updated the item, resolved from F_UpdateUserId under the same
        /// once-only rule as the other related objects.
        /// </summary>
        public T_User T_UpdateUser
        {
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set
            {

                // As with T_AddUser, F_UpdateUserId keeps its own value when this is set.
                _T_UpdateUser = value;
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key (the PK_T_KeyValueItem index is on F_Id). A value above zero marks the
        /// entity as saved, and the lazy getters above depend on that.
        /// </summary>
        private int _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // Every mapped property uses this pattern: the field is assigned only when
            // OnPropertyChanging returns true, and OnPropertyChanged is raised after the
            // assignment.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// The item's main type. GetPager's type filter and Change_Type work on this column, and
        /// ConfirmName_ClassId scopes its name check by it.
        /// </summary>
        private int _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Comma-separated extra type ids. GetPager wraps the column in commas before its LIKE
        /// test, so for example "4,12" matches type 12 but not type 2.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>
        /// The owning dictionary's id. Most list helpers below filter on this column and key their
        /// caches by it.
        /// </summary>
        private int _F_KeyValueId;
        /// <summary>字典</summary>
        [DisplayName("字典")]
        [Description("字典")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_KeyValueId", "字典", null, "int", 10, 0, false)]
        public virtual int F_KeyValueId
        {
            get { return _F_KeyValueId; }
            set { if (OnPropertyChanging("F_KeyValueId", value)) { _F_KeyValueId = value; OnPropertyChanged("F_KeyValueId"); } }
        }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Display text of the item. The Confirm* methods check names for duplicates, and the
        /// select lists use it as their text.
        /// </summary>
        private String _F_Name;
        /// <summary>键值名称</summary>
        [DisplayName("键值名称")]
        [Description("键值名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(9, "F_Name", "键值名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SubTitle;
        /// <summary>键值第二标题</summary>
        [DisplayName("键值第二标题")]
        [Description("键值第二标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(10, "F_SubTitle", "键值第二标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        /// <summary>
        /// Stored value of the item. It becomes the option value in GetItemList and DDL_ListData,
        /// GetKeyName maps it back to F_Name, and UpdateConfig overwrites it.
        /// </summary>
        private String _F_Value;
        /// <summary>键值</summary>
        [DisplayName("键值")]
        [Description("键值")]
        [DataObjectField(false, false, false, 2000)]
        [BindColumn(11, "F_Value", "键值", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Value
        {
            get { return _F_Value; }
            set { if (OnPropertyChanging("F_Value", value)) { _F_Value = value; OnPropertyChanged("F_Value"); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(14, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        /// <summary>
        /// Status code. The list helpers return only rows with 0. In GetPager, -100 turns the
        /// status filter off and 100 stands for "0 or 10".
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Extra marker text. GetPager leaves out rows whose value is 'systemhide' unless
        /// F_NoneData is set, in which case it returns no rows at all.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(16, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private String _F_ControlType;
        /// <summary>控件类型</summary>
        [DisplayName("控件类型")]
        [Description("控件类型")]
        [DataObjectField(false, false, false, 500)]
        [BindColumn(17, "F_ControlType", "控件类型", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_ControlType
        {
            get { return _F_ControlType; }
            set { if (OnPropertyChanging("F_ControlType", value)) { _F_ControlType = value; OnPropertyChanged("F_ControlType"); } }
        }

        /// <summary>
        /// Sort key. GetItemList and DDL_ListData order their options ascending by it.
        /// </summary>
        private int _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual int F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(19, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging("F_Tags", value)) { _F_Tags = value; OnPropertyChanged("F_Tags"); } }
        }

        /// <summary>
        /// Long text stored in a SQL "text" column. The DataObjectField length is int.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>详细说明</summary>
        [DisplayName("详细说明")]
        [Description("详细说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(20, "F_Info", "详细说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(21, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Id of the adding user. GetPager's personal-data filter matches it against
        /// F_PersonalUserId.
        /// </summary>
        private int _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(23, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Id of the last updating user, which T_UpdateUser loads.
        /// </summary>
        private int _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion


        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损耗
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields through a switch, so the framework can read mapped columns
            // without reflection. Unknown names go to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_KeyValueId : return _F_KeyValueId;
                    case __.F_SeoTitle : return _F_SeoTitle;
                    case __.F_SeoKeyWord : return _F_SeoKeyWord;
                    case __.F_SeoDescription : return _F_SeoDescription;
                    case __.F_Name : return _F_Name;
                    case __.F_SubTitle : return _F_SubTitle;
                    case __.F_Value : return _F_Value;
                    case __.F_Logo : return _F_Logo;
                    case __.F_Imgs : return _F_Imgs;
                    case __.F_Files : return _F_Files;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_ControlType : return _F_ControlType;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_Tags : return _F_Tags;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    // Names that are not one of the 24 mapped columns, such as extended
                    // attributes, are handled by the base entity.
                    default: return base[name];
                }
            }
            // Writes go straight to the backing fields and skip
            // OnPropertyChanging/OnPropertyChanged. This path fills values when rows are loaded,
            // not when a caller edits a property.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 accepts boxed numbers or numeric strings, and a null value
                    // gives 0.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    // The Guid column is unboxed without conversion, so the value must already be
                    // a Guid. A string or null here throws.
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null object into an empty string, so a DB null read
                    // through this path arrives as "" rather than null.
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_KeyValueId : _F_KeyValueId = Convert.ToInt32(value); break;
                    case __.F_SeoTitle : _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord : _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription : _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle : _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Value : _F_Value = Convert.ToString(value); break;
                    case __.F_Logo : _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs : _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files : _F_Files = Convert.ToString(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_ControlType : _F_ControlType = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Tags : _F_Tags = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    // Convert.ToDateTime on null gives DateTime.MinValue.
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
                    // As in the getter, unknown names go to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字典项字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>字典</summary>
            public static readonly Field F_KeyValueId = FindByName(__.F_KeyValueId);

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>键值名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>键值第二标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>键值</summary>
            public static readonly Field F_Value = FindByName(__.F_Value);

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>控件类型</summary>
            public static readonly Field F_ControlType = FindByName(__.F_ControlType);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            ///<summary>详细说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Each Field above is found once, by column name, in the table metadata when the
            /// nested class is first used. The names come from the constants in __, so those
            /// strings must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字典项字段名称的快捷方式</summary>
        class __
        {
            
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>字典</summary>
            public const String F_KeyValueId = "F_KeyValueId";

            ///<summary>SEO标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SEO关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SEO描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>键值名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>键值第二标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>键值</summary>
            public const String F_Value = "F_Value";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>内容附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>控件类型</summary>
            public const String F_ControlType = "F_ControlType";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>详细说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
            
        }
        #endregion

        #region 特征
        /// <summary>
        /// 标识类型
        /// </summary>
        public static int Name_SystemName = 1;
        /// <summary>
        /// These ids are plain public statics, not constants, so any code can reassign them at run
        /// time.
        /// </summary>
        public static int Name_ControlType = 2;
        /// <summary>
        /// Same value as the "case 3" in Remove, which clears SystemConfig when that dictionary's
        /// items change.
        /// </summary>
        public static int Name_SystemConfig = 3;
        /// <summary>
        /// Same value as the "case 31" in Remove, which clears CmsConfig.
        /// </summary>
        public static int Name_CmsConfig = 31;


        public static int Name_List_Search = 4;
        public static int Name_List_DateSearch = 5;




        public static int Name_FunctionAction_MarkName = 6;

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Used wherever a string goes inside single quotes in built SQL. Doubling quotes turns
            // it's into it''s, so the text stays one literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 判断是否为逗号分隔的编号列表
        /// </summary>
        private static bool IsIdList(string ids)
        {
            // The pattern allows only digits, commas, whitespace and hyphens. "3, 5,7" matches and
            // "3;5" does not. The empty string also matches, which is why callers check
            // IsNullOrWhiteSpace first.
            return Regex.IsMatch(ids, @"^[\d,\s-]*$");
        }

        /// <summary>
        /// 扩展列表页面搜索
        /// </summary>
        /// <param name="para"></param>
        /// <returns></returns>
        public static T_KeyValueItemPager GetPager(T_KeyValueItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //Init Cach Name
            string StrCacheKey = MelteLio.Common.Utils.EncryptHelper.Sha1EnCode($"T_KeyValueItem_List_{Newtonsoft.Json.JsonConvert.SerializeObject(para)}") + Newtonsoft.Json.JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for pager.timeUse. It is taken before the filters are built, so the
            // timing includes the type lookup and the query.
            DateTime BeginTime = DateTime.Now;

            #region 查询全部
            // F_NoneData forces an empty result. " 1<>1 " is never true, and every other filter,
            // including the systemhide exclusion, is skipped.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    // Each filter adds " and" only when strWhere already holds text. The caller's
                    // condition and each added condition are joined with AND, and a first
                    // condition gets no leading AND.
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                #region  个人数据

                // Personal mode limits rows to those added by F_PersonalUserId. For example, user
                // 7 gives " F_AddUserId=7".
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += $" F_AddUserId={para.F_PersonalUserId.ToString()}";
                }

                #endregion

                #region 分类
                if (para.F_TypeId != 0)
                {
                    // Finds every type whose F_Path contains ",N," where N is the value
                    // T_Type.GetFullNumber returns for the requested type. The commas keep one
                    // number from matching inside a longer one.
                    List<T_Type> typeList = Entity<T_Type>.FindAll($" F_Path like '%,{T_Type.GetFullNumber(para.F_TypeId)},%' ", "", "*", 0, 0);
                    // Builds a comma list of the matched type ids. For ids 5 and 8, the loop
                    // produces "5,8," and the Substring below trims it to "5,8".
                    string strTypeIds = "";
                    for (int i = 0; i < typeList.Count; i++)
                    {
                        strTypeIds += typeList[i].F_Id.ToString() + ",";
                    }
                    if (strTypeIds.Length > 0)
                    {
                        strTypeIds = strTypeIds.Substring(0, strTypeIds.Length - 1);
                    }
                    try
                    {
                        // If no type matched, no type condition is added, so the query is not
                        // limited by type at all.
                        if (!string.IsNullOrWhiteSpace(strTypeIds))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // For matched ids "5,8" and requested type 5, this adds "( F_TypeId
                            // in(5,8) or (','+F_TypeIds+',') like '%,5,%')". It catches items
                            // whose main type is in the matched set, or whose extra-type list
                            // names the requested type.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", strTypeIds, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the string building inside the try is guarded. The type query above
                        // runs outside it.
                        MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
                    }

                }
                #endregion

                #region 状态
                // -100 is the "no status filter" value in the parameters. Any other value adds a
                // status condition.
                if (para.F_MarkStatus != -100)
                {
                    // 100 is not stored as a status. It selects rows with status 0 or 10 together.
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // Any other code is matched exactly, for example F_MarkStatus 10 gives "
                        // F_MarkStatus=10 ".
                        strWhere += $" F_MarkStatus={para.F_MarkStatus.ToString()} ";

                    }
                }
                #endregion

                #region StringSearch
                // F_SearchType must not be null. An empty string skips text search, and an unknown
                // type name adds no condition.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            {
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Name search is a contains-match. Quotes are doubled by
                                    // SafeSql before the text goes into the LIKE pattern.
                                    strWhere += $" F_Name like '%{SafeSql(para.F_Name.Trim())}%' ";
                                }
                            }
                            break;
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Marker search is an exact, quoted comparison on the trimmed
                                    // value.
                                    strWhere += $" F_MarkName= '{SafeSql(para.F_MarkName.Trim())}' ";
                                }
                            }
                            break;
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // An F_Id of 0 means "not set" and adds no condition.
                                    strWhere += $" F_Id={para.F_Id.ToString()}";
                                }
                            }
                            break;
                        case "guid":
                            {
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // The guid comes from the parameters as text and is compared
                                    // as a quoted literal.
                                    strWhere += $" F_Guid='{SafeSql(para.F_Guid.ToString())}' ";
                                }
                            }
                            break;
                    }
                }
                #endregion

                #region DateSearch
                // F_SearchDateType follows the same rule as F_SearchType: only an empty string
                // skips the date search. "addtime" filters on F_AddDate and "updatedate" on
                // F_UpdateDate.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                // Either bound may be given alone. A missing F_DateBegin or
                                // F_DateEnd leaves that side of the range open.
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Bounds are written as 'yyyy-MM-dd HH:mm:ss' and are
                                    // inclusive. An end value at midnight therefore excludes later
                                    // times on that day.
                                    strWhere += $" F_AddDate>= '{Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss")}' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += $" F_AddDate<= '{Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss")}' ";
                                }
                            }
                            break;
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += $" F_UpdateDate>= '{Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss")}' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += $" F_UpdateDate<= '{Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss")}' ";
                                }
                            }
                            break;
                    }
                }
                #endregion

                #region keyValueId
                // A dictionary id of 0 means "all dictionaries".
                if (para.F_KeyValueId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += $" F_KeyValueId={para.F_KeyValueId.ToString()} ";
                }
                #endregion

                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // The "is null" branch is needed because in SQL NULL<>'systemhide' is unknown, not
                // true. Without it, rows with no marker would drop out.
                strWhere += " (F_MarkName<>'systemhide' or F_MarkName is null) ";
            }
            #endregion

            #region 执行查询
            #region 初始化

            // The pager and counters are created before the cache check, but a cache hit returns
            // the stored pager instead.
            T_KeyValueItemPager pager = new T_KeyValueItemPager();
            int resultPage = 0;
            int rowCount = 0;
            bool IsFindData = true;
            #endregion

            #region 执行缓存
            // The cache key was made from para and the caller's original strWhere, strOrder, page
            // and size before any filter was added. The filter text built above is a function of
            // those inputs plus the current type table.
            if (para.F_IsCache)
            {
                object gget = MelteLio.Common.Utils.CacheHelper.Get(StrCacheKey);
                if (gget is T_KeyValueItemPager)
                {
                    // A cache hit returns at once. The WHERE text built above is then unused and
                    // no query runs.
                    return (T_KeyValueItemPager)gget;
                }
            }
            #endregion

            #region 执行数据
            if (IsFindData == true)
            {
                //执行数据适配器
                pager.Data = T_KeyValueItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);

                //加入分页内容
                pager.resultPage = resultPage;
                // FindAllByPage fills resultPage and rowCount through its out parameters. They are
                // copied onto the pager together with the requested page and size.
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed time in milliseconds between BeginTime and the end of the query.
                pager.timeUse = (DateTime.Now - BeginTime).Milliseconds;

                //缓存图层
                if (para.F_IsCache)
                {
                    // Only a freshly queried pager is stored, for ConfigHelper.cacheTime. A later
                    // call with the same inputs and F_IsCache set returns this pager.
                    MelteLio.Common.Utils.CacheHelper.Insert(StrCacheKey, pager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            }
            #endregion

            return pager;
            #endregion

        }

        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true if any item anywhere has this trimmed name, across all dictionaries. A
            // null name throws at Trim.
            if (Meta.DBO.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SafeSql(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_KeyValue(string name, int keyValueId)
        {
            // Same check, limited to one dictionary. It suits adding a new item, where no row
            // exists yet to exclude.
            if (Meta.DBO.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SafeSql(name.Trim()) + "' and f_keyvalueid=" + keyValueId.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_KeyValue(string name, int id, int keyValueId)
        {
            // For editing: the row with F_Id equal to id is left out, so an item keeping its own
            // name does not count as a duplicate within its dictionary.
            if (Meta.DBO.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SafeSql(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0) + " and f_keyvalueid=" + keyValueId.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查ClassId下的名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same name check, limited to one F_TypeId instead of one dictionary.
            if (Meta.DBO.Select("select top 1 F_Id from T_KeyValueItem where f_name='" + SafeSql(name.Trim()) + "' and f_typeid=" + classId.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets F_MarkStatus for every listed id in one UPDATE. For ids "3,5" and status 10 it runs
        /// "update T_KeyValueItem set f_markstatus=10 where f_id in(3,5)". Nothing here clears the
        /// GetItemList cache.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Empty or whitespace-only input, or text with characters other than digits, commas,
            // whitespace and hyphens, returns without running any SQL.
            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }
            string sql = @"

update T_KeyValueItem set f_markstatus={0} where f_id in({1})

";
            // The ids string goes into the IN list as given, after the IsIdList check. Only
            // markstatus, an int, is formatted into the SET clause.
            sql = string.Format(sql, markstatus, ids);
            Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// Moves the listed items to one main type with a single UPDATE of f_typeid, after the same
        /// id-list check as Change_MarkStatus.
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }
            string sql = @"

update T_KeyValueItem set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql);
        }


        /// <summary>
        /// Overwrites F_TypeIds for the listed items with the given comma text. That text is quoted
        /// and goes through SafeSql, and the ids pass the same IsIdList check.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }
            string sql = @"

update T_KeyValueItem set f_typeids='{0}' where f_id in({1})

";
            sql = string.Format(sql, SafeSql(typeids), ids);
            Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 获取键值对列表
        /// </summary>
        /// <param name="keyValueId">键值ID</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(int keyValueId, bool isNeedMore = true)
        {
            // The cache key depends only on keyValueId, not on isNeedMore. Whichever call fills
            // the cache first decides whether the leading header entry is there for later callers,
            // until Remove clears it.
            string cachekey = string.Format(CacheKeys.Cache_KeyValues_Item.Items, keyValueId.ToString());
            object obj = MelteLio.Common.Utils.CacheHelper.Get(cachekey);
            if (obj is List<SelectListItem>)
            {
                return (List<SelectListItem>)obj;
            }
            List<SelectListItem> list = new List<SelectListItem>();
            T_KeyValue keyValue = T_KeyValue.FindByF_Id(keyValueId);
            if (isNeedMore)
            {
                // The header entry has Value "0" and shows the dictionary's own name. It is read
                // from keyValue, so the dictionary row must exist.
                SelectListItem li = new SelectListItem();
                li.Value = "0";
                li.Text = keyValue.F_Name.Trim();
                list.Add(li);
            }
            // Only status-0 items of this dictionary are read, in ascending F_SortOrder. F_Value
            // becomes the option value and the trimmed F_Name the text.
            DataTable dt = Meta.DBO.Select("select F_Value,F_Name from T_KeyValueItem where F_MarkStatus=0 and f_keyvalueid=" + keyValueId.ToString() + " order by f_sortorder asc").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem li1 = new SelectListItem();
                li1.Value = dt.Rows[i]["F_Value"].ToString();
                li1.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(li1);
            }
            // Stored with no expiry argument, so the list stays until Remove or RemoveAll clears
            // the key, or the cache drops it itself.
            MelteLio.Common.Utils.CacheHelper.Insert(cachekey, list);
            return list;
        }

        /// <summary>
        /// 根据keyvalueid获取字段数量
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static int GetCountByKeyValueId(int keyValueId)
        {
            // Ids of zero or below return 0 without a query.
            if (keyValueId <= 0)
            {
                return 0;
            }
            // Counts all items of the dictionary through a DAL opened on the "MelteLio"
            // connection, the same name the table binding uses. Unlike the list helpers, it
            // ignores status.
            return int.Parse(DAL.Create("MelteLio").Select("select count(1) from T_KeyValueItem where f_keyvalueid=" + keyValueId.ToString()).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 清除键值对缓存
        /// </summary>
        public static void Remove(int keyValueId)
        {
            // Clears GetItemList's cached list for this dictionary. Call it after changing a
            // dictionary's items so that later lists read the database again.
            MelteLio.Common.Utils.CacheHelper.Remove(string.Format(CacheKeys.Cache_KeyValues_Item.Items, keyValueId.ToString()));
            T_KeyValue keyValue = MelteLio.Entities.T_KeyValue.FindByF_Id(keyValueId);
            // Dictionaries marked as system configuration also have a config object cached
            // elsewhere. Ids 3 and 31 map to SystemConfig and CmsConfig, and other ids only get
            // their list cache cleared.
            if (keyValue.F_IsSystemConfig)
            {
                switch (keyValue.F_Id)
                {
                    //系统设置
                    case 3:
                        MelteLio.Entities.Config.SystemConfig.Remove();
                        break;
                    //CMS配置
                    case 31:
                        MelteLio.Entities.Config.CmsConfig.Remove();
                        break;
                }
            }
        }

        /// <summary>
        /// 清除全部键值对缓存
        /// </summary>
        public static void RemoveAll()
        {
            // Reads every dictionary id and calls Remove for each one, so this makes one
            // T_KeyValue lookup per dictionary as well as one cache removal.
            DataTable dt = Meta.DBO.Select("select f_id from T_KeyValue").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each id cell is converted with DefaultIsNullOrEmpty(0) before the call.
                Remove(dt.Rows[i][0].DefaultIsNullOrEmpty(0));
            }
        }

        public static string GetKeyName(int keyValueId, string value)
        {
            // Looks up the item whose stored value matches within one dictionary. The value is
            // quoted and goes through SafeSql.
            var item = Entity<T_KeyValueItem>.FindAll(string.Format(@"
select * from T_KeyValueItem where f_keyvalueid={0} and f_value='{1}'", keyValueId.ToString(), SafeSql(value)));
            // A name is returned only for exactly one match. No match or several matches both give
            // "".
            if (item.Count == 1)
            {
                return item[0].F_Name;
            }
            return "";
        }

        public static void UpdateConfig(int keyvalueId, string itemName, string value)
        {
            // Sets F_Value on the item with this name in this dictionary. Rows with the same name
            // in other dictionaries are not touched, and no cache is cleared here.
            string sql = $@"
update T_KeyValueItem set [F_Value]='{SafeSql(value)}' from T_KeyValueItem where [F_KeyValueId]={keyvalueId} and F_Name='{SafeSql(itemName)}'
";
            Meta.DBO.Execute(sql);
        }
        #endregion

        #region 验证数据
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // No checks are added beyond the base entity's validation.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据序号查找
        /// </summary>
        ///
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_KeyValueItem FindByF_Id(Int32 f_id)
        {
            // Large tables (1000 rows or more) are queried directly. Smaller ones are searched in
            // the whole-table entity cache, so 999 rows use the cache and 1000 rows go to the
            // database.
            if (Meta.Count >= 1000) return Find(__.F_Id, f_id);

            return Meta.Cache.Entities.Find(__.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion


        public static int Name_Status = 1032;

        public static int Name_TrueFalse = 1033;

        //当前学期
        public static int Name_System_Term = 1047;

        //人员类型

        public static int Name_System_UserType = 1048;

        /// <summary>
        /// 周
        /// </summary>
        public static int Name_System_Week = 1052;

        /// <summary>
        /// 时段
        /// </summary>
        public static int Name_System_Section = 1051;

        /// <summary>
        /// 年级
        /// </summary>
        public static int Name_System_Grade = 1053;

        /// <summary>
        /// These ids are plain mutable statics like the earlier group, and nothing in this class
        /// reads them.
        /// </summary>
        public static int Name_NameCardConfig = 1034;

        public static int Name_WagesConfig = 1059;

        public static int Name_CrmConfig = 1058;

        public static int Name_AppConfig = 1036;

        public static int Name_WeiXinAppConfig = 1037;


        /// <summary>
        /// 宿舍基本设置
        /// </summary>
        public static int Name_DormitoryConfig = 1035;

        /// <summary>
        /// 宿舍房间类型
        /// </summary>
        public static int Name_DormitoryRoomType = 1038;

        /// <summary>
        /// 宿舍用户类型
        /// </summary>
        public static int Name_DormitoryUserType = 1039;

        /// <summary>
        /// 宿舍寝室床
        /// </summary>
        public static int Name_DormitoryRoomBedType = 1040;

        /// <summary>
        /// 宿舍日志标记
        /// </summary>
        public static int Name_DormitoryLogsMarkName = 1041;

        /// <summary>
        /// 宿舍收费类型
        /// </summary>
        public static int Name_DormitoryChargeUseToType = 1042;


        /// <summary>
        /// 宿舍费用收取方式
        /// </summary>
        public static int Name_DormitoryChargeTimeType = 1043;

        public static int Name_DormitoryChargeUserType = 1045;

        //考试系统

        /// <summary>
        /// 考试基础数据
        /// </summary>
        public static int Name_ExamConfig = 1046;

        /// <summary>
        /// 考试成绩等级
        /// </summary>
        public static int Name_ExamResultGrade = 1049;

        /// <summary>
        /// 考试类型
        /// </summary>
        public static int Name_ExamType = 1050;

        //企业管理	

        /// <summary>
        /// 企业区域
        /// </summary>
        public static int Name_Enterprise_Area = 1054;

        /// <summary>
        /// 企业生产区跟踪步骤
        /// </summary>
        public static int Name_Enterprise_Step = 1055;

        public static int Name_Enterprise_HuXing = 1056;

        public static int Name_Enterprise_FengGe = 1057;

        /// <summary>
        /// 获取标准数据
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static List<T_KeyValueItem> GetListByKeyValueId(int keyValueId)
        {
            // Only items with status 0 are returned, in database order.
            return FindAll("select * from T_KeyValueItem where f_markstatus=0 and f_keyvalueid=" + keyValueId).ToList();
        }

        /// <summary>
        /// 获取下拉框的数据
        /// </summary>
        /// <param name="keyValueId"></param>
        /// <returns></returns>
        public static List<ListItem> DDL_ListData(int keyValueId, bool isNeedMore = true)
        {
            List<ListItem> list = new List<ListItem>();
            // When isNeedMore is set and the dictionary does not exist, this returns null rather
            // than an empty list.
            if (isNeedMore)
            {
                // The dictionary is loaded only to name the "全部" entry and to detect a missing
                // dictionary.
                T_KeyValue dtd = T_KeyValue.FindByID(keyValueId);

                if (dtd != null)
                {
                    ListItem item0 = new ListItem();
                    item0.Name = dtd.F_Name;
                    item0.Value = "0";
                    // The leading "全部" entry has value "0" and carries the dictionary name in
                    // Name.
                    item0.Text = "全部";
                    item0.Color = "";
                    item0.IsShow = true;
                    list.Add(item0);
                }
                else
                    return null;
            }
            // Unlike GetItemList, this list is not cached, so every call reads the database.
            DataTable dt = Meta.Session.Dal.Select("select F_Value,F_Name,F_EnName from T_KeyValueItem where F_MarkStatus=0 and f_keyvalueid=" + keyValueId + " order by f_sortorder asc").Tables[0];
            // One option is built per status-0 row, in F_SortOrder order, after the optional "全部"
            // entry.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                // Name holds F_EnName, while Text holds F_Name.
                item.Name = dt.Rows[i]["F_EnName"].ToString().Trim();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                item.Value = dt.Rows[i]["F_Value"].ToString();
                item.Color = "";
                item.IsShow = true;
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string text)
        {
            // A null value stays null. Single quotes are doubled, so a'b becomes a''b.
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// 只保留逗号分隔的整数编号
        /// </summary>
        private static string SqlIds(string ids)
        {
            if (ids == null)
            {
                return "";
            }
            // Tokens are trimmed and kept only if they parse as integers, for example " 1, 2,abc"
            // becomes "1,2".
            return string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int id; return int.TryParse(x, out id); }));
        }
        public T_KeyValue_Show T_KeyValue_Show
        {
            get
            {
                // A new wrapper is built on every read.
                return new T_KeyValue_Show(this.T_KeyValue);
            }
        }
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Reading this triggers the lazy T_Type lookup if it hasn't run yet. The wrapper
                // gets null when no type was found or the entity has no F_Id.
                return new T_Type_Show(this.T_Type);
            }
        }
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Wraps T_AddUser, which loads that user on the first read. As with the other
                // wrappers, a new object is returned on every access.
                return new T_User_Show(this.T_AddUser);
            }
        }
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Wraps T_UpdateUser, which may be null for an unsaved entity or an unknown user
                // id.
                return new T_User_Show(this.T_UpdateUser);
            }
        }


        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_KeyValueItem FindByID(Int32 id)
        {
            // Always queries through Find on the F_Id field, with no cache, unlike FindByF_Id and
            // FindByID_Cache.
            return Find(_.F_Id, id);
        }
        /// <summary>
        /// 根据ID查找（有缓存）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_KeyValueItem FindByID_Cache(Int32 id)
        {
            // With 1000 or more rows, the single-entity cache is used. Below that, the whole-table
            // cache is searched.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
    }
}
