/*
 * Maps one row of the SqlServer table T_Product on the GalbeTra connection to an XCode entity that
 * implements IT_Product. Each column has a private field behind a property whose setter goes
 * through OnPropertyChanging and OnPropertyChanged, while the string indexer reads and writes the
 * same fields by column name without those hooks. The nested class _ resolves Field objects from
 * Meta.Table. FindByF_Id uses those fields and picks either an in-memory cache search or a
 * database query, depending on how many rows the table holds. Two navigation properties lazily
 * load the linked user and type records through their stored IDs, and each records its attempt in
 * Dirtys so the lookup runs once per instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t产品</summary>
    [Serializable]
    [DataObject]
    [Description("t产品")]
    [BindIndex("PK_T_Product", true, "F_Id")]
    [BindTable("T_Product", Description = "t产品", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Product : Entity<T_Product>, IT_Product
    {
        #region 对象操作
        
		#region 扩展属性
				/// <summary>
				/// Cached user record for F_UserId. It stays null until the getter below loads it
				/// or a caller assigns it, and nothing in this class clears it again.
				/// </summary>
				private T_User _T_User;
		public T_User T_User
		{
			// Loads at most once per instance. The lookup runs only while the cache is empty, this
			// product has a positive F_Id, and Dirtys holds no "T_User" key. The key is written
			// even when the lookup finds nothing, so a missing user is not queried again on later
			// reads.
			get
			{
				// F_Id > 0 tests this product's own ID, not F_UserId. A product that has no ID yet
				// returns null here without any lookup, even if F_UserId is already set.
				if(_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
					// Reads the backing field _F_UserId directly. After the first load, a later
					// change to F_UserId leaves this cached user as it is, because the Dirtys key
					// keeps the condition above false.
					_T_User = NewLife.GalbeTra.Entities.T_User.FindByF_Id(_F_UserId);
					  // Records that the lookup was tried. With the key present, a null result
					  // stays null on later reads instead of triggering the query again.
					  Dirtys["T_User"] = true;
				}
				return _T_User;
			}
			// Assigning replaces only the cache, and leaves F_UserId and Dirtys untouched.
			// Assigning null before the first read still lets the getter load the record.
			// Assigning null after a load makes the getter return null from then on.
			set { _T_User = value; }
		}
		/// <summary>类别</summary>
		private T_Type _T_Type;
		/// <summary>
		/// Same lazy pattern as T_User, keyed by "T_Type" in Dirtys and driven by the category ID
		/// F_TypeId.
		/// </summary>
		public T_Type T_Type
		{
			get
			{
				// The guard again checks this product's F_Id rather than F_TypeId. A new, unsaved
				// product therefore never loads its type here.
				if(_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
				{
					// Looks up the type by the stored _F_TypeId. The field is read directly, so
					// any veto logic in the F_TypeId setter has no effect on this call.
					_T_Type = NewLife.GalbeTra.Entities.T_Type.FindByF_Id(_F_TypeId);
					  // Without this marker, a product whose F_TypeId matches no type record would
					  // repeat the lookup on every read of T_Type.
					  Dirtys["T_Type"] = true;
				}
				return _T_Type;
			}
			// Setting the type by hand does not update F_TypeId. The two can disagree until the
			// caller sets both.
			set { _T_Type = value; }
		}
		#endregion
		#region 扩展查询

        /// <summary>根据标识查找</summary>
        /// <param name="f_id">标识</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Product FindByF_Id(Int32 f_id)
        {
            // Switches on table size. At 1000 or more rows, the product is fetched with a database
            // query on F_Id. Below that, the entity cache is searched in memory. For example, a
            // table of 999 rows is searched in the cache, and one of 1000 rows is queried in the
            // database.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);
			
			// Searches the cached entity list on the same F_Id field used by the query branch.
			// F_Id carries the unique PK_T_Product index, so both paths look for a single product
			// per ID.
			return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }	
		#endregion
		#endregion
		
		#region 扩展操作
        /// <summary>
        /// Builds the WHERE text for a keyword search. A null or empty key leaves the expression
        /// with no conditions. The return type is String, so the WhereExpression is turned into
        /// text through a conversion that WhereExpression itself must define.
        /// </summary>
        private static String SearchWhere(String key)
        {
            // WhereExpression重载&和|运算符，作为And和Or的替代
            var exp = new WhereExpression();
            // SearchWhereByKeys writes its conditions into exp.Builder. The conditions therefore
            // become part of exp before the conversion to text on return.
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
		#endregion

        #region 属性
        /// <summary>
        /// Primary key. DataObjectField marks it as key, identity and not nullable. FindByF_Id and
        /// both lazy getters rely on this value.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // Every column setter follows this pattern. OnPropertyChanging receives the new value,
            // and when it returns false the field keeps its old value and OnPropertyChanged is not
            // raised.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Category ID. It is declared not nullable and is the key the T_Type getter uses to load
        /// the related type.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>类别ID</summary>
        [DisplayName("类别ID")]
        [Description("类别ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "类别ID", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// String columns give their nvarchar length to DataObjectField as well, here 100
        /// characters for the serial number. Both attributes must change together if the column is
        /// resized.
        /// </summary>
        private String _F_SerialNumber;
        /// <summary>产品编号</summary>
        [DisplayName("产品编号")]
        [Description("产品编号")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_SerialNumber", "产品编号", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_SerialNumber
        {
            get { return _F_SerialNumber; }
            set { if (OnPropertyChanging("F_SerialNumber", value)) { _F_SerialNumber = value; OnPropertyChanged("F_SerialNumber"); } }
        }

        /// <summary>
        /// The product name is the only string column that DataObjectField marks as not nullable.
        /// </summary>
        private String _F_Name;
        /// <summary>产品名称</summary>
        [DisplayName("产品名称")]
        [Description("产品名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "F_Name", "产品名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_ShortName;
        /// <summary>产品简称</summary>
        [DisplayName("产品简称")]
        [Description("产品简称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(5, "F_ShortName", "产品简称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_ShortName
        {
            get { return _F_ShortName; }
            set { if (OnPropertyChanging("F_ShortName", value)) { _F_ShortName = value; OnPropertyChanged("F_ShortName"); } }
        }

        /// <summary>
        /// Prices, weight, point amounts and the discount are SQL float with precision 53, which is
        /// the 8-byte double width, so each maps to Double.
        /// </summary>
        private Double _F_MarketPrice;
        /// <summary>市场价格</summary>
        [DisplayName("市场价格")]
        [Description("市场价格")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(6, "F_MarketPrice", "市场价格", null, "float", 53, 0, false)]
        public virtual Double F_MarketPrice
        {
            get { return _F_MarketPrice; }
            set { if (OnPropertyChanging("F_MarketPrice", value)) { _F_MarketPrice = value; OnPropertyChanged("F_MarketPrice"); } }
        }

        private Double _F_ShopPrice;
        /// <summary>商城价格</summary>
        [DisplayName("商城价格")]
        [Description("商城价格")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(7, "F_ShopPrice", "商城价格", null, "float", 53, 0, false)]
        public virtual Double F_ShopPrice
        {
            get { return _F_ShopPrice; }
            set { if (OnPropertyChanging("F_ShopPrice", value)) { _F_ShopPrice = value; OnPropertyChanged("F_ShopPrice"); } }
        }

        private String _F_ShortInfo;
        /// <summary>简介</summary>
        [DisplayName("简介")]
        [Description("简介")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(8, "F_ShortInfo", "简介", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_ShortInfo
        {
            get { return _F_ShortInfo; }
            set { if (OnPropertyChanging("F_ShortInfo", value)) { _F_ShortInfo = value; OnPropertyChanged("F_ShortInfo"); } }
        }

        /// <summary>
        /// The detailed description is the widest text column, at nvarchar(1000). The short
        /// description, by comparison, allows 500 characters.
        /// </summary>
        private String _F_Info;
        /// <summary>详细介绍</summary>
        [DisplayName("详细介绍")]
        [Description("详细介绍")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(9, "F_Info", "详细介绍", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private Double _F_Weight;
        /// <summary>商品重量</summary>
        [DisplayName("商品重量")]
        [Description("商品重量")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(10, "F_Weight", "商品重量", null, "float", 53, 0, false)]
        public virtual Double F_Weight
        {
            get { return _F_Weight; }
            set { if (OnPropertyChanging("F_Weight", value)) { _F_Weight = value; OnPropertyChanged("F_Weight"); } }
        }

        /// <summary>
        /// Flags are bit columns with precision 1 mapped to Boolean. This one and the following
        /// removal reason are both nullable in DataObjectField.
        /// </summary>
        private Boolean _F_IsOnSell;
        /// <summary>是否上架</summary>
        [DisplayName("是否上架")]
        [Description("是否上架")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(11, "F_IsOnSell", "是否上架", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsOnSell
        {
            get { return _F_IsOnSell; }
            set { if (OnPropertyChanging("F_IsOnSell", value)) { _F_IsOnSell = value; OnPropertyChanged("F_IsOnSell"); } }
        }

        private String _F_UnSellReason;
        /// <summary>下架原因</summary>
        [DisplayName("下架原因")]
        [Description("下架原因")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(12, "F_UnSellReason", "下架原因", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_UnSellReason
        {
            get { return _F_UnSellReason; }
            set { if (OnPropertyChanging("F_UnSellReason", value)) { _F_UnSellReason = value; OnPropertyChanged("F_UnSellReason"); } }
        }

        private String _F_Unit;
        /// <summary>单位</summary>
        [DisplayName("单位")]
        [Description("单位")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(13, "F_Unit", "单位", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Unit
        {
            get { return _F_Unit; }
            set { if (OnPropertyChanging("F_Unit", value)) { _F_Unit = value; OnPropertyChanged("F_Unit"); } }
        }

        /// <summary>
        /// Brand ID is a plain Int32. Unlike F_TypeId and F_UserId, no navigation property in this
        /// class loads the brand record from it.
        /// </summary>
        private Int32 _F_BrandId;
        /// <summary>品牌ID</summary>
        [DisplayName("品牌ID")]
        [Description("品牌ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(14, "F_BrandId", "品牌ID", null, "int", 10, 0, false)]
        public virtual Int32 F_BrandId
        {
            get { return _F_BrandId; }
            set { if (OnPropertyChanging("F_BrandId", value)) { _F_BrandId = value; OnPropertyChanged("F_BrandId"); } }
        }

        private String _F_Logo;
        /// <summary>默认图片</summary>
        [DisplayName("默认图片")]
        [Description("默认图片")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(15, "F_Logo", "默认图片", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private String _F_SeoTitle;
        /// <summary>Seo标题</summary>
        [DisplayName("Seo标题")]
        [Description("Seo标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(16, "F_SeoTitle", "Seo标题", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>Seo关键字</summary>
        [DisplayName("Seo关键字")]
        [Description("Seo关键字")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(17, "F_SeoKeyWord", "Seo关键字", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDiscription;
        /// <summary>Seo描述</summary>
        [DisplayName("Seo描述")]
        [Description("Seo描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(18, "F_SeoDiscription", "Seo描述", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDiscription
        {
            get { return _F_SeoDiscription; }
            set { if (OnPropertyChanging("F_SeoDiscription", value)) { _F_SeoDiscription = value; OnPropertyChanged("F_SeoDiscription"); } }
        }

        /// <summary>
        /// The counters from F_CommentNum to F_StarLevel are nullable int columns. This class only
        /// stores their values, and never changes them itself.
        /// </summary>
        private Int32 _F_CommentNum;
        /// <summary>评论数量</summary>
        [DisplayName("评论数量")]
        [Description("评论数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(19, "F_CommentNum", "评论数量", null, "int", 10, 0, false)]
        public virtual Int32 F_CommentNum
        {
            get { return _F_CommentNum; }
            set { if (OnPropertyChanging("F_CommentNum", value)) { _F_CommentNum = value; OnPropertyChanged("F_CommentNum"); } }
        }

        private Int32 _F_ViewNum;
        /// <summary>查看数量</summary>
        [DisplayName("查看数量")]
        [Description("查看数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(20, "F_ViewNum", "查看数量", null, "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_HouseNum;
        /// <summary>收藏数量</summary>
        [DisplayName("收藏数量")]
        [Description("收藏数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(21, "F_HouseNum", "收藏数量", null, "int", 10, 0, false)]
        public virtual Int32 F_HouseNum
        {
            get { return _F_HouseNum; }
            set { if (OnPropertyChanging("F_HouseNum", value)) { _F_HouseNum = value; OnPropertyChanged("F_HouseNum"); } }
        }

        private Int32 _F_BuyNum;
        /// <summary>购买数量</summary>
        [DisplayName("购买数量")]
        [Description("购买数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(22, "F_BuyNum", "购买数量", null, "int", 10, 0, false)]
        public virtual Int32 F_BuyNum
        {
            get { return _F_BuyNum; }
            set { if (OnPropertyChanging("F_BuyNum", value)) { _F_BuyNum = value; OnPropertyChanged("F_BuyNum"); } }
        }

        private Int32 _F_StarLevel;
        /// <summary>星级</summary>
        [DisplayName("星级")]
        [Description("星级")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(23, "F_StarLevel", "星级", null, "int", 10, 0, false)]
        public virtual Int32 F_StarLevel
        {
            get { return _F_StarLevel; }
            set { if (OnPropertyChanging("F_StarLevel", value)) { _F_StarLevel = value; OnPropertyChanged("F_StarLevel"); } }
        }

        /// <summary>
        /// Deletion flag. It is stored as an ordinary nullable bit, and FindByF_Id does not filter
        /// on it, so products flagged this way are still returned by ID.
        /// </summary>
        private Boolean _F_IsDel;
        /// <summary>是否删除</summary>
        [DisplayName("是否删除")]
        [Description("是否删除")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(24, "F_IsDel", "是否删除", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsDel
        {
            get { return _F_IsDel; }
            set { if (OnPropertyChanging("F_IsDel", value)) { _F_IsDel = value; OnPropertyChanged("F_IsDel"); } }
        }

        private Boolean _F_IsVirtual;
        /// <summary>是否虚拟商品</summary>
        [DisplayName("是否虚拟商品")]
        [Description("是否虚拟商品")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(25, "F_IsVirtual", "是否虚拟商品", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsVirtual
        {
            get { return _F_IsVirtual; }
            set { if (OnPropertyChanging("F_IsVirtual", value)) { _F_IsVirtual = value; OnPropertyChanged("F_IsVirtual"); } }
        }

        private Boolean _F_IsFittings;
        /// <summary>是否配件商品</summary>
        [DisplayName("是否配件商品")]
        [Description("是否配件商品")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(26, "F_IsFittings", "是否配件商品", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFittings
        {
            get { return _F_IsFittings; }
            set { if (OnPropertyChanging("F_IsFittings", value)) { _F_IsFittings = value; OnPropertyChanged("F_IsFittings"); } }
        }

        private Boolean _F_IsIntegralProduct;
        /// <summary>是否积分换购商品</summary>
        [DisplayName("是否积分换购商品")]
        [Description("是否积分换购商品")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(27, "F_IsIntegralProduct", "是否积分换购商品", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsIntegralProduct
        {
            get { return _F_IsIntegralProduct; }
            set { if (OnPropertyChanging("F_IsIntegralProduct", value)) { _F_IsIntegralProduct = value; OnPropertyChanged("F_IsIntegralProduct"); } }
        }

        /// <summary>
        /// The exchange amounts F_IntegralNum and F_IntegralPrice are doubles. No code in this
        /// class ties them to F_IsIntegralProduct.
        /// </summary>
        private Double _F_IntegralNum;
        /// <summary>换购积分数量</summary>
        [DisplayName("换购积分数量")]
        [Description("换购积分数量")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(28, "F_IntegralNum", "换购积分数量", null, "float", 53, 0, false)]
        public virtual Double F_IntegralNum
        {
            get { return _F_IntegralNum; }
            set { if (OnPropertyChanging("F_IntegralNum", value)) { _F_IntegralNum = value; OnPropertyChanged("F_IntegralNum"); } }
        }

        private Double _F_IntegralPrice;
        /// <summary>换购价格</summary>
        [DisplayName("换购价格")]
        [Description("换购价格")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(29, "F_IntegralPrice", "换购价格", null, "float", 53, 0, false)]
        public virtual Double F_IntegralPrice
        {
            get { return _F_IntegralPrice; }
            set { if (OnPropertyChanging("F_IntegralPrice", value)) { _F_IntegralPrice = value; OnPropertyChanged("F_IntegralPrice"); } }
        }

        /// <summary>
        /// Declared not nullable, as are F_IsNew, F_IsRecommend, F_IsSpecial, F_IsHot and
        /// F_IsAutoMemberPrice. Most other flags here are nullable.
        /// </summary>
        private Boolean _F_IsStoreWarn;
        /// <summary>库存是否警告</summary>
        [DisplayName("库存是否警告")]
        [Description("库存是否警告")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(30, "F_IsStoreWarn", "库存是否警告", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsStoreWarn
        {
            get { return _F_IsStoreWarn; }
            set { if (OnPropertyChanging("F_IsStoreWarn", value)) { _F_IsStoreWarn = value; OnPropertyChanged("F_IsStoreWarn"); } }
        }

        /// <summary>
        /// The warning threshold and the stock count are separate int columns. Nothing in this
        /// class compares them or sets F_IsStoreWarn from them.
        /// </summary>
        private Int32 _F_WarnStoreNum;
        /// <summary>警告时的商品数量</summary>
        [DisplayName("警告时的商品数量")]
        [Description("警告时的商品数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(31, "F_WarnStoreNum", "警告时的商品数量", null, "int", 10, 0, false)]
        public virtual Int32 F_WarnStoreNum
        {
            get { return _F_WarnStoreNum; }
            set { if (OnPropertyChanging("F_WarnStoreNum", value)) { _F_WarnStoreNum = value; OnPropertyChanged("F_WarnStoreNum"); } }
        }

        private Int32 _F_StoreNum;
        /// <summary>库存数量</summary>
        [DisplayName("库存数量")]
        [Description("库存数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(32, "F_StoreNum", "库存数量", null, "int", 10, 0, false)]
        public virtual Int32 F_StoreNum
        {
            get { return _F_StoreNum; }
            set { if (OnPropertyChanging("F_StoreNum", value)) { _F_StoreNum = value; OnPropertyChanged("F_StoreNum"); } }
        }

        private String _F_StoreAddress;
        /// <summary>商品存放位置</summary>
        [DisplayName("商品存放位置")]
        [Description("商品存放位置")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(33, "F_StoreAddress", "商品存放位置", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_StoreAddress
        {
            get { return _F_StoreAddress; }
            set { if (OnPropertyChanging("F_StoreAddress", value)) { _F_StoreAddress = value; OnPropertyChanged("F_StoreAddress"); } }
        }

        private Double _F_PresentIntegral;
        /// <summary>赠送积分</summary>
        [DisplayName("赠送积分")]
        [Description("赠送积分")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(34, "F_PresentIntegral", "赠送积分", null, "float", 53, 0, false)]
        public virtual Double F_PresentIntegral
        {
            get { return _F_PresentIntegral; }
            set { if (OnPropertyChanging("F_PresentIntegral", value)) { _F_PresentIntegral = value; OnPropertyChanged("F_PresentIntegral"); } }
        }

        private Boolean _F_IsNew;
        /// <summary>是否新品</summary>
        [DisplayName("是否新品")]
        [Description("是否新品")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(35, "F_IsNew", "是否新品", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsNew
        {
            get { return _F_IsNew; }
            set { if (OnPropertyChanging("F_IsNew", value)) { _F_IsNew = value; OnPropertyChanged("F_IsNew"); } }
        }

        private Boolean _F_IsRecommend;
        /// <summary>是否推荐</summary>
        [DisplayName("是否推荐")]
        [Description("是否推荐")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(36, "F_IsRecommend", "是否推荐", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsRecommend
        {
            get { return _F_IsRecommend; }
            set { if (OnPropertyChanging("F_IsRecommend", value)) { _F_IsRecommend = value; OnPropertyChanged("F_IsRecommend"); } }
        }

        private Boolean _F_IsSpecial;
        /// <summary>是否特价商品</summary>
        [DisplayName("是否特价商品")]
        [Description("是否特价商品")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(37, "F_IsSpecial", "是否特价商品", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSpecial
        {
            get { return _F_IsSpecial; }
            set { if (OnPropertyChanging("F_IsSpecial", value)) { _F_IsSpecial = value; OnPropertyChanged("F_IsSpecial"); } }
        }

        private Boolean _F_IsHot;
        /// <summary>是否热点商品</summary>
        [DisplayName("是否热点商品")]
        [Description("是否热点商品")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(38, "F_IsHot", "是否热点商品", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsHot
        {
            get { return _F_IsHot; }
            set { if (OnPropertyChanging("F_IsHot", value)) { _F_IsHot = value; OnPropertyChanged("F_IsHot"); } }
        }

        private Int32 _F_StartNum;
        /// <summary>起购数量</summary>
        [DisplayName("起购数量")]
        [Description("起购数量")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(39, "F_StartNum", "起购数量", null, "int", 10, 0, false)]
        public virtual Int32 F_StartNum
        {
            get { return _F_StartNum; }
            set { if (OnPropertyChanging("F_StartNum", value)) { _F_StartNum = value; OnPropertyChanged("F_StartNum"); } }
        }

        /// <summary>
        /// Tag text is limited to 50 characters, like the unit, the removal reason and the storage
        /// location.
        /// </summary>
        private String _F_Tag;
        /// <summary>标签</summary>
        [DisplayName("标签")]
        [Description("标签")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(40, "F_Tag", "标签", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Tag
        {
            get { return _F_Tag; }
            set { if (OnPropertyChanging("F_Tag", value)) { _F_Tag = value; OnPropertyChanged("F_Tag"); } }
        }

        private Boolean _F_IsAutoMemberPrice;
        /// <summary>是否自动计算等级会员价格</summary>
        [DisplayName("是否自动计算等级会员价格")]
        [Description("是否自动计算等级会员价格")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(41, "F_IsAutoMemberPrice", "是否自动计算等级会员价格", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsAutoMemberPrice
        {
            get { return _F_IsAutoMemberPrice; }
            set { if (OnPropertyChanging("F_IsAutoMemberPrice", value)) { _F_IsAutoMemberPrice = value; OnPropertyChanged("F_IsAutoMemberPrice"); } }
        }

        /// <summary>
        /// SQL Server datetime with precision 23 and scale 3, declared not nullable. The same holds
        /// for F_Date below.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>修改日期</summary>
        [DisplayName("修改日期")]
        [Description("修改日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(42, "F_UpdateDate", "修改日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        private DateTime _F_Date;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(43, "F_Date", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_Date
        {
            get { return _F_Date; }
            set { if (OnPropertyChanging("F_Date", value)) { _F_Date = value; OnPropertyChanged("F_Date"); } }
        }

        /// <summary>
        /// Supplier ID is stored as a number only. No navigation property in this class loads the
        /// supplier record.
        /// </summary>
        private Int32 _F_SupplyId;
        /// <summary>供应商ID</summary>
        [DisplayName("供应商ID")]
        [Description("供应商ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(44, "F_SupplyId", "供应商ID", null, "int", 10, 0, false)]
        public virtual Int32 F_SupplyId
        {
            get { return _F_SupplyId; }
            set { if (OnPropertyChanging("F_SupplyId", value)) { _F_SupplyId = value; OnPropertyChanged("F_SupplyId"); } }
        }

        private Double _F_DiscountNum;
        /// <summary>优惠金额</summary>
        [DisplayName("优惠金额")]
        [Description("优惠金额")]
        [DataObjectField(false, false, true, 53)]
        [BindColumn(45, "F_DiscountNum", "优惠金额", null, "float", 53, 0, false)]
        public virtual Double F_DiscountNum
        {
            get { return _F_DiscountNum; }
            set { if (OnPropertyChanging("F_DiscountNum", value)) { _F_DiscountNum = value; OnPropertyChanged("F_DiscountNum"); } }
        }

        /// <summary>
        /// Creator ID. The T_User getter loads the matching user from it. It is nullable in
        /// DataObjectField, unlike the category ID.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(46, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the private fields directly, so value types come back boxed. For example,
            // F_StoreNum yields a boxed Int32 that the caller must cast or convert.
            get
            {
                // Names are matched exactly and case-sensitively against the column names. A name
                // such as "f_id" does not match and goes to the base indexer.
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_TypeId": return _F_TypeId;
                    case "F_SerialNumber": return _F_SerialNumber;
                    case "F_Name": return _F_Name;
                    case "F_ShortName": return _F_ShortName;
                    case "F_MarketPrice": return _F_MarketPrice;
                    case "F_ShopPrice": return _F_ShopPrice;
                    case "F_ShortInfo": return _F_ShortInfo;
                    case "F_Info": return _F_Info;
                    case "F_Weight": return _F_Weight;
                    case "F_IsOnSell": return _F_IsOnSell;
                    case "F_UnSellReason": return _F_UnSellReason;
                    case "F_Unit": return _F_Unit;
                    case "F_BrandId": return _F_BrandId;
                    case "F_Logo": return _F_Logo;
                    case "F_SeoTitle": return _F_SeoTitle;
                    case "F_SeoKeyWord": return _F_SeoKeyWord;
                    case "F_SeoDiscription": return _F_SeoDiscription;
                    case "F_CommentNum": return _F_CommentNum;
                    case "F_ViewNum": return _F_ViewNum;
                    case "F_HouseNum": return _F_HouseNum;
                    case "F_BuyNum": return _F_BuyNum;
                    case "F_StarLevel": return _F_StarLevel;
                    case "F_IsDel": return _F_IsDel;
                    case "F_IsVirtual": return _F_IsVirtual;
                    case "F_IsFittings": return _F_IsFittings;
                    case "F_IsIntegralProduct": return _F_IsIntegralProduct;
                    case "F_IntegralNum": return _F_IntegralNum;
                    case "F_IntegralPrice": return _F_IntegralPrice;
                    case "F_IsStoreWarn": return _F_IsStoreWarn;
                    case "F_WarnStoreNum": return _F_WarnStoreNum;
                    case "F_StoreNum": return _F_StoreNum;
                    case "F_StoreAddress": return _F_StoreAddress;
                    case "F_PresentIntegral": return _F_PresentIntegral;
                    case "F_IsNew": return _F_IsNew;
                    case "F_IsRecommend": return _F_IsRecommend;
                    case "F_IsSpecial": return _F_IsSpecial;
                    case "F_IsHot": return _F_IsHot;
                    case "F_StartNum": return _F_StartNum;
                    case "F_Tag": return _F_Tag;
                    case "F_IsAutoMemberPrice": return _F_IsAutoMemberPrice;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_Date": return _F_Date;
                    case "F_SupplyId": return _F_SupplyId;
                    case "F_DiscountNum": return _F_DiscountNum;
                    case "F_UserId": return _F_UserId;
                    // Any name that is not one of the listed columns, including the T_User and
                    // T_Type navigation properties, is handed to the entity base class.
                    default: return base[name];
                }
            }
            // Writes the backing fields without calling OnPropertyChanging or OnPropertyChanged. A
            // value set by name therefore cannot be vetoed and raises no change notification,
            // unlike the typed properties.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 accepts boxed numbers and numeric strings, so "12" becomes
                    // 12. A double is rounded to the nearest even integer, so 12.5 becomes 12 and
                    // 13.5 becomes 14. Text such as "abc" throws before the field is written.
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    // Convert.ToString formats non-string values with the current culture. A boxed
                    // double 1.5 may therefore be stored as "1,5" on a machine that uses comma
                    // decimals.
                    case "F_SerialNumber": _F_SerialNumber = Convert.ToString(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_ShortName": _F_ShortName = Convert.ToString(value); break;
                    // Numeric strings are parsed with the current culture's number format. "19.9"
                    // gives 19.9 on a machine that uses point decimals, but may fail or give
                    // another value on one that uses comma decimals.
                    case "F_MarketPrice": _F_MarketPrice = Convert.ToDouble(value); break;
                    case "F_ShopPrice": _F_ShopPrice = Convert.ToDouble(value); break;
                    case "F_ShortInfo": _F_ShortInfo = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_Weight": _F_Weight = Convert.ToDouble(value); break;
                    // Convert.ToBoolean treats a nonzero number as true and accepts the strings
                    // "True" and "False" in any case. The string "1" throws FormatException
                    // instead of becoming true.
                    case "F_IsOnSell": _F_IsOnSell = Convert.ToBoolean(value); break;
                    case "F_UnSellReason": _F_UnSellReason = Convert.ToString(value); break;
                    case "F_Unit": _F_Unit = Convert.ToString(value); break;
                    case "F_BrandId": _F_BrandId = Convert.ToInt32(value); break;
                    case "F_Logo": _F_Logo = Convert.ToString(value); break;
                    case "F_SeoTitle": _F_SeoTitle = Convert.ToString(value); break;
                    case "F_SeoKeyWord": _F_SeoKeyWord = Convert.ToString(value); break;
                    case "F_SeoDiscription": _F_SeoDiscription = Convert.ToString(value); break;
                    case "F_CommentNum": _F_CommentNum = Convert.ToInt32(value); break;
                    case "F_ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "F_HouseNum": _F_HouseNum = Convert.ToInt32(value); break;
                    case "F_BuyNum": _F_BuyNum = Convert.ToInt32(value); break;
                    case "F_StarLevel": _F_StarLevel = Convert.ToInt32(value); break;
                    // Boolean columns such as F_IsDel get the same conversion rules. A null value
                    // becomes false, so clearing a flag by name with null turns it off.
                    case "F_IsDel": _F_IsDel = Convert.ToBoolean(value); break;
                    case "F_IsVirtual": _F_IsVirtual = Convert.ToBoolean(value); break;
                    case "F_IsFittings": _F_IsFittings = Convert.ToBoolean(value); break;
                    case "F_IsIntegralProduct": _F_IsIntegralProduct = Convert.ToBoolean(value); break;
                    case "F_IntegralNum": _F_IntegralNum = Convert.ToDouble(value); break;
                    case "F_IntegralPrice": _F_IntegralPrice = Convert.ToDouble(value); break;
                    case "F_IsStoreWarn": _F_IsStoreWarn = Convert.ToBoolean(value); break;
                    case "F_WarnStoreNum": _F_WarnStoreNum = Convert.ToInt32(value); break;
                    // Null converts to 0 here. Setting the stock count by name with null therefore
                    // stores zero rather than leaving the old count.
                    case "F_StoreNum": _F_StoreNum = Convert.ToInt32(value); break;
                    case "F_StoreAddress": _F_StoreAddress = Convert.ToString(value); break;
                    case "F_PresentIntegral": _F_PresentIntegral = Convert.ToDouble(value); break;
                    case "F_IsNew": _F_IsNew = Convert.ToBoolean(value); break;
                    case "F_IsRecommend": _F_IsRecommend = Convert.ToBoolean(value); break;
                    case "F_IsSpecial": _F_IsSpecial = Convert.ToBoolean(value); break;
                    case "F_IsHot": _F_IsHot = Convert.ToBoolean(value); break;
                    case "F_StartNum": _F_StartNum = Convert.ToInt32(value); break;
                    case "F_Tag": _F_Tag = Convert.ToString(value); break;
                    case "F_IsAutoMemberPrice": _F_IsAutoMemberPrice = Convert.ToBoolean(value); break;
                    // Convert.ToDateTime parses strings with the current culture. Null gives
                    // DateTime.MinValue, which is earlier than the smallest value a SQL Server
                    // datetime column can hold.
                    case "F_UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_Date": _F_Date = Convert.ToDateTime(value); break;
                    case "F_SupplyId": _F_SupplyId = Convert.ToInt32(value); break;
                    case "F_DiscountNum": _F_DiscountNum = Convert.ToDouble(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    // Names outside the column list are passed to the base indexer with the
                    // original, unconverted value.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t产品字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>类别ID</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            ///<summary>产品编号</summary>
            public static readonly Field F_SerialNumber = FindByName("F_SerialNumber");

            ///<summary>产品名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>产品简称</summary>
            public static readonly Field F_ShortName = FindByName("F_ShortName");

            ///<summary>市场价格</summary>
            public static readonly Field F_MarketPrice = FindByName("F_MarketPrice");

            ///<summary>商城价格</summary>
            public static readonly Field F_ShopPrice = FindByName("F_ShopPrice");

            ///<summary>简介</summary>
            public static readonly Field F_ShortInfo = FindByName("F_ShortInfo");

            ///<summary>详细介绍</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>商品重量</summary>
            public static readonly Field F_Weight = FindByName("F_Weight");

            ///<summary>是否上架</summary>
            public static readonly Field F_IsOnSell = FindByName("F_IsOnSell");

            ///<summary>下架原因</summary>
            public static readonly Field F_UnSellReason = FindByName("F_UnSellReason");

            ///<summary>单位</summary>
            public static readonly Field F_Unit = FindByName("F_Unit");

            ///<summary>品牌ID</summary>
            public static readonly Field F_BrandId = FindByName("F_BrandId");

            ///<summary>默认图片</summary>
            public static readonly Field F_Logo = FindByName("F_Logo");

            ///<summary>Seo标题</summary>
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");

            ///<summary>Seo关键字</summary>
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");

            ///<summary>Seo描述</summary>
            public static readonly Field F_SeoDiscription = FindByName("F_SeoDiscription");

            ///<summary>评论数量</summary>
            public static readonly Field F_CommentNum = FindByName("F_CommentNum");

            ///<summary>查看数量</summary>
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");

            ///<summary>收藏数量</summary>
            public static readonly Field F_HouseNum = FindByName("F_HouseNum");

            ///<summary>购买数量</summary>
            public static readonly Field F_BuyNum = FindByName("F_BuyNum");

            ///<summary>星级</summary>
            public static readonly Field F_StarLevel = FindByName("F_StarLevel");

            ///<summary>是否删除</summary>
            public static readonly Field F_IsDel = FindByName("F_IsDel");

            ///<summary>是否虚拟商品</summary>
            public static readonly Field F_IsVirtual = FindByName("F_IsVirtual");

            ///<summary>是否配件商品</summary>
            public static readonly Field F_IsFittings = FindByName("F_IsFittings");

            ///<summary>是否积分换购商品</summary>
            public static readonly Field F_IsIntegralProduct = FindByName("F_IsIntegralProduct");

            ///<summary>换购积分数量</summary>
            public static readonly Field F_IntegralNum = FindByName("F_IntegralNum");

            ///<summary>换购价格</summary>
            public static readonly Field F_IntegralPrice = FindByName("F_IntegralPrice");

            ///<summary>库存是否警告</summary>
            public static readonly Field F_IsStoreWarn = FindByName("F_IsStoreWarn");

            ///<summary>警告时的商品数量</summary>
            public static readonly Field F_WarnStoreNum = FindByName("F_WarnStoreNum");

            ///<summary>库存数量</summary>
            public static readonly Field F_StoreNum = FindByName("F_StoreNum");

            ///<summary>商品存放位置</summary>
            public static readonly Field F_StoreAddress = FindByName("F_StoreAddress");

            ///<summary>赠送积分</summary>
            public static readonly Field F_PresentIntegral = FindByName("F_PresentIntegral");

            ///<summary>是否新品</summary>
            public static readonly Field F_IsNew = FindByName("F_IsNew");

            ///<summary>是否推荐</summary>
            public static readonly Field F_IsRecommend = FindByName("F_IsRecommend");

            ///<summary>是否特价商品</summary>
            public static readonly Field F_IsSpecial = FindByName("F_IsSpecial");

            ///<summary>是否热点商品</summary>
            public static readonly Field F_IsHot = FindByName("F_IsHot");

            ///<summary>起购数量</summary>
            public static readonly Field F_StartNum = FindByName("F_StartNum");

            ///<summary>标签</summary>
            public static readonly Field F_Tag = FindByName("F_Tag");

            ///<summary>是否自动计算等级会员价格</summary>
            public static readonly Field F_IsAutoMemberPrice = FindByName("F_IsAutoMemberPrice");

            ///<summary>修改日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            ///<summary>添加日期</summary>
            public static readonly Field F_Date = FindByName("F_Date");

            ///<summary>供应商ID</summary>
            public static readonly Field F_SupplyId = FindByName("F_SupplyId");

            ///<summary>优惠金额</summary>
            public static readonly Field F_DiscountNum = FindByName("F_DiscountNum");

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Runs once for each static Field in _, when the class is first used. It looks up the
            /// column by its exact name in Meta.Table, so these strings must stay equal to the
            /// BindColumn names, such as the "F_Id" that FindByF_Id uses as _.F_Id.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
