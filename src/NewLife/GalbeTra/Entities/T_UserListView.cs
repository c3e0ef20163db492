using System;
using System.ComponentModel;
using System.Data;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace NewLife.GalbeTra.Entities
{
    /// <summary>tUsersandglobalprivileges列表视图</summary>
    [Serializable]
    [DataObject]
    [Description("tUsersandglobalprivileges列表视图")]
    [BindIndex("PK_T_UserListView", true, "F_Id")]
    [BindIndex("_WA_Sys_F_FunctionId_32E0915F", false, "F_FunctionId")]
    [BindIndex("_WA_Sys_F_UserId_32E0915F", false, "F_UserId")]
    [BindTable("T_UserListView", Description = "tUsersandglobalprivileges列表视图", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_UserListView : Entity<T_UserListView>, IT_UserListView
    {
        #region 对象操作﻿

        private T_User _T_User;
        /// <summary>T_User</summary>
        public T_User T_User
        {
            get 
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
							_T_User = T_User.FindByF_Id(_F_UserId);
                			Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Function _T_Function;
        /// <summary>T_Function</summary>
        public T_Function T_Function
        {
            get 
            {
                if (_T_Function == null && F_Id > 0 && !Dirtys.ContainsKey("T_Function"))
                {
							_T_Function = T_Function.FindByF_Id(_F_FunctionId);
                			Dirtys["T_Function"] = true;
                }
                return _T_Function;
            }
            set { _T_Function = value; }
        }

        #endregion

        #region 扩展属性﻿

        #endregion

        #region 扩展查询﻿

        /// <summary>根据功能点ID查找</summary>
        /// <param name="f_functionid">功能点ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_UserListView> FindAllByF_FunctionId(Int32 f_functionid)
        {
            if (Meta.Count >= 1000)
                return Entity<T_UserListView>.FindAll(_.F_FunctionId, f_functionid);
            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_FunctionId, f_functionid);
        }

        /// <summary>根据用户ID查找</summary>
        /// <param name="f_userid">用户ID</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_UserListView> FindAllByF_UserId(Int32 f_userid)
        {
            if (Meta.Count >= 1000)
                return Entity<T_UserListView>.FindAll(_.F_UserId, f_userid);
            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据ID查找</summary>
        /// <param name="f_id">ID</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_UserListView FindByF_Id(Int32 f_id)
        {
            if (Meta.Count >= 1000)
                return Entity<T_UserListView>.Find(_.F_Id, f_id);
            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        #region 高级查询﻿

        /// <summary>构造搜索条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            WhereExpression exp = new WhereExpression();
            if (!String.IsNullOrEmpty(key)) SearchWhereByKeys(exp.Builder, key);
            return exp;
        }
        #endregion

        #region 业务操作

        #endregion

        #region 属性
        private Int32 _F_Id;
        /// <summary>ID</summary>
        [DisplayName("ID")]
        [Description("ID")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "ID", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_FunctionId;
        /// <summary>功能点ID</summary>
        [DisplayName("功能点ID")]
        [Description("功能点ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(2, "F_FunctionId", "功能点ID", null, "int", 10, 0, false)]
        public virtual Int32 F_FunctionId
        {
            get { return _F_FunctionId; }
            set { if (OnPropertyChanging("F_FunctionId", value)) { _F_FunctionId = value; OnPropertyChanged("F_FunctionId"); } }
        }

        private String _F_Name;
        /// <summary>字段名称</summary>
        [DisplayName("字段名称")]
        [Description("字段名称")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(3, "F_Name", "字段名称", null, "varchar(500)", 0, 0, false)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private Int32 _F_UserId;
        /// <summary>用户ID</summary>
        [DisplayName("用户ID")]
        [Description("用户ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(4, "F_UserId", "用户ID", null, "int", 10, 0, false)]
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
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_FunctionId": return _F_FunctionId;
                    case "F_Name": return _F_Name;
                    case "F_UserId": return _F_UserId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_FunctionId": _F_FunctionId = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>ID</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>功能点ID</summary>
            public static readonly Field F_FunctionId = FindByName("F_FunctionId");

            ///<summary>字段名称</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>用户ID</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
