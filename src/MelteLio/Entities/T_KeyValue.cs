/*
 * Maps the T_KeyValue table as an XCode entity. Each column has a typed property whose setter
 * raises change notifications, and a string indexer reads and writes the same backing fields by
 * column name. The related type, add user and update user objects are loaded lazily on first read,
 * and the Dirtys collection records which of them has already been fetched. Static helpers build
 * SQL text for the rest. GetPager joins filters into one WHERE string, pages it and can keep the
 * result in CacheHelper. Other helpers check name uniqueness, batch-update rows by id list, build
 * a dropdown list and recompute item counts.
 */
using Newtonsoft.Json;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.DataAccessLayer;
using NewLife.Web;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common;
using System;
using System.Collections.Generic;
using System.Web;
using XCode.Configuration;

namespace MelteLio.Entities
{

    /// <summary>字典</summary>
    [Serializable]
	[DataObject]
	[Description("字典")]
	[BindIndex("PK_T_KeyValue", true, "F_Id")]
	[BindTable("T_KeyValue", Description = "字典", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_KeyValue : Entity<T_KeyValue>, IT_KeyValue
    {
        #region Extended Property
        /// <summary>
        /// Cached related type object. It stays null until the getter loads it or a caller assigns
        /// it, and [JsonIgnore] keeps the related object out of Newtonsoft JSON output.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// 内容类型
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup happens at most once per entity. A new entity with F_Id 0 never
                // queries. Once the "T_Type" key is set in Dirtys, a lookup that found nothing is
                // not repeated, so the property keeps returning null.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly. A type id changed after the
                    // first load is therefore not picked up, because the Dirtys key blocks a
                    // second lookup.
                    _T_Type = T_Type.FindByID(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning replaces only the cached object and leaves F_TypeId untouched, so callers
            // must set both when they change the type.
            set { _T_Type = value; }
        }

        /// <summary>
        /// 显示名
        /// </summary>
        /// <returns></returns>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // A new wrapper is built on every read, so two reads return different wrapper
                // objects around the same cached T_Type.
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>
        /// Cached add user object, loaded once in the same way as T_Type but keyed by "T_AddUser"
        /// in Dirtys.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// 添加人
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same one-time guard as T_Type: it needs a saved entity (F_Id > 0) and no
                // "T_AddUser" marker yet.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    // The lookup uses the backing field _F_AddUserId, the id of the user who added
                    // the row.
                    _T_AddUser = T_User.FindByID(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Setting this does not change F_AddUserId; the object and the id can disagree until
            // both are assigned.
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// 显示名
        /// </summary>
        /// <returns></returns>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // A fresh wrapper is created on each read around whatever T_AddUser returns, which
                // can be null.
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>
        /// Cached update user object, loaded once and keyed by "T_UpdateUser" in Dirtys.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// 更新人
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Same one-time guard as the other relations; after the first attempt a missing
                // user is not looked up again.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    // The lookup uses _F_UpdateUserId, so reassigning the user id after the first
                    // read is not reflected here.
                    _T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            // Only the cached object is replaced; F_UpdateUserId must be set separately.
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// 显示名
        /// </summary>
        /// <returns></returns>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Each read wraps the current T_UpdateUser in a new T_User_Show.
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        #region Attributes
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public static T_KeyValuePager GetPager(T_KeyValueParams para, String strWhere, String strOrder, Int32 currentPage, Int32 pageSize)
        {
            // The cache key is the SHA-1 of the prefix plus the JSON of para, followed by the JSON
            // of the caller's where, order, page and size joined with no separators. For example,
            // where "", order "F_Id desc", page 2 and size 20 add the JSON string "F_Id desc220".
            // The key is computed before the filters below extend strWhere, so it depends only on
            // what the caller passed.
            var key = EncryptHelper.Sha1EnCode("T_KeyValue_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for the timeUse value stored on the pager.
            var begin = DateTime.Now;
            T_KeyValuePager pager = new T_KeyValuePager();
            int resultPage = 0, rowCount = 0;
            var isExist = true;
            //处理分类的权限
            if (para.F_NoneData)
            {
                // Every filter follows this pattern: " and" is added only if strWhere already
                // holds non-whitespace text, so the first condition has no leading "and". For
                // example, an empty strWhere with F_TypeId 5 gives " F_TypeId=5", while
                // "F_IsSystem=1" gives "F_IsSystem=1 and F_TypeId=5". strWhere must not be null,
                // because Trim is called on it.
                if (strWhere.Trim() != "")
                    strWhere += " and";
                // "1<>1" is false for every row. The paged query still runs, but it returns no
                // data and the counts come back from an empty result.
                strWhere += " 1<>1 ";
            }
            else
            {
                // Restricts results to rows whose F_AddUserId equals F_PersonalUserId; the id is
                // appended as a number.
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }
                // An F_TypeId of 0 means no type filter; any other value must match exactly.
                if (para.F_TypeId != 0)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_TypeId=" + para.F_TypeId;
                }
                // The status condition is skipped only when F_MarkStatus is 9999. Any other value,
                // including 0, becomes an exact F_MarkStatus match.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                // The search branches compare F_SearchType case-insensitively after trimming, and
                // each applies only when its own value is present. F_SearchType must not be null,
                // because Trim is called on it. A name search uses LIKE with % on both sides and
                // doubled quotes: F_Name "O'Neil" gives " F_Name like '%O''Neil%' ".
                if (para.F_SearchType != "" && para.F_SearchType.Trim().ToLower() == "name" && !string.IsNullOrEmpty(para.F_Name))
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere = strWhere + " F_Name like " + "'%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                }
                // A mark name search is an exact match on the trimmed value with single quotes
                // doubled, not a LIKE.
                if (para.F_SearchType != "" && para.F_SearchType.Trim().ToLower() == "markname" && !string.IsNullOrEmpty(para.F_MarkName))
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                }
                // An id search needs a non-zero F_Id; with 0 the condition is skipped even when
                // F_SearchType is "id".
                if (para.F_SearchType != "" && para.F_SearchType.Trim().ToLower() == "id" && para.F_Id != 0)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_Id=" + para.F_Id;
                }
                // A guid search compares F_Guid with a quoted string literal. An empty F_Guid adds
                // nothing.
                if (para.F_SearchType != "" && para.F_SearchType.Trim().ToLower() == "guid")
                {
                    if (para.F_Guid != "")
                    {
                        if (strWhere.Trim() != "")
                            strWhere += " and";
                        strWhere = strWhere + " F_Guid=" + "'" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                    }
                }
                //处理日期
                if (para.F_SearchDateType != "")
                {
                    // "addtime" filters on F_AddDate and "updatedate" filters on F_UpdateDate. Any
                    // other value adds no date condition. Each bound is optional and inclusive.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // The value is formatted as yyyy-MM-dd HH:mm:ss, so fractional
                                // seconds are dropped. An end bound at 12:00:00.900 becomes
                                // 12:00:00, which leaves out a row stored at 12:00:00.500.
                                strWhere = strWhere + " F_AddDate>= " + "'" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Upper bound for the add date, formatted the same way as the
                                // lower bound.
                                strWhere = strWhere + " F_AddDate<= " + "'" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Same begin-bound handling as the add-date case, applied to
                                // F_UpdateDate.
                                strWhere = strWhere + " F_UpdateDate>= " + "'" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Same end-bound handling, applied to F_UpdateDate.
                                strWhere = strWhere + " F_UpdateDate<= " + "'" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            //查询缓存 
            if (para.F_IsCache)
            {
                // The cache is checked only after the WHERE text is built, but the key does not
                // depend on that text. A hit returns the stored pager as it was saved, including
                // its original timeUse.
                T_KeyValuePager p = CacheHelper.Get(key) as T_KeyValuePager;
                if (p != null)
                    return p;
            }
            //查询数据库
            if (isExist)
            {
                // Runs the paged query with all columns, passing the order text trimmed. strOrder
                // must not be null. The output values resultPage and rowCount are copied onto the
                // pager below.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                pager.timeUse = (DateTime.Now - begin).Milliseconds;
                //插入泛型缓存
                if (para.F_IsCache)
                    CacheHelper.Insert(key, pager, ConfigHelper.cacheTime);//Expiration动态缓存时间
            }
            return pager;
        }

        public static bool ConfirmName(String name)
        {
            // Returns true if any row has this trimmed name. Single quotes are doubled before the
            // name is placed in the SQL literal.
            String strSql = "select top 1 F_Id from T_KeyValue where f_name='" + name.Trim().Replace("'", "''") + "'";
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ConfirmName(String name, int id)
        {
            // Same check as the single-argument overload, but it skips the row whose f_id equals
            // id. This lets an edited record keep its own name without counting as a duplicate.
            String strSql = "select top 1 F_Id from T_KeyValue where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty("0");
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ConfirmName_ClassId(int classId, String name)
        {
            // The name check is limited to rows whose f_typeid equals classId, so the same name
            // may exist under different types.
            String strSql = "select top 1 F_Id from T_KeyValue where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId + "";
            DataSet ds = Meta.Session.Dal.Select(strSql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 只保留数字标识
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private static String SafeIds(String ids)
        {
            // A null list gives "". Each comma-separated piece is trimmed and kept only if it
            // parses as Int32. For example, "3, x,7,,-2" gives "3,7,-2". Duplicates are kept and
            // order is preserved.
            if (ids == null)
                return "";
            var list = new List<String>();
            foreach (var item in ids.Split(','))
            {
                Int32 v;
                if (Int32.TryParse(item.Trim(), out v))
                    list.Add(v.ToString());
            }
            return String.Join(",", list);
        }

        /// <summary>
        /// 根据状态 批量更改信息
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(String ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // The id list is cut down to integers before being formatted into the IN clause.
            ids = SafeIds(ids);
            // An empty list returns early, because "in()" would not be valid SQL.
            if (string.IsNullOrWhiteSpace(ids))
                return;
            var sql = @"

update T_KeyValue set f_markstatus={0} where f_id in({1})

";
            // {0} is the integer status and {1} is the cleaned id list. For example, status 1 with
            // ids "3,7" gives "where f_id in(3,7)".
            sql = string.Format(sql, markstatus, ids);
            // Runs as one statement straight through the data access layer, without loading or
            // saving any entity objects.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 根据分类标识 批量更改信息
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(String ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            // Returns early when no numeric ids are left, just as Change_MarkStatus does.
            if (string.IsNullOrWhiteSpace(ids))
                return;
            var sql = @"

update T_KeyValue set f_typeid={0} where f_id in({1})

";
            // The type id is an int, so it is formatted without quotes next to the cleaned id
            // list.
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 根据相关分类 批量更改信息
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(String ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;
            var sql = @"

update T_KeyValue set f_typeids='{0}' where f_id in({1})

";
            // typeids goes inside quotes with single quotes doubled. A null typeids is formatted
            // by string.Format as an empty string, so the column is set to ''.
            sql = string.Format(sql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 内容字典
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // The optional first item has value "0" with a prompt text, so a form can tell when
            // nothing was chosen.
            if (isNeedMore)
            {
                SelectListItem selItem = new SelectListItem();
                selItem.Value = "0";
                selItem.Text = "请选择";
                list.Add(selItem);
            }
            // Only rows with F_MarkStatus 0 are listed. There is no ORDER BY, so item order is
            // whatever the database returns.
            DataTable dt = Meta.Session.Dal.Select("select F_Id,F_Name from T_KeyValue where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem selItem = new SelectListItem();
                selItem.Value = dt.Rows[i]["F_Id"].ToString();
                // The value is the F_Id text and the label is the trimmed F_Name.
                selItem.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(selItem);
            }
            return list;
        }

        /// <summary>
        /// 刷新字典数量
        /// </summary>
        public static void Reset()
        {
            // Loads every entity, stores the count from T_KeyValueItem.GetCountByKeyValueId in
            // F_ItemCount and saves each row one at a time. This costs one count query and one
            // update per row. T_KeyValueItem.RemoveAll runs only after all counts are written.
            foreach (var item in T_KeyValue.FindAll().ToList())
            {
                item.F_ItemCount = T_KeyValueItem.GetCountByKeyValueId(item.F_Id);
                item.Update();
            }
            //同步删除字典项
            T_KeyValueItem.RemoveAll();
        }
        #endregion

        #region 数据验证
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own. Rules added here should come before or after the base
            // call and reject data by throwing.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展操作
        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <remarks>
        /// 文档 https://newlifex.com/core_data/entity#findby
        /// </remarks>
        /// <param name="id">数据ID</param>
        /// <returns>实体T_KeyValue</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_KeyValue FindByID(Int32 id)
        {
            // Queries by the F_Id field through the entity layer; it does not use the entity
            // cache.
            return Find(_.F_Id, id);
        }
        /// <summary>
        /// Alias kept for callers that use the column-style method name; it forwards to FindByID.
        /// </summary>
        public static T_KeyValue FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <remarks>
        /// 文档 https://newlifex.com/core_data/entity#findby
        /// </remarks>
        /// <param name="id">数据ID</param>
        /// <returns>实体T_KeyValue</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_KeyValue FindByID_Cache(Int32 id)
        {
            // When Meta.Count is at least 1000, the per-id SingleCache is used. Otherwise the
            // whole entity cache list is searched. For example, 50 rows are searched in
            // Meta.Cache, while 1500 rows use SingleCache[id].
            if (Meta.Count >= 1000)
            {
                return Meta.SingleCache[id];
            }

            // Tests every cached entity's F_Id against id.
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Backing field for the key column. Like every backing field here, the indexer reads and
        /// writes it directly.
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
            // Every property setter works the same way: OnPropertyChanging is asked first, the
            // field is written only if it returns true, and OnPropertyChanged is raised after the
            // write.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Stored as a non-null uniqueidentifier. GetPager's guid search compares this column with
        /// a string literal.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Free-text list of related types. Change_Types overwrites it for many rows in one
        /// statement.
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
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_SubTitle", "副标题", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(10, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(11, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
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
        [BindColumn(12, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        private Boolean _F_IsSystem;
        /// <summary>是否系统配置</summary>
        [DisplayName("是否系统配置")]
        [Description("是否系统配置")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "F_IsSystem", "是否系统配置", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsSystem
        {
            get { return _F_IsSystem; }
            set { if (OnPropertyChanging(__.F_IsSystem, value)) { _F_IsSystem = value; OnPropertyChanged(__.F_IsSystem); } }
        }

        private Boolean _F_IsSystemConfig;
        /// <summary>系统实体缓存</summary>
        [DisplayName("系统实体缓存")]
        [Description("系统实体缓存")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(14, "F_IsSystemConfig", "系统实体缓存", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsSystemConfig
        {
            get { return _F_IsSystemConfig; }
            set { if (OnPropertyChanging(__.F_IsSystemConfig, value)) { _F_IsSystemConfig = value; OnPropertyChanged(__.F_IsSystemConfig); } }
        }

        private String _F_SystemConfigName;
        /// <summary>系统缓存类名称</summary>
        [DisplayName("系统缓存类名称")]
        [Description("系统缓存类名称")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_SystemConfigName", "系统缓存类名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SystemConfigName
        {
            get { return _F_SystemConfigName; }
            set { if (OnPropertyChanging(__.F_SystemConfigName, value)) { _F_SystemConfigName = value; OnPropertyChanged(__.F_SystemConfigName); } }
        }

        /// <summary>
        /// Reset overwrites this with the current item count for each row.
        /// </summary>
        private Int32 _F_ItemCount;
        /// <summary>字典项数量</summary>
        [DisplayName("字典项数量")]
        [Description("字典项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(16, "F_ItemCount", "字典项数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemCount
        {
            get { return _F_ItemCount; }
            set { if (OnPropertyChanging(__.F_ItemCount, value)) { _F_ItemCount = value; OnPropertyChanged(__.F_ItemCount); } }
        }

        /// <summary>
        /// GetPager filters on this exact value unless 9999 is passed, and GetItemList lists only
        /// rows where it is 0.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(20, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>
        /// Mapped as an unbounded text column; the length 2147483647 equals Int32.MaxValue.
        /// </summary>
        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(21, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// GetPager's "addtime" date range filters on this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(26, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// GetPager's "updatedate" date range filters on this column.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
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
        [BindColumn(29, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Maps a column name straight to its backing field. Names not listed fall through
                // to the base entity indexer.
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
                    case __.F_IsSystem: return _F_IsSystem;
                    case __.F_IsSystemConfig: return _F_IsSystemConfig;
                    case __.F_SystemConfigName: return _F_SystemConfigName;
                    case __.F_ItemCount: return _F_ItemCount;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SortOrder: return _F_SortOrder;
                    case __.F_Tags: return _F_Tags;
                    case __.F_Info: return _F_Info;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go to the backing fields without the OnPropertyChanging and
                // OnPropertyChanged calls the property setters make. A null value becomes 0,
                // false, DateTime.MinValue or an empty string through Convert, depending on the
                // target type.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid is the only column that uses a cast instead of Convert. A Guid must
                    // be passed boxed: a string throws InvalidCastException and null throws
                    // NullReferenceException.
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
                    case __.F_IsSystem: _F_IsSystem = Convert.ToBoolean(value); break;
                    case __.F_IsSystemConfig: _F_IsSystemConfig = Convert.ToBoolean(value); break;
                    case __.F_SystemConfigName: _F_SystemConfigName = Convert.ToString(value); break;
                    case __.F_ItemCount: _F_ItemCount = Convert.ToInt32(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_Tags: _F_Tags = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字典字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            /// <summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            /// <summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            /// <summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            /// <summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            /// <summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            /// <summary>内容附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            /// <summary>是否系统配置</summary>
            public static readonly Field F_IsSystem = FindByName(__.F_IsSystem);

            /// <summary>系统实体缓存</summary>
            public static readonly Field F_IsSystemConfig = FindByName(__.F_IsSystemConfig);

            /// <summary>系统缓存类名称</summary>
            public static readonly Field F_SystemConfigName = FindByName(__.F_SystemConfigName);

            /// <summary>字典项数量</summary>
            public static readonly Field F_ItemCount = FindByName(__.F_ItemCount);

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            /// <summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            /// <summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            /// <summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            /// <summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Looks up field metadata by column name in Meta.Table. The readonly fields above are
            /// set by this helper when the nested class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字典字段名称的快捷方式</summary>
        partial class __
        {
            /// <summary>
            /// These constants are the column names used as indexer switch labels, in change
            /// notifications and in field lookups. Each must match its BindColumn name exactly.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_Files = "F_Files";
            public const String F_IsSystem = "F_IsSystem";
            public const String F_IsSystemConfig = "F_IsSystemConfig";
            public const String F_SystemConfigName = "F_SystemConfigName";
            public const String F_ItemCount = "F_ItemCount";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_Tags = "F_Tags";
            public const String F_Info = "F_Info";
            public const String F_ViewNum = "F_ViewNum";
            public const String F_GuestBookNum = "F_GuestBookNum";
            public const String F_GoodNum = "F_GoodNum";
            public const String F_BadNum = "F_BadNum";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
