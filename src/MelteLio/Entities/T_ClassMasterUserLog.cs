using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>班主任调动日志</summary>
    [Serializable]
    [DataObject]
    [Description("班主任调动日志")]
    [BindIndex("PK_T_ClassMasterUserLog", true, "F_Id")]
    [BindTable("T_ClassMasterUserLog", Description = "班主任调动日志", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_ClassMasterUserLog : Entity<T_ClassMasterUserLog>, IT_ClassMasterUserLog
    {
        #region 对象操作﻿

        /// <summary>验证数据 </summary>
          /// <param name="isNew">显示当前是否在添加数据</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    _T_User =  MelteLio.Entities.T_User.FindByF_Id(_F_UserId);
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            set { _T_User = value; }
        }

        private T_Class _T_Class;
        /// <summary>班级</summary>
        public T_Class T_Class
        {
            get
            {
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    _T_Class =  MelteLio.Entities.T_Class.FindByF_Id(_F_ClassId);
                    Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            set { _T_Class = value; }
        }

        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    _T_Type =  MelteLio.Entities.T_Type.FindByF_Id(_F_TypeId);
                    Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            set { _T_Type = value; }
        }

        private T_YearNum _T_YearNum;
        /// <summary>年制</summary>
        public T_YearNum T_YearNum
        {
            get
            {
                if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    _T_YearNum =  MelteLio.Entities.T_YearNum.FindByF_Id(_F_YearNumId);
                    Dirtys["T_YearNum"] = true;
                }
                return _T_YearNum;
            }
            set { _T_YearNum = value; }
        }

        private T_YearIn _T_YearIn;
        /// <summary>年届</summary>
        public T_YearIn T_YearIn
        {
            get
            {
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    _T_YearIn =  MelteLio.Entities.T_YearIn.FindByF_Id(_F_YearInId);
                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            set { _T_YearIn = value; }
        }

        private T_User _T_MasterUser;
        /// <summary>班主任</summary>
        public T_User T_MasterUser
        {
            get
            {
                if (_T_MasterUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_MasterUser"))
                {
                    _T_MasterUser =  MelteLio.Entities.T_User.FindByF_Id(_F_MasterUserId);
                    Dirtys["T_MasterUser"] = true;
                }
                return _T_MasterUser;
            }
            set { _T_MasterUser = value; }
        }
        #endregion

        #region 扩展查询﻿
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_ClassMasterUserLog FindByF_Id(Int32 f_id)
        {
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 扩展操作﻿
        /// <summary>用于生成要搜索的字段条件</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null);
        }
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
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
        }

        private Int32 _F_YearNumId;
        /// <summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_YearNumId", "年制", null, "int", 10, 0, false)]
        public virtual Int32 F_YearNumId
        {
            get { return _F_YearNumId; }
            set { if (OnPropertyChanging(__.F_YearNumId, value)) { _F_YearNumId = value; OnPropertyChanged(__.F_YearNumId); } }
        }

        private Int32 _F_YearInId;
        /// <summary>年届</summary>
        [DisplayName("年届")]
        [Description("年届")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(4, "F_YearInId", "年届", null, "int", 10, 0, false)]
        public virtual Int32 F_YearInId
        {
            get { return _F_YearInId; }
            set { if (OnPropertyChanging(__.F_YearInId, value)) { _F_YearInId = value; OnPropertyChanged(__.F_YearInId); } }
        }

        private Int32 _F_ClassId;
        /// <summary>班级</summary>
        [DisplayName("班级")]
        [Description("班级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_ClassId", "班级", null, "int", 10, 0, false)]
        public virtual Int32 F_ClassId
        {
            get { return _F_ClassId; }
            set { if (OnPropertyChanging(__.F_ClassId, value)) { _F_ClassId = value; OnPropertyChanged(__.F_ClassId); } }
        }

        private Int32 _F_MasterUserId;
        /// <summary>班主任</summary>
        [DisplayName("班主任")]
        [Description("班主任")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_MasterUserId", "班主任", null, "int", 10, 0, false)]
        public virtual Int32 F_MasterUserId
        {
            get { return _F_MasterUserId; }
            set { if (OnPropertyChanging(__.F_MasterUserId, value)) { _F_MasterUserId = value; OnPropertyChanged(__.F_MasterUserId); } }
        }

        private String _F_Name;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "F_Name", "备注", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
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
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        private String _F_Bak1;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_Bak1", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Bak2", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging(__.F_Bak2, value)) { _F_Bak2 = value; OnPropertyChanged(__.F_Bak2); } }
        }

        private String _F_Bak3;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak3", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak4", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        /// <summary>备注字段</summary>
        [DisplayName("备注字段")]
        [Description("备注字段")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak5", "备注字段", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging(__.F_Bak5, value)) { _F_Bak5 = value; OnPropertyChanged(__.F_Bak5); } }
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
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_YearNumId: return _F_YearNumId;
                    case __.F_YearInId: return _F_YearInId;
                    case __.F_ClassId: return _F_ClassId;
                    case __.F_MasterUserId: return _F_MasterUserId;
                    case __.F_Name: return _F_Name;
                    case __.F_AddDate: return _F_AddDate;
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
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_YearNumId: _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_YearInId: _F_YearInId = Convert.ToInt32(value); break;
                    case __.F_ClassId: _F_ClassId = Convert.ToInt32(value); break;
                    case __.F_MasterUserId: _F_MasterUserId = Convert.ToInt32(value); break;
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名﻿
        /// <summary>取得班主任调动日志字段信息的快捷方式</summary>
        public class _
        {
            #region 字段名﻿
            /// <summary>序号</summary>
            public static readonly Field F_Id = FindByName("F_Id");

            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("F_TypeId");

            /// <summary>年制</summary>
            public static readonly Field F_YearNumId = FindByName("F_YearNumId");

            /// <summary>年届</summary>
            public static readonly Field F_YearInId = FindByName("F_YearInId");

            /// <summary>班级</summary>
            public static readonly Field F_ClassId = FindByName("F_ClassId");

            /// <summary>班主任</summary>
            public static readonly Field F_MasterUserId = FindByName("F_MasterUserId");

            /// <summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            /// <summary>备注字段</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");
            #endregion

            #region 构造
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
            #endregion
        }

        /// <summary>取得班主任调动日志字段名称的快捷方式</summary>
        class __
        {
            #region 字段名﻿
            /// <summary>序号</summary>
            public const String F_Id = "F_Id";

            /// <summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            /// <summary>年制</summary>
            public const String F_YearNumId = "F_YearNumId";

            /// <summary>年届</summary>
            public const String F_YearInId = "F_YearInId";

            /// <summary>班级</summary>
            public const String F_ClassId = "F_ClassId";

            /// <summary>班主任</summary>
            public const String F_MasterUserId = "F_MasterUserId";

            /// <summary>备注</summary>
            public const String F_Name = "F_Name";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>备注字段</summary>
            public const String F_Bak1 = "F_Bak1";

            /// <summary>备注字段</summary>
            public const String F_Bak2 = "F_Bak2";

            /// <summary>备注字段</summary>
            public const String F_Bak3 = "F_Bak3";

            /// <summary>备注字段</summary>
            public const String F_Bak4 = "F_Bak4";

            /// <summary>备注字段</summary>
            public const String F_Bak5 = "F_Bak5";
            #endregion
        }
        #endregion
    }
}
