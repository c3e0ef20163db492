/*
 * Maps a row of the T_User table to an XCode entity and holds the static queries that act on
 * users. Each instance has one backing field per column. Fields change through tracked property
 * setters or through the untracked name indexer. Related entities load on first read and are
 * remembered in Dirtys. GetPager turns a T_UserParams object into SQL where text, pages it through
 * FindAllByPage and can keep the page in CacheHelper. The other static members check names, change
 * status or category in bulk, build drop-down lists, resolve a user's tags, modules, functions and
 * action URLs through the role tables, and return statistics as DataTables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

using System.Xml.Serialization;
using Newtonsoft.Json;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common;
using MelteLio.Entities.Config;
using System.Web.Mvc;
namespace MelteLio.Entities
{
    /// <summary>用户表</summary>
    [Serializable]
    [DataObject]
    [Description("用户表")]
    [BindIndex("PK__T_User__2C3393D0", true, "F_Id")]
    [BindTable("T_User", Description = "用户表", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_User : Entity<T_User>, IT_User
    {
        #region 静态字段

        /// <summary>
        /// Key text for a user-permission entry; nothing in this class reads it.
        /// </summary>
        public const string User_Permit = "User_Permit";

        #endregion

        #region 属性构建

        /// <summary>
        /// The navigation properties below load on first read. Each lookup is recorded in Dirtys
        /// under the property's own name, so a missing related row (null result) is fetched only
        /// once per instance. Only saved rows (F_Id &gt; 0) load at all. A value assigned through
        /// the setter is kept and never reloaded.
        /// </summary>
        private T_Department _T_Department;
        /// <summary>部门</summary>
        [XmlIgnore]
        public T_Department T_Department
        {
            get
            {
                // Loads by _F_DepartmentId as it stands at first read. Changing F_DepartmentId
                // afterwards does not refresh the loaded department.
                if (_T_Department == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_Department"))
                {
                    // Reads the backing field, not the F_DepartmentId property. The guard tests
                    // this user's F_Id, not the department id. So a saved user with department 0
                    // still runs one lookup, which finds nothing unless a department row has id 0.
                    _T_Department = T_Department.FindByF_Id(this._F_DepartmentId);
                    // The flag is written after the lookup, whether a row was found or not. A null
                    // result is therefore final for this instance, and later reads return null
                    // without another query.
                    this.Dirtys["T_Department"] = true;
                }
                // Returns null for an unsaved user (F_Id 0), for a saved user whose department row
                // does not exist, and after null has been assigned to a property that was already
                // loaded.
                return _T_Department;
            }
            // Assigning a department bypasses the lookup completely. Assigning null after a load
            // clears the value, but the Dirtys flag stays, so later reads return null instead of
            // reloading.
            set { _T_Department = value; }
        }

        /// <summary>
        /// Holds the post once it has been loaded or assigned. The getter below fills it at most
        /// once per instance and only for saved users.
        /// </summary>
        private T_Post _T_Post;
        /// <summary>岗位</summary>
        [XmlIgnore]
        public T_Post T_Post
        {
            get
            {
                // Same rule as T_Department: one lookup per instance, keyed on _F_PostId at first
                // read.
                if (_T_Post == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_Post"))
                {
                    // Looks up by the backing _F_PostId. A missing post row leaves the field null,
                    // and the flag set next stops further queries.
                    _T_Post = T_Post.FindByF_Id(this._F_PostId);
                    this.Dirtys["T_Post"] = true;
                }
                // Returns null for unsaved users, for missing posts, and after null has been
                // assigned to a property that was already loaded.
                return _T_Post;
            }
            // An assigned post is returned as is, even if it does not match F_PostId.
            set { _T_Post = value; }
        }

        /// <summary>
        /// Holds the category once it has been loaded or assigned, under the same one-lookup rule
        /// as the department and the post.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>类别</summary>
        [XmlIgnore]
        public T_Type T_Type
        {
            get
            {
                // Same rule as T_Department: one lookup per instance, keyed on _F_TypeId at first
                // read.
                if (_T_Type == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Uses T_Type.FindByF_Id with the backing _F_TypeId. Only the primary category
                    // is loaded. The related categories in F_TypeIds have no navigation property
                    // here.
                    _T_Type = T_Type.FindByF_Id(this._F_TypeId);
                    this.Dirtys["T_Type"] = true;
                }
                // Returns null for unsaved users, for a category id with no row, and after null
                // has been assigned to a property that was already loaded.
                return _T_Type;
            }
            // An assigned category is kept and returned without checking F_TypeId.
            set { _T_Type = value; }
        }

        /// <summary>
        /// Holds the student whose account text equals this user's account. The link is by text,
        /// not by an id column.
        /// </summary>
        private T_Student _T_Student;
        /// <summary>学生：账户为本用户账户的学生（班级开通学生账号时写入 T_Student.F_Account）</summary>
        [XmlIgnore]
        public T_Student T_Student
        {
            get
            {
                // Unlike the id-based properties above, this one matches T_Student.F_Account
                // against this user's F_Account. So the student it finds depends on the account
                // text at the time of the first read.
                if (_T_Student == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_Student"))
                {
                    // An account with no matching student gives null. The flag set next keeps that
                    // null for the life of this instance.
                    _T_Student = T_Student.Find(T_Student._.F_Account, this.F_Account);
                    // Marked under the key "T_Student", in the same Dirtys collection the other
                    // navigation keys use.
                    this.Dirtys["T_Student"] = true;
                }
                // Returns null for unsaved users and for accounts with no student row.
                return _T_Student;
            }
            // An assigned student replaces any lookup, whatever its F_Account.
            set { _T_Student = value; }
        }

        /// <summary>
        /// Holds the user who added this one. It is another T_User instance, with its own lazy
        /// properties.
        /// </summary>
        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        [XmlIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Self-reference to the adding user. It is one lookup per instance, so reading it
                // on a loaded user does not recurse through the chain of adders.
                if (_T_AddUser == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    // FindByF_Id serves this from the entity cache while the table has fewer than
                    // 1000 rows, so the lookup may not touch the database.
                    _T_AddUser = T_User.FindByF_Id(this._F_AddUserId);
                    // Setting the flag even for a missing adder keeps a deleted or zero
                    // F_AddUserId from querying on every read.
                    this.Dirtys["T_AddUser"] = true;
                }
                // Returns null for unsaved users and for adder ids with no row. UserInit uses id
                // 1, so that user is found only if row 1 exists.
                return _T_AddUser;
            }
            // An assigned adder is returned without comparing it to F_AddUserId.
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Holds the user who last updated this one. It loads in the same way as T_AddUser.
        /// </summary>
        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        [XmlIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Self-reference to the last updating user, with the same one-lookup rule as
                // T_AddUser.
                if (_T_UpdateUser == null && this.F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    // Looks up by the backing _F_UpdateUserId through FindByF_Id, so the 1000-row
                    // cache rule applies here too.
                    _T_UpdateUser = T_User.FindByF_Id(this._F_UpdateUserId);
                    // A missing updater is looked up only once per instance.
                    this.Dirtys["T_UpdateUser"] = true;
                }
                // Returns null for unsaved users and for updater ids with no row.
                return _T_UpdateUser;
            }
            // An assigned updater is kept without checking F_UpdateUserId.
            set { _T_UpdateUser = value; }
        }

        #endregion

        #region 获取分页饼列表

        #region 获取分页列表
        /// <summary>
        /// 获取分页
        /// </summary>
        /// <param name="para">查询参数</param>
        /// <param name="strWhere">附加条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns>分页查询结果</returns>
        public static T_UserPager GetPager(T_UserParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {

            #region 缓存KEY

            //缓存KEY
            string Key = EncryptHelper.Sha1EnCode("T_User_List_" + JsonConvert.SerializeObject(para)) +
                       JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            #endregion

            #region 开始查询

            // Timing starts here, so timeUse covers building the condition as well as the query.
            DateTime dtBegin = DateTime.Now;
            {

                #region 组合查询条件和缓存Key

                #region 处理无数据
                //处理无数据
                if (para.F_NoneData)
                {
                    // Every condition below follows one pattern. " and" is appended only when
                    // strWhere already holds text, and each clause starts with its own space.
                    // Example: "" becomes " 1<>1 ", while "F_Id>5" becomes "F_Id>5 and 1<>1 ". A
                    // new clause that does not start with a space would fuse with "and".
                    if (strWhere.Trim() != "")
                    {
                        // Every append in this method joins with " and" before the new clause, so
                        // strWhere becomes one chain of clauses joined by and, starting with
                        // whatever the caller passed in.
                        strWhere += " and";
                    }
                    // 1<>1 matches no row, so the page is empty. Paging and caching still run
                    // normally. The else branch means no other filter in para applies in this
                    // case.
                    strWhere += " 1<>1 ";
                }
                #endregion
                else
                {

                    #region 处理个人数据
                    // Personal mode is checked first, so its clause comes right after any text the
                    // caller passed in. It does not stop the other filters from being added.
                    if (para.F_PersonalData)
                    {
                        if (strWhere.Trim() != "")
                        {
                            // Adds the joining keyword only when a clause is already present. A
                            // strWhere of spaces counts as empty here because of the Trim.
                            strWhere += " and";
                        }
                        // Limits results to users added by F_PersonalUserId. The id is an int, so
                        // it is written without quotes.
                        strWhere += (" F_AddUserId=" + para.F_PersonalUserId.ToString());
                    }
                    #endregion

                    #region 类别
                    // Runs only for a non-zero type id. 0 means every category.
                    if (para.F_TypeId != 0)
                    {
                        // Collects the selected type and the types whose F_Path contains its id
                        // text, so users in child categories are included.
                        List<T_Type> listT = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                        // Collects the ids as text. It stays empty when the like query finds no
                        // type, which turns off the category filter below.
                        string strTypeIds = "";
                        //获取孩子栏目的TypeId
                        for (int i = 0; i < listT.Count; i++)
                        {
                            // Builds a list such as "3,7,12,".
                            strTypeIds += (listT[i].F_Id.ToString() + ",");
                        }
                        //去掉多处的逗号
                        if (strTypeIds.Length > 0)
                        {
                            // Drops the trailing comma, so "3,7,12," becomes "3,7,12".
                            strTypeIds = strTypeIds.Substring(0, strTypeIds.Length - 1);
                        }
                        // If no type matched, no clause is added and the category filter is
                        // dropped. If building the clause throws, the error is logged and the
                        // query runs without this filter.
                        try
                        {
                            // A list of spaces or an empty list adds nothing. This happens when no
                            // type has the selected id in its F_Path.
                            if ( !string.IsNullOrWhiteSpace(strTypeIds))
                            {
                                if (strWhere.Trim() != "")
                                {
                                    // This branch appends " and " with a trailing space, while the
                                    // others rely on the clause's leading space. The clause here
                                    // begins with "(", so both forms give valid SQL.
                                    strWhere += " and ";
                                }
                                // A user matches if the primary type is in the list, or if the
                                // related-type text F_TypeIds contains the selected id.
                                strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", strTypeIds, para.F_TypeId.ToString());
                            }
                        }catch (Exception e) {
                            // Only the error is logged. The method goes on to page and return
                            // results without the category clause.
                            Log4netHelper.Error(e.Message, e);
                        }
                         
                    }
                    #endregion

                    #region 标识状态

                    // -100 means no status filter. 100 means status 0 or 10. Any other value is
                    // matched exactly.
                    if (para.F_MarkStatus != -100)
                    {
                        // 100 is a combined filter, not a stored value. It selects both status 0
                        // and status 10 in one clause.
                        if (para.F_MarkStatus == 100)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            // The parentheses keep the "or" from binding to the clauses before it
                            // in the and chain.
                            strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                        }
                        else
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            // Any other status, including negative values other than -100, is
                            // matched exactly and written unquoted as an int.
                            strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                        }
                    }

                    #endregion

                    #region 搜索条件
                    // Only one search field applies per call, chosen by F_SearchType. The other
                    // search fields in para are ignored, even when they are set.
                    if (para.F_SearchType != "")
                    {
                        // The search type is matched case-insensitively after trimming. An unknown
                        // type adds no condition. Each case applies only when its own field is
                        // set.
                        switch (para.F_SearchType.Trim().ToLower())
                        {
                            // Matches "name", "Name" or " NAME ", because the switch value is
                            // trimmed and lower-cased first.
                            case ("name"):
                                // A name made only of spaces passes both checks. After Trim it
                                // becomes like '%%', which matches every user with a non-null
                                // F_Name.
                                if (!string.IsNullOrEmpty(para.F_Name) && para.F_Name != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Single quotes are doubled before the name goes into the
                                    // literal. The match is a contains match.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }
                                // Leaving the switch here means no other search case adds a clause
                                // in the same call.
                                break;
                            case ("markname"):
                                // A mark name of spaces passes the checks and becomes F_MarkName=
                                // '', so only users whose mark name is empty text match.
                                if (!string.IsNullOrEmpty(para.F_MarkName) && para.F_MarkName != null)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Exact match on the trimmed mark name, with quotes doubled.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }
                                break;
                            // "id" takes the number from para.F_Id. F_Name, F_MarkName and F_Guid
                            // are not read in this case.
                            case ("id"):
                                // 0 means no id given, so nothing is added.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // F_Id is the primary key, so this clause narrows the page to
                                    // at most one user.
                                    strWhere += (" F_Id=" + para.F_Id.ToString());
                                }
                                break;
                            case ("guid"):
                                // Only the exact empty string is skipped. A guid value of spaces
                                // would still add an F_Guid comparison.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Quotes are doubled before the value is embedded in the
                                    // literal.
                                    strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion

                    #region 日期搜索
                    // The date filter works independently of the search type, so a name search and
                    // a date range can be combined.
                    if (para.F_SearchDateType != "")
                    {
                        // The date type picks the column, either F_AddDate or F_UpdateDate. Each
                        // bound is optional, and both bounds are inclusive.
                        switch (para.F_SearchDateType.Trim().ToLower())
                        {
                            // "addtime" selects F_AddDate. Any other date type except "updatedate"
                            // adds no date clause.
                            case ("addtime"):
                                // Adds the lower bound only when a begin date is present. Each
                                // bound is checked on its own.
                                if ((para.F_DateBegin != null).ToBool())
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // The date is written as "yyyy-MM-dd HH:mm:ss". For example, 2
                                    // March at 08:05 becomes '…-03-02 08:05:00'. An end date with
                                    // no time part therefore stops at 00:00:00 of that day.
                                    strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                // The upper bound is independent of the lower one, so a range can
                                // be open on either side.
                                if ((para.F_DateEnd != null).ToBool())
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // With both bounds set, the clause reads like " F_AddDate>=
                                    // '…' and F_AddDate<= '…' ", an inclusive range on the same
                                    // column.
                                    strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            // "updatedate" applies the same two optional bounds to F_UpdateDate
                            // instead of F_AddDate.
                            case ("updatedate"):
                                if ((para.F_DateBegin != null).ToBool())
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // Formatted like the F_AddDate bound, so a begin date given
                                    // without a time starts at 00:00:00 of that day.
                                    strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                if ((para.F_DateEnd != null).ToBool())
                                {
                                    if (strWhere.Trim() != "")
                                    {
                                        strWhere += " and";
                                    }
                                    // An end date without a time part excludes any update made
                                    // later on that day.
                                    strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    #endregion

                    #region 部门管理员

                    // A null nullable flag means no filter. true becomes 1 and false becomes 0,
                    // matching the bit column.
                    if (para.F_IsDepartmentAdmin != null)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // For a non-null nullable bool, Convert.ToBoolean returns its value, so
                        // the ternary writes 1 or 0 for the bit column.
                        strWhere += " F_IsDepartmentAdmin=" + ((Convert.ToBoolean(para.F_IsDepartmentAdmin) == true) ? ("1") : ("0")) + " ";
                    }
                    #endregion

                    #region 管理员

                    // Same null/true/false rule as F_IsDepartmentAdmin.
                    if (para.F_IsAdmin != null)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // Written as 1 or 0 in the same way, so only admins or only non-admins are
                        // returned.
                        strWhere += " F_IsAdmin=" + ((Convert.ToBoolean(para.F_IsAdmin) == true) ? ("1") : ("0")) + " ";
                    }

                    #endregion

                    #region HR

                    // Same null/true/false rule. GetNoHrList relies on false here.
                    if (para.F_IsCreateHr != null)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // With false, as GetNoHrList passes, this adds F_IsCreateHr=0.
                        strWhere += " F_IsCreateHr=" + ((Convert.ToBoolean(para.F_IsCreateHr) == true) ? ("1") : ("0")) + " ";
                    }

                    #endregion

                    #region 部门
                    // 0 means any department.
                    if (para.F_DepartmentId != 0)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // The id is an int and is written unquoted. Unlike the category filter,
                        // child departments are not included.
                        strWhere += (" F_DepartmentId=" + para.F_DepartmentId.ToString());
                    }
                    #endregion

                    #region 岗位
                    // 0 means any post.
                    if (para.F_PostId != 0)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        // Exact post match, written unquoted as an int.
                        strWhere += (" F_PostId=" + para.F_PostId.ToString());
                    }
                    #endregion
                }

                #endregion

                #region 取数据
                //定义要返回的分页饼
                T_UserPager PagerModel = new T_UserPager();
                //定义返回参数变量（当页数和总行数）
                int resultPage = 0;
                // FindAllByPage fills resultPage and rowCount through ref.
                int rowCount = 0;
                //定义标识符，标识是否执行查询 
                bool flag = true;
                //先从缓存里取
                if (para.F_IsCache)
                {
                    // The key hashes the serialized para and appends the caller's strWhere,
                    // strOrder, page and size. The conditions added above come from para, so two
                    // calls with equal para and arguments share one entry.
                    T_UserPager PagerCache =
                           CacheHelper.Get(Key) as T_UserPager;
                    //如果不为空，则直接返回缓存数据                             
                    if (PagerCache != null)
                    {
                        // A cache hit returns the stored pager as is, including its old timeUse.
                        // No query runs.
                        return PagerCache;
                    }
                }
                // flag is set to true above and is not changed in this method. So this block runs
                // whenever no cached pager was returned.
                if (flag)
                {
                    //开始取数据
                    PagerModel.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                    // resultPage and rowCount are the values FindAllByPage reports. currentPage
                    // and pageSize are copied from the arguments as given, not checked against the
                    // row count.
                    PagerModel.resultPage = resultPage;
                    PagerModel.rowCount = rowCount;
                    PagerModel.currentPage = currentPage;
                    PagerModel.pageSize = pageSize;
                    // TimeSpan.Milliseconds is only the millisecond part, 0 to 999, not the total
                    // time. A call that takes 1.25 seconds records 250.
                    PagerModel.timeUse = (System.DateTime.Now - dtBegin).Milliseconds;
                    // Only checked after a fresh query, so the page just built is what goes into
                    // the cache.
                    if (para.F_IsCache)
                    {
                        // Only fresh results are stored, and only when the caller asked for
                        // caching. The lifetime comes from ConfigHelper.cacheTime.
                        CacheHelper.Insert(Key, PagerModel, ConfigHelper.cacheTime);
                    }
                    //加入缓存
                }
                //返回结果
                #endregion
                return PagerModel;
            }
            #endregion
        }
        #endregion

        #endregion

        #region 获取实体对象

        /// <summary>
        /// 按用户名获取实体对象
        /// </summary>
        public static T_User GetByName(string username)
        {
            // Matches on F_Account, not on F_Name. Quotes in the account are doubled.
            EntityList<T_User> list = FindAll("select * from T_User where F_Account='" + username.DefaultIsNullOrEmpty("").Replace("'", "''") + "'");


            // Returns null when no account matches. If several rows match, the first one returned
            // is used.
            if (list.Count == 0)
            {
                // No matching account gives null, not an empty entity. Callers must check for null
                // before they use the result.
                return null;
            }
            //返回数据对象
            return list[0];
        }
        #endregion

        #region 检查数据
        /// <summary>
        /// 用户标识 检测
        /// </summary>
        /// <param name="name">数据名称</param>
        public static bool ConfirmName(string name)
        {
            //返回数据
            if (Meta.DBO.Select("select top 1 F_Id from T_User where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                // true when any user already has this F_Name (trimmed). It checks the display
                // name, not the account.
                return true;
            }
            //其余则false
            return false;
        }
        #endregion
        #region 检查数据
        /// <summary>
        /// 用户标识 检测（忽略指定id的数据）
        /// </summary>
        /// <param name="name">数据名称</param>
        public static bool ConfirmName(string name, int id)
        {
            //包括唯一性检测的数据检测

            //返回数据
            if (Meta.DBO.Select("select top 1 F_Id from T_User where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                // Same check, but it ignores the row with this id. This lets an edit keep its own
                // unchanged name without seeing itself as a duplicate.
                return true;
            }

            //其余则false
            return false;
        }
        #endregion

        #region 检查数据
        /// <summary>
        /// 用户标识 检测
        /// </summary>
        /// <param name="name">数据名称</param>
        /// <param name="classId">数据所属类型</param>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            //是否相应的条件限制
            if (Meta.DBO.Select("select top 1 F_Id from T_User where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                // True when a user with this trimmed F_Name already exists under the given
                // F_TypeId. The int classId is written unquoted. Names under other categories do
                // not count.
                return true;
            }
            //其余则false
            return false;
        }
        #endregion


        #region 与业务相关的扩展查询

        /// <summary>
        /// 根据ids批量修改标识
        /// </summary>
        /// <param name="ids">id集合</param>
        /// <param name="markstatus">标识状态</param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // The id list is cleaned before use. Only tokens that parse as int survive, trimmed,
            // so "3, x ,7," becomes "3,7".
            ids = ids.DefaultIsNullOrEmpty("");
            // int.TryParse also accepts a leading sign, so "-2" is kept. Tokens beyond the Int32
            // range fail to parse and are dropped.
            ids = string.Join(",", ids.Split(',').Select(id => id.Trim()).Where(id => { int n; return int.TryParse(id, out n); }));
            // An empty list returns before any SQL runs, because "in()" would not be valid SQL.
            if (string.IsNullOrWhiteSpace(ids))
            {
                // An empty or all-invalid list returns quietly. No statement runs and no error is
                // raised.
                return;
            }
            // The blank lines in the verbatim string are part of the SQL text. They do not change
            // the statement.
            string sql = @"

update T_User set f_markstatus={0} where f_id in({1})

";
            // markstatus is an int and ids holds only integers here, so both go straight into the
            // statement.
            sql = string.Format(sql, markstatus, ids);
            //执行Sql
            Meta.DBO.Execute(sql);
        }
        /// <summary>
        /// 根据ids批量修改标识
        /// </summary>
        /// <param name="ids">id集合</param>
        /// <param name="typeid">类别</param>
        public static void Change_Type(string ids, int typeid)
        {
            // Same id cleaning and empty-list early return as Change_MarkStatus.
            ids = ids.DefaultIsNullOrEmpty("");
            // Cleans the id list in the same way: only tokens that parse as int are kept, and they
            // are joined with commas.
            ids = string.Join(",", ids.Split(',').Select(id => id.Trim()).Where(id => { int n; return int.TryParse(id, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                // Returns before any SQL when no valid id is left.
                return;
            }
            string sql = @"

update T_User set f_typeid={0} where f_id in({1})

";
            // typeid is an int, so it needs no quoting. Every listed user moves to that one
            // primary type, and F_TypeIds is left as it was.
            sql = string.Format(sql, typeid, ids);
            //执行Sql
            Meta.DBO.Execute(sql);
        }
        /// <summary>
        /// 根据ids批量修改标识
        /// </summary>
        /// <param name="ids">id集合</param>
        /// <param name="typeids">相关分类</param>
        public static void Change_Types(string ids, string typeids)
        {
            // Same id cleaning and empty-list early return as Change_MarkStatus.
            ids = ids.DefaultIsNullOrEmpty("");
            // Cleans the id list in the same way as the two methods above.
            ids = string.Join(",", ids.Split(',').Select(id => id.Trim()).Where(id => { int n; return int.TryParse(id, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                // Returns before any SQL when no valid id is left.
                return;
            }
            // The whole text replaces F_TypeIds. GetPager later wraps it in commas for its like
            // match, so "3,7" is found by searches for type 3 or type 7.
            string sql = @"

update T_User set f_typeids='{0}' where f_id in({1})

";
            // A null typeids is stored as an empty string. Quotes are doubled because the value
            // sits inside a quoted literal.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            //执行Sql
            Meta.DBO.Execute(sql);
        }
        #endregion


        #region
        /// <summary>
        /// 根据类别id获取下拉列表数据
        /// </summary>
        /// <param name="isNeedMore">是否需要 请求选择 选项</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Drop-down source for picking a user. The value is F_Id and the text is the trimmed
            // F_Name.
            List<SelectListItem> selectListItemList = new List<SelectListItem>();
            // With isNeedMore false, the list holds only real users, as GetItemListForSearch
            // needs.
            if (isNeedMore)
            {
                // Optional placeholder entry with value "0". Callers treat 0 as no user selected,
                // as GetPager does for its id filters.
                SelectListItem selectListItem = new SelectListItem();
                selectListItem.Value = "0";
                selectListItem.Text = "请选择";
                selectListItemList.Add(selectListItem);
            }
            // Only users with status 0 are offered.
            DataTable dt = Meta.DBO.Select("select F_Id,F_Name from T_User where F_MarkStatus=0").Tables[0];

            // Rows come in whatever order the database returns, because the query has no order by.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem selectListItem = new SelectListItem();
                // F_Id is read from the DataRow as an object and turned into its text form for the
                // option value.
                selectListItem.Value = dt.Rows[i]["F_Id"].ToString();
                // Only the display text is trimmed. The stored name is left unchanged.
                selectListItem.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                selectListItemList.Add(selectListItem);
            }
            // Returns a new list on every call. Nothing here is cached.
            return selectListItemList;

        }

        /// <summary>
        /// 查询用的用户下拉列表，name 不为空时加在最前（值 0，即不限用户）
        /// </summary>
        public static List<SelectListItem> GetItemListForSearch(string name)
        {
            // Starts from the list without the placeholder, so the entry for name, when one is
            // added, is the only item with value 0.
            List<SelectListItem> selectListItemList = GetItemList(false);
            // An empty name or a name of spaces adds no extra entry.
            if (name.Trim() != "")
            {
                // Inserting at index 0 puts the entry first. Its text is the name as given, not
                // trimmed.
                selectListItemList.Insert(0, new SelectListItem { Value = "0", Text = name });
            }
            return selectListItemList;
        }

        /// <summary>
        /// 根据部门id获取用户下拉列表
        /// </summary>
        /// <param name="isNeedMore">是否需要 请求选择 选项</param>
        /// <param name="departmentId">部门id</param>
        public static List<SelectListItem> GetItemListByDepartmentId(bool isNeedMore, int departmentId)
        {
            // Builds a new list for each call, like GetItemList, but limited to one department.
            List<SelectListItem> selectListItemList = new List<SelectListItem>();
            if (isNeedMore)
            {
                // Placeholder with value "0", the same as in GetItemList.
                selectListItemList.Add(new SelectListItem { Value = "0", Text = "请选择" });
            }
            // FindAll by field loads every user of the department. The status check runs
            // afterwards in memory, while GetItemList filters in SQL.
            foreach (T_User user in FindAll(_.F_DepartmentId, departmentId))
            {
                // Only users with status 0 are offered, the same rule as GetItemList.
                if (user.F_MarkStatus == 0)
                {
                    // Adding "" in front turns a null F_Name into an empty string before Trim is
                    // called.
                    selectListItemList.Add(new SelectListItem { Value = user.F_Id.ToString(), Text = ("" + user.F_Name).Trim() });
                }
            }
            // An unknown department id gives only the placeholder, or an empty list when
            // isNeedMore is false.
            return selectListItemList;
        }

        /// <summary>
        /// 企业初始化：企业的管理员用户，帐号 admin+企业编号
        /// </summary>
        public static T_User UserInit(int companyId, int departmentId, int postId, string password)
        {
            // Builds the company's administrator and inserts it in one call. The department and
            // post ids are stored as given, without checking that they exist.
            T_User model = new T_User();
            // The Guid is set in code here. The column's declared default of newid() is not relied
            // on.
            model.F_Guid = Guid.NewGuid();
            // For example, companyId 12 gives the account "admin12", which GetByName("admin12")
            // then finds.
            model.F_Account = "admin" + companyId;
            // The stored value is the MD5 digest from
            // FormsAuthentication.HashPasswordForStoringInConfigFile. Login code must hash in the
            // same way before it compares.
            model.F_Password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password, "MD5");
            model.F_Name = "管理员";
            model.F_CompanyId = companyId;
            model.F_DepartmentId = departmentId;
            model.F_PostId = postId;
            // The chained assignment sets both F_IsBackAdd and F_IsAllowLogin to true.
            model.F_IsBackAdd = model.F_IsAllowLogin = true;
            // All five dates take one DateTime.Now value, so they are equal. The forbid date
            // therefore lies at or before any later login time.
            model.F_RegDate = model.F_LastLoginDate = model.F_LoginForbidDate = model.F_AddDate = model.F_UpdateDate = DateTime.Now;
            // Both audit ids are set to user 1, so T_AddUser and T_UpdateUser resolve to row 1 if
            // it exists.
            model.F_AddUserId = model.F_UpdateUserId = 1;
            // F_LoginIp is never assigned here, so by the Valid rule below it takes the current
            // request host during this save.
            model.Insert();
            // The same instance is returned. After Insert, its F_Id is expected to hold the new
            // key.
            return model;
        }
        #endregion

        #region 与业务相关的扩展查询

        /// <summary>
        /// 根据自动计划查询未创建Hr的人员
        /// </summary>
        /// <returns></returns>
        public static T_UserPager GetNoHrList()
        {
            // Users with status 0 and no HR record yet.
            T_UserParams para = new T_UserParams();
            // false, not null, turns the HR filter on and produces F_IsCreateHr=0 in GetPager.
            para.F_IsCreateHr = false;
            // Status 0 goes through GetPager's exact-match branch, since it is neither -100 nor
            // 100.
            para.F_MarkStatus = 0;
            // A page size of int.MaxValue returns all matches as one page.
            return GetPager(para, "", "", 1, int.MaxValue);
        }

        #endregion


        /// <summary>
        /// 获取模块集合
        /// Tag ->Module -> Function ->roles ->UserID
        /// </summary>
        /// <param name="F_UserId">用户ID</param>
        /// <returns></returns>
        public static IList<T_Tag> GetUserTagInfo(int F_UserId)
        {

            #region 组合查询条件和缓存Key

            //缓存Key
            string CacheKey = string.Format("user_GetUserTagInfo_F_UserId{0}", F_UserId);

            #endregion

            #region 查询数据

            //先从缓存获取相关数据
            object Temp = CacheHelper.Get(CacheKey);

            // The tag list is cached per user. An empty list is also cached, so a user with no
            // tags is not queried again until the entry expires. Role changes show up only after
            // expiry.
            if (Temp != null)
            {
                // If the cached object is not an IList<T_Tag>, as returns null and the method
                // returns null without querying.
                return Temp as IList<T_Tag>;
            }

            // Follows user → roles → functions → modules → tags. Only tags with status 0 are kept,
            // ordered by F_SortOrder. The table names are passed as format arguments; only
            // F_UserId is data.
            IList<T_Tag> list = T_Tag.FindAll(string.Format(@"
 Select * From T_Tag Where F_Id in(
	Select 
		DisTinct(F_TagId) 
	From 
		{0}
	Where 
		F_ModuleId in(
			Select 
				DisTinct(F_ModuleId) 
			From 
				{1} 
			Where 
				F_FunctionId in(
				Select 
					DisTinct(F_FunctionId) 
				From 
					{2} 
				Where 
					F_RoleID in (
					Select 
						F_RoleId 
					From 
						{3} 
					Where 
						F_UserId={4}
				)
			)
	)
)

and F_markStatus=0

Order By F_SortOrder Asc", "T_TagModuleRela", "T_ModuleFunctionRela", "T_RoleFunctionRela", "T_UserRoleRela", F_UserId.ToString()));

            //缓存数据
            CacheHelper.Insert(CacheKey, list, SystemConfig.Config().System_UserBackCacheTime);


            //返回查询结果
            return list;

            #endregion

        }

        /// <summary>
        /// 获取模块集合
        /// Tag ->Module -> Function ->roles ->UserID
        /// </summary>
        /// <param name="F_UserId">用户ID</param>
        /// <param name="F_TagId">栏目ID</param>
        /// <returns></returns>
        public static IList<T_Module> GetUserModuleInfo(int F_UserId, int F_TagId)
        {

            #region 组合查询条件和缓存Key

            //缓存Key
            string CacheKey = string.Format("user_GetUserModuleInfo_F_UserId{0}F_TagId{1}", F_UserId, F_TagId);

            #endregion

            #region 查询数据

            //先从缓存获取相关数据
            object Temp = CacheHelper.Get(CacheKey);

            // Cached per user and tag pair, with the same expiry rule as GetUserTagInfo.
            if (Temp != null)
            {
                // A cached object of another type gives null here instead of a new query.
                return Temp as IList<T_Module>;
            }

            // A module is returned only if it is both reachable through the user's role functions
            // and linked to the given tag.
            IList<T_Module> list = T_Module.FindAll(string.Format(@"
 Select * From T_Module Where F_Id in(
    Select 
	    F_ModuleId
    From 
	    T_ModuleFunctionRela  
    Where 
	    F_FunctionId in(
	        Select 
		        DisTinct(F_FunctionId) 
	        From 
		        {0} 
	        Where 
		        F_RoleID in (
		        Select 
			        F_RoleId 
		        From 
			        {1} 
		        Where 
			        F_UserId={2}
	)
) 
and F_MarkStatus=0
and F_ModuleId in(Select F_ModuleId From {3} Where F_TagId={4})) order by F_SortOrder", "T_RoleFunctionRela", "T_UserRoleRela", F_UserId.ToString(), "T_TagModuleRela", F_TagId.ToString()));

            //缓存数据
            CacheHelper.Insert(CacheKey, list, SystemConfig.Config().System_UserBackCacheTime);

            //返回查询结果
            return list;

            #endregion

        }

        /// <summary>
        /// 获取权限
        /// </summary>
        /// <param name="F_UserId">UserId</param>
        /// <param name="F_ModuleId">moduleId</param>
        /// <returns></returns>
        public static IList<T_Function> GetUserFunctionInfo(int F_UserId, int F_ModuleId)
        {

            #region 组合查询条件和缓存Key

            //缓存Key
            string CacheKey = string.Format("user_GetUserFunctionInfo_F_UserId{0}_F_ModuleId{1}", F_UserId, F_ModuleId);

            #endregion

            #region 查询数据

            //先从缓存获取相关数据
            object Temp = CacheHelper.Get(CacheKey);

            // Cached per user and module pair, with the same expiry rule as GetUserTagInfo.
            if (Temp != null)
            {
                // A cached object of another type gives null here instead of a new query.
                return Temp as IList<T_Function>;
            }
            // Only functions flagged F_IsSystemShow=1 that belong to the module and are granted
            // through one of the user's roles.
            IList<T_Function> list = T_Function.FindAll(string.Format(@"
 Select * From T_Function Where F_IsSystemShow=1 and F_Id in(
Select 
	F_FunctionId
From 
	{0} 
Where 
	F_RoleID in (
	Select 
		F_RoleId 
	From 
		{1} 
	Where 
		F_UserId={2}
) 
and F_MarkStatus=0
and F_FunctionId in(Select F_FunctionId From {3} Where F_ModuleId={4}))  order by F_SortOrder asc", "T_RoleFunctionRela", "T_UserRoleRela", F_UserId.ToString(), "T_ModuleFunctionRela", F_ModuleId.ToString()));

            //缓存数据
            CacheHelper.Insert(CacheKey, list, SystemConfig.Config().System_UserBackCacheTime);
            //返回查询结果
            return list;
            #endregion


        }
        #region 获取用户的权限数据[字符串]
        /// <summary>
        /// 获取用户权限[字符串]
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string GetFunctionActionStringByUserId(int userId)
        {
            // Appended after the role actions below. It is empty here, so it adds nothing.
            string defaultAction = "";
            // Lowering an empty string leaves it empty. The final string is lower-cased again as a
            // whole.
            defaultAction = defaultAction.ToLower();
            // Collects the comma-wrapped URLs in database row order.
            StringBuilder sb = new StringBuilder();
            //使用本地缓存
            object data = CacheHelper.Get(CacheKeys.Users.userActions(userId));
            // A cached value is returned as stored.
            if (data != null)
            {
                // The cached string was lower-cased before it was stored, so a cache hit and a
                // fresh result have the same case.
                return data.ToString();
            }
            // Joins the user's roles to their granted action ids, then to t_functionaction to get
            // each action's F_Url. userId is an int formatted into the text.
            string sql = @"
select b.[F_Url] from(
	select F_FunctionAcitonId from t_rolefunctionactionrela where F_RoleId in(
		SELECT F_RoleId
		FROM [T_UserRoleRela] where f_userid={0}
	) 
) a inner join t_functionaction b on a.F_FunctionAcitonId=b.f_id";
            // One row per granted action URL across all of the user's roles. The same URL can
            // appear more than once if several roles grant it.
            DataTable dt = Entity<T_User>.Meta.DBO.Select(string.Format(sql, userId.ToString())).Tables[0];
            // No rows give an empty string, which is then cached like any other result.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each URL is wrapped in commas, for example ",/user/edit,,/user/list,". A caller
                // can then search for ",url," without matching a longer URL that contains it.
                sb.Append("," + dt.Rows[i][0].ToString() + ",");
            }
            // defaultAction is appended once at the end, outside the comma wrapping of the URLs.
            sb.Append(defaultAction);
            // Stored in lower case for a fixed 600, rather than the configured back-office cache
            // time used elsewhere.
            CacheHelper.Insert(CacheKeys.Users.userActions(userId), sb.ToString().ToLower(), 600);
            // Callers must compare against lower-cased URLs, because the result never keeps
            // upper-case letters.
            return sb.ToString().ToLower();
        }
        /// <summary>
        /// 获取用户权限浏览[字符串]
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static string GetFunctionViewActionStringByUserId(int userId, int functionId)
        {
            // Same comma-wrapped format, but only the '浏览' actions of one function. distinct
            // removes URLs granted by several roles.
            StringBuilder sb = new StringBuilder();
            // The key includes both the user id and the function id, so each function's view
            // actions are cached separately.
            string Key = string.Format("user_GetFunctionViewActionStringByUserId_F_UserId{0}_functionId{1}", userId, functionId);
            //使用本地缓存
            object data = CacheHelper.Get(Key);
            if (data != null)
            {
                // The cached value is returned as stored, without lower-casing.
                return data.ToString();
            }
            // Narrower than the all-actions query: only actions granted for this function id and
            // named '浏览' are selected.
            string sql = @"
select distinct(b.[F_Url]) from(
	select F_FunctionAcitonId from t_rolefunctionactionrela where F_RoleId in(
		SELECT F_RoleId
		FROM [T_UserRoleRela] where f_userid={0}
	) and F_FunctionId={1}
) a 
	inner join t_functionaction b on a.F_FunctionAcitonId=b.f_id
where 
	b.F_MarkName='浏览'";
            // Both ids are formatted in as integers. Unlike GetFunctionActionStringByUserId, this
            // string is not lower-cased.
            DataTable dt = Entity<T_User>.Meta.DBO.Select(string.Format(sql, userId.ToString(), functionId)).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each URL is wrapped in commas, as in the all-actions string, so a caller can
                // search for ",url,".
                sb.Append("," + dt.Rows[i][0].ToString() + ",");
            }
            // An empty result is stored as an empty string.
            CacheHelper.Insert(Key, sb.ToString(), SystemConfig.Config().System_UserBackCacheTime);
            // Returns the same text that was just cached.
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Returns one row with four columns: userNum, roleNum, departmentNum and postNum. Each
        /// counts rows with status 0.
        /// </summary>
        public static DataTable GetSystem_User_Role_Department_Post_Num()
        {
            // Each subquery counts one table on its own, so the single result row always has all
            // four columns, with 0 for a table that has no status 0 rows.
            string sql = @"
select
(select count(f_id) from T_User where f_markstatus=0) as userNum
,(select count(f_id) from T_Role where f_markstatus=0) as roleNum
,(select count(f_id) from T_Department where f_markstatus=0) as departmentNum
,(select count(f_id) from T_Post where f_markstatus=0) as postNum
";
            // Runs through the T_User entity's DBO, so all four tables are read through that
            // connection.
            return Entity<T_User>.Meta.DBO.Select(sql).Tables[0];
        }

        /// <summary>
        /// Returns an empty table when the user does not exist or its status is not 0.
        /// </summary>
        public static DataTable GetSystem_Login_User_Info(int userId)
        {
            // FOR XML PATH('') joins the role names, each followed by a comma, for example
            // "Admin,Editor,". The value is NULL when the user has no role.
            string sql = @"
SELECT 
	[F_Name]
	,(SELECT [F_Name]+',' FROM [T_Role] where f_id in(SELECT [F_RoleId] FROM [T_UserRoleRela] where f_userid=users.F_Id) for xml path('')) F_RoleName
	,F_LoginNum
	,F_LoginIp
	,F_LastLoginDate
FROM 
	[T_User] users
where 
	f_id={0}
	and f_markstatus=0
";
            // userId is formatted in as an integer. F_RoleName comes back as joined text with a
            // trailing comma when the user has roles.
            return Entity<T_User>.Meta.DBO.Select(string.Format(sql, userId.ToString())).Tables[0];
        }

        /// <summary>
        /// Runs on every save. If F_LoginIp was not set since the row was loaded or created, it is
        /// overwritten with the current request host. To store a specific address, assign F_LoginIp
        /// before saving.
        /// </summary>
        public override void Valid(bool isNew)
        {
            // Base validation runs first. If it throws, the address is left untouched.
            base.Valid(isNew);
            // Dirtys shows whether F_LoginIp changed through its setter. The indexer setter does
            // not mark it, so a value written that way is overwritten here.
            if (!Dirtys["F_LoginIp"])
            {
                // WebHelper.UserHost reads the host of the current request, so this line depends
                // on there being one.
                F_LoginIp = WebHelper.UserHost;
            }
        }

        #region 扩展操作

        /// <summary>根据F_Id查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_User FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more, this queries the database directly, so the whole table is not
            // held in the entity cache. Below that, it searches the cached entity list. Both paths
            // return null when the id is not found.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
            // Below the threshold, the lookup searches the in-memory entity list by the F_Id
            // field. A hit does not query the database.
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        #region 高级查询

        // 建议自定义搜索逻辑
        private static String SearchWhere(String key)
        {
            // Passes the key to the base SearchWhereByKeys, with null for its second argument.
            return SearchWhereByKeys(key, null);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Primary key, marked as identity by DataObjectField(true, true, …). A value of 0 marks an
        /// entity that has not been saved, and the lazy navigation properties depend on that.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            // Returns the backing field directly. The indexer reads the same field.
            get { return _F_Id; }
            // Every mapped setter follows this pattern. If OnPropertyChanging returns false, the
            // assignment is skipped. Otherwise the field changes and OnPropertyChanged marks it
            // for the next save.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The column's declared default is newid(). UserInit sets a new Guid in code instead.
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
            // The indexer setter for this column casts instead of converting, so only that path
            // needs a real Guid.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Primary category id. GetPager matches it against the selected category and its child
        /// categories, and Change_Type sets it in bulk.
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
            // Changing this does not reload a T_Type that has already been read.
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Related category ids as comma-separated text. Change_Types writes them, and GetPager
        /// matches them after wrapping the text in commas.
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

        /// <summary>
        /// Login account text. GetByName and the T_Student property compare it exactly.
        /// </summary>
        private String _F_Account;
        /// <summary>账户</summary>
        [DisplayName("账户")]
        [Description("账户")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Account", "账户", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Account
        {
            get { return _F_Account; }
            set { if (OnPropertyChanging(__.F_Account, value)) { _F_Account = value; OnPropertyChanged(__.F_Account); } }
        }

        /// <summary>
        /// Holds the password hash that UserInit writes, not the plain password.
        /// </summary>
        private String _F_Password;
        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_Password", "密码", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Password
        {
            get { return _F_Password; }
            set { if (OnPropertyChanging(__.F_Password, value)) { _F_Password = value; OnPropertyChanged(__.F_Password); } }
        }

        /// <summary>
        /// Display name, up to 50 characters. The ConfirmName checks test it for duplicates.
        /// </summary>
        private String _F_Name;
        /// <summary>昵称</summary>
        [DisplayName("昵称")]
        [Description("昵称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "F_Name", "昵称", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Bit column that GetPager can filter on as 1 or 0.
        /// </summary>
        private Boolean _F_IsAdmin;
        /// <summary>是否管理员</summary>
        [DisplayName("是否管理员")]
        [Description("是否管理员")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsAdmin", "是否管理员", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsAdmin
        {
            get { return _F_IsAdmin; }
            set { if (OnPropertyChanging(__.F_IsAdmin, value)) { _F_IsAdmin = value; OnPropertyChanged(__.F_IsAdmin); } }
        }

        /// <summary>
        /// The T_Department property loads by this id on its first read.
        /// </summary>
        private Int32 _F_DepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            // Changing this after T_Department has been read does not refresh that property.
            set { if (OnPropertyChanging(__.F_DepartmentId, value)) { _F_DepartmentId = value; OnPropertyChanged(__.F_DepartmentId); } }
        }

        /// <summary>
        /// Bit column filtered by GetPager when F_IsDepartmentAdmin is set in the parameters.
        /// </summary>
        private Boolean _F_IsDepartmentAdmin;
        /// <summary>是否部门管理员</summary>
        [DisplayName("是否部门管理员")]
        [Description("是否部门管理员")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsDepartmentAdmin", "是否部门管理员", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsDepartmentAdmin
        {
            get { return _F_IsDepartmentAdmin; }
            set { if (OnPropertyChanging(__.F_IsDepartmentAdmin, value)) { _F_IsDepartmentAdmin = value; OnPropertyChanged(__.F_IsDepartmentAdmin); } }
        }

        /// <summary>
        /// The T_Post property loads by this id on its first read.
        /// </summary>
        private Int32 _F_PostId;
        /// <summary>岗位</summary>
        [DisplayName("岗位")]
        [Description("岗位")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_PostId", "岗位", null, "int", 10, 0, false)]
        public virtual Int32 F_PostId
        {
            get { return _F_PostId; }
            set { if (OnPropertyChanging(__.F_PostId, value)) { _F_PostId = value; OnPropertyChanged(__.F_PostId); } }
        }

        /// <summary>
        /// GetNoHrList selects users whose flag is false.
        /// </summary>
        private Boolean _F_IsCreateHr;
        /// <summary>是否创建HR档案</summary>
        [DisplayName("是否创建HR档案")]
        [Description("是否创建HR档案")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "F_IsCreateHr", "是否创建HR档案", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsCreateHr
        {
            get { return _F_IsCreateHr; }
            set { if (OnPropertyChanging(__.F_IsCreateHr, value)) { _F_IsCreateHr = value; OnPropertyChanged(__.F_IsCreateHr); } }
        }

        /// <summary>
        /// UserInit sets this to true for the company administrator it creates.
        /// </summary>
        private Boolean _F_IsBackAdd;
        /// <summary>是否后台添加</summary>
        [DisplayName("是否后台添加")]
        [Description("是否后台添加")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "F_IsBackAdd", "是否后台添加", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsBackAdd
        {
            get { return _F_IsBackAdd; }
            set { if (OnPropertyChanging(__.F_IsBackAdd, value)) { _F_IsBackAdd = value; OnPropertyChanged(__.F_IsBackAdd); } }
        }

        /// <summary>
        /// UserInit sets this to true. This class does not read it when a user logs in.
        /// </summary>
        private Boolean _F_IsAllowLogin;
        /// <summary>允许登录</summary>
        [DisplayName("允许登录")]
        [Description("允许登录")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(14, "F_IsAllowLogin", "允许登录", null, "bit", 0, 0, false)]
        public virtual Boolean F_IsAllowLogin
        {
            get { return _F_IsAllowLogin; }
            set { if (OnPropertyChanging(__.F_IsAllowLogin, value)) { _F_IsAllowLogin = value; OnPropertyChanged(__.F_IsAllowLogin); } }
        }

        /// <summary>
        /// Nullable text of up to 200 characters.
        /// </summary>
        private String _F_Logo;
        /// <summary>头像</summary>
        [DisplayName("头像")]
        [Description("头像")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Logo", "头像", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        /// <summary>
        /// Nullable text of up to 1000 characters. The column's declared default is an empty
        /// string.
        /// </summary>
        private String _F_Imgs;
        /// <summary>个人相册</summary>
        [DisplayName("个人相册")]
        [Description("个人相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(16, "F_Imgs", "个人相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        /// <summary>
        /// Nullable text of up to 1000 characters, declared in the same way as F_Imgs.
        /// </summary>
        private String _F_Files;
        /// <summary>个人附件</summary>
        [DisplayName("个人附件")]
        [Description("个人附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(17, "F_Files", "个人附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        /// <summary>
        /// GetPager's "markname" search compares this column exactly after trimming.
        /// </summary>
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

        /// <summary>
        /// Status code. Many queries here treat 0 as the visible state, GetPager's value 100 also
        /// accepts 10, and Change_MarkStatus sets it in bulk.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // Changes made through this setter are saved with the entity. Change_MarkStatus writes
            // the column directly in SQL instead.
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_Phone;
        /// <summary>手机号码</summary>
        [DisplayName("手机号码")]
        [Description("手机号码")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_Phone", "手机号码", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging(__.F_Phone, value)) { _F_Phone = value; OnPropertyChanged(__.F_Phone); } }
        }

        private String _F_HomePhone;
        /// <summary>固定电话</summary>
        [DisplayName("固定电话")]
        [Description("固定电话")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(21, "F_HomePhone", "固定电话", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_HomePhone
        {
            get { return _F_HomePhone; }
            set { if (OnPropertyChanging(__.F_HomePhone, value)) { _F_HomePhone = value; OnPropertyChanged(__.F_HomePhone); } }
        }

        private String _F_PostCode;
        /// <summary>邮政编码</summary>
        [DisplayName("邮政编码")]
        [Description("邮政编码")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(22, "F_PostCode", "邮政编码", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_PostCode
        {
            get { return _F_PostCode; }
            set { if (OnPropertyChanging(__.F_PostCode, value)) { _F_PostCode = value; OnPropertyChanged(__.F_PostCode); } }
        }

        private String _F_Email;
        /// <summary>邮箱</summary>
        [DisplayName("邮箱")]
        [Description("邮箱")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(23, "F_Email", "邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging(__.F_Email, value)) { _F_Email = value; OnPropertyChanged(__.F_Email); } }
        }

        private String _F_Qq;
        /// <summary>QQ</summary>
        [DisplayName("QQ")]
        [Description("QQ")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(24, "F_Qq", "QQ", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Qq
        {
            get { return _F_Qq; }
            set { if (OnPropertyChanging(__.F_Qq, value)) { _F_Qq = value; OnPropertyChanged(__.F_Qq); } }
        }

        private String _F_WeiXin;
        /// <summary>微信</summary>
        [DisplayName("微信")]
        [Description("微信")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(25, "F_WeiXin", "微信", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WeiXin
        {
            get { return _F_WeiXin; }
            set { if (OnPropertyChanging(__.F_WeiXin, value)) { _F_WeiXin = value; OnPropertyChanged(__.F_WeiXin); } }
        }

        private String _F_HomeAddress;
        /// <summary>联系地址</summary>
        [DisplayName("联系地址")]
        [Description("联系地址")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(26, "F_HomeAddress", "联系地址", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_HomeAddress
        {
            get { return _F_HomeAddress; }
            set { if (OnPropertyChanging(__.F_HomeAddress, value)) { _F_HomeAddress = value; OnPropertyChanged(__.F_HomeAddress); } }
        }

        /// <summary>
        /// UserInit sets this to the creation time.
        /// </summary>
        private DateTime _F_RegDate;
        /// <summary>注册日期</summary>
        [DisplayName("注册日期")]
        [Description("注册日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(27, "F_RegDate", "注册日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_RegDate
        {
            get { return _F_RegDate; }
            set { if (OnPropertyChanging(__.F_RegDate, value)) { _F_RegDate = value; OnPropertyChanged(__.F_RegDate); } }
        }

        /// <summary>
        /// Nullable text of up to 50 characters. This class never assigns it.
        /// </summary>
        private String _F_RegIp;
        /// <summary>注册IP</summary>
        [DisplayName("注册IP")]
        [Description("注册IP")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(28, "F_RegIp", "注册IP", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_RegIp
        {
            get { return _F_RegIp; }
            set { if (OnPropertyChanging(__.F_RegIp, value)) { _F_RegIp = value; OnPropertyChanged(__.F_RegIp); } }
        }

        /// <summary>
        /// GetSystem_Login_User_Info returns it. UserInit sets it to the creation time.
        /// </summary>
        private DateTime _F_LastLoginDate;
        /// <summary>最后登录日期</summary>
        [DisplayName("最后登录日期")]
        [Description("最后登录日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(29, "F_LastLoginDate", "最后登录日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_LastLoginDate
        {
            get { return _F_LastLoginDate; }
            set { if (OnPropertyChanging(__.F_LastLoginDate, value)) { _F_LastLoginDate = value; OnPropertyChanged(__.F_LastLoginDate); } }
        }

        /// <summary>
        /// Overwritten on save by Valid unless it was changed through the property setter.
        /// </summary>
        private String _F_LoginIp;
        /// <summary>最后登录Ip</summary>
        [DisplayName("最后登录Ip")]
        [Description("最后登录Ip")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(30, "F_LoginIp", "最后登录Ip", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_LoginIp
        {
            get { return _F_LoginIp; }
            set { if (OnPropertyChanging(__.F_LoginIp, value)) { _F_LoginIp = value; OnPropertyChanged(__.F_LoginIp); } }
        }

        /// <summary>
        /// Summed as num_login by Get_Page_Index_CountInfo, and returned as F_Num by
        /// Report_Count_By_Login.
        /// </summary>
        private Int32 _F_LoginNum;
        /// <summary>登录次数</summary>
        [DisplayName("登录次数")]
        [Description("登录次数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(31, "F_LoginNum", "登录次数", null, "int", 10, 0, false)]
        public virtual Int32 F_LoginNum
        {
            get { return _F_LoginNum; }
            set { if (OnPropertyChanging(__.F_LoginNum, value)) { _F_LoginNum = value; OnPropertyChanged(__.F_LoginNum); } }
        }

        private String _F_PasswordQuestion;
        /// <summary>密码问题</summary>
        [DisplayName("密码问题")]
        [Description("密码问题")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(32, "F_PasswordQuestion", "密码问题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_PasswordQuestion
        {
            get { return _F_PasswordQuestion; }
            set { if (OnPropertyChanging(__.F_PasswordQuestion, value)) { _F_PasswordQuestion = value; OnPropertyChanged(__.F_PasswordQuestion); } }
        }

        private String _F_PasswordAnswer;
        /// <summary>密码答案</summary>
        [DisplayName("密码答案")]
        [Description("密码答案")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(33, "F_PasswordAnswer", "密码答案", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_PasswordAnswer
        {
            get { return _F_PasswordAnswer; }
            set { if (OnPropertyChanging(__.F_PasswordAnswer, value)) { _F_PasswordAnswer = value; OnPropertyChanged(__.F_PasswordAnswer); } }
        }

        private String _F_PasswordCode;
        /// <summary>找回密码代码</summary>
        [DisplayName("找回密码代码")]
        [Description("找回密码代码")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(34, "F_PasswordCode", "找回密码代码", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_PasswordCode
        {
            get { return _F_PasswordCode; }
            set { if (OnPropertyChanging(__.F_PasswordCode, value)) { _F_PasswordCode = value; OnPropertyChanged(__.F_PasswordCode); } }
        }

        /// <summary>
        /// Non-nullable int. No method here changes it.
        /// </summary>
        private Int32 _F_PasswordErrorNum;
        /// <summary>密码录入错误次数</summary>
        [DisplayName("密码录入错误次数")]
        [Description("密码录入错误次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(35, "F_PasswordErrorNum", "密码录入错误次数", null, "int", 10, 0, false)]
        public virtual Int32 F_PasswordErrorNum
        {
            get { return _F_PasswordErrorNum; }
            set { if (OnPropertyChanging(__.F_PasswordErrorNum, value)) { _F_PasswordErrorNum = value; OnPropertyChanged(__.F_PasswordErrorNum); } }
        }

        /// <summary>
        /// Login checks compare against this date after repeated wrong passwords, as its
        /// description says. The column is declared non-nullable in BindColumn.
        /// </summary>
        private DateTime _F_LoginForbidDate;
        /// <summary>禁止登录日期（错误密码达到一定次数后，设定多久内不允许登录），以这个字段来比对。</summary>
        [DisplayName("禁止登录日期错误密码达到一定次数后，设定多久内不允许登录，以这个字段来比对")]
        [Description("禁止登录日期（错误密码达到一定次数后，设定多久内不允许登录），以这个字段来比对。")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(36, "F_LoginForbidDate", "禁止登录日期（错误密码达到一定次数后，设定多久内不允许登录），以这个字段来比对。", null, "datetime", 3, 0, false)]
        public virtual DateTime F_LoginForbidDate
        {
            // Returns the backing field. UserInit sets it to the creation time.
            get { return _F_LoginForbidDate; }
            set { if (OnPropertyChanging(__.F_LoginForbidDate, value)) { _F_LoginForbidDate = value; OnPropertyChanged(__.F_LoginForbidDate); } }
        }

        /// <summary>
        /// ntext column. 1073741823 in DataObjectField is the ntext character limit.
        /// </summary>
        private String _F_Remark;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 1073741823)]
        [BindColumn(37, "F_Remark", "备注", null, "ntext", 0, 0, true)]
        public virtual String F_Remark
        {
            get { return _F_Remark; }
            set { if (OnPropertyChanging(__.F_Remark, value)) { _F_Remark = value; OnPropertyChanged(__.F_Remark); } }
        }

        /// <summary>
        /// Counter with a declared default of 0, like the next three columns.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(38, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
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
        [BindColumn(39, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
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
        [BindColumn(40, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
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
        [BindColumn(41, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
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
        [DataObjectField(false, false, true, 3)]
        [BindColumn(42, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// T_AddUser loads by this id, and GetPager's personal mode filters on it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(43, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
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
        [DataObjectField(false, false, true, 3)]
        [BindColumn(44, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// T_UpdateUser loads by this id.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(45, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        #endregion

        #region Web查询

        /// <summary>
        /// Name-based access to the mapped fields, used by the ORM to read and fill rows. Names not
        /// listed fall through to the base indexer.
        /// </summary>
        public override object this[string name]
        {
            // Each case returns the backing field, so the getter skips any logic in the virtual
            // properties.
            get
            {
                switch (name)
                {
                    case "F_Id":
                        return _F_Id;
                    case "F_Guid":
                        return _F_Guid;
                    case "F_TypeId":
                        return _F_TypeId;
                    case "F_TypeIds":
                        return _F_TypeIds;
                    case "F_Account":
                        return _F_Account;
                    case "F_Password":
                        return _F_Password;
                    case "F_Name":
                        return _F_Name;
                    case "F_IsAdmin":
                        return _F_IsAdmin;
                    case "F_DepartmentId":
                        return _F_DepartmentId;
                    case "F_IsDepartmentAdmin":
                        return _F_IsDepartmentAdmin;
                    case "F_PostId":
                        return _F_PostId;
                    case "F_IsCreateHr":
                        return _F_IsCreateHr;
                    case "F_IsBackAdd":
                        return _F_IsBackAdd;
                    case "F_IsAllowLogin":
                        return _F_IsAllowLogin;
                    case "F_Logo":
                        return _F_Logo;
                    case "F_Imgs":
                        return _F_Imgs;
                    case "F_Files":
                        return _F_Files;
                    case "F_MarkName":
                        return _F_MarkName;
                    case "F_MarkStatus":
                        return _F_MarkStatus;
                    case "F_Phone":
                        return _F_Phone;
                    case "F_HomePhone":
                        return _F_HomePhone;
                    case "F_PostCode":
                        return _F_PostCode;
                    case "F_Email":
                        return _F_Email;
                    case "F_Qq":
                        return _F_Qq;
                    case "F_WeiXin":
                        return _F_WeiXin;
                    case "F_HomeAddress":
                        return _F_HomeAddress;
                    case "F_RegDate":
                        return _F_RegDate;
                    case "F_RegIp":
                        return _F_RegIp;
                    case "F_LastLoginDate":
                        return _F_LastLoginDate;
                    case "F_LoginIp":
                        return _F_LoginIp;
                    case "F_LoginNum":
                        return _F_LoginNum;
                    case "F_PasswordQuestion":
                        return _F_PasswordQuestion;
                    case "F_PasswordAnswer":
                        return _F_PasswordAnswer;
                    case "F_PasswordCode":
                        return _F_PasswordCode;
                    case "F_PasswordErrorNum":
                        return _F_PasswordErrorNum;
                    case "F_LoginForbidDate":
                        return _F_LoginForbidDate;
                    case "F_Remark":
                        return _F_Remark;
                    case "F_ViewNum":
                        return _F_ViewNum;
                    case "F_GuestBookNum":
                        return _F_GuestBookNum;
                    case "F_GoodNum":
                        return _F_GoodNum;
                    case "F_BadNum":
                        return _F_BadNum;
                    case "F_AddDate":
                        return _F_AddDate;
                    case "F_AddUserId":
                        return _F_AddUserId;
                    case "F_UpdateDate":
                        return _F_UpdateDate;
                    case "F_UpdateUserId":
                        return _F_UpdateUserId;
                    // Names not in this list, such as F_NameCard and F_CompanyId, go to the base
                    // indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the backing fields. OnPropertyChanging and
                // OnPropertyChanged are skipped, so nothing is marked dirty. Values are converted
                // with Convert, where null gives 0, false, an empty string or DateTime.MinValue.
                switch (name)
                {
                    case "F_Id":
                        // Convert.ToInt32 accepts numeric types and numeric strings. A non-numeric
                        // string throws FormatException.
                        _F_Id = Convert.ToInt32(value);
                        break;
                    case "F_Guid":
                        // This is a plain cast, so the value must already be a Guid. A string or
                        // null throws.
                        _F_Guid = (Guid)value;
                        break;
                    case "F_TypeId":
                        _F_TypeId = Convert.ToInt32(value);
                        break;
                    case "F_TypeIds":
                        _F_TypeIds = Convert.ToString(value);
                        break;
                    case "F_Account":
                        _F_Account = Convert.ToString(value);
                        break;
                    case "F_Password":
                        _F_Password = Convert.ToString(value);
                        break;
                    case "F_Name":
                        _F_Name = Convert.ToString(value);
                        break;
                    case "F_IsAdmin":
                        // Convert.ToBoolean accepts bool, numbers (non-zero gives true) and the
                        // strings "True" and "False".
                        _F_IsAdmin = Convert.ToBoolean(value);
                        break;
                    case "F_DepartmentId":
                        _F_DepartmentId = Convert.ToInt32(value);
                        break;
                    case "F_IsDepartmentAdmin":
                        _F_IsDepartmentAdmin = Convert.ToBoolean(value);
                        break;
                    case "F_PostId":
                        _F_PostId = Convert.ToInt32(value);
                        break;
                    case "F_IsCreateHr":
                        _F_IsCreateHr = Convert.ToBoolean(value);
                        break;
                    case "F_IsBackAdd":
                        _F_IsBackAdd = Convert.ToBoolean(value);
                        break;
                    case "F_IsAllowLogin":
                        _F_IsAllowLogin = Convert.ToBoolean(value);
                        break;
                    case "F_Logo":
                        _F_Logo = Convert.ToString(value);
                        break;
                    case "F_Imgs":
                        _F_Imgs = Convert.ToString(value);
                        break;
                    case "F_Files":
                        _F_Files = Convert.ToString(value);
                        break;
                    case "F_MarkName":
                        _F_MarkName = Convert.ToString(value);
                        break;
                    case "F_MarkStatus":
                        _F_MarkStatus = Convert.ToInt32(value);
                        break;
                    case "F_Phone":
                        _F_Phone = Convert.ToString(value);
                        break;
                    case "F_HomePhone":
                        _F_HomePhone = Convert.ToString(value);
                        break;
                    case "F_PostCode":
                        _F_PostCode = Convert.ToString(value);
                        break;
                    case "F_Email":
                        _F_Email = Convert.ToString(value);
                        break;
                    case "F_Qq":
                        _F_Qq = Convert.ToString(value);
                        break;
                    case "F_WeiXin":
                        _F_WeiXin = Convert.ToString(value);
                        break;
                    case "F_HomeAddress":
                        _F_HomeAddress = Convert.ToString(value);
                        break;
                    case "F_RegDate":
                        // Convert.ToDateTime parses strings with the current culture's date
                        // format.
                        _F_RegDate = Convert.ToDateTime(value);
                        break;
                    case "F_RegIp":
                        _F_RegIp = Convert.ToString(value);
                        break;
                    case "F_LastLoginDate":
                        _F_LastLoginDate = Convert.ToDateTime(value);
                        break;
                    case "F_LoginIp":
                        _F_LoginIp = Convert.ToString(value);
                        break;
                    case "F_LoginNum":
                        _F_LoginNum = Convert.ToInt32(value);
                        break;
                    case "F_PasswordQuestion":
                        _F_PasswordQuestion = Convert.ToString(value);
                        break;
                    case "F_PasswordAnswer":
                        _F_PasswordAnswer = Convert.ToString(value);
                        break;
                    case "F_PasswordCode":
                        _F_PasswordCode = Convert.ToString(value);
                        break;
                    case "F_PasswordErrorNum":
                        _F_PasswordErrorNum = Convert.ToInt32(value);
                        break;
                    case "F_LoginForbidDate":
                        _F_LoginForbidDate = Convert.ToDateTime(value);
                        break;
                    case "F_Remark":
                        _F_Remark = Convert.ToString(value);
                        break;
                    case "F_ViewNum":
                        _F_ViewNum = Convert.ToInt32(value);
                        break;
                    case "F_GuestBookNum":
                        _F_GuestBookNum = Convert.ToInt32(value);
                        break;
                    case "F_GoodNum":
                        _F_GoodNum = Convert.ToInt32(value);
                        break;
                    case "F_BadNum":
                        _F_BadNum = Convert.ToInt32(value);
                        break;
                    case "F_AddDate":
                        _F_AddDate = Convert.ToDateTime(value);
                        break;
                    case "F_AddUserId":
                        _F_AddUserId = Convert.ToInt32(value);
                        break;
                    case "F_UpdateDate":
                        _F_UpdateDate = Convert.ToDateTime(value);
                        break;
                    case "F_UpdateUserId":
                        _F_UpdateUserId = Convert.ToInt32(value);
                        break;
                    // Names not listed, including F_NameCard and F_CompanyId, are passed to the
                    // base indexer.
                    default: base[name] = value; break;
                }
            }
        }

        /// <summary>字段名</summary>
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

            ///<summary>账户</summary>
            public static readonly Field F_Account = FindByName(__.F_Account);

            ///<summary>密码</summary>
            public static readonly Field F_Password = FindByName(__.F_Password);

            ///<summary>昵称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>是否管理员</summary>
            public static readonly Field F_IsAdmin = FindByName(__.F_IsAdmin);

            ///<summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>是否部门管理员</summary>
            public static readonly Field F_IsDepartmentAdmin = FindByName(__.F_IsDepartmentAdmin);

            ///<summary>岗位</summary>
            public static readonly Field F_PostId = FindByName(__.F_PostId);

            ///<summary>是否创建HR档案</summary>
            public static readonly Field F_IsCreateHr = FindByName(__.F_IsCreateHr);

            ///<summary>是否后台添加</summary>
            public static readonly Field F_IsBackAdd = FindByName(__.F_IsBackAdd);

            ///<summary>允许登录</summary>
            public static readonly Field F_IsAllowLogin = FindByName(__.F_IsAllowLogin);

            ///<summary>头像</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>个人相册</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>个人附件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>手机号码</summary>
            public static readonly Field F_Phone = FindByName(__.F_Phone);

            ///<summary>固定电话</summary>
            public static readonly Field F_HomePhone = FindByName(__.F_HomePhone);

            ///<summary>邮政编码</summary>
            public static readonly Field F_PostCode = FindByName(__.F_PostCode);

            ///<summary>邮箱</summary>
            public static readonly Field F_Email = FindByName(__.F_Email);

            ///<summary>QQ</summary>
            public static readonly Field F_Qq = FindByName(__.F_Qq);

            ///<summary>微信</summary>
            public static readonly Field F_WeiXin = FindByName(__.F_WeiXin);

            ///<summary>联系地址</summary>
            public static readonly Field F_HomeAddress = FindByName(__.F_HomeAddress);

            ///<summary>注册日期</summary>
            public static readonly Field F_RegDate = FindByName(__.F_RegDate);

            ///<summary>注册IP</summary>
            public static readonly Field F_RegIp = FindByName(__.F_RegIp);

            ///<summary>最后登录日期</summary>
            public static readonly Field F_LastLoginDate = FindByName(__.F_LastLoginDate);

            ///<summary>最后登录Ip</summary>
            public static readonly Field F_LoginIp = FindByName(__.F_LoginIp);

            ///<summary>登录次数</summary>
            public static readonly Field F_LoginNum = FindByName(__.F_LoginNum);

            ///<summary>密码问题</summary>
            public static readonly Field F_PasswordQuestion = FindByName(__.F_PasswordQuestion);

            ///<summary>密码答案</summary>
            public static readonly Field F_PasswordAnswer = FindByName(__.F_PasswordAnswer);

            ///<summary>找回密码代码</summary>
            public static readonly Field F_PasswordCode = FindByName(__.F_PasswordCode);

            ///<summary>密码录入错误次数</summary>
            public static readonly Field F_PasswordErrorNum = FindByName(__.F_PasswordErrorNum);

            ///<summary>禁止登录日期（错误密码达到一定次数后，设定多久内不允许登录），以这个字段来比对。</summary>
            public static readonly Field F_LoginForbidDate = FindByName(__.F_LoginForbidDate);

            ///<summary>备注</summary>
            public static readonly Field F_Remark = FindByName(__.F_Remark);
            /// <summary>
            /// F_NameCard and F_CompanyId are mapped as properties lower in this class. Their Field
            /// entries resolve by column name like the others.
            /// </summary>
            public static readonly Field F_NameCard = FindByName(__.F_NameCard);
            /// <summary>
            /// The T_Company property and UserInit use this column.
            /// </summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);

            ///<summary>点赞数量</summary>
            public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);

            ///<summary>差评数量</summary>
            public static readonly Field F_BadNum = FindByName(__.F_BadNum);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Each Field above is resolved once, by column name, from the table metadata when the
            /// class is first used. A name missing from the table leaves its Field null.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名</summary>
        private class __
        {
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            /// <summary>类别</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            /// <summary>账户</summary>
            public const String F_Account = "F_Account";

            /// <summary>密码</summary>
            public const String F_Password = "F_Password";

            /// <summary>昵称</summary>
            public const String F_Name = "F_Name";

            /// <summary>是否管理员</summary>
            public const String F_IsAdmin = "F_IsAdmin";

            /// <summary>部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            /// <summary>是否部门管理员</summary>
            public const String F_IsDepartmentAdmin = "F_IsDepartmentAdmin";

            /// <summary>岗位</summary>
            public const String F_PostId = "F_PostId";

            /// <summary>是否创建HR档案</summary>
            public const String F_IsCreateHr = "F_IsCreateHr";

            /// <summary>是否后台添加</summary>
            public const String F_IsBackAdd = "F_IsBackAdd";

            /// <summary>允许登录</summary>
            public const String F_IsAllowLogin = "F_IsAllowLogin";

            /// <summary>头像</summary>
            public const String F_Logo = "F_Logo";

            /// <summary>个人相册</summary>
            public const String F_Imgs = "F_Imgs";

            /// <summary>个人附件</summary>
            public const String F_Files = "F_Files";

            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>手机号码</summary>
            public const String F_Phone = "F_Phone";

            /// <summary>固定电话</summary>
            public const String F_HomePhone = "F_HomePhone";

            /// <summary>邮政编码</summary>
            public const String F_PostCode = "F_PostCode";

            /// <summary>邮箱</summary>
            public const String F_Email = "F_Email";

            /// <summary>QQ</summary>
            public const String F_Qq = "F_Qq";

            /// <summary>微信</summary>
            public const String F_WeiXin = "F_WeiXin";

            /// <summary>联系地址</summary>
            public const String F_HomeAddress = "F_HomeAddress";

            /// <summary>注册日期</summary>
            public const String F_RegDate = "F_RegDate";

            /// <summary>注册IP</summary>
            public const String F_RegIp = "F_RegIp";

            /// <summary>最后登录日期</summary>
            public const String F_LastLoginDate = "F_LastLoginDate";

            /// <summary>最后登录Ip</summary>
            public const String F_LoginIp = "F_LoginIp";

            /// <summary>登录次数</summary>
            public const String F_LoginNum = "F_LoginNum";

            /// <summary>密码问题</summary>
            public const String F_PasswordQuestion = "F_PasswordQuestion";

            /// <summary>密码答案</summary>
            public const String F_PasswordAnswer = "F_PasswordAnswer";

            /// <summary>找回密码代码</summary>
            public const String F_PasswordCode = "F_PasswordCode";

            /// <summary>密码录入错误次数</summary>
            public const String F_PasswordErrorNum = "F_PasswordErrorNum";

            /// <summary>禁止登录日期（错误密码达到一定次数后，设定多久内不允许登录），以这个字段来比对。</summary>
            public const String F_LoginForbidDate = "F_LoginForbidDate";

            /// <summary>备注</summary>
            public const String F_Remark = "F_Remark";
            /// <summary>
            /// Column names for the two properties declared after the generated block.
            /// </summary>
            public const String F_NameCard = "F_NameCard";
            /// <summary>
            /// Used by the F_CompanyId setter for change tracking.
            /// </summary>
            public const String F_CompanyId = "F_CompanyId";

            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            /// <summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            /// <summary>点赞数量</summary>
            public const String F_GoodNum = "F_GoodNum";

            /// <summary>差评数量</summary>
            public const String F_BadNum = "F_BadNum";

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

        /// <summary>部门Show</summary>
        public T_Department_Show T_Department_Show
        {
            // Builds a new wrapper on every read.
            get
            {
                // Reading this triggers the lazy T_Department load. A null department is passed
                // straight to the constructor.
                return new T_Department_Show(T_Department);
            }
        }

        /// <summary>岗位Show</summary>
        public T_Post_Show T_Post_Show
        {
            get
            {
                // Triggers the lazy T_Post load and wraps whatever it returns, null included.
                return new T_Post_Show(T_Post);
            }
        }

        /// <summary>类型Show</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Triggers the lazy T_Type load and wraps whatever it returns, null included.
                return new T_Type_Show(T_Type);
            }
        }
 
        /// <summary>添加人Show</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Triggers the lazy T_AddUser load and wraps the result in a new T_User_Show.
                return new T_User_Show(T_AddUser);
            }
        }
 
        /// <summary>更新人Show</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Triggers the lazy T_UpdateUser load and wraps the result in a new T_User_Show.
                return new T_User_Show(T_UpdateUser);
            }
        }
        /// <summary>
        /// 首页统计
        /// </summary>
        /// <returns></returns>
        public static DataTable Get_Page_Index_CountInfo(int userId)
        {
            // userId is formatted in as an int. num_perlogin divides two integer aggregates, so
            // SQL Server does integer division: 250 logins over 100 users gives 2.
            string sql = string.Format(@"
SELECT 
*
,info.num_login/info.num_user AS num_perlogin
,(SELECT F_LoginNum FROM [dbo].[T_User] WHERE F_Id={0}) AS num_userlogin
FROM (
	SELECT 
	(SELECT COUNT(1) FROM [dbo].[T_User] WHERE F_MarkStatus=0) AS num_user
	,(SELECT SUM(F_LoginNum) FROM [dbo].[T_User] WHERE F_MarkStatus=0) AS num_login
) info
",userId);
            // Returns the single row built by the outer select.
            DataTable dt = T_User.Meta.Session.Dal.Select(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 控制总览统计
        /// </summary>
        /// <returns></returns>
        public static DataTable Get_System_ControlPanel_CountInfo(bool isThisMonth=false)
        {
            // A single space keeps the placeholder harmless when there is no date limit.
            string sqlThisMonth = " ";
            if (isThisMonth)
            {
                // DATEDIFF counts crossed day boundaries, so a row added 30 boundaries ago still
                // counts, and so does a row dated in the future (negative difference).
                sqlThisMonth = " and DATEDIFF(DAY,f_adddate,getdate())<=30 ";
            }
            // The same {0} suffix goes into most counts. num_SystemImgs has no placeholder, so its
            // count never uses the 30-day limit.
            string sql = @"
SELECT


 num_User=(SELECT COUNT(1) FROM dbo.T_User where f_markstatus=0 {0}) 
,num_Role=(SELECT COUNT(1) FROM dbo.T_Role where f_markstatus=0 {0}) 
,num_Department=(SELECT COUNT(1) FROM dbo.T_Department where f_markstatus=0 {0}) 
,num_Post=(SELECT COUNT(1) FROM dbo.T_Post where f_markstatus=0 {0}) 


,num_LogsBusiness=(SELECT COUNT(1) FROM dbo.T_LogsBusiness WHERE F_SystemMarkName='system' and f_markstatus=0 {0}) 
,num_LogsSystem=(SELECT COUNT(1) FROM dbo.T_LogsSystem WHERE F_SystemMarkName='system' and f_markstatus=0 {0}) 


,num_Notices=(SELECT COUNT(1) FROM dbo.T_Notices where f_markstatus=0 {0}) 
,num_WorkPlan=(SELECT COUNT(1) FROM dbo.T_WorkPlan where f_markstatus=0 {0}) 


,num_systemnews=(SELECT COUNT(1) FROM dbo.T_SystemNews where f_markstatus=0 {0}) 
,num_systemfiles=(SELECT COUNT(1) FROM dbo.T_SystemFiles where f_markstatus=0 {0}) 
,num_SystemGoodBad=(SELECT COUNT(1) FROM dbo.T_SystemGoodBad where f_markstatus=0 {0}) 
,num_SystemImgs=(SELECT COUNT(1) FROM dbo.T_SystemImgs where f_markstatus=0)
,num_SystemPoints=(SELECT COUNT(1) FROM dbo.T_SystemPoints where f_markstatus=0 {0}) 
,num_SystemVideos=(SELECT COUNT(1) FROM dbo.T_SystemVideos where f_markstatus=0 {0}) 


,num_function=(SELECT COUNT(1) FROM dbo.T_Function where f_markstatus=0 {0}) 
,num_functionaction=(SELECT COUNT(1) FROM dbo.T_FunctionAction where f_markstatus=0 {0}) 


,num_keyvalue=(SELECT COUNT(1) FROM dbo.T_KeyValue where f_markstatus=0 {0}) 
,num_keyvalueitem=(SELECT COUNT(1) FROM dbo.T_KeyValueItem where f_markstatus=0 {0}) 
";

            // string.Format fills every {0} with the same suffix.
            DataTable dt = T_User.Meta.Session.Dal.Select(string.Format(sql,sqlThisMonth)).Tables[0];
            return dt;
        }


        /// <summary>
        /// 报表3 统计班级学员登录数
        /// </summary>
        /// <returns></returns>
        public static DataTable Report_Count_By_Login(int departmentid, int postid)
        {
            // Starts as spaces, so the query runs without a filter when both ids are 0.
            string sqlWhere = @"  ";

            // 0 for either id means no filter, as in GetPager.
            if (departmentid != 0)
            {
                // Each clause brings its own leading "and" and follows "and F_MarkStatus=0". The
                // int id is written unquoted.
                sqlWhere += " and F_DepartmentId=" + departmentid + " ";
            }

            if (postid != 0)
            {
                // The post filter is added after the department filter, so both can apply
                // together.
                sqlWhere += " and F_PostId=" + postid + " ";
            }

            // top 100 without an order by returns at most 100 users, in no guaranteed order.
            string sql = @"
SELECT
    top 100
	[F_Id]
	,[F_Name]
	,[F_LoginNum] as F_Num
FROM 
	[T_User]
where 
	1=1 
	and F_MarkStatus=0
    {0}
";

            // Formats the filter into the query and returns one row per user.
            DataTable dt = T_User.Meta.Session.Dal.Select(string.Format(sql, sqlWhere)).Tables[0];

            return dt;
        }

        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_User FindByID(int id)
        {
            // Uses Find with the field name and does not apply FindByF_Id's 1000-row switch.
            return Find(__.F_Id, id);
        }

        /// <summary>根据Id查找（缓存）</summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_User FindByID_Cache(int id)
        {
            // At 1000 rows or more, lookups go through the single-entity cache by key. Below that,
            // the whole-table cache is searched.
            if (Meta.Count >= 1000)
            {
                // SingleCache is indexed by the id itself.
                return Meta.SingleCache[id];
            }

            // Searches the cached entity list with a predicate on F_Id.
            return Meta.Cache.Find(e => e.F_Id == id);
        }

        /// <summary>
        /// Nullable text of up to 200 characters. The indexer has no named case for it.
        /// </summary>
        private string _F_NameCard;
        /// <summary>二维码名片</summary>
        [DisplayName("二维码名片")]
        [Description("二维码名片")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(26, "F_NameCard", "二维码名片", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_NameCard
        {
            get { return _F_NameCard; }
            // Uses the name constant from __ for change tracking, like the generated properties.
            set { if (OnPropertyChanging(__.F_NameCard, value)) { _F_NameCard = value; OnPropertyChanged(__.F_NameCard); } }
        }

        /// <summary>
        /// Company id set by UserInit. The T_Company property loads by it.
        /// </summary>
        private Int32 _F_CompanyId;
        /// <summary>企业编号</summary>
        [DisplayName("企业编号")]
        [Description("企业编号")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_CompanyId", "企业编号", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            // Changing this after T_Company has been read does not reload the company.
            set { if (OnPropertyChanging(__.F_CompanyId, value)) { _F_CompanyId = value; OnPropertyChanged(__.F_CompanyId); } }
        }

        [JsonIgnore]
        private T_Company _T_Company;
        /// <summary>企业</summary>
        [JsonIgnore, XmlIgnore]
        public T_Company T_Company
        {
            get
            {
                // Unlike the earlier navigation properties, this checks F_CompanyId > 0 rather
                // than F_Id, so it also loads for an unsaved user that has a company id set.
                if (_T_Company == null && F_CompanyId > 0 && !Dirtys.Contains("T_Company")) { _T_Company = MelteLio.Entities.T_Company.FindByF_Id(_F_CompanyId); Dirtys["T_Company"] = true; }
                return _T_Company;
            }
            // An assigned company is kept and returned without checking F_CompanyId.
            set { _T_Company = value; }
        }
    }
}
