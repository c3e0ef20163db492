/*
 * Extends the T_Type entity, a table of tree nodes linked by F_FatherId and indexed by the
 * padded-id path string in F_Path. The creation helpers insert a row and then call GetUpdatePath,
 * which walks the parent chain to rebuild F_Path and F_Level. ReSetPath, SetAllPathForUpdate and
 * ReSetTypeItemNum repair these derived columns in bulk. Readers either query by path or parent
 * with SQL text, or build an in-memory tree from the shared AllData list with ToTree under
 * _treeLock and render it with Child_List_Loop. GetPager turns search parameters into a where
 * clause for a paged query, optionally cached through CacheHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using XCode;
using XCode.DataAccessLayer;
using System.Linq;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Web.Mvc;
using System.Web;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK__T_Type__2C6EC7233C01DFD3", true, "F_Id")]
    [BindTable("T_Type", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_Type : Entity<T_Type>, IT_Type
    {

        #region 对象操作

        /// <summary>
        /// Holds the creator lookup for T_AddUser, which fills it on first read; the setter can
        /// replace it directly.
        /// </summary>
        [JsonIgnore]
        private T_User _T_AddUser;
        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get
            {
                
                // Loads only for a saved entity (F_Id above 0) and only while the Dirtys key
                // written below is absent, so a lookup that found no user is not repeated on every
                // read.
                if (null == _T_AddUser && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByID(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return _T_AddUser;
            }
            set { _T_AddUser = value; }
        }

        /// <summary>
        /// Builds a new T_User_Show on every access from whatever T_AddUser returns, which can be
        /// null.
        /// </summary>
        public T_User_Show T_User_Show_AddUser { get { return new T_User_Show(this.T_AddUser); } }

        [JsonIgnore]
        private T_User _T_UpdateUser;
        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get
            {
                
                // Same lazy pattern as T_AddUser, keyed on F_UpdateUserId with its own Dirtys key.
                if (null == _T_UpdateUser && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByID(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            set { _T_UpdateUser = value; }
        }

        public T_User_Show T_User_Show_UpdateUser { get { return new T_User_Show(this.T_UpdateUser); } }

        [JsonIgnore]
        private T_Type _T_FatherType;
        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public T_Type T_FatherType
        {
            get
            {
                
                // Same lazy pattern for the parent node. A root, with F_FatherId 0, still issues
                // one FindByID(0) lookup, and that result is kept like any other.
                if (null == _T_FatherType && F_Id > 0 && !Dirtys.Contains("T_FatherType"))
                {
                    _T_FatherType = T_Type.FindByID(F_FatherId);
                    Dirtys["T_FatherType"] = true;
                }
                return _T_FatherType;
            }
            set { _T_FatherType = value; }
        }
        /// <summary>
        /// Wraps the parent in a new T_Type_Show on each access.
        /// </summary>
        public T_Type_Show T_Type_Show_Father { get { return new T_Type_Show(this.T_FatherType); } }
        /// <summary>
        /// 所有子类
        /// </summary>
        [JsonIgnore]
        public IList children { get; set; }

        /// <summary>
        /// Appends conditions from para to the caller's strWhere and runs one paged query. Each
        /// clause is joined with " and" only when strWhere is already non-blank, so the first
        /// clause never starts with AND. strOrder is always trimmed, and strWhere is trimmed
        /// whenever a filter applies, so neither may be null.
        /// </summary>
        public static T_TypePager GetPager(T_TypeParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key hashes the serialized para and appends the caller's strWhere, strOrder, page
            // and size as given, before any filter is added. The filters come from para, which is
            // already part of the key.
            string cacheName = EncryptHelper.Sha1EnCode("T_Type_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage.ToString() + pageSize.ToString() );
            DateTime beginTime = DateTime.Now;
            T_TypePager _T_TypePager = new T_TypePager();
            int _RecordCount = 0;
            int _PageCount = 0;
            bool _isCache = true;

            // F_NoneData appends the always-false 1<>1 and skips every other filter, so the query
            // still runs but yields no rows.
            if (para.F_NoneData == true)
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                    strWhere += " 1<>1 ";
                }
                else {
                    strWhere += " 1<>1 ";
                }
            }
            else {
                // Restricts the rows to those created by para.F_PersonalUserId.
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                #region 搜索条件拼接部分

                // para.F_TypeId selects direct children: it is compared with F_FatherId, not with
                // F_TypeId, and the test is wrapped in parentheses.
                if (para.F_TypeId != 0)
                {
                    if (strWhere.Trim() != "")
                    { 
                        strWhere += " and (";
                    }
                    else
                    {
                        strWhere += "(";
                    }
                    strWhere += " F_FatherId =" + para.F_TypeId + ") ";
                }

                // 9999 means no status filter; any other value, 0 included, adds an equality test.
                if (para.F_MarkStatus != 9999)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }

                // Callers skip this block by passing an empty string; the value must not be null,
                // because it is trimmed. Unknown search types add nothing, and each case also
                // needs its own parameter to be set.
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
                                // Substring match with single quotes doubled, so it's becomes
                                // '%it''s%'.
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
                                // Exact match, with quotes doubled the same way.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;

                        case "id":
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                {

                                    strWhere += " and";
                                }
                                // Only a nonzero id adds a test; 0 leaves the search open.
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
                                strWhere += " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ";
                            }
                            break;
                    }
                }


                // Both bounds are optional and inclusive, formatted as yyyy-MM-dd HH:mm:ss, so an
                // end bound at midnight excludes the rest of that day. The "updatedate" case
                // applies the same bounds to F_UpdateDate.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            } 
                            if (para.F_DateEnd.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;
                        case "updatedate":
                            if (para.F_DateBegin.HasValue)
                            {
                                if (strWhere.Trim() != "")
                                {
                                    strWhere += " and";
                                }
                                strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd.HasValue)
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


                // Independent of the F_TypeId test above: if both are nonzero and differ, the two
                // F_FatherId conditions match no row.
                if (para.F_FatherId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_FatherId=" + para.F_FatherId + "";
                }




                #endregion

            }



            // A cache hit returns the stored pager as it was saved, including its old timeUse.
            if (para.F_IsCache == true)
            {
                if (CacheHelper.Get(cacheName) is T_TypePager newsPager)
                {
                    return newsPager;
                }
            }
            if (_isCache)
            {
                // FindAllByPage fills the two counts through out parameters; resultPage receives
                // the record count and rowCount the page count.
                _T_TypePager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out _RecordCount, out _PageCount);
                _T_TypePager.resultPage = _RecordCount;
                _T_TypePager.rowCount = _PageCount;
                _T_TypePager.currentPage = currentPage;
                _T_TypePager.pageSize = pageSize;
                _T_TypePager.timeUse = (DateTime.Now - beginTime).Milliseconds;

                if (para.F_IsCache == true)
                {
                    // Stored under the same key, for ConfigHelper.cacheTime, only when caching was
                    // requested.
                    CacheHelper.Insert(cacheName, _T_TypePager, ConfigHelper.cacheTime);
                }
            }
            return _T_TypePager;

        }


        /// <summary>
        /// 用户添加模块下的分类
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static List<T_Type> Get_Module_User_Type(int typeId)
        {
            // The padded id is matched as a whole entry of F_Path, so it finds the node and its
            // descendants. The node itself is excluded, as are disabled nodes and nodes whose
            // F_ItemAllCount is not 0. Rows come back in path order, which puts each parent before
            // its children.
            return FindAll($@"
SELECT 
*
FROM [T_Type]
WHERE 
1=1
AND F_Path LIKE'%,{GetFullNumber(typeId)},%' 
AND F_MarkStatus=0 
AND F_Id<>{typeId.DefaultIsNullOrEmpty(0)} 
AND F_ItemAllCount=0 
ORDER BY F_Path").ToList();
        }

        /// <summary>
        /// 用户添加模块下的分类
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> Get_Module_User_Type_News()
        {
            return Get_Module_User_Type(10172);
        }


        /// <summary>
        /// 获取在首页显示的分类集合
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static List<T_Type> Get_Page_Index_Types(int typeId)
        {
            // Direct children of typeId that have the index flag set and status 0, ordered by
            // F_CmsIndexSortOrder.
            return FindAll($@"
SELECT 
*
FROM [T_Type]
WHERE 
1=1
AND F_FatherId={typeId}
AND [F_CmsIndexSupport]=1
AND F_MarkStatus=0
ORDER BY [F_CmsIndexSortOrder] asc").ToList();
        }

        /// <summary>
        /// Shared, process-wide copy of every T_Type row. ToTree rewrites children on these same
        /// objects, which is why GetListTreeByParentId builds trees under _treeLock.
        /// </summary>
        public static List<T_Type> AllData;

        private static readonly object _treeLock = new object();

        public const string sign = "T_Type_";
        /// <summary>
        /// 获取当前
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> Get_Static_AllData()
        {
            // The cache entry holds only a timestamp string and acts as an expiry marker; the rows
            // stay in AllData. When the marker has expired or AllData is null, the whole table is
            // reloaded and the marker is reset for ConfigHelper.cacheTime.
            string cacheName = "T_Type_Get_Static_AllData";
            if (CacheHelper.Get(cacheName) != null && AllData != null)
            {
                return AllData;
            }
            else
            {
                AllData = FindAll().ToList(); 

                CacheHelper.Insert(cacheName, DateTime.Now.ToString(), ConfigHelper.cacheTime); 
                return AllData;
            }
        }



        /// <summary>
        /// 获取当前
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> Get_Crm_Type()
        {
            // Active descendants of node 19162, found by its padded path entry ",00019162,", with
            // the node itself excluded.
            return FindAll($"select * from T_Type where f_path like'%,00019162,%' and f_id<>19162 and f_markstatus=0").ToList();
        } 
        /// <summary>
        /// 获取树列表
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> GetListTreeByParentId(int parentId, bool isThis = false, bool isAllStatus = false)
        {

            List<T_Type> _Data;
            // Held while ToTree clears and relinks children on the shared AllData objects, so two
            // builds do not interleave.
            lock (_treeLock)
            {
                _Data = ToTree(parentId, Get_Static_AllData(), isThis, isAllStatus);
            }
            if (_Data != null)
            {
                return _Data;
            }
            else
            {
                return null;
            }
        }
        //转成树状结构：一棵树
        public static List<T_Type> ToTree(int ParentID, List<T_Type> List, bool isThis = false, bool isAllStatus = false)
        {
            // Keyed by F_Id; a later duplicate replaces an earlier one.
            Dictionary<int, T_Type> dict = new Dictionary<int, T_Type>(List.Count);
            if (!isAllStatus)
            {
                // Unless isAllStatus is set, keeps only status 0 and orders by F_MarkName
                // descending, then by F_SortOrder. With isAllStatus the incoming order is kept.
                List = List.Where(t => t.F_MarkStatus == 0).OrderByDescending(t => t.F_MarkName).ThenBy(t => t.F_SortOrder).ToList();
            }
            foreach (T_Type item in List)
            {
                if (dict.Keys.Contains(item.F_Id))
                { dict.Remove(item.F_Id); }
                // Clears links left by a previous build, since the same objects are reused between
                // calls.
                item.children = null;
                dict.Add(item.F_Id, item);
            }
            foreach (T_Type item in dict.Values)
            {
                // A node whose parent is missing from the filtered set is attached nowhere. It and
                // its subtree drop out unless it is itself one of the requested roots.
                if (dict.ContainsKey(item.F_FatherId))
                {
                    if (dict[item.F_FatherId].children == null)
                    {
                        dict[item.F_FatherId].children = new List<T_Type>();
                    }
                    if (!dict[item.F_FatherId].children.Contains(item))
                    {
                        dict[item.F_FatherId].children.Add(item);
                    }
                }
            }
            // With isThis the result is node ParentID itself with its subtree; otherwise it is
            // ParentID's direct children. Example: rows 1 (parent 0), 2 (parent 1) and 3 (parent
            // 2) give ToTree(0) = [1] with 1→2→3 linked, and ToTree(1, list, true) = [1].
            if (isThis)
            {
                return dict.Values.Where(t => t.F_Id == ParentID).ToList();
            }
            else
            {
                return dict.Values.Where(t => t.F_FatherId == ParentID).ToList();
            }
        }

        #region 循环子类,返回JSON数据列表
        /// <summary>
        /// 循环子类,返回JSON数据列表
        /// </summary>
        /// <param name="classList"></param>
        /// <param name="IsShowID">是否显示ID</param>
        /// <param name="markName">标识以何种形式返回数据，ALL:children->badge;VAlue:children->data children->attribute</param>
        /// <returns></returns>
        public static List<Object> Child_List_Loop(IList classList, bool IsShowID = false, string markName = "ALL")
        {
            // Returns an empty list for null, so leaves end with an empty children array rather
            // than null. Every item must be a T_Type, because the as-casts are dereferenced.
            List<Object> jsonList = new List<Object>();
            if (classList != null)
            {
                foreach (Object item in classList)
                {
                    // Ordinal, case-sensitive match: only "ALL" and "VALUE" are recognised.
                    // Anything else takes the default branch, which builds the same shape as ALL.
                    switch (markName)
                    {
                        // With IsShowID the id is prefixed in brackets, so F_Id 5 named News gives
                        // "[5]News". The state is "closed" when the stored F_ItemNum is nonzero.
                        case "ALL":
                            jsonList.Add(
                            new
                            {
                                id = (item as T_Type).F_Id,
                                text = (IsShowID ? "[" + (item as T_Type).F_Id.ToString() + "]" : "") + (item as T_Type).F_Name,
                                state = (item as T_Type).F_ItemNum == 0 ? "" : "closed",
                                children = Child_List_Loop((item as T_Type).children, IsShowID, markName),
                            }
                            );
                            break;

                        // VALUE mode uses the Guid as id and the numeric F_Id as code. It keeps
                        // text as the bare name and puts the optional bracketed id into attribute.
                        case "VALUE":
                            jsonList.Add(

                            new
                            {
                                id = (item as T_Type).F_Guid,
                                code = (item as T_Type).F_Id,
                                text = (item as T_Type).F_Name,
                                attribute = (IsShowID ? "[" + (item as T_Type).F_Id.ToString() + "]" : "") + (item as T_Type).F_Name,
                                state = (item as T_Type).F_ItemNum == 0 ? "" : "closed",
                                children = Child_List_Loop((item as T_Type).children, IsShowID, markName),
                            }
                            );
                            break;

                        default:
                            jsonList.Add(
                                new
                                {
                                    id = (item as T_Type).F_Id,
                                    text = (IsShowID ? "[" + (item as T_Type).F_Id.ToString() + "]" : "") + (item as T_Type).F_Name,
                                    state = (item as T_Type).F_ItemNum == 0 ? "" : "closed",
                                    children = Child_List_Loop((item as T_Type).children, IsShowID, markName),
                                }
                                );
                            break;
                    }
                }
            }
            return jsonList;
        }
        #endregion
        /// <summary>
        /// 验证初始化
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name)
        {
            // True when any row already has this trimmed name; quotes are doubled before the name
            // is embedded.
            if (Meta.Session.Dal.Select($"select top 1 F_Id from T_Type where f_name='{name.Trim().Replace("'", "''")}'").Tables[0].Rows.Count>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证初始化
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName(string name,int id)
        {
            // Same test, but the row with the given id is ignored, so a row can keep its own name
            // on update.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Type where f_name='" + name.Trim().Replace("'", "''") + "' and f_id<>"+id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // Name check limited to rows whose f_typeid equals classId.
            if (Meta.Session.Dal.Select("select top 1 F_Id from T_Type where f_name='" + name.Trim().Replace("'", "''") + "' and f_typeid=" + classId).Tables[0].Rows.Count>0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 公告类型初始化
        /// </summary>
        /// <param name="name"></param>
        /// <param name="typecode"></param>
        public static T_Type NewsTypeInit(string name, int typeCode, string markName = "App-Cms")
        {
            // Fills every column except the path with defaults. F_FatherId receives typeCode, so
            // the new row becomes a child of that node.
            T_Type _T_Type = new T_Type();
            _T_Type.F_AddDate = DateTime.Now;
            _T_Type.F_BigPic = "";
            _T_Type.F_SeoTitle = "";
            _T_Type.F_SeoDescription = "";
            _T_Type.F_SeoKeyWord = "";
            _T_Type.F_FatherId = typeCode;
            _T_Type.F_Guid = Guid.NewGuid();
            _T_Type.F_Info = "";
            _T_Type.F_IsSystemPoint = false;
            _T_Type.F_IsView = true;
            _T_Type.F_MarkName = markName;
            _T_Type.F_MarkStatus = 0;
            _T_Type.F_Name = name;
            // Left empty because the path embeds the row's own id, which exists only after Insert.
            _T_Type.F_Path = "";
            _T_Type.F_SortOrder = 999999;
            _T_Type.F_TopNum = 1;
            _T_Type.F_TypeId = 10007;
            _T_Type.F_UpdateDate = DateTime.Now;
            _T_Type.F_AddUserId = 1;
            _T_Type.F_UpdateUserId = 1;
            _T_Type.F_ItemNum = 0;
            _T_Type.F_ItemAllCount = 0;
            _T_Type.F_ViewNum = 0;
            _T_Type.F_GoodNum = 0;
            _T_Type.F_BadNum = 0;
            _T_Type.F_GuestBookNum = 0;

            int _UserId = 1;
            try
            {
                // Any failure, such as no HttpContext, no session, a missing key or a non-integer
                // value, leaves the user id at 1.
                _UserId = int.Parse(HttpContext.Current.Session["UserId"].ToString());
            }
            catch
            {
                _UserId = 1;
            }
            // Only the creator takes the session user; F_UpdateUserId keeps 1.
            _T_Type.F_AddUserId = _UserId;
            _T_Type.Insert();
            // Second write: computes F_Path and F_Level from the new F_Id and the parent chain,
            // then saves them with Update.
            GetUpdatePath(_T_Type);
            return _T_Type;
        }

        /// <summary>
        /// 企业的公告类型初始化：以企业名称建在 typeCode 下（类型不分企业）
        /// </summary>
        public static T_Type NewsTypeInit(string name, int companyId, int typeCode) { return NewsTypeInit(name, typeCode); }

        /// <summary>
        /// 公告类型初始化
        /// </summary>
        /// <param name="name"></param>
        /// <param name="typecode"></param>
        public static T_Type AddInitType(string name, int typeCode, string markName)
        {
 

            // Differs from NewsTypeInit in four ways: the row starts hidden (F_IsView false),
            // F_Info gets the name, F_TopNum starts at 10, and markName is required. The insert
            // and the path update follow the same two steps.
            T_Type _T_Type = new T_Type();
            _T_Type.F_BigPic = "";
            _T_Type.F_SeoTitle = "";
            _T_Type.F_SeoDescription = "";
            _T_Type.F_SeoKeyWord = "";
            _T_Type.F_FatherId = typeCode;
            _T_Type.F_Guid = Guid.NewGuid();
            _T_Type.F_Info = name;
            _T_Type.F_IsSystemPoint = false;
            _T_Type.F_IsView = false;
            _T_Type.F_MarkName = markName;
            _T_Type.F_MarkStatus = 0;
            _T_Type.F_Name = name;
            _T_Type.F_Path = "";
            _T_Type.F_SortOrder = 999999;
            _T_Type.F_TopNum = 10;
            _T_Type.F_TypeId = 10007;
            _T_Type.F_AddUserId = 1;
            _T_Type.F_AddDate = DateTime.Now;
            _T_Type.F_UpdateUserId = 1;
            _T_Type.F_UpdateDate = DateTime.Now;
            _T_Type.F_ItemNum = 0;
            _T_Type.F_ViewNum = 0;
            _T_Type.F_GuestBookNum = 0;
            _T_Type.F_GoodNum = 0;
            _T_Type.F_GuestBookNum = 0;
            _T_Type.F_BadNum = 0;

            int _UserId = 1;
            try
            {
                _UserId = int.Parse(HttpContext.Current.Session["UserId"].ToString());
            }
            catch
            {
                _UserId = 1;
            }
            _T_Type.F_AddUserId = _UserId;
            _T_Type.Insert();
            GetUpdatePath(_T_Type);
            return _T_Type;
        }

        /// <summary>
        /// 只保留以逗号分隔的整数编号
        /// </summary>
        private static string ToSafeIdList(string ids)
        {
            // Drops every entry that int.TryParse rejects, so " 3, x,5,,-2" becomes "3,5,-2", and
            // input with no valid entry becomes an empty string. The argument must not be null.
            return string.Join(",", ids.Split(',').Select(t => t.Trim()).Where(t => int.TryParse(t, out int _)));
        }

        /// <summary>
        /// 批量修改显示隐藏
        /// </summary>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // With no valid id the method returns before any SQL runs, so an empty IN () is never
            // built.
            ids = ToSafeIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string _strsql = @"
update T_Type set f_markstatus={0} where f_id in({1})";
            _strsql = string.Format(_strsql, markstatus, ids);
            Meta.Session.Dal.Execute(_strsql);
        }

        /// <summary>
        /// 批量修改分类
        /// </summary>
        public static void Change_Type(string ids, int typeid)
        {
            // Same guard as in Change_MarkStatus.
            ids = ToSafeIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string _strsql = @"
update T_Type set f_typeid={0} where f_id in({1})";
            _strsql = string.Format(_strsql, typeid, ids);
            Meta.Session.Dal.Execute(_strsql);
        }


        /// <summary>
        /// 批量修改多个分类
        /// </summary>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ToSafeIdList(ids.DefaultIsNullOrEmpty(""));
            if (string.IsNullOrWhiteSpace(ids))
            {
                return;
            }
            string _strsql = @"
update T_Type set f_typeids='{0}' where f_id in({1})";
            // A null typeids formats as an empty string and stores ''. Quotes are doubled before
            // embedding.
            _strsql = string.Format(_strsql, typeids == null ? null : typeids.Replace("'", "''"), ids);
            Meta.Session.Dal.Execute(_strsql);
        }

        #region 公告字典显示
        /// <summary>
        /// 获取公告类型的数据实体（json编码格式）
        /// </summary>
        /// <param name="F_TypeId"></param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(int F_TypeId)
        {
            // The first entry is a placeholder with value "0".
            List<SelectListItem> tree = new List<SelectListItem>();
            var item = new SelectListItem();
            item.Text = "请选择类别";
            item.Value = "0";
            tree.Add(item);

            // Matches the padded id as a whole entry of F_Path and sorts by path, so parents come
            // before their children. A page size of 0 means no paging.
            IList<T_Type> list = FindAll(
                  " F_SortOrder>=0 "
                  + " and f_path like '%," + GetFullNumber(F_TypeId) + ",%'",
                  " F_Path Asc,F_Id Asc", "*", 0, 0);
            if (list.Count != 0)
            {
                string levellevel = "";
                string newsname1 = "";
                // bu is the part count of the shallowest path, which path order puts first. Each
                // level adds two parts, so ",00000001," splits into 3 and ",00000001,,00000005,"
                // into 5.
                int bu = list[0].F_Path.ToString().Split(',').Length;
                for (int i = 0; i < list.Count; i++)
                {
                    string path = list[i].F_Path.ToString();
                    newsname1 = list[i].F_Name.ToString();
                    levellevel = "┊┈";

                    string[] _PathList = path.ToString().Split(',');
                    // Adds one dash group per extra part and ends with a marker. The top row gets
                    // "┊┈" alone; a row two parts deeper gets "┊┈┈┈┈┊┈" before its name.
                    for (int k = 1; k < _PathList.Length - bu + 1; k++)
                    {
                        if (k == _PathList.Length - bu)
                        {
                            levellevel += "┈┊┈";
                        }
                        else {
                            levellevel += "┈┈";
                        }
                    }
                    levellevel += newsname1.ToString();
                    var treeItem = new SelectListItem();
                    treeItem.Value = list[i].F_Id.ToString();
                    treeItem.Text = levellevel;
                    tree.Add(treeItem);

                }
            }

            return tree;
        }
        #endregion

        /// <summary>
        /// 根据节点路径获取层级
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static int GetUpdateLevel(string path)
        {
            // Each ",," joins two entries, so the level equals the number of joins: ",00000001,"
            // gives 0, ",00000001,,00000005," gives 1, and an empty path gives 0.
            path = path.DefaultIsNullOrEmpty("");
            return path.Replace(",,", "|").Split('|').Length - 1;
        }

        /// <summary>
        /// 获取直属子节点数量
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetDirectItemCount(int typeId)
        {
            // Counts active direct children; the first cell of the single result row is parsed.
            string _strsql = $@"
select count(1) from T_Type where f_fatherid={typeId.ToString()} and f_markstatus=0
";
            return int.Parse(Meta.Session.Dal.Select(_strsql).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// 获取子节点数量(包括自己)
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static int GetAllItemCount(int typeId)
        {
            // Matches the padded id anywhere in F_Path, without the surrounding commas. The node
            // itself is counted along with its descendants, whatever their status.
            string _strsql = $@"
select count(1) from T_Type where f_path like'%{GetFullNumber(typeId)}%'
";
            return int.Parse(Meta.Session.Dal.Select(_strsql).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Left-pads with zeros to eight characters, so 123 becomes "00000123"; a number of eight
        /// or more digits is returned unchanged. Path building and every path search depend on this
        /// exact width.
        /// </summary>
        public static string GetFullNumber(int num)
        {
            string str = "";
            for (int i = 0; i < 8 - num.ToString().Length; i++)
            {
                str += "0";
            }
            return str + num.ToString();
        }

        /// <summary>
        /// 根绝父节点获取所有的信息
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> GetListByFatherCode(int fatherCode)
        {
            string _strsql = @"

select * from T_Type where f_path like'%,{0},%' and f_markstatus=0

";
            // Returns all active rows whose path contains the padded id, the node itself included.
            // Any exception yields null instead of a list.
            try
            {
                return FindAll(string.Format(_strsql, GetFullNumber(fatherCode))).ToList();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 根绝父节点获取所有的信息
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> GetListByDirectFatherCode(int fatherCode, int count = 8, string orderName = "", bool isCache = false)
        {

            // The key is built from the raw arguments, before orderName is checked and rewritten.
            string _cachename = EncryptHelper.Sha1EnCode("T_Type_GetListByDirectFatherCode_" + JsonConvert.SerializeObject(fatherCode.ToString() + "-" + count.ToString() + "-" + orderName.ToString()));

            if (isCache)
            {
                if (CacheHelper.Get(_cachename) is List<T_Type> _T_Type)
                {
                    return _T_Type;
                }
            }

            // orderName is used only if IsOrderClause accepts it; otherwise rows come back by
            // f_sortorder ascending.
            if (orderName.DefaultIsNullOrEmpty("") != "" && IsOrderClause(orderName.DefaultIsNullOrEmpty("")))
            {
                orderName = " order by " + orderName.DefaultIsNullOrEmpty("");
            }
            else
            {
                orderName = " order by f_sortorder asc";
            }
            string _strsql = @"
select top {1} * from T_Type where f_fatherid={0} and f_markstatus=0 {2}
";
            try
            {
                var list = FindAll(string.Format(_strsql, fatherCode.ToString(), count, orderName)).ToList();
                // The result is stored even when isCache is false, so a later call with isCache
                // true can be served from it.
                CacheHelper.Insert(_cachename, list, ConfigHelper.cacheTime);
                return list;
            }
            catch
            {
                // Any query failure returns null rather than an empty list.
                return null;
            }
        }

        /// <summary>
        /// 排序子句只能由本表字段及可选的asc/desc组成
        /// </summary>
        private static bool IsOrderClause(string order)
        {
            // Each comma-separated part must name a column of this table, brackets allowed,
            // optionally followed by asc or desc. "F_SortOrder desc,F_Id" passes; "F_Id," fails on
            // its empty part and "F_Name x" on its second word.
            foreach (var part in order.Split(','))
            {
                var words = part.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0 || words.Length > 2) return false;
                if (Meta.Table.FindByName(words[0].Trim('[', ']')) == null) return false;
                if (words.Length == 2
                    && !words[1].Equals("asc", StringComparison.OrdinalIgnoreCase)
                    && !words[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>
        /// 获取学校节目分类
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> Get_School_Product_Type(bool isCache=false)
        {
            // Passing int.MaxValue as the count leaves the TOP clause with no practical limit.
            return GetListByDirectFatherCode(10191,int.MaxValue, "f_sortorder",isCache);
        }

        /// <summary>
        /// 根绝父节点获取所有的信息(递归前获取Code类型typeid)
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> GetListByDirectFatherCodeWithFatherCode(int fatherCode, int count = 8, string orderName = "")
        {
            // A valid orderName is sorted descending by the appended desc. An invalid or empty one
            // gives no ORDER BY, which leaves the row order to the database.
            if (orderName.DefaultIsNullOrEmpty("") != "" && IsOrderClause(orderName.DefaultIsNullOrEmpty("")))
            {
                orderName = " order by " + orderName.DefaultIsNullOrEmpty("") + " desc ";
            }
            else
            {
                orderName = "";
            }
            // Returns the node itself together with its active direct children.
            string _strsql = @"

select top {1} * from T_Type where (f_fatherid={0} or f_id={0}) and f_markstatus=0 {2}

";
            try
            {
                return FindAll(string.Format(_strsql, fatherCode.ToString(), count, orderName)).ToList();
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 根据typeids查询type集合
        /// </summary>
        /// <returns></returns>
        public static List<T_Type> Get_List_By_TypeIds(string typeids, int count = 8)
        {
            // An empty or fully invalid list becomes "0", so the query runs as IN(0).
            typeids = ToSafeIdList(typeids.DefaultIsNullOrEmpty("0")).DefaultIsNullOrEmpty("0");
            string _strsql = @"

select top {1} * from T_Type where f_id in({0}) and f_markstatus=0

";
            try
            {
                return FindAll(string.Format(_strsql, typeids.ToString(), count)).ToList();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 根据功能模块标识获取功能的父级编号
        /// </summary>
        /// <param name="functionCode">菜单的标识</param>
        /// <returns></returns>
        public static int GetFatherCode(int functionCode)
        {

            // Returns the F_Id of the first row whose parent is functionCode, which is a child of
            // that node; the query does not fix which child comes first. With no such row the [0]
            // index throws.
            var _d = FindAll("select * from t_type where f_fatherid=" + functionCode + "")[0];
            return _d.F_Id;
        }
        public static void ReSetTypeItemNum()
        {
            // Only active rows are refreshed, with one count query and one Update per row.
            var _T_Types = FindAll(@"
SELECT *
FROM [T_Type]
where F_MarkStatus=0
Order by F_Id");

            for (int i = 0; i < _T_Types.Count; i++)
            {
                // Counts direct children of any status on the MelteLio connection, the same name
                // that BindTable gives.
                int count = int.Parse(DAL.Create("MelteLio").Select(string.Format(@"
select count(f_id) from [T_Type] where [F_FatherId]={0}", _T_Types[i].F_Id.ToString())).Tables[0].Rows[0][0].ToString());
                _T_Types[i].F_ItemNum = count;
                _T_Types[i].Update();
            }


        }

        /// <summary>
        /// 根据若干id获取对应的名称
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string GetNamesByIds(string ids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            var _names = "";
            // Each found name is followed by a full-width comma, the last one included, so "3,,7"
            // gives two names each ending in "，". Blank entries and ids with no row are skipped.
            foreach (var item in ids.Split(','))
            {
                if (!string.IsNullOrWhiteSpace(item))
                {
                    var _model = FindByID(item.DefaultIsNullOrEmpty(0));
                    if (_model != null)
                    {
                        _names += _model.F_Name + "，";
                    }
                }
            }
            return _names;
        }

        /// <summary>
        /// 重建树：刷新所有的path和子项数
        /// </summary>
        public static void ReSetTree() { ReSetPath(); ReSetTypeItemNum(); }

        /// <summary>
        /// 刷新所有的path
        /// </summary>
        public static void ReSetPath()
        {
            // Recomputes every path from the F_FatherId chain rather than from stored paths, so
            // rows can be processed in any order. Each row costs one lookup per ancestor plus an
            // Update.
            List<T_Type> allmodel = FindAll().ToList();
            for (int i = 0; i < allmodel.Count; i++)
            {
                GetUpdatePath(allmodel[i]);
            }
        }

        /// <summary>
        /// 刷新对应的字典和所有字段
        /// </summary>
        /// <param name="F_Id"></param>
        /// <returns></returns>
        public static void SetAllPathForUpdate(int F_Id)
        {
            // Matches the padded id as a whole entry of F_Path. Path order makes each parent get
            // updated before its descendants.
            IList<T_Type> List = FindAll("select * from t_type where f_path like'%," + GetFullNumber(F_Id) + ",%' order by F_Path Asc,F_Id Asc ");
            // Rows are chosen by the paths they store now, so a node whose stored path lacks F_Id
            // is not refreshed here.
            for (int i = 0; i < List.Count; i++)
            {
                GetUpdatePath(List[i]);
            }
        }

        /// <summary>
        /// 修复保存后的对应的城市字典编码信息
        /// </summary>
        /// <returns></returns>
        public static void GetUpdatePath(T_Type model)
        {
            // The path is set first because the level is derived from it; Update then saves both.
            model.F_Path = GetUpdatePathInfo(model);
            model.F_Level = GetUpdateLevel(model.F_Path);
            model.Update();
        }

        public static string GetUpdatePathInfo(T_Type model)
        {
            // Starts with the node's own entry and prepends one entry per ancestor. Node 5 with
            // parent 1, whose parent is 0, gives ",00000001,,00000005,".
            string _path = "," + GetFullNumber(model.F_Id) + ",";
            int fatherid = model.F_FatherId;
            // The walk ends only at a parent id of 0 or at a missing ancestor, so the parent chain
            // must not form a cycle.
            while (fatherid != 0)
            {
                _path = "," + GetFullNumber(fatherid) + "," + _path;
                var _T_Type = FindByID(fatherid);
                if (_T_Type != null)
                {
                    fatherid = _T_Type.F_FatherId;
                }
                else {
                    // A broken chain yields an empty path, which the later path searches do not
                    // match.
                    return "";
                }
            }

            return _path;
        }

        /// <summary>
        /// 根据名称获取类型
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static T_Type GetCrmTypeByName(string name)
        {
            name = name.DefaultIsNullOrEmpty("");
            // Returns the first active descendant of node 19162 with exactly this name; a null
            // name is treated as empty.
            var _list = FindAll($"SELECT TOP 1 *  FROM [T_Type]  where f_path like'%,00019162,%' and f_id<>19162 and F_MarkStatus=0 and f_name='{name.Replace("'", "''")}'");
            if (_list.Count > 0)
            {
                return _list[0];
            }
            return null;
        }

        /// <summary>
        /// 建立分页统计报表查询数据
        /// </summary>
        /// <param name="systemFatherId"></param>
        /// <returns></returns>
        public static System.Data.DataTable Report_Count_By_System(int systemFatherId)
        {
            // Level 2 means paths with three entries, so this lists active nodes two levels below
            // the top of their chain that lie under systemFatherId.
            string _strsql = $@"
SELECT 
	 [F_Id]
	,[F_Name]
	,[F_ItemNum]								-- 模块数量
	,[F_ItemAllCount]							-- 分类数量
FROM 
	[T_Type]
where 
	f_level=2 
	and F_MarkStatus=0 
	and F_Path like'%,{GetFullNumber(systemFatherId)},%'";

            return Meta.Session.Dal.Select(_strsql).Tables[0];

        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="isNew">是否新增</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据编号查找
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Type FindByID(Int32 id)
        {
            // Queries through the Field object resolved in the nested class _.
            return Find(_.F_Id, id);
        }
        public static T_Type FindByF_Id(Int32 id) { return FindByID(id); }
        /// <summary>
        /// 根据编号查找
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Type FindByID_Cache(Int32 id)
        {
            // With Meta.Count at 1000 or more the single-entity cache keyed by id is used; below
            // that the whole-table cache is searched.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];

            return Meta.Cache.Find(e => e.F_Id == id);
        }
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key);
        }

        #endregion
    }
}
