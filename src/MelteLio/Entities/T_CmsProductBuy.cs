/*
 * Maps one row of the T_CmsProductBuy table (a product purchase enquiry with contact details, a
 * status and audit columns) onto an XCode entity, and adds lookups around it. The typed properties
 * and the string indexer read and write the same backing fields. The nested name and field classes
 * supply the column names and field metadata that both of them use. Related product, type and user
 * rows are fetched lazily by id on first access. GetPager turns a parameter object into a SQL
 * where clause, serves the page from CacheHelper when asked, and otherwise pages the table through
 * FindAllByPage; GetItemList and the two ConfirmName methods run fixed SQL for dropdowns and name
 * checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using System.Web.Mvc;
using MelteLio.Common.Utils;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
namespace MelteLio.Entities
{
    /// <summary>产品购买意向</summary>
    [Serializable]
    [DataObject]
    [Description("产品购买意向")]
    [BindIndex("PK__T_CmsProductBuy", true, "F_Id")]
    [BindTable("T_CmsProductBuy", Description = "产品购买意向", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_CmsProductBuy : Entity<T_CmsProductBuy>, IT_CmsProductBuy
    {
        #region 对象操作

        /// <summary>检查</summary>
        /// <param name="isNew"></param>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so saving a new or existing row is validated only by
            // whatever the base entity does.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性

        #region 扩展查询属性
        /// <summary>
        /// Holds the product row once it has been loaded or assigned; null means it has not been
        /// fetched yet, or the lookup found nothing.
        /// </summary>
        private T_CmsProduct _T_CmsProduct;
        /// <summary>产品</summary>
        [JsonIgnore]
        public T_CmsProduct T_CmsProduct {
            get {
                // Loads only for a row with a positive F_Id that has nothing cached and has not
                // been looked up before; an unsaved entity (F_Id 0) always returns the assigned
                // value or null.
                if (_T_CmsProduct == null && F_Id > 0 && !Dirtys.Contains("T_CmsProduct"))
                {
                    // Reads the backing field _F_CmsProductId directly, so the lookup uses the id
                    // as currently held even if the property was just changed.
                    _T_CmsProduct = T_CmsProduct.FindByID(_F_CmsProductId);
                    // Records that the lookup ran, so a product id with no matching row does not
                    // trigger a new FindByID on every later get.
                    Dirtys["T_CmsProduct"] = true;
                }
                return _T_CmsProduct;
            }
            // Assigning replaces the cached object but leaves F_CmsProductId and the Dirtys mark
            // unchanged, so the id and the object can disagree until the entity is reloaded.
            set { _T_CmsProduct = value; }
        }
        private T_Type _T_Type;
        /// <summary>分类</summary>
        [JsonIgnore]
        public T_Type T_Type {
            get {
                // Same lazy pattern as the product lookup, keyed by _F_TypeId and guarded by its
                // own Dirtys entry, so each related object is fetched at most once per entity.
                if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type"))
                {
                    _T_Type = T_Type.FindByID(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Setting the object does not change F_TypeId, which is the value that is persisted.
            set { _T_Type = value; }
        }
        private T_User _T_AddUser;
        /// <summary>添加人</summary>
        [JsonIgnore]
        public T_User T_AddUser { 
 get{
  // Lazily resolves the creating user from _F_AddUserId, with the same one-time guard as the other
  // lookups.
  if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser"))
   {_T_AddUser = T_User.FindByID(_F_AddUserId); Dirtys["T_AddUser"] = true;}
  return _T_AddUser;
 }
 set{_T_AddUser=value;}
 }
        private T_User _T_UpdateUser;
        /// <summary>更新人</summary>
        [JsonIgnore]
        public T_User T_UpdateUser { 
 get{
  // Lazily resolves the last updating user from _F_UpdateUserId; it is independent of T_AddUser,
  // so both users cost two lookups even when the ids are equal.
  if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser"))
   {_T_UpdateUser = T_User.FindByID(_F_UpdateUserId); Dirtys["T_UpdateUser"] = true;}
  return _T_UpdateUser;
 }
 set{_T_UpdateUser=value;}
 }
        #endregion

        #endregion

        #region 扩展查询
        /// <summary>根据编号查找</summary>
        /// <param name="id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_CmsProductBuy FindByID(Int32 id)
        {
            // With 1000 or more rows the per-id single-entity cache is used instead of scanning
            // the whole-table cache; with fewer rows Meta.Cache holds them all and is searched
            // linearly by F_Id.
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        /// <summary>
        /// Alias that behaves exactly like FindByID.
        /// </summary>
        public static T_CmsProductBuy FindByF_Id(Int32 id) { return FindByID(id); }

        /// <summary>
        /// Passes only the key and leaves the other two arguments of SearchWhereByKeys null.
        /// </summary>
        private static String SearchWhere(String key){
            return SearchWhereByKeys(key, null, null);
        }
        /// <summary>
        /// 获取分页实体数据
        /// </summary>
        /// <param name="para">实体数据参数类</param>
        /// <param name="strWhere">查询参数</param>
        /// <returns></returns>
        public static T_CmsProductBuyPager GetPager(T_CmsProductBuyParams para, String strWhere, String strOrder, int currentPage, int pageSize)
        {
              //获取缓存键
            var cacheKey = EncryptHelper.Sha1EnCode("T_CmsProductBuy_List_" + JsonConvert.SerializeObject(para)) +
                JsonConvert.SerializeObject(strWhere+strOrder+currentPage.ToString()+pageSize.ToString());
            //获取开始执行前的服务器时间
            DateTime _Startdt = DateTime.Now;
            // F_NoneData overrides every other filter: it appends " 1<>1 ", which no row
            // satisfies, so the page comes back empty; with an empty strWhere the result is just "
            // 1<>1 ".
            if (para.F_NoneData)
            {
                strWhere = ((strWhere.Trim() != "" ? (strWhere + " and") : "") + " 1<>1 ");//控制非子账户数据
            }
            else
            {
                // Each clause below is prefixed with " and" only when strWhere is already
                // non-blank after trimming, so clauses can be stacked in any combination. For
                // example, an empty strWhere with personal user 5 and status 0 becomes "
                // F_AddUserId=5 and F_MarkStatus=0 ".
                if (para.F_PersonalData)//获取当前登录用户的数据
                {
                    strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_AddUserId=" + para.F_PersonalUserId);
                }
                // A type id of 0 means no type filter; otherwise the filter covers the given type
                // and every type whose path contains it, so rows in its descendant types match
                // too.
                if (para.F_TypeId != 0)
                {
                    // F_Path holds each id padded to 8 digits between commas, so the test matches
                    // whole ids only.
                    List<T_Type> list_class = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0).ToList();//在Entity中直接使用Find静态方法，而不是使用Meta.Cache，避免进一步加深调用栈
                    // Builds a comma-separated id list, e.g. matched types 3, 7 and 12 give
                    // "3,7,12," before the trailing comma is cut below.
                    String classIds = "";
                    for (int i = 0; i < list_class.Count; i++)
                    {
                        classIds += list_class[i].F_Id + ",";
                    }
                    // Trims the trailing comma only when at least one type matched; an empty list
                    // stays empty and selects the no-match branch below.
                    if (classIds.Length > 0)
                    {
                        classIds = classIds.Substring(0, classIds.Length - 1);
                    }
                    try
                    {
                        // If no type matched, the clause becomes " 1<>1 " so the page is empty
                        // rather than unfiltered; otherwise it becomes " F_TypeId in(3,7,12) " for
                        // the example above.
                        strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + (classIds.Length > 0 ? " F_TypeId in(" + classIds + ") " : " 1<>1 "));
                    }
                    catch {}
                }
                // 9999 means no status filter; any other value, including 0, is matched exactly.
                if (para.F_MarkStatus != 9999)
                {
                    strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_MarkStatus=" + para.F_MarkStatus + " ");
                }

                // F_SearchType chooses at most one of the text or id filters below; it is trimmed
                // and lower-cased, so "Name " selects the name case, and an unrecognised value
                // adds no clause.
                if (para.F_SearchType != "")
                {
                    switch (para.F_SearchType.Trim().ToLower())
                    {
                        // Name search is a substring match with wildcards on both sides; the value
                        // is trimmed and single quotes are doubled before it is embedded in the
                        // SQL literal.
                        case "name":
                            if (!string.IsNullOrEmpty(para.F_Name))
                            {
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_Name like '%" + para.F_Name.Trim().Replace("'", "''") + "%' ");
                            }
                            break;
                        // Mark name is matched exactly, not as a substring, after the same
                        // trimming and quote doubling.
                        case "markname":
                            if (!string.IsNullOrEmpty(para.F_MarkName))
                            {
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_MarkName= '" + para.F_MarkName.Trim().Replace("'", "''") + "' ");
                            }
                            break;
                        // An id of 0 is treated as no id filter.
                        case "id":
                            if (para.F_Id != 0)
                            {
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_Id=" + para.F_Id);
                            }
                            break;
                        // Compares F_Guid as a quoted string literal, with quotes doubled; an
                        // empty value adds no clause.
                        case "guid":
                            if (para.F_Guid != "")
                            {
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_Guid='" + para.F_Guid.ToString().Replace("'", "''") + "' ");
                            }
                            break;
                    }
                }

                // Product filter applies independently of F_SearchType whenever a non-zero product
                // id is given.
                if (para.F_CmsProductId != 0)
                {
                    strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_CmsProductId=" + para.F_CmsProductId + " ");
                }


                // F_SearchDateType picks which date column the range applies to; each bound is
                // optional, and both bounds are inclusive.
                if (para.F_SearchDateType != "")
                {
                    switch (para.F_SearchDateType.Trim().ToLower())
                    {
                        case "addtime":
                            if (para.F_DateBegin!=null)
                            {
                                // Dates are formatted as "yyyy-MM-dd HH:mm:ss", so a begin of 5
                                // March at 14:30 yields " F_AddDate>= '…-03-05 14:30:00' " with
                                // the year filled in, and any fractional seconds are dropped.
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_AddDate>= '" +Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                            }
                            if (para.F_DateEnd != null)
                            {
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                            }
                            break;
                        // The case label is "updatedate", so "updatetime" or any other value adds
                        // no date clause.
                        case "updatedate":
                            if (para.F_DateBegin != null)
                            {
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                            }
                            if (para.F_DateEnd != null)
                            {
                                strWhere = strWhere + ((strWhere.Trim() != "" ? " and" : "") + " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                            }
                            break;
                    }
                }
            }
            
            // The pager is filled only when the database is queried; a cache hit returns the
            // stored pager instead.
            T_CmsProductBuyPager pager = new T_CmsProductBuyPager();
            int resultPage = 0;
            int rowCount = 0;
            bool isok = true;//是否需要查询数据库
            //如果需要缓存
            if (para.F_IsCache)
            {
                //先从缓存读取
                T_CmsProductBuyPager cachepager = CacheHelper.Get(cacheKey) as T_CmsProductBuyPager;
                //不为空时，返回缓存数据
                if (cachepager != null)
                {
                    // A cached pager is returned as stored, including the timeUse measured when it
                    // was first built, so cached responses report the original query time.
                    return cachepager;
                }
            }
            // isok is true at this point on every path through the method, so a cache miss or a
            // disabled cache always reaches the database query.
            if (isok)
            {
                    //数据库 查询
                    pager.Data = FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out resultPage, out rowCount);//数据库分页查询
                    // resultPage and rowCount come from FindAllByPage through out parameters and
                    // describe the whole filtered result, not only the returned page.
                    pager.resultPage = resultPage;
                    pager.rowCount = rowCount;
                    pager.currentPage = currentPage;
                    pager.pageSize = pageSize;
                    //获取结束执行前的服务器时间
                    DateTime _Enddt = DateTime.Now;
                    // The elapsed time runs from just before the where clause is built to after
                    // the query, so it covers the type lookup as well as the paged select.
                    TimeSpan _Tdt = _Enddt - _Startdt; //取得时间差
                    //返回总毫秒数
                    pager.timeUse = (int)_Tdt.TotalMilliseconds;
                    //如果需要缓存
                    if (para.F_IsCache)
                    {
                        // Only freshly queried pagers are cached, under the key built at the
                        // start, for ConfigHelper.cacheTime.
                        CacheHelper.Insert(cacheKey, pager, ConfigHelper.cacheTime) ;
                    }
            }
            return pager;
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(Boolean isNeedMore = true)
        {
            // Builds dropdown items for rows with F_MarkStatus 0.
            List<SelectListItem> list = new List<SelectListItem>();
            // The optional first entry has value "0", so a form posting it selects no real row,
            // because F_Id values come from the database.
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }

            // Runs a full SQL statement rather than a where clause, and its order is whatever the
            // database returns, since no ORDER BY is given.
            List<T_CmsProductBuy> list2 = FindAll("select * from T_CmsProductBuy where F_MarkStatus=0").ToList<T_CmsProductBuy>();
            for (int i = 0; i < list2.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                // Each item's value is the row id as text and its text is the trimmed F_Name.
                item.Value = list2[i].F_Id.ToString();
                item.Text = list2[i].F_Name.ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        #endregion

        //自定义方法
        /// <summary>
        /// 确认名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Boolean ConfirmName(string name) {
            // Returns true when no row has this exact name (after trimming and quote doubling),
            // and false when one or more rows already use it, so true means the name is free.
            List<T_CmsProductBuy> list = FindAll("select * from T_CmsProductBuy where f_name='" + name.Trim().Replace("'", "''") + "'").ToList<T_CmsProductBuy>();
            if (list.Count > 0) return false; return true;
        }
        /// <summary>
        /// 确认名称是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Boolean ConfirmName_ClassId(int classId, string name)
        {
            // Same result convention as ConfirmName, but only rows with the given F_TypeId count
            // as a clash, so the same name under another class id returns true.
            List<T_CmsProductBuy> list = FindAll("select * from T_CmsProductBuy where f_name='" + name.Trim().Replace("'", "''") + "' and F_TypeId=" + classId+"").ToList<T_CmsProductBuy>();
            // Any number of matching rows, one or many, gives false.
            if (list.Count > 0) return false; return true;
        }

        #region 属性
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Setters assign only when OnPropertyChanging returns true, then raise
            // OnPropertyChanged. Every column property below follows this pattern, which is how
            // the base entity tracks changed fields. F_Id is marked as primary key and identity.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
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
            // Stored as a SQL uniqueidentifier; the indexer unboxes it directly rather than
            // converting it.
            set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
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
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        private Int32 _F_CmsProductId;
        /// <summary>产品</summary>
        [DisplayName("产品")]
        [Description("产品")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_CmsProductId", "产品", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsProductId
        {
            get { return _F_CmsProductId; }
            set { if (OnPropertyChanging(__.F_CmsProductId, value)) { _F_CmsProductId = value; OnPropertyChanged(__.F_CmsProductId); } }
        }

        private Boolean _F_IsContact;
        /// <summary>是否已经联系</summary>
        [DisplayName("是否已经联系")]
        [Description("是否已经联系")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsContact", "是否已经联系", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsContact
        {
            get { return _F_IsContact; }
            // Column default is "0", so a row inserted without this value is stored as not
            // contacted.
            set { if (OnPropertyChanging(__.F_IsContact, value)) { _F_IsContact = value; OnPropertyChanged(__.F_IsContact); } }
        }

        private String _F_Name;
        /// <summary>留言标题</summary>
        [DisplayName("留言标题")]
        [Description("留言标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_Name", "留言标题", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            // Not nullable in the column metadata, and used by GetItemList and both ConfirmName
            // queries.
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        private String _F_CompanyName;
        /// <summary>留言企业</summary>
        [DisplayName("留言企业")]
        [Description("留言企业")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(7, "F_CompanyName", "留言企业", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_CompanyName
        {
            get { return _F_CompanyName; }
            set { if (OnPropertyChanging(__.F_CompanyName, value)) { _F_CompanyName = value; OnPropertyChanged(__.F_CompanyName); } }
        }

        private String _F_UserName;
        /// <summary>留言联系人</summary>
        [DisplayName("留言联系人")]
        [Description("留言联系人")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_UserName", "留言联系人", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_UserName
        {
            get { return _F_UserName; }
            set { if (OnPropertyChanging(__.F_UserName, value)) { _F_UserName = value; OnPropertyChanged(__.F_UserName); } }
        }

        private String _F_Phone;
        /// <summary>联系电话</summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Phone", "联系电话", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            // One of the columns marked nullable in DataObjectField; the unlabelled contact fields
            // above it are not.
            set { if (OnPropertyChanging(__.F_Phone, value)) { _F_Phone = value; OnPropertyChanged(__.F_Phone); } }
        }

        private String _F_QQ;
        /// <summary>联系QQ</summary>
        [DisplayName("联系QQ")]
        [Description("联系QQ")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_QQ", "联系QQ", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_QQ
        {
            get { return _F_QQ; }
            set { if (OnPropertyChanging(__.F_QQ, value)) { _F_QQ = value; OnPropertyChanged(__.F_QQ); } }
        }

        private String _F_Email;
        /// <summary>联系邮箱</summary>
        [DisplayName("联系邮箱")]
        [Description("联系邮箱")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Email", "联系邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging(__.F_Email, value)) { _F_Email = value; OnPropertyChanged(__.F_Email); } }
        }

        private String _F_Ip;
        /// <summary>留言时Ip</summary>
        [DisplayName("留言时Ip")]
        [Description("留言时Ip")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Ip", "留言时Ip", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging(__.F_Ip, value)) { _F_Ip = value; OnPropertyChanged(__.F_Ip); } }
        }

        private String _F_IpName;
        /// <summary>ip地址名称</summary>
        [DisplayName("ip地址名称")]
        [Description("ip地址名称")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_IpName", "ip地址名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_IpName
        {
            get { return _F_IpName; }
            set { if (OnPropertyChanging(__.F_IpName, value)) { _F_IpName = value; OnPropertyChanged(__.F_IpName); } }
        }

        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            // GetItemList lists only rows where this is 0, and GetPager treats 9999 as no status
            // filter.
            set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
        }

        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_MarkName", "扩展分类标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
        }

        private String _F_Info;
        /// <summary>留言内容</summary>
        [DisplayName("留言内容")]
        [Description("留言内容")]
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(16, "F_Info", "留言内容", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            // Stored as a text column, with its length recorded as Int32.MaxValue in
            // DataObjectField.
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(17, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            // GetPager compares this column when F_SearchDateType is "addtime".
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(18, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(19, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            // GetPager compares this column when F_SearchDateType is "updatedate".
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(20, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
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
                // Returns backing fields directly, so reading through the indexer never triggers
                // the lazy related-object lookups; names not listed here go to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_Guid: return _F_Guid;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_CmsProductId: return _F_CmsProductId;
                    case __.F_IsContact: return _F_IsContact;
                    case __.F_Name: return _F_Name;
                    case __.F_CompanyName: return _F_CompanyName;
                    case __.F_UserName: return _F_UserName;
                    case __.F_Phone: return _F_Phone;
                    case __.F_QQ: return _F_QQ;
                    case __.F_Email: return _F_Email;
                    case __.F_Ip: return _F_Ip;
                    case __.F_IpName: return _F_IpName;
                    case __.F_MarkStatus: return _F_MarkStatus;
                    case __.F_MarkName: return _F_MarkName;
                    case __.F_Info: return _F_Info;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_AddUserId: return _F_AddUserId;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly without OnPropertyChanging or OnPropertyChanged,
                // so values set this way are not marked as changed.
                switch (name)
                {
                    // Convert.ToInt32 accepts other numeric types or numeric strings, so a long 42
                    // or the string "42" both store 42.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // A plain unbox: value must already be a boxed Guid, and a Guid given as a
                    // string throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CmsProductId: _F_CmsProductId = Convert.ToInt32(value); break;
                    // Convert.ToBoolean accepts numeric values as well as bools, so 0 stores false
                    // and 1 stores true.
                    case __.F_IsContact: _F_IsContact = Convert.ToBoolean(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_CompanyName: _F_CompanyName = Convert.ToString(value); break;
                    case __.F_UserName: _F_UserName = Convert.ToString(value); break;
                    case __.F_Phone: _F_Phone = Convert.ToString(value); break;
                    case __.F_QQ: _F_QQ = Convert.ToString(value); break;
                    case __.F_Email: _F_Email = Convert.ToString(value); break;
                    case __.F_Ip: _F_Ip = Convert.ToString(value); break;
                    case __.F_IpName: _F_IpName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    // Convert.ToDateTime parses strings with the current culture, so the same text
                    // can give different dates under different cultures.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得产品购买意向字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>Guid</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>产品</summary>
            public static readonly Field F_CmsProductId = FindByName(__.F_CmsProductId);

            ///<summary>是否已经联系</summary>
            public static readonly Field F_IsContact = FindByName(__.F_IsContact);

            ///<summary>留言标题</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>留言企业</summary>
            public static readonly Field F_CompanyName = FindByName(__.F_CompanyName);

            ///<summary>留言联系人</summary>
            public static readonly Field F_UserName = FindByName(__.F_UserName);

            ///<summary>联系电话</summary>
            public static readonly Field F_Phone = FindByName(__.F_Phone);

            ///<summary>联系QQ</summary>
            public static readonly Field F_QQ = FindByName(__.F_QQ);

            ///<summary>联系邮箱</summary>
            public static readonly Field F_Email = FindByName(__.F_Email);

            ///<summary>留言时Ip</summary>
            public static readonly Field F_Ip = FindByName(__.F_Ip);

            ///<summary>ip地址名称</summary>
            public static readonly Field F_IpName = FindByName(__.F_IpName);

            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);

            ///<summary>留言内容</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

            /// <summary>
            /// Resolves each static Field of this class from the entity's table metadata by column
            /// name, once, when the class is first used.
            /// </summary>
            private static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得产品购买意向字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>Guid</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>产品</summary>
            public const String F_CmsProductId = "F_CmsProductId";

            ///<summary>是否已经联系</summary>
            public const String F_IsContact = "F_IsContact";

            ///<summary>留言标题</summary>
            public const String F_Name = "F_Name";

            ///<summary>留言企业</summary>
            public const String F_CompanyName = "F_CompanyName";

            ///<summary>留言联系人</summary>
            public const String F_UserName = "F_UserName";

            ///<summary>联系电话</summary>
            public const String F_Phone = "F_Phone";

            ///<summary>联系QQ</summary>
            public const String F_QQ = "F_QQ";

            ///<summary>联系邮箱</summary>
            public const String F_Email = "F_Email";

            ///<summary>留言时Ip</summary>
            public const String F_Ip = "F_Ip";

            ///<summary>ip地址名称</summary>
            public const String F_IpName = "F_IpName";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>留言内容</summary>
            public const String F_Info = "F_Info";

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
