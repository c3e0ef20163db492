/*
 * Maps one row of the T_User table onto an XCode entity and adds static helpers that build SQL for
 * user lists, name checks, batch updates, permission lookups and dashboard counts. Each column
 * lives in a private field behind a property whose setter reports changes through
 * OnPropertyChanging and OnPropertyChanged, and the string indexer reads and writes the same
 * fields by column name. Department, post, type and the adding and updating users load lazily on
 * first read, and a marker in Dirtys keeps each lookup to one attempt. GetPager appends filters to
 * a caller-supplied WHERE fragment in a fixed order, then pages through FindAllByPage. GetPager
 * and the permission helpers can store their results in CacheHelper under keys built from their
 * inputs.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using System;
using System.Text;
using Newtonsoft.Json;


using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

using System.Web.Mvc;
using XCode;
using XCode.Configuration; 
using XCode.DataAccessLayer;
using NewLife.Web;
namespace MelteLio.Entities
{
    /// <summary>用户表</summary>
    [Serializable]
    [DataObject]
    [Description("用户表")]
    [BindIndex("PK__T_User__2C6EC723C4A7C8DE", true, "F_Id")]
    [BindTable("T_User", Description = "用户表", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_User : Entity<T_User>, IT_User
    {
        /// <summary>
        /// 用户访问权限的key
        /// </summary>
        public const string User_Permit = "User_Permit"; 
        #region  对象操作============================================================================================




        /// <summary>
        /// Cache for the related department. It stays null until the T_Department getter runs its
        /// first lookup or a caller assigns a value.
        /// </summary>
        [JsonIgnore]
        private  T_Department _T_Department;

        /// <summary>部门</summary>
        [JsonIgnore]
        public T_Department T_Department
        {
            get
            {
                // The lookup runs only for rows with a positive F_Id, and only while no
                // "T_Department" marker exists in Dirtys. The marker is set even when FindByID
                // finds nothing, so a missing department costs one query rather than one per read.
                // For example, with F_Id 5 and department id 3, the first read calls
                // T_Department.FindByID(3) and later reads return the cached object. An unsaved
                // entity with F_Id 0 never queries and returns null unless a value was assigned.
                if (_T_Department == null && F_Id > 0 && !Dirtys.Contains("T_Department")) { _T_Department = MelteLio.Entities.T_Department.FindByID(_F_DepartmentId); Dirtys["T_Department"] = true; }
                return _T_Department;
            }
            // The setter replaces only the cached object. It does not change F_DepartmentId and
            // does not touch the Dirtys marker. If the marker is already set, assigning null makes
            // every later read return null with no new lookup.
            set { _T_Department = value; }
        }

        /// <summary>部门Show</summary>
        public T_Department_Show T_Department_Show
        {
            get
            {
                // A new wrapper is built on every read, and the first read can start the lazy
                // department lookup. The constructor receives whatever the getter returns, which
                // can be null.
                return new T_Department_Show(T_Department);
            }
        }

        /// <summary>
        /// Cache for the related post. It follows the same lazy pattern as the department cache
        /// above.
        /// </summary>
        [JsonIgnore]
        private  T_Post _T_Post;

        /// <summary>岗位</summary>
        [JsonIgnore]
        public T_Post T_Post
        {
            get
            {
                // Loads the post by the raw _F_PostId field once per entity, and only for saved
                // rows (F_Id > 0). The "T_Post" marker in Dirtys blocks repeat attempts even when
                // the lookup returns null.
                if (_T_Post == null && F_Id > 0 && !Dirtys.Contains("T_Post")) { _T_Post = MelteLio.Entities.T_Post.FindByID(_F_PostId); Dirtys["T_Post"] = true; }
                return _T_Post;
            }
            // The setter does not update F_PostId, so the cached post and the stored id can
            // disagree until one of them is changed to match.
            set { _T_Post = value; }
        }

        /// <summary>岗位Show</summary>
        public T_Post_Show T_Post_Show
        {
            get
            {
                // Wraps the lazily loaded post. A fresh T_Post_Show is created on each access.
                return new T_Post_Show(T_Post);
            }
        }

        /// <summary>
        /// Cache for the related type (category) row. It is filled by the T_Type getter below.
        /// </summary>
        [JsonIgnore]
        private  T_Type _T_Type;

        /// <summary>类型</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get
            {
                // Looks the type up by _F_TypeId on first read of a saved row and marks "T_Type"
                // in Dirtys so the query is not repeated. If the type id is later changed through
                // F_TypeId, the cached object is not refreshed.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = MelteLio.Entities.T_Type.FindByID(_F_TypeId); Dirtys["T_Type"] = true; }
                return _T_Type;
            }
            // The setter assigns the cache only. It writes neither F_TypeId nor the Dirtys marker.
            set { _T_Type = value; }
        }

        /// <summary>类型Show</summary>
        public T_Type_Show T_Type_Show
        {
            get
            {
                // Each access builds a new T_Type_Show around the result of the lazy T_Type
                // getter.
                return new T_Type_Show(T_Type);
            }
        }

        /// <summary>
        /// Cache for the user who added this row. It points back into the same T_User table.
        /// </summary>
        [JsonIgnore]
        private  T_User _T_AddUser;

        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                // Self-referencing lookup: it reads T_User again by _F_AddUserId. It runs once per
                // saved entity and is guarded by the "T_AddUser" marker. The query runs even when
                // the stored adder id is 0, and the marker is set whatever FindByID returns.
                if (_T_AddUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_AddUser")) { this._T_AddUser = MelteLio.Entities.T_User.FindByID(this._F_AddUserId); this.Dirtys["T_AddUser"] = true; }
                return _T_AddUser;
            }
            // The setter assigns only the cached adder and does not change F_AddUserId.
            set { this._T_AddUser = value; }
        }
 
        /// <summary>添加人Show</summary>
        public T_User_Show T_User_Show_AddUser
        {
            get
            {
                // Wraps the lazily loaded adder in a new T_User_Show on every read.
                return new T_User_Show(T_AddUser);
            }
        }

        /// <summary>
        /// Cache for the user who last updated this row, filled on demand by T_UpdateUser.
        /// </summary>
        [JsonIgnore]
        private  T_User _T_UpdateUser;

        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                // Loads the updater by _F_UpdateUserId, again only for saved rows and only until
                // the "T_UpdateUser" marker is set in Dirtys.
                if (_T_UpdateUser == null && this.F_Id > 0 && !this.Dirtys.Contains("T_UpdateUser")) { this._T_UpdateUser = MelteLio.Entities.T_User.FindByID(this._F_UpdateUserId); this.Dirtys["T_UpdateUser"] = true; }
                return _T_UpdateUser;
            }
            // The setter replaces only the cached updater object. F_UpdateUserId is not changed.
            set { this._T_UpdateUser = value; }
        }
 
        /// <summary>更新人Show</summary>
        public T_User_Show T_User_Show_UpdateUser
        {
            get
            {
                // Each read creates a new T_User_Show around the lazily loaded updater.
                return new T_User_Show(T_UpdateUser);
            }
        }
        #endregion

        /// <summary>获取分页数据
        /// </summary>
        /// <param name="para">查询参数</param>
        /// <param name="strWhere">sql查询条件，不带where</param>
        /// <param name="strOrder">排序条件，不带order by</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">页面显示条数</param>
        public static T_UserPager GetPager(T_UserParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The cache key is computed before any filters are appended, so it reflects the
            // caller's raw arguments. The text is EncryptHelper.Sha1EnCode over "T_User_List_"
            // plus the JSON of para, followed by the JSON of strWhere + strOrder + currentPage +
            // pageSize joined with no separators. For example, an empty strWhere, strOrder "F_Id
            // desc", page 2 and size 20 give the suffix "\"F_Id desc220\"".
            string md5 = EncryptHelper.Sha1EnCode("T_User_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString());

            // Start time for timeUse. The elapsed time measured later covers the filter building
            // as well as the query.
            DateTime time = DateTime.Now;
            T_UserPager p = new T_UserPager();
            // These receive the page count and the row count from FindAllByPage through out
            // parameters.
            int resultCount = 0;
            int rowCount = 0;
            //获取数据
            bool isGetData = true;


            //不查询数据
            if (para.F_NoneData)
            {
                // Each filter below adds " and" only when strWhere already holds text, so
                // conditions chain correctly no matter which ones are present. Here F_NoneData
                // appends " 1<>1 ", which is never true, so no rows come back. With strWhere
                // "F_Id>3" the result is "F_Id>3 and 1<>1 ".
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                // When F_NoneData is set, this constant-false clause is the only condition added.
                // All other para filters sit in the else branch and are skipped.
                strWhere += " 1<>1 ";
            }
            else
            {

                //个人中心数据
                if (para.F_PersonalData)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    // The personal-data view keeps only rows whose F_AddUserId equals
                    // para.F_PersonalUserId. The number is appended directly as an integer.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }


                //查询分类下级所有
                if (para.F_TypeId != 0)
                {
                    // Collects every T_Type row whose F_Path contains ",X," where X is
                    // T_Type.GetFullNumber(para.F_TypeId). This covers the chosen type and the
                    // rows listed under it in the path, and it passes start 0 and count 0 to
                    // FindAll.
                    var list = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();
                    // Joins the matching type ids into a comma list. For ids 4, 7 and 9 the loop
                    // builds "4,7,9,", and the trailing comma is cut to give "4,7,9".
                    string Typeids = "";
                    for (int i = 0; i < list.Count; i++)
                    {
                        Typeids = Typeids + list[i].F_Id + ",";
                    }
                    // The trim runs only when at least one id was found. An empty string passed to
                    // Substring with length -1 would throw.
                    if (Typeids.Length > 0)
                    {
                        Typeids = Typeids.Substring(0, Typeids.Length - 1);
                    }
                    // Only the appending step is wrapped here. If it fails, the exception is
                    // logged through Log4netHelper and the query continues without a type filter.
                    try
                    {
                        //可以添加分类
                        if (!string.IsNullOrWhiteSpace(Typeids))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // A row qualifies when its main type is in the subtree or when
                            // F_TypeIds contains the requested id as text. With ids "4,7,9" and
                            // F_TypeId 4 this appends "( F_TypeId in(4,7,9) or F_TypeIds
                            // like'%4%')".
                            strWhere += string.Format("( F_TypeId in({0}) or F_TypeIds like'%{1}%')", Typeids, para.F_TypeId);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the message together with the full exception and swallows it, so
                        // GetPager still returns a result.
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }



                //状态
                if (para.F_MarkStatus != 9999)
                {
                    // The value 9999 skips the status filter. Any other value, including 0, adds
                    // an exact F_MarkStatus match, so callers wanting every status must pass 9999.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                //搜索查询方式
                if (para.F_SearchType != "")
                {
                    // Search mode is matched case-insensitively after trimming. Values other than
                    // name, markname, id and guid add no condition.
                    switch (para.F_SearchType.Trim().ToLower())
                    {

                        //标题
                        case "name":
                        {
                            // An empty or null F_Name means no name filter. The break leaves the
                            // switch without appending anything.
                            if (string.IsNullOrEmpty(para.F_Name))
                            {
                                break;
                            }

                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }

                            // Partial match on F_Name. The trimmed value has each single quote
                            // doubled so it stays inside the SQL string literal. For example,
                            // "O'Neil" becomes " F_Name like '%O''Neil%' ".
                            strWhere = strWhere + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";

                            break;
                        }


                        //标识
                        case "markname":
                        {
                            // Mark-name search is skipped when F_MarkName is null or empty.
                            if (string.IsNullOrEmpty(para.F_MarkName))
                            {
                                break;
                            }

                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }

                            // Unlike the name search, this one is an exact equality match on the
                            // trimmed F_MarkName, with quotes doubled.
                            strWhere = strWhere + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";

                            break;
                        }

                        //Id
                        case "id":
                        {
                            // An id of 0 means no id filter.
                            if (para.F_Id == 0)
                            {
                                break;
                            }

                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }

                            // The id is an integer, so it is appended without quotes.
                            strWhere += " F_Id=" + para.F_Id;

                            break;
                        }

                        case "guid":
                        {
                            // The GUID search runs only when para.F_Guid is not the empty string.
                            // It compares the column to the text of the value, with quotes
                            // doubled.
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }

                            break;
                        }
                    }
                }

                //搜索时间类型
                if (para.F_SearchDateType != "")
                {
                    // Chooses which date column the range applies to: "addtime" filters F_AddDate
                    // and "updatedate" filters F_UpdateDate. Any other value adds no date
                    // condition.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        //添加时间
                        case "addtime":
                        {
                            // Either bound may be missing. Each one present adds its own inclusive
                            // comparison, so giving only a start date yields an open-ended range.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // The start date is written as a quoted "yyyy-MM-dd HH:mm:ss"
                                // literal, so the time of day given by the caller is kept.
                                strWhere = strWhere + " F_AddDate>= '" +
                                           Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            // The end bound is inclusive to the second. An end value at midnight
                            // excludes rows added later on that same day.
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere = strWhere + " F_AddDate<= '" +
                                           Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;
                        }


                        //更新时间
                        case "updatedate":
                        {
                            // Same inclusive range logic as the add-date case, applied to
                            // F_UpdateDate instead.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                strWhere = strWhere + " F_UpdateDate>= '" +
                                           Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }

                                // The upper bound on F_UpdateDate uses the same "<=" comparison
                                // and the same date format as the add-date case.
                                strWhere = strWhere + " F_UpdateDate<= '" +
                                           Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            break;
                        }
                    }
                }


                //是否部门管理员
                if (para.F_IsDepartmentAdmin != null)
                {
                    // These nullable flags filter only when set. A value of true becomes 1 and
                    // false becomes 0, matching the bit column.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    strWhere = strWhere + " F_IsDepartmentAdmin=" +
                               (Convert.ToBoolean(para.F_IsDepartmentAdmin) ? "1" : "0") + " ";
                }

                //是否管理员
                if (para.F_IsAdmin != null)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    // An admin filter of true adds " F_IsAdmin=1 " and false adds " F_IsAdmin=0 ".
                    // Null leaves admin status unfiltered.
                    strWhere = strWhere + " F_IsAdmin=" + (Convert.ToBoolean(para.F_IsAdmin) ? "1" : "0") + " ";
                }

                //是否创建Hr信息
                if (para.F_IsCreateHr != null)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    // GetNoHrList relies on this branch: passing false here produces "
                    // F_IsCreateHr=0 ".
                    strWhere = strWhere + " F_IsCreateHr=" + (Convert.ToBoolean(para.F_IsCreateHr) ? "1" : "0") +
                               " ";
                }

                //部门Id
                if (para.F_DepartmentId != 0)
                {
                    // A department id of 0 means no department filter. Any other id is an exact
                    // match.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    strWhere += " F_DepartmentId=" + para.F_DepartmentId;
                }

                //岗位Id
                if (para.F_PostId != 0)
                {
                    // A post id of 0 means no post filter. Any other id is an exact match.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }

                    strWhere += " F_PostId=" + para.F_PostId;
                }
            }

            // The pager and counters are set back to their starting values before the cache check
            // and the query.
            p = new T_UserPager();
            resultCount = 0;
            rowCount = 0;
            isGetData = true;
            // The cache is consulted only when para.F_IsCache is set. With caching off, nothing is
            // read from or written to CacheHelper.
            if (para.F_IsCache)
            {
                // Anything stored under the key that is not a T_UserPager comes back null from the
                // "as" cast and is treated as a miss.
                T_UserPager pc = CacheHelper.Get(md5) as T_UserPager;

                //缓存命中
                if (pc != null)
                {
                    // A cache hit returns the stored pager as is, including its timeUse from the
                    // run that filled it.
                    return pc;
                }
            }

            // isGetData is set to true above and never changed, so the query runs whenever the
            // cache did not answer.
            if (isGetData)
            {
                // FindAllByPage receives the assembled WHERE text without the WHERE keyword and
                // the trimmed ORDER BY text. It returns the page rows and sets the total page
                // count and row count.
                p.Data = T_User.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultCount, out rowCount);

                p.resultPage = resultCount; //返回的查询结果总页数
                p.rowCount = rowCount; //返回的查询行数统计
                p.currentPage = currentPage; //当前页
                p.pageSize = pageSize; //分页大小
                // Elapsed milliseconds since the method started. This covers filter building, the
                // type-subtree query and the paged query.
                p.timeUse = (int)(DateTime.Now - time).TotalMilliseconds;
                //未命中缓存
                if (para.F_IsCache)
                {
                    // Only freshly queried pagers are stored, under the key computed from the
                    // caller's arguments. They are kept for ConfigHelper.cacheTime.
                    CacheHelper.Insert(md5, p, ConfigHelper.cacheTime);
                }
            }

            return p;
        }


        /// <summary>
        /// 获取单行
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public static T_User GetByName(String username)
        {
            // Despite the method name, this matches F_Account. The username is passed through
            // StringExpand.DefaultIsNullOrEmpty with "" as the default, and its quotes are
            // doubled.
            IList<T_User> list = FindAll("select * from T_User where F_Account='" + StringExpand.DefaultIsNullOrEmpty(username, "").Replace("'", "''") + "'");
            if (list.Count == 0)
            {
                // Returns null when no account matches. When several rows match, the first row
                // returned by the database wins.
                return null;
            }

            return list[0];
        }


        /// <summary>
        /// 是否存在User表某name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Checks F_Name, not F_Account, against the trimmed name with quotes doubled. "top 1"
            // stops at the first hit, and the method returns true when any row exists.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_User where f_name='" + name.Trim().Replace("'", "''") + "'");
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 确认名字（非自己）
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name, int id)
        {
            // Same name check, but it ignores the row with the given id, so an existing user can
            // keep its own name. With name "Ann" and id 5, it returns true only if some other row
            // is named "Ann".
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_User where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0));

            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 确认班级下是否存在名称相同的数据
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The classId argument is compared with f_typeid, so the check looks for the same name
            // within one type.
            DataSet ds = Meta.Session.Dal.Select("select top 1 F_Id from T_User where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId);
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
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // The id list is filtered before use. It is split on commas, each part is trimmed, and
            // only parts that int.TryParse accepts are kept. For example, " 3, x,5 ,," becomes
            // "3,5".
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            // Returns with no statement run when nothing numeric remains, which avoids an empty
            // "in()" list in the UPDATE.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_User set f_markstatus={0} where f_id in({1})

";
            // Every listed row gets the same status value in one statement.
            sql = string.Format(sql, markstatus, ids);
            // Runs the UPDATE through the data access layer directly. Entity events and validation
            // such as Valid do not run for these rows.
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量修改类型 每次只能移动到同一分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The ids are filtered the same way as in Change_MarkStatus, keeping only parts that
            // parse as integers.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_User set f_typeid={0} where f_id in({1})

";
            // Sets the single main type of all listed rows to the same typeid.
            sql = string.Format(sql, typeid, ids);
            Meta.Session.Dal.Execute(sql);
        }

        /// <summary>
        /// 批量修改类型 每次只能移动到同一分类
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The same integer filtering keeps the id list in a form that can go straight into the
            // in() clause.
            ids = string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => { int n; return int.TryParse(x, out n); }));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }

            string sql = @"

update T_User set f_typeids='{0}' where f_id in({1})

";
            // Writes the same F_TypeIds text to every listed row. Null becomes "", and single
            // quotes are doubled because the value sits inside a quoted literal.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            // As with the other batch updates, this direct Execute call bypasses the entity
            // setters, Dirtys tracking and Valid.
            Meta.Session.Dal.Execute(sql);
        }


        /// <summary>
        /// 获得列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // Builds drop-down items from users with status 0. Each item's value is the id and its
            // text is the name.
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                // When isNeedMore is true, a "请选择" placeholder with value "0" comes first, so a
                // form left on it posts 0.
                SelectListItem modelDefault = new SelectListItem();
                modelDefault.Value = "0";
                modelDefault.Text = "请选择";
                list.Add(modelDefault);
            }

            // The query has no ORDER BY clause, so item order is whatever order the database
            // returns.
            DataSet ds = Meta.Session.Dal.Select("select F_Id,F_Name from T_User where F_MarkStatus=0");
            DataTable dt = ds.Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem model = new SelectListItem();
                model.Value = dt.Rows[i]["F_Id"].ToString();
                // Names are trimmed before display. The id is converted to text for the item
                // value.
                model.Text = dt.Rows[i]["F_Name"].ToString().Trim();

                list.Add(model);
            }

            return list;
        }

        /// <summary>
        /// 获取未创建Hr信息的用户
        /// </summary>
        /// <returns></returns>
        public static T_UserPager GetNoHrList()
        {
            // Lists users whose F_IsCreateHr is false and whose status is 0, using page 1 and
            // int.MaxValue as the page size so every match fits on one page. Other filters and the
            // cache flag keep whatever defaults T_UserParams gives.
            return GetPager(new T_UserParams() { F_IsCreateHr = false, F_MarkStatus = 0 }, "", "", 1, int.MaxValue);
        }


        /// <summary>
        /// 获得用户的功能
        /// </summary>
        /// <param name="F_UserId"></param>
        /// <param name="F_ModuleId"></param>
        /// <returns></returns>
        public static IList<T_Function> GetUserFunctionInfo(int F_UserId, int F_ModuleId)
        {
            // The cache key is plain text built from both ids. For example, user 12 and module 3
            // give "user_GetUserFunctionInfo_F_UserId12_F_ModuleId3".
            string md5 = string.Format("user_GetUserFunctionInfo_F_UserId{0}_F_ModuleId{1}",F_UserId,F_ModuleId);
            object obj = CacheHelper.Get(md5);
            if (obj != null)
            {
                // Any cached object is cast with "as", so a value of another type is returned as
                // null instead of starting a query.
                return obj as IList<T_Function>;
            }

            // Resolves functions through the relation tables: the user's roles come from
            // T_UserRoleRela, those roles' functions come from T_RoleFunctionRela rows with
            // F_MarkStatus 0, and the result is intersected with the module's functions from
            // T_ModuleFunctionRela. Only T_Function rows with F_IsSystemShow=1 are kept, ordered
            // by F_SortOrder ascending.
            string sql = String.Format(@"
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
and F_FunctionId in(Select F_FunctionId From {3} Where F_ModuleId={4}))  order by F_SortOrder asc",
            
                    "T_RoleFunctionRela","T_UserRoleRela",
                    F_UserId.ToString(),
                    "T_ModuleFunctionRela",
                    F_ModuleId.ToString());
            
            // Loads full T_Function entities from the composed SQL through T_Function.FindAll.
            IList<T_Function> list = T_Function.FindAll(sql);

            // The list is cached even when it is empty, so a user with no functions will not be
            // queried again until the entry expires after System_UserBackCacheTime.
            CacheHelper.Insert(md5, list, Entities.Config.SystemConfig.Config().System_UserBackCacheTime);

            return list;
        }


        /// <summary>
        /// Returns every action URL granted to the user through all of their roles, each wrapped in
        /// commas so a caller can look for ",url,". The first result is cached under
        /// CacheKeys.Users.userActions(userId), and later calls return that cached text.
        /// </summary>
        public static string GetFunctionActionStringByUserId(int userId)
        {
            string actionList = @"";
            actionList = actionList.ToLower();

            StringBuilder sb = new StringBuilder();
            // The cache is checked before anything is built. A hit returns the stored value's
            // ToString().
            object obj = CacheHelper.Get(CacheKeys.Users.userActions(userId));
            if (obj != null)
            {
                return obj.ToString();
            }

            //判断拥有的所有权限
            string sql = @"
select b.[F_Url] from(
	select F_FunctionAcitonId from t_rolefunctionactionrela where F_RoleId in(
		SELECT F_RoleId
		FROM [T_UserRoleRela] where f_userid={0}
	) 
) a inner join t_functionaction b on a.F_FunctionAcitonId=b.f_id";
            // Joins the user's roles to role-action grants and then to t_functionaction to read
            // F_Url. There is no DISTINCT, so a URL granted through two roles appears twice.
            DataTable dt = Meta.Session.Dal.Select(string.Format(sql, userId.ToString())).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each URL is framed on both sides. URLs "/a" and "/b" give ",/a,,/b,", so a
                // search for ",/a," cannot match a longer URL that only starts with "/a".
                sb.Append("," + dt.Rows[i][0] + ",");
            }

            // actionList is appended after the query rows.
            sb.Append(actionList);

            // The cached copy is lower-cased and stored with a cache time of 600.
            CacheHelper.Insert(CacheKeys.Users.userActions(userId), sb.ToString().ToLower(), 600);
            return sb.ToString();
        }

        /// <summary>
        /// Like the method above, but limited to one function and to actions whose F_MarkName is
        /// "浏览". DISTINCT removes repeated URLs, and the result uses the same comma-framed format.
        /// </summary>
        public static string GetFunctionViewActionStringByUserId(int userId, int functionId)
        {
            StringBuilder sb = new StringBuilder();
            // The key includes both the user and the function, so each pair is cached separately.
            string cacheMd5 = string.Format("user_GetFunctionViewActionStringByUserId_F_UserId{0}_functionId{1}",userId,functionId);
            object obj = CacheHelper.Get(cacheMd5);
            if (obj != null)
            {
                return obj.ToString();
            }

            //判断拥有的所有权限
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
            // Both ids are formatted into the query as integers.
            DataTable dt = Meta.Session.Dal.Select(string.Format(sql, userId.ToString(), functionId)).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("," + dt.Rows[i][0] + ",");
            }

            // The text is stored without lower-casing, for System_UserBackCacheTime. An empty
            // result is cached too.
            CacheHelper.Insert(cacheMd5, sb.ToString(), Entities.Config.SystemConfig.Config().System_UserBackCacheTime);
            return sb.ToString();
        }

        /// <summary>
        /// 获取所有角色岗位数量
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSystem_User_Role_Department_Post_Num()
        {
            // Returns one row with four counts, covering rows with status 0 in the user, role,
            // department and post tables.
            string sql = @"
select
(select count(f_id) from T_User where f_markstatus=0) as userNum
,(select count(f_id) from T_Role where f_markstatus=0) as roleNum
,(select count(f_id) from T_Department where f_markstatus=0) as departmentNum
,(select count(f_id) from T_Post where f_markstatus=0) as postNum
";
            DataTable dt = T_User.Meta.Session.Dal.Select(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 登录数量综合
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static DataTable GetSystem_Login_User_Info(int userId)
        {
            // Returns the user's name, role names, login count, last login IP and date. Role names
            // are concatenated by FOR XML PATH('') with a comma after each name, for example
            // "Admin,Editor,". The table has no rows when the id does not exist or the user's
            // status is not 0.
            string sql =string.Format(@"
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
",userId);
            DataTable dt = T_User.Meta.Session.Dal.Select(sql).Tables[0];
            return dt;
        }
        /// <summary>
        /// 首页统计
        /// </summary>
        /// <returns></returns>
        public static DataTable Get_Page_Index_CountInfo(int userId)
        {
            // Returns one row with the count of status-0 users, their summed logins, the per-user
            // average and the given user's own login count. Because both counts are integers, SQL
            // Server divides as integers: 7 logins over 3 users gives num_perlogin 2.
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
            DataTable dt = T_User.Meta.Session.Dal.Select(sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// 控制总览统计
        /// </summary>
        /// <returns></returns>
        public static DataTable Get_System_ControlPanel_CountInfo(bool isThisMonth=false)
        {
            // A single space keeps the {0} placeholder harmless when the window is off.
            string sqlThisMonth = " ";
            if (isThisMonth)
            {
                // "This month" is a rolling window of the last 30 days, not a calendar month. A
                // row added 31 days ago is excluded.
                sqlThisMonth = " and DATEDIFF(DAY,f_adddate,getdate())<=30 ";
            }
            // Every count except num_SystemImgs carries the {0} slot, so the optional date window
            // narrows all of them but leaves the image count over all active rows. The two log
            // counts also require F_SystemMarkName 'system'.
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

            // The one {0} argument fills every placeholder, so all windowed counts use the same
            // 30-day condition.
            DataTable dt = T_User.Meta.Session.Dal.Select(string.Format(sql,sqlThisMonth)).Tables[0];
            return dt;
        }


        /// <summary>
        /// 报表3 统计班级学员登录数
        /// </summary>
        /// <returns></returns>
        public static DataTable Report_Count_By_Login(int departmentid, int postid)
        {
            // The fixed template already holds "1=1 and F_MarkStatus=0", so each optional filter
            // here begins with " and".
            string sqlWhere = @"  ";

            // A department id of 0 skips the department filter, and a post id of 0 below skips the
            // post filter.
            if (departmentid != 0)
            {
                sqlWhere += " and F_DepartmentId=" + departmentid + " ";
            }

            if (postid != 0)
            {
                sqlWhere += " and F_PostId=" + postid + " ";
            }

            // Returns at most 100 active users with their id, name and login count under the alias
            // F_Num. The query has no ORDER BY clause, so which rows are returned and their order
            // are left to the database.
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

            DataTable dt = T_User.Meta.Session.Dal.Select(string.Format(sql, sqlWhere)).Tables[0];

            return dt;
        }


        /// <summary>
        /// Runs the base validation first, then fills F_LoginIp from WebHelper.UserHost. This
        /// happens on every save, insert or update, unless the caller changed F_LoginIp during this
        /// change set. For example, saving a user after changing only F_Name replaces the stored
        /// login IP with the current request's host.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);

          
            // Dirtys reports whether F_LoginIp was assigned since the last save. An explicit
            // assignment before saving keeps the caller's value.
            if (!Dirtys[__.F_LoginIp])
            {
                F_LoginIp = WebHelper.UserHost;

            }
        }

        #region 扩展查询
        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_User FindByID(int id)
        {
            // Always queries by primary key through the entity framework's Find, with no cache
            // involved.
            return Find(__.F_Id, id);
        }

        /// <summary>根据Id查找（缓存）</summary>
        /// <param name="id">Id</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_User FindByID_Cache(int id)
        {
            // With 1000 or more rows, the lookup uses the per-id single-entity cache. Below that,
            // it scans the full entity cache list for a matching F_Id, which returns null when
            // nothing matches.
            if (Meta.Count >= 1000)
            {
                return Meta.SingleCache[id];
            }

            return Meta.Cache.Find(e => e.F_Id == id);
        }

        private static string SearchWhere(string key)
        {
            // Delegates to SearchWhereByKeys with only the key text, passing null for the other
            // two arguments.
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        /// <summary>
        /// DataObjectField marks F_Id as the primary key and an identity column that is not
        /// nullable. BindColumn maps it to the int column F_Id.
        /// </summary>
        private int _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // Every setter follows this pattern: OnPropertyChanging is called first, and the field
            // is written only if it returns true, then OnPropertyChanged is raised. Valid later
            // reads the Dirtys collection to see whether F_LoginIp was assigned.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// A non-nullable uniqueidentifier column. GetPager's "guid" search compares it with the
        /// text of para.F_Guid.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }

        /// <summary>
        /// Main type id. The T_Type navigation reads it, and GetPager's type-subtree filter and
        /// Change_Type write or match it.
        /// </summary>
        private int _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Holds related type ids as text (nvarchar(500), nullable). Change_Types overwrites it,
        /// and GetPager matches it with a substring like.
        /// </summary>
        private string _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual string F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
        }

        /// <summary>
        /// Login account. GetByName matches on this column, while the ConfirmName checks use
        /// F_Name.
        /// </summary>
        private string _F_Account;
        /// <summary>账户</summary>
        [DisplayName("账户")]
        [Description("账户")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Account", "账户", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Account
        {
            get { return _F_Account; }
            set { if (OnPropertyChanging(__.F_Account, value)) { _F_Account = value; OnPropertyChanged(__.F_Account); } }
        }

        private string _F_Password;
        /// <summary>密码</summary>
        [DisplayName("密码")]
        [Description("密码")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_Password", "密码", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Password
        {
            get { return _F_Password; }
            set { if (OnPropertyChanging(__.F_Password, value)) { _F_Password = value; OnPropertyChanged(__.F_Password); } }
        }

        /// <summary>
        /// Display name, limited to nvarchar(50). It is checked by the ConfirmName methods and
        /// shown as the text in GetItemList.
        /// </summary>
        private string _F_Name;
        /// <summary>名称</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(7, "F_Name", "名称", null, "nvarchar(50)", 0, 0, true)]
        public virtual string F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Bit column. GetPager filters it with 1 or 0 when para.F_IsAdmin is set.
        /// </summary>
        private bool _F_IsAdmin;
        /// <summary>是否管理员</summary>
        [DisplayName("是否管理员")]
        [Description("是否管理员")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsAdmin", "是否管理员", null, "bit", 0, 0, false)]
        public virtual bool F_IsAdmin
        {
            get { return _F_IsAdmin; }
            set { if (OnPropertyChanging(__.F_IsAdmin, value)) { _F_IsAdmin = value; OnPropertyChanged(__.F_IsAdmin); } }
        }

        /// <summary>
        /// Foreign key read by the lazy T_Department property and matched exactly by GetPager and
        /// Report_Count_By_Login.
        /// </summary>
        private int _F_DepartmentId;
        /// <summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual int F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging(__.F_DepartmentId, value)) { _F_DepartmentId = value; OnPropertyChanged(__.F_DepartmentId); } }
        }

        private bool _F_IsDepartmentAdmin;
        /// <summary>是否部门管理员</summary>
        [DisplayName("是否部门管理员")]
        [Description("是否部门管理员")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsDepartmentAdmin", "是否部门管理员", null, "bit", 0, 0, false)]
        public virtual bool F_IsDepartmentAdmin
        {
            get { return _F_IsDepartmentAdmin; }
            set { if (OnPropertyChanging(__.F_IsDepartmentAdmin, value)) { _F_IsDepartmentAdmin = value; OnPropertyChanged(__.F_IsDepartmentAdmin); } }
        }

        /// <summary>
        /// Post id, used by the lazy T_Post property and the post filters in GetPager and
        /// Report_Count_By_Login.
        /// </summary>
        private int _F_PostId;
        /// <summary>岗位Id</summary>
        [DisplayName("岗位Id")]
        [Description("岗位Id")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_PostId", "岗位Id", null, "int", 10, 0, false)]
        public virtual int F_PostId
        {
            get { return _F_PostId; }
            set { if (OnPropertyChanging(__.F_PostId, value)) { _F_PostId = value; OnPropertyChanged(__.F_PostId); } }
        }

        /// <summary>
        /// GetNoHrList uses this flag with value false to list users still without HR information.
        /// </summary>
        private bool _F_IsCreateHr;
        /// <summary>是否创建Hr信息</summary>
        [DisplayName("是否创建Hr信息")]
        [Description("是否创建Hr信息")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(12, "F_IsCreateHr", "是否创建Hr信息", null, "bit", 0, 0, false)]
        public virtual bool F_IsCreateHr
        {
            get { return _F_IsCreateHr; }
            set { if (OnPropertyChanging(__.F_IsCreateHr, value)) { _F_IsCreateHr = value; OnPropertyChanged(__.F_IsCreateHr); } }
        }

        private bool _F_IsBackAdd;
        /// <summary>是否后台添加</summary>
        [DisplayName("是否后台添加")]
        [Description("是否后台添加")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(13, "F_IsBackAdd", "是否后台添加", null, "bit", 0, 0, false)]
        public virtual bool F_IsBackAdd
        {
            get { return _F_IsBackAdd; }
            set { if (OnPropertyChanging(__.F_IsBackAdd, value)) { _F_IsBackAdd = value; OnPropertyChanged(__.F_IsBackAdd); } }
        }

        private bool _F_IsAllowLogin;
        /// <summary>是否允许登录</summary>
        [DisplayName("是否允许登录")]
        [Description("是否允许登录")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(14, "F_IsAllowLogin", "是否允许登录", null, "bit", 0, 0, false)]
        public virtual bool F_IsAllowLogin
        {
            get { return _F_IsAllowLogin; }
            set { if (OnPropertyChanging(__.F_IsAllowLogin, value)) { _F_IsAllowLogin = value; OnPropertyChanged(__.F_IsAllowLogin); } }
        }

        private string _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Logo", "封面图", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        private string _F_Imgs;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(16, "F_Imgs", "图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual string F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging(__.F_Imgs, value)) { _F_Imgs = value; OnPropertyChanged(__.F_Imgs); } }
        }

        private string _F_Files;
        /// <summary>文件</summary>
        [DisplayName("文件")]
        [Description("文件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(17, "F_Files", "文件", null, "nvarchar(1000)", 0, 0, true)]
        public virtual string F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging(__.F_Files, value)) { _F_Files = value; OnPropertyChanged(__.F_Files); } }
        }

        private string _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        /// <summary>
        /// The list, drop-down and count queries in this class include only rows where this value
        /// is 0. Change_MarkStatus sets it in bulk. GetPager treats 9999 as "no status filter".
        /// </summary>
        private int _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual int F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private string _F_Phone;
        /// <summary>联系电话</summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_Phone", "联系电话", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging(__.F_Phone, value)) { _F_Phone = value; OnPropertyChanged(__.F_Phone); } }
        }

        private string _F_HomePhone;
        /// <summary>联系电话</summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(21, "F_HomePhone", "联系电话", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_HomePhone
        {
            get { return _F_HomePhone; }
            set { if (OnPropertyChanging(__.F_HomePhone, value)) { _F_HomePhone = value; OnPropertyChanged(__.F_HomePhone); } }
        }

        private string _F_PostCode;
        /// <summary>邮政编码</summary>
        [DisplayName("邮政编码")]
        [Description("邮政编码")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(22, "F_PostCode", "邮政编码", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_PostCode
        {
            get { return _F_PostCode; }
            set { if (OnPropertyChanging(__.F_PostCode, value)) { _F_PostCode = value; OnPropertyChanged(__.F_PostCode); } }
        }

        private string _F_Email;
        /// <summary>邮箱</summary>
        [DisplayName("邮箱")]
        [Description("邮箱")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(23, "F_Email", "邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging(__.F_Email, value)) { _F_Email = value; OnPropertyChanged(__.F_Email); } }
        }

        private string _F_Qq;
        /// <summary>QQ</summary>
        [DisplayName("QQ")]
        [Description("QQ")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(24, "F_Qq", "QQ", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_Qq
        {
            get { return _F_Qq; }
            set { if (OnPropertyChanging(__.F_Qq, value)) { _F_Qq = value; OnPropertyChanged(__.F_Qq); } }
        }

        private string _F_WeiXin;
        /// <summary>微信</summary>
        [DisplayName("微信")]
        [Description("微信")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(25, "F_WeiXin", "微信", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_WeiXin
        {
            get { return _F_WeiXin; }
            set { if (OnPropertyChanging(__.F_WeiXin, value)) { _F_WeiXin = value; OnPropertyChanged(__.F_WeiXin); } }
        }

        private string _F_NameCard;
        /// <summary>二维码名片</summary>
        [DisplayName("二维码名片")]
        [Description("二维码名片")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(26, "F_NameCard", "二维码名片", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_NameCard
        {
            get { return _F_NameCard; }
            set { if (OnPropertyChanging(__.F_NameCard, value)) { _F_NameCard = value; OnPropertyChanged(__.F_NameCard); } }
        }

        private string _F_HomeAddress;
        /// <summary>家庭地址</summary>
        [DisplayName("家庭地址")]
        [Description("家庭地址")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(27, "F_HomeAddress", "家庭地址", null, "nvarchar(1000)", 0, 0, true)]
        public virtual string F_HomeAddress
        {
            get { return _F_HomeAddress; }
            set { if (OnPropertyChanging(__.F_HomeAddress, value)) { _F_HomeAddress = value; OnPropertyChanged(__.F_HomeAddress); } }
        }

        private DateTime _F_RegDate;
        /// <summary>注册日期</summary>
        [DisplayName("注册日期")]
        [Description("注册日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_RegDate", "注册日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_RegDate
        {
            get { return _F_RegDate; }
            set { if (OnPropertyChanging(__.F_RegDate, value)) { _F_RegDate = value; OnPropertyChanged(__.F_RegDate); } }
        }

        private string _F_RegIp;
        /// <summary>注册Ip</summary>
        [DisplayName("注册Ip")]
        [Description("注册Ip")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(29, "F_RegIp", "注册Ip", null, "nvarchar(50)", 0, 0, true)]
        public virtual string F_RegIp
        {
            get { return _F_RegIp; }
            set { if (OnPropertyChanging(__.F_RegIp, value)) { _F_RegIp = value; OnPropertyChanged(__.F_RegIp); } }
        }

        private DateTime _F_LastLoginDate;
        /// <summary>最后登录日期</summary>
        [DisplayName("最后登录日期")]
        [Description("最后登录日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(30, "F_LastLoginDate", "最后登录日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_LastLoginDate
        {
            get { return _F_LastLoginDate; }
            set { if (OnPropertyChanging(__.F_LastLoginDate, value)) { _F_LastLoginDate = value; OnPropertyChanged(__.F_LastLoginDate); } }
        }

        /// <summary>
        /// Filled automatically in Valid from WebHelper.UserHost on saves where the caller did not
        /// assign it.
        /// </summary>
        private string _F_LoginIp;
        /// <summary>登录Ip</summary>
        [DisplayName("登录Ip")]
        [Description("登录Ip")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(31, "F_LoginIp", "登录Ip", null, "nvarchar(50)", 0, 0, true)]
        public virtual string F_LoginIp
        {
            get { return _F_LoginIp; }
            set { if (OnPropertyChanging(__.F_LoginIp, value)) { _F_LoginIp = value; OnPropertyChanged(__.F_LoginIp); } }
        }

        /// <summary>
        /// Read by the login statistics queries: summed for num_login, returned as num_userlogin,
        /// and aliased F_Num in the login report.
        /// </summary>
        private int _F_LoginNum;
        /// <summary>登录数量</summary>
        [DisplayName("登录数量")]
        [Description("登录数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(32, "F_LoginNum", "登录数量", null, "int", 10, 0, false)]
        public virtual int F_LoginNum
        {
            get { return _F_LoginNum; }
            set { if (OnPropertyChanging(__.F_LoginNum, value)) { _F_LoginNum = value; OnPropertyChanged(__.F_LoginNum); } }
        }

        private string _F_PasswordQuestion;
        /// <summary>密码问题</summary>
        [DisplayName("密码问题")]
        [Description("密码问题")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(33, "F_PasswordQuestion", "密码问题", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_PasswordQuestion
        {
            get { return _F_PasswordQuestion; }
            set { if (OnPropertyChanging(__.F_PasswordQuestion, value)) { _F_PasswordQuestion = value; OnPropertyChanged(__.F_PasswordQuestion); } }
        }

        private string _F_PasswordAnswer;
        /// <summary>密码答案</summary>
        [DisplayName("密码答案")]
        [Description("密码答案")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(34, "F_PasswordAnswer", "密码答案", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_PasswordAnswer
        {
            get { return _F_PasswordAnswer; }
            set { if (OnPropertyChanging(__.F_PasswordAnswer, value)) { _F_PasswordAnswer = value; OnPropertyChanged(__.F_PasswordAnswer); } }
        }

        private string _F_PasswordCode;
        /// <summary>密码代码</summary>
        [DisplayName("密码代码")]
        [Description("密码代码")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(35, "F_PasswordCode", "密码代码", null, "nvarchar(200)", 0, 0, true)]
        public virtual string F_PasswordCode
        {
            get { return _F_PasswordCode; }
            set { if (OnPropertyChanging(__.F_PasswordCode, value)) { _F_PasswordCode = value; OnPropertyChanged(__.F_PasswordCode); } }
        }

        private int _F_PasswordErrorNum;
        /// <summary>密码错误次数</summary>
        [DisplayName("密码错误次数")]
        [Description("密码错误次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(36, "F_PasswordErrorNum", "密码错误次数", null, "int", 10, 0, false)]
        public virtual int F_PasswordErrorNum
        {
            get { return _F_PasswordErrorNum; }
            set { if (OnPropertyChanging(__.F_PasswordErrorNum, value)) { _F_PasswordErrorNum = value; OnPropertyChanged(__.F_PasswordErrorNum); } }
        }

        /// <summary>
        /// DataObjectField marks this column nullable, but the property type is a non-nullable
        /// DateTime. The indexer setter turns null into DateTime.MinValue through
        /// Convert.ToDateTime.
        /// </summary>
        private DateTime _F_LoginForbidDate;
        /// <summary>限制登录日期</summary>
        [DisplayName("限制登录日期")]
        [Description("限制登录日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(37, "F_LoginForbidDate", "限制登录日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_LoginForbidDate
        {
            get { return _F_LoginForbidDate; }
            set { if (OnPropertyChanging(__.F_LoginForbidDate, value)) { _F_LoginForbidDate = value; OnPropertyChanged(__.F_LoginForbidDate); } }
        }

        /// <summary>
        /// ntext column. 1073741823 is ntext's maximum length in characters, which is 2^30 − 1.
        /// </summary>
        private string _F_Remark;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 1073741823)]
        [BindColumn(38, "F_Remark", "备注", null, "ntext", 0, 0, true)]
        public virtual string F_Remark
        {
            get { return _F_Remark; }
            set { if (OnPropertyChanging(__.F_Remark, value)) { _F_Remark = value; OnPropertyChanged(__.F_Remark); } }
        }

        private int _F_ViewNum;
        /// <summary>浏览数量</summary>
        [DisplayName("浏览数量")]
        [Description("浏览数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(39, "F_ViewNum", "浏览数量", null, "int", 10, 0, false)]
        public virtual int F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
        }

        private int _F_GuestBookNum;
        /// <summary>留言数量</summary>
        [DisplayName("留言数量")]
        [Description("留言数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(40, "F_GuestBookNum", "留言数量", null, "int", 10, 0, false)]
        public virtual int F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
        }

        private int _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(41, "F_GoodNum", "点赞数量", null, "int", 10, 0, false)]
        public virtual int F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
        }

        private int _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(42, "F_BadNum", "差评数量", null, "int", 10, 0, false)]
        public virtual int F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
        }

        /// <summary>
        /// Used by GetPager's "addtime" range and by the 30-day window in
        /// Get_System_ControlPanel_CountInfo.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(43, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Source for the lazy T_AddUser lookup and for GetPager's personal-data filter.
        /// </summary>
        private int _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(44, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual int F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        /// <summary>
        /// Used by GetPager's "updatedate" range filter.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(45, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Source for the lazy T_UpdateUser lookup.
        /// </summary>
        private int _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(46, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override object this[string name]
        {
            get
            {
                // Maps each column name from the __ constants to its backing field and reads it
                // directly, without going through the properties.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_TypeIds: return _F_TypeIds;
                    case __.F_Account: return _F_Account;
                    case __.F_Password: return _F_Password;
                    case __.F_Name: return _F_Name;
                    case __.F_IsAdmin: return _F_IsAdmin;
                    case __.F_DepartmentId: return _F_DepartmentId;
                    case __.F_IsDepartmentAdmin: return _F_IsDepartmentAdmin;
                    case __.F_PostId: return _F_PostId;
                    case __.F_IsCreateHr: return _F_IsCreateHr;
                    case __.F_IsBackAdd: return _F_IsBackAdd;
                    case __.F_IsAllowLogin: return _F_IsAllowLogin;
                    case __.F_Logo: return _F_Logo;
                    case __.F_Imgs: return _F_Imgs;
                    case __.F_Files: return _F_Files;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_Phone: return _F_Phone;
                    case __.F_HomePhone: return _F_HomePhone;
                    case __.F_PostCode: return _F_PostCode;
                    case __.F_Email: return _F_Email;
                    case __.F_Qq: return _F_Qq;
                    case __.F_WeiXin: return _F_WeiXin;
                    case __.F_NameCard: return _F_NameCard;
                    case __.F_HomeAddress: return _F_HomeAddress;
                    case __.F_RegDate: return _F_RegDate;
                    case __.F_RegIp: return _F_RegIp;
                    case __.F_LastLoginDate: return _F_LastLoginDate;
                    case __.F_LoginIp: return _F_LoginIp;
                    case __.F_LoginNum: return _F_LoginNum;
                    case __.F_PasswordQuestion: return _F_PasswordQuestion;
                    case __.F_PasswordAnswer: return _F_PasswordAnswer;
                    case __.F_PasswordCode: return _F_PasswordCode;
                    case __.F_PasswordErrorNum: return _F_PasswordErrorNum;
                    case __.F_LoginForbidDate: return _F_LoginForbidDate;
                    case __.F_Remark: return _F_Remark;
                    case __.F_ViewNum: return _F_ViewNum;
                    case __.F_GuestBookNum: return _F_GuestBookNum;
                    case __.F_GoodNum: return _F_GoodNum;
                    case __.F_BadNum: return _F_BadNum;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Names that are not columns of this table fall through to the base entity
                    // indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields directly, so unlike the property setters no
                // OnPropertyChanging or OnPropertyChanged call is made for values set this way.
                // Convert turns null into 0 for ints, false for bools, "" for strings and
                // DateTime.MinValue for dates. DBNull.Value passed to Convert.ToInt32 or
                // Convert.ToDateTime throws InvalidCastException.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // This is an unboxing cast, not a conversion. The value must be a boxed Guid,
                    // and a string or null throws.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_Account: _F_Account = Convert.ToString(value); break;
                    case __.F_Password: _F_Password = Convert.ToString(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_IsAdmin: _F_IsAdmin = Convert.ToBoolean(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
                    case __.F_IsDepartmentAdmin: _F_IsDepartmentAdmin = Convert.ToBoolean(value); break;
                    case __.F_PostId: _F_PostId = Convert.ToInt32(value); break;
                    case __.F_IsCreateHr: _F_IsCreateHr = Convert.ToBoolean(value); break;
                    case __.F_IsBackAdd: _F_IsBackAdd = Convert.ToBoolean(value); break;
                    case __.F_IsAllowLogin: _F_IsAllowLogin = Convert.ToBoolean(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_Imgs: _F_Imgs = Convert.ToString(value); break;
                    case __.F_Files: _F_Files = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Phone: _F_Phone = Convert.ToString(value); break;
                    case __.F_HomePhone: _F_HomePhone = Convert.ToString(value); break;
                    case __.F_PostCode: _F_PostCode = Convert.ToString(value); break;
                    case __.F_Email: _F_Email = Convert.ToString(value); break;
                    case __.F_Qq: _F_Qq = Convert.ToString(value); break;
                    case __.F_WeiXin: _F_WeiXin = Convert.ToString(value); break;
                    case __.F_NameCard: _F_NameCard = Convert.ToString(value); break;
                    case __.F_HomeAddress: _F_HomeAddress = Convert.ToString(value); break;
                    case __.F_RegDate: _F_RegDate = Convert.ToDateTime(value); break;
                    case __.F_RegIp: _F_RegIp = Convert.ToString(value); break;
                    case __.F_LastLoginDate: _F_LastLoginDate = Convert.ToDateTime(value); break;
                    case __.F_LoginIp: _F_LoginIp = Convert.ToString(value); break;
                    case __.F_LoginNum: _F_LoginNum = Convert.ToInt32(value); break;
                    case __.F_PasswordQuestion: _F_PasswordQuestion = Convert.ToString(value); break;
                    case __.F_PasswordAnswer: _F_PasswordAnswer = Convert.ToString(value); break;
                    case __.F_PasswordCode: _F_PasswordCode = Convert.ToString(value); break;
                    case __.F_PasswordErrorNum: _F_PasswordErrorNum = Convert.ToInt32(value); break;
                    case __.F_LoginForbidDate: _F_LoginForbidDate = Convert.ToDateTime(value); break;
                    case __.F_Remark: _F_Remark = Convert.ToString(value); break;
                    case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                    case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                    case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                    case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Unknown names are passed to the base indexer, in line with the getter's
                    // default case.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得用户表字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);

            ///<summary>账户</summary>
            public static readonly Field F_Account = FindByName(__.F_Account);

            ///<summary>密码</summary>
            public static readonly Field F_Password = FindByName(__.F_Password);

            ///<summary>名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>是否管理员</summary>
            public static readonly Field F_IsAdmin = FindByName(__.F_IsAdmin);

            ///<summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>是否部门管理员</summary>
            public static readonly Field F_IsDepartmentAdmin = FindByName(__.F_IsDepartmentAdmin);

            ///<summary>岗位Id</summary>
            public static readonly Field F_PostId = FindByName(__.F_PostId);

            ///<summary>是否创建Hr信息</summary>
            public static readonly Field F_IsCreateHr = FindByName(__.F_IsCreateHr);

            ///<summary>是否后台添加</summary>
            public static readonly Field F_IsBackAdd = FindByName(__.F_IsBackAdd);

            ///<summary>是否允许登录</summary>
            public static readonly Field F_IsAllowLogin = FindByName(__.F_IsAllowLogin);

            ///<summary>封面图</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>图片</summary>
            public static readonly Field F_Imgs = FindByName(__.F_Imgs);

            ///<summary>文件</summary>
            public static readonly Field F_Files = FindByName(__.F_Files);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>联系电话</summary>
            public static readonly Field F_Phone = FindByName(__.F_Phone);

            ///<summary>联系电话</summary>
            public static readonly Field F_HomePhone = FindByName(__.F_HomePhone);

            ///<summary>邮政编码</summary>
            public static readonly Field F_PostCode = FindByName(__.F_PostCode);

            ///<summary>邮箱</summary>
            public static readonly Field F_Email = FindByName(__.F_Email);

            ///<summary>QQ</summary>
            public static readonly Field F_Qq = FindByName(__.F_Qq);

            ///<summary>微信</summary>
            public static readonly Field F_WeiXin = FindByName(__.F_WeiXin);

            ///<summary>二维码名片</summary>
            public static readonly Field F_NameCard = FindByName(__.F_NameCard);

            ///<summary>家庭地址</summary>
            public static readonly Field F_HomeAddress = FindByName(__.F_HomeAddress);

            ///<summary>注册日期</summary>
            public static readonly Field F_RegDate = FindByName(__.F_RegDate);

            ///<summary>注册Ip</summary>
            public static readonly Field F_RegIp = FindByName(__.F_RegIp);

            ///<summary>最后登录日期</summary>
            public static readonly Field F_LastLoginDate = FindByName(__.F_LastLoginDate);

            ///<summary>登录Ip</summary>
            public static readonly Field F_LoginIp = FindByName(__.F_LoginIp);

            ///<summary>登录数量</summary>
            public static readonly Field F_LoginNum = FindByName(__.F_LoginNum);

            ///<summary>密码问题</summary>
            public static readonly Field F_PasswordQuestion = FindByName(__.F_PasswordQuestion);

            ///<summary>密码答案</summary>
            public static readonly Field F_PasswordAnswer = FindByName(__.F_PasswordAnswer);

            ///<summary>密码代码</summary>
            public static readonly Field F_PasswordCode = FindByName(__.F_PasswordCode);

            ///<summary>密码错误次数</summary>
            public static readonly Field F_PasswordErrorNum = FindByName(__.F_PasswordErrorNum);

            ///<summary>限制登录日期</summary>
            public static readonly Field F_LoginForbidDate = FindByName(__.F_LoginForbidDate);

            ///<summary>备注</summary>
            public static readonly Field F_Remark = FindByName(__.F_Remark);

            ///<summary>浏览数量</summary>
            public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);

            ///<summary>留言数量</summary>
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
            /// Resolves a column's Field metadata from the entity's table description. Each static
            /// field of _ calls this once when the class is first used.
            /// </summary>
            private static Field FindByName(string name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得用户表字段名称的快捷方式</summary>
        private class __
        {
            /// <summary>
            /// These constants must equal the column names given in BindColumn. The indexer switch,
            /// the property change calls and Valid's Dirtys check all depend on them.
            /// </summary>
            public const string F_Id = "F_Id";
            public const string F_Guid = "F_Guid";
            public const string F_TypeId = "F_TypeId";
            public const string F_TypeIds = "F_TypeIds";
            public const string F_Account = "F_Account";
            public const string F_Password = "F_Password";
            public const string F_Name = "F_Name";
            public const string F_IsAdmin = "F_IsAdmin";
            public const string F_DepartmentId = "F_DepartmentId";
            public const string F_IsDepartmentAdmin = "F_IsDepartmentAdmin";
            public const string F_PostId = "F_PostId";
            public const string F_IsCreateHr = "F_IsCreateHr";
            public const string F_IsBackAdd = "F_IsBackAdd";
            public const string F_IsAllowLogin = "F_IsAllowLogin";
            public const string F_Logo = "F_Logo";
            public const string F_Imgs = "F_Imgs";
            public const string F_Files = "F_Files";
            public const string F_MarkName = "F_MarkName";
            public const string F_MarkStatus = "F_MarkStatus";
            public const string F_Phone = "F_Phone";
            public const string F_HomePhone = "F_HomePhone";
            public const string F_PostCode = "F_PostCode";
            public const string F_Email = "F_Email";
            public const string F_Qq = "F_Qq";
            public const string F_WeiXin = "F_WeiXin";
            public const string F_NameCard = "F_NameCard";
            public const string F_HomeAddress = "F_HomeAddress";
            public const string F_RegDate = "F_RegDate";
            public const string F_RegIp = "F_RegIp";
            public const string F_LastLoginDate = "F_LastLoginDate";
            public const string F_LoginIp = "F_LoginIp";
            public const string F_LoginNum = "F_LoginNum";
            public const string F_PasswordQuestion = "F_PasswordQuestion";
            public const string F_PasswordAnswer = "F_PasswordAnswer";
            public const string F_PasswordCode = "F_PasswordCode";
            public const string F_PasswordErrorNum = "F_PasswordErrorNum";
            public const string F_LoginForbidDate = "F_LoginForbidDate";
            public const string F_Remark = "F_Remark";
            public const string F_ViewNum = "F_ViewNum";
            public const string F_GuestBookNum = "F_GuestBookNum";
            public const string F_GoodNum = "F_GoodNum";
            public const string F_BadNum = "F_BadNum";
            public const string F_AddDate = "F_AddDate";
            public const string F_AddUserId = "F_AddUserId";
            public const string F_UpdateDate = "F_UpdateDate";
            public const string F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }

}
