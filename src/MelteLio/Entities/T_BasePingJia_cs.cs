/*
 * Maps the T_BasePingJia rating table through XCode and adds paged search, name checks and bulk
 * updates on top of it. A caller fills a T_BasePingJiaParams and passes it to GetPager together
 * with a base where clause, an order and a page. GetPager appends SQL conditions taken from the
 * params, optionally reads or stores the result through CacheHelper, and returns a
 * T_BasePingJiaPager. The other static helpers send raw SQL through Meta.DBO. The properties send
 * each write through XCode change notification, and the nested _ and __ classes supply the field
 * objects and field-name constants used by queries and by the string indexer.
 */
using System;
using System.Data;
using System.Web;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Mvc; 


namespace MelteLio.Entities
{
    /// <summary>
    ///  
	/// 表名：T_BasePingJia,基础评价 - 点赞 点踩.			
    /// </summary>
    [Serializable]
    [DataObject]
    [Description("基础评价 - 点赞 点踩")]
    [BindIndex("PK_T_BasePingJia", true, "F_Id")]
    [BindTable("T_BasePingJia", Description = "基础评价 - 点赞 点踩", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]

    public class T_BasePingJia : XCode.Entity<T_BasePingJia>, IT_BasePingJia
    {
        #region  扩展属性和扩展查询.
        /// <summary>
        /// 外键 - 附属分类表.分类
        /// </summary>
        private T_Type _T_Type;

        /// <summary>
        /// 外键 - 附属分类表.分类
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                // The lookup runs once per entity and only for a saved row, one whose F_Id is
                // above zero. The Dirtys entry is set even when FindByF_Id finds nothing, so a
                // missing type is not queried again on every read.
                if ((this._T_Type == null) && (this.F_Id > 0) && (!Dirtys.ContainsKey("T_Type")))
                {
                    this._T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return this._T_Type;
            }
            // Assigning stores only the related object; F_TypeId itself is not changed by this
            // setter.
            set { this._T_Type = value; }
        }
        /// <summary>
        /// 外键 - 用户表.添加人
        /// </summary>
        private T_User _T_AddUser;

        /// <summary>
        /// 外键 - 用户表.添加人
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                // This uses the same load-once rule as T_Type: it needs a saved row, it keys the
                // lookup on _F_AddUserId, and it is marked in Dirtys so that a null result is not
                // fetched again.
                if ((this._T_AddUser == null) && (this.F_Id > 0) && (!Dirtys.ContainsKey("T_AddUser")))
                {
                    this._T_AddUser = T_User.FindByF_Id(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
                return this._T_AddUser;
            }
            // Assigning stores only the related user and leaves F_AddUserId unchanged.
            set { this._T_AddUser = value; }
        }

        #endregion

        #region  静态方法.

        /// <summary>
        ///  获取记录
        /// </summary>
        /// <param name="para"> 参数 </param>
        /// <param name="strWhere"> 条件 </param>
        /// <param name="strOrder"> 排序 </param>
        /// <param name="currentPage"> 页码 </param>
        /// <param name="pageSize"> 每页条数 </param>
        public static T_BasePingJiaPager GetPager(T_BasePingJiaParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // The key is computed from the caller's inputs before any condition is appended. It is
            // a SHA-1 of the prefix plus the serialized params, followed by the JSON of strWhere,
            // strOrder, currentPage and pageSize joined as text. For example, an empty strWhere,
            // the order "F_Id desc", page 2 and size 10 give the JSON string "F_Id desc210".
            string cacheKey = EncryptHelper.Sha1EnCode("T_BasePingJia_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere
                                                                                                                                    + strOrder
                                                                                                                                    + currentPage
                                                                                                                                    + pageSize);
            // The start time for timeUse is taken here, so the reported time covers building the
            // conditions as well as the query.
            DateTime dt = DateTime.Now;
            #region 条件.
            // The condition 1<>1 matches no row. The query still runs and returns an empty page,
            // and every filter in the else branch is skipped.
            if (para.F_NoneData) //没有权限执行.
            {
                // Each condition is joined with "and" only when the text before it is not blank,
                // so an empty base clause never starts with "and".
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " 1<>1 ";
            }
            else
            {
                if (para.F_PersonalData)  //个人数据.
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    // This limits the rows to those added by F_PersonalUserId. It is applied only
                    // when F_PersonalData is true.
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId;
                }

                // A type id of 0 means no type filter is applied.
                if (para.F_TypeId != 0)
                {

                    // This finds every type whose comma-separated F_Path holds the id as a whole
                    // entry, so descendants of the type are matched as well.
                    List<T_Type> listTypeAll = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // The matched ids are joined into a comma list and the trailing comma is
                    // removed. For example, types 4 and 9 give "4,9".
                    string typeIds = "";
                    for (int i = 0; i < listTypeAll.Count; i++)
                    {
                        typeIds += listTypeAll[i].F_Id + ",";
                    }
                    if (typeIds.Length > 0)
                    {
                        typeIds = typeIds.Substring(0, typeIds.Length - 1);
                    }

                    try
                    {
                        // When no type matched the path search, no type condition is added at all,
                        // and rows of every type stay in the result.
                        if (!string.IsNullOrWhiteSpace(typeIds))
                        {
                            if (strWhere.Trim() != "")
                                strWhere += " and ";
                            // A row matches when its main type is one of the found ids, or when
                            // its comma list F_TypeIds names the requested id itself. For F_TypeId
                            // 4, a row with F_TypeIds "2,4" becomes ",2,4,", which matches
                            // '%,4,%'. The descendant ids are checked only against F_TypeId.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", typeIds, para.F_TypeId.ToString());

                        }
                    }
                    catch (Exception ex)
                    {
                        // An error here is logged and the search goes on without the type
                        // condition.
                        Log4netHelper.Error(ex.Message, ex);
                    }

                }


                // -100 is the default from the params constructor and means that rows of any
                // status are returned.
                if (para.F_MarkStatus != -100)
                {
                    // The value 100 is a combined choice that selects rows whose status is 0 or
                    // 10. Any other value is matched exactly.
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

                #region  搜索条件
                if (para.F_SearchType != "")
                {
                    // The search type is trimmed and lowercased, so " Name " selects the name
                    // case. Only one of these text filters can apply per call, and an unknown type
                    // adds nothing.
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Name is a contains match. Single quotes are doubled, so O'Neil
                                // is searched as O''Neil inside the literal.
                                strWhere += " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ";
                            }
                            break;
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Mark name must match exactly, unlike the contains match on name.
                                strWhere += " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ";
                            }
                            break;
                        case "id":
                            // An id of 0 adds no condition, so "id" with the default params
                            // filters nothing.
                            if (para.F_Id != 0)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_Id=" + para.F_Id;
                            }
                            break;
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // The guid is compared as quoted text. A null guid passes the !=
                                // "" check and is turned into an empty literal by ?? "".
                                strWhere += " F_Guid='" + (para.F_Guid ?? "").Replace("'", "''") + "' ";
                            }
                            break;
                        default:
                            break;
                    }
                }
                #endregion

                #region 日期搜索
                if (para.F_SearchDateType != "")
                {

                    // The date type is trimmed and lowercased like the search type. Either bound
                    // may be missing, in which case only the other one is applied.
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime": // 添加时间
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                // Both bounds are inclusive and written as yyyy-MM-dd HH:mm:ss.
                                // For example, a begin of 1 March 2020 at midnight becomes
                                // F_AddDate>= '2020-03-01 00:00:00'.
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            break;

                        case "updatedate": // 修改时间
                            // The table keeps no update date: a record is searched by the date it was added.
                            if (para.F_DateBegin != null)
                            {
                                if (strWhere.Trim() != "")
                                    strWhere += " and";
                                strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                            }
                            if (para.F_DateEnd != null)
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
                #endregion

                // The three module filters are independent and combine with AND. Each one is
                // skipped when its value is the constructor default of 0 or an empty string.
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
                }

                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ModuleInfoGuid='" + para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }

                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " F_ModuleMarkName='" + para.F_ModuleMarkName.DefaultIsNullOrEmpty("").Replace("'", "''") + "' ";
                }
            }
            #endregion

            T_BasePingJiaPager pager = new T_BasePingJiaPager();
            Int32 resultPage = 0;
            Int32 resultRowCount = 0;
            bool isHasRowOfPer = true;
            #region 缓存处理
            // The cache is read only after the conditions are built. A hit returns the stored
            // pager as it is, including the timeUse, currentPage and pageSize of the call that
            // filled it.
            if (para.F_IsCache)  //判断是否需要缓存.
            {
                T_BasePingJiaPager cap = CacheHelper.Get(cacheKey) as T_BasePingJiaPager;
                if (cap != null)
                    return cap;
            }
            #endregion
            // The flag is set to true just above, so this block runs on every cache miss.
            if (isHasRowOfPer)
            {
                // The order is trimmed before it is passed on. resultPage and resultRowCount come
                // back through out parameters and are copied into the pager below.
                pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out resultRowCount);
                pager.resultPage = Convert.ToInt32(resultPage);
                pager.rowCount = Convert.ToInt32(resultRowCount);
                pager.currentPage = currentPage;
                pager.pageSize = pageSize;
                // This is the total time in milliseconds since dt, truncated to an int.
                pager.timeUse = (int)(DateTime.Now - dt).TotalMilliseconds;
                //缓存处理.
                if (para.F_IsCache)
                {
                    // Only a freshly queried pager is stored, for ConfigHelper.cacheTime, under
                    // the key built from the caller's inputs.
                    CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime);
                }
            }

            return pager;
        }

        /// <summary>
        ///  判断名称是否重复
        /// </summary>
        /// <param name="name"> </param>
        public static bool ConfirmName(string name)
        {
            // Returns true when any row already has this name, so true means a duplicate. The name
            // is trimmed and its quotes are doubled before it is compared.
            string strSQL = "select top 1 F_Id from T_BasePingJia where f_name='" + (name.Trim().Replace("'", "''")) + "'";
            DataSet ds = Meta.DBO.Select(strSQL);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  判断名称是否重复
        /// </summary>
        /// <param name="name"> 名称 </param>
        /// <param name="id"> 排除的记录 </param>
        public static bool ConfirmName(string name, int id)
        {
            // This is the edit-time check: the record with the given id is left out, so a record
            // keeping its own name does not count as a duplicate of itself.
            string strSQL = "select top 1 F_Id from T_BasePingJia where f_name='" + (name.Trim().Replace("'", "''")) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0);
            DataSet ds = Meta.DBO.Select(strSQL);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  判断名称是否重复
        /// </summary>
        /// <param name="classId"> 分类ID </param>
        /// <param name="name"> 名称 </param>
        public static bool ConfirmName_ClassId(int classId, string name)
        {
            // The name is only considered a duplicate within the same f_typeid.
            string strSQL = "select top 1 F_Id from T_BasePingJia where f_name='" + (name.Trim().Replace("'", "''")) + "' and f_typeid=" + classId;
            DataSet ds = Meta.DBO.Select(strSQL);
            // True means another row in the same type already uses the name.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///  只保留整数形式的id
        /// </summary>
        /// <param name="ids"> 逗号分隔的ids </param>
        private static string SafeIds(string ids)
        {
            int n;
            // Each piece is trimmed and kept only if it parses as an int. For example, "3, a,5"
            // gives "3,5", and an empty or all-invalid input gives "", which callers treat as
            // nothing to do.
            return string.Join(",", ids.Split(',').Select(x => x.Trim()).Where(x => int.TryParse(x, out n)));
        }

        #region 状态

        /// <summary>
        ///  修改状态
        /// </summary>
        /// <param name="ids"> </param>
        /// <param name="markstatus"> </param>
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            // Only the cleaned id list reaches the in(...) clause of the update.
            ids = SafeIds(ids);
            // With no valid id left the method returns without touching the database.
            if (string.IsNullOrWhiteSpace(ids))
                return;

            var cmdText = @"

update T_BasePingJia set f_markstatus={0} where f_id in({1})

";

            // This sets one status on every listed row in a single statement. For example, ids
            // "3,5" and status 10 give f_markstatus=10 where f_id in(3,5).
            cmdText = string.Format(cmdText, markstatus, ids);
            T_BasePingJia.Meta.DBO.Execute(cmdText);

        }

        #endregion
        #region 分类

        /// <summary>
        ///  修改分类
        /// </summary>
        /// <param name="ids"> ids </param>
        /// <param name="typeid"> 分类id </param>
        public static void Change_Type(string ids, int typeid)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;

            var cmdText = @"

update T_BasePingJia set f_typeid={0} where f_id in({1})

";

            // This moves every listed row to one main type and leaves F_TypeIds as it is.
            cmdText = string.Format(cmdText, typeid, ids);
            T_BasePingJia.Meta.DBO.Execute(cmdText);

        }


        /// <summary>
        ///  修改分类
        /// </summary>
        /// <param name="ids"> ids </param>
        /// <param name="typeids"> 分类ids </param>
        public static void Change_Types(string ids, string typeids)
        {
            ids = ids.DefaultIsNullOrEmpty("");
            ids = SafeIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
                return;

            var cmdText = @"

update T_BasePingJia set f_typeids='{0}' where f_id in({1})

";

            // The whole typeids text is stored in F_TypeIds with only its quotes doubled and no
            // check on its parts. GetPager later wraps the column in commas and matches ",id,", so
            // a plain comma list such as "3,7" is the form that search can read.
            cmdText = string.Format(cmdText, (typeids ?? "").Replace("'", "''"), ids);
            T_BasePingJia.Meta.DBO.Execute(cmdText);

        }

        #endregion


        #region 选择列表Html
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            List<SelectListItem> li = new List<SelectListItem>();
            // The optional first item has the value "0" and serves as a "please choose"
            // placeholder ahead of the real rows.
            if (isNeedMore)
            {
                li.Add(new SelectListItem() { Value = "0", Text = "请选择" });
            }
            // Only rows with status 0 are listed. The query runs on every call and has no ORDER
            // BY, so the items keep the order the database returns.
            DataTable dt = Meta.DBO.Select("select F_Id,F_Name from T_BasePingJia where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Names are trimmed for display, and the id is kept as text for the Value.
                li.Add(new SelectListItem()
                {
                    Value = dt.Rows[i]["F_Id"].ToString(),
                    Text = dt.Rows[i]["F_Name"].ToString().Trim()
                });
            }
            return li;
        } 
        #endregion

        #endregion

        #region  Valid

        public override void Valid(bool isNew)
        {
            // No checks are added here, so validation is whatever the base entity does.
            base.Valid(isNew);
        }

        #endregion

        #region  扩展查询

        /// <summary>
        ///  根据ID查询
        ///</summary>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BasePingJia FindByF_Id(Int32 f_id)
        {
            // The comparison is >=, so a table with exactly 1000 rows already goes to the
            // database. Below that count the lookup searches the entity cache. Both paths match on
            // the _.F_Id field.
            if (Meta.Count >= 1000) //实体缓存判断，大于1000表，不再使用实体缓存
                return Find(_.F_Id, f_id);
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        private static String SearchWhere(String key)
        {
            // Passes the key on with null as the second argument.
            return SearchWhereByKeys(key, null);
        }

        #region 字段
        /// <summary>
        /// These are the stored values behind the properties. The string indexer below reads and
        /// writes them directly.
        /// </summary>
        private Int32 _F_Id;
        private Guid _F_Guid;
        private Int32 _F_TypeId;
        private String _F_Name;
        private String _F_Value;
        private String _F_MarkName;
        private String _F_ModuleMarkName;
        private Int32 _F_ModuleInfoId;
        private Guid _F_ModuleInfoGuid;
        private Int32 _F_MarkStatus;
        private String _F_Ip;
        private String _F_IpCnName;
        private DateTime _F_AddDate;
        private Int32 _F_AddUserId;
        #endregion

        #region 扩展字段
        /// <summary>
        /// 序号
        /// </summary>		
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The new value is stored only if OnPropertyChanging allows it, and OnPropertyChanged
            // is raised after it is stored. The other column properties follow the same pattern.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }
        /// <summary>
        /// 唯一标识
        /// </summary>		
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            // The column declares newid() as its default.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
        }
        /// <summary>
        /// 分类
        /// </summary>		
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // This is the single main type. GetPager searches it together with the type's
            // descendants, and the lazy T_Type property loads it.
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// F_TypeIds holds a comma list of related type ids. It uses string names in its
        /// notifications and has no entry in _ or __.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }
        /// <summary>
        /// 标题
        /// </summary>		
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(4, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            // F_Name is the column that the name checks and the "name" search use.
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }
        /// <summary>
        /// 评分
        /// </summary>		
        [DisplayName("评分")]
        [Description("评分")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(5, "F_Value", "评分", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Value
        {
            get { return _F_Value; }
            set { if (OnPropertyChanging(__.F_Value, value)) { _F_Value = value; OnPropertyChanged(__.F_Value); } }
        }
        /// <summary>
        /// 扩展分类标识
        /// </summary>		
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            // The declared column default is "ALL", and this column is nullable, unlike most of
            // the others.
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }
        /// <summary>
        /// 模块名称
        /// </summary>		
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
        /// 模块信息ID
        /// </summary>		
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging(__.F_ModuleInfoId, value)) { _F_ModuleInfoId = value; OnPropertyChanged(__.F_ModuleInfoId); } }
        }
        /// <summary>
        /// 模块信息Guid
        /// </summary>		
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
        /// 状态
        /// </summary>		
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // The declared default is 0, which is also the status that GetItemList lists.
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }
        /// <summary>
        /// IP
        /// </summary>		
        [DisplayName("IP")]
        [Description("IP")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_Ip", "IP", null, "nchar(10)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            // The column type is nchar(10), so SQL Server pads stored values with spaces up to 10
            // characters. F_IpCnName below uses the same type.
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }
        /// <summary>
        /// IP地址信息
        /// </summary>		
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
        /// 添加日期
        /// </summary>		
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(13, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            // The column declares getdate() as its default. Both date searches in GetPager filter
            // on this column.
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }
        /// <summary>
        /// 添加人
        /// </summary>		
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
        #region 字段名
        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="name"> 字段名 </param>
        /// <returns> 字段值 </returns>
        public override object this[string name]
        {
            get
            {
                // The getter returns the field for each known column and defers any other name to
                // the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_Value: return _F_Value;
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
                // Unlike the properties, the setter writes the fields directly and raises no
                // change notification. Number, text and date values go through Convert.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // The value must already be a boxed Guid, because a string such as a guid in
                    // text form throws InvalidCastException here. The same is true for
                    // F_ModuleInfoGuid.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Value: _F_Value = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_ModuleMarkName: _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId: _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid: _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    case __.F_IpCnName: _F_IpCnName = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    // Names without a case, F_TypeIds among them, are handed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得<see cref="T_BasePingJia"/>字段信息的快捷方式
        /// </summary>
        public class _
        {
            private static Field FindByName(String name)
            {
                // Each Field below is looked up by column name from Meta.Table when this class is
                // first used.
                return Meta.Table.FindByName(name);
            }

            /// <summary>
            /// 序号
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>
            /// 唯一标识
            /// </summary>
            public static readonly Field F_Guid = FindByName("F_Guid");

            /// <summary>
            /// 分类
            /// </summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>
            /// 标题
            /// </summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>
            /// 评分
            /// </summary>
            public static readonly Field F_Value = FindByName("F_Value");

            /// <summary>
            /// 扩展分类标识
            /// </summary>
            public static readonly Field F_MarkName = FindByName("F_MarkName");

            /// <summary>
            /// 模块名称
            /// </summary>
            public static readonly Field F_ModuleMarkName = FindByName("F_ModuleMarkName");

            /// <summary>
            /// 模块信息ID
            /// </summary>
            public static readonly Field F_ModuleInfoId = FindByName("F_ModuleInfoId");

            /// <summary>
            /// 模块信息Guid
            /// </summary>
            public static readonly Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");

            /// <summary>
            /// 状态
            /// </summary>
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");

            /// <summary>
            /// IP
            /// </summary>
            public static readonly Field F_Ip = FindByName("F_Ip");

            /// <summary>
            /// IP地址信息
            /// </summary>
            public static readonly Field F_IpCnName = FindByName("F_IpCnName");

            /// <summary>
            /// 添加日期
            /// </summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>
            /// 添加人
            /// </summary>
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
        }

        /// <summary>
        /// 取得<see cref="T_BasePingJia"/>字段名称的快捷方式
        /// </summary>
        class __
        {

            /// <summary>
            /// 序号
            /// </summary>
            public const String F_Id = "F_Id";

            /// <summary>
            /// 唯一标识
            /// </summary>
            public const String F_Guid = "F_Guid";

            /// <summary>
            /// 分类
            /// </summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>
            /// 标题
            /// </summary>
            public const String F_Name = "F_Name";

            /// <summary>
            /// 评分
            /// </summary>
            public const String F_Value = "F_Value";

            /// <summary>
            /// 扩展分类标识
            /// </summary>
            public const String F_MarkName = "F_MarkName";

            /// <summary>
            /// 模块名称
            /// </summary>
            public const String F_ModuleMarkName = "F_ModuleMarkName";

            /// <summary>
            /// 模块信息ID
            /// </summary>
            public const String F_ModuleInfoId = "F_ModuleInfoId";

            /// <summary>
            /// 模块信息Guid
            /// </summary>
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";

            /// <summary>
            /// 状态
            /// </summary>
            public const String F_MarkStatus = "F_MarkStatus";

            /// <summary>
            /// IP
            /// </summary>
            public const String F_Ip = "F_Ip";

            /// <summary>
            /// IP地址信息
            /// </summary>
            public const String F_IpCnName = "F_IpCnName";

            /// <summary>
            /// 添加日期
            /// </summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>
            /// 添加人
            /// </summary>
            public const String F_AddUserId = "F_AddUserId";

        }
        #endregion
    }

    /// <summary>
    /// Carries the filters that GetPager reads. Strings must stay non-null for the != "" checks and
    /// the calls on them there, which is why the constructor sets each one to empty.
    /// </summary>
    public class T_BasePingJiaParams
    {
        public T_BasePingJiaParams()
        {
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            F_ModuleInfoGuid = "";
            F_ModuleInfoId = 0;
            F_ModuleMarkName = "";
            // -100 means any status and 100 means status 0 or 10. Any other value is matched
            // exactly.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            // Caching is off by default, so each call queries the database unless a caller enables
            // it.
            F_IsCache = false;
        }
        public bool F_IsCache { get; set; }

        public string F_ModuleInfoGuid { get; set; }

        public int F_ModuleInfoId { get; set; }

        public string F_ModuleMarkName { get; set; }

        public int F_TypeId { get; set; }

        /// <summary>
        ///  搜索类型
        /// </summary>
        public string F_SearchType { get; set; }

        /// <summary>
        ///  日期搜索类型
        /// </summary>
        public string F_SearchDateType { get; set; }

        public int F_Id { get; set; }
        
        public string F_Guid { get; set; }

        public string F_MarkName { get; set; }

        /// <summary>
        ///  日期开始
        /// </summary>
        public DateTime? F_DateBegin { get; set; }

        /// <summary>
        ///  日期结束
        /// </summary>
        public DateTime? F_DateEnd { get; set; }

        public string F_Name { get; set; }

        public int F_MarkStatus { get; set; }

        /// <summary>
        /// When true, every other filter is ignored and the result is an empty page.
        /// </summary>
        public bool F_NoneData { get; set; }
        
        public bool F_AllData { get; set; }
        
        public bool F_PersonalData { get; set; }
        
        /// <summary>
        /// This is read only when F_PersonalData is true, and then it is matched against
        /// F_AddUserId.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }

    public class T_BasePingJiaPager
    {
        public T_BasePingJiaPager()
        {
            Data = new List<T_BasePingJia>();
            rowCount = 0;
            resultPage = 0;
            // pageSize starts at 10, and currentPage and timeUse keep the int default of 0.
            // GetPager overwrites all of them on a cache miss.
            pageSize = 10;

        }
        public List<T_BasePingJia> Data { get; set; }

        public int rowCount { get; set; } 
        public int resultPage { get; set; } 
        public int currentPage { get; set; } 
        public int pageSize { get; set; } 
        public int timeUse { get; set; } 
    }
}
