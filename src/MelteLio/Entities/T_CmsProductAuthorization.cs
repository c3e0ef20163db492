/*
 * Maps the T_CmsProductAuthorization SQL Server table onto an XCode entity. Each column is a
 * private field behind a virtual property whose setter raises OnPropertyChanging and
 * OnPropertyChanged, so the base entity sees edits. BindColumn gives each column's position, name,
 * database type and default. The string indexer reads and writes the same fields by column name
 * without those notifications. Nested class _ resolves field metadata from the constants in __.
 * Four navigation properties load the related product, category and users from their ids on first
 * read, and record in Dirtys that they have tried.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MelteLio.Entities
{
    /// <summary>产品授权</summary>
    [Serializable]
    [DataObject]
    [Description("产品授权")]
    [BindIndex("PK_T_CmsProductAuthorization", true, "F_Id")]
    [BindTable("T_CmsProductAuthorization", Description = "产品授权", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_CmsProductAuthorization : Entity<T_CmsProductAuthorization>, IT_CmsProductAuthorization
    {
        #region 属性
        #region 所属产品数据对象 —— private T_CmsProduct _T_CmsProduct
        
        /// <summary>
        /// Holds the product object, filled either by the first read of T_CmsProduct or by its
        /// setter.
        /// </summary>
        private T_CmsProduct _T_CmsProduct;
        /// <summary>所属产品数据对象</summary>
        [JsonIgnore]
        public T_CmsProduct T_CmsProduct
        {
            get{
                // The load happens only for saved rows (F_Id > 0) and only once, because the
                // "T_CmsProduct" key is recorded in Dirtys afterwards. Whatever FindByID returns,
                // even null, is not looked up again. The private field _F_CmsProductId is read
                // directly.
                if (this._T_CmsProduct == null && this.F_Id > 0 && !Dirtys.Contains("T_CmsProduct")){
                    this._T_CmsProduct = T_CmsProduct.FindByID(this._F_CmsProductId);
                    // Recording this key is what stops later reads from querying again.
                    Dirtys["T_CmsProduct"] = true;
                }
				return this._T_CmsProduct;
            }
			// The setter replaces only the object. F_CmsProductId is not changed, so the id and
			// the object can differ until one is updated to match.
			set { this._T_CmsProduct = value; }
        }
        #endregion
		#region 分类数据 —— private T_Type _T_Type
        
        /// <summary>
        /// Holds the category object for the primary F_TypeId only; ids listed in F_TypeIds are
        /// never loaded here.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类数据</summary>
        [JsonIgnore]
        public T_Type T_Type
        {
            get{
                // Same load-once rule as the product property, keyed "T_Type", looking up
                // _F_TypeId.
                if (this._T_Type == null && this.F_Id > 0 && !Dirtys.Contains("T_Type")){
                    this._T_Type = T_Type.FindByID(this._F_TypeId);
                    Dirtys["T_Type"] = true;
                }
				return this._T_Type;
            }
			set { this._T_Type = value; }
        }
        #endregion
		#region 添加人对象数据 —— private T_User _T_AddUser
        
        /// <summary>
        /// Holds the user object for F_AddUserId.
        /// </summary>
        private T_User _T_AddUser;
        /// <summary>添加人对象数据</summary>
        [JsonIgnore]
        public T_User T_AddUser
        {
            get{
                // Loads once by _F_AddUserId for saved rows, keyed "T_AddUser" in Dirtys.
                if (this._T_AddUser == null && this.F_Id > 0 && !Dirtys.Contains("T_AddUser")){
                    this._T_AddUser = T_User.FindByID(this._F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }
				return this._T_AddUser;
            }
			set { this._T_AddUser = value; }
        }
        #endregion
		#region 更新人对象数据 —— private T_User _T_UpdateUser
        
        /// <summary>
        /// Holds the user object for F_UpdateUserId.
        /// </summary>
        private T_User _T_UpdateUser;
        /// <summary>更新人对象数据</summary>
        [JsonIgnore]
        public T_User T_UpdateUser
        {
            get{
                // Loads once by _F_UpdateUserId, under its own Dirtys key so it does not block the
                // add-user load.
                if (this._T_UpdateUser == null && this.F_Id > 0 && !Dirtys.Contains("T_UpdateUser")){
                    this._T_UpdateUser = T_User.FindByID(this._F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }
				return this._T_UpdateUser;
            }
			set { this._T_UpdateUser = value; }
        }
        #endregion
		
        #region 编号
        /// <summary>
        /// Primary key. DataObjectField marks it as an identity that cannot be null, so the
        /// database supplies the value on insert.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>编号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored only if OnPropertyChanging returns true, and OnPropertyChanged
            // follows the store. Every column setter below uses this same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        #endregion

        #region 唯一标识
        /// <summary>
        /// The database default newid() supplies a value when the insert does not set one.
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
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }
        #endregion

        #region 分类
        /// <summary>
        /// Primary category id with database default 0. GetPager's category filter and
        /// ConfirmName_ClassId compare against it.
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
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }
        #endregion

        #region 相关分类
        /// <summary>
        /// Nullable nvarchar(500) holding a comma list of related category ids, such as "5,12". It
        /// is written by Change_Types and matched by GetPager with comma wrapping.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }
        #endregion

        #region 产品ID
        /// <summary>
        /// Required product id with no database default. GetPager filters on it, and the
        /// T_CmsProduct property loads by it.
        /// </summary>
        private Int32 _F_CmsProductId;
        /// <summary>产品ID</summary>
        [DisplayName("产品ID")]
        [Description("产品ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_CmsProductId", "产品ID", null, "int", 10, 0, false)]
        public virtual Int32 F_CmsProductId
        {
            get { return _F_CmsProductId; }
            set { if (OnPropertyChanging("F_CmsProductId", value)) { _F_CmsProductId = value; OnPropertyChanged("F_CmsProductId"); } }
        }
        #endregion        

        #region 企业名称
        /// <summary>
        /// The name used by GetPager's name search, the ConfirmName checks and GetItemList's
        /// display text.
        /// </summary>
        private String _F_Name;
        /// <summary>企业名称</summary>
        [DisplayName("企业名称")]
        [Description("企业名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(6, "F_Name", "企业名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        #endregion

        #region 企业LOGO
        /// <summary>
        /// Nullable text up to 200 characters.
        /// </summary>
        private String _F_Logo;
        /// <summary>企业LOGO</summary>
        [DisplayName("企业LOGO")]
        [Description("企业LOGO")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(7, "F_Logo", "企业LOGO", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }
        #endregion

        #region 企业联系人
        /// <summary>
        /// Contact name, up to 200 characters.
        /// </summary>
        private String _F_UserName;
        /// <summary>企业联系人</summary>
        [DisplayName("企业联系人")]
        [Description("企业联系人")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_UserName", "企业联系人", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_UserName
        {
            get { return _F_UserName; }
            set { if (OnPropertyChanging("F_UserName", value)) { _F_UserName = value; OnPropertyChanged("F_UserName"); } }
        }
        #endregion

        #region 联系电话
        /// <summary>
        /// This and the contact columns that follow are all nullable nvarchar(200) text with no
        /// default; F_Address allows 500.
        /// </summary>
        private String _F_Phone;
        /// <summary>联系电话</summary>
        [DisplayName("联系电话")]
        [Description("联系电话")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(9, "F_Phone", "联系电话", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Phone
        {
            get { return _F_Phone; }
            set { if (OnPropertyChanging("F_Phone", value)) { _F_Phone = value; OnPropertyChanged("F_Phone"); } }
        }
        #endregion

        #region 联系QQ
        private String _F_QQ;
        /// <summary>联系QQ</summary>
        [DisplayName("联系QQ")]
        [Description("联系QQ")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_QQ", "联系QQ", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_QQ
        {
            get { return _F_QQ; }
            set { if (OnPropertyChanging("F_QQ", value)) { _F_QQ = value; OnPropertyChanged("F_QQ"); } }
        }
        #endregion

        #region 联系微信
        private String _F_WeiXin;
        /// <summary>联系微信</summary>
        [DisplayName("联系微信")]
        [Description("联系微信")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_WeiXin", "联系微信", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_WeiXin
        {
            get { return _F_WeiXin; }
            set { if (OnPropertyChanging("F_WeiXin", value)) { _F_WeiXin = value; OnPropertyChanged("F_WeiXin"); } }
        }
        #endregion

        #region 联系邮箱
        private String _F_Email;
        /// <summary>联系邮箱</summary>
        [DisplayName("联系邮箱")]
        [Description("联系邮箱")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Email", "联系邮箱", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Email
        {
            get { return _F_Email; }
            set { if (OnPropertyChanging("F_Email", value)) { _F_Email = value; OnPropertyChanged("F_Email"); } }
        }
        #endregion

        #region 联系地址
        private String _F_Address;
        /// <summary>联系地址</summary>
        [DisplayName("联系地址")]
        [Description("联系地址")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(13, "F_Address", "联系地址", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Address
        {
            get { return _F_Address; }
            set { if (OnPropertyChanging("F_Address", value)) { _F_Address = value; OnPropertyChanged("F_Address"); } }
        }
        #endregion

        #region 扩展分类标识
        /// <summary>
        /// The database default is "ALL". GetPager's "markname" search matches this column exactly,
        /// not by substring.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }
        #endregion
        #region 状态
        /// <summary>
        /// Status with database default 0. Status 0 is what Get_Top_CmsProductAuthorization and
        /// GetItemList select, and 9999 is GetPager's "any status" value, not a stored value.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }
        #endregion
		#region 说明信息
        /// <summary>
        /// Stored in a text column; the length given to DataObjectField is int.MaxValue, so no size
        /// limit is declared here.
        /// </summary>
        private String _F_Info;
        /// <summary>说明信息</summary>
        [DisplayName("说明信息")]
        [Description("说明信息")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(16, "F_Info", "说明信息", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }
        #endregion

       

        #region 排序
        /// <summary>
        /// The database default is 6666. Get_Top_CmsProductAuthorization orders by this column
        /// descending, so a row with 7000 comes before one left at the default.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }
        #endregion

        #region 添加日期
        /// <summary>
        /// The database default getdate() sets the insert time. GetPager's "addtime" range compares
        /// against this column.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(18, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }
        #endregion

        #region 添加人
        /// <summary>
        /// Default 0. GetPager's personal-data filter compares it with F_PersonalUserId, and
        /// T_AddUser loads by it.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(19, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }
        #endregion

        #region 更新日期
        /// <summary>
        /// Defaults to getdate() on insert. GetPager's "updatedate" range filters on it.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(20, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }
        #endregion

        #region 更新人
        /// <summary>
        /// Default 0; T_UpdateUser loads by it.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion


        #endregion
        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Each known column name returns its backing field directly. Any other name falls
                // back to the base indexer, so non-column names still resolve.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_CmsProductId : return _F_CmsProductId;
                    case __.F_Name : return _F_Name;
                    case __.F_Logo : return _F_Logo;
                    case __.F_UserName : return _F_UserName;
                    case __.F_Phone : return _F_Phone;
                    case __.F_QQ : return _F_QQ;
                    case __.F_WeiXin : return _F_WeiXin;
                    case __.F_Email : return _F_Email;
                    case __.F_Address : return _F_Address;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_Info : return _F_Info;
                    case __.F_SortOrder : return _F_SortOrder;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UpdateUserId : return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                // Writes go straight to the fields, skipping OnPropertyChanging and
                // OnPropertyChanged. Values are converted with Convert, so "12" becomes 12 for int
                // columns. A null value gives 0 for int columns, an empty string for text columns
                // and DateTime.MinValue for date columns.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // This is a cast, not a conversion, so the value must already be a boxed Guid;
                    // a string such as a GUID text throws InvalidCastException.
                    case __.F_Guid: _F_Guid = (Guid)value; break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                    case __.F_CmsProductId: _F_CmsProductId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                    case __.F_UserName: _F_UserName = Convert.ToString(value); break;
                    case __.F_Phone: _F_Phone = Convert.ToString(value); break;
                    case __.F_QQ: _F_QQ = Convert.ToString(value); break;
                    case __.F_WeiXin: _F_WeiXin = Convert.ToString(value); break;
                    case __.F_Email: _F_Email = Convert.ToString(value); break;
                    case __.F_Address: _F_Address = Convert.ToString(value); break;
                    case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                    // Names not listed are passed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion
        /// <summary>产品授权字段信息</summary>
        public class _
        {
            ///<summary>编号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);
            ///<summary>唯一标识</summary>
            public static readonly Field F_Guid = FindByName(__.F_Guid);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>相关分类</summary>
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            ///<summary>产品ID</summary>
            public static readonly Field F_CmsProductId = FindByName(__.F_CmsProductId);

            ///<summary>企业名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>企业LOGO</summary>
            public static readonly Field F_Logo = FindByName(__.F_Logo);

            ///<summary>企业联系人</summary>
            public static readonly Field F_UserName = FindByName(__.F_UserName);

            ///<summary>联系电话</summary>
            public static readonly Field F_Phone = FindByName(__.F_Phone);

            ///<summary>联系QQ</summary>
            public static readonly Field F_QQ = FindByName(__.F_QQ);

            ///<summary>联系微信</summary>
            public static readonly Field F_WeiXin = FindByName(__.F_WeiXin);

            ///<summary>联系邮箱</summary>
            public static readonly Field F_Email = FindByName(__.F_Email);

            ///<summary>联系地址</summary>
            public static readonly Field F_Address = FindByName(__.F_Address);

            ///<summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            ///<summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);

            ///<summary>说明信息</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>排序</summary>
            public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);


            /// <summary>
            /// Resolves a column name to its Field through Meta.Table. Every static field above is
            /// set from it the first time this class is used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>产品授权字段名</summary>
        private class __
        {

            ///<summary>编号</summary>
            public const String F_Id = "F_Id";

            ///<summary>唯一标识</summary>
            public const String F_Guid = "F_Guid";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>相关分类</summary>
            public const String F_TypeIds = "F_TypeIds";

            ///<summary>产品ID</summary>
            public const String F_CmsProductId = "F_CmsProductId";

            ///<summary>企业名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>企业LOGO</summary>
            public const String F_Logo = "F_Logo";

            ///<summary>企业联系人</summary>
            public const String F_UserName = "F_UserName";

            ///<summary>联系电话</summary>
            public const String F_Phone = "F_Phone";

            ///<summary>联系QQ</summary>
            public const String F_QQ = "F_QQ";

            ///<summary>联系微信</summary>
            public const String F_WeiXin = "F_WeiXin";

            ///<summary>联系邮箱</summary>
            public const String F_Email = "F_Email";

            ///<summary>联系地址</summary>
            public const String F_Address = "F_Address";

            ///<summary>扩展分类标识</summary>
            public const String F_MarkName = "F_MarkName";

            ///<summary>状态</summary>
            public const String F_MarkStatus = "F_MarkStatus";

            ///<summary>说明信息</summary>
            public const String F_Info = "F_Info";

            ///<summary>排序</summary>
            public const String F_SortOrder = "F_SortOrder";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>添加人</summary>
            public const String F_AddUserId = "F_AddUserId";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>更新人</summary>
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
    }
}
