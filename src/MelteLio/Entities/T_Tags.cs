/*
 * Maps the T_Tags table to an entity with lazily loaded links to its type and its add and update
 * users, plus raw SQL helpers for tag lists, name checks and batch updates. GetPager is the main
 * path: it starts from the caller's where text, appends conditions drawn from a T_TagsParams
 * object, optionally returns a cached pager, and otherwise runs FindAllByPage and stores the
 * result under a key derived from the inputs. The name checks and batch updates send SQL text
 * through Meta.Session.Dal directly, with quoted values passed through SqlEscape and id lists
 * through SqlIdList. The typed properties and the string indexer both read and write the same
 * backing fields, keyed by the constants in the nested __ class.
 */
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities {

    /// <summary>内容标签</summary>
    [Serializable]
    [DataObject]
    [Description("内容标签")]
    [BindIndex("PK_T_Tags", true, "F_Id")]
    [BindTable("T_Tags", Description = "内容标签", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Tags : Entity<T_Tags>, IT_Tags
    {
        #region
        /// <summary>
        /// The related type is cached per instance; NonSerialized and JsonIgnore keep it out of
        /// binary and JSON output, where T_Type_Show is emitted instead.
        /// </summary>
        [NonSerialized, JsonIgnore] private T_Type _T_Type;
        /// <summary>
        /// 类别
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs at most once per instance: the "T_Type" key is written to Dirtys
                // after it, so a type that is not found stays null without another query. An
                // unsaved entity with F_Id 0 never looks up its type.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // The backing field _F_TypeId is read directly; a later change to F_TypeId
                    // does not reload a type already read.
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning does not touch Dirtys, so setting null before the first read still lets
            // that read query the database.
            set { _T_Type = value; }
        }
        /// <summary>
        /// （前台显示类别）
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            // A new wrapper is built on every access, and building it triggers the lazy T_Type
            // lookup above.
            get { return new T_Type_Show(this.T_Type); }
        }
        [NonSerialized, JsonIgnore] private T_User _T_AddUser;
        /// <summary>
        /// 添加用户
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // The same once-only lookup as T_Type, marked by the "T_AddUser" key and driven by
                // _F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        /// <summary>
        /// （前台显示添加用户）
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            // Each read builds a fresh wrapper around T_AddUser, so the first read loads the add
            // user.
            get { return new T_User_Show(this.T_AddUser); }
        }
        [NonSerialized, JsonIgnore] private T_User _T_UpdateUser;
        /// <summary>
        /// 修改用户
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // The same once-only lookup, marked by "T_UpdateUser" and driven by
                // _F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }
        /// <summary>
        /// （前台显示修改用户）
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            // Each read builds a fresh wrapper around T_UpdateUser, loading the update user on
            // first use.
            get { return new T_User_Show(this.T_UpdateUser); }
        }
        #endregion

        #region 扩展查询

        /// <summary>
        /// 分页获取列表
        /// </summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_TagsPager GetPager(
            T_TagsParams para,
            string strWhere,
            string strOrder,
            int currentPage,
            int pageSize
            )
        {
            {
                //该查询缓存key
                string strCacheKey = EncryptHelper.Sha1EnCode("T_Tags_List_" + JsonConvert.SerializeObject(para)) +
                    JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());


                // The start time feeds the timeUse value stored on the pager after the page query.
                DateTime dtStart = DateTime.Now;
                #region//默认为空的查询条件
                //执行查询逻辑
                if (para.F_NoneData)
                    {
                        // Every appended condition is joined with " and" only when strWhere
                        // already holds text, so a blank caller filter yields no leading "and".
                        // The condition " 1<>1 " matches no row, so the page query still runs but
                        // returns no data.
                        if (strWhere.Trim() != "") strWhere += " and";
                        strWhere += " 1<>1 ";
                    }
                else
                {
                    #region  待定条件

                    // Restricts the page to rows added by para.F_PersonalUserId when personal data
                    // is asked for.
                    if (para.F_PersonalData)
                    {
                        if (strWhere.Trim() != "") strWhere += " and";
                        strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                    }
                    // A nonzero F_TypeId widens the filter to every type whose F_Path contains the
                    // comma-wrapped number returned by T_Type.GetFullNumber, plus tags that list
                    // the type in F_TypeIds.
                    if (para.F_TypeId != 0)
                    {
                        // FindAll with 0 and 0 as start and count loads all matching types in one
                        // query.
                        List<T_Type> CurrentList = T_Type
                                .FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                        string rootid = "";
                        for (int i = 0; i < CurrentList.Count; i++)
                        {
                            // The ids are joined into a comma list: types 3, 7 and 9 give "3,7,9,"
                            // before trimming.
                            rootid += CurrentList[i].F_Id + ",";
                        }
                        if (rootid.Length > 0)
                            rootid = rootid.Substring(0, rootid.Length - 1);
                        try
                        {
                            if (!string.IsNullOrWhiteSpace(rootid))
                            {
                                if (strWhere.Trim() != "") strWhere += " and ";
                                // Wrapping F_TypeIds in commas makes the LIKE match whole list
                                // items only. With F_TypeId 5, a stored "5,12" becomes ",5,12,"
                                // and matches ",5,", while "15" becomes ",15," and does not.
                                strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", rootid, para.F_TypeId.ToString());//获取当前类下的所有类。
                            }
                        }
                        catch (Exception e)
                        { Log4netHelper.Error(e.Message, e); }
                    }
                    // The value 9999 turns this filter off; any other value keeps only rows with
                    // exactly that F_MarkStatus.
                    if (para.F_MarkStatus != 9999)
                    {
                        if (strWhere.Trim() != "") strWhere += " and";
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                    }
                    #endregion

                    #region 条件查询
                    // The search type is trimmed and lower-cased, so "Name " and "name" pick the
                    // same case. An unknown type adds nothing.
                    if (para.F_SearchType != "")
                    {
                        switch (para.F_SearchType.Trim().ToLower())
                        {
                            // The name search matches anywhere in F_Name: a trimmed input of
                            // "news" becomes F_Name like '%news%'.
                            case "name": { if (!string.IsNullOrEmpty(para.F_Name)) { if (strWhere.Trim() != "") strWhere += " and"; strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' "; } break; }
                            // The mark name must match exactly after trimming, unlike the partial
                            // match on F_Name.
                            case "markname": { if (!string.IsNullOrEmpty(para.F_MarkName)) { if (strWhere.Trim() != "") strWhere += " and"; strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' "; } break; }
                            // An id of 0 adds no condition, so every row stays in the result.
                            case "id": { if (para.F_Id != 0) { if (strWhere.Trim() != "") strWhere += " and"; strWhere += " F_Id=" + para.F_Id; } break; }
                            // An empty guid string adds no condition; any other text is compared
                            // to F_Guid as a quoted literal.
                            case "guid": { if (para.F_Guid != "") { if (strWhere.Trim() != "") strWhere += " and"; strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' "; } break; }
                            default: break;
                        }
                    }
                    // The date type picks which column the range applies to; each bound is added
                    // only when it is set.
                    if (para.F_SearchDateType != "")
                    {
                        switch (para.F_SearchDateType.Trim().ToLower())
                        {
                            case "addtime":
                                {
                                    if (para.F_DateBegin != null)
                                    {
                                        if (strWhere.Trim() != "") strWhere += " and";
                                        // Both bounds are inclusive and sent as "yyyy-MM-dd
                                        // HH:mm:ss" text, so an end of 2020-01-31 00:00:00 leaves
                                        // out rows later on that day.
                                        strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                    }
                                    if (para.F_DateEnd != null)
                                    {
                                        if (strWhere.Trim() != "") strWhere += " and";
                                        strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                    }
                                } break;
                            // The same inclusive range as addtime, applied to F_UpdateDate instead
                            // of F_AddDate.
                            case "updatedate":
                                {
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
                                } break;
                            default: break;
                        }
                    }
                    #endregion
                }
                #endregion

                T_TagsPager pager = new T_TagsPager();
                int resultPage = 0;
                int rowCount = 0;

                // The flag is fixed to true, so the block below runs on every call that reaches
                // it.
                bool isNeedCallFindAllByPage = true;
                if (isNeedCallFindAllByPage)
                {
                    #region 执行分页查询
                    // With caching on, a stored pager for the same key is returned before any page
                    // query, carrying the timeUse and row counts of the query that first filled
                    // it.
                    if (para.F_IsCache)
                    {
                        T_TagsPager pagerCache = CacheHelper.Get(strCacheKey) as T_TagsPager;
                        if (pagerCache != null)
                        {
                            return pagerCache;
                        }

                    }
                    
                    // strOrder is trimmed, so a null strOrder throws here. resultPage and rowCount
                    // are filled by FindAllByPage through out parameters.
                    pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                    //参数也包括页数基本信息。
                    pager.resultPage = resultPage;
                    pager.rowCount = rowCount;
                    pager.currentPage = currentPage;
                    pager.pageSize = pageSize;
                    // TimeSpan.Milliseconds gives only the millisecond part of the elapsed time,
                    // from 0 to 999.
                    pager.timeUse = (DateTime.Now - dtStart).Milliseconds;

                    #region httpcontext缓存
                        // Only a freshly built pager is stored, under the key computed before any
                        // condition was appended, for ConfigHelper.cacheTime.
                        if (para.F_IsCache)
                        {
                            //把查询结果存进缓存中，以便下次查询直接提取。
                            CacheHelper.Insert(strCacheKey, pager, ConfigHelper.cacheTime);
                        }
                        #endregion
                    #endregion
                }
                
                // The pager is returned with or without caching; the F_IsCache branch only adds
                // the store step.
                return pager;
            }
        }

        /// <summary>
        /// 确认名称的唯一性
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>true已存在，false不存在</returns>
        public static bool ConfirmName(string name)
        {
            // The name is trimmed and its quotes doubled before it is placed in the SQL; a null
            // name throws before any query is sent. Any one matching row is enough, so "top 1"
            // limits the read.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_Tags where f_name='" + SqlEscape(name.Trim()) + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                // True means another tag already uses the name, in any type.
                return true;
            }
            return false;
        }
        /// <summary>
        /// 确认名称的唯一性
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>true已被占用，false不存在</returns>
        public static bool ConfirmName(string name, int id)
        {
            // The row with the given id is excluded, so a tag being edited does not clash with its
            // own current name.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_Tags where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0) + "");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 确认名称的唯一性
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>true已被占用，false不存在</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The name check is limited to tags whose F_TypeId equals classId, so the same name
            // may exist under different types.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_Tags where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId + "");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量修改状态
        /// </summary>
        /// <param name="ids"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Only whole-number tokens survive: "3, x,5," becomes "3,5", so the IN list holds
            // integers only.
            ids = SqlIdList(ids.DefaultIsNullOrEmpty(""));
            // When no valid id remains, nothing is executed, which also keeps an empty "in()" out
            // of the SQL.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var str = @"

update T_Tags set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so the formatted SQL holds only digits for both placeholders.
            str = string.Format(str, markstatus, ids);
            // The update runs straight through the data layer; this method does not load entities
            // or touch the entity cache.
            Meta.Session.Dal.Execute(str);
        }

        /// <summary>
        /// 类别
        /// </summary>
        /// <param name="ids">序号</param>
        public static void Change_Type(string ids, int typeid)
        {
            // The same id filtering as Change_MarkStatus applies before the type update.
            ids = SqlIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var str = @"

update T_Tags set f_typeid={0} where f_id in({1})

";
            // Every listed tag gets the same F_TypeId in one statement.
            str = string.Format(str, typeid, ids);
            Meta.Session.Dal.Execute(str);
        }
        /// <summary>
        /// 关联类别
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            // The same id filtering guards the update of the related type list.
            ids = SqlIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            var str = @"

update T_Tags set f_typeids='{0}' where f_id in({1})

";
            // typeids is escaped and stored as quoted text in F_TypeIds, the comma list that
            // GetPager searches with its comma-wrapped LIKE.
            str = string.Format(str, SqlEscape(typeids), ids);
            Meta.Session.Dal.Execute(str);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Each single quote is doubled, so it's becomes it''s; a null input is returned as
            // null.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 只保留整数序号
        /// </summary>
        private static string SqlIdList(string ids)
        {
            int n;
            // Tokens are trimmed and kept only when int.TryParse accepts them, so "-3" stays while
            // "" and "3.5" are dropped.
            return string.Join(",", ids.Split(',').Select(s => s.Trim()).Where(s => int.TryParse(s, out n)));
        }
        #endregion

        #region 扩展操作
        /// <summary>
        /// 获取下拉选项列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> itemLst = new List<SelectListItem>();
            // When asked, a first item with value "0" is added ahead of the real tags.
            if (isNeedMore)
            {
                var newitem = new SelectListItem();
                newitem.Value = "0";
                newitem.Text = "请选择";
                itemLst.Add(newitem);
            }

            // Only tags whose F_MarkStatus is 0 are listed; the query has no ORDER BY, so items
            // come in the order the database returns.
            var dt = T_Tags.Meta.Session.Dal.Select("select F_Id,F_Name from T_Tags where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display, while the value keeps the raw F_Id text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                itemLst.Add(item);
            }
            return itemLst;

        }
        #endregion

        #region 扩展属性
        #endregion
        public override void Valid(Boolean isNew)
        {
            // No checks of its own are added here; validation is left to the base entity.
            base.Valid(isNew);
        }
        #region 扩展方法
        #endregion
        #region 扩展查询
        /// <summary>
        /// 根据序号查找
        /// </summary>
        /// <param name="id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Tags FindByID(Int32 id)
        {
            // Find queries by F_Id and returns null when no row matches.
            return Find(_.F_Id, id);
        }
        /// <summary>
        /// Same result as FindByID under the F_Id-style name used by other entities' lookups.
        /// </summary>
        public static T_Tags FindByF_Id(Int32 id) { return FindByID(id); }
        /// <summary>
        /// 根据序号查找
        /// </summary>
        /// <param name="id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Tags FindByID_Cache(Int32 id)
        {
            //记录数小于1000。
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            // For smaller tables the whole-table cache is searched with a predicate, returning
            // null when no cached tag has the id.
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        static String SearchWhere(String key)
        {
            // The key is passed on unchanged to SearchWhereByKeys.
            return SearchWhereByKeys(key);
        }
        #endregion

        #region 属性
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored only when OnPropertyChanging returns true; OnPropertyChanged
            // then marks the field as changed.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            // Column default newid() gives rows inserted without a value a new identifier.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Holds the comma list of related type ids written by Change_Types and matched by
        /// GetPager.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>关联类别</summary>
        [DisplayName("关联类别")]
        [Description("关联类别")]
        [DataObjectField(false, false, true, 1500)]
        [BindColumn(4, "F_TypeIds", "关联类别", "", "nvarchar(1500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(100)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键字</summary>
        [DisplayName("SEO关键字")]
        [Description("SEO关键字")]
        [DataObjectField(false, false, true, 300)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键字", "", "nvarchar(300)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
        }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
        }

        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(8, "F_Name", "名称", "", "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "F_SubTitle", "副标题", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(10, "F_Logo", "封面图", "", "nvarchar(500)", 0, 0, true)]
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

        private String _F_KeyWords;
        /// <summary>匹配的关键词组</summary>
        [DisplayName("匹配的关键词组")]
        [Description("匹配的关键词组")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(13, "F_KeyWords", "匹配的关键词组", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_KeyWords
        {
            get { return _F_KeyWords; }
            set { if (OnPropertyChanging(__.F_KeyWords, value)) { _F_KeyWords = value; OnPropertyChanged(__.F_KeyWords); } }
        }

        /// <summary>
        /// GetPager filters this column, GetItemList lists only rows where it is 0, and
        /// Change_MarkStatus sets it in bulk.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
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
        [BindColumn(15, "F_MarkName", "扩展分类标识", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(16, "F_SortOrder", "排序", "0", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        private String _F_Info;
        /// <summary>详细说明</summary>
        [DisplayName("详细说明")]
        [Description("详细说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(17, "F_Info", "详细说明", "", "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(18, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(19, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(20, "F_GoodNum", "点赞次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(21, "F_BadNum", "差评次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// The column defaults to 1, and T_AddUser loads the user with this id.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_AddUserId", "添加人", "1", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(24, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// The column defaults to 1, and T_UpdateUser loads the user with this id.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_UpdateUserId", "更新人", "1", "int", 10, 0, false)]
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
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Backing fields are returned without going through the property getters; unlisted
                // names fall to the base indexer.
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
                    case __.F_KeyWords: return _F_KeyWords;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_SortOrder: return _F_SortOrder;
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
                // Backing fields are written without change notification, so values set here are
                // not reported as changed. Convert turns null into 0, null text or
                // DateTime.MinValue.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // F_Guid is unboxed rather than converted, so a null value throws
                    // NullReferenceException and a string throws InvalidCastException.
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
                    case __.F_KeyWords: _F_KeyWords = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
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
        /// <summary>取得内容标签字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each field is resolved by name from the table metadata when the class is first used;
            /// each name must match a BindColumn above.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
            public static readonly Field F_Logo = FindByName(__.F_Logo);
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);
            public static readonly Field F_Files = FindByName(__.F_Files);
            public static readonly Field F_KeyWords = FindByName(__.F_KeyWords);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得内容标签字段名称的快捷方式</summary>
        class __
        {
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
            public const String F_KeyWords = "F_KeyWords";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_SortOrder = "F_SortOrder";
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
