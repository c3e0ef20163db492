/*
 * Maps the T_BaseScore table to an XCode entity and adds the queries that score records need.
 * GetPager turns a parameter object into SQL conditions appended to the caller's where clause,
 * runs a paged query, and can store the resulting page in a cache keyed by its inputs. The
 * ConfirmName methods, the Change_* updates and GetItemList run raw SQL through Meta.DBO. The
 * T_Type and T_AddUser properties load related records from the stored ids on first read, and
 * Valid rounds F_Score when it changed. Column properties report changes through
 * OnPropertyChanging/OnPropertyChanged, while the indexer reads and writes the backing fields by
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using System.Web;
using MelteLio.Common.Expand;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
    using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>评分</summary>
    [Serializable]
    [DataObject]
    [Description("评分")]
    [BindIndex("PK_T_BaseScore", true, "F_Id")]
    [BindTable("T_BaseScore", Description = "评分", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_BaseScore : Entity<T_BaseScore>, IT_BaseScore
    {
        #region 属性构建
        /// <summary>
        /// Cached related type record. It stays null until the getter first loads it or a caller
        /// assigns it.
        /// </summary>
        private T_Type _T_Type;
        public T_Type T_Type
        {
            get
            {
                // Loads at most once per instance. An unsaved entity with F_Id 0 never queries.
                // The Dirtys entry records that a lookup already ran, so a type id with no
                // matching row does not query again on every read.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Uses the F_TypeId held at the first read. Changing F_TypeId afterwards does
                    // not refresh a _T_Type that is already loaded.
                    _T_Type = T_Type.FindByF_Id(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning skips the lookup. If the Dirtys flag is already set, assigning null makes
            // the getter keep returning null instead of reloading.
            set { _T_Type = value; }
        }
        /// <summary>
        /// Cached adding user, loaded from F_AddUserId under the same once-only rule as T_Type.
        /// </summary>
        private T_User _T_AddUser;
        public T_User T_AddUser
        {
            get
            {
                // Same guard as T_Type: a saved record and no T_AddUser entry in Dirtys yet.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }


        #endregion
        #region 扩展查询
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Accepts only strings made of digits, commas, whitespace and hyphens. For example, "3,
        /// 7,12" passes and "3;1" fails. The Change_* callers reject blank input before calling it.
        /// </summary>
        private static bool IsIdList(string ids)
        {
            return Regex.IsMatch(ids, @"^[\d,\s\-]+$");
        }
        /// <summary>
        /// Builds the filter in one of three exclusive modes. F_NoneData forces an empty result,
        /// F_PersonalData limits rows to one adding user, and otherwise each set field of para adds
        /// its own condition. A condition is prefixed with " and" only when strWhere already holds
        /// text, so pass an empty string, not null, when there is no base filter. For example,
        /// strWhere "F_Score&gt;3" with F_MarkStatus 0 becomes "F_Score&gt;3 and F_MarkStatus=0 ".
        /// </summary>
        public static T_BaseScorePager GetPager(T_BaseScoreParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            //计算缓存key。para类转json后计算SHA1，再拼接strWhere,strOrder,currentPage,pageSize转成的json.
            //判断缓存是否存在，缓存不存在，计算结果并插入缓存，过期时间由config配置
            string cacheKey = EncryptHelper.Sha1EnCode("T_BaseScore_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for timeUse, so the measured time covers condition building, the type
            // lookup and the paged query. The cacheKey above is taken from the inputs before any
            // condition is appended, so identical calls produce the same key.
            DateTime dtStart = DateTime.Now;
            #region 条件组合                        
            // Appending 1<>1 keeps the caller's own conditions but makes the query match no rows.
            // The personal and field filters below are skipped in this mode.
            if (para.F_NoneData)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else if(para.F_PersonalData)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // In personal mode only the adding-user condition is added, and para's other
                // filter fields are ignored.
                strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
            }
            else
            {             
                // A type id of 0 means no type filter.
                if (para.F_TypeId != 0)
                {
                    // Collects every type whose comma-delimited F_Path contains the full number of
                    // the requested type. That set of types is what the filter below accepts.
                    List<T_Type> l_Type = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ");
                    string strs_Type = "";
                    // Builds a comma list of the found ids. For example, types 5, 8 and 12 give
                    // "5,8,12,", and the trailing comma is removed below.
                    for (int i = 0; i < l_Type.Count; i++)
                    {
                        strs_Type += l_Type[i].F_Id.ToString() + ",";
                    }
                    // Removes the final comma. When no type matched, the list stays empty and no
                    // type condition is added.
                    if (strs_Type.Length > 0)
                    {
                        strs_Type = strs_Type.Substring(0, strs_Type.Length - 1);
                    }
                    // Any exception raised while adding the type condition is logged, and the
                    // query continues without that condition.
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(strs_Type))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // Matches rows whose main type is in the list, or whose F_TypeIds
                            // contains the requested id as a whole item. Wrapping the value in
                            // commas turns "3,5" into ",3,5,", which matches ",5,"; "15" becomes
                            // ",15," and does not match. In SQL Server a NULL F_TypeIds makes the
                            // concatenation NULL, so only the in-list test can match that row.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", strs_Type, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        Log4netHelper.Error(e.Message,e);
                    }
                }
                // A value of -100 disables the status filter. A value of 100 accepts status 0 or
                // 10, and any other value must match exactly.
                if (para.F_MarkStatus != -100)
                {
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

                // Only one text search applies, chosen by the trimmed, lower-cased search type. An
                // unknown type adds nothing, and so does a known type whose value is empty.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Substring match on the trimmed name. Any % or _ in the input
                                // keeps its LIKE meaning.
                                strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Exact match, unlike the substring search used for the name.
                                strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 is treated as not given.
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
                                strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                            }
                            break;
                        default:
                            break;
                    }

                }
                // Date bounds apply to F_AddDate and are both inclusive. Either bound may be null,
                // which leaves that side open.
                if (para.F_SearchDateType != "")
                {

                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // The yyyy-MM-dd HH:mm:ss format drops fractions of a second. An
                                // end bound at a whole second therefore excludes rows added later
                                // within that same second.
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
                        case "updatedate":
                            // The table keeps no update date: a record is searched by the date it was added.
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
                        default:
                            break;
                    }
                }
                // A module id of 0 means no module filter.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0").ToString() + " ";
                }
                // Compares the module guid as quoted text, and only when a value is given.
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoGuid='" + SqlEscape(para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("")) + "' ";
                }
                // Exact match on the module name, and only when one is given.
                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName='" + SqlEscape(para.F_ModuleMarkName.DefaultIsNullOrEmpty("")) + "' ";
                }
            }

            #endregion
            #region 查询并组合返回数据
            T_BaseScorePager pager = new T_BaseScorePager();
            int resultPage = 0;
            int rowCount = 0;
            bool isSaveCache = true;
            // With caching on, a stored pager is returned as it is, including the timeUse measured
            // when it was first built. With caching off, every call queries and nothing is stored.
            if (para.F_IsCache)
            {
                T_BaseScorePager pagerFromCache = CacheHelper.Get(cacheKey) as T_BaseScorePager;
                if (pagerFromCache != null)
                {
                    return pagerFromCache;
                }
            }
            if (isSaveCache)
            {
                // FindAllByPage returns the page and fills resultPage and rowCount through its out
                // parameters. "*" selects all columns, and the order string is trimmed first.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // Whole milliseconds elapsed since dtStart, truncated by the cast to int.
                pager.timeUse = (int)(DateTime.Now - dtStart).TotalMilliseconds;
                if (para.F_IsCache)
                {
                    // Stored for ConfigHelper.cacheTime. Later calls with equal inputs receive
                    // this pager until the entry expires.
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }
            #endregion
            return pager;
        }
        /// <summary>
        /// 判断是否存在字段"name"
        /// </summary>
        public static bool ConfirmName(string name)
        {
            // Returns true when at least one row has exactly this trimmed name. top 1 stops at the
            // first match.
            if (Meta.DBO.Select("select top 1 F_Id from T_BaseScore where f_name='" + SqlEscape(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            };
            return false;
        }
        /// <summary>
        /// 判断是否存在字段"name"
        /// </summary>
        public static bool ConfirmName(string name, int id)
        {
            // Same check, but it ignores the row with the given id, so a record being edited does
            // not clash with its own name.
            if (Meta.DBO.Select("select top 1 F_Id from T_BaseScore where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                return true;
            };
            return false;
        }
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to one type, so the same name may still exist under other types.
            if (Meta.DBO.Select("select top 1 F_Id from T_BaseScore where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId.ToString()).Tables[0].Rows.Count > 0)
            {
                return true;
            };
            return false;
        }
        /// <summary>
        /// Sets one status on every listed record in a single update. ids is a comma list such as
        /// "3,7,12"; blank or malformed input returns without touching the database.
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }
            string strSql = @"

update T_BaseScore set f_markstatus={0} where f_id in({1})

";
            // {0} takes the status as a number, and {1} takes the raw id list that IsIdList has
            // limited to digits, commas, whitespace and hyphens.
            strSql = string.Format(strSql, markstatus, ids);
            Meta.DBO.Execute(strSql);
        }
        /// <summary>
        /// Moves every listed record to one main type, using the same id rules as
        /// Change_MarkStatus.
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }
            string strSql = @"

update T_BaseScore set f_typeid={0} where f_id in({1})

";
            strSql = string.Format(strSql, typeid, ids);
            Meta.DBO.Execute(strSql);
        }
        /// <summary>
        /// Replaces F_TypeIds on every listed record with the given string, quoted after its quotes
        /// are escaped. GetPager's type filter matches it as a comma list of ids such as "3,5".
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids) || !IsIdList(ids))
            {
                return;
            }
            string strSql = @"

update T_BaseScore set f_typeids='{0}' where f_id in({1})

";
            strSql = string.Format(strSql, SqlEscape(typeids), ids);
            Meta.DBO.Execute(strSql);
        }


        /// <summary>
        /// Builds dropdown items from records with status 0. When isNeedMore is true, a placeholder
        /// with value "0" comes first, so a form can tell "no choice" apart from a real id.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> listItem = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem s = new SelectListItem();
                s.Value = "0";
                s.Text = "请选择";
                listItem.Add(s);
            }
            // The query has no ORDER BY, so items come in whatever order the database returns.
            DataTable dt_Type = Meta.DBO.Select("select F_Id,F_Name from T_BaseScore where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt_Type.Rows.Count; i++)
            {
                SelectListItem s = new SelectListItem();
                s.Value = dt_Type.Rows[i]["F_Id"].ToString();
                // Names are trimmed for display, and ids become the text values of the items.
                s.Text = dt_Type.Rows[i]["F_Name"].ToString().Trim();
                listItem.Add(s);
            }

            return listItem;
        }
        /// <summary>
        /// Runs the base validation first, then rounds F_Score only if it changed on this instance.
        /// </summary>
        public override void Valid(bool isNew)
        {
            base.Valid(isNew);
            if (Dirtys[__.F_Score])
            {
                // Math.Round uses round-half-to-even, so 1.2345675 becomes 1.234568 and 1.2345665
                // becomes 1.234566. The column itself is declared decimal with scale 2.
                F_Score = Math.Round(F_Score, 6);
            }
        }
        #endregion
        #region 扩展操作
        #endregion
        #region 获取/设置 字段值
        /// <summary>
        /// 根据主键查询
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseScore FindByF_Id(Int32 f_id)
        {
            // When the table has 1000 rows or more, the lookup queries the database by primary
            // key. Smaller tables are searched in XCode's whole-table entity cache, which avoids a
            // query per call.
            if (Meta.Count >= 1000)
                return Find(__.F_Id, f_id);
            // 实体缓存
            return Meta.Cache.Entities.Find(e => e.F_Id == f_id);
        }
        /// <summary>
        /// 智能搜索方法
        /// </summary>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// Marked as primary key and identity in DataObjectField, so the database assigns the value
        /// on insert.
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
            // The value is stored only when OnPropertyChanging allows it, and OnPropertyChanged
            // then runs. XCode uses that hook to track the field as changed, which is what the
            // Dirtys check in Valid reads.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column default is newid().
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
        /// Default 0. It is read by the T_Type lazy load and by GetPager's type filter.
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
        /// Comma list of extra type ids searched by GetPager. The indexer below does not list it,
        /// so access by name goes through the base indexer.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        /// <summary>
        /// Checked for duplicates by the ConfirmName methods and shown as item text by GetItemList.
        /// </summary>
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

        /// <summary>
        /// A decimal(18,2) column, nullable according to DataObjectField, held in a non-nullable
        /// Decimal. Valid rounds it to 6 places when it changes.
        /// </summary>
        private Decimal _F_Score;
        /// <summary>评分</summary>
        [DisplayName("评分")]
        [Description("评分")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(5, "F_Score", "评分", null, "decimal", 18, 2, false)]
        public virtual Decimal F_Score
        {
            get { return _F_Score; }
            set { if (OnPropertyChanging(__.F_Score, value)) { _F_Score = value; OnPropertyChanged(__.F_Score); } }
        }

        /// <summary>
        /// Default "ALL". GetPager's markname search compares it exactly.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_ModuleMarkName;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(7, "F_ModuleMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging(__.F_ModuleMarkName, value)) { _F_ModuleMarkName = value; OnPropertyChanged(__.F_ModuleMarkName); } }
        }

        /// <summary>
        /// GetPager filters on it only when it is non-zero.
        /// </summary>
        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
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
        [BindColumn(9, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging(__.F_ModuleInfoGuid, value)) { _F_ModuleInfoGuid = value; OnPropertyChanged(__.F_ModuleInfoGuid); } }
        }

        /// <summary>
        /// Default 0. GetItemList lists only status 0 records, and GetPager treats 100 as 0 or 10
        /// and -100 as no filter.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        /// <summary>
        /// Declared nchar(10), so the database pads shorter values with spaces to ten characters.
        /// </summary>
        private String _F_Ip;
        /// <summary>IP</summary>
        [DisplayName("IP")]
        [Description("IP")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_Ip", "IP", null, "nchar(10)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }

        private String _F_IpCnName;
        /// <summary>IP地址信息</summary>
        [DisplayName("IP地址信息")]
        [Description("IP地址信息")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(12, "F_IpCnName", "IP地址信息", null, "nchar(10)", 0, 0, true)]
        public virtual String F_IpCnName
        {
            get { return _F_IpCnName; }
            set { if (OnPropertyChanging(__.F_IpCnName, value)) { _F_IpCnName = value; OnPropertyChanged(__.F_IpCnName); } }
        }

        /// <summary>
        /// Default getdate(). It is the only date that GetPager searches, whichever date type is
        /// chosen.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Default 0. It is used by GetPager's personal-data mode and by the T_AddUser lazy load.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        public override Object this[String name]
        {
            // Returns backing fields by column name without reflection. Names not listed here go
            // to the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_Score: return _F_Score;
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
            // Writes backing fields directly and skips OnPropertyChanging/OnPropertyChanged, so
            // values set here are not tracked as changes.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 but throws on DBNull.Value or non-numeric
                    // text.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Unboxing needs an actual Guid: null throws NullReferenceException, and a
                    // Guid held as a string throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString returns an empty string, not null, for null or
                    // DBNull.Value.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    // null becomes 0. No rounding happens here, unlike the property path that goes
                    // through Valid.
                    case __.F_Score: _F_Score = Convert.ToDecimal(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    case __.F_IpCnName: _F_IpCnName = Convert.ToString(value); break;
                    // null becomes DateTime.MinValue.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得评分字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each Field is resolved from Meta.Table once, when the nested class is first used,
            /// and is then reused.
            /// </summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Score = FindByName(__.F_Score);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_ModuleMarkName = FindByName(__.F_ModuleMarkName);
            public static readonly Field F_ModuleInfoId = FindByName(__.F_ModuleInfoId);
            public static readonly Field F_ModuleInfoGuid = FindByName(__.F_ModuleInfoGuid);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_Ip = FindByName(__.F_Ip);
            public static readonly Field F_IpCnName = FindByName(__.F_IpCnName);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得评分字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Declared as constants so they can serve as switch labels in the indexer and as keys
            /// for Dirtys.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_Name = "F_Name";
            public const String F_Score = "F_Score";
            public const String F_MarkName = "F_MarkName";
            public const String F_ModuleMarkName = "F_ModuleMarkName";
            public const String F_ModuleInfoId = "F_ModuleInfoId";
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_Ip = "F_Ip";
            public const String F_IpCnName = "F_IpCnName";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
        }
        #endregion
    }
}
