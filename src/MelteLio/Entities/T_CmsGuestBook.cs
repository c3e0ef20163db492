/*
 * Defines the guest book message entity, mapped through XCode to a SQL Server table, along with
 * the query and batch-update helpers that work on it. One partial half holds the mapped column
 * properties, a name-based field indexer and field-name lookups. The other half adds lazily loaded
 * links to the category and to the adding and updating users, a paged search, and static helpers.
 * GetPager turns a parameter object into extra SQL conditions appended to the caller's where text,
 * then either serves a cached pager or runs a paged query and optionally caches the result. The
 * name checks, the top-ten list and the dropdown list read the table with raw SQL through the
 * session's data access layer, and the batch methods update status or categories for a filtered
 * list of ids.
 */
using System.Data;
using System.Xml.Serialization;
using System;
using XCode;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Cache;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using System.Data.Common;
using Newtonsoft.Json;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>
    /// 网站留言
    /// </summary>
    public partial class T_CmsGuestBook : Entity<T_CmsGuestBook>, IT_CmsGuestBook
    {
        #region 扩展属性
        /// <summary>
        /// Holds the category once it has been loaded or assigned; the getter below fills it from
        /// the F_TypeId backing field only when it is first needed.
        /// </summary>
        [JsonIgnore]
        private T_Type _T_Type;
        /// <summary>
        /// 分类
        /// </summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            // Loads the category lazily, only for a row with a positive id and only while Dirtys
            // has no "T_Type" entry. Later changes to F_TypeId do not reload an already loaded
            // value.
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    // Setting the flag after the lookup makes later reads return the stored value,
                    // even null, so a category id with no matching row is looked up once per
                    // instance rather than on every read.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning stores the object directly and touches neither F_TypeId nor the Dirtys
            // flag, so the object and the id only match if the caller sets both.
            set { _T_Type = value; }
        }

        /// <summary>
        /// 分类
        /// </summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Builds a new display wrapper on every read from the T_Type property, so reading
                // this property also triggers the lazy category load. The raw property is excluded
                // from JSON, so this wrapper is what serialization sees.
                return new T_Type_Show(this.T_Type);
            }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Cache for the adding user, filled from F_AddUserId by the getter below under the same
        /// rules as the category link.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// 添加人
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Same lazy pattern keyed by the "T_AddUser" flag: there is no lookup for an
                // unsaved row (F_Id 0 or less), and at most one lookup per instance.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            // Assigning bypasses the lookup and leaves F_AddUserId unchanged.
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// 添加人
        /// </summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Wraps the lazily loaded adding user in a new display object each time it is
                // read; the raw T_AddUser property is excluded from JSON, so this wrapper is what
                // gets serialized.
                return new T_User_Show(T_AddUser);
            }
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Cache for the updating user, resolved from F_UpdateUserId.
        /// </summary>
        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// 更新人
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Uses its own "T_UpdateUser" flag, so loading the adding user does not mark this
                // link as loaded, even when both ids name the same user.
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
        /// 更新人
        /// </summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // New display wrapper per read, built from the lazily loaded updating user.
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        #region 获取分页数据(自定义)
        /// <summary>
        /// Returns one page of rows that match the caller's where text plus conditions derived from
        /// para. strWhere must not be null, because it is trimmed and appended to, and each added
        /// condition is joined with "and" only when the text so far is not blank. strOrder is
        /// trimmed and passed as the order clause; currentPage and pageSize go straight to
        /// FindAllByPage, which reports the page used and the total row count.
        /// </summary>
        public static T_CmsGuestBookPager GetPager(T_CmsGuestBookParams para,string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is built before any condition is appended, so it covers the caller's raw
            // strWhere, strOrder and paging values, while the filters added below are represented
            // by the serialized para hashed with SHA-1. Two calls with equal para and equal
            // arguments therefore share one cache entry.
            string cacheKeyStr = EncryptHelper.Sha1EnCode("T_CmsGuestBook_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            //开始计时
            DateTime beginTime = DateTime.Now;

            //精简数据
            if (para.F_NoneData)
            {
                // With F_NoneData set, every other filter in para is ignored and the condition
                // 1<>1 is added, which no row satisfies. The query still runs, and the pager comes
                // back with no rows; an empty strWhere becomes " 1<>1 ".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                #region 筛选条件
                //个人数据
                if (para.F_PersonalData)
                {
                    // Limits rows to the adding user given by F_PersonalUserId. For user 5 and
                    // strWhere "F_IsView=1", the text becomes "F_IsView=1 and F_AddUserId=5".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                //分类检索
                if (para.F_TypeId != 0)
                {
                    // Collects every type whose comma-separated F_Path contains the requested id.
                    List<T_Type> model_list_Sub = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the found ids with commas: types 3, 7 and 9 give "3,7,9,", and the
                    // trailing comma is then removed.
                    string id = "";
                    for (int i = 0; i < model_list_Sub.Count; i++)
                    {
                        id += model_list_Sub[i].F_Id + ",";
                    }
                    if (id.Length > 0)
                    {
                        id = id.Substring(0, id.Length - 1);
                    }
                    try
                    {
                        // When no type path matches, id stays empty and no category condition is
                        // added, so this filter then leaves rows unrestricted.
                        if (!string.IsNullOrWhiteSpace(id))
                        {
                            // For para.F_TypeId 3 and ids 3,7,9 the clause is ( F_TypeId in(3,7,9)
                            // or (','+F_TypeIds+',') like '%,3,%'). Wrapping F_TypeIds in commas
                            // lets its first and last entries match too: "3,12" becomes ",3,12,"
                            // and contains ",3,", while "13" does not match.
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row passes if its main type is in the list or its related-types
                            // list contains the id.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", id, para.F_TypeId);
                        }
                    }
                    catch (Exception E)
                    {
                        // Only an exception raised while appending the clause is caught and logged
                        // here; the type lookup above runs outside this try, so a failure there
                        // leaves the method.
                        Log4netHelper.Error(E.Message, E);
                    }

                }
                //状态分类检索
                if (para.F_MarkStatus != 9999)
                {
                    // 9999 stands for any status; any other value, including 0, adds an exact
                    // F_MarkStatus match.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
                //检索
                if (para.F_SearchType != "")
                {
                    // F_SearchType selects one field to search and is compared after trimming and
                    // lower-casing, so "Name" and " name " both choose the title search; an
                    // unrecognised value adds nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Matches titles that contain the trimmed text anywhere. Single
                                // quotes are doubled so the text stays inside the SQL literal; for
                                // example it's becomes it''s.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Unlike the title search, this is an exact match on F_MarkName,
                                // not a contains search.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // Adds nothing when para.F_Id is 0, so id 0 itself cannot be searched
                            // for.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Compares F_Guid with the text form of para.F_Guid inside a
                                // quoted literal.
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }
                //时间检索
                if (para.F_SearchDateType != "")
                {
                    // F_SearchDateType chooses which date column the range applies to. F_DateBegin
                    // and F_DateEnd are each optional, and both bounds are inclusive; an
                    // unrecognised type adds no date condition.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                // Dates are written as a quoted literal with a four-digit year,
                                // month, day and 24-hour time to the second, so any fraction of a
                                // second in the bound is dropped.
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
                        // Same range as above, applied to F_UpdateDate instead of F_AddDate.
                        case "updatedate":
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
                // F_IsFilterView turns the visibility filter on, and F_IsView then picks 1 or 0,
                // so either visible or hidden rows can be requested.
                if (para.F_IsFilterView)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_IsView=" + (para.F_IsView ? "1" : "0") + "  ";
                }
                #endregion
            }


            //实例化Pager
            T_CmsGuestBookPager model_Pager = new T_CmsGuestBookPager();
            //定义变量
            int resultPage;
            // Filled by FindAllByPage together with resultPage.
            int rowCount;
            //存储数据相关变量
            bool flag = true;
            //判断是否缓存
            if (para.F_IsCache)
            {
                //如果是缓存则读取缓存数据
                T_CmsGuestBookPager cacheData = CacheHelper.Get(cacheKeyStr) as T_CmsGuestBookPager;
                // A cached pager is returned as it was stored, with its original timing values;
                // the where text built above is not used in that case.
                if (cacheData != null)
                {
                    return cacheData;
                }
            }

            //可能是缓存里没有也可能是数据库查
            if (flag)
            {
                //数据库执行SQL
                model_Pager.Data = FindAllByPage(strWhere,
                                                  strOrder.Trim(),
                                           "*",
                                          currentPage,
                                          pageSize,
                                          out resultPage,
                                          out rowCount);

                //开始赋值
                model_Pager.resultPage = resultPage;
                model_Pager.rowCount = rowCount;//总条数
                // Stores the requested page and size next to the resultPage reported by the query.
                model_Pager.currentPage = currentPage;
                model_Pager.pageSize = pageSize;
                
                model_Pager.timeUse = (DateTime.Now - beginTime).Milliseconds;

                //是否使用缓存
                if (para.F_IsCache)
                {
                    //数据库取出来的存储到缓存里
                    CacheHelper.Insert(cacheKeyStr, model_Pager, ConfigHelper.cacheTime);
                }
            }

            // Reached only when no cached pager was returned earlier.
            return model_Pager;
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 获取分类前10条数据
        /// </summary>
        /// <returns></returns>
        public static List<T_CmsGuestBook> Get_List_Type_Top_10(int typeId)
        {
            // Type id 0 means all types. Any other id adds an exact f_typeid match; for example, 4
            // gives " and f_typeid=4 ".
            string whereExp = "";
            if (typeId == 0)
            {
                whereExp = "";
            }
            else
            {
                whereExp = " and f_typeid=" + typeId + " ";
            }
            // Returns at most ten rows with status 0 and F_IsView set, highest id first; the full
            // select text is handed to FindAll.
            return FindAll(
                string.Format(@"
select 
    top 10 * 
from 
    T_CmsGuestBook 
where 
    f_markstatus=0 
    and [F_IsView]=1
    {0}
order by 
    f_id desc"
                    , whereExp)).ToList();
        }

        /// <summary>
        /// 检测重复标题
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has this exact title after trimming; single quotes
            // are doubled before the text is placed in the literal. A null name throws when Trim
            // is called.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CmsGuestBook where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检测重复标题
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Variant for editing: the row with the given id is excluded, so a record keeping its
            // own title is not reported as a duplicate.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CmsGuestBook where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检测重复标题 ClassId
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Same name check, limited to rows with the given f_typeid.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_CmsGuestBook where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                // True only for a title clash inside the given type; the same title under another
                // f_typeid is not counted.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 只保留逗号分隔的整数Id
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Null or empty input yields an empty string, which makes the batch methods below
            // return without running any SQL.
            if (string.IsNullOrEmpty(ids))
            {
                return "";
            }
            List<string> list = new List<string>();
            // Splits on commas and keeps only the pieces that parse as Int32 after trimming: "3,
            // x,007,,-2" gives "3,7,-2". Parsing and printing each number again means only digits
            // and a sign reach the update statements built from the result.
            foreach (string item in ids.Split(','))
            {
                int value;
                if (int.TryParse(item.Trim(), out value))
                {
                    list.Add(value.ToString());
                }
            }
            // Kept pieces are rejoined in input order, and duplicates are kept.
            return string.Join(",", list);
        }

        /// <summary>
        /// 批量改变列表状态
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            // Nothing is executed when no valid id remains, which also keeps an empty in() list
            // out of the statement.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsGuestBook set f_markstatus={0} where f_id in({1})

";
            // For ids "3,5" and status 1, the statement becomes update T_CmsGuestBook set
            // f_markstatus=1 where f_id in(3,5).
            sql = string.Format(sql, markstatus,ids);
            // Runs the statement straight through the data access layer, so no entity objects are
            // loaded, Valid is not called and no property change events fire.
            T_CmsGuestBook.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量改变分类
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsGuestBook set f_typeid={0} where f_id in({1})

";
            // Moves every listed row to the single main type typeid; F_TypeIds is left as it was.
            sql = string.Format(sql, typeid, ids);
            T_CmsGuestBook.Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量改变相关分类
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = ToIdList(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string sql = @"

update T_CmsGuestBook set f_typeids='{0}' where f_id in({1})

";
            // typeids is stored as text, with null becoming an empty string and single quotes
            // doubled. It does not pass through ToIdList, so its content is written as given, and
            // GetPager's related-type filter reads it as a comma-separated list of ids.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            T_CmsGuestBook.Meta.Session.Dal.Execute(sql);
        }
        #endregion


        #region 下拉列表
        /// <summary>
        /// 获取下拉列表
        /// </summary>
        /// <param name="isNeedMore">是否需要更多</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> li = new List<SelectListItem>();

            // With isNeedMore set, a placeholder item with value "0" comes first, ahead of the
            // rows.
            if (isNeedMore)
            {
                li.Add(new SelectListItem()
                {
                    Value = "0",
                    Text = "请选择"
                });
            }

            // Only rows with status 0 are listed; the query sets no order, so item order follows
            // what the database returns.
            var dt = T_CmsGuestBook.Meta.Session.Dal.Select("select F_Id,F_Name from T_CmsGuestBook where F_MarkStatus=0").Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each item's value is the row id as a string, and its text is the trimmed title.
                li.Add(new SelectListItem()
                {
                    Value = dt.Rows[i]["F_Id"].ToString(),
                    Text = dt.Rows[i]["F_Name"].ToString().Trim()
                });
            }

            return li;
        }
        #endregion

        /// <summary>验证数据，通过抛出异常的方式提示验证失败。</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own; validation is only what the base entity performs.
            base.Valid(isNew);
        }

        #region 扩展查询/筛选输出列表 <para></para>
        #region 根据主键查询
        /// <summary>
        /// 根据主键查询
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public static T_CmsGuestBook FindByID(Int32 id)
        {
            // With 1000 or more rows counted by Meta, lookup goes through the per-id single-object
            // cache; below that, for example at 999 rows, the whole-table entity cache is scanned
            // for a matching F_Id.
            if (Meta.Count >= 1000) return Meta.SingleCache[id]; // 单对象缓存
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias with the column-style name; it simply calls FindByID.
        /// </summary>
        public static T_CmsGuestBook FindByF_Id(Int32 id) { return FindByID(id); }
        #endregion
        #endregion

        #region 高级查询
        /// <summary>
        /// Forwards the key unchanged to SearchWhereByKeys; being private, it can only be called
        /// inside this class.
        /// </summary>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key);
        }
        #endregion
    }
    /// <summary>网站留言</summary>
    [Serializable]
    [DataObject]
    [Description("网站留言")]
    [BindIndex("PK__T_CmsGue__2C6EC723400AB804", true, "F_Id")]
    [BindTable("T_CmsGuestBook", Description = "网站留言", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsGuestBook : Entity<T_CmsGuestBook>, IT_CmsGuestBook
    {
        #region 属性
        /// <summary>
        /// Primary key, flagged as an identity in DataObjectField; the BindIndex on the class names
        /// it as the unique key column.
        /// </summary>
        private int _F_Id;
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
		[XCode.BindColumnAttribute(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // Each setter asks OnPropertyChanging first; when that returns false, the value is not
            // stored and OnPropertyChanged is not raised. All column properties below follow the
            // same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// uniqueidentifier column; GetPager's guid search compares it against quoted text.
        /// </summary>
        private Guid _F_Guid;
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
		[XCode.BindColumnAttribute(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Main category id, read by the lazy T_Type link and by the type filters in GetPager,
        /// Get_List_Type_Top_10 and Change_Type.
        /// </summary>
        private int _F_TypeId;
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Related categories stored as text of up to 1000 characters; GetPager matches a type id
        /// against it as a comma-separated list.
        /// </summary>
        private String _F_TypeIds;
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
		[XCode.BindColumnAttribute(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>
        /// Title read by the duplicate checks, the dropdown texts and GetPager's contains search.
        /// </summary>
        private String _F_Name;
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
		[XCode.BindColumnAttribute(5, "F_Name", "标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private int _F_Sex;
        [DisplayName("性别")]
        [Description("性别")]
        [DataObjectField(false, false, true, 10)]
		[XCode.BindColumnAttribute(6, "F_Sex", "性别", null, "int", 10, 0, false)]
        public virtual int F_Sex
        {
            get { return _F_Sex; }
            set { if (OnPropertyChanging("F_Sex", value)) { _F_Sex = value; OnPropertyChanged("F_Sex"); } }
        }

        private String _F_Qq;
        [DisplayName("qq")]
        [Description("qq")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(7, "F_Qq", "qq", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Qq
        {
            get { return _F_Qq; }
            set { if (OnPropertyChanging("F_Qq", value)) { _F_Qq = value; OnPropertyChanged("F_Qq"); } }
        }

        private String _F_Email;
        [DisplayName("邮箱")]
        [Description("邮箱")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(8, "F_Email", "邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging("F_Email", value)) { _F_Email = value; OnPropertyChanged("F_Email"); } }
        }

        private String _F_Phone;
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(9, "F_Phone", "联系电话", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging("F_Phone", value)) { _F_Phone = value; OnPropertyChanged("F_Phone"); } }
        }

        private String _F_Title;
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
		[XCode.BindColumnAttribute(10, "F_Title", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Title
        {
            get { return _F_Title; }
            set { if (OnPropertyChanging("F_Title", value)) { _F_Title = value; OnPropertyChanged("F_Title"); } }
        }

        private String _F_Info;
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, false, 1000)]
		[XCode.BindColumnAttribute(11, "F_Info", "内容", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        /// <summary>
        /// Visibility flag: Get_List_Type_Top_10 keeps only rows where it is set, and GetPager can
        /// filter on either value.
        /// </summary>
        private Boolean _F_IsView;
        [DisplayName("是否查看")]
        [Description("是否查看")]
        [DataObjectField(false, false, false, 1)]
		[XCode.BindColumnAttribute(12, "F_IsView", "是否查看", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private String _F_ViewPassword;
        [DisplayName("查看密码")]
        [Description("查看密码")]
        [DataObjectField(false, false, true, 50)]
		[XCode.BindColumnAttribute(13, "F_ViewPassword", "查看密码", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_ViewPassword
        {
            get { return _F_ViewPassword; }
            set { if (OnPropertyChanging("F_ViewPassword", value)) { _F_ViewPassword = value; OnPropertyChanged("F_ViewPassword"); } }
        }

        /// <summary>
        /// Status code. Value 0 is what the top-ten list and the dropdown keep, and 9999 in
        /// GetPager's parameters means no status filter, so that value cannot be searched for
        /// there.
        /// </summary>
        private int _F_MarkStatus;
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Searched by exact match when GetPager's search type is markname.
        /// </summary>
        private String _F_MarkName;
        [DisplayName("扩展分类")]
        [Description("扩展分类")]
        [DataObjectField(false, false, true, 200)]
		[XCode.BindColumnAttribute(15, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private String _F_ReInfo;
        [DisplayName("回复内容")]
        [Description("回复内容")]
        [DataObjectField(false, false, true, 1000)]
		[XCode.BindColumnAttribute(16, "F_ReInfo", "回复内容", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_ReInfo
        {
            get { return _F_ReInfo; }
            set { if (OnPropertyChanging("F_ReInfo", value)) { _F_ReInfo = value; OnPropertyChanged("F_ReInfo"); } }
        }

        /// <summary>
        /// This and the following counters carry a database default of 0 in their BindColumn
        /// attributes.
        /// </summary>
        private int _F_ViewNum;
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(17, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual int F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private int _F_GuestBookNum;
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(18, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual int F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private int _F_GoodNum;
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(19, "F_GoodNum", "点赞次数", "0", "int", 10, 0, false)]
        public virtual int F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private int _F_BadNum;
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(20, "F_BadNum", "差评次数", "0", "int", 10, 0, false)]
        public virtual int F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>
        /// Id resolved lazily into T_AddUser and used by GetPager's personal-data filter.
        /// </summary>
        private int _F_AddUserId;
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(21, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// Column searched by the addtime date range in GetPager.
        /// </summary>
        private DateTime _F_AddDate;
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
		[XCode.BindColumnAttribute(22, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Id resolved lazily into T_UpdateUser.
        /// </summary>
        private int _F_UpdateUserId;
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
		[XCode.BindColumnAttribute(23, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }

        /// <summary>
        /// Column searched by the updatedate date range in GetPager.
        /// </summary>
        private DateTime _F_UpdateDate;
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
		[XCode.BindColumnAttribute(24, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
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
            // Reads backing fields by column name through a switch instead of reflection. Matching
            // is case-sensitive, so any name not listed exactly, such as "f_id", falls through to
            // the base indexer.
            get
            {
                switch (name)
                {
					case "F_Id" : return _F_Id;
					case "F_Guid" : return _F_Guid;
					case "F_TypeId" : return _F_TypeId;
					case "F_TypeIds" : return _F_TypeIds;
					case "F_Name" : return _F_Name;
					case "F_Sex" : return _F_Sex;
					case "F_Qq" : return _F_Qq;
					case "F_Email" : return _F_Email;
					case "F_Phone" : return _F_Phone;
					case "F_Title" : return _F_Title;
					case "F_Info" : return _F_Info;
					case "F_IsView" : return _F_IsView;
					case "F_ViewPassword" : return _F_ViewPassword;
					case "F_MarkStatus" : return _F_MarkStatus;
					case "F_MarkName" : return _F_MarkName;
					case "F_ReInfo" : return _F_ReInfo;
					case "F_ViewNum" : return _F_ViewNum;
					case "F_GuestBookNum" : return _F_GuestBookNum;
					case "F_GoodNum" : return _F_GoodNum;
					case "F_BadNum" : return _F_BadNum;
					case "F_AddUserId" : return _F_AddUserId;
					case "F_AddDate" : return _F_AddDate;
					case "F_UpdateUserId" : return _F_UpdateUserId;
					case "F_UpdateDate" : return _F_UpdateDate;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly, so unlike the property setters it calls neither
                // OnPropertyChanging nor OnPropertyChanged. Convert turns a null value into 0 for
                // int columns, an empty string for text columns, false for F_IsView and
                // DateTime.MinValue for dates.
                switch (name)
                {
					case "F_Id" : _F_Id = Convert.ToInt32(value); break;
					// F_Guid is unboxed directly rather than converted, so the value must already
					// be a Guid; a string or a null value throws.
					case "F_Guid" : _F_Guid = (Guid)value; break;
					case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
					case "F_TypeIds" : _F_TypeIds = Convert.ToString(value); break;
					case "F_Name" : _F_Name = Convert.ToString(value); break;
					case "F_Sex" : _F_Sex = Convert.ToInt32(value); break;
					case "F_Qq" : _F_Qq = Convert.ToString(value); break;
					case "F_Email" : _F_Email = Convert.ToString(value); break;
					case "F_Phone" : _F_Phone = Convert.ToString(value); break;
					case "F_Title" : _F_Title = Convert.ToString(value); break;
					case "F_Info" : _F_Info = Convert.ToString(value); break;
					case "F_IsView" : _F_IsView = Convert.ToBoolean(value); break;
					case "F_ViewPassword" : _F_ViewPassword = Convert.ToString(value); break;
					case "F_MarkStatus" : _F_MarkStatus = Convert.ToInt32(value); break;
					case "F_MarkName" : _F_MarkName = Convert.ToString(value); break;
					case "F_ReInfo" : _F_ReInfo = Convert.ToString(value); break;
					case "F_ViewNum" : _F_ViewNum = Convert.ToInt32(value); break;
					case "F_GuestBookNum" : _F_GuestBookNum = Convert.ToInt32(value); break;
					case "F_GoodNum" : _F_GoodNum = Convert.ToInt32(value); break;
					case "F_BadNum" : _F_BadNum = Convert.ToInt32(value); break;
					case "F_AddUserId" : _F_AddUserId = Convert.ToInt32(value); break;
					case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
					case "F_UpdateUserId" : _F_UpdateUserId = Convert.ToInt32(value); break;
					case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    // Names not listed are passed on to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得网站留言字段信息的快捷方式</summary>
        public partial class _
        {
            /// <summary>
            /// Looks up column metadata by name in Meta.Table; each static field below calls it
            /// once when this nested class is initialized.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            
            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");
            
            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");
            
            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            
            /// <summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");
            
            /// <summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");
            
            /// <summary>性别</summary>
            public static readonly Field F_Sex = FindByName("F_Sex");
            
            /// <summary>qq</summary>
            public static readonly Field F_Qq = FindByName("F_Qq");
            
            /// <summary>邮箱</summary>
            public static readonly Field F_Email = FindByName("F_Email");
            
            /// <summary>联系电话</summary>
            public static readonly Field F_Phone = FindByName("F_Phone");
            
            /// <summary>标题</summary>
            public static readonly Field F_Title = FindByName("F_Title");
            
            /// <summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");
            
            /// <summary>是否查看</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");
            
            /// <summary>查看密码</summary>
            public static readonly Field F_ViewPassword = FindByName("F_ViewPassword");
            
            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            
            /// <summary>扩展分类</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            
            /// <summary>回复内容</summary>
            public static readonly Field F_ReInfo = FindByName("F_ReInfo");
            
            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");
            
            /// <summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");
            
            /// <summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");
            
            /// <summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");
            
            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            
            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            
            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
            
            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            
        }

        /// <summary>字段名</summary>
        private partial class __
        {
            
            /// <summary>Id</summary>
            public const String F_Id = "F_Id";

            /// <summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>标题</summary>
            public const String F_Name = "F_Name";

            /// <summary>性别</summary>
            public const String F_Sex = "F_Sex";

            /// <summary>qq</summary>
            public const String F_Qq = "F_Qq";

            /// <summary>邮箱</summary>
            public const String F_Email = "F_Email";

            /// <summary>联系电话</summary>
            public const String F_Phone = "F_Phone";

            /// <summary>标题</summary>
            public const String F_Title = "F_Title";

            /// <summary>内容</summary>
            public const String F_Info = "F_Info";

            /// <summary>是否查看</summary>
            public const String F_IsView = "F_IsView";

            /// <summary>查看密码</summary>
            public const String F_ViewPassword = "F_ViewPassword";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>扩展分类</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>回复内容</summary>
            public const String F_ReInfo = "F_ReInfo";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞次数</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";

            /// <summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";
            
        }
        #endregion
    }
}
