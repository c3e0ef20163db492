/*
 * Maps the T_Tag table on SQL Server to an XCode entity and adds the queries the application runs
 * against it. Each column has a backing field and a property whose setter goes through
 * OnPropertyChanging and OnPropertyChanged. The string indexer reads and writes those same fields
 * by column name, using the constants in __. GetPager turns a T_TagParams object into WHERE text
 * appended to the caller's clause, then either returns a cached pager from CacheHelper or pages
 * through FindAllByPage. The other static helpers run raw SQL through Meta.DBO for name checks,
 * bulk status and type changes, and select lists, while three lazy properties load the related
 * T_Type and T_User rows on first access.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>系统标签</summary>
    [Serializable]
    [DataObject]
    [Description("系统标签")]
    [BindIndex("PK__T_Tag__2C6EC723CAED5F8C", true, "F_Id")]
    [BindTable("T_Tag", Description = "系统标签", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Tag : Entity<T_Tag>, IT_Tag
    {
        /// <summary>
        /// Holds the category loaded by the T_Type property below. The getter only queries when
        /// F_Id is above zero, so an unsaved tag never reaches the database. After the first lookup
        /// it records the key "T_Type" in Dirtys, so a null result is not looked up again on every
        /// access. The getter reads _F_TypeId directly, and a later change to F_TypeId does not
        /// refresh an object already loaded. Assigning the property only replaces the cached
        /// object; F_TypeId stays as it was.
        /// </summary>
        private T_Type _T_Type; //存储T_Type表对象

        /// <summary>类别</summary>
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(_F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }

        /// <summary>
        /// Holds the creator loaded by T_AddUser from _F_AddUserId. It works the same way as the
        /// category cache: the lookup runs only once and only for F_Id above zero, and the
        /// "T_AddUser" key in Dirtys marks it done even when no user was found.
        /// </summary>
        private T_User _T_AddUser; //存储T_User表对象

        /// <summary>添加人</summary>
        public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser")) { _T_AddUser = T_User.FindByF_Id(_F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }

        /// <summary>
        /// Holds the last editor loaded by T_UpdateUser from _F_UpdateUserId, with the same
        /// run-once rule keyed by "T_UpdateUser" in Dirtys.
        /// </summary>
        private T_User _T_UpdateUser; //存储T_User表对象

        /// <summary>更新人</summary>
        public T_User T_UpdateUser { get { if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser")) { _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true; } return _T_UpdateUser; } set { _T_UpdateUser = value; } }


        #region 基本属性

        /// <summary>
        /// Primary key. The DataObjectField arguments mark it as key and identity and not nullable,
        /// and BindIndex declares a unique index on it. The lazy getters above only query when it
        /// is greater than zero.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } } }

        /// <summary>
        /// GetPager's "guid" search compares this uniqueidentifier column with a quoted text
        /// literal built from the parameter string.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid { get { return _F_Guid; } set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } } }

        /// <summary>
        /// Main category id. It is read by the T_Type getter and set in bulk by Change_Type.
        /// GetPager's category filter matches it against the ids of every T_Type whose F_Path
        /// contains the requested category's number.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } } }

        /// <summary>
        /// Extra categories, stored as comma-separated ids in one nvarchar(500) column. GetPager
        /// wraps the value in commas before its LIKE test. With "2,15", a search for 5 tests
        /// ",2,15," against "%,5,%" and misses, while a search for 15 matches. Change_Types
        /// overwrites the whole string.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle { get { return _F_SeoTitle; } set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } } }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord { get { return _F_SeoKeyWord; } set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } } }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription { get { return _F_SeoDescription; } set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } } }

        /// <summary>
        /// Required in DataObjectField and limited to 200 characters. The ConfirmName methods test
        /// for existing rows with exactly this text, and GetItemList shows it trimmed.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } } }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle { get { return _F_SubTitle; } set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } } }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 400)]
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(400)", 0, 0, true)]
        public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } } }

        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs { get { return _F_Imgs; } set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } } }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files { get { return _F_Files; } set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } } }

        /// <summary>
        /// Column default is 0. ReSetCount overwrites it for every tag with the count returned by
        /// T_TagModuleRela.GetCountByTagId.
        /// </summary>
        private Int32 _F_ItemCount;
        /// <summary>子项数量</summary>
        [DisplayName("子项数量")]
        [Description("子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_ItemCount", "子项数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemCount { get { return _F_ItemCount; } set { if (OnPropertyChanging("F_ItemCount", value)) { _F_ItemCount = value; OnPropertyChanged("F_ItemCount"); } } }

        /// <summary>
        /// Status code with column default 0. GetItemList lists only rows with 0. In GetPager, the
        /// filter value 100 selects 0 or 10 together and -100 turns the status filter off.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus { get { return _F_MarkStatus; } set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } } }

        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName { get { return _F_MarkName; } set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } } }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } } }

        /// <summary>
        /// Declared as SQL text, with length Int32.MaxValue in DataObjectField.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(17, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } } }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(18, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags { get { return _F_Tags; } set { if (OnPropertyChanging("F_Tags", value)) { _F_Tags = value; OnPropertyChanged("F_Tags"); } } }

        /// <summary>
        /// Used by GetPager's personal-data restriction and by the T_AddUser lazy lookup.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId { get { return _F_AddUserId; } set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } } }

        /// <summary>
        /// BindColumn declares getdate() as the column default. The "addtime" date filter in
        /// GetPager compares against this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(20, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } } }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId { get { return _F_UpdateUserId; } set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } } }

        /// <summary>
        /// BindColumn declares getdate() as the column default. The "updatedate" date filter in
        /// GetPager compares against this column.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } } }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        public override Object this[String name]
        {
            // Returns the raw backing fields without going through the properties, so reading by
            // name never triggers change tracking.
            get
            {
                // The case labels are the exact, case-sensitive column names from __. Any other
                // name, for example "f_id" in lower case, falls to the Entity base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_SeoTitle: return _F_SeoTitle;
                    case __.F_SeoKeyWord: return _F_SeoKeyWord;
                    case __.F_SeoDescription: return _F_SeoDescription;
                    case __.F_Name: return _F_Name;
                    case __.F_SubTitle: return _F_SubTitle;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_ItemCount: return _F_ItemCount;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Info: return _F_Info;
                    case __.F_Tags: return _F_Tags;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    default: return base[name];
                }
            }
            // Writes the fields directly and skips OnPropertyChanging and OnPropertyChanged, so
            // values set by name raise no change notification. Convert.ToInt32 turns null into 0,
            // Convert.ToString turns null into an empty string, and Convert.ToDateTime turns null
            // into DateTime.MinValue.
            set
            {
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // This is a cast rather than a conversion, so the value must already be a
                    // boxed Guid. A Guid in string form, or null, throws here.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_ItemCount: _F_ItemCount = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 扩展查询
    
        /// <summary>
        /// Appends filters from para to strWhere, joining each with " and" only when strWhere
        /// already holds text, then returns a cached pager or runs one paged query. strWhere and
        /// strOrder must not be null because both are trimmed. Example: with strWhere "",
        /// F_PersonalData true, F_PersonalUserId 8, F_MarkStatus 100 and empty search types, the
        /// result is " F_AddUserId=8 and (F_MarkStatus=0 or F_MarkStatus=10) ".
        /// </summary>
        public static T_TagPager GetPager(T_TagParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built before any filter is appended. para is serialized to JSON and
            // hashed with Sha1EnCode. Then strWhere, strOrder, currentPage and pageSize are joined
            // into one string, serialized as a JSON string and appended, so the key changes
            // whenever any of these inputs changes.
            string cacheName = "T_Tag_List_" + EncryptHelper.Sha1EnCode("T_Tag_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for the pager's timeUse, taken before the clause is built.
            DateTime firstStart = System.DateTime.Now;

            //权限处理
            if (para.F_NoneData)
            {
                // Every other filter in the else branch is skipped here. The appended 1<>1 is
                // always false, so the paged query returns no rows but still yields a normal pager
                // with its counts.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                //角色权限-仅个人数据处理
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Limits results to rows the given user added. The id is an int, so it is
                    // appended without quotes.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }

                //常见的查询字段

                //类别查询
                if (para.F_TypeId != 0)
                {
                    // Collects every T_Type whose F_Path contains the requested category's full
                    // number as a comma-delimited segment, which includes the requested category's
                    // own row when its path holds that segment.
                    List<T_Type> cl = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ");
                    // Joins the collected ids with commas and then cuts the trailing comma. For
                    // example, types 3, 7 and 9 give "3,7,9".
                    string strIds = "";
                    for (int i = 0; i < cl.Count; i++)
                    {
                        strIds = strIds + cl[i].F_Id.ToString() + ",";
                    }
                    if (strIds.Length > 0)
                    {
                        strIds = strIds.Substring(0, strIds.Length - 1);
                    }
                    try
                    {
                        // When no type matched, no category condition is appended at all, so the
                        // result is not narrowed by category.
                        if (!string.IsNullOrWhiteSpace(strIds))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A tag matches when its main F_TypeId is any of the collected ids, or
                            // when its F_TypeIds list contains the requested id itself. Only the
                            // requested id is looked for in F_TypeIds, not the other collected
                            // ids.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", strIds, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in this block is only logged, and the method goes on with
                        // whatever strWhere holds at that point.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //状态查询
                if (para.F_MarkStatus != -100)
                {
                    // The value -100 means no status filter, and 100 is a combined value for
                    // status 0 or 10. Anything else is matched exactly; for example, 10 appends "
                    // F_MarkStatus=10 ".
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
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                    }
                }


                //根据查询类型查询
                if (para.F_SearchType != "")
                {
                    // Only one text search applies per call, chosen case-insensitively by
                    // F_SearchType, and an unknown value adds nothing. F_SearchType must not be
                    // null: null is not equal to "", so the code would reach Trim and throw.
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
                                    // Contains-match on the trimmed name, with single quotes
                                    // doubled inside the literal. For example, "ab" gives F_Name
                                    // like '%ab%'.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                                break;
                            }
                        case "markname":
                            {
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Exact match on the trimmed value, with single quotes
                                    // doubled.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                        case "id":
                            {
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Id=" + para.F_Id.ToString();
                                }
                                break;
                            }
                        case "guid":
                            {
                                // F_Guid in para is compared with "", so it is a string here. It
                                // is quoted and compared with the uniqueidentifier column.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                                break;
                            }
                    }

                }
                //按日期筛选
                if (para.F_SearchDateType != "")
                {
                    // Both bounds are optional and inclusive, and each is formatted as yyyy-MM-dd
                    // HH:mm:ss. An end bound given as a date at midnight therefore stops at the
                    // start of that day. The accepted type names are exactly "addtime" and
                    // "updatedate".
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }

                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            }
                        // Same rules as "addtime", applied to F_UpdateDate.
                        case "updatedate":
                            {
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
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

                }

            }



            T_TagPager pager = new T_TagPager();

            //定义变量
            int resultPage = 0;
            int rowCount = 0;
            bool isNext = true;

            //如果需要缓存
            if (para.F_IsCache)
            {
                // With F_IsCache set, a pager already stored under the same key is returned
                // unchanged, including its original timing, and no query runs.
                var obj = CacheHelper.Get(cacheName) as T_TagPager;
                if (obj != null)
                {
                    return obj;
                }
            }


            //判断是否继续执行
            if (isNext)
            {
                // Selects all columns ("*") with the trimmed order text. FindAllByPage fills
                // resultPage and rowCount through out parameters, and these are copied into the
                // pager together with the requested page and size.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (System.DateTime.Now - firstStart).Milliseconds;

                if (para.F_IsCache)
                {
                    // Nothing in this class removes the entry, so a cached page stays in use for
                    // ConfigHelper.cacheTime even if Change_MarkStatus or another update changes
                    // the rows.
                    CacheHelper.Insert(cacheName, pager, ConfigHelper.cacheTime);
                }
            }


            return pager;
        }


        /// <summary>
        /// 判断名称是否已存在
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // Returns true when any tag's f_name equals the trimmed name, with single quotes
            // doubled. TOP 1 stops the query at the first match.
            if (Meta.DBO.Select("select top 1 F_Id from T_Tag where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断名称是否已存在
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row with the given id is excluded. This lets an edited tag keep
            // its own name without being reported as a duplicate.
            if (
                Meta.DBO.Select("select top 1 F_Id from T_Tag where f_name='"
                + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0))
                .Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断名称是否已存在
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The check is restricted to one category, so the same name under a different f_typeid
            // does not count.
            if (Meta.DBO.Select("select top 1 F_Id from T_Tag where f_name='"
                + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 变更状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Guards against null before the regex call.
            ids = ids.DefaultIsNullOrEmpty("");
            // Strips every character except digits and commas, so only an id list reaches the SQL.
            // For example, "12, 15 ,20" becomes "12,15,20".
            ids = Regex.Replace(ids, "[^0-9,]", "");

            // When nothing is left after stripping, no statement runs.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_Tag set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so it goes in unquoted. One UPDATE changes all listed rows
            // through Meta.DBO, bypassing the entity's Update, so T_Tag objects already loaded
            // keep their old values.
            sql = string.Format(sql, markstatus, ids);
            Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 变更类别
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Applies the same digits-and-commas filter as Change_MarkStatus, for example turning
            // "4; 9" into "49"? No: "4, 9" becomes "4,9".
            ids = Regex.Replace(ids, "[^0-9,]", "");

            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_Tag set f_typeid={0} where f_id in({1})

";
            // typeid is an int, and all listed rows are updated in one statement without going
            // through entity objects.
            sql = string.Format(sql, typeid, ids);
            Meta.DBO.Execute(sql);
        }


        /// <summary>
        /// 变更相关分类
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Only ids is filtered to digits and commas; typeids is handled separately below.
            ids = Regex.Replace(ids, "[^0-9,]", "");

            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_Tag set f_typeids='{0}' where f_id in({1})

";
            // typeids is written whole as a quoted literal with single quotes doubled. Null
            // becomes an empty string, which clears the extra categories of every listed tag.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);

            Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 更新被使用数量数据
        /// </summary>
        public static void ReSetCount()
        {
            // Loads every tag, then for each one sets F_ItemCount from
            // T_TagModuleRela.GetCountByTagId and saves it with Update. That makes one count call
            // and one save per tag.
            List<T_Tag> l = FindAll();
            foreach(var l1 in l)
            {
                l1.F_ItemCount = T_TagModuleRela.GetCountByTagId(l1.F_Id);
                l1.Update();
            }
        }

        /// <summary>
        /// 获取选择列表
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // The optional first entry has Value "0" and Text "请选择" ("please select"), for use as
            // a dropdown placeholder.
            if (isNeedMore)
            {
                SelectListItem lid = new SelectListItem();
                lid.Value = "0";
                lid.Text = "请选择";
                list.Add(lid);
            }

            // Reads only tags with F_MarkStatus 0. The query has no ORDER BY, so entries come in
            // the order the database returns them.
            DataTable dt = Meta.DBO.Select("select F_Id,F_Name from T_Tag where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem lid = new SelectListItem();
                // The value is the id as a string, and the text is the trimmed name.
                lid.Value = dt.Rows[i]["F_Id"].ToString();
                lid.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(lid);
            }


            return list;
        }

        #endregion

        #region 数据验证,修正
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            // No checks beyond the base class. Tag-specific rules belong here, and they reject a
            // save by throwing.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性

        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Tag FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more the entity cache is skipped and the row is read from the
            // database. Below that, the id is searched in the entity list held by Meta.Cache.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        private static String SearchWhere(String key) { return SearchWhereByKeys(key); }
        #endregion

        #region 字段名
        /// <summary>取得系统标签字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName("F_Imgs");

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName("F_Files");

            ///<summary>子项数量</summary>
            public static readonly Field F_ItemCount = FindByName("F_ItemCount");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>说明</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName("F_Tags");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>
            /// Resolves each Field from the table metadata while _ is statically initialized, so
            /// every name passed here must match a BindColumn name above.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得系统标签字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>类别</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>SEO标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>SEO关键词</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>SEO描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>内容附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>子项数量</summary>
            public const String F_ItemCount = "F_ItemCount";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
        }
        #endregion
    }
}
