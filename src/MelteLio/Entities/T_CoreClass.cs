/*
 * Maps the T_CoreClass table to an XCode entity. Each column is a property that raises change
 * events, and the related year-system, intake-year, type and user records load lazily when first
 * read. The string indexer lets the framework read and write columns by name without those events.
 * GetPager turns a T_CoreClassParams object into extra WHERE clauses on the caller's filter, runs
 * a paged query and can cache the resulting page. Other static helpers run raw SQL through
 * Meta.Session.Dal for name checks, neighbour lookup, bulk updates, dropdown items and member
 * recounts, and FindByID reads through the entity cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Utils;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using MelteLio.Common.Expand;

namespace MelteLio.Entities
{
    /// <summary>
    /// 班级档案
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("班级档案;")]
    [BindIndex("PK_T_CoreClass", true, "F_Id")]
    [BindTable("T_CoreClass", Description = "班级档案; ", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CoreClass : Entity<T_CoreClass>, IT_CoreClass
    {
        #region 属性
        /// <summary>
        /// Every column property follows this pattern. The setter stores the value only when
        /// OnPropertyChanging returns true, and then calls OnPropertyChanged, so a rejected change
        /// leaves the field as it was.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// The column default newid() gives rows inserted without this value a generated
        /// identifier. GetPager's "guid" search compares this column against a string.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid { get { return _F_Guid; } set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } } }

        /// <summary>
        /// Holds the loaded year-system record, or null if it has not been loaded or no record was
        /// found.
        /// </summary>
        [JsonIgnore]
        private MelteLio.Entities.T_CoreYearSystem _T_CoreYearSystem;
        [JsonIgnore]
        public MelteLio.Entities.T_CoreYearSystem T_CoreYearSystem
        {
            get
            {
                // The lookup runs only for a saved row (F_Id > 0), and only if no earlier attempt
                // has been recorded in Dirtys. A new entity therefore never queries, and a missing
                // record is not looked up again on every read.
                if (_T_CoreYearSystem == null && F_Id > 0 && !Dirtys.Contains("T_CoreYearSystem"))
                {
                    // The record is looked up by the stored F_CoreYearSystemId, so the foreign key
                    // has to be set before the first read.
                    _T_CoreYearSystem = MelteLio.Entities.T_CoreYearSystem.FindByID(this._F_CoreYearSystemId);
                    // Records the attempt even when FindByID returned null. The condition above
                    // then stays false for the rest of this entity's life.
                    Dirtys["T_CoreYearSystem"] = true;
                }
                return _T_CoreYearSystem;
            }
            // Replaces only the cached object. F_CoreYearSystemId is not changed, so saving the
            // entity keeps the old key unless that property is set as well.
            set { _T_CoreYearSystem = value; }
        }
        #region
        /// <summary>
        /// Each read builds a new wrapper around the lazily loaded record. That record may be null,
        /// for example on an unsaved entity.
        /// </summary>
        public MelteLio.Entities.T_CoreYearSystem_Show T_CoreYearSystem_Show
        {
            get
            {
                return new MelteLio.Entities.T_CoreYearSystem_Show(T_CoreYearSystem);
            }
        }
        #endregion

        /// <summary>
        /// Cache for the intake-year record resolved from F_CoreYearInId.
        /// </summary>
        [JsonIgnore]
        private MelteLio.Entities.T_CoreYearIn _T_CoreYearIn;
        [JsonIgnore]
        public MelteLio.Entities.T_CoreYearIn T_CoreYearIn
        {
            get
            {
                // Same guard as the year-system lookup: a saved row, and no earlier attempt
                // recorded under the "T_CoreYearIn" key.
                if (_T_CoreYearIn == null && F_Id > 0 && !Dirtys.Contains("T_CoreYearIn"))
                {
                    _T_CoreYearIn = MelteLio.Entities.T_CoreYearIn.FindByID(this._F_CoreYearInId);
                    Dirtys["T_CoreYearIn"] = true;
                }
                return _T_CoreYearIn;
            }
            // Setting this does not change F_CoreYearInId.
            set { _T_CoreYearIn = value; }
        }
        #region
        /// <summary>
        /// Builds a fresh wrapper on every access from the intake-year record, which may be null.
        /// </summary>
        public MelteLio.Entities.T_CoreYearIn_Show T_CoreYearIn_Show
        {
            get
            {
                return new MelteLio.Entities.T_CoreYearIn_Show(T_CoreYearIn);
            }
        }
        #endregion

        /// <summary>
        /// Main type of the class. GetPager's type filter checks this column with an IN list built
        /// from the matching T_Type rows.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Comma-separated list of related type ids. GetPager wraps it in commas before matching.
        /// For example, "3,7" becomes ",3,7,", which matches '%,7,%' for type 7 but not for type
        /// 70.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        /// <summary>
        /// Cache for the head teacher user record, resolved from F_MainTeacherUserId.
        /// </summary>
        [JsonIgnore]
        private MelteLio.Entities.T_User _T_MainTeacherUser;
        [JsonIgnore]
        public MelteLio.Entities.T_User T_MainTeacherUser
        {
            get
            {
                // Loads at most once per entity, and only after the row has an id.
                if (_T_MainTeacherUser == null && F_Id > 0 && !Dirtys.Contains("T_MainTeacherUser"))
                {
                    _T_MainTeacherUser = T_User.FindByID(this._F_MainTeacherUserId);
                    Dirtys["T_MainTeacherUser"] = true;
                }
                return _T_MainTeacherUser;
            }
            // Does not change F_MainTeacherUserId.
            set { _T_MainTeacherUser = value; }
        }
        #region
        /// <summary>
        /// Wrapper for the head teacher, rebuilt on every read.
        /// </summary>
        public MelteLio.Entities.T_User_Show T_User_Show_MainTeacherUser
        {
            get
            {
                return new MelteLio.Entities.T_User_Show(T_MainTeacherUser);
            }
        }
        #endregion

        /// <summary>
        /// Cache for the main type record, resolved from F_TypeId.
        /// </summary>
        [JsonIgnore]
        private MelteLio.Entities.T_Type _T_Type;
        [JsonIgnore]
        public MelteLio.Entities.T_Type T_Type
        {
            get
            {
                // Guarded by its own "T_Type" marker, so it loads independently of the other
                // related records.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = MelteLio.Entities.T_Type.FindByID(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Does not change F_TypeId.
            set { _T_Type = value; }
        }
        #region
        /// <summary>
        /// Wrapper for the main type, rebuilt on every read.
        /// </summary>
        public MelteLio.Entities.T_Type_Show T_Type_Show
        {
            get
            {
                return new MelteLio.Entities.T_Type_Show(T_Type);
            }
        }
        #endregion

        /// <summary>
        /// Foreign key read by the T_CoreYearSystem lazy property.
        /// </summary>
        private Int32 _F_CoreYearSystemId;
        /// <summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CoreYearSystemId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearSystemId { get { return _F_CoreYearSystemId; } set { if (OnPropertyChanging("F_CoreYearSystemId", value)) { _F_CoreYearSystemId = value; OnPropertyChanged("F_CoreYearSystemId"); } } }

        /// <summary>
        /// Grade name stored as text on the class row itself rather than as a key.
        /// </summary>
        private String _F_CoreYearGradeName;
        /// <summary>年级</summary>
        [DisplayName("年级")]
        [Description("年级")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(6, "F_CoreYearGradeName", "年级", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_CoreYearGradeName { get { return _F_CoreYearGradeName; } set { if (OnPropertyChanging("F_CoreYearGradeName", value)) { _F_CoreYearGradeName = value; OnPropertyChanged("F_CoreYearGradeName"); } } }

        /// <summary>
        /// Foreign key read by the T_CoreYearIn lazy property.
        /// </summary>
        private Int32 _F_CoreYearInId;
        /// <summary>年届</summary>
        [DisplayName("年届")]
        [Description("年届")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_CoreYearInId", "年届", null, "int", 10, 0, false)]
        public virtual Int32 F_CoreYearInId { get { return _F_CoreYearInId; } set { if (OnPropertyChanging("F_CoreYearInId", value)) { _F_CoreYearInId = value; OnPropertyChanged("F_CoreYearInId"); } } }

        /// <summary>
        /// The ConfirmName helpers check this column for exact, trimmed duplicates, and GetItemList
        /// shows it as the dropdown text.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        /// <summary>
        /// Foreign key read by T_MainTeacherUser. The column defaults to 0.
        /// </summary>
        private Int32 _F_MainTeacherUserId;
        /// <summary>班主任</summary>
        [DisplayName("班主任")]
        [Description("班主任")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_MainTeacherUserId", "班主任", "0", "int", 10, 0, false)]
        public virtual Int32 F_MainTeacherUserId { get { return _F_MainTeacherUserId; } set { if (OnPropertyChanging("F_MainTeacherUserId", value)) { _F_MainTeacherUserId = value; OnPropertyChanged("F_MainTeacherUserId"); } } }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } } }

        private String _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs { get { return _F_Imgs; } set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } } }

        /// <summary>
        /// The queries in this class treat 0 as the status of rows that are listed: Get_Top10,
        /// GetPre, GetNext and GetItemList filter on f_markstatus=0. Change_MarkStatus sets this
        /// column in bulk.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus { get { return _F_MarkStatus; } set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } } }

        /// <summary>
        /// GetPager's "markname" search compares this column for exact equality.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName { get { return _F_MarkName; } set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } } }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(14, "F_Files", "附件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files { get { return _F_Files; } set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } } }

        /// <summary>
        /// Unbounded text column, so its length is not limited here.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(15, "F_Info", "内容", null, "text", 0, 0, false)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }

        /// <summary>
        /// Column default for the sort order is 666666.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_SortOrder", "排序", "666666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        /// <summary>
        /// Stored count rather than a computed one. ResetNum rewrites it from the distinct active
        /// users in T_CoreClassTeacher.
        /// </summary>
        private Int32 _F_NumTeacher;
        /// <summary>数量-教师</summary>
        [DisplayName("数量-教师")]
        [Description("数量-教师")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_NumTeacher", "数量-教师", "0", "int", 10, 0, false)]
        public virtual Int32 F_NumTeacher { get { return _F_NumTeacher; } set { if (OnPropertyChanging("F_NumTeacher", value)) { _F_NumTeacher = value; OnPropertyChanged("F_NumTeacher"); } } }

        /// <summary>
        /// Stored count that ResetNum rewrites from the active T_CoreStudent rows of this class.
        /// </summary>
        private Int32 _F_NumStudent;
        /// <summary>数量-学生</summary>
        [DisplayName("数量-学生")]
        [Description("数量-学生")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_NumStudent", "数量-学生", "0", "int", 10, 0, false)]
        public virtual Int32 F_NumStudent { get { return _F_NumStudent; } set { if (OnPropertyChanging("F_NumStudent", value)) { _F_NumStudent = value; OnPropertyChanged("F_NumStudent"); } } }

        /// <summary>
        /// Defaults to getdate() in the database. GetPager's "addtime" date range filters on it.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(19, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        /// <summary>
        /// Cache for the creating user, resolved from F_AddUserId.
        /// </summary>
        [JsonIgnore]
        private MelteLio.Entities.T_User _T_AddUser;
        [JsonIgnore]
        public MelteLio.Entities.T_User T_AddUser
        {
            get
            {
                // Loads at most once per saved entity, tracked under the "T_AddUser" marker.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Does not change F_AddUserId.
            set { _T_AddUser = value; }
        }
        #region
        /// <summary>
        /// Wrapper for the creating user, rebuilt on every read.
        /// </summary>
        public MelteLio.Entities.T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new MelteLio.Entities.T_User_Show(T_AddUser);
            }
        }
        #endregion

        /// <summary>
        /// GetPager's personal-data filter limits results to rows whose creator id equals
        /// para.F_PersonalUserId.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId { get { return _F_AddUserId; } set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } } }

        /// <summary>
        /// Defaults to getdate(). GetPager's "updatedate" date range filters on it.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(21, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }

        /// <summary>
        /// Cache for the last updating user, resolved from F_UpdateUserId.
        /// </summary>
        [JsonIgnore]
        private MelteLio.Entities.T_User _T_UpdateUser;
        [JsonIgnore]
        public MelteLio.Entities.T_User T_UpdateUser
        {
            get
            {
                // Loads at most once per saved entity, tracked under the "T_UpdateUser" marker.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            // Does not change F_UpdateUserId.
            set { _T_UpdateUser = value; }
        }
        #region
        /// <summary>
        /// Wrapper for the updating user, rebuilt on every read.
        /// </summary>
        public MelteLio.Entities.T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                return new MelteLio.Entities.T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId { get { return _F_UpdateUserId; } set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } } }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field directly, so reading by name never triggers the lazy
            // related-record loads.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_TypeIds": return _F_TypeIds;
                    case "F_CoreYearSystemId": return _F_CoreYearSystemId;
                    case "F_CoreYearGradeName": return _F_CoreYearGradeName;
                    case "F_CoreYearInId": return _F_CoreYearInId;
                    case "F_Name": return _F_Name;
                    case "F_MainTeacherUserId": return _F_MainTeacherUserId;
                    case "F_Logo": return _F_Logo;
                    case "F_Imgs": return _F_Imgs;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_MarkName": return _F_MarkName;
                    case "F_Files": return _F_Files;
                    case "F_Info": return _F_Info;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_NumTeacher": return _F_NumTeacher;
                    case "F_NumStudent": return _F_NumStudent;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    // Names that are not listed here fall through to the base entity's indexer.
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, with no OnPropertyChanging or OnPropertyChanged
            // call. Values go through Convert, so null becomes 0 for ints, an empty string for
            // strings and DateTime.MinValue for dates.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // A direct cast, so the value must already be a boxed Guid. A string or null
                    // here throws.
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_TypeIds": _F_TypeIds = Convert.ToString(value); break;
                    case "F_CoreYearSystemId": _F_CoreYearSystemId = Convert.ToInt32(value); break;
                    case "F_CoreYearGradeName": _F_CoreYearGradeName = Convert.ToString(value); break;
                    case "F_CoreYearInId": _F_CoreYearInId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_MainTeacherUserId": _F_MainTeacherUserId = Convert.ToInt32(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_Imgs": _F_Imgs = Convert.ToString(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_Files": _F_Files = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_NumTeacher": _F_NumTeacher = Convert.ToInt32(value); break;
                    case "F_NumStudent": _F_NumStudent = Convert.ToInt32(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base indexer unchanged.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得班级档案字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            ///<summary>年制</summary>
            public static readonly Field F_CoreYearSystemId = FindByName("F_CoreYearSystemId");

            ///<summary>年级</summary>
            public static readonly Field F_CoreYearGradeName = FindByName("F_CoreYearGradeName");

            ///<summary>年届</summary>
            public static readonly Field F_CoreYearInId = FindByName("F_CoreYearInId");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>班主任</summary>
            public static readonly Field F_MainTeacherUserId = FindByName("F_MainTeacherUserId");

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>图片</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>数量-教师</summary>
            public static readonly Field F_NumTeacher = FindByName("F_NumTeacher");

            ///<summary>数量-学生</summary>
            public static readonly Field F_NumStudent = FindByName("F_NumStudent");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Resolves each Field once, when the nested class is first used, by looking up the
            /// column name in the entity's table metadata.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得班级档案字段名称的快捷方式</summary>
        class __
        {
            ///<summary>Id</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>年制</summary>
            public const String F_CoreYearSystemId = "F_CoreYearSystemId";

            ///<summary>年级</summary>
            public const String F_CoreYearGradeName = "F_CoreYearGradeName";

            ///<summary>年届</summary>
            public const String F_CoreYearInId = "F_CoreYearInId";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>班主任</summary>
            public const String F_MainTeacherUserId = "F_MainTeacherUserId";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>图片</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>数量-教师</summary>
            public const String F_NumTeacher = "F_NumTeacher";

            ///<summary>数量-学生</summary>
            public const String F_NumStudent = "F_NumStudent";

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

        #region 高级查询
        /// <summary>获取班级档案分页列表</summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_CoreClassPager GetPager(T_CoreClassParams para, string strWhere, string strOrder, Int32 currentPage, Int32 pageSize)
        {
            // The key is built before strWhere is extended below, so it reflects only the caller's
            // inputs. The params object is serialized and hashed with SHA1, and the raw filter,
            // order and paging values are appended after it.
            var cache_key = "T_CoreClass_List_" + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);

            // Start time for the timeUse value reported on the pager.
            var beginTime = DateTime.Now;

            // F_NoneData overrides every other filter: the fixed clause " 1<>1 " is appended, so
            // the query returns no rows but still runs.
            if (para.F_NoneData)
            {
                // Only the " and" is conditional on a non-empty filter. The " 1<>1 " append that
                // follows always runs. For example, "F_Id>5" becomes "F_Id>5 and 1<>1 ". The
                // caller's strWhere must not be null, because Trim is called on it.
                if (strWhere.Trim() != "") strWhere += " and"; strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)
                {
                    //个人数据
                    if (strWhere.Trim() != "") strWhere += " and";
                    // Limits the page to rows created by the given user id.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                // A non-zero type id widens the match to every T_Type whose F_Path contains that
                // type's full number, which pulls in types beneath it in the path.
                if (para.F_TypeId != 0)
                {
                    //分类关联查询
                    var types = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Builds a comma list of the matched type ids. For example, types 4, 7 and 9
                    // give "4,7,9," before the trailing comma is cut.
                    string ids = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        ids += types[i].F_Id + ",";
                    }
                    if (ids.Length > 0)
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    // Errors while adding the type clause are logged, and the query goes on
                    // without that clause.
                    try
                    {
                        // If no type matched the path, no type condition is added, so the type
                        // filter has no effect.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "") strWhere += " and ";

                            // A row matches if its main type is in the list or its F_TypeIds
                            // contains the requested id. With ids "4,7" and type 4, this gives (
                            // F_TypeId in(4,7) or (','+F_TypeIds+',') like '%,4,%').
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                // A status of 9999 skips the status filter. Any other value must match
                // F_MarkStatus exactly.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "") strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                // The search type is compared after trimming and lowering. An unknown value adds
                // nothing, and so does a known one whose value is empty or zero.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!(String.IsNullOrEmpty(para.F_Name)))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Substring match on the trimmed name, with single quotes doubled
                                // so the value stays inside the SQL literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;

                        case "markname":
                            if (!(String.IsNullOrEmpty(para.F_MarkName)))
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                // Exact match on the trimmed mark name, not a LIKE.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;

                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;

                        case "guid":
                            // F_Guid on the params is compared as a string. An empty string skips
                            // this filter.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }

                // Both bounds are optional and inclusive, formatted to the second. Only "addtime"
                // and "updatedate" choose a column; any other value adds nothing.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;

                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") strWhere += " and";
                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }
            }

            var p = new T_CoreClassPager();
            int recordCount = 0, resultPage = 0;

            bool needSearch = true;
            // On a cache hit, the stored pager is returned as it is, including its original
            // timeUse. No query runs.
            if (para.F_IsCache)
            {
                var p2 = CacheHelper.Get(cache_key) as T_CoreClassPager;
                if (p2 != null)
                {
                    return p2;
                }
            }
            if (needSearch)
            {
                // The combined filter and the trimmed order string are passed as raw SQL
                // fragments. The framework returns the page rows and reports the total row count
                // and page count through the out parameters.
                p.Data = T_CoreClass.FindAllByPage(strWhere,
                    strOrder.Trim(),
                    "*", currentPage, pageSize, out resultPage, out recordCount);
                p.resultPage = resultPage;
                p.rowCount = recordCount;
                p.currentPage = currentPage;
                p.pageSize = pageSize;
                // Uses the Milliseconds component of the elapsed TimeSpan.
                p.timeUse = (DateTime.Now - beginTime).Milliseconds;

                // Only caching requests store the result, and they use the same key that was
                // checked above.
                if (para.F_IsCache) //写入缓存
                {
                    CacheHelper.Insert(cache_key, p, ConfigHelper.cacheTime);
                }
            }
            return p;
        }

        /// <summary>
        /// 查询前N
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static List<T_CoreClass> Get_Top10(int num = 10)
        {
            // Returns up to num active rows, newest id first. For example, num = 5 gives "select
            // top 5 * ... order by f_id desc".
            return FindAll(string.Format("select top {0} * from T_CoreClass where f_markstatus=0 order by f_id desc", num)).ToList();
        }

        /// <summary>
        /// 根据名称确定是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns>存在=true，否则false</returns>
        public static bool ConfirmName(string name)
        {
            // True if any row has exactly this trimmed name, whatever its status. A null name
            // throws at Trim.
            if (T_CoreClass.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClass where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据名称确定是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id">不等于Id</param>
        /// <returns>存在=true，否则false</returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but ignores the row whose id equals id. Useful when renaming an existing
            // class.
            if (T_CoreClass.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClass where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据名称确定是否存在
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns>存在=true，否则false</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same query as the two-argument ConfirmName, with the excluded id passed first.
            if (T_CoreClass.Meta.Session.Dal.Select("select top 1 F_Id from T_CoreClass where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>取上一条记录
        /// 取上一条记录</summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CoreClass GetPre(int id, int typeId = 0)
        {
            string strWhere = "";
            if (typeId != 0)
            {
                // The optional type filter is only added when typeId is non-zero.
                strWhere = " and f_typeid=" + typeId;
            }
            // Takes the first active row with a larger id. In a list ordered by descending id, as
            // Get_Top10 uses, that row comes before the given id. Returns null when there is none.
            var list = FindAll(string.Format("select top 1 * from T_CoreClass where f_markstatus=0 and f_id>{0} {1}", id, strWhere)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>取下一条记录
        /// 取下一条记录</summary>
        /// <param name="id"></param>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static T_CoreClass GetNext(int id, int typeId = 0)
        {
            string strWhere = "";
            if (typeId != 0)
            {
                strWhere = " and f_typeid=" + typeId;
            }
            // Orders by descending id, so it returns the nearest active row with a smaller id, or
            // null at the end of the list.
            var list = FindAll(string.Format("select top 1 * from T_CoreClass where f_markstatus=0 and f_id<{0} {1} order by f_id desc", id, strWhere)).ToList();
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 更改标识
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // The id list is reduced to entries that parse as integers. For example, "3,a,,5"
            // becomes "3,5". If nothing is left, the method returns without running SQL.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = string.Join(",", ids.Split(',').Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids)) return;

            string cmd = @"

update T_CoreClass set f_markstatus={0} where f_id in({1})

";
            cmd = string.Format(cmd, markstatus, ids);

            // One UPDATE sets the same status on every listed row, with no change events per
            // entity.
            T_CoreClass.Meta.Session.Dal.Execute(cmd);
        }

        /// <summary>
        /// 更改分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Same integer filtering of the id list as Change_MarkStatus. An empty result returns
            // without updating.
            ids = string.Join(",", ids.Split(',').Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids)) return;

            string cmd = @"

update T_CoreClass set f_typeid={0} where f_id in({1})

";
            cmd = string.Format(cmd, typeid, ids);

            // Sets only the main type column. F_TypeIds is left unchanged.
            T_CoreClass.Meta.Session.Dal.Execute(cmd);
        }

        /// <summary>
        /// 更改分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Non-numeric entries are dropped from the id list before the update.
            ids = string.Join(",", ids.Split(',').Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids)) return;

            string cmd = @"

update T_CoreClass set f_typeids='{0}' where f_id in({1})

";
            // A null typeids clears the column to an empty string. Single quotes are doubled to
            // keep the value inside the literal.
            cmd = string.Format(cmd, (typeids ?? "").Replace("'", "''"), ids);
            T_CoreClass.Meta.Session.Dal.Execute(cmd);
        }


        #endregion

        #region 下拉框

        /// <summary>
        ///  获取下拉框列表
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // The optional placeholder goes first with value "0", matching an unset integer id.
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";

                list.Add(item);
            }

            // Only active rows are listed, in the order the database returns them.
            DataTable dt = T_CoreClass.Meta.Session.Dal.Select("select F_Id,F_Name from T_CoreClass where F_MarkStatus=0").Tables[0];
                      
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display, while the value keeps the raw id text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }

            return list;
        }
        #endregion

        #region 扩展操作


        /// <summary>
        /// 重置班级人员
        /// </summary>
        /// <param name="classId"></param>
        public static string ResetNum(int classId)
        {
            // A single UPDATE recomputes both counters for one class. Teachers are counted as
            // distinct active user ids, so a user linked twice counts once. Students are counted
            // as active rows.
            string cmd = @"
  UPDATE [T_CoreClass]
  SET 
	[F_NumTeacher]=(SELECT COUNT(1) FROM (SELECT DISTINCT(F_UserId) FROM T_CoreClassTeacher WHERE T_CoreClassTeacher.f_markstatus=0 AND [F_CoreClassId]=info.f_id) result)
	,[F_NumStudent]=(SELECT COUNT(1) FROM T_CoreStudent WHERE T_CoreStudent.f_markstatus=0 AND [F_CoreClassId]=info.f_id)
  FROM [T_CoreClass] info
  Where info.F_Id={0}
";

            // Errors are not thrown. The caller gets a success message, or a failure message with
            // the exception text.
            try
            {
                T_CoreClass.Meta.Session.Dal.Execute(string.Format(cmd, classId));
                return "操作成功";
            }
            catch (Exception ex)
            {
                return "操作失败：" + ex.Message;
            }
        }
        #endregion

        #region 业务操作


        /// <summary>
        /// No checks beyond the base entity's own validation, for both inserts and updates.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 数据获取
        /// <summary>
        /// 根据Id查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClass FindByID(int id)
        {
            // Uses the single-entity cache keyed by id once the table has at least 1000 rows.
            // Below that, it scans the full entity cache.
            return Meta.Count >= 1000 ? Meta.SingleCache[id] : Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// 根据Id查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CoreClass FindByF_Id(int id)
        {
            // Same lookup as FindByID, under a second name.
            return Meta.Count >= 1000 ? Meta.SingleCache[id] : Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 全文搜索
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static string SearchWhere(string key)
        {
            // Builds the full-text search condition entirely through SearchWhereByKeys.
            return SearchWhereByKeys(key);
        }
        #endregion
    }
}
