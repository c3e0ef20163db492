/*
 * Maps one row of the SqlServer table T_BasePageType to an entity on the XCode ORM, and adds
 * static helpers that build SQL text by hand. Each column has a backing field and a property. The
 * property's setter reports the change to the entity base, while the string indexer reads and
 * writes the same fields by column name. GetPager turns a T_BasePageTypeParams object into a WHERE
 * clause, then either returns a cached pager or runs a paged query and caches the result. Other
 * helpers check for duplicate titles, update status or type columns for comma-separated id lists,
 * and fill a dropdown list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Security.Cryptography;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>
    /// T_BasePageType家里人
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("T_BasePageType家里人")]
    [BindIndex("PK_T_BasePageType", true, "F_Id")]
    [BindTable("T_BasePageType", Description = "支持页面_类别", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_BasePageType : Entity<T_BasePageType>, IT_BasePageType
    {
        #region 属性
        /// <summary>
        /// Backing field for the key column. DataObjectField(true, true, false, 10) marks it as
        /// primary key, identity and not nullable. The lazy navigation properties load only when
        /// this value is above zero.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Every setter follows the same pattern: the field changes only when
            // OnPropertyChanging accepts the new value, and OnPropertyChanged then reports the
            // change under the column-name constant from the nested __ class.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column declares newid() as its database default, so SQL Server supplies a new
        /// uniqueidentifier when an insert does not set one.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// The primary type id, with a declared default of 0. GetPager compares it against the set
        /// of type ids collected from T_Type. Change_Type overwrites it for a batch of rows.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// A comma-separated list of extra type ids, in a nullable nvarchar(1000) column. GetPager
        /// wraps it in commas before matching, and Change_Types replaces it as a whole. Its setter
        /// passes the literal "F_TypeIds" rather than a constant from the __ class.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(8, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Declared database default is "ALL". The "markname" search in GetPager matches this
        /// column exactly, not by LIKE.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// Module scope for a row. GetPager filters on it, and ConfirmModuleName checks title
        /// uniqueness only within the given value.
        /// </summary>
        private String _F_ModelMarkName;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(10, "F_ModelMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModelMarkName
        {
            get { return _F_ModelMarkName; }
            set { if (OnPropertyChanging(__.F_ModelMarkName, value)) { _F_ModelMarkName = value; OnPropertyChanged(__.F_ModelMarkName); } }
        }

        /// <summary>
        /// Module id, which GetPager can filter on. F_ModuleInfoGuid below is the string-matched
        /// counterpart used by the same filter block.
        /// </summary>
        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }

        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(12, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        /// <summary>
        /// Status code with a declared default of 0. GetItemList offers only rows with status 0. In
        /// GetPager, 100 selects statuses 0 and 10 together, and -100 turns the status filter off.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Stored in a text column, and DataObjectField gives a length of int.MaxValue. It is the
        /// only column here without a fixed nvarchar size.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(14, "F_Info", "内容", "", "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Declared database default is 6666, so rows inserted without an order value share that
        /// number.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// Declared default getdate(). The "addtime" date search in GetPager bounds this column on
        /// both ends.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// GetPager's personal-data filter compares this id with para.F_PersonalUserId. The
        /// T_AddUser navigation property loads the matching T_User from it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Declared default getdate(). The "updatedate" date search in GetPager bounds this column.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion
        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns>字段值</returns>
        public override Object this[String name]
        {
            get
            {
                // The case labels are the constants from the nested __ class, so the keys are
                // exact, case-sensitive column names. The getter returns the raw backing field,
                // with no lazy loading or conversion.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ModelMarkName: return _F_ModelMarkName;
                    case __.F_ModuleInfoId: return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid: return _F_ModuleInfoGuid;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Info: return _F_Info;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Any name without a case here is handed to the entity base. That includes
                    // F_TypeIds, which has no case in this switch.
                    default: return base[name];
                }
            }
            set
            {
                // Writes here assign the backing field directly. They skip the OnPropertyChanging
                // and OnPropertyChanged calls that the typed setters make.
                switch (name)
                {
                    // Convert.ToInt32 returns 0 for null and parses numeric strings. For example,
                    // "12" stores 12, while "abc" throws FormatException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A plain unboxing cast: the value must already be a boxed Guid. A string or a
                    // null here throws instead of being converted.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString turns a null object into an empty string, so a database
                    // null written through this path is stored as "".
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModelMarkName: _F_ModelMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    // Convert.ToDateTime maps null to DateTime.MinValue and parses strings using
                    // the current culture.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed above go to the base indexer, which also covers F_TypeIds.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        #region 扩展属性
        /// <summary>
        /// Holds the loaded T_Type after the first access, or a value that was assigned through the
        /// setter.
        /// </summary>
        private T_Type _T_Type;

        /// <summary>
        /// 调用 T_BasePageType.T_Type 加载T_Type
        /// 分类表_扩展表
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                // Loads only for a saved entity (F_Id above zero) and only once. The Dirtys entry
                // records that a lookup was tried, so a lookup that finds no T_Type is not
                // repeated on every read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Note that the lookup uses the F_TypeId value even though the guard checks
                    // F_Id.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId); //不为null，才取数据，
                    // Set after the lookup whatever it found, so later reads return the cached
                    // result, including null.
                    Dirtys["T_Type"] = true;
                }

                return _T_Type;
            }
            set
            {
                // Assigning does not touch the Dirtys marker. If null is assigned before any load,
                // the next read will still query T_Type.
                _T_Type = value;
            }
        }

        /// <summary>
        /// Lazily loaded creator, keyed by F_AddUserId. It follows the same load-once rule as
        /// T_Type, using the "T_AddUser" Dirtys entry.
        /// </summary>
        private T_User _T_AddUser;

        /// <summary>
        /// 调用 T_BasePageType.T_AddUser 加载T_User
        /// 添加人
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(_F_AddUserId); //不为null，才取数据，
                    Dirtys["T_AddUser"] = true;
                }

                return _T_AddUser;
            }
            set
            {
                _T_AddUser = value;
            }
        }

        /// <summary>
        /// Lazily loaded last editor, keyed by F_UpdateUserId. It follows the same load-once rule,
        /// using the "T_UpdateUser" Dirtys entry.
        /// </summary>
        private T_User _T_UpdateUser;

        /// <summary>
        /// 调用 T_BasePageType.T_UpdateUser 加载T_User
        /// 更新人
        /// </summary>
        public T_User T_UpdateUser
        {
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId); //不为null，才取数据，
                    Dirtys["T_UpdateUser"] = true;
                }

                return _T_UpdateUser;
            }
            set
            {
                _T_UpdateUser = value;
            }
        }
        #endregion
        #region 扩展查询
        /// <summary>
        /// 取得T_BasePageType——p列表
        /// </summary>
        public static T_BasePageTypePager GetPager(T_BasePageTypeParams para, String strWhere, String strOrder, int currentPage, int pageSize)
        {

            // The cache key is built from the SHA-1 of the serialized params plus the serialized
            // caller-supplied where, order and paging values, all taken before any condition is
            // appended. The appended conditions come only from para, which is already hashed into
            // the key. Two calls that differ in any param or paging value therefore use different
            // keys.
            string key = EncryptHelper.Sha1EnCode("T_BasePageType_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);


            // Start time for the timeUse figure stored on a freshly queried pager.
            DateTime startDate = DateTime.Now;
            T_BasePageTypePager theT_BasePageTypePager = new T_BasePageTypePager();


            #region 条件拼接

            // When F_NoneData is set, an always-false predicate replaces every filter in this
            // branch, so the query returns no rows. The module filters further down are still
            // appended.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Each appended fragment starts with a space, because the preceding " and" carries
                // no trailing space.
                strWhere += " 1<>1 ";
            }
            else
            {
                #region 权限判断
                //自己权限
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    // The user id is an int and is written into the SQL as its decimal text, for
                    // example " F_AddUserId=15".
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }
                #endregion
                #region 分类
                // A type id of 0 means no type filter is applied.
                if (para.F_TypeId != 0)
                {
                    // Collects every type whose comma-separated F_Path holds the requested id as a
                    // whole entry. This brings in the type itself and any type beneath it.
                    List<T_Type> listTypes = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ");
                    // Builds a comma-joined id list from the matching types. For ids 5, 8 and 9
                    // the loop produces "5,8,9," before the trailing comma is trimmed.
                    string typeIds = "";
                    for (int i = 0; i < listTypes.Count; i++)
                    {
                        typeIds += listTypes[i].F_Id.ToString() + ",";
                    }
                    if (typeIds.Length > 0)
                    {
                        // Drops the final comma: "5,8,9," becomes "5,8,9". An empty list stays
                        // empty.
                        typeIds = typeIds.Substring(0, typeIds.Length - 1);
                    }
                    try
                    {
                        // When no type matched, no type condition is added at all. Rows are then
                        // not narrowed by type, rather than being excluded.
                        if (!string.IsNullOrWhiteSpace(typeIds))
                        {

                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // For typeIds "5,8,9" and requested id 5 this yields "( F_TypeId
                            // in(5,8,9) or (','+F_TypeIds+',') like '%,5,%')". Wrapping F_TypeIds
                            // in commas lets the first and last entries match too: "5,12" becomes
                            // ",5,12,". The id 15 would not match, because ",15," does not contain
                            // ",5,".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeIds, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure while adding the type condition is logged, and the query
                        // continues without the type filter.
                        Log4netHelper.Error(e.Message, e);
                    }
                }
                #endregion
                #region 状态
                // -100 means no status filter at all.
                if (para.F_MarkStatus != -100)
                {
                    //显示删除或正常
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }

                        // Status 100 is not a stored value here. It selects both status 0 and
                        // status 10.
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else//正常
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }

                        // Any other value is an exact match. For example, 10 yields "
                        // F_MarkStatus=10 ".
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                    }

                }
                #endregion
                #region 搜索1
                // F_SearchType is trimmed and lower-cased, so "Name" and " name " both select the
                // title search. An unrecognised value adds no condition.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!String.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // Substring match on the title: single quotes are doubled, so the
                                // input "it's" becomes F_Name like '%it''s%'.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;

                        case "markname":
                            if (!String.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // Exact match, with the value trimmed and its quotes doubled.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;

                        case "id":
                            // An id of 0 counts as "not given", and no condition is added.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere += " F_Id=" + para.F_Id.ToString();
                            }
                            break;

                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // Compares the string form of the Guid, with its quotes doubled.
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;

                    }

                }

                #endregion
                #region 搜索2时间
                // Same dispatch as above. "addtime" bounds F_AddDate, "updatedate" bounds
                // F_UpdateDate, and anything else adds nothing.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            //开始时间
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // Both bounds are inclusive and written as text in "yyyy-MM-dd
                                // HH:mm:ss" format. Either bound can be given alone.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            //结束时间
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;

                        case "updatedate":

                            //开始时间
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // Same inclusive, text-formatted bounds as the add-date search,
                                // applied to F_UpdateDate.
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            //结束时间
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;
                    }

                }
                #endregion
            }

            #endregion

            #region 模块信息和标识
            // These three module filters sit outside the F_NoneData branch, so they apply in every
            // case, whether or not the other filters ran.
            if (para.F_ModuleInfoId != 0)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                // The id is first passed through DefaultIsNullOrEmpty with "0" before being
                // written into the SQL.
                strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
            }

            if (para.F_ModuleInfoGuid != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                // Empty-string params skip this condition. A non-empty Guid string is quoted with
                // its single quotes doubled.
                strWhere += " F_ModuleInfoGuid='"+ para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }

            if (para.F_ModelMarkName != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                // Scopes results to one module name, matched exactly.
                strWhere += " F_ModelMarkName='"+ para.F_ModelMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
            }
            #endregion

            // Filled by FindAllByPage's out parameters and copied onto the pager.
            int resultPage = 0;
            int rowCount = 0;
            // Stays true unless a cached pager is found, in which case the query is skipped.
            bool isRead = true;

            #region 是否读缓存
            // The cache is consulted only when F_IsCache is set. Otherwise every call queries the
            // database and nothing is stored.
            if (para.F_IsCache)
            {
                object cacheValue = CacheHelper.Get(key);

                if (null != cacheValue)
                {
                    // A cache hit returns the stored pager as it was saved, including its timeUse
                    // and paging values, and the WHERE clause built above is not used.
                    theT_BasePageTypePager = cacheValue as T_BasePageTypePager;
                    isRead = false;
                }
            }
            #endregion

            #region 查询数据
            if (isRead)
            {
                // Pages over the full WHERE clause, selecting all columns ("*"). strOrder is
                // trimmed but otherwise used as given, and resultPage and rowCount come back
                // through out parameters.
                theT_BasePageTypePager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);

                theT_BasePageTypePager.resultPage = resultPage;
                theT_BasePageTypePager.rowCount = rowCount;
                theT_BasePageTypePager.currentPage = currentPage;
                theT_BasePageTypePager.pageSize = pageSize;
                // Elapsed time since startDate, taken through TimeSpan.Milliseconds.
                theT_BasePageTypePager.timeUse = (DateTime.Now - startDate).Milliseconds;

                if (para.F_IsCache)
                {
                    // Stores the new pager under the key computed at the top, for
                    // ConfigHelper.cacheTime, so later calls with the same params and paging get
                    // it back unchanged.
                    CacheHelper.Insert(key, theT_BasePageTypePager, ConfigHelper.cacheTime);
                }
            }
            #endregion


            return theT_BasePageTypePager;

        }

        /// <summary>
        /// 验证名称是否存在
        /// </summary>
        public static Boolean ConfirmName(string name)
        {
            // True when any row has the trimmed title, with the title's single quotes doubled.
            // Only one id is fetched, because existence is all that matters.
            if (Entity<T_BasePageType>.Meta.DBO.Select("select top 1 F_Id from T_BasePageType where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 验证名称是否存在(编辑专用)
        /// </summary>
        public static Boolean ConfirmName(string name, int id)
        {
            // The edit variant ignores the row being edited. For example, if row 7 is titled
            // "About", ConfirmName("About", 7) is false unless some other row has the same title.
            if (Entity<T_BasePageType>.Meta.DBO.Select("select top 1 F_Id from T_BasePageType where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 验证名称是否存在（模块）
        /// </summary>
        public static Boolean ConfirmModuleName(string name, string moduleMarkName)
        {
            // Title uniqueness within one F_ModelMarkName. The module name goes through
            // DefaultIsNullOrEmpty("") and has its quotes doubled.
            if (Entity<T_BasePageType>.Meta.DBO.Select("select top 1 F_Id from T_BasePageType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModelMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;

        }


        /// <summary>
        /// 验证名称是否存在(编辑专用)（模块）
        /// </summary>
        public static Boolean ConfirmModuleName(string name, string moduleMarkName, int id)
        {
            // Combines the module scope with the edit exclusion: another row with the same title
            // in the same module makes this true.
            if (Entity<T_BasePageType>.Meta.DBO.Select("select top 1 F_Id from T_BasePageType where f_name='" + name.Trim().Replace("'", "''") + "' and F_ModelMarkName='" + moduleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;

        }
        /// <summary>
        /// 验证分类和标题是否重复
        /// </summary>
        public static Boolean ConfirmName_ClassId(int classId, string name)
        {

            // Checks the title against f_typeid. classId is an int and is written into the SQL
            // directly.
            if (Entity<T_BasePageType>.Meta.DBO.Select("select top 1 F_Id from T_BasePageType where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                // Returns true when the title already exists under that exact F_TypeId. Rows that
                // list the type only in F_TypeIds are not counted.
                return true;
            }

            return false;

        }

        /// <summary>
        /// ID列表只允许数字、逗号和空白
        /// </summary>
        private static Boolean IsIdList(string ids)
        {
            // Accepts only digits, commas and whitespace. "3, 4,5" passes, while "3;4" or "3 or
            // 1=1" fails.
            foreach (char c in ids)
            {
                if (!char.IsDigit(c) && c != ',' && !char.IsWhiteSpace(c)) return false;
            }
            // An empty string passes this check. The callers reject blank input separately before
            // calling it.
            return true;
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="ids">ID数组组成的字符串</param>
        public static void Change_MarkStatus(string ids, Int32 markstatus)
        {
            // The id list is normalised with DefaultIsNullOrEmpty before any checks.
            ids = ids.DefaultIsNullOrEmpty("");

            // Blank or non-numeric id lists make the method return silently. No exception is
            // thrown and no update runs.
            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }

            string strSQL = @"

update T_BasePageType set f_markstatus={0} where f_id in({1})

";
            // For ids "3,4" and status 10 the statement becomes "update T_BasePageType set
            // f_markstatus=10 where f_id in(3,4)". Both values are inserted as plain text.
            strSQL = string.Format(strSQL, markstatus, ids);
            // Runs the update directly through the DAL, outside the entity setters, so in-memory
            // entities and caches are not updated by this call.
            Entity<T_BasePageType>.Meta.DBO.Execute(strSQL);
        }

        /// <summary>
        /// 修改分类
        /// </summary>
        /// <param name="ids">ID数组组成的字符串</param>
        public static void Change_Type(string ids, Int32 typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");

            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }

            string strSQL = @"

update T_BasePageType set f_typeid={0} where f_id in({1})

";
            // Same pattern as the status update, writing the int type id into f_typeid for every
            // listed row.
            strSQL = string.Format(strSQL, typeid, ids);
            Entity<T_BasePageType>.Meta.DBO.Execute(strSQL);
        }

        /// <summary>
        /// Replaces F_TypeIds on every listed row. It uses the same id-list checks as the other
        /// batch updates.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");

            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }

            string strSQL = @"

update T_BasePageType set f_typeids='{0}' where f_id in({1})

";
            // A null typeids becomes an empty string, and single quotes are doubled before the
            // value is quoted. For example, "5,12" is written as f_typeids='5,12'.
            strSQL = string.Format(strSQL, (typeids ?? "").Replace("'", "''"), ids);
            Entity<T_BasePageType>.Meta.DBO.Execute(strSQL);
        }

        /// <summary>
        /// 公用下拉框
        /// </summary>
        public static List<System.Web.Mvc.SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds select items for a dropdown from live database rows, not from the entity
            // cache.
            List<System.Web.Mvc.SelectListItem> listItems = new List<System.Web.Mvc.SelectListItem>();

            // When isNeedMore is true, the list starts with a "请选择" placeholder whose value is
            // "0". Callers can therefore read 0 as "nothing chosen".
            if (isNeedMore)
            {
                System.Web.Mvc.SelectListItem itemMore = new System.Web.Mvc.SelectListItem();
                itemMore.Value = "0";
                itemMore.Text = "请选择";
                listItems.Add(itemMore);

            }

            // Only status-0 rows are listed. There is no ORDER BY, so items come in whatever order
            // the database returns them.
            DataTable dt = Entity<T_BasePageType>.Meta.DBO.Select("select F_Id,F_Name from T_BasePageType where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Web.Mvc.SelectListItem item = new System.Web.Mvc.SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Titles are trimmed for display, and the value is the row's id as text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                listItems.Add(item);
            }

            return listItems;
        }

        #endregion
        #region 扩展操作

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // 建议先调用基类方法，基类方法会对唯一索引的数据进行验证
            base.Valid(isNew);
        }

        #endregion
        #region 类级查询
        /// <summary>
        /// 根据F_Id查找
        /// </summary>
        /// <param name="f_id">F_Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BasePageType FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows the lookup goes through Find. Below that, it searches the
            // in-memory list of all cached entities. Either path returns null when no row has the
            // id.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id); // 单对象缓存
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id); // 静态缓存
        }

        private static String SearchWhere(String key)
        {
            // Delegates entirely to the base SearchWhereByKeys.
            return SearchWhereByKeys(key);
        }

        #endregion
        #region 字段名和字段属性名的常量
        /// <summary> 取得T_BasePageType——p字段信息的快捷方式 </summary>
        public class _
        {
            /// <summary>
            /// Resolves column metadata by name from Meta.Table. The static readonly fields below
            /// call it once each, when this nested class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>序号</summary>
            public readonly static Field F_Id = FindByName("F_Id");

            /// <summary>唯一标识</summary>
            public readonly static Field F_Guid = FindByName("F_Guid");

            /// <summary>分类</summary>
            public readonly static Field F_TypeId = FindByName("F_TypeId");

            /// <summary>标题</summary>
            public readonly static Field F_Name = FindByName("F_Name");

            /// <summary>副标题</summary>
            public readonly static Field F_SubTitle = FindByName("F_SubTitle");

            /// <summary>封面图</summary>
            public readonly static Field F_Logo = FindByName("F_Logo");

            /// <summary>内容相册</summary>
            public readonly static Field F_Imgs = FindByName("F_Imgs");

            /// <summary>内容附件</summary>
            public readonly static Field F_Files = FindByName("F_Files");

            /// <summary>扩展分类标识</summary>
            public readonly static Field F_MarkName = FindByName("F_MarkName");

            /// <summary>模块名称标识</summary>
            public readonly static Field F_ModelMarkName = FindByName("F_ModelMarkName");

            /// <summary>模块信息ID</summary>
            public readonly static Field F_ModuleInfoId = FindByName("F_ModuleInfoId");

            /// <summary>模块信息Guid</summary>
            public readonly static Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");

            /// <summary>状态</summary>
            public readonly static Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>内容</summary>
            public readonly static Field F_Info = FindByName("F_Info");

            /// <summary>排序</summary>
            public readonly static Field F_SortOrder = FindByName("F_SortOrder");

            /// <summary>添加日期</summary>
            public readonly static Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public readonly static Field F_AddUserId = FindByName("F_AddUserId");

            /// <summary>更新日期</summary>
            public readonly static Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>更新人</summary>
            public readonly static Field F_UpdateUserId = FindByName("F_UpdateUserId");

        }

        /// <summary> 取得T_BasePageType——p字段名称的快捷方式 </summary>
        class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            /// <summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>内容附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>模块名称</summary>
            public const String F_ModelMarkName = "F_ModelMarkName";

            /// <summary>模块信息ID</summary>
            public const String F_ModuleInfoId = "F_ModuleInfoId";

            /// <summary>模块信息Guid</summary>
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

        }
        #endregion
    }
}
