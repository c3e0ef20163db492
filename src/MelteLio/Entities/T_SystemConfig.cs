/*
 * Maps the T_SystemConfig table as an XCode entity, turning each row into one object with a
 * private field per column. Every property setter sends the new value through OnPropertyChanging
 * and OnPropertyChanged so the base class can refuse or record the change, while the string
 * indexer reads and writes the same fields directly, matched by the constants in __. The related
 * T_User, T_Type and Admin objects are fetched lazily once each, and an entry in Dirtys stops them
 * from being fetched again. The static finders read the in-memory entity cache while the table has
 * fewer than 1000 rows and query the database once it has more. GetPager turns a
 * T_SystemConfigParams into extra WHERE clauses, pages the results into a T_SystemConfigPager, and
 * can store that pager in CacheHelper under a key derived from its inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Linq;
using NewLife.CommonEntity;
using MelteLio.Common.Utils;
using MelteLio.Common.Enums;
using MelteLio.Entities;
using Newtonsoft.Json;
using System.Web;

namespace MelteLio.Entities
{
    /// <summary>
    /// 系统配置
    /// </summary>
    [Serializable]
    [BindTable("T_SystemConfig", Description = "系统配置", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [DataObject]
    [Description("系统配置")]
    [BindIndex("PK__T_SystemConfig__22AA2996", true, "F_Id")]
    [BindIndex("IX_T_SystemConfig_F_AdminName", false, "F_AdminName")]
    [BindIndex("IX_T_SystemConfig_F_AdminEmail", false, "F_AdminEmail")]
    [BindIndex("IX_T_SystemConfig_F_AdminPhone", false, "F_AdminPhone")]
    [BindRelation("F_AdminName", false, "Admin", "Name")]
    [BindRelation("F_AdminEmail", false, "Admin", "Email")]
    [BindRelation("F_AdminPhone", false, "Admin", "Phone")]
    public class T_SystemConfig : Entity<T_SystemConfig>, IT_SystemConfig
    {
        #region 属性
        /// <summary>序号</summary>
        private int _F_Id;
        /// <summary>
        /// The DataObjectField arguments mark F_Id as the primary key and as an identity column
        /// that is not nullable. It is also the only column under the unique index declared on the
        /// class.
        /// </summary>
        [DisplayName("序号")]
        [Description("序号")]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        [DataObjectField(true, true, false, 10)]
        public virtual int F_Id
        {
            get { return _F_Id; }
            // Every property setter in this class follows this pattern: the field is assigned and
            // OnPropertyChanged is raised only when OnPropertyChanging returns true, so a false
            // return drops the new value with no change raised.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }
        /// <summary>分类</summary>
        private int _F_TypeId;
        /// <summary>
        /// T_Type uses this value to load its type row, and GetPager filters on it when
        /// para.F_TypeId is nonzero.
        /// </summary>
        [DisplayName("分类")]
        [Description("分类")]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        [DataObjectField(false, false, false, 10)]
        public virtual int F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Cache behind T_UpdateUser; it stays null until the first successful load or until
        /// something assigns it.
        /// </summary>
        private T_User _T_UpdateUser;

        /// <summary>
        /// Cache behind T_Type; it is filled on first read in the same way as _T_UpdateUser.
        /// </summary>
        private T_Type _T_Type;

        /// <summary>网站名称</summary>
        private string _F_Name;
        /// <summary>
        /// GetPager matches this column by substring when para.F_Name is not empty.
        /// </summary>
        [DisplayName("网站名称")]
        [Description("网站名称")]
        [BindColumn(3, "F_Name", "网站名称", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>Seo标题</summary>
        private string _F_Title;
        [DisplayName("Seo标题")]
        [Description("Seo标题")]
        [BindColumn(4, "F_Title", "Seo标题", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_Title
        {
            get { return _F_Title; }
            set { if (OnPropertyChanging(__.F_Title, value)) { _F_Title = value; OnPropertyChanged(__.F_Title); } }
        }
        /// <summary>Seo关键字</summary>
        private string _F_KeyWord;
        [DisplayName("Seo关键字")]
        [Description("Seo关键字")]
        [BindColumn(5, "F_KeyWord", "Seo关键字", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_KeyWord
        {
            get { return _F_KeyWord; }
            set { if (OnPropertyChanging(__.F_KeyWord, value)) { _F_KeyWord = value; OnPropertyChanged(__.F_KeyWord); } }
        }
        /// <summary>Seo描述</summary>
        private string _F_Description;
        [DisplayName("Seo描述")]
        [Description("Seo描述")]
        [BindColumn(6, "F_Description", "Seo描述", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_Description
        {
            get { return _F_Description; }
            set { if (OnPropertyChanging(__.F_Description, value)) { _F_Description = value; OnPropertyChanged(__.F_Description); } }
        }
        /// <summary>网站链接</summary>
        private string _F_SiteUrl;
        [DisplayName("网站链接")]
        [Description("网站链接")]
        [BindColumn(7, "F_SiteUrl", "网站链接", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_SiteUrl
        {
            get { return _F_SiteUrl; }
            set { if (OnPropertyChanging(__.F_SiteUrl, value)) { _F_SiteUrl = value; OnPropertyChanged(__.F_SiteUrl); } }
        }
        /// <summary>网站LOGO</summary>
        private string _F_Logo;
        [DisplayName("网站LOGO")]
        [Description("网站LOGO")]
        [BindColumn(8, "F_Logo", "网站LOGO", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
        }

        /// <summary>联系人</summary>
        private string _F_AdminName;
        /// <summary>
        /// Indexed and related by BindRelation to Admin.Name. The Admin property uses this value to
        /// look up its record.
        /// </summary>
        [DisplayName("联系人")]
        [Description("联系人")]
        [BindColumn(9, "F_AdminName", "联系人", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_AdminName
        {
            get { return _F_AdminName; }
            set { if (OnPropertyChanging(__.F_AdminName, value)) { _F_AdminName = value; OnPropertyChanged(__.F_AdminName); } }
        }

        /// <summary>联系邮箱</summary>
        private string _F_AdminEmail;
        /// <summary>
        /// Indexed, and used as the key of FindAllByF_AdminEmail.
        /// </summary>
        [DisplayName("联系邮箱")]
        [Description("联系邮箱")]
        [BindColumn(10, "F_AdminEmail", "联系邮箱", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_AdminEmail
        {
            get { return _F_AdminEmail; }
            set { if (OnPropertyChanging(__.F_AdminEmail, value)) { _F_AdminEmail = value; OnPropertyChanged(__.F_AdminEmail); } }
        }

        /// <summary>联系电话</summary>
        private string _F_AdminPhone;
        /// <summary>
        /// Limited to 50 characters, while the name and email columns allow 500.
        /// </summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [BindColumn(11, "F_AdminPhone", "联系电话", null, "nvarchar(50)", 0, 0, true)]
        [DataObjectField(false, false, true, 50)]
        public virtual string F_AdminPhone
        {
            get { return _F_AdminPhone; }
            set { if (OnPropertyChanging(__.F_AdminPhone, value)) { _F_AdminPhone = value; OnPropertyChanged(__.F_AdminPhone); } }
        }

        /// <summary>联系移动电话</summary>
        private string _F_ContactMobilePhone;
        [DisplayName("联系移动电话")]
        [Description("联系移动电话")]
        [BindColumn(12, "F_ContactMobilePhone", "联系移动电话", null, "nvarchar(50)", 0, 0, true)]
        [DataObjectField(false, false, true, 50)]
        public virtual string F_ContactMobilePhone
        {
            get { return _F_ContactMobilePhone; }
            set { if (OnPropertyChanging(__.F_ContactMobilePhone, value)) { _F_ContactMobilePhone = value; OnPropertyChanged(__.F_ContactMobilePhone); } }
        }

        /// <summary>联系地址</summary>
        private string _F_Address;
        [DisplayName("联系地址")]
        [Description("联系地址")]
        [BindColumn(13, "F_Address", "联系地址", null, "nvarchar(1000)", 0, 0, true)]
        [DataObjectField(false, false, true, 1000)]
        public virtual string F_Address
        {
            get { return _F_Address; }
            set { if (OnPropertyChanging(__.F_Address, value)) { _F_Address = value; OnPropertyChanged(__.F_Address); } }
        }

        /// <summary>百度经度</summary>
        private string _F_BaiduJingDu;
        [DisplayName("百度经度")]
        [Description("百度经度")]
        [BindColumn(14, "F_BaiduJingDu", "百度经度", null, "nvarchar(50)", 0, 0, true)]
        [DataObjectField(false, false, true, 50)]
        public virtual string F_BaiduJingDu
        {
            get { return _F_BaiduJingDu; }
            set { if (OnPropertyChanging(__.F_BaiduJingDu, value)) { _F_BaiduJingDu = value; OnPropertyChanged(__.F_BaiduJingDu); } }
        }

        /// <summary>百度纬度</summary>
        private string _F_BaiduWeiDu;
        [DisplayName("百度纬度")]
        [Description("百度纬度")]
        [BindColumn(15, "F_BaiduWeiDu", "百度纬度", null, "nvarchar(50)", 0, 0, true)]
        [DataObjectField(false, false, true, 50)]
        public virtual string F_BaiduWeiDu
        {
            get { return _F_BaiduWeiDu; }
            set { if (OnPropertyChanging(__.F_BaiduWeiDu, value)) { _F_BaiduWeiDu = value; OnPropertyChanged(__.F_BaiduWeiDu); } }
        }

        /// <summary>站点统计代码</summary>
        private string _F_SiteCountCode;
        [DisplayName("站点统计代码")]
        [Description("站点统计代码")]
        [BindColumn(16, "F_SiteCountCode", "站点统计代码", null, "nvarchar(1000)", 0, 0, true)]
        [DataObjectField(false, false, true, 1000)]
        public virtual string F_SiteCountCode
        {
            get { return _F_SiteCountCode; }
            set { if (OnPropertyChanging(__.F_SiteCountCode, value)) { _F_SiteCountCode = value; OnPropertyChanged(__.F_SiteCountCode); } }
        }

        /// <summary>站点分享代码</summary>
        private string _F_SiteShareCode;
        [DisplayName("站点分享代码")]
        [Description("站点分享代码")]
        [BindColumn(17, "F_SiteShareCode", "站点分享代码", null, "nvarchar(1000)", 0, 0, true)]
        [DataObjectField(false, false, true, 1000)]
        public virtual string F_SiteShareCode
        {
            get { return _F_SiteShareCode; }
            set { if (OnPropertyChanging(__.F_SiteShareCode, value)) { _F_SiteShareCode = value; OnPropertyChanged(__.F_SiteShareCode); } }
        }

        /// <summary>是否开启站点</summary>
        private bool _F_IsOpenSite;
        /// <summary>
        /// Mapped to a bit column, so it reads as false when the indexer setter is given null.
        /// </summary>
        [DisplayName("是否开启站点")]
        [Description("是否开启站点")]
        [BindColumn(18, "F_IsOpenSite", "是否开启站点", null, "bit", 0, 0, false)]
        [DataObjectField(false, false, true, 1)]
        public virtual bool F_IsOpenSite
        {
            get { return _F_IsOpenSite; }
            set { if (OnPropertyChanging(__.F_IsOpenSite, value)) { _F_IsOpenSite = value; OnPropertyChanged(__.F_IsOpenSite); } }
        }

        /// <summary>是否记录系统日志</summary>
        private bool _F_IsRecordSystemLog;
        [DisplayName("是否记录系统日志")]
        [Description("是否记录系统日志")]
        [BindColumn(19, "F_IsRecordSystemLog", "是否记录系统日志", null, "bit", 0, 0, false)]
        [DataObjectField(false, false, true, 1)]
        public virtual bool F_IsRecordSystemLog
        {
            get { return _F_IsRecordSystemLog; }
            set { if (OnPropertyChanging(__.F_IsRecordSystemLog, value)) { _F_IsRecordSystemLog = value; OnPropertyChanged(__.F_IsRecordSystemLog); } }
        }

        /// <summary>更新日期</summary>
        private DateTime _F_UpdateDate;
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [BindColumn(20, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        [DataObjectField(false, false, true, 3)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>更新时间</summary>
        private int _F_UpdateUserId;
        /// <summary>
        /// Holds an int even though its label says time; T_UpdateUser passes this value to
        /// T_User.FindByF_Id.
        /// </summary>
        [DisplayName("更新时间")]
        [Description("更新时间")]
        [BindColumn(21, "F_UpdateUserId", "更新时间", null, "int", 10, 0, false)]
        [DataObjectField(false, false, true, 10)]
        public virtual int F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
        }

        /// <summary>版权（登录页标志图路径）</summary>
        private string _F_CopyRight;
        /// <summary>
        /// Column 22. The indexer has no case for this name, so F_CopyRight reaches the field only
        /// through this property or the base indexer.
        /// </summary>
        [DisplayName("版权")]
        [Description("版权")]
        [BindColumn(22, "F_CopyRight", "版权", null, "nvarchar(500)", 0, 0, true)]
        [DataObjectField(false, false, true, 500)]
        public virtual string F_CopyRight
        {
            get { return _F_CopyRight; }
            set { if (OnPropertyChanging(__.F_CopyRight, value)) { _F_CopyRight = value; OnPropertyChanged(__.F_CopyRight); } }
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
            // Returns the backing field itself, boxing value types, and skips the property
            // getters.
            get
            {
                // Case-sensitive match on the constants in __, which equal the column names in
                // BindColumn, so "f_id" does not match and falls through to base.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_Title: return _F_Title;
                    case __.F_KeyWord: return _F_KeyWord;
                    case __.F_Description: return _F_Description;
                    case __.F_SiteUrl: return _F_SiteUrl;
                    case __.F_Logo: return _F_Logo;
                    case __.F_AdminName: return _F_AdminName;
                    case __.F_AdminEmail: return _F_AdminEmail;
                    case __.F_AdminPhone: return _F_AdminPhone;
                    case __.F_ContactMobilePhone: return _F_ContactMobilePhone;
                    case __.F_Address: return _F_Address;
                    case __.F_BaiduJingDu: return _F_BaiduJingDu;
                    case __.F_BaiduWeiDu: return _F_BaiduWeiDu;
                    case __.F_SiteCountCode: return _F_SiteCountCode;
                    case __.F_SiteShareCode: return _F_SiteShareCode;
                    case __.F_IsOpenSite: return _F_IsOpenSite;
                    case __.F_IsRecordSystemLog: return _F_IsRecordSystemLog;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UpdateUserId: return _F_UpdateUserId;
                    // Every name not listed above, F_CopyRight included, is resolved by the base
                    // indexer.
                    default: return base[name];
                }
            }
            // Writes fields directly without OnPropertyChanging or OnPropertyChanged, so writes
            // made here cannot be refused and raise no change.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns null into 0 and "12" into 12, and throws
                    // FormatException for text that is not a number.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString on a null object returns an empty string, so string columns
                    // set through the indexer hold "" rather than null.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Title: _F_Title = Convert.ToString(value); break;
                    case __.F_KeyWord: _F_KeyWord = Convert.ToString(value); break;
                    case __.F_Description: _F_Description = Convert.ToString(value); break;
                    case __.F_SiteUrl: _F_SiteUrl = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_AdminName: _F_AdminName = Convert.ToString(value); break;
                    case __.F_AdminEmail: _F_AdminEmail = Convert.ToString(value); break;
                    case __.F_AdminPhone: _F_AdminPhone = Convert.ToString(value); break;
                    case __.F_ContactMobilePhone: _F_ContactMobilePhone = Convert.ToString(value); break;
                    case __.F_Address: _F_Address = Convert.ToString(value); break;
                    case __.F_BaiduJingDu: _F_BaiduJingDu = Convert.ToString(value); break;
                    case __.F_BaiduWeiDu: _F_BaiduWeiDu = Convert.ToString(value); break;
                    case __.F_SiteCountCode: _F_SiteCountCode = Convert.ToString(value); break;
                    case __.F_SiteShareCode: _F_SiteShareCode = Convert.ToString(value); break;
                    // Convert.ToBoolean maps 1 to true, 0 and null to false, and parses "True" or
                    // "false" without regard to case.
                    case __.F_IsOpenSite: _F_IsOpenSite = Convert.ToBoolean(value); break;
                    case __.F_IsRecordSystemLog: _F_IsRecordSystemLog = Convert.ToBoolean(value); break;
                    // A null value becomes DateTime.MinValue here.
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 领域变量
        /// <summary>
        /// No checks of its own yet; the base validation runs for both inserts and updates, with
        /// isNew telling which one is happening.
        /// </summary>
        public override void Valid(bool isNew)
        {
            // 这里验证之后，需要再调用基类的验证
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        /// <summary>T用户信息</summary>
        public T_User T_UpdateUser
        {
            get
            {
                // Loads only when nothing is cached, F_Id is above 0, and Dirtys has no
                // "T_UpdateUser" key. The guard tests this entity's own F_Id, while the lookup
                // uses F_UpdateUserId.
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(F_UpdateUserId);
                    // Records that a lookup was tried, so a null result is kept and the query is
                    // not repeated on every read.
                    Dirtys["T_UpdateUser"] = true;
                }
                return _T_UpdateUser;
            }
            // Replaces the cache but leaves Dirtys as it is. Assigning null after a load therefore
            // keeps the getter from loading again.
            set { _T_UpdateUser = value; }
        }
            /// <summary>T类型表</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Qualified with the namespace so the call plainly names the T_Type class and
                    // not this property of the same name.
                    _T_Type = MelteLio.Entities.T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        /// <summary>管理员</summary>
        [NonSerialized]
        private Admin _Admin;
        /// <summary>管理员</summary>
        [XmlIgnore]
        public Admin Admin
        {
            get
            {
                // An empty or null F_AdminName skips the lookup and leaves Dirtys unmarked, so
                // setting a name later still allows one load.
                if (_Admin == null && !String.IsNullOrEmpty(F_AdminName) && !Dirtys.ContainsKey("Admin"))
                {
                    // Looks the administrator up by name through the NewLife.CommonEntity
                    // Administrator class; the result may be null.
                    _Admin = Administrator<Admin>.FindByName(F_AdminName);
                    Dirtys["Admin"] = true;
                }
                return _Admin;
            }
            set { _Admin = value; }
        }

        /// <summary>联系人</summary>
        [XmlIgnore]
        public String AdminName { get { return Admin == null ? null : Admin.Name; } }

        #endregion

        #region 数据获取
        /// <summary>根据联系邮箱查找</summary>
        /// <param name="f_adminemail">联系邮箱</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_SystemConfig> FindAllByF_AdminEmail(string f_adminemail)
        {
            // Chooses where to search by table size. With 200 rows the cached entity list is
            // filtered in memory, and with 1500 rows a SQL query runs instead. The cache path
            // returns every row whose email equals the argument.
            if (Meta.Count >= 1000)
                return FindAll(_.F_AdminEmail, f_adminemail);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_AdminEmail, f_adminemail);
        }

        /// <summary>根据联系人查找</summary>
        /// <param name="f_adminname">联系人</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_SystemConfig> FindAllByF_AdminName(string f_adminname)
        {
            // Same size threshold as FindAllByF_AdminEmail, here matching on F_AdminName.
            if (Meta.Count >= 1000)
                return FindAll(_.F_AdminName, f_adminname);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_AdminName, f_adminname);
        }

        /// <summary>根据联系电话查找</summary>
        /// <param name="f_adminphone">联系电话</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_SystemConfig> FindAllByF_AdminPhone(string f_adminphone)
        {
            // Same size threshold again, here matching on F_AdminPhone.
            if (Meta.Count >= 1000)
                return FindAll(_.F_AdminPhone, f_adminphone);

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_AdminPhone, f_adminphone);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_SystemConfig FindByF_Id(Int32 f_id)
        {
            // Returns the first match or null. Below 1000 rows the match is found in the entity
            // cache without a query.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// Passes the key to SearchWhereByKeys with null as the second argument.
        /// </summary>
        static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
        #endregion
        #region 高级查询

        /// <summary>高级查询</summary>
        /// <param name="para"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static T_SystemConfigPager GetPager(T_SystemConfigParams para, string strWhere, string strOrder, int currentPage,
                                                       int pageSize)
        {
            // The cache key is the fixed prefix, then the raw JSON of para, then a SHA-1 of the
            // JSON string made from the joined query arguments. It is built before any filters are
            // added to strWhere. For example, strWhere "", strOrder "F_Id desc", page 2 and size
            // 20 hash the text "F_Id desc220".
            var cacheKey = "T_SystemConfig_List_" + JsonConvert.SerializeObject(para) + EncryptHelper.Sha1EnCode(JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize));
            // A nonzero type id widens the filter to every T_Type whose F_Path contains the value
            // from T_Type.GetFullNumber with a comma on each side, so child types are matched
            // along with the parent.
            if (para.F_TypeId != 0)
            {
                //查询该分类下所有子节点
                var lsvalues = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                var proIds = "";
                for (var i = 0; i < lsvalues.Count; i++)
                {
                    // Gathers the matched type ids into a comma-separated list. For example, ids
                    // 3, 7 and 9 give "3,7,9,".
                    proIds = proIds + lsvalues[i].F_Id + ",";
                }
                if (proIds.Length > 0)
                {
                    // Removes the trailing comma, so "3,7,9," becomes "3,7,9" and the IN list
                    // stays valid.
                    proIds = proIds.Substring(0, proIds.Length - 1);
                }
                else
                {
                    // When no type path matches, the filter falls back to the requested id alone,
                    // so the query still keeps to that type.
                    proIds = para.F_TypeId.ToString();
                }
                // If strWhere is null, Trim throws and this empty catch skips the type filter
                // without reporting anything.
                try
                {
                    // Each filter adds " and" only after existing text, so the clauses join as "a
                    // and b" with no leading connector.
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_TypeId in(" + proIds + ") ";
                }
                catch
                { }
            }
            if (!string.IsNullOrEmpty(para.F_Name))
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Doubles single quotes and wraps the name in % signs for a contains match. For
                // example, O'Neil becomes '%O''Neil%'.
                strWhere += " F_Name like '%" + para.F_Name.Replace("'", "''") + "%' ";
            }
            // Added only when para.F_MarkStatus is not MarkStatus.All and the mapped table has a
            // column named F_MarkStatus; none of the columns bound in this class has that name.
            if (para.F_MarkStatus != (int)MarkStatus.All && Meta.Table.FindByName("F_MarkStatus") != null)
            {
                if (para.F_MarkStatus == (int)MarkStatus.SiteOpen)
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    // MarkStatus.SiteOpen is not compared directly. It is expanded into a match on
                    // either MarkStatus.Normal or MarkStatus.Hidden.
                    strWhere += " (F_MarkStatus=" + (int)MarkStatus.Normal + " or F_MarkStatus=" + (int)MarkStatus.Hidden + ") ";
                }
                else
                {
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    // Every other status value is compared to F_MarkStatus as a plain number.
                    strWhere += " F_MarkStatus=" + para.F_MarkStatus + " ";
                }
            }
            // The constructor defaults are replaced on the query path below; only a pager read
            // back from the cache skips that path.
            var objPager = new T_SystemConfigPager();
            var totalRecords = 0;
            var totalPages = 0;
            var objCachePortal = true;
            //缓存处理
            if (para.F_IsCache)
            {
                // Reads the cache only when para.F_IsCache is set. The as cast returns null if the
                // stored object is some other type.
                var hash = CacheHelper.Get(cacheKey);
                if (hash != null)
                {
                    return hash as T_SystemConfigPager;
                }

            }
            //数据获取
            if (objCachePortal == true)
            {
                // Trims strOrder before passing it on, so a null strOrder throws here. The total
                // row and page counts come back through the out arguments.
                objPager.Data = FindAllByPage(strWhere,
                    strOrder.Trim(), "*", currentPage, pageSize, out totalRecords, out totalPages);
                // Copies the totals and the page arguments into the pager that the caller
                // receives.
                objPager.resultPage = totalPages;
                objPager.rowCount = totalRecords;
                objPager.currentPage = currentPage;
                objPager.pageSize = pageSize;
                if (para.F_IsCache)
                {
                    // Stored for ConfigHelper.cacheTime only when caching was requested, so calls
                    // without F_IsCache neither read nor fill the cache.
                    CacheHelper.Insert(cacheKey, objPager, ConfigHelper.cacheTime);
                }
            }
            return objPager;
        }

        #endregion

        #region 字段名
        /// <summary>取得系统信息配置字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>网站名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>Seo标题</summary>
            public static readonly Field F_Title = FindByName("F_Title");

            ///<summary>Seo关键字</summary>
            public static readonly Field F_KeyWord = FindByName("F_KeyWord");

            ///<summary>Seo描述</summary>
            public static readonly Field F_Description = FindByName("F_Description");

            ///<summary>网站链接</summary>
            public static readonly Field F_SiteUrl = FindByName("F_SiteUrl");

            ///<summary>网站LOGO</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>联系人</summary>
            public static readonly Field F_AdminName = FindByName("F_AdminName");

            ///<summary>联系邮箱</summary>
            public static readonly Field F_AdminEmail = FindByName("F_AdminEmail");

            ///<summary>联系电话</summary>
            public static readonly Field F_AdminPhone = FindByName("F_AdminPhone");

            ///<summary>联系移动电话</summary>
            public static readonly Field F_ContactMobilePhone = FindByName("F_ContactMobilePhone");

            ///<summary>联系地址</summary>
            public static readonly Field F_Address = FindByName("F_Address");

            ///<summary>百度经度</summary>
            public static readonly Field F_BaiduJingDu = FindByName("F_BaiduJingDu");

            ///<summary>百度纬度</summary>
            public static readonly Field F_BaiduWeiDu = FindByName("F_BaiduWeiDu");

            ///<summary>站点统计代码</summary>
            public static readonly Field F_SiteCountCode = FindByName("F_SiteCountCode");

            ///<summary>站点分享代码</summary>
            public static readonly Field F_SiteShareCode = FindByName("F_SiteShareCode");

            ///<summary>是否开启站点</summary>
            public static readonly Field F_IsOpenSite = FindByName("F_IsOpenSite");

            ///<summary>是否记录系统日志</summary>
            public static readonly Field F_IsRecordSystemLog = FindByName("F_IsRecordSystemLog");

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>更新时间</summary>
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");
            /// <summary>
            /// Resolved once, when the class _ is first used, from the table metadata by column
            /// name.
            /// </summary>
            public static readonly Field F_CopyRight = FindByName("F_CopyRight");
            /// <summary>
            /// Every Field in _ goes through this helper, so each name must match a column name
            /// bound on the entity.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得系统信息配置字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>网站名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>Seo标题</summary>
            public const String F_Title = "F_Title";

            ///<summary>Seo关键字</summary>
            public const String F_KeyWord = "F_KeyWord";

            ///<summary>Seo描述</summary>
            public const String F_Description = "F_Description";

            ///<summary>网站链接</summary>
            public const String F_SiteUrl = "F_SiteUrl";

            ///<summary>网站LOGO</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>联系人</summary>
            public const String F_AdminName = "F_AdminName";

            ///<summary>联系邮箱</summary>
            public const String F_AdminEmail = "F_AdminEmail";

            ///<summary>联系电话</summary>
            public const String F_AdminPhone = "F_AdminPhone";

            ///<summary>联系移动电话</summary>
            public const String F_ContactMobilePhone = "F_ContactMobilePhone";

            ///<summary>联系地址</summary>
            public const String F_Address = "F_Address";

            ///<summary>百度经度</summary>
            public const String F_BaiduJingDu = "F_BaiduJingDu";

            ///<summary>百度纬度</summary>
            public const String F_BaiduWeiDu = "F_BaiduWeiDu";

            ///<summary>站点统计代码</summary>
            public const String F_SiteCountCode = "F_SiteCountCode";

            ///<summary>站点分享代码</summary>
            public const String F_SiteShareCode = "F_SiteShareCode";

            ///<summary>是否开启站点</summary>
            public const String F_IsOpenSite = "F_IsOpenSite";

            ///<summary>是否记录系统日志</summary>
            public const String F_IsRecordSystemLog = "F_IsRecordSystemLog";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新时间</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
            /// <summary>
            /// Each constant here must match its BindColumn name exactly, because the indexer
            /// switches on these strings.
            /// </summary>
            public const String F_CopyRight = "F_CopyRight";
        }
        #endregion
    }

    /// <summary>
    /// 数据传输参数
    /// </summary>
    public class T_SystemConfigParams
    {
        /// <summary>
        /// These defaults turn off every filter in GetPager: type 0, an empty name and
        /// MarkStatus.All add no clauses, and F_IsCache false skips the cache entirely.
        /// </summary>
        public T_SystemConfigParams()
        {
            F_Name = "";
            F_TypeId = 0;
            F_MarkStatus = (int)MarkStatus.All;
            F_IsCache = false;
        }

        /// <summary>
        /// Controls both the cache read before the query and the cache write after it in GetPager.
        /// </summary>
        public bool F_IsCache { get; set; }
        /// <summary>
        ///分类ID
        /// </summary>
        public int F_TypeId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string F_Name { get; set; }

        /// <summary>
        /// 标记状态
        /// </summary>
        public int F_MarkStatus { get; set; }

    }

    /// <summary>
    /// 数据传输类
    /// </summary>
    public class T_SystemConfigPager
    {
        /// <summary>
        ///数据类
        /// </summary>
        public T_SystemConfigPager()
        {
            // Starts with an empty list, zero counts and a page size of 10. currentPage keeps its
            // int default of 0 until GetPager assigns it.
            Data = new List<T_SystemConfig>();
            rowCount = 0;
            resultPage = 0;
            pageSize = 10;
        }

        /// <summary>
        /// 数据
        /// </summary>
        public List<T_SystemConfig> Data { get; set; }

        /// <summary>
        /// 总数据行数
        /// </summary>	
        public int rowCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int resultPage { get; set; }

        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int pageSize { get; set; }
    }
}
