/*
 * Maps the user–role link table through XCode: each row ties a user id to a role id and records a
 * creation time and a creator id. The navigation properties load the linked user, creator or role
 * on first read, and only once per entity. The finders switch between a database query and the
 * in-memory entity cache at 1000 rows. Get_Static_AllData keeps a whole-table list in a static
 * field, and its freshness is tracked by a separate CacheHelper entry that Cache_Clear removes.
 * The indexer gives access to columns by name and converts values on write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using Newtonsoft.Json;

namespace MelteLio.Entities
{
    /// <summary>用户角色关联</summary>
    [Serializable]
    [DataObject]
    [Description("用户角色关联")]
    [BindIndex("PK_T_UserRoleRela", true, "F_Id")]
    [BindIndex("_WA_Sys_F_RoleId_2D27B809", false, "F_RoleId")]
    [BindIndex("_WA_Sys_F_UserId_2D27B809", false, "F_UserId")]
    [BindTable("T_UserRoleRela", Description = "用户角色关联", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_UserRoleRela : Entity<T_UserRoleRela>, IT_UserRoleRela
    {
        #region 对象操作
        static T_UserRoleRela()
        {
        }

        public T_UserRoleRela()
        {
        }

        private T_User _T_User;

        /// <summary>用户ID</summary>
        [JsonIgnore]
        public T_User T_User
        {
            get
            {
                // Loads the user once and records the attempt in Dirtys, so a missing user is not
                // looked up again.
                if (_T_User == null && F_Id > 0 && !Dirtys.Contains("T_User"))
                {
                    // The lookup is keyed on _F_UserId, not on this row's own F_Id; F_Id only acts
                    // as the "is saved" test, so a new entity with F_Id 0 returns null here.
                    _T_User = T_User.FindByID(_F_UserId);
                    // The mark is set even when FindByID returned null, so a missing user costs
                    // one query only.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set
            {
                // Only replaces the cached object; _F_UserId and the Dirtys mark stay as they
                // were, so the column value can disagree with the object returned.
                _T_User = value;
            }
        }

        private T_User _T_CreateUser;

        /// <summary>创建人ID</summary>
        [JsonIgnore]
        public T_User T_CreateUser
        {
            get
            {
                // Resolves the creator from F_CreateUserId; it is tracked under its own Dirtys
                // key, separate from T_User.
                if (_T_CreateUser == null && F_Id > 0 && !Dirtys.Contains("T_CreateUser"))
                {
                    // Uses the user finder with the creator column, so T_User and T_CreateUser can
                    // hold the same user when both ids match.
                    _T_CreateUser = T_User.FindByID(_F_CreateUserId);
                    Dirtys["T_CreateUser"] = true;
                }
                return _T_CreateUser;
            }
            set
            {
                // As with T_User, assigning here does not change _F_CreateUserId.
                _T_CreateUser = value;
            }
        }

        private T_Role _T_Role;

        /// <summary>角色ID</summary>
        [JsonIgnore]
        public T_Role T_Role
        {
            get
            {
                // Lazy role lookup with the same once-only rule through Dirtys.
                if (_T_Role == null && F_Id > 0 && !Dirtys.Contains("T_Role"))
                {
                    // Keyed on _F_RoleId; like the other getters it never runs for an unsaved row.
                    _T_Role = T_Role.FindByID(_F_RoleId);
                    Dirtys["T_Role"] = true;
                }
                return _T_Role;
            }
            set
            {
                // Setting the role object does not update F_RoleId, so saving the entity keeps the
                // old role id.
                _T_Role = value;
            }
        }


        #endregion

        #region 扩展查询
        /// <summary>角色ID查找</summary>
        /// <param name="f_roleid">角色ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static List<T_UserRoleRela> FindAllByF_RoleId(Int32 f_roleid)
        {
            // Rows at or above 1000 are queried from the database; fewer come from the entity
            // cache.
            if (Meta.Count >= 1000) return FindAll(_.F_RoleId, f_roleid).ToList();

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_RoleId, f_roleid).ToList();
        }

        /// <summary>给用户授予角色</summary>
        public static void UserRoleRelaInit(int userId, int roleId)
        {
            // Inserts right away with the current time, creator id 1 and an empty note. Nothing
            // checks for an existing pair, so two calls with the same user and role insert two
            // rows.
            new T_UserRoleRela() { F_CreateDate = DateTime.Now, F_CreateUserId = 1, F_Name = "", F_RoleId = roleId, F_UserId = userId }.Insert();
        }

        /// <summary>用户ID查找</summary>
        /// <param name="f_userid">用户ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static List<T_UserRoleRela> FindAllByF_UserId(Int32 f_userid)
        {
            // Same 1000-row switch as the role lookup.
            if (Meta.Count >= 1000) return FindAll(_.F_UserId, f_userid).ToList();

            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid).ToList();
        }

        /// <summary>根据主键查找数据对象</summary>
        /// <param name="id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UserRoleRela FindByID(Int32 id)
        {
            // Queries the database by primary key on every call, whatever the row count, unlike
            // FindByID_Cache.
            return Find(_.F_Id, id);
        }
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UserRoleRela FindByID_Cache(Int32 id)
        {
            // Large tables read the per-id single cache; smaller ones scan the entity cache.
            if (Meta.Count >= 1000) return Meta.SingleCache[id];
            // Scans the whole cached list for the id; when no cached entity matches, the result is
            // null.
            return Meta.Cache.Find(e => e.F_Id == id);
        }
        #endregion

        #region 缓存

        /// <summary>
        /// Shared across all requests and only replaced whole by Get_Static_AllData.
        /// </summary>
        public static List<T_UserRoleRela> AllData;
        /// <summary>
        /// Prefix for every cache key this class writes. Cache_Clear removes keys by this prefix,
        /// so a new key must start with it to be cleared as well.
        /// </summary>
        public const string sign = "T_UserRoleRela_";
        /// <summary>
        /// 获取静态列表
        /// </summary>
        /// <returns></returns>
        public static List<T_UserRoleRela> Get_Static_AllData()
        {
            // The cache entry is only a timestamp marking freshness, while the rows themselves
            // live in AllData. Both must be present to reuse the list; when the entry expires
            // after ConfigHelper.cacheTime, the next call reloads every row.
            string _CacheKey = sign + "Get_Static_AllData";
            // After Cache_Clear the marker is gone while AllData still holds the old list, so this
            // test fails and the table is read again. On the first call AllData is null, which has
            // the same effect.
            if (CacheHelper.Get(_CacheKey) != null && AllData != null)
                return AllData;
            // Assigns a new list instead of editing the old one, so a caller still holding the
            // earlier list keeps the rows it was given.
            AllData = FindAll().ToList();
            // The stored value is only the load time as text; the code checks that it is present
            // and never reads what it says.
            CacheHelper.Insert(_CacheKey, DateTime.Now.ToString(), ConfigHelper.cacheTime);
            return AllData;
        }

        /// <summary>
        /// 清空缓存
        /// </summary>
        public static void Cache_Clear()
        {
            // Removes every key starting with the prefix, which drops the freshness marker.
            // AllData is left in place but is reloaded on the next Get_Static_AllData call.
            CacheHelper.RemoveByStartsWith(sign);
        }

        #endregion

        #region 属性
        /// <summary>
        /// The first two DataObjectField flags mark this as the primary key and an identity column.
        /// Its value of 0 on unsaved rows is what stops the navigation getters from loading.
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
            // The value is stored only when OnPropertyChanging allows it, and OnPropertyChanged
            // then feeds XCode's change tracking. Every column setter below follows this same
            // pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// Read by the T_User getter and by FindAllByF_UserId. Changing it after T_User has loaded
        /// leaves the old user in place.
        /// </summary>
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

        /// <summary>
        /// Read by the T_Role getter and by FindAllByF_RoleId; like F_UserId it is a required int
        /// column.
        /// </summary>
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
        /// The only nullable column in this table. UserRoleRelaInit writes an empty string here
        /// rather than null.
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

        /// <summary>
        /// Stored as SQL Server datetime, which keeps about 3 ms precision, so a value read back
        /// can differ slightly from DateTime.Now.
        /// </summary>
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
        /// Source id for the T_CreateUser getter; UserRoleRelaInit always sets it to 1.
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
            get
            {
                // Names must match the column names exactly, including case; "f_id" would fall
                // through to the base indexer.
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
            // Writes the backing fields directly, so OnPropertyChanging and OnPropertyChanged do
            // not run. Values go through Convert: "7" becomes 7 for F_RoleId, null becomes 0, and
            // "abc" throws FormatException.
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_RoleId": _F_RoleId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    // Convert.ToDateTime turns null into DateTime.MinValue, which falls outside
                    // the range of the SQL datetime column.
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_CreateUserId": _F_CreateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得用户角色关联字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>角色ID</summary>
            public static readonly Field F_RoleId = FindByName("F_RoleId");

            /// <summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>创建日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            /// <summary>创建人ID</summary>
            public static readonly Field F_CreateUserId = FindByName("F_CreateUserId");

            /// <summary>
            /// Resolves each name against the table metadata once, when the nested class is first
            /// used, so the names above must match the BindColumn names.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion

    }
}
