/*
 * Maps the T_ProductRole table of the MelteLio SQL Server connection to an XCode entity with
 * fourteen columns, each kept in a private field. Property setters store a value only after
 * OnPropertyChanging agrees, and the string indexer reads and writes the same fields by column
 * name. The T_User and T_Type properties load the related rows on first read, keyed by F_UserId
 * and F_TypeId, and record the attempt in Dirtys. Static helpers check a company's product role
 * through the T_CompanyProductRoleRela table, find a role by id from the cache or the database,
 * and turn every row into select-list items. The nested _ class resolves column metadata from the
 * names kept as constants in __.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.Mvc;
using System.Xml.Serialization;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>实体类</summary>
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_ProductRole", true, "F_Id")]
    [BindTable("T_ProductRole", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_ProductRole : Entity<T_ProductRole>, IT_ProductRole
    {
        #region 验证
        /// <summary>验证实体数据，通过抛出异常的方式提示验证失败。</summary>
        public override void Valid(Boolean isNew)
        {
            // Adds no checks of its own, so any validation that runs before saving comes from the
            // base entity class.
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// 添加用户
        /// </summary>
        T_User _T_User;

        /// <summary>
        /// 添加用户
        /// </summary>
        public T_User T_User
        {
            get
            {
                // Loads only when nothing is held yet, the entity has a positive F_Id and no
                // earlier attempt is recorded, so an unsaved entity with F_Id 0 never queries.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // The user is found by this row's F_UserId column, not by its own F_Id.
                    _T_User = T_User.FindByF_Id(F_UserId);
                    // Records that the lookup happened, so a user id with no matching row is not
                    // queried again on every later read.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Stores the object only and leaves F_UserId unchanged; once the lookup is recorded,
            // setting null keeps the property null instead of reloading.
            set { _T_User = value; }
        }

        /// <summary>
        /// Holds the loaded T_Type, filled on first read by the property below or set directly.
        /// </summary>
        T_Type _T_Type;

        /// <summary>
        /// 分类
        /// </summary>
        public T_Type T_Type
        {
            get
            {
                // Same guard as T_User: no load for F_Id 0 or after an earlier attempt, even if
                // that attempt found nothing.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // The category is found by F_TypeId; the setter below leaves that id
                    // unchanged.
                    _T_Type = T_Type.FindByF_Id(F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }
        #endregion

        #region 扩展查询
        /// <summary>
        /// 手机网站权限判断
        /// </summary>
        /// <param name="companyId"></param>
        /// <returns></returns>
        public static bool isPhoneSitePermission(int companyId)
        {
            // The ProductRole enum member is cast to its integer, which must equal the
            // f_productroleid stored in the relation table.
            return isPermission(companyId, (int)ProductRole.手机网站);
        }

        /// <summary>
        /// 产品权限判断
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="productRoleId"></param>
        /// <returns></returns>
        public static bool isPermission(int companyId,int productRoleId)
        {
            // Both arguments are ints and are formatted as digits, e.g. companyId 5 and
            // productRoleId 3 give "where f_companyid=5 and f_productroleid=3"; top 1 is enough
            // because only the existence of a row matters.
            string strsql = string.Format(@"
select top 1 * from t_companyproductrolerela where f_companyid={0} and f_productroleid={1}",companyId,productRoleId);

            // The whole SQL text is passed to FindAll on the relation entity, which returns the
            // matching rows as a list.
            var permission = T_CompanyProductRoleRela.FindAll(strsql);
            // No rows means the company lacks that product role; one row means it has it.
            if (permission.Count <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 根据F_Id查找实体
        /// </summary>
        /// <param name="f_id">序号</param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ProductRole FindByF_Id(Int32 f_id)
        {
            // 实体缓存
            if (Meta.Count >= 1000) return Find(__.F_Id, f_id);

            // Reached only when the table holds fewer than 1000 rows, so the entity cache is
            // searched in memory; returns null when no row has that id.
            return Meta.Cache.Entities.Find(__.F_Id, f_id);
        }


        /// <summary>
        /// 存储类表的值放在select标签
        /// </summary>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList()
        {
            // An empty table yields an empty list, not null.
            List<SelectListItem> items = new List<SelectListItem>();            
            // Loads every row with raw SQL and no ORDER BY, so items appear in whatever order the
            // database returns.
            IList<T_ProductRole> models = T_ProductRole.FindAll("select * from T_ProductRole");
            for (int i = 0; i < models.Count; i++)            
            {                
                SelectListItem item = new SelectListItem();
                // F_Name becomes the visible text; a null name gives an item with null text.
                item.Text = models[i].F_Name;
                // The id becomes the option value as a string, e.g. F_Id 7 gives Value "7", which
                // a posted form sends back for parsing.
                item.Value = models[i].F_Id.ToString();                    
                items.Add(item);
            }            
            return items;
        }
        #endregion

        #region 高级查询
        // 以下为自定义高级查询

        private static String SearchWhere(String key)
        {
            // Delegates to the base helper with the raw key and null as the second argument, and
            // returns its expression unchanged.
            var exp = SearchWhereByKeys(key, null);

            return exp;
        }
        #endregion

        #region 属性
        /// <summary>
        /// Primary key column: DataObjectField marks it as key, identity and not nullable, and the
        /// PK_T_ProductRole index is bound to it.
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
            // OnPropertyChanging may decline the change; when it returns false the field keeps its
            // old value and OnPropertyChanged is not raised, and every property below follows the
            // same rule.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// The category id that the T_Type property reads when it loads.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        /// <summary>
        /// nvarchar(100) column used as the option text in GetItemList.
        /// </summary>
        private String _F_Name;
        /// <summary>产品角色名称</summary>
        [DisplayName("产品角色名称")]
        [Description("产品角色名称")]
        [DataObjectField(false, false, true, 100)]
        [BindColumn(3, "F_Name", "产品角色名称", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// bit column; the default false is stored when never set.
        /// </summary>
        private Boolean _F_IsOpen;
        /// <summary>是否对外服务</summary>
        [DisplayName("是否对外服务")]
        [Description("是否对外服务")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(4, "F_IsOpen", "是否对外服务", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsOpen
        {
            get { return _F_IsOpen; }
            set { if (OnPropertyChanging(__.F_IsOpen, value)) { _F_IsOpen = value; OnPropertyChanged(__.F_IsOpen); } }
        }

        /// <summary>
        /// bit column, set through the same change-notification pattern.
        /// </summary>
        private Boolean _F_IsFinish;
        /// <summary>是否完成</summary>
        [DisplayName("是否完成")]
        [Description("是否完成")]
        [DataObjectField(false, false, true, 1)]
        [BindColumn(5, "F_IsFinish", "是否完成", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsFinish
        {
            get { return _F_IsFinish; }
            set { if (OnPropertyChanging(__.F_IsFinish, value)) { _F_IsFinish = value; OnPropertyChanged(__.F_IsFinish); } }
        }

        /// <summary>
        /// text column, the only column besides F_Id that DataObjectField marks as not nullable.
        /// </summary>
        private String _F_Info;
        /// <summary>产品角色说明</summary>
        [DisplayName("产品角色说明")]
        [Description("产品角色说明")]
        [DataObjectField(false, false, false, 2147483647)]
        [BindColumn(6, "F_Info", "产品角色说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// datetime column; an unset value stays at DateTime.MinValue.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(7, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// datetime column with the same default as F_AddDate.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, true, 23)]
        [BindColumn(8, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// The user id that the T_User property reads when it loads.
        /// </summary>
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// text column, unlike the nvarchar(200) columns that follow.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(10, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        /// <summary>
        /// nvarchar(200) column, as are F_Bak3 to F_Bak5.
        /// </summary>
        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        /// <summary>
        /// nvarchar(200) column, stored through the same setter pattern.
        /// </summary>
        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        /// <summary>
        /// Last bound column, at ordinal 14.
        /// </summary>
        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Reads the private fields directly rather than the properties, and names not
                // listed fall through to the base indexer.
                switch (name)
                {
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_Name: return _F_Name;
                    case __.F_IsOpen: return _F_IsOpen;
                    case __.F_IsFinish: return _F_IsFinish;
                    case __.F_Info: return _F_Info;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_UserId: return _F_UserId;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    // Writes the fields directly, skipping OnPropertyChanging and
                    // OnPropertyChanged, so no change notification comes from here; Convert turns
                    // a null value into 0, false, an empty string or DateTime.MinValue, and text
                    // such as "abc" for an int column throws FormatException.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_IsOpen: _F_IsOpen = Convert.ToBoolean(value); break;
                    case __.F_IsFinish: _F_IsFinish = Convert.ToBoolean(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Unknown names are handed to the base indexer, which decides how to treat
                    // them.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>产品角色名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>是否对外服务</summary>
            public static readonly Field F_IsOpen = FindByName(__.F_IsOpen);

            ///<summary>是否完成</summary>
            public static readonly Field F_IsFinish = FindByName(__.F_IsFinish);

            ///<summary>产品角色说明</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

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
            /// Each Field above is resolved from the table metadata by the matching constant in __
            /// when the _ class first initializes its static fields.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>产品角色名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>是否对外服务</summary>
            public const String F_IsOpen = "F_IsOpen";

            ///<summary>是否完成</summary>
            public const String F_IsFinish = "F_IsFinish";

            ///<summary>产品角色说明</summary>
            public const String F_Info = "F_Info";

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
