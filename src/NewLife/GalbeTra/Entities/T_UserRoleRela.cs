/*
 * Maps the T_UserRoleRela table, where each row links a user to a role and records its creator,
 * onto an XCode entity. Each column is a typed property whose setter raises change notifications.
 * A string indexer reads and writes the same backing fields by column name. Related user, creator
 * and role objects are loaded lazily, each at most once per instance. Lookups by role, user or id
 * either query the database or search the in-memory entity cache, depending on the table's row
 * count. The nested _ class holds column metadata that those queries use as keys.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using NewLife;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>tUsersandglobalprivileges角色关系</summary>
    [Serializable]
    [DataObject]
    [Description("tUsersandglobalprivileges角色关系")]
    [BindIndex("PK_T_UserRoleRela", true, "F_Id")]
    [BindIndex("_WA_Sys_F_RoleId_2D27B809", false, "F_RoleId")]
    [BindIndex("_WA_Sys_F_UserId_2D27B809", false, "F_UserId")]
    [BindTable("T_UserRoleRela", Description = "tUsersandglobalprivileges角色关系", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_UserRoleRela : Entity<T_UserRoleRela>, IT_UserRoleRela
    {
        #region 对象操作

        /// <summary>
        /// Cached related user, filled on first read of T_User or by assignment through the setter.
        /// </summary>
        private T_User _T_User;
        /// <summary>对象用户</summary>
        public T_User T_User
        {
            get
            {
                // Loads only when nothing is cached and the record has a positive id. A new record
                // with F_Id 0 returns null without querying.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User = T_User.FindByF_Id(F_UserId);
                    // Marks that the lookup has run, so a user that is not found gives null later
                    // without querying again.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        /// <summary>
        /// Works like T_User but reads F_CreateUserId under its own Dirtys key. The creator and
        /// user lookups therefore run separately, even when both ids are equal.
        /// </summary>
        private T_User _T_CreateUser;
        /// <summary>对象创建人</summary>
        public T_User T_CreateUser
        {
            get
            {
                if (_T_CreateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_CreateUser"))
                {
                    _T_CreateUser = T_User.FindByF_Id(F_CreateUserId);
                    Dirtys["T_CreateUser"] = true;
                }
                return _T_CreateUser;
            }
            set { _T_CreateUser = value; }
        }

        /// <summary>
        /// Same lazy pattern as the user properties, keyed by F_RoleId and marked under "T_Role".
        /// </summary>
        private T_Role _T_Role;
        /// <summary>对象角色</summary>
        public T_Role T_Role
        {
            get
            {
                if (_T_Role == null && F_Id > 0 && !Dirtys.ContainsKey("T_Role"))
                {
                    _T_Role = T_Role.FindByF_Id(F_RoleId);
                    Dirtys["T_Role"] = true;
                }
                return _T_Role;
            }
            set { _T_Role = value; }
        }

        #endregion

        #region 扩展查询
        /// <summary>根据角色ID查找</summary>
        /// <param name="f_roleid">角色ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_UserRoleRela> FindAllByF_RoleId(Int32 f_roleid)
        {
            // With 1000 or more rows the method queries the database. Below that it filters the
            // cached entity list in memory. For example, a count of 999 uses the cache and 1000
            // goes to the database.
            if (Meta.Count >= 1000)
                return FindAll(_.F_RoleId, f_roleid);
            else
                return Meta.Cache.Entities.FindAll(_.F_RoleId, f_roleid);
        }

        /// <summary>根据用户ID查找</summary>
        /// <param name="f_userid">用户ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_UserRoleRela> FindAllByF_UserId(Int32 f_userid)
        {
            // Uses the same 1000-row switch as the role lookup, filtering on F_UserId.
            if (Meta.Count >= 1000)
                return FindAll(_.F_UserId, f_userid);
            else
                return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="f_id">ID</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UserRoleRela FindByF_Id(Int32 f_id)
        {
            // Uses the same switch and returns a single entity matched on the primary key.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);
            else
                return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 属性
        /// <summary>
        /// DataObjectField marks this as the primary-key identity column, which is not nullable. It
        /// matches the unique PK_T_UserRoleRela index.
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
            // OnPropertyChanging can reject the new value. Only when it returns true is the field
            // assigned and OnPropertyChanged raised. Every column setter below follows this
            // pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_UserId;
        /// <summary>用户ID</summary>
        [DisplayName("用户ID")]
        [Description("用户ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_UserId", "用户ID", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private Int32 _F_RoleId;
        /// <summary>角色ID</summary>
        [DisplayName("角色ID")]
        [Description("角色ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_RoleId", "角色ID", null, "int", 10, 0, false)]
        public virtual Int32 F_RoleId
        {
            get { return _F_RoleId; }
            set { if (OnPropertyChanging("F_RoleId", value)) { _F_RoleId = value; OnPropertyChanged("F_RoleId"); } }
        }

        /// <summary>
        /// This is the only nullable column, declared nvarchar(500).
        /// </summary>
        private String _F_Name;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(4, "F_Name", "备注", null, "nvarchar(500)", 0, 0, true)]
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
        [BindColumn(5, "F_CreateDate", "创建日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        /// <summary>
        /// Feeds the lazy T_CreateUser lookup.
        /// </summary>
        private Int32 _F_CreateUserId;
        /// <summary>创建人ID</summary>
        [DisplayName("创建人ID")]
        [Description("创建人ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_CreateUserId", "创建人ID", null, "int", 10, 0, false)]
        public virtual Int32 F_CreateUserId
        {
            get { return _F_CreateUserId; }
            set { if (OnPropertyChanging("F_CreateUserId", value)) { _F_CreateUserId = value; OnPropertyChanged("F_CreateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing fields directly for the six known columns. Any other name is
            // passed to the base indexer.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_UserId": return _F_UserId;
                    case "F_RoleId": return _F_RoleId;
                    case "F_Name": return _F_Name;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_CreateUserId": return _F_CreateUserId;
                    default: return base[name];
                }
            }
            // Writes backing fields directly, so it skips OnPropertyChanging and
            // OnPropertyChanged, unlike the typed setters. Values are converted first: "5" becomes
            // 5, and a null int becomes 0. A string that cannot be parsed, such as "abc", throws
            // FormatException.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_RoleId": _F_RoleId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_CreateUserId": _F_CreateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得tUsersandglobalprivileges角色关系字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Looks up column metadata by name in the entity's table definition. The static
            /// readonly fields below are set once, when _ is first used.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            ///<summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>角色ID</summary>
            public static readonly Field F_RoleId = FindByName("F_RoleId");

            ///<summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            ///<summary>创建人ID</summary>
            public static readonly Field F_CreateUserId = FindByName("F_CreateUserId");

        }
        #endregion
    }
}
