/*
 * Maps the T_SystemGoodBad SQL Server table to an XCode entity and adds query helpers around it.
 * GetPager turns a T_SystemGoodBadParams object into SQL filter text appended to the caller's
 * where clause, runs a paged query, and can keep the resulting pager in CacheHelper under a key
 * built from the inputs. The name checks, the bulk status and type updates and the select-list
 * builder send their own SQL through Meta.Session.Dal, escaping text with SqlEscape and filtering
 * id lists with SafeIds. The related type and adding-user records load lazily on first access, and
 * a Dirtys entry records that each lookup has already run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>
    /// Binds the entity to table T_SystemGoodBad on connection MelteLio, with a unique primary-key
    /// index on F_Id.
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_SystemGoodBad", true, "F_Id")]
    [BindTable("T_SystemGoodBad", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_SystemGoodBad : Entity<T_SystemGoodBad>, IT_SystemGoodBad
    {
        #region 拓展属性
        /// <summary>
        /// Holds the loaded or assigned type record; JsonIgnore keeps it out of serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_Type _T_Type;
        [Newtonsoft.Json.JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // The lookup runs once per entity: after the first attempt the Dirtys entry stops
                // it from repeating, even when no type was found. An unsaved entity with F_Id 0
                // never triggers a lookup, so it returns only what was assigned.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly, so a lookup that runs after the
                    // field has changed uses the new value.
                    _T_Type = MelteLio.Entities.T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new view object on every read, passing through whatever T_Type returns,
                // null included.
                return new T_Type_Show(this.T_Type);
            }
        }

        /// <summary>
        /// Holds the loaded or assigned adding user.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private T_User _T_AddUser;
        [Newtonsoft.Json.JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same load-once rule as T_Type: it loads only for a saved entity and only the
                // first time, keyed by _F_AddUserId.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                return new T_User_Show(T_AddUser);
            }
        }
        #endregion

        #region 拓展查询

        /// <summary>
        /// 取得T_SystemGoodBad分页列表
        /// </summary>
        public static T_SystemGoodBadPager GetPager(T_SystemGoodBadParams para,string strWhere,string strOrder,int currentPage,int pageSize)
        { 
            //创建key值
            string key = "T_SystemGoodBad_List_" + EncryptHelper.Sha1EnCode(Newtonsoft.Json.JsonConvert.SerializeObject(para))+ Newtonsoft.Json.JsonConvert.SerializeObject(strWhere+ strOrder+currentPage.ToString()+ pageSize.ToString());

            // Taken before the where clause is built, so timeUse covers both clause building and
            // the database query.
            DateTime t1 = DateTime.Now;

            //获取操作
            if (para.F_NoneData)
            {
                // An always-false condition: the query still runs and pages, but it matches no
                // rows, and every other filter in para is skipped.
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)
                {
                    // Each added condition is prefixed with " and" only when earlier text exists;
                    // the fragment that follows starts with a space, which keeps the tokens apart.
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    // Restricts results to records added by para.F_PersonalUserId.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //分类
                if (para.F_TypeId != 0)
                {
                    // Matches every type whose F_Path holds the id, so the type and its children
                    // match.
                    List<T_Type> typelist = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ").ToList();

                    // Builds a comma-separated id list from the matched types, for example types 5
                    // and 12 give "5,12" once the trailing comma is removed.
                    string typeids = "";
                    for (int i = 0; i < typelist.Count; i++)
                    {
                        typeids += typelist[i].F_Id + ",";
                    }
                    if (typeids.Length > 0) { typeids = typeids.Substring(0, typeids.Length - 1); }

                    try
                    {
                        // When no type matches the path, no type condition is added and records of
                        // every type stay in the results.
                        if (!string.IsNullOrWhiteSpace(typeids)) {
                            if (strWhere.Trim() != "") { strWhere += " and "; }
                            // A record matches when its main type is the requested type or one of
                            // its children, or when F_TypeIds names the requested id itself.
                            // Wrapping F_TypeIds in commas lets the LIKE match whole ids only:
                            // "3,7" becomes ",3,7," which matches '%,7,%' but not '%,17,%'.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeids, para.F_TypeId);
                        }
                    }catch(Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }

                //状态
                if (para.F_MarkStatus != 9999)
                {
                    // 9999 is the params default and means no status filter; any other value, 0
                    // included, filters on an exact status.
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                //数据搜索
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and compared in lower case; an unrecognised value
                    // adds no condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Matches the name anywhere in F_Name; single quotes are doubled
                                // by SqlEscape so they stay inside the string literal.
                                strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // An exact match on the trimmed mark name.
                                strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // F_Id is an int, so it is written into the clause unquoted.
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;
                    }
                }

                //日期类
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                // Both bounds are inclusive and each is optional; dates are
                                // written in a fixed yyyy-MM-dd HH:mm:ss form, for example 2 March
                                // at 9:05 becomes "...-03-02 09:05:00".
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            // The table keeps no update date: a record is searched by the date it was added.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") { strWhere += " and"; }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                    }
                }

                //模块相关
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    // The module filters are independent of the search type and are combined with
                    // AND when both are set.
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId;
                }
                if (!string.IsNullOrEmpty(para.F_ModuleMarkName))
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_ModuleMarkName= '" + SqlEscape(para.F_ModuleMarkName.Trim()) + "' ";
                }
            }

            #region 执行操作

            // Starts from the pager's defaults, which are what a caller gets if the search block
            // does not fill it.
            T_SystemGoodBadPager set = new T_SystemGoodBadPager();
            int resultPage = 0;
            int rowCount = 0;
            bool IsNeedSearch = true;


            //读取缓存
            if (para.F_IsCache)
            {
                // The as cast yields null both when the key is absent and when the cached object
                // has another type; either case falls through to a fresh query.
                T_SystemGoodBadPager value = CacheHelper.Get(key) as T_SystemGoodBadPager;
                if (value != null)
                {
                    //已经缓存
                    set = value;
                    // A cached pager is returned unchanged, including the timeUse and page values
                    // recorded when it was first built.
                    return set;
                }
            }

            if (IsNeedSearch)
            {
                // strWhere and strOrder must not be null, since both are trimmed before this
                // point. FindAllByPage selects every column and reports the total page count and
                // total row count through the out parameters.
                set.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                set.resultPage = resultPage;
                set.rowCount = rowCount;
                set.currentPage = currentPage;
                set.pageSize = pageSize;

                DateTime t2 = DateTime.Now;

                // Whole milliseconds, truncated: an elapsed 35.7 ms is stored as 35.
                set.timeUse = (int)(t2 - t1).TotalMilliseconds;

                //创建缓存
                if (para.F_IsCache)
                {
                    // Only results from a real query are stored, kept for ConfigHelper.cacheTime;
                    // a cache hit is never written back.
                    CacheHelper.Insert(key, set, ConfigHelper.cacheTime);
                }
            }

            #endregion

            return set;
        }

        /// <summary>
        /// 检测名称---添加|更新
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // Returns true when any record already has the trimmed name, meaning the name is
            // taken.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_SystemGoodBad where f_name='" + SqlEscape(name.Trim()) + "'").Tables[0].Rows.Count > 0) { return true; }

            return false;
        }

        /// <summary>
        /// 检测名称---更新
        /// </summary>
        public static bool ConfirmName(string name,int id)
        {
            // Leaves out the record with the given id, so a record keeping its own name on update
            // does not count as a clash.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_SystemGoodBad where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0) { return true; }

            return false;
        }

        /// <summary>
        /// 检测名称---添加|更新
        /// </summary>
        public static bool ConfirmName_ClassId(int classId,string name)
        {
            // Checks for the name only among records whose main type is classId.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_SystemGoodBad where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0) { return true; }

            return false;
        }

        /// <summary>
        /// 更改状态
        /// </summary>
        public static void Change_MarkStatus(string ids,int markstatus)
        {
            // Reduces the id list to integers before it is placed in the SQL; when nothing valid
            // remains, no update runs.
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_SystemGoodBad set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int, so it goes into the statement unquoted.
            sql = string.Format(sql,markstatus,ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 更改类别
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_SystemGoodBad set f_typeid={0} where f_id in({1})

";
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 更改额外类别
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = SafeIds(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids)) { return; }

            string sql = @"

update T_SystemGoodBad set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored after quote doubling but is not checked for integers. GetPager
            // expects a plain comma-separated list: "3, 7" is stored as ",3, 7," in its match and
            // would not be found for id 7.
            sql = string.Format(sql, SqlEscape(typeids), ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 获取模型链表
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            //创建
            List<SelectListItem> listItem = new List<SelectListItem>();

            //默认项
            if (isNeedMore)
            {
                // The optional placeholder has value "0", which no saved record uses as its F_Id.
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                listItem.Add(item);
            }

            //查询
            DataTable dt = T_SystemGoodBad.Meta.Session.Dal.Select("select F_Id,F_Name from T_SystemGoodBad where F_MarkStatus=0").Tables[0];

            //循环
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                listItem.Add(item);
            }

            return listItem;
        }

        /// <summary>
        /// 转义SQL字符串
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the text stays inside a quoted SQL literal, for example
            // it's becomes it''s; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 过滤Id列表，只保留整数
        /// </summary>
        private static string SafeIds(string ids)
        {
            // Splits on commas and keeps only parts that parse as int, written back in canonical
            // form. For example " 4,abc,,007" gives "4,7"; null or text with no valid ids gives an
            // empty string.
            List<string> list = new List<string>();
            foreach (string part in (ids ?? "").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id)) { list.Add(id.ToString()); }
            }
            return string.Join(",", list);
        }

        #endregion
        #region 基础方法
        /// <summary>
        /// 检测额外属性----添加|更新
        /// </summary>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own beyond the base entity validation.
            base.Valid(isNew);
        }

        /// <summary>
        /// 根据Key查询一个实例
        ///</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public new static T_SystemGoodBad FindByID(int id)
        {
            // Finds by the F_Id column name; new hides the base method of the same name.
            return Find(__.F_Id, id);
        }

        /// <summary>
        /// 根据Key查询一个实例
        ///</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemGoodBad FindByID_Cache(int id)
        {
            // With 1,000 or more rows the per-id single-entity cache is used; below that, the
            // whole-table cache is searched for the matching F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            else
                return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion
        /// <summary>
        /// 高效查询方法
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static String SearchWhere(string key)
        {
            // Passes null as the second argument to SearchWhereByKeys.
            return SearchWhereByKeys(key, null);
        }

        #region 属性
        private int _F_Id;
        /// <summary>
        /// Id
        ///</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // The setter pattern used by every column property: the value is stored only when
            // OnPropertyChanging allows it, and OnPropertyChanged is raised afterwards. The
            // indexer below writes the fields directly and bypasses this.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Guid _F_Guid;
        /// <summary>
        /// Guid
        ///</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        private int _F_TypeId;
        /// <summary>
        /// 分类
        ///</summary>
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
        /// Nullable comma-separated list of extra type ids; GetPager and Change_Types depend on
        /// that format.
        /// </summary>
        private string _F_TypeIds;
        /// <summary>
        /// 相关分类
        ///</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual string F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        private string _F_Name;
        /// <summary>
        /// 名称
        ///</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// Status 0 is the only value GetItemList lists; 9999 is used by GetPager as "no filter".
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>
        /// 状态
        ///</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        private string _F_MarkName;
        /// <summary>
        /// 扩展分类标识
        ///</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(7, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private string _F_ModuleMarkName;
        /// <summary>
        /// 模块扩展分类标识
        ///</summary>
        [DisplayName("模块扩展分类标识")]
        [Description("模块扩展分类标识")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_ModuleMarkName", "模块扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging("F_ModuleMarkName", value)) { _F_ModuleMarkName = value; OnPropertyChanged("F_ModuleMarkName"); } }
        }

        private int _F_ModuleInfoId;
        /// <summary>
        /// 模块信息Id
        ///</summary>
        [DisplayName("模块信息Id")]
        [Description("模块信息Id")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_ModuleInfoId", "模块信息Id", null, "int", 10, 0, false)]
        public virtual int F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging("F_ModuleInfoId", value)) { _F_ModuleInfoId = value; OnPropertyChanged("F_ModuleInfoId"); } }
        }

        private Guid _F_ModuleInfoGuid;
        /// <summary>
        /// 模块信息Guid
        ///</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(10, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging("F_ModuleInfoGuid", value)) { _F_ModuleInfoGuid = value; OnPropertyChanged("F_ModuleInfoGuid"); } }
        }

        private string _F_Ip;
        [DisplayName("F_Ip")]
        [Description("")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "F_Ip", "", null, "nvarchar(50)", 0, 0, true)]
        public virtual string F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging("F_Ip", value)) { _F_Ip = value; OnPropertyChanged("F_Ip"); } }
        }

        /// <summary>
        /// Both date search types in GetPager filter on this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>
        /// 添加日期
        ///</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(12, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Drives both the personal-data filter in GetPager and the lazy T_AddUser lookup.
        /// </summary>
        private int _F_AddUserId;
        /// <summary>
        /// 添加人
        ///</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private string _F_AddUserName;
        /// <summary>
        /// 添加人
        ///</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_AddUserName", "添加人", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_AddUserName
        {
            get { return _F_AddUserName; }
            set { if (OnPropertyChanging("F_AddUserName", value)) { _F_AddUserName = value; OnPropertyChanged("F_AddUserName"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值
        ///</summary>
        public override Object this[String name]
        {
            get
            {
                // Returns the backing fields directly; any name not listed here goes to the base
                // entity indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_TypeIds": return _F_TypeIds;
                    case "F_Name": return _F_Name;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_MarkName": return _F_MarkName;
                    case "F_ModuleMarkName": return _F_ModuleMarkName;
                    case "F_ModuleInfoId": return _F_ModuleInfoId;
                    case "F_ModuleInfoGuid": return _F_ModuleInfoGuid;
                    case "F_Ip": return _F_Ip;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_AddUserName": return _F_AddUserName;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Writes fields without raising change events. Convert.ToInt32 and
                    // Convert.ToString turn null into 0 and an empty string.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // The Guid columns need an actual Guid: a null or string value makes the cast
                    // throw.
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "F_TypeIds": _F_TypeIds = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_ModuleMarkName": _F_ModuleMarkName = Convert.ToString(value); break;
                    case "F_ModuleInfoId": _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case "F_ModuleInfoGuid": _F_ModuleInfoGuid = (Guid)value; break;
                    case "F_Ip": _F_Ip = Convert.ToString(value); break;
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_AddUserName": _F_AddUserName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得字段信息的快捷方式
        ///</summary>
        public class _
        {
            /// <summary>
            /// Field metadata resolved from the table mapping when this class is first used, for
            /// building typed conditions.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            public static readonly Field F_Guid = FindByName("F_Guid");
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");
            public static readonly Field F_Name = FindByName("F_Name");
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            public static readonly Field F_ModuleMarkName = FindByName("F_ModuleMarkName");
            public static readonly Field F_ModuleInfoId = FindByName("F_ModuleInfoId");
            public static readonly Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");
            public static readonly Field F_Ip = FindByName("F_Ip");
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            public static readonly Field F_AddUserName = FindByName("F_AddUserName");

            /// <summary>
            /// Looks up a column by name in the entity's table metadata.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>
        /// 取得字段名称的快捷方式
        ///</summary>
        private class __
        {
            /// <summary>
            /// Plain column-name constants; FindByID uses F_Id from here.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_Name = "F_Name";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_MarkName = "F_MarkName";
            public const String F_ModuleMarkName = "F_ModuleMarkName";
            public const String F_ModuleInfoId = "F_ModuleInfoId";
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const String F_Ip = "F_Ip";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_AddUserName = "F_AddUserName";
        }
        #endregion
    }
}
