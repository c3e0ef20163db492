/*
 * Maps the company table T_Company on the "MelteLio" SQL Server connection to an XCode entity. It
 * also adds queries that tie companies to product roles, and to the functions those roles grant.
 * The two partial declarations form one class: the first holds raw-SQL helpers, and the second
 * holds the column-backed properties, a name-based indexer, validation, lazy lookups of the
 * related user and type, and lookup by id. Property setters pass through the change hooks, while
 * the indexer writes fields directly. The nested _ class turns the constant column names in __
 * into Field objects that the finders use.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;

namespace MelteLio.Entities
{
    /// <summary>
    /// 公司
    /// </summary>
    public partial class T_Company : Entity<T_Company>
    {
        #region 对象操作
        /// <summary>
        /// 验证企业是否存在
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public static bool IsExistCompany(int companyId)
        {
            // The result depends on FindByF_Id returning a non-null entity, so with fewer than
            // 1000 rows the answer comes from the in-memory cache rather than a fresh query.
            if (FindByF_Id(companyId) != null)
                return true;
            else return false;
        }

        /// <summary>
        /// 根据权限角色ID获取企业
        /// </summary>
        /// <param name="productRoleId"></param>
        /// <returns></returns>
        public static List<T_Company> GetCompanyByProductRoleId(int productRoleId)
        {
            // Selects companies whose id appears in t_companyproductrolerela for the given role;
            // the int id is appended as plain digits. A company linked to the role by several rows
            // still comes back once, because the outer query filters t_company with IN rather than
            // joining. A role with no links gives an empty list.
            return FindAll(@"select * from t_company where f_id in (select f_companyid from t_companyproductrolerela where f_productroleid=" + productRoleId.ToString() + ")");
        }

        /// <summary>
        /// 获取企业的可用功能
        /// </summary>
        public static DataTable GetCompanyFunction(int companyId)
        {
            // Two hops: the inner query collects every product role of the company, and the outer
            // one collects the function ids of all those roles. Distinct folds a function granted
            // by two roles into one row; for example, roles 3 and 5 both holding function 12 yield
            // a single 12.
            string sql = @"select distinct(f_functionid) from t_productrolefunctionrela where f_productroleid in(select f_productroleid from t_companyproductrolerela where f_companyid=" + companyId.ToString() + ")";
            // Runs on the "MelteLio" connection and returns the first result table.
            DataTable dt = DAL.Create("MelteLio").Select(sql).Tables[0];
            // The table has the single f_functionid column; a company with no roles yields zero
            // rows, not null.
            return dt;
        }
        #endregion
    }
    /// <summary>公司</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_Company", true, "F_Id")]
    [BindTable("T_Company", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_Company : Entity<T_Company>, IT_Company
    {
        #region 属性
        /// <summary>
        /// Primary key and identity column, as the first two DataObjectField flags state, and also
        /// covered by the unique index PK_T_Company. FindByF_Id and the lazy related-entity getters
        /// key on it.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // A false return from OnPropertyChanging leaves the field unchanged and raises no
            // change notice. Every property below follows this same guard, assign, notify order,
            // while the indexer setter bypasses it.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Foreign value, resolved into the T_Type property below through T_Type.FindByF_Id.
        /// </summary>
        private Int32 _F_TypeId;
        ///<summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// Used as the option text in GetItemList. The last BindColumn flag is true for the
        /// nvarchar columns and false for the text, int, decimal and datetime ones.
        /// </summary>
        private String _F_Name;
        ///<summary>企业名称</summary>
        [DisplayName("企业名称")]
        [Description("企业名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(3, "F_Name", "企业名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Marked nullable by the third DataObjectField flag, unlike F_Name, F_WorkInTime and
        /// F_WorkOutTime, which are marked non-nullable.
        /// </summary>
        private String _F_Banner;
        ///<summary>手机站Banner图片</summary>
        [DisplayName("手机站Banner图片")]
        [Description("手机站Banner图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_Banner", "手机站Banner图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Banner
        {
            get { return _F_Banner; }
            set { if (OnPropertyChanging(__.F_Banner, value)) { _F_Banner = value; OnPropertyChanged(__.F_Banner); } }
        }

        /// <summary>
        /// Declared with length int.MaxValue (2147483647) because the column is text, which has no
        /// fixed size.
        /// </summary>
        private String _F_Info;
        ///<summary>企业说明</summary>
        [DisplayName("企业说明")]
        [Description("企业说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(5, "F_Info", "企业说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        private String _F_Address;
        ///<summary>企业地址</summary>
        [DisplayName("企业地址")]
        [Description("企业地址")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(6, "F_Address", "企业地址", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Address
        {
            get { return _F_Address; }
            set { if (OnPropertyChanging(__.F_Address, value)) { _F_Address = value; OnPropertyChanged(__.F_Address); } }
        }

        /// <summary>
        /// A decimal(18,6) column, so six decimal places are stored, and Valid rounds to the same
        /// scale. As a non-nullable Decimal, an unset value reads as 0.
        /// </summary>
        private Decimal _F_BaiduJingdu;
        ///<summary>百度地图经度</summary>
        [DisplayName("百度地图经度")]
        [Description("百度地图经度")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(7, "F_BaiduJingdu", "百度地图经度", null, "decimal", 18, 6, false)]
        public virtual Decimal F_BaiduJingdu
        {
            get { return _F_BaiduJingdu; }
            set { if (OnPropertyChanging(__.F_BaiduJingdu, value)) { _F_BaiduJingdu = value; OnPropertyChanged(__.F_BaiduJingdu); } }
        }

        /// <summary>
        /// Paired with F_BaiduJingdu and rounded the same way in Valid.
        /// </summary>
        private Decimal _F_BaiduWeidu;
        ///<summary>百度地图纬度</summary>
        [DisplayName("百度地图纬度")]
        [Description("百度地图纬度")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(8, "F_BaiduWeidu", "百度地图纬度", null, "decimal", 18, 6, false)]
        public virtual Decimal F_BaiduWeidu
        {
            get { return _F_BaiduWeidu; }
            set { if (OnPropertyChanging(__.F_BaiduWeidu, value)) { _F_BaiduWeidu = value; OnPropertyChanged(__.F_BaiduWeidu); } }
        }

        /// <summary>
        /// Kept as free text of up to 50 characters rather than a time type, so no format is
        /// enforced here.
        /// </summary>
        private String _F_WorkInTime;
        ///<summary>上班时间</summary>
        [DisplayName("上班时间")]
        [Description("上班时间")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(9, "F_WorkInTime", "上班时间", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_WorkInTime
        {
            get { return _F_WorkInTime; }
            set { if (OnPropertyChanging(__.F_WorkInTime, value)) { _F_WorkInTime = value; OnPropertyChanged(__.F_WorkInTime); } }
        }

        private String _F_WorkOutTime;
        ///<summary>下班时间</summary>
        [DisplayName("下班时间")]
        [Description("下班时间")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(10, "F_WorkOutTime", "下班时间", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_WorkOutTime
        {
            get { return _F_WorkOutTime; }
            set { if (OnPropertyChanging(__.F_WorkOutTime, value)) { _F_WorkOutTime = value; OnPropertyChanged(__.F_WorkOutTime); } }
        }

        private String _F_Phone;
        ///<summary>联系电话</summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(11, "F_Phone", "联系电话", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging(__.F_Phone, value)) { _F_Phone = value; OnPropertyChanged(__.F_Phone); } }
        }

        private String _F_Email;
        ///<summary>联系邮箱</summary>
        [DisplayName("联系邮箱")]
        [Description("联系邮箱")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Email", "联系邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging(__.F_Email, value)) { _F_Email = value; OnPropertyChanged(__.F_Email); } }
        }

        /// <summary>
        /// A datetime column with precision 23 and scale 3, that is, millisecond resolution; an
        /// unset value reads as DateTime.MinValue.
        /// </summary>
        private DateTime _F_AddDate;
        ///<summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(13, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Like F_AddDate, nothing in this class assigns it.
        /// </summary>
        private DateTime _F_UpdateDate;
        ///<summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(14, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Foreign value, resolved into the T_User property through T_User.FindByF_Id.
        /// </summary>
        private Int32 _F_UserId;
        ///<summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// Like F_Info, a text column of unbounded length, while F_Bak2 to F_Bak5 are
        /// nvarchar(200).
        /// </summary>
        private String _F_Bak1;
        ///<summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        ///<summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(17, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        ///<summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        ///<summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(19, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        ///<summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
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
            // Reads switch on the constant column names, so no reflection is needed. The match is
            // case-sensitive, so a name such as "f_id" matches no case and falls to the base
            // indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_Name : return _F_Name;
                    case __.F_Banner : return _F_Banner;
                    case __.F_Info : return _F_Info;
                    case __.F_Address : return _F_Address;
                    case __.F_BaiduJingdu : return _F_BaiduJingdu;
                    case __.F_BaiduWeidu : return _F_BaiduWeidu;
                    case __.F_WorkInTime : return _F_WorkInTime;
                    case __.F_WorkOutTime : return _F_WorkOutTime;
                    case __.F_Phone : return _F_Phone;
                    case __.F_Email : return _F_Email;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    // Names outside the twenty columns, including related-entity names, are
                    // resolved by the base class.
                    default: return base[name];
                }
            }
            // Writes convert the incoming object with Convert and store it straight into the
            // backing field, skipping OnPropertyChanging and OnPropertyChanged. A null becomes 0
            // for numbers, an empty string for text and DateTime.MinValue for dates. A string such
            // as "12" for F_TypeId becomes 12, while "abc" throws FormatException.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 on a double rounds to the nearest even number, so 2.5 stores
                    // 2; a value outside the Int32 range throws OverflowException.
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Banner : _F_Banner = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_Address : _F_Address = Convert.ToString(value); break;
                    // A string coordinate is parsed with the current culture, so "116.397" and
                    // "116,397" can read differently depending on the locale.
                    case __.F_BaiduJingdu : _F_BaiduJingdu = Convert.ToDecimal(value); break;
                    case __.F_BaiduWeidu : _F_BaiduWeidu = Convert.ToDecimal(value); break;
                    case __.F_WorkInTime : _F_WorkInTime = Convert.ToString(value); break;
                    case __.F_WorkOutTime : _F_WorkOutTime = Convert.ToString(value); break;
                    case __.F_Phone : _F_Phone = Convert.ToString(value); break;
                    case __.F_Email : _F_Email = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    // Any unmatched name is handed to the base indexer with the value unconverted.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 验证
        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first; only then are the coordinates normalised.
            base.Valid(isNew);

            // Only a coordinate flagged in Dirtys is rounded, to the six places of the column; for
            // example, 116.40749183 becomes 116.407492. The assignment goes through the property
            // setter, so the change hooks fire again. Math.Round here rounds midpoints to even.
            if (Dirtys[__.F_BaiduJingdu]) F_BaiduJingdu = Math.Round(F_BaiduJingdu, 6);
            // Latitude is rounded the same way; for example, 39.9042 already fits in six places
            // and stays unchanged.
            if (Dirtys[__.F_BaiduWeidu]) F_BaiduWeidu = Math.Round(F_BaiduWeidu, 6);
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// 数据用户
        /// </summary>
        private T_User _T_User;
        /// <summary>
        /// 数据用户
        /// </summary>
        public T_User T_User
        {
            get
            {
                // Loads at most once per instance. It needs an empty cache field, a saved company
                // (the company's own F_Id above 0, not the user id) and no "T_User" key in Dirtys.
                // The key is set even when the lookup returns null, so a missing user is not
                // queried again, and a later change to F_UserId does not reload it.
                if(_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Assigning only replaces the cached object; F_UserId is not updated to match.
            set { _T_User = value; }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        private T_Type _T_Type;
        /// <summary>
        /// 数据类型
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                // Uses the same once-only load as T_User, keyed by _F_TypeId and guarded by the
                // "T_Type" key. A company with F_Id 0 gets null here unless the property was
                // assigned.
                if(_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Replaces the cached type without touching F_TypeId.
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 根据序号查找
        /// </summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Company FindByF_Id(Int32 f_id)
        {
            // Chooses the lookup by table size. At 1000 rows or more it queries the database by
            // F_Id; below that, for example at 999 rows, it searches the cached entity list in
            // memory. No match gives null, which IsExistCompany reads as absent.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// 获取企业下拉列表
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList()
        {
            // Builds one dropdown item per company returned by FindAll, in that order, with the
            // name as text and the id as a string value. No companies gives an empty list, and no
            // item is marked selected.
            List<SelectListItem> list = new List<SelectListItem>();
            IList<T_Company> companies = FindAll();
            for (int i = 0; i < companies.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Text = companies[i].F_Name;
                item.Value = companies[i].F_Id.ToString();
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// 构造搜索条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Hands the keyword to the base SearchWhereByKeys with null as the second argument and
            // returns its condition text unchanged.
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 字段名
        /// <summary>取得公司字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>手机站Banner图片</summary>
            public static readonly Field F_Banner = FindByName(__.F_Banner);

            ///<summary>企业说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>企业地址</summary>
            public static readonly Field F_Address = FindByName(__.F_Address);

            ///<summary>百度地图经度</summary>
            public static readonly Field F_BaiduJingdu = FindByName(__.F_BaiduJingdu);

            ///<summary>百度地图纬度</summary>
            public static readonly Field F_BaiduWeidu = FindByName(__.F_BaiduWeidu);

            ///<summary>上班时间</summary>
            public static readonly Field F_WorkInTime = FindByName(__.F_WorkInTime);

            ///<summary>下班时间</summary>
            public static readonly Field F_WorkOutTime = FindByName(__.F_WorkOutTime);

            ///<summary>联系电话</summary>
            public static readonly Field F_Phone = FindByName(__.F_Phone);

            ///<summary>联系邮箱</summary>
            public static readonly Field F_Email = FindByName(__.F_Email);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            ///<summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            ///<summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            ///<summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            ///<summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

            /// <summary>
            /// Resolves a column name against the table metadata in Meta.Table. The static readonly
            /// fields above call it when the _ class is first used, and the finders pass those
            /// Field objects to Find.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得公司字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>手机站Banner图片</summary>
            public const String F_Banner = "F_Banner";

            ///<summary>企业说明</summary>
            public const String F_Info = "F_Info";

            ///<summary>企业地址</summary>
            public const String F_Address = "F_Address";

            ///<summary>百度地图经度</summary>
            public const String F_BaiduJingdu = "F_BaiduJingdu";

            ///<summary>百度地图纬度</summary>
            public const String F_BaiduWeidu = "F_BaiduWeidu";

            ///<summary>上班时间</summary>
            public const String F_WorkInTime = "F_WorkInTime";

            ///<summary>下班时间</summary>
            public const String F_WorkOutTime = "F_WorkOutTime";

            ///<summary>联系电话</summary>
            public const String F_Phone = "F_Phone";

            ///<summary>联系邮箱</summary>
            public const String F_Email = "F_Email";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";

            ///<summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";

            ///<summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";

            ///<summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";

            ///<summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
