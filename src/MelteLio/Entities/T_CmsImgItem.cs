/*
 * Maps an image record table in SQL Server onto an XCode entity and adds query and bulk-update
 * helpers around it. GetPager turns a parameter object into a WHERE string clause by clause, then
 * either returns a pager found in a cache keyed on the caller's inputs or runs a paged query and
 * stores the result when caching is requested. Static helpers check for duplicate titles,
 * bulk-update status or category columns with raw SQL over a comma-separated id list limited to
 * digits, commas and whitespace, and build a dropdown list. Three lazy properties load the
 * category and the add and update users through their FindByF_Id lookups, using the Dirtys
 * collection as a load-once marker. The rest declares the column-bound properties, a by-name
 * indexer that reads and writes the backing fields directly, and nested classes of field handles
 * and field-name constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using System.Xml.Serialization;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using Newtonsoft.Json;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>相册图片</summary>
    [Serializable]
    [DataObject]
    [Description("相册图片")]
    [BindIndex("PK__T_CmsImg__2C6EC723C600591F", true, "F_Id")]
    [BindTable("T_CmsImgItem", Description = "相册图片", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsImgItem : Entity<T_CmsImgItem>, IT_CmsImgItem
    {
        #region 扩展属性

        /// <summary>
        /// Category loaded by the T_Type getter, or assigned through its setter; null until one of
        /// those happens.
        /// </summary>
        private T_Type _T_Type;

        /// <summary>
        /// Loads the category from F_TypeId on first read, but only for a saved record (F_Id &gt;
        /// 0). The getter marks Dirtys["T_Type"] after the lookup, so a lookup that finds nothing
        /// is not repeated on later reads. The setter replaces the object without changing
        /// F_TypeId.
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Reads the backing field _F_TypeId directly, not the property.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    // Once this marker is set, later changes to F_TypeId do not cause a reload;
                    // the first result is returned until the setter replaces it.
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>
        /// Creating user loaded by the T_AddUser getter; follows the same load-once rule as
        /// _T_Type.
        /// </summary>
        private T_User _T_AddUser;

        public T_User T_AddUser
        {
            get
            {
                // Same guard as T_Type: a saved record, and no earlier attempt recorded under the
                // "T_AddUser" key.
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Last updating user loaded by the T_UpdateUser getter; follows the same load-once rule as
        /// _T_Type.
        /// </summary>
        private T_User _T_UpdateUser;

        public T_User T_UpdateUser
        {
            get
            {
                // Looks up _F_UpdateUserId once per instance and records the attempt under
                // "T_UpdateUser", so a missing user is not queried again.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        /// <summary>
        /// Extends strWhere with one clause per active filter in para, then returns a cached pager
        /// or runs FindAllByPage with the final WHERE. strOrder is trimmed before use, so it must
        /// not be null. currentPage and pageSize reach the paged query unchanged and are copied
        /// into the pager.
        /// </summary>
        public static T_CmsImgItemPager GetPager(T_CmsImgItemParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is taken from the caller's inputs before any clause is appended, so equal
            // para, strWhere, strOrder, page and size map to one entry. para is serialized to JSON
            // and hashed; the other four are concatenated and JSON-serialized as a single string.
            // Example: strWhere "", strOrder "F_Id desc", page 1, size 20 give the suffix "\"F_Id
            // desc120\"".
            var cacheKey = EncryptHelper.Sha1EnCode("T_CmsImgItem_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start of the interval reported in timeUse. A cache hit returns before this value is
            // used.
            DateTime startTime = DateTime.Now;
            #region WHERE条件部分

            // F_NoneData takes precedence over every other filter: it appends a condition that is
            // never true, so the query returns no rows.
            if (para.F_NoneData)
            {
                // Each clause starts with a space, and " and" is added only when strWhere already
                // has non-blank text. Example: "" becomes " 1<>1 ", and "F_Id>5" becomes "F_Id>5
                // and 1<>1 ".
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                strWhere = strWhere + " 1<>1 ";
            }
            else
            {
                #region 个人数据

                // Applies only when F_PersonalData is exactly true, and limits rows to those added
                // by F_PersonalUserId, which is inserted as an unquoted number.
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }

                    strWhere = strWhere + " F_AddUserId=" + para.F_PersonalUserId;
                }

                #endregion 个人数据


                #region 分类筛选

                // F_TypeId 0 means no category filter.
                if (para.F_TypeId != 0)
                {

                    // Selects the category together with every type whose F_Path contains the id
                    // as a comma-delimited entry, so the filter also covers child categories. The
                    // match is on whole entries: id 3 does not match a path entry "13".
                    List<T_Type> types = Entity<T_Type>.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // Builds a comma list from the matched types. Example: ids 3, 7 and 12 give
                    // "3,7,12,", and the step below drops the trailing comma to leave "3,7,12".
                    string typeIds = "";
                    for (int i = 0; i < types.Count; i++)
                    {
                        typeIds = typeIds + types[i].F_Id + ",";
                    }
                    if (typeIds.Length > 0)
                    {
                        typeIds = typeIds.Substring(0, typeIds.Length - 1);
                    }

                    //类型判断
                    try
                    {
                        // If the path query matched no type, typeIds stays empty and no category
                        // clause is added. The result is then not narrowed by category even though
                        // F_TypeId was set.
                        if (!string.IsNullOrWhiteSpace(typeIds))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere = strWhere + " and ";
                            }

                            // A row matches when its main category is in the list, or when
                            // F_TypeIds holds the requested id itself (children are not matched
                            // here). Wrapping F_TypeIds in commas lets first and last entries
                            // match: "5,9" becomes ",5,9," and matches '%,5,%' and '%,9,%', while
                            // "15" does not match id 5. When F_TypeIds is NULL, SQL Server's
                            // default string concatenation yields NULL, so only the F_TypeId test
                            // can match.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')",   typeIds,  para.F_TypeId);
                        }

                    }
                    catch (Exception e)
                    {
                        // The exception is logged and not rethrown, and the paged query below
                        // still runs.
                        Log4netHelper.Error(e.Message, e);
                    }
                   
                }

                #endregion 分类筛选

                #region 状态筛序

                // -100 turns the status filter off, 100 selects rows with status 0 or 10, and any
                // other value must match exactly.
                if (para.F_MarkStatus != -100)
                {
                    //筛选垃圾箱数据
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                        // The parentheses stop this OR from mixing with the AND-joined clauses
                        // around it.
                        strWhere = strWhere + " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                    }

                }

                #endregion 状态筛序

                #region 关键词筛选

                // The search type is trimmed and lower-cased before matching. An unknown type adds
                // nothing, and each known type adds its clause only when its matching value is
                // set.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name"://标题
                            {
                                #region 标题

                                if (!string.IsNullOrEmpty(para.F_Name))
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    // Substring match on the trimmed text. Single quotes are
                                    // doubled to stay inside the SQL literal, so it's becomes
                                    // 'it''s'.
                                    strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                                }

                                #endregion 标题
                            }
                            break;
                        case "markname"://标签
                            {
                                #region 标题

                                if (!string.IsNullOrEmpty(para.F_MarkName))
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    // Exact equality, unlike the title search; the value is
                                    // trimmed and has its quotes doubled.
                                    strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                                }

                                #endregion 标题
                            }
                            break;

                        case "id"://编号
                            {
                                #region 编号
                                // An id of 0 adds no clause.
                                if (para.F_Id != 0)
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    strWhere += " F_Id=" + para.F_Id;
                                }

                                #endregion 编号
                            }
                            break;
                        case "guid"://GUID
                            {
                                #region GUID

                                // Compared to the empty string only; the GUID text goes into a
                                // quoted literal with single quotes doubled.
                                if (para.F_Guid != "")
                                {
                                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                    strWhere = strWhere + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                                }

                                #endregion GUID
                            }
                            break;
                    }

                } //search

                #endregion 关键词筛选

                #region 日期筛选

                // Picks which date column the F_DateBegin/F_DateEnd range applies to; unknown
                // values add nothing.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            #region 日期

                            // Each bound is optional and both are inclusive. The value goes
                            // through Convert.ToDateTime and is written as yyyy-MM-dd HH:mm:ss, so
                            // milliseconds are dropped from the bound.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; }
                                strWhere = strWhere + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }

                            #endregion 日期
                            break;
                        // Same range logic as addtime, applied to F_UpdateDate.
                        case "updatedate":
                            #region 日期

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

                            #endregion 日期
                            break;
                    }
                } //searchdate

                #endregion 日期筛选

                #region 案例ID

                // Limits rows to one parent record by F_CmsImgId; 0 means no limit.
                if (para.F_CmsImgId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CmsImgId=" + para.F_CmsImgId;
                }


                #endregion 案例ID


            }
            #endregion WHERE条件部分

            T_CmsImgItemPager pager = new T_CmsImgItemPager();
            int resultPage = 0;
            int rowCount = 0;
            bool flag = true;
            // On a cache hit the stored pager is returned as is, including the timeUse and counts
            // from the query that filled it.
            if (para.F_IsCache)
            {//启用缓存

                //尝试读取缓存数据进行返回
                var _pager = CacheHelper.Get(cacheKey) as T_CmsImgItemPager;
                if (_pager != null)
                {
                    return _pager;
                }
            }
            if (flag)
            {
                // Runs the query with the final WHERE and the trimmed order. The out parameters
                // receive the page count and total row count.
                pager.Data = Entity<T_CmsImgItem>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);
                pager.resultPage = resultPage;
                pager.rowCount = rowCount;
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;

                DateTime endTime = DateTime.Now;
                // Elapsed time from the start of GetPager to the end of the query, counting the
                // WHERE building and the type lookup.
                pager.timeUse = (endTime - startTime).Milliseconds;

                // Stores the pager under the key computed from the original inputs, for the
                // duration set in ConfigHelper.cacheTime.
                if (para.F_IsCache)
                {
                    //设置缓存数据
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }

            }

            return pager;
        }

        /// <summary>
        /// 判断名称是否已经存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // Returns true when at least one row has exactly the trimmed name. Single quotes are
            // doubled, and TOP 1 stops the lookup at the first hit.
            if (T_CmsImgItem.Meta.DBO.Select("select top 1 F_Id from T_CmsImgItem where f_name='" + name.Trim().Replace("'", "''") + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static bool ConfirmName(string name, int id)
        {
            // Same check, but the row with the given id does not count. Example: if record 7 is
            // named "A", ConfirmName("A", 7) is false unless another row is also named "A".
            if (
                T_CmsImgItem.Meta.DBO.Select("select top 1 F_Id from T_CmsImgItem where f_name='" + name.Trim().Replace("'", "''") +
                                             "' and f_id<>" + StringExpand.DefaultIsNullOrEmpty(id, 0)).Tables[0].Rows.Count >
                0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 判断某分类下的名称是否已经存在
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Title check limited to a single category (f_typeid).
            if (T_CmsImgItem.Meta.DBO.Select("select top 1 F_Id from T_CmsImgItem where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 批量修改文章状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="markstatus"></param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Blank input returns without executing anything.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only digits, commas and whitespace pass, so "1, 2,3" is accepted while "1;2" or "a"
            // return silently with no update and no error.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_CmsImgItem set f_markstatus={0} where f_id in({1})

";
            // markstatus goes into {0} and ids into the IN list. Example: ids "4,9" with status 10
            // give update T_CmsImgItem set f_markstatus=10 where f_id in(4,9).
            sql = string.Format(sql, markstatus, ids);
            // Runs as one raw statement through the DAL, so no entity is loaded and Valid is not
            // called for the changed rows.
            Entity<T_CmsImgItem>.Meta.DBO.Execute(sql);
        }



        /// <summary>
        /// 批量修改文章类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeid"></param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Same guards as Change_MarkStatus: blank input or any character other than a digit,
            // comma or whitespace makes the method return without updating.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_CmsImgItem set f_typeid={0} where f_id in({1})

";
            // Example: ids "4,9" with typeid 3 give update T_CmsImgItem set f_typeid=3 where f_id
            // in(4,9).
            sql = string.Format(sql, typeid, ids);
            Entity<T_CmsImgItem>.Meta.DBO.Execute(sql);
        }



        /// <summary>
        /// 批量修改文章相关类型
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="typeids"></param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            // Only ids is checked against the pattern; typeids is handled separately below.
            if (!Regex.IsMatch(ids, @"^[\d,\s]+$"))
            {
                return;
            }
            string sql = @"

update T_CmsImgItem set f_typeids='{0}' where f_id in({1})

";
            // A null typeids is stored as an empty string, and single quotes are doubled. The text
            // is stored as given, so it should be a plain comma list such as "5,9", which the
            // category filter in GetPager wraps in commas before matching.
            sql = string.Format(sql, (typeids ?? "").Replace("'", "''"), ids);
            Entity<T_CmsImgItem>.Meta.DBO.Execute(sql);
        }

        /// <summary>
        /// Builds dropdown items from every row with F_MarkStatus 0, optionally preceded by a
        /// placeholder.
        /// </summary>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> list = new List<SelectListItem>();
            // The placeholder comes first and has value "0".
            if (isNeedMore)
            {
                var defitem = new SelectListItem();
                defitem.Value = "0";
                defitem.Text = "请选择";
                list.Add(defitem);
            }


            // There is no ORDER BY, so the items follow whatever order the database returns.
            DataTable dt = T_CmsImgItem.Meta.DBO
                .Select("select F_Id,F_Name from T_CmsImgItem where F_MarkStatus=0")
                .Tables[0];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // The name is trimmed for display; the id is kept as its string form.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }

            return list;
        }

        #endregion 扩展属性
        /// <summary>数据验证</summary>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first, and the rounding below runs on every save path that
            // calls Valid.
            base.Valid(isNew);
            // Only fields marked dirty are rounded. Math.Round on a decimal to 6 places rounds
            // midpoints to even: 1.2345675 becomes 1.234568 and 1.2345665 becomes 1.234566.
            if (Dirtys["F_Width"]) F_Width = Math.Round(F_Width, 6);
            if (Dirtys["F_Height"]) F_Height = Math.Round(F_Height, 6);
            if (Dirtys["F_FileSize"]) F_FileSize = Math.Round(F_FileSize, 6);
        }

        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsImgItem FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows in the table the lookup queries the database; below that it
            // searches the entity cache. Example: 999 rows use the cache, and 1000 query directly.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        private static String SearchWhere(String key)
        {
            // Passes null as the second argument of SearchWhereByKeys.
            return SearchWhereByKeys(key, null);
        }

        #region 属性
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The field is set and OnPropertyChanged is raised only when OnPropertyChanging
            // returns true; the other column properties follow the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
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
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Comma list of extra category ids. GetPager's category filter matches whole entries in
        /// it, and Change_Types overwrites it in bulk.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        /// <summary>
        /// Parent record id, used by GetPager's F_CmsImgId filter.
        /// </summary>
        private Int32 _F_CmsImgId;
        /// <summary>案例ID</summary>
        [DisplayName("案例ID")]
        [Description("案例ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsImgId", "案例ID", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsImgId
        {
            get { return _F_CmsImgId; }
            set { if (OnPropertyChanging("F_CmsImgId", value)) { _F_CmsImgId = value; OnPropertyChanged("F_CmsImgId"); } }
        }

        private Guid _F_CmsImgGuid;
        /// <summary>案例Guid</summary>
        [DisplayName("案例Guid")]
        [Description("案例Guid")]
        [DataObjectField(false, false, true, 16)]
        [BindColumn(6, "F_CmsImgGuid", "案例Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_CmsImgGuid
        {
            get { return _F_CmsImgGuid; }
            set { if (OnPropertyChanging("F_CmsImgGuid", value)) { _F_CmsImgGuid = value; OnPropertyChanged("F_CmsImgGuid"); } }
        }

        private String _F_SeoTitle;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoTitle", "标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>关键字</summary>
        [DisplayName("关键字")]
        [Description("关键字")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_SeoKeyWord", "关键字", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDescription;
        /// <summary>描述</summary>
        [DisplayName("描述")]
        [Description("描述")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "F_SeoDescription", "描述", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Title checked by the ConfirmName methods and searched by GetPager's "name" mode.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(10, "F_Name", "标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(11, "F_SubTitle", "副标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        private String _F_Img;
        /// <summary>图片</summary>
        [DisplayName("图片")]
        [Description("图片")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Img", "图片", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Img
        {
            get { return _F_Img; }
            set { if (OnPropertyChanging("F_Img", value)) { _F_Img = value; OnPropertyChanged("F_Img"); } }
        }

        private String _F_File;
        /// <summary>文件附件</summary>
        [DisplayName("文件附件")]
        [Description("文件附件")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_File", "文件附件", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_File
        {
            get { return _F_File; }
            set { if (OnPropertyChanging("F_File", value)) { _F_File = value; OnPropertyChanged("F_File"); } }
        }

        /// <summary>
        /// Width, height and file size are rounded to 6 decimal places in Valid when they are
        /// dirty.
        /// </summary>
        private Decimal _F_Width;
        /// <summary>宽度（px）</summary>
        [DisplayName("宽度px")]
        [Description("宽度（px）")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(14, "F_Width", "宽度（px）", null, "decimal", 18, 0, false)]
        public virtual Decimal F_Width
        {
            get { return _F_Width; }
            set { if (OnPropertyChanging("F_Width", value)) { _F_Width = value; OnPropertyChanged("F_Width"); } }
        }

        private Decimal _F_Height;
        /// <summary>高度（px）</summary>
        [DisplayName("高度px")]
        [Description("高度（px）")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(15, "F_Height", "高度（px）", null, "decimal", 18, 0, false)]
        public virtual Decimal F_Height
        {
            get { return _F_Height; }
            set { if (OnPropertyChanging("F_Height", value)) { _F_Height = value; OnPropertyChanged("F_Height"); } }
        }

        private Decimal _F_FileSize;
        /// <summary>文件大小</summary>
        [DisplayName("文件大小")]
        [Description("文件大小")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(16, "F_FileSize", "文件大小", null, "decimal", 18, 0, false)]
        public virtual Decimal F_FileSize
        {
            get { return _F_FileSize; }
            set { if (OnPropertyChanging("F_FileSize", value)) { _F_FileSize = value; OnPropertyChanged("F_FileSize"); } }
        }

        private String _F_RegColor;
        /// <summary>REG颜色</summary>
        [DisplayName("REG颜色")]
        [Description("REG颜色")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(17, "F_RegColor", "REG颜色", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_RegColor
        {
            get { return _F_RegColor; }
            set { if (OnPropertyChanging("F_RegColor", value)) { _F_RegColor = value; OnPropertyChanged("F_RegColor"); } }
        }

        private String _F_HtmlColor;
        /// <summary>HTML颜色</summary>
        [DisplayName("HTML颜色")]
        [Description("HTML颜色")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(18, "F_HtmlColor", "HTML颜色", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_HtmlColor
        {
            get { return _F_HtmlColor; }
            set { if (OnPropertyChanging("F_HtmlColor", value)) { _F_HtmlColor = value; OnPropertyChanged("F_HtmlColor"); } }
        }

        /// <summary>
        /// Status 0 rows are the only ones listed by GetItemList. GetPager's code 100 selects 0 or
        /// 10, and Change_MarkStatus sets this column in bulk.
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
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        /// <summary>
        /// Matched exactly by GetPager's "markname" search mode.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_SortOrder", "排序", null, "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        private String _F_Info;
        /// <summary>详情</summary>
        [DisplayName("详情")]
        [Description("详情")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(22, "F_Info", "详情", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞次数</summary>
        [DisplayName("点赞次数")]
        [Description("点赞次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评次数</summary>
        [DisplayName("差评次数")]
        [Description("差评次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(26, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>
        /// Filtered by GetPager when the date search type is "addtime".
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(27, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// Used by the personal-data filter in GetPager and by the T_AddUser lookup.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(28, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        /// <summary>
        /// Filtered by GetPager when the date search type is "updatedate".
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(29, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// Source id for the T_UpdateUser lookup.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(30, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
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
                // Reads backing fields directly, so no lazy loading or change notification happens
                // here; names are case-sensitive.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_TypeIds": return _F_TypeIds;
                    case "F_CmsImgId": return _F_CmsImgId;
                    case "F_CmsImgGuid": return _F_CmsImgGuid;
                    case "F_SeoTitle": return _F_SeoTitle;
                    case "F_SeoKeyWord": return _F_SeoKeyWord;
                    case "F_SeoDescription": return _F_SeoDescription;
                    case "F_Name": return _F_Name;
                    case "F_SubTitle": return _F_SubTitle;
                    case "F_Img": return _F_Img;
                    case "F_File": return _F_File;
                    case "F_Width": return _F_Width;
                    case "F_Height": return _F_Height;
                    case "F_FileSize": return _F_FileSize;
                    case "F_RegColor": return _F_RegColor;
                    case "F_HtmlColor": return _F_HtmlColor;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_MarkName": return _F_MarkName;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_Info": return _F_Info;
                    case "F_ViewNum": return _F_ViewNum;
                    case "F_GuestBookNum": return _F_GuestBookNum;
                    case "F_GoodNum": return _F_GoodNum;
                    case "F_BadNum": return _F_BadNum;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    // Any other name goes to the base entity indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields without OnPropertyChanging or OnPropertyChanged, so no
                // change events are raised for these assignments.
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and accepts convertible values such as
                    // numeric strings.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    // A cast, not a conversion, so the value must be a boxed Guid. A string throws
                    // InvalidCastException, and null throws NullReferenceException.
                    case "F_Guid": _F_Guid = (Guid)value; break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null object returns an empty string, so null is stored
                    // as "" in the string fields.
                    case "F_TypeIds": _F_TypeIds = Convert.ToString(value); break;
                    case "F_CmsImgId": _F_CmsImgId = Convert.ToInt32(value); break;
                    case "F_CmsImgGuid": _F_CmsImgGuid = (Guid)value; break;
                    case "F_SeoTitle": _F_SeoTitle = Convert.ToString(value); break;
                    case "F_SeoKeyWord": _F_SeoKeyWord = Convert.ToString(value); break;
                    case "F_SeoDescription": _F_SeoDescription = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_SubTitle": _F_SubTitle = Convert.ToString(value); break;
                    case "F_Img": _F_Img = Convert.ToString(value); break;
                    case "F_File": _F_File = Convert.ToString(value); break;
                    // Convert.ToDecimal turns null into 0; the rounding in Valid is not applied by
                    // this path.
                    case "F_Width": _F_Width = Convert.ToDecimal(value); break;
                    case "F_Height": _F_Height = Convert.ToDecimal(value); break;
                    case "F_FileSize": _F_FileSize = Convert.ToDecimal(value); break;
                    case "F_RegColor": _F_RegColor = Convert.ToString(value); break;
                    case "F_HtmlColor": _F_HtmlColor = Convert.ToString(value); break;
                    case "F_MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "F_MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "F_SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "F_GuestBookNum": _F_GuestBookNum = Convert.ToInt32(value); break;
                    case "F_GoodNum": _F_GoodNum = Convert.ToInt32(value); break;
                    case "F_BadNum": _F_BadNum = Convert.ToInt32(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue.
                    case "F_AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed above are passed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得相册图片字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>Id</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName("F_TypeIds");

            ///<summary>案例ID</summary>
            public static readonly Field F_CmsImgId = FindByName("F_CmsImgId");

            ///<summary>案例Guid</summary>
            public static readonly Field F_CmsImgGuid = FindByName("F_CmsImgGuid");

            ///<summary>标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            ///<summary>关键字</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            ///<summary>描述</summary>
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>副标题</summary>
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");

            ///<summary>图片</summary>
            public static readonly Field F_Img = FindByName("F_Img");

            ///<summary>文件附件</summary>
            public static readonly Field F_File = FindByName("F_File");

            ///<summary>宽度（px）</summary>
            public static readonly Field F_Width = FindByName("F_Width");

            ///<summary>高度（px）</summary>
            public static readonly Field F_Height = FindByName("F_Height");

            ///<summary>文件大小</summary>
            public static readonly Field F_FileSize = FindByName("F_FileSize");

            ///<summary>REG颜色</summary>
            public static readonly Field F_RegColor = FindByName("F_RegColor");

            ///<summary>HTML颜色</summary>
            public static readonly Field F_HtmlColor = FindByName("F_HtmlColor");

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");

            ///<summary>详情</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            ///<summary>留言次数</summary>
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");

            ///<summary>点赞次数</summary>
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");

            ///<summary>差评次数</summary>
            public static readonly Field F_BadNum = FindByName("F_BadNum");

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Resolves a field handle by column name from the entity's table metadata. Each static
            /// field above is set through it when the nested class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得相册图片字段名称的快捷方式</summary>
        class __
        {
            ///<summary>Id</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>案例ID</summary>
            public const String F_CmsImgId = "F_CmsImgId";

            ///<summary>案例Guid</summary>
            public const String F_CmsImgGuid = "F_CmsImgGuid";

            ///<summary>标题</summary>
            public const String F_SeoTitle = "F_SeoTitle";

            ///<summary>关键字</summary>
            public const String F_SeoKeyWord = "F_SeoKeyWord";

            ///<summary>描述</summary>
            public const String F_SeoDescription = "F_SeoDescription";

            ///<summary>标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>副标题</summary>
            public const String F_SubTitle = "F_SubTitle";

            ///<summary>图片</summary>
            public const String F_Img = "F_Img";

            ///<summary>文件附件</summary>
            public const String F_File = "F_File";

            ///<summary>宽度（px）</summary>
            public const String F_Width = "F_Width";

            ///<summary>高度（px）</summary>
            public const String F_Height = "F_Height";

            ///<summary>文件大小</summary>
            public const String F_FileSize = "F_FileSize";

            ///<summary>REG颜色</summary>
            public const String F_RegColor = "F_RegColor";

            ///<summary>HTML颜色</summary>
            public const String F_HtmlColor = "F_HtmlColor";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>详情</summary>
            public const String F_Info = "F_Info";

            ///<summary>浏览次数</summary>
            public const String F_ViewNum = "F_ViewNum";

            ///<summary>留言次数</summary>
            public const String F_GuestBookNum = "F_GuestBookNum";

            ///<summary>点赞次数</summary>
            public const String F_GoodNum = "F_GoodNum";

            ///<summary>差评次数</summary>
            public const String F_BadNum = "F_BadNum";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion
    }
}
