/*
 * Maps a favorites table to an XCode entity and adds static helpers that build SQL text by hand
 * for paging, name checks and batch updates. GetPager turns a T_BaseFavoriteParams into a where
 * clause, appending one condition at a time, then fetches a page into a T_BaseFavoritePager,
 * optionally reading and writing a cache keyed by a hash of the inputs. Batch updates pass id
 * lists through SafeIds and free text through SqlText before formatting them into statements. The
 * category and adding user are loaded lazily on first read. The nested _ and __ classes supply the
 * field objects and column-name constants shared by the properties, the indexer and FindByF_Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Expand;
using Newtonsoft.Json;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// 收藏
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("收藏")]
    [BindIndex("PK_T_BaseFavorite", true, "F_Id")]
    [BindTable("T_BaseFavorite", Description = "收藏", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_BaseFavorite : Entity<T_BaseFavorite>, IT_BaseFavorite
    {
            /// <summary>
            /// Backing field for the lazily loaded category; it stays null until the getter runs
            /// its lookup or a caller assigns a value.
            /// </summary>
            private T_Type _T_Type;
            /// <summary>分类</summary>
            public T_Type T_Type
            {
                get
                {
                    // The lookup runs at most once per instance: it needs a saved row (F_Id above
                    // 0), and the "T_Type" key written into Dirtys on the first attempt stops a
                    // repeat even when FindByF_Id returned null.
                    if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                    {
                        // Reads the raw field _F_TypeId at the time of the first read, so a later
                        // change to F_TypeId does not reload this object.
                        _T_Type = T_Type.FindByF_Id(_F_TypeId);
                        Dirtys["T_Type"] = true;
                    }
                    return _T_Type;
                }
                set
                {
                    // Assigning only replaces the cached object; it neither changes F_TypeId nor
                    // touches the Dirtys key.
                    _T_Type = value;
                }
            }

            private T_User _T_AddUser;
            /// <summary>添加人</summary>
            public T_User T_AddUser
            {
                get
                {
                    // Same once-only rule as T_Type, flagged by the "T_AddUser" key and loaded
                    // from _F_AddUserId.
                    if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                    {
                        _T_AddUser = T_User.FindByF_Id(_F_AddUserId);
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
        /// 获取分页列表计算
        /// </summary>
        /// <param name="para">传入参数</param>
        /// <param name="strWhere">strWhere</param>
        /// <param name="strOrder">排序</param>
        /// <param name="currentPage">当前页数</param>
        /// <param name="pageSize">分页大小</param>
        /// <returns>分页对象</returns>
        public static T_BaseFavoritePager GetPager(T_BaseFavoriteParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is the SHA-1 of the prefix plus the JSON of para, followed by the JSON
            // of one concatenated string; for an empty strWhere, strOrder "F_Id desc", page 2 and
            // size 20 that string is "F_Id desc220". It is computed before any condition is
            // appended, so it reflects the caller's strWhere only.
            string cacheName = MelteLio.Common.Utils.EncryptHelper.Sha1EnCode("T_BaseFavorite_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for timeUse; the measured span covers building the where clause as well
            // as the query.
            DateTime dt1 = DateTime.Now;

            #region 判断查询条件

            // F_NoneData takes precedence: "1<>1" matches no row, and the else branch holding
            // every other filter is skipped entirely.
            if (para.F_NoneData)
            {
                // Join rule repeated by each condition below: " and" is added only when something
                // precedes, so an empty strWhere becomes just " 1<>1 ".
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    // F_PersonalUserId is an int and is inserted unquoted, e.g. " F_AddUserId=12".
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                if (para.F_TypeId != 0)
                {
                    // Finds every T_Type whose F_Path contains the value from GetFullNumber
                    // between commas, with no paging limit (0, 0), so all matching types are
                    // returned.
                    List<T_Type> list = Entity<T_Type>.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    string ids = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        ids += list[i].F_Id + ",";
                    }

                    if (ids.Length > 0)
                    {
                        // Drops the trailing comma left by the loop, e.g. "3,7,9," becomes
                        // "3,7,9".
                        ids = ids.Substring(0, ids.Length - 1);
                    }


                    try
                    {
                        // When no type matched, no clause is added at all, so the category filter
                        // is dropped instead of narrowing the result to nothing.
                        if (!string.IsNullOrWhiteSpace(ids))
                        {
                            if (strWhere.Trim() != "")
                                strWhere += " and ";
                            // With ids "3,7,9" and F_TypeId 5 this yields "( F_TypeId in(3,7,9) or
                            // (','+F_TypeIds+',') like '%,5,%')"; wrapping F_TypeIds in commas
                            // lets its first and last entries match, e.g. "5,8" becomes ",5,8,".
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId);

                        }
                    }
                    catch (Exception exp)
                    {

                        // A failure here is logged and the query continues without the category
                        // clause.
                        MelteLio.Common.Utils.Log4netHelper.Error(exp.Message, exp);
                    }
                }



                // -100 is the default set by T_BaseFavoriteParams and means no status filter.
                if (para.F_MarkStatus != -100)
                {
                    // The value 100 widens the filter to two statuses, 0 and 10; any other value
                    // is matched exactly.
                    if (para.F_MarkStatus == 100)
                    {

                        if (strWhere.Trim() != "")
                            strWhere += " and";
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "")
                            strWhere += " and";
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                    }
                }


                //查询模式
                if (para.F_SearchType != "")
                {

                    // F_SearchType must not be null, since Trim would throw; the params
                    // constructor sets it to "". Any value other than the four cases adds no
                    // condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // The trimmed name is escaped and matched anywhere in F_Name, e.g.
                                // "a'b" becomes like '%a''b%'.
                                strWhere += " F_Name like '%" + SqlText(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Unlike the name search, the mark name must match exactly.
                                strWhere += " F_MarkName= '" + SqlText(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
                            // An F_Id of 0 counts as not given, so "id" mode with no id adds
                            // nothing.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            // The guid arrives as a string and is compared to F_Guid as quoted
                            // text.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Guid='" + SqlText(para.F_Guid) + "' ";
                            }
                            break;
                        default:
                            break;
                    }

                }

                //查询日期
                if (para.F_SearchDateType != "")
                {
                    // Both modes filter on F_AddDate; F_DateBegin and F_DateEnd are applied
                    // independently, so either alone gives an open-ended range.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // The bound is written as 24-hour text to the second and is
                                // inclusive (>=), as is the end bound (<=).
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            // The table keeps no update date: a record is searched by the date it was added.
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        default:
                            break;
                    }

                }

                // An id of 0 means no module filter.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
                }

                // The module guid is a string here and is compared as escaped quoted text.
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ModuleInfoGuid='" + SqlText(para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("")) + "' ";
                }

          
                // An empty module name means no filter; a non-empty one must match exactly.
                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ModuleMarkName='" + SqlText(para.F_ModuleMarkName.DefaultIsNullOrEmpty("")) + "' ";
                }

            }
            #endregion

            T_BaseFavoritePager pager = new T_BaseFavoritePager();
            int count = 0;
            int mPageCount = 0;
            bool result = true;
            // On a cache hit the stored pager is returned as it is, including the timeUse measured
            // when it was first built; the where clause built above is not used.
            if (para.F_IsCache)
            {
                T_BaseFavoritePager cachePager = MelteLio.Common.Utils.CacheHelper.Get(cacheName) as T_BaseFavoritePager;
                if (cachePager != null)
                    return cachePager;
            }

            if (result)
            {
                // Selects all columns with the trimmed order text; the two out values fill count
                // and mPageCount.
                pager.Data = T_BaseFavorite.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out count, out mPageCount);
                pager.resultPage = count;
                // The first out value goes to resultPage and the second to rowCount.
                pager.rowCount = mPageCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Elapsed milliseconds since dt1, truncated to int.
                pager.timeUse = (int)(DateTime.Now - dt1).TotalMilliseconds;
                if (para.F_IsCache)
                {
                    // Only a freshly queried pager is stored, under the same key read above, for
                    // ConfigHelper.cacheTime.
                    MelteLio.Common.Utils.CacheHelper.Insert(cacheName, pager, MelteLio.Common.Utils.ConfigHelper.cacheTime);
                }
            }

            return pager;
        }
        
        /// <summary>判断名称是否存在，true 表示已经存在</summary>
        /// <param name="name">名称</param>
        /// <returns>true 表示存在，false表示不存在</returns>
        public static bool ConfirmName(string name)
        {
            // Compares the trimmed, escaped name against f_name; one row is enough to return true.
            DataTable dt = T_BaseFavorite.Meta.DBO.Select("select top 1 F_Id from T_BaseFavorite where f_name='" + SqlText(name.Trim()) + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>判断名称是否存在，true 表示已经存在</summary>
        /// <param name="name">名称</param>
        /// <returns>true 表示存在，false表示不存在</returns>
        public static bool ConfirmName(string name, int id)
        {
            // Excludes the row with the given id, so a record that keeps its own name does not
            // count as a duplicate.
            DataTable dt = T_BaseFavorite.Meta.DBO.Select("select top 1 F_Id from T_BaseFavorite where f_name='" + SqlText(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>判断名称是否存在，true 表示已经存在</summary>
        /// <param name="name">名称</param>
        /// <returns>true 表示存在，false表示不存在</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The name check here is limited to rows with the given f_typeid.
            DataTable dt = T_BaseFavorite.Meta.DBO.Select("select top 1 F_Id from T_BaseFavorite where f_name='" + SqlText(name.Trim()) + "' and f_typeid=" + classId).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 批量更改状态
        /// </summary>
        /// <param name="ids">ID，逗号隔开</param>
        /// <param name="markstatus">状态</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // Replaces a null or empty list before SafeIds filters it down to integers.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            // Returning here avoids running an update with an empty "in()" list.
            if (string.IsNullOrWhiteSpace(ids))
                return;

            string sql = @"

update T_BaseFavorite set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int and ids now holds only digits, minus signs and commas, so both
            // go into the statement unquoted.
            sql = string.Format(sql, markstatus, ids);
            Entity<T_BaseFavorite>.Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 批量修改类型
        /// </summary>
        /// <param name="ids">ID，逗号隔开</param>
        /// <param name="typeid">类型ID</param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;

            string sql = @"

update T_BaseFavorite set f_typeid={0} where f_id in({1})

";
            // Same pattern as Change_MarkStatus, writing f_typeid for every listed row.
            sql = string.Format(sql, typeid, ids);
            Entity<T_BaseFavorite>.Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// 批量修改类型
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;

            string sql = @"

update T_BaseFavorite set f_typeids='{0}' where f_id in({1})

";
            // typeids is escaped and stored as quoted text; GetPager matches single entries by
            // wrapping this column in commas, so it is read back as a comma-separated id list such
            // as "5,8".
            sql = string.Format(sql, SqlText(typeids), ids);
            Entity<T_BaseFavorite>.Meta.DBO.Execute(sql);
        }


        /// <summary>
        /// Builds select options from favorites; with isNeedMore the list starts with a placeholder
        /// whose value is "0".
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore=true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                list.Add(new SelectListItem
                {
                    Value = "0",
                    Text = "请选择",
                });
            }
            // Only rows with F_MarkStatus 0 are offered, in the order the database returns them.
            DataTable dt = T_BaseFavorite.Meta.DBO.Select("select F_Id,F_Name from T_BaseFavorite where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                list.Add(new SelectListItem
                {
                    Value=dt.Rows[i]["F_Id"].ToString(),
                    Text=dt.Rows[i]["F_Name"].ToString().Trim(),
                });
            }

            return list;
        }

        /// <summary>转义SQL文本中的单引号</summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a SQL string literal, e.g. "a'b"
            // becomes "a''b"; null becomes "".
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>仅保留逗号隔开的整数ID</summary>
        private static string SafeIds(string ids)
        {
            List<string> list = new List<string>();
            // Each comma-separated piece is trimmed and parsed on its own, e.g. "1, 2,abc,,-3"
            // gives "1,2,-3".
            foreach (string item in (ids ?? "").Split(','))
            {
                int id;
                // Non-integer pieces are dropped, and kept ones are rewritten from the parsed
                // value, so " 007" becomes "7".
                if (int.TryParse(item.Trim(), out id))
                    list.Add(id.ToString());
            }
            return string.Join(",", list);
        }

        /// <summary>验证数据</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(bool isNew)
        {
            // Adds no checks of its own beyond the base validation.
            base.Valid(isNew);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseFavorite FindByF_Id(int f_id)
        {
            // With fewer than 1000 rows the cached entity list is searched in memory; at 1000 or
            // more the lookup goes through Find by field instead.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static string SearchWhere(string key)
        {
            // Delegates to SearchWhereByKeys with the key and null as the second argument.
            return SearchWhereByKeys(key, null);
        }

        private int _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // Each setter asks OnPropertyChanging first and only stores the value and raises
            // OnPropertyChanged when it returns true; the other column properties follow the same
            // pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The binding declares newid() as the column default; GetPager compares this column
        /// against a string guid.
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

        private int _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Holds extra categories as comma-separated ids; GetPager matches single entries in it and
        /// Change_Types overwrites it.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        private string _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual string F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// The binding declares "ALL" as the default value; GetPager's "markname" mode matches it
        /// exactly.
        /// </summary>
        private string _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual string F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private string _F_ModuleMarkName;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_ModuleMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging(__.F_ModuleMarkName, value)) { _F_ModuleMarkName = value; OnPropertyChanged(__.F_ModuleMarkName); } }
        }

        private int _F_ModuleInfoId;
        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual int F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }

        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(8, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        /// <summary>
        /// GetPager filters on 0, on 10 or on an exact value, and GetItemList lists only rows with
        /// 0.
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Bound to nchar(10), a fixed-length column of ten characters, as is F_IpCnName.
        /// </summary>
        private string _F_Ip;
        /// <summary>IP</summary>
        [DisplayName("IP")]
        [Description("IP")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(10, "F_Ip", "IP", null, "nchar(10)", 0, 0, true)]
        public virtual string F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }

        private string _F_IpCnName;
        /// <summary>IP地址信息</summary>
        [DisplayName("IP地址信息")]
        [Description("IP地址信息")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_IpCnName", "IP地址信息", null, "nchar(10)", 0, 0, true)]
        public virtual string F_IpCnName
        {
            get { return _F_IpCnName; }
            set { if (OnPropertyChanging(__.F_IpCnName, value)) { _F_IpCnName = value; OnPropertyChanged(__.F_IpCnName); } }
        }

        /// <summary>
        /// The binding declares getdate() as the default; both GetPager date modes filter on this
        /// column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(12, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Matched by GetPager's personal-data filter and used by T_AddUser to load the adding
        /// user.
        /// </summary>
        private int _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override object this[string name]
        {
            get
            {
                // Returns the backing fields directly, bypassing the property getters; any other
                // name is passed to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_ModuleMarkName: return _F_ModuleMarkName;
                    case __.F_ModuleInfoId: return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid: return _F_ModuleInfoGuid;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Ip: return _F_Ip;
                    case __.F_IpCnName: return _F_IpCnName;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Writes backing fields directly, so no change notification is raised; ints,
                    // strings and dates go through Convert, but the Guid columns need an already
                    // boxed Guid or the cast throws InvalidCastException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    case __.F_IpCnName: _F_IpCnName = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }

        /// <summary>取得收藏字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            /// <summary>模块名称</summary>
            public static readonly Field F_ModuleMarkName = FindByName(__.F_ModuleMarkName);

            /// <summary>模块信息ID</summary>
            public static readonly Field F_ModuleInfoId = FindByName(__.F_ModuleInfoId);

            /// <summary>模块信息Guid</summary>
            public static readonly Field F_ModuleInfoGuid = FindByName(__.F_ModuleInfoGuid);

            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            /// <summary>IP</summary>
            public static readonly Field F_Ip = FindByName(__.F_Ip);

            /// <summary>IP地址信息</summary>
            public static readonly Field F_IpCnName = FindByName(__.F_IpCnName);

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            /// <summary>
            /// Resolves each field object by column name from the table metadata when the nested
            /// class is first used; FindByF_Id passes these to Find.
            /// </summary>
            private static Field FindByName(string name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得收藏字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Column-name constants shared by the property setters, the indexer and the _ field
            /// lookups.
            /// </summary>
            public const string F_Id = "F_Id";
            public const string F_Guid = "F_Guid";
            public const string F_TypeId = "F_TypeId";
            public const string F_Name = "F_Name";
            public const string F_MarkName = "F_MarkName";
            public const string F_ModuleMarkName = "F_ModuleMarkName";
            public const string F_ModuleInfoId = "F_ModuleInfoId";
            public const string F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const string F_MarkStatus = "F_MarkStatus";
            public const string F_Ip = "F_Ip";
            public const string F_IpCnName = "F_IpCnName";
            public const string F_AddDate = "F_AddDate";
            public const string F_AddUserId = "F_AddUserId";
        }
    }

    /// <summary>
    /// Carries GetPager's filters; empty strings, 0 and -100 each mean that filter is not applied.
    /// </summary>
    public class T_BaseFavoriteParams
    {
        /// <summary>构造函数</summary>
        public T_BaseFavoriteParams()
        {
            //默认查询模式
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoGuid = "";
            F_ModuleInfoId = 0; 
            F_ModuleMarkName="";
            // -100 leaves status unfiltered, and 100 selects statuses 0 and 10.
            F_MarkStatus = -100;
            F_TypeId = 0;

            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_IsCache = false;
        }

        /// <summary>
        /// When true, GetPager returns a cached pager for identical inputs and stores each freshly
        /// queried one.
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>模块guid</summary>
        public string F_ModuleInfoGuid { get; set; }
        /// <summary>模块信息ID</summary>
        public int F_ModuleInfoId { get; set; }

        /// <summary>模块名称</summary>
        public string F_ModuleMarkName { get; set; }


        /// <summary>分类</summary>
        public int F_TypeId { get; set; }


        /// <summary>查询类型</summary>
        public string F_SearchType { get; set; }


        /// <summary>查询日期类型</summary>
        public string F_SearchDateType { get; set; }



        /// <summary>ID</summary>
        public int F_Id { get; set; }

        /// <summary>唯一标识</summary>
        public string F_Guid { get; set; }

        /// <summary>扩展分类标识</summary>
        public string F_MarkName { get; set; }


        /// <summary>时间 起始</summary>
        public DateTime? F_DateBegin { get; set; }
        /// <summary>时间 截止</summary>
        public DateTime? F_DateEnd { get; set; }


        /// <summary>标题</summary>
        public string F_Name { get; set; }

        /// <summary>状态 默认-100表示不限制</summary>
        public int F_MarkStatus { get; set; }





        /// <summary>权限 不展示任何数据</summary>
        public bool F_NoneData { get; set; }
        /// <summary>权限 获取所有数据</summary>
        public bool F_AllData { get; set; }
        /// <summary>权限 仅获取限登录账户数据</summary>
        public bool F_PersonalData { get; set; }
        /// <summary>限登录账户业务ID</summary>
        public int F_PersonalUserId { get; set; }
    }

    /// <summary>
    /// Result of GetPager: one page of entities plus the paging figures and the elapsed time.
    /// </summary>
    public class T_BaseFavoritePager
    {
        /// <summary>构造函数</summary>
        public T_BaseFavoritePager()
        {
            Data = new List<T_BaseFavorite>();
            rowCount = 0;
            resultPage = 0;
            // Defaults describe an empty result; GetPager overwrites every figure after querying.
            pageSize = 10;
        }


        /// <summary>数据</summary>
        public List<T_BaseFavorite> Data { get; set; }

        /// <summary>总行数</summary>
        public int rowCount { get; set; }

        /// <summary>总页数</summary>
        public int resultPage { get; set; }

        /// <summary>当前页数</summary>
        public int currentPage { get; set; }

        /// <summary>分页大小</summary>
        public int pageSize { get; set; }

        /// <summary>计算耗时 毫秒 </summary>
        public int timeUse { get; set; }
    }
}
