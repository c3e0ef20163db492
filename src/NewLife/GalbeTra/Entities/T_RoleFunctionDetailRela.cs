/*
 * Maps one row of the T_RoleFunctionDetailRela table to an XCode entity that links a role, a
 * function detail and a user through integer keys and carries a visibility flag, a note and a
 * creation date. Each typed property setter goes through OnPropertyChanging/OnPropertyChanged,
 * while the string indexer reads and writes the same backing fields directly. The T_User, T_Role
 * and T_FunctionDetail properties turn the stored ids into related entities on first read.
 * FindByF_Id either queries through Find or searches the entity cache, depending on the row count.
 * The nested _ class supplies the Field objects those lookups use.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Web.Security;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using NewLife.GalbeTra.Entities;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>t角色函数详细关系</summary>
    [Serializable]
    [DataObject]
    [Description("t角色函数详细关系")]
    [BindIndex("PK_T_RoleFunctionDetailRela", true, "F_Id")]
    [BindTable("T_RoleFunctionDetailRela", Description = "t角色函数详细关系", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_RoleFunctionDetailRela : Entity<T_RoleFunctionDetailRela>, IT_RoleFunctionDetailRela
    {
        #region 对象操作

        #region 扩展属性
        /// <summary>
        /// Holds the related user once it has been loaded or assigned; the getter fills it from
        /// _F_UserId, so changing F_UserId later does not refresh it.
        /// </summary>
        private T_User _T_User;
		public T_User T_User
		{
			get 
			{ 
				// Loads only for a saved row (F_Id > 0) that has not tried before: a new entity
				// with F_Id 0 always returns null, and after one lookup the Dirtys marker stops
				// further queries even when that lookup found nothing.
				if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
				{
					_T_User = T_User.FindByF_Id(_F_UserId);
					// Records that the lookup ran, so a missing user is not looked up again on
					// every read; the setter does not touch this marker.
					Dirtys["T_User"] = true;
				}
				return _T_User; 
			}
			set 
			{ _T_User = value; }
		}

        /// <summary>
        /// Same load-once pattern as T_User, keyed by _F_RoleId and marked under "T_Role" in
        /// Dirtys.
        /// </summary>
        private T_Role _T_Role;
		public T_Role T_Role
		{
			get 
			{ 
				if (_T_Role == null && F_Id > 0 && !Dirtys.ContainsKey("T_Role"))
				{
					_T_Role = T_Role.FindByF_Id(_F_RoleId);
					Dirtys["T_Role"] = true;
				}
				return _T_Role; 
			}
			set 
			{ _T_Role = value; }
		}

        /// <summary>
        /// Same load-once pattern, keyed by _F_FunctionDetailId and marked under
        /// "T_FunctionDetail".
        /// </summary>
        private T_FunctionDetail _T_FunctionDetail;
		public T_FunctionDetail T_FunctionDetail
		{
			get 
			{ 
				if (_T_FunctionDetail == null && F_Id > 0 && !Dirtys.ContainsKey("T_FunctionDetail"))
				{
					_T_FunctionDetail = T_FunctionDetail.FindByF_Id(_F_FunctionDetailId);
					Dirtys["T_FunctionDetail"] = true;
				}
				return _T_FunctionDetail; 
			}
			set 
			{ _T_FunctionDetail = value; }
		}
        #endregion

        #region 扩展查询
        /// <summary>根据标识查找</summary>
        /// <param name="f_id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_RoleFunctionDetailRela FindByF_Id(Int32 f_id)
        {
            // At 1000 or more rows the lookup goes through Find instead of scanning
            // Meta.Cache.Entities; for example with 999 rows the cached list is searched, with
            // 1000 it is not.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        /// <summary>
        /// Builds a WhereExpression and adds key conditions only for a non-empty key; a null or
        /// empty key returns an expression with no conditions, converted to a string on return.
        /// </summary>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();

            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);

            return exp;
        }
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// Primary key; DataObjectField marks it as an identity column, and the lazy getters above
        /// treat a value of 0 as an unsaved row.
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
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; every property setter below follows this order.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_RoleId;
        /// <summary>角色ID</summary>
        [DisplayName("角色ID")]
        [Description("角色ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_RoleId", "角色ID", null, "int", 10, 0, false)]
        public virtual Int32 F_RoleId
        {
            get { return _F_RoleId; }
            set { if (OnPropertyChanging("F_RoleId", value)) { _F_RoleId = value; OnPropertyChanged("F_RoleId"); } }
        }

        private Int32 _F_FunctionDetailId;
        /// <summary>功能细节ID</summary>
        [DisplayName("功能细节ID")]
        [Description("功能细节ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_FunctionDetailId", "功能细节ID", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionDetailId
        {
            get { return _F_FunctionDetailId; }
            set { if (OnPropertyChanging("F_FunctionDetailId", value)) { _F_FunctionDetailId = value; OnPropertyChanged("F_FunctionDetailId"); } }
        }

        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(4, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private String _F_Name;
        /// <summary>备注说明</summary>
        [DisplayName("备注说明")]
        [Description("备注说明")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_Name", "备注说明", null, "nvarchar(500)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private DateTime _F_CreateDate;
        /// <summary>创建日期</summary>
        [DisplayName("创建日期")]
        [Description("创建日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(6, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        private Int32 _F_UserId;
        /// <summary>用户ID</summary>
        [DisplayName("用户ID")]
        [Description("用户ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_UserId", "用户ID", null, "int", 10, 0, false)]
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
            // Returns the backing field for each known column name and falls back to the base
            // indexer for any other name.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_RoleId": return _F_RoleId;
                    case "F_FunctionDetailId": return _F_FunctionDetailId;
                    case "F_IsView": return _F_IsView;
                    case "F_Name": return _F_Name;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UserId": return _F_UserId;
                    default: return base[name];
                }
            }
            // Writes the backing field directly without the OnPropertyChanging/OnPropertyChanged
            // calls the property setters make.
            set
            {
                switch (name)
                {
                    // Convert.ToInt32 turns "5" into 5 and null into 0, and throws FormatException
                    // for text such as "abc".
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_RoleId": _F_RoleId = Convert.ToInt32(value); break;
                    case "F_FunctionDetailId": _F_FunctionDetailId = Convert.ToInt32(value); break;
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    // Convert.ToDateTime gives DateTime.MinValue for null.
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得t角色函数详细关系字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>角色ID</summary>
            public static readonly Field F_RoleId = FindByName("F_RoleId");

            ///<summary>功能细节ID</summary>
            public static readonly Field F_FunctionDetailId = FindByName("F_FunctionDetailId");

            ///<summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            ///<summary>备注说明</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            ///<summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>
            /// Resolves a column name to its Field in the entity's table metadata; each static
            /// field above is set through this when the _ class is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
