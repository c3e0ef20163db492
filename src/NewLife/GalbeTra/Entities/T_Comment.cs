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
    /// <summary>t礼品介绍</summary>
    [Serializable]
    [DataObject]
    [Description("t礼品介绍")]
    [BindIndex("_WA_Sys_F_Name_2645B050", false, "F_Name")]
    [BindIndex("_WA_Sys_F_ReUserId_2645B050", false, "F_ReUserId")]
    [BindIndex("_WA_Sys_F_TypeId_2645B050", false, "F_TypeId")]
    [BindIndex("_WA_Sys_F_UserId_2645B050", false, "F_UserId")]
    [BindIndex("PK_T_Comment", true, "F_Id")]
    [BindTable("T_Comment", Description = "t礼品介绍", ConnName = "GalbeTra", DbType = DatabaseType.SqlServer)]
    public class T_Comment : Entity<T_Comment>, IT_Comment
    {
        #region 对象操作﻿

        private T_User _T_User;
        /// <summary>评论人</summary>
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

        private T_User _T_ReUser;
        /// <summary>回复人</summary>
        public T_User T_ReUser
        {
            get
            {
                if (_T_ReUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_ReUser"))
                {
                    _T_ReUser = T_User.FindByF_Id(_F_ReUserId);
                    Dirtys["T_ReUser"] = true;
                }
                return _T_ReUser;
            }
            set { _T_ReUser = value; }
        }

        private T_Type _T_Type;
        /// <summary>类别</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        #endregion

        #region 扩展属性﻿

        #endregion

        #region 扩展查询﻿

        /// <summary>根据标题查找</summary>
        /// <param name="f_name">标题</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Comment> FindAllByF_Name(String f_name)
        {
            if (Meta.Count >= 1000)
                return Entity<T_Comment>.FindAll(_.F_Name, f_name);
            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_Name, f_name);
        }

        /// <summary>根据回复人查找</summary>
        /// <param name="f_reuserid">回复人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Comment> FindAllByF_ReUserId(Int32 f_reuserid)
        {
            if (Meta.Count >= 1000)
                return Entity<T_Comment>.FindAll(_.F_ReUserId, f_reuserid);
            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_ReUserId, f_reuserid);
        }

        /// <summary>根据类别查找</summary>
        /// <param name="f_typeid">类别</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Comment> FindAllByF_TypeId(Int32 f_typeid)
        {
            if (Meta.Count >= 1000)
                return Entity<T_Comment>.FindAll(_.F_TypeId, f_typeid);
            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_TypeId, f_typeid);
        }

        /// <summary>根据评论人查找</summary>
        /// <param name="f_userid">评论人</param>
        /// <returns>实体列表</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static EntityList<T_Comment> FindAllByF_UserId(Int32 f_userid)
        {
            if (Meta.Count >= 1000)
                return Entity<T_Comment>.FindAll(_.F_UserId, f_userid);
            // 实体缓存
            return Meta.Cache.Entities.FindAll(_.F_UserId, f_userid);
        }

        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Comment FindByF_Id(Int32 f_id)
        {
            if (Meta.Count >= 1000)
                return Entity<T_Comment>.Find(_.F_Id, f_id);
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
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(2, "F_Name", "标题", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, false, 1000)]
        [BindColumn(3, "F_Info", "内容", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private String _F_UseInfoIds;
        /// <summary>引用内容</summary>
        [DisplayName("引用内容")]
        [Description("引用内容")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(4, "F_UseInfoIds", "引用内容", null, "varchar(200)", 0, 0, false)]
        public virtual String F_UseInfoIds
        {
            get { return _F_UseInfoIds; }
            set { if (OnPropertyChanging("F_UseInfoIds", value)) { _F_UseInfoIds = value; OnPropertyChanged("F_UseInfoIds"); } }
        }

        private DateTime _F_CreateDate;
        /// <summary>评论日期</summary>
        [DisplayName("评论日期")]
        [Description("评论日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(5, "F_CreateDate", "评论日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_CreateDate
        {
            get { return _F_CreateDate; }
            set { if (OnPropertyChanging("F_CreateDate", value)) { _F_CreateDate = value; OnPropertyChanged("F_CreateDate"); } }
        }

        private Int32 _F_UserId;
        /// <summary>评论人</summary>
        [DisplayName("评论人")]
        [Description("评论人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_UserId", "评论人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        private Boolean _F_IsView;
        /// <summary>是否显示</summary>
        [DisplayName("是否显示")]
        [Description("是否显示")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(7, "F_IsView", "是否显示", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsView
        {
            get { return _F_IsView; }
            set { if (OnPropertyChanging("F_IsView", value)) { _F_IsView = value; OnPropertyChanged("F_IsView"); } }
        }

        private Boolean _F_IsRe;
        /// <summary>是否回复</summary>
        [DisplayName("是否回复")]
        [Description("是否回复")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(8, "F_IsRe", "是否回复", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsRe
        {
            get { return _F_IsRe; }
            set { if (OnPropertyChanging("F_IsRe", value)) { _F_IsRe = value; OnPropertyChanged("F_IsRe"); } }
        }

        private Int32 _F_ReUserId;
        /// <summary>回复人</summary>
        [DisplayName("回复人")]
        [Description("回复人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(9, "F_ReUserId", "回复人", null, "int", 10, 0, false)]
        public virtual Int32 F_ReUserId
        {
            get { return _F_ReUserId; }
            set { if (OnPropertyChanging("F_ReUserId", value)) { _F_ReUserId = value; OnPropertyChanged("F_ReUserId"); } }
        }

        private String _F_ReName;
        /// <summary>回复标题</summary>
        [DisplayName("回复标题")]
        [Description("回复标题")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(10, "F_ReName", "回复标题", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_ReName
        {
            get { return _F_ReName; }
            set { if (OnPropertyChanging("F_ReName", value)) { _F_ReName = value; OnPropertyChanged("F_ReName"); } }
        }

        private String _F_ReInfo;
        /// <summary>回复内容</summary>
        [DisplayName("回复内容")]
        [Description("回复内容")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(11, "F_ReInfo", "回复内容", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_ReInfo
        {
            get { return _F_ReInfo; }
            set { if (OnPropertyChanging("F_ReInfo", value)) { _F_ReInfo = value; OnPropertyChanged("F_ReInfo"); } }
        }

        private DateTime _F_ReDate;
        /// <summary>回复日期</summary>
        [DisplayName("回复日期")]
        [Description("回复日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(12, "F_ReDate", "回复日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_ReDate
        {
            get { return _F_ReDate; }
            set { if (OnPropertyChanging("F_ReDate", value)) { _F_ReDate = value; OnPropertyChanged("F_ReDate"); } }
        }

        private Int32 _F_TypeId;
        /// <summary>类别</summary>
        [DisplayName("类别")]
        [Description("类别")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "F_TypeId", "类别", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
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
                    case "F_Name": return _F_Name;
                    case "F_Info": return _F_Info;
                    case "F_UseInfoIds": return _F_UseInfoIds;
                    case "F_CreateDate": return _F_CreateDate;
                    case "F_UserId": return _F_UserId;
                    case "F_IsView": return _F_IsView;
                    case "F_IsRe": return _F_IsRe;
                    case "F_ReUserId": return _F_ReUserId;
                    case "F_ReName": return _F_ReName;
                    case "F_ReInfo": return _F_ReInfo;
                    case "F_ReDate": return _F_ReDate;
                    case "F_TypeId": return _F_TypeId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case "F_Id": _F_Id = Convert.ToInt32(value); break;
                    case "F_Name": _F_Name = Convert.ToString(value); break;
                    case "F_Info": _F_Info = Convert.ToString(value); break;
                    case "F_UseInfoIds": _F_UseInfoIds = Convert.ToString(value); break;
                    case "F_CreateDate": _F_CreateDate = Convert.ToDateTime(value); break;
                    case "F_UserId": _F_UserId = Convert.ToInt32(value); break;
                    case "F_IsView": _F_IsView = Convert.ToBoolean(value); break;
                    case "F_IsRe": _F_IsRe = Convert.ToBoolean(value); break;
                    case "F_ReUserId": _F_ReUserId = Convert.ToInt32(value); break;
                    case "F_ReName": _F_ReName = Convert.ToString(value); break;
                    case "F_ReInfo": _F_ReInfo = Convert.ToString(value); break;
                    case "F_ReDate": _F_ReDate = Convert.ToDateTime(value); break;
                    case "F_TypeId": _F_TypeId = Convert.ToInt32(value); break;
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
            public static readonly Field F_Id = FindByName("F_Id");

            ///<summary>标题</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            ///<summary>内容</summary>
            public static readonly Field F_Info = FindByName("F_Info");

            ///<summary>引用内容</summary>
            public static readonly Field F_UseInfoIds = FindByName("F_UseInfoIds");

            ///<summary>评论日期</summary>
            public static readonly Field F_CreateDate = FindByName("F_CreateDate");

            ///<summary>评论人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            ///<summary>是否显示</summary>
            public static readonly Field F_IsView = FindByName("F_IsView");

            ///<summary>是否回复</summary>
            public static readonly Field F_IsRe = FindByName("F_IsRe");

            ///<summary>回复人</summary>
            public static readonly Field F_ReUserId = FindByName("F_ReUserId");

            ///<summary>回复标题</summary>
            public static readonly Field F_ReName = FindByName("F_ReName");

            ///<summary>回复内容</summary>
            public static readonly Field F_ReInfo = FindByName("F_ReInfo");

            ///<summary>回复日期</summary>
            public static readonly Field F_ReDate = FindByName("F_ReDate");

            ///<summary>类别</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }
        #endregion
    }
}
