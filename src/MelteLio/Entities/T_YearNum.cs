/*
 * T_YearNum is an XCode entity bound to the T_YearNum table of the MelteLio connection, which is
 * declared as an Access database. Its property setters send every change through
 * OnPropertyChanging and OnPropertyChanged. The string indexer reads and writes fields by column
 * name without going through the base class. T_User and T_Type load related rows on first read,
 * using F_UserId and F_TypeId. GetItemList turns filtered rows into MVC drop-down items.
 * FindByF_Id reads either from the database or from the entity cache, depending on how many rows
 * the table holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Xml.Serialization;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web.Mvc;
namespace MelteLio.Entities
{
    /// <summary>年制管理</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_YearNum", true, "F_Id")]
    [BindTable("T_YearNum", Description = "", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public class T_YearNum : Entity<T_YearNum>, IT_YearNum
    {
        #region Extended Properties
        /// <summary>
        /// These hold the related entities for the T_User and T_Type properties. They stay null
        /// until a getter loads them or a setter assigns them.
        /// </summary>
        T_User _T_User;
        T_Type _T_Type;
        #endregion
        #region 属性
        /// <summary>
        /// This is the backing field for the primary key. DataObjectField(true, true, false, 10)
        /// marks it as a non-nullable identity key, so a new unsaved entity keeps 0 until the
        /// database assigns a value.
        /// </summary>
        private Int32 _F_Id;
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // If OnPropertyChanging returns false, the field keeps its old value and no change
            // notification is raised. Every property setter in this class follows the same
            // pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// This holds the foreign key that the T_Type property uses to look up its related row.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private String _F_Name;
        /// <summary>学制名称</summary>
        [DisplayName("学制名称")]
        [Description("学制名称")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(3, "F_Name", "学制名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        /// <summary>
        /// This stores a plain integer count. No range check is applied here, and Valid adds none
        /// either.
        /// </summary>
        private Int32 _F_Value;
        /// <summary>包含年份</summary>
        [DisplayName("包含年份")]
        [Description("包含年份")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_Value", "包含年份", null, "int", 10, 0, false)]
        public virtual Int32 F_Value
        {
            get { return _F_Value; }
            set { if (OnPropertyChanging("F_Value", value)) { _F_Value = value; OnPropertyChanged("F_Value"); } }
        }

        private Boolean _F_IsUse;
        /// <summary>是否使用</summary>
        [DisplayName("是否使用")]
        [Description("是否使用")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(5, "F_IsUse", "是否使用", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsUse
        {
            get { return _F_IsUse; }
            set { if (OnPropertyChanging("F_IsUse", value)) { _F_IsUse = value; OnPropertyChanged("F_IsUse"); } }
        }

        /// <summary>
        /// This flag is independent of F_IsUse. Nothing in this class keeps it unique across rows.
        /// </summary>
        private Boolean _F_IsSystem;
        /// <summary>是否默认年制</summary>
        [DisplayName("是否默认年制")]
        [Description("是否默认年制")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsSystem", "是否默认年制", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsSystem
        {
            get { return _F_IsSystem; }
            set { if (OnPropertyChanging("F_IsSystem", value)) { _F_IsSystem = value; OnPropertyChanged("F_IsSystem"); } }
        }

        /// <summary>
        /// This text column is the only declared-nullable field apart from the F_Bak columns. Its
        /// length is int.MaxValue, which is how an unbounded text column is expressed.
        /// </summary>
        private String _F_Info;
        /// <summary>年制说明</summary>
        [DisplayName("年制说明")]
        [Description("年制说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(7, "F_Info", "年制说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(9, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// This holds the foreign key that the T_User property uses to look up its related row.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private String _F_Bak1;
        /// <summary>备份信息</summary>
        [DisplayName("备份信息")]
        [Description("备份信息")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak1", "备份信息", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        /// <summary>备份信息</summary>
        [DisplayName("备份信息")]
        [Description("备份信息")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak2", "备份信息", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        /// <summary>备份信息</summary>
        [DisplayName("备份信息")]
        [Description("备份信息")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak3", "备份信息", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        /// <summary>备份信息</summary>
        [DisplayName("备份信息")]
        [Description("备份信息")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak4", "备份信息", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        /// <summary>备份信息</summary>
        [DisplayName("备份信息")]
        [Description("备份信息")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(15, "F_Bak5", "备份信息", null, "text", 0, 0, false)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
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
            get
            {
                // Names are matched case-sensitively against the constants in __. Any other name,
                // including a differently cased column name, goes to the base indexer.
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_Name : return _F_Name;
                    case __.F_Value : return _F_Value;
                    case __.F_IsUse : return _F_IsUse;
                    case __.F_IsSystem : return _F_IsSystem;
                    case __.F_Info : return _F_Info;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_UpdateDate : return _F_UpdateDate;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    default: return base[name];
                }
            }
            set
            {
                // Writes here assign the backing fields directly and skip
                // OnPropertyChanging/OnPropertyChanged, so no change is recorded through the
                // property path. Convert turns null into 0, false, DateTime.MinValue or an empty
                // string. A string that cannot be parsed, such as "abc" for F_Id, throws
                // FormatException.
                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Value : _F_Value = Convert.ToInt32(value); break;
                    case __.F_IsUse : _F_IsUse = Convert.ToBoolean(value); break;
                    case __.F_IsSystem : _F_IsSystem = Convert.ToBoolean(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId : _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1 : _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2 : _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3 : _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4 : _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5 : _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 验证
        /// <summary>验证数据</summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // This only delegates to the base check. Field-level rules for this table would be
            // added before or after this call.
            base.Valid(isNew);
        }
        #endregion

        #region 关联映射
        /// <summary>T_User</summary>
        public T_User T_User 
        { 
            get 
            {
                // The cached value is returned without a query when any of three things holds: the
                // entity has no key yet (F_Id <= 0), a user is already loaded, or a lookup was
                // already tried. The Dirtys marker stops a missing row from being queried again.
                // For example, if F_UserId is 7 and no user 7 exists, the first read queries and
                // stores null, and later reads return null at once.
                if (F_Id <= 0 || _T_User != null || Dirtys.ContainsKey("T_User")) return _T_User;
                // The lookup uses the current _F_UserId. If F_UserId changes after this load, the
                // cached user is not refreshed.
                _T_User = T_User.FindByF_Id(_F_UserId);
				Dirtys["T_User"] = true;
                return _T_User;
            }
            // Assigning here replaces only the cached object. It does not update F_UserId and does
            // not set the Dirtys marker.
            set { _T_User = value; }
        }

        /// <summary>T_Type</summary>
        public T_Type T_Type 
        { 
            get 
            {
                // This uses the same guard as T_User. Loading stops for unsaved entities, for an
                // already cached type, and after a first lookup, even one that found nothing.
                if (F_Id <= 0 || _T_Type != null || Dirtys.ContainsKey("T_Type")) return _T_Type;
                _T_Type = T_Type.FindByF_Id(_F_TypeId);
				Dirtys["T_Type"] = true;
                return _T_Type;
            }
            // Only the cached type changes here. F_TypeId stays as it was.
            set { _T_Type = value; }
        }
        #endregion

        #region Get/Set
         
		/// <summary>
		/// 获取学制年限下拉框的项目列表
		/// </summary>
		/// <param name="name">缺省列表项的名称，如果名称为空则不加载缺省项目到列表中</param>
		/// <param name="useInfo">要加载的类型，(所有,已启用,未启用)</param>
		/// <returns></returns>
		public static List<SelectListItem> GetItemList( string name, string useInfo )
		{
			var list = new List<SelectListItem>();
			
			string sqlWhere = "";
			// useInfo is trimmed and lowercased, so " True " selects only rows where f_isuse = 1.
			// Any value other than "true" or "false", including "all", leaves the query
			// unfiltered. A null useInfo throws before any query runs.
			switch( useInfo.Trim().ToLower() )
			{
				case "all":
					break;
				case "true":
					sqlWhere = " where f_isuse=1 ";
					break;
				case "false":
					sqlWhere = " where f_isuse=0 ";
					break;
				default:break;
			}
			// The where clause is joined onto a literal SELECT and passed as whole SQL to FindAll.
			// Rows come back in whatever order the database returns.
			var sqlResult = FindAll( "select * from t_yearnum " + sqlWhere );
			// A blank or whitespace-only name adds no default entry, while a null name throws. The
			// default entry's value is the literal "all", which callers can tell apart from any
			// numeric F_Id.
			if( name.Trim() != "" )
			{
				var defaultlist = new SelectListItem();
				defaultlist.Text = name;
				defaultlist.Value = "all";
				list.Add( defaultlist );
			}
			// Each row becomes one item with F_Name as its text and F_Id as its value text. For
			// example, a row with F_Id 3 and F_Name "三年制" yields Text "三年制" and Value "3", placed
			// after the optional default entry.
			for( int i =0 ;i < sqlResult.Count ;i++ )
			{
				var item = new SelectListItem();
				item.Text = sqlResult[i].F_Name;
				item.Value = sqlResult[i].F_Id.ToString();
				list.Add( item );
			}
			return list;
		}
		
		/// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_YearNum FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more, this queries the database directly. Below that, it searches
            // the in-memory entity cache. A cached search reflects the cache contents rather than
            // the table at the moment of the call.
            if (Meta.Count >= 1000)
                return Find(__.F_Id, f_id);
            else // 实体缓存
                return Meta.Cache.Entities.Find(__.F_Id, f_id);
        }
        #endregion

        #region 查询
        /// <summary>构造搜索条件</summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static String SearchWhere(String key)
        {
            // Building the condition is left entirely to the base SearchWhereByKeys, called with
            // the given key and null.
            var where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        /// <summary>
        /// These are compile-time constants, so the indexer can use them as switch labels. They
        /// also feed the FindByName lookups in _. Each must equal its BindColumn name exactly.
        /// </summary>
        class __
        {
            public const String F_Id = "F_Id";
            public const String F_TypeId = "F_TypeId";
            public const String F_Name = "F_Name";
            public const String F_Value = "F_Value";
            public const String F_IsUse = "F_IsUse";
            public const String F_IsSystem = "F_IsSystem";
            public const String F_Info = "F_Info";
            public const String F_AddDate = "F_AddDate";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UserId = "F_UserId";
            public const String F_Bak1 = "F_Bak1";
            public const String F_Bak2 = "F_Bak2";
            public const String F_Bak3 = "F_Bak3";
            public const String F_Bak4 = "F_Bak4";
            public const String F_Bak5 = "F_Bak5";
        }
        #region 字段名
        /// <summary>取得年制字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            /// <summary>学制名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            /// <summary>包含年份</summary>
            public static readonly Field F_Value = FindByName(__.F_Value);

            /// <summary>是否使用</summary>
            public static readonly Field F_IsUse = FindByName(__.F_IsUse);

            /// <summary>是否默认年制</summary>
            public static readonly Field F_IsSystem = FindByName(__.F_IsSystem);

            /// <summary>年制说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            /// <summary>备份信息</summary>
            public static readonly Field F_Bak1 = FindByName(__.F_Bak1);

            /// <summary>备份信息</summary>
            public static readonly Field F_Bak2 = FindByName(__.F_Bak2);

            /// <summary>备份信息</summary>
            public static readonly Field F_Bak3 = FindByName(__.F_Bak3);

            /// <summary>备份信息</summary>
            public static readonly Field F_Bak4 = FindByName(__.F_Bak4);

            /// <summary>备份信息</summary>
            public static readonly Field F_Bak5 = FindByName(__.F_Bak5);

            /// <summary>
            /// Every Field in _ is resolved from the table metadata when _ is first used. If a
            /// constant in __ matches no column, that field is whatever Meta.Table.FindByName
            /// returns for an unknown name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
