/*
 * Maps the T_Module table through the XCode entity base and adds static helpers that query and
 * update it. GetPager turns a T_ModuleParams object into an SQL WHERE fragment by appending
 * conditions joined with "and", then pages through FindAllByPage and can store the result in
 * CacheHelper. The ConfirmName overloads check whether a name exists, and the Change_* methods run
 * one UPDATE over a comma-separated id list after FilterIds keeps only the integers. The three
 * navigation properties load their related rows lazily and mark each load in the shared Dirtys
 * dictionary. The column properties, the string indexer and the nested _ and __ classes all work
 * from the same column names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using MelteLio.Common.Utils;


using MelteLio.Common.Expand;
using MelteLio.Entities;

using System.Web.UI;

namespace MelteLio.Entities
{
    /// <summary>系统模块</summary>
    [Serializable]
    [DataObject]
    [Description("系统模块")]
    [BindIndex("PK__T_Module__2C6EC723D301780D", true, "F_Id")]
    [BindTable("T_Module", Description = "系统模块", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Module : Entity<T_Module>, IT_Module
    {
        /// <summary>所属类别</summary>
        private T_Type _T_Type;

        /// <summary>添加人</summary>
        private T_User _T_AddUser;

        /// <summary>更新人</summary>
        private T_User _T_UpdateUser;
        /// <summary>
        /// Gets the category whose id is in F_TypeId. The lookup runs only for a row that has an id
        /// (F_Id &gt; 0), and only while Dirtys has no "T_Type" key. The key is set after the
        /// lookup even when it finds nothing, so a missing category is not fetched again on every
        /// read. The setter stores the value directly and sets no key.
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                // All three checks must hold. A new entity (F_Id 0) never triggers a lookup, and a
                // value set through the setter is returned as it is.
                if (this._T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Reads the backing field rather than the F_TypeId property. The lookup
                    // therefore uses whatever value is currently held, including one written
                    // through the indexer.
                    this._T_Type = T_Type.FindByF_Id(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }

        }
        /// <summary>
        /// Gets the user who added the row, by F_AddUserId. It follows the same pattern as T_Type
        /// but uses its own "T_AddUser" key in Dirtys, so each navigation property is tracked
        /// separately.
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                if (this._T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    this._T_AddUser = T_User.FindByF_Id(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }

        }
        /// <summary>
        /// Gets the user who last updated the row, by F_UpdateUserId. It uses the "T_UpdateUser"
        /// key in Dirtys to make sure the lookup runs at most once while that key is present.
        /// </summary>
        public T_User T_UpdateUser
        {
            get
            {
                if (this._T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    this._T_UpdateUser = T_User.FindByF_Id(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }

        }

        //分页分类数据
        public static T_ModulePager GetPager(T_ModuleParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The JSON of the whole parameter object goes into the cache key. Any two calls that
            // differ in any parameter value therefore get different keys.
            string paraStr = JsonConvert.SerializeObject(para);
            // The key is computed before any filter is appended to strWhere, so it reflects the
            // caller's raw inputs. Example: strWhere "", strOrder "F_Id desc", page 1, size 20
            // concatenate to "F_Id desc120", which is then JSON-quoted and appended to the SHA1 of
            // the prefix plus the parameter JSON.
            string cacheKey = EncryptHelper.Sha1EnCode("T_Module_List_" + paraStr) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time used to fill timeUse once the page has been loaded.
            DateTime dtBegil = System.DateTime.Now;
            {
                // F_NoneData adds the always-false condition 1<>1, so the query returns no rows.
                // Every other filter in the else branch is skipped.
                if (para.F_NoneData)
                {
                    // Each filter appends " and" only when strWhere already has text. The first
                    // condition therefore starts the fragment with no leading connector.
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                    strWhere = strWhere + " 1<>1 ";
                }
                else
                {
                    // Limits the rows to those added by F_PersonalUserId. The value is an integer
                    // placed into the SQL as text.
                    if (para.F_PersonalData)
                    {
                        if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                        strWhere = strWhere + " F_AddUserId=" + para.F_PersonalUserId;
                    }

                    // A category id of 0 means no category filter.
                    if (para.F_TypeId != 0)
                    {

                        // Every category whose F_Path contains the requested id as text is taken,
                        // so the chosen category and the categories under it are included.
                        List<T_Type> _list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "");
                        // Joins the matched category ids into a list. Example: categories 3, 7 and
                        // 9 give "3,7,9," and the trailing comma is then cut off to give "3,7,9".
                        string _typeids = "";
                        for (int i = 0; i < _list.Count; i++)
                        {
                            _typeids += _list[i].F_Id + ",";
                        }
                        if (_typeids.Length > 0) { _typeids = _typeids.Substring(0, _typeids.Length - 1); }
                        try
                        {
                            // If no category path matched, no condition is added at all, and the
                            // results are not narrowed by category.
                            if (!string.IsNullOrWhiteSpace(_typeids))
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and "; }
                                // A row matches when its main category is in the list, or when its
                                // F_TypeIds holds the requested id as a whole item. Wrapping the
                                // column in commas makes "2,5" become ",2,5,", which matches
                                // "%,5,%" but not the id 55. Only the requested id is checked in
                                // F_TypeIds, not the ids of its subcategories.
                                strWhere = strWhere + string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", _typeids, para.F_TypeId);
                            }

                        }
                        catch (Exception e)
                        {
                            // A failure here is logged and the query continues without the
                            // category condition.
                            Log4netHelper.Error(e.Message, e);
                        }
                    }

                    // -100 means no status filter. 100 is a grouped value that matches status 0 or
                    // 10, and any other number is matched exactly.
                    if (para.F_MarkStatus != -100)
                    {
                        if (para.F_MarkStatus == 100)
                        {
                            if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                            strWhere = strWhere + " (F_MarkStatus=0 or F_MarkStatus=10) ";
                        }
                        else
                        {
                            if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                            strWhere = strWhere + " F_MarkStatus=" + para.F_MarkStatus + " ";
                        }

                    }


                    // F_SearchType chooses one field to search. An unknown value falls through to
                    // default and adds no condition.
                    if (para.F_SearchType != "")
                    {
                        // Trim and ToLower make "Name", " NAME " and "name" all select the same
                        // case.
                        switch (para.F_SearchType.Trim().ToLower())
                        {
                            case "name":
                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    // Substring match on the trimmed name. Single quotes are
                                    // doubled so the text stays inside the SQL string literal, so
                                    // O'Neil becomes O''Neil.
                                    strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                                break;
                            case "markname":
                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    // Exact match on the trimmed mark name, with the same quote
                                    // doubling.
                                    strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                                break;
                            case "id":
                                // An id of 0 adds nothing, so searching by "id" without a value
                                // returns the unfiltered set.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    strWhere = strWhere + " F_Id=" + para.F_Id;
                                }
                                break;
                            case "guid":
                                if (para.F_Guid != "")
                                {

                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    // The value is put in quotes for comparison with the
                                    // uniqueidentifier column, and any single quote is doubled.
                                    strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    // F_SearchDateType picks which date column the begin and end bounds apply to.
                    // Unknown values add no date condition.
                    if (para.F_SearchDateType != "")
                    {
                        switch (para.F_SearchDateType.Trim().ToLower())
                        {
                            case "addtime":
                                // Each bound is optional and both are inclusive (>= and <=).
                                // Giving only F_DateBegin filters from that moment onward.
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    // The date is written in yyyy-MM-dd HH:mm:ss form inside
                                    // quotes. For example, noon on the first of a month is sent as
                                    // that day's date followed by 12:00:00.
                                    strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            case "updatedate":
                                // Same handling as addtime, applied to F_UpdateDate.
                                if (para.F_DateBegin != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    strWhere = strWhere + " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if (para.F_DateEnd != null)
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    strWhere = strWhere + " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            default:
                                break;
                        }
                    }

                    // The mark-name filter is applied whatever the search type is. With search
                    // type "markname" the same equality is appended twice, which does not narrow
                    // the results further.
                    if (!string.IsNullOrEmpty(para.F_MarkName))
                    {
                        if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                        strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                    }
                }
            }

            T_ModulePager _ret = new T_ModulePager();
            int _resultPage = 0;
            int _rowCount = 0;
            // Always true, so the query below runs whenever the cache returned nothing.
            bool _dataLoad = true;
            // The cache is only read when F_IsCache is set. A hit returns the stored pager as it
            // is, including the timeUse recorded when it was first built.
            if (para.F_IsCache)
            {
                var _ret_tmp = CacheHelper.Get(cacheKey) as T_ModulePager;
                if (_ret_tmp != null) { return _ret_tmp; }
            }
            if (_dataLoad)
            {
                // FindAllByPage returns the rows of the requested page and reports, through out
                // parameters, the total page count and the row count. These are copied into the
                // pager below.
                _ret.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out _resultPage, out _rowCount);
                _ret.resultPage = _resultPage; _ret.rowCount = _rowCount;
                _ret.currentPage = currentPage; _ret.pageSize = pageSize;
                // TimeSpan.Milliseconds is the millisecond part (0–999) of the elapsed time. An
                // elapsed time of 1.25 s gives 250, not 1250.
                _ret.timeUse = (DateTime.Now - dtBegil).Milliseconds;
                if (para.F_IsCache)
                {
                    // Stores the freshly built pager under the key computed at the start, for
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(cacheKey, _ret, ConfigHelper.cacheTime);
                }
            }
            return _ret;
        }
        /// <summary>
        /// Returns true when any row has exactly the trimmed name. Quotes are doubled before the
        /// name is placed in the SQL literal.
        /// </summary>
        public static bool ConfirmName(string name)
        {
            var _sql_exists = "select top 1 F_Id from T_Module where f_name='" + name.Trim().Replace("'", "''") + "'";
            var result_e = T_Module.Meta.DBO.Select(_sql_exists).Tables[0];
            if (result_e.Rows.Count > 0) { return true; }
            return false;
        }
        /// <summary>
        /// Overload for editing: the row with the given id is excluded. A record keeping its own
        /// name therefore does not count as a duplicate.
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            var _sql_exists = "select top 1 F_Id from T_Module where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" +  StringExpand.DefaultIsNullOrEmpty(id,0);
            var result_e = T_Module.Meta.DBO.Select(_sql_exists).Tables[0];
            if (result_e.Rows.Count > 0) { return true; }
            return false;
        }

        /// <summary>
        /// Checks for the name only among rows whose main category is classId. The same name under
        /// another category returns false.
        /// </summary>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            var _sql_exists = "select top 1 F_Id from T_Module where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId;
            var result_e = T_Module.Meta.DBO.Select(_sql_exists).Tables[0];
            if (result_e.Rows.Count > 0) { return true; }
            return false;
        }

        /// <summary>
        /// Sets the status of every listed row with one UPDATE. Null, blank or all-invalid id lists
        /// return without touching the database.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            // Removes any entry that is not an integer before the ids are placed in the IN list.
            // Example: "3, x,5" becomes "3,5".
            ids = FilterIds(ids);
            // Checked again because a list with no valid integers filters down to an empty string.
            // IN() with nothing inside it is not run.
            if (ids == "") { return; }
            string _sql = @"

update T_Module set f_markstatus={0} where f_id in({1})

";
            _sql = string.Format(_sql, markstatus, ids);
            Meta.DBO.Execute(_sql);
        }

        /// <summary>
        /// Moves every listed row to a new main category with one UPDATE. The id handling is the
        /// same as in Change_MarkStatus.
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            ids = FilterIds(ids);
            if (ids == "") { return; }
            string _sql = @"

update T_Module set f_typeid={0} where f_id in({1})

";
            _sql = string.Format(_sql, typeid, ids);
            Meta.DBO.Execute(_sql);
        }

        /// <summary>
        /// Replaces the comma-separated related-category text for every listed row.
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            ids = FilterIds(ids);
            if (ids == "") { return; }
            string _sql = @"

update T_Module set f_typeids='{0}' where f_id in({1})

";
            // A null typeids is stored as an empty string. Single quotes are doubled because the
            // value goes inside a quoted SQL literal.
            _sql = string.Format(_sql, (typeids ?? "").Replace("'", "''"), ids);
            Meta.DBO.Execute(_sql);
        }

        /// <summary>只保留逗号分隔的整数编号</summary>
        private static string FilterIds(string ids)
        {
            // Splits on commas and keeps every part that Int32.TryParse accepts, re-formatted from
            // the parsed number. Example: "12, 007,abc,,-3" gives "12,7,-3". Negative numbers and
            // duplicates are kept, and an input with no valid part returns "".
            var list = new List<string>();
            foreach (var item in ids.Split(','))
            {
                int id;
                if (Int32.TryParse(item.Trim(), out id)) { list.Add(id.ToString()); }
            }
            return string.Join(",", list);
        }

        /// <summary>
        /// Recomputes F_ItemCount for every module from T_ModuleFunctionRela and saves each one
        /// with its own Update call. The work grows with the size of the table.
        /// </summary>
        public static void ResetItemCount()
        {
            var ret = T_Module.FindAll();
            for (int i = 0; i < ret.Count; i++)
            {
                ret[i].F_ItemCount = T_ModuleFunctionRela.GetCountByModuleId(ret[i].F_Id);
                ret[i].Update();
            }
        }
        /// <summary>
        /// Builds dropdown items for modules with status 0. When isNeedMore is true, a first item
        /// with value "0" and the text 请选择 comes before the modules. Each module item uses the id
        /// as its value and the trimmed name as its text, in the order the database returns the
        /// rows.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            var olds = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                olds.Add(item);
            }
            var ret = T_Module.Meta.DBO.Select("select F_Id,F_Name from T_Module where F_MarkStatus=0")
                         .Tables[0];
            for (int i = 0; i < ret.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = ret.Rows[i]["F_Id"].ToString();
                item.Text = ret.Rows[i]["F_Name"].ToString().Trim();
                olds.Add(item);
            }
            return olds;
        }

        #region 验证数据
        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // No checks are added beyond those of the base entity.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展查询
        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Module FindByF_Id(Int32 f_id)
        {
            // Tables with 1000 or more rows are queried directly. Smaller tables are served from
            // the in-memory entity cache, which is loaded as a whole.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        private static String SearchWhere(String key)
        {
            // Passes null as the second argument, so only the key is given to SearchWhereByKeys.
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Every column property in this region follows one pattern. OnPropertyChanging is called
        /// first, and the value is stored and OnPropertyChanged raised only when that call returns
        /// true. BindColumn gives the column's position, name, description, default and SQL type.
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
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Stored in a uniqueidentifier column. GetPager's "guid" search compares it as quoted
        /// text.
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

        /// <summary>
        /// The main category. T_Type loads it, and GetPager's category filter and Change_Type read
        /// and write it.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Extra category ids as comma-separated text of up to 500 characters. GetPager matches an
        /// id as a whole item by wrapping the value in commas, and Change_Types writes it for many
        /// rows at once.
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

        /// <summary>
        /// The name that the ConfirmName overloads check for duplicates and that GetItemList shows
        /// as dropdown text. The name search matches it as a substring.
        /// </summary>
        private String _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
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
        [BindColumn(9, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
        }

        /// <summary>
        /// Defaults to 0 in the column definition. ResetItemCount sets it from
        /// T_ModuleFunctionRela.
        /// </summary>
        private Int32 _F_ItemCount;
        /// <summary>子项数量</summary>
        [DisplayName("子项数量")]
        [Description("子项数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_ItemCount", "子项数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_ItemCount
        {
            get { return _F_ItemCount; }
            set { if (OnPropertyChanging(__.F_ItemCount, value)) { _F_ItemCount = value; OnPropertyChanged(__.F_ItemCount); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(11, "F_Logo", "封面图", null, "nvarchar(500)", 0, 0, true)]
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
        [BindColumn(12, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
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
        [BindColumn(13, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// Status code. GetPager treats 100 as "0 or 10" and -100 as no filter, and GetItemList
        /// only lists rows with status 0.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Matched exactly by GetPager whenever F_MarkName is set on the parameters.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类</summary>
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(16, "F_Info", "内容", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(17, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging(__.F_Tags, value)) { _F_Tags = value; OnPropertyChanged(__.F_Tags); } }
        }

        /// <summary>
        /// Integer ordering value. The queries here never read it; ordering comes only from the
        /// strOrder the caller passes to GetPager.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
        }

        /// <summary>
        /// Id of the user who added the row. The personal-data filter uses it, and T_AddUser
        /// resolves it to a user.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// The column that the "addtime" date search bounds.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(20, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Id of the last updating user, resolved by T_UpdateUser.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        /// <summary>
        /// The column that the "updatedate" date search bounds.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(22, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Reads the backing fields by column name. Any other name is passed to the base
            // indexer, so extra values held by the base class stay reachable.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_SeoTitle : return _F_SeoTitle;
                    case __.F_SeoKeyWord : return _F_SeoKeyWord;
                    case __.F_SeoDescription : return _F_SeoDescription;
                    case __.F_Name : return _F_Name;
                    case __.F_SubTitle : return _F_SubTitle;
                    case __.F_ItemCount : return _F_ItemCount;
                    case __.F_Logo : return _F_Logo;
                    case __.F_Imgs : return _F_Imgs;
                    case __.F_Files : return _F_Files;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_Info : return _F_Info;
                    case __.F_Tags : return _F_Tags;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    default: return base[name];
                }
            }
            // Writes the backing fields directly, with no OnPropertyChanging or OnPropertyChanged
            // call, unlike the property setters. On null, Convert.ToInt32 gives 0,
            // Convert.ToString gives "" and Convert.ToDateTime gives DateTime.MinValue. The Guid
            // cast needs a boxed Guid; a string value throws InvalidCastException.
            set
            {
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SeoTitle : _F_SeoTitle = Convert.ToString(value); break;
                    case __.F_SeoKeyWord : _F_SeoKeyWord = Convert.ToString(value); break;
                    case __.F_SeoDescription : _F_SeoDescription = Convert.ToString(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_SubTitle : _F_SubTitle = Convert.ToString(value); break;
                    case __.F_ItemCount : _F_ItemCount = Convert.ToInt32(value); break;
                    case __.F_Logo : _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs : _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files : _F_Files = Convert.ToString(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_Tags : _F_Tags = Convert.ToString(value); break;
                    case __.F_SortOrder : _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId : _F_UpdateUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>SEO标题</summary>
            public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);

            ///<summary>SEO关键词</summary>
            public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);

            ///<summary>SEO描述</summary>
            public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);

            ///<summary>子项数量</summary>
            public static readonly Field F_ItemCount = FindByName(__.F_ItemCount);

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>内容相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>内容附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>内容标签</summary>
            public static readonly Field F_Tags = FindByName(__.F_Tags);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>
            /// Resolves each Field from the table metadata the first time the _ class is used. The
            /// names come from __, so the field lookups and the column names always match.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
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

            ///<summary>子项数量</summary>
            public const String F_ItemCount = "F_ItemCount";

            ///<summary>封面图</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>内容相册</summary>
            public const String F_Imgs = "F_Imgs";

            ///<summary>内容附件</summary>
            public const String F_Files = "F_Files";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>内容</summary>
            public const String F_Info = "F_Info";

            ///<summary>内容标签</summary>
            public const String F_Tags = "F_Tags";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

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
