using System;
using System.ComponentModel;
using System.Data;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_LogsFllow", true, "F_Id")]
    [BindTable("T_LogsBusiness", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public partial class T_LogsBusiness : Entity<T_LogsBusiness>, IT_LogsBusiness
    {
        #region 属性
        private Int32 _F_Id;
        ///<summary>
        /// Id
        ///</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Guid _F_Guid;
        ///<summary>
        /// Guid
        ///</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, true, 16)]
        [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        private Int32 _F_TypeId;
        ///<summary>
        /// 分类
        ///</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private String _F_TypeIds;
        ///<summary>
        /// 相关分类
        ///</summary>
        [DisplayName("相关分类")]
        [Description("相关分类")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds
        {
            get { return _F_TypeIds; }
            set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } }
        }

        private String _F_SystemMarkName;
        ///<summary>
        /// 系统标识
        ///</summary>
        [DisplayName("系统标识")]
        [Description("系统标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(5, "F_SystemMarkName", "系统标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_SystemMarkName
        {
            get { return _F_SystemMarkName; }
            set { if (OnPropertyChanging("F_SystemMarkName", value)) { _F_SystemMarkName = value; OnPropertyChanged("F_SystemMarkName"); } }
        }

        private String _F_MarkName;
        ///<summary>
        /// 扩展标识
        ///</summary>
        [DisplayName("扩展标识")]
        [Description("扩展标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(6, "F_MarkName", "扩展标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        private Int32 _F_MarkStatus;
        ///<summary>
        /// 状态
        ///</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(7, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        private String _F_Name;
        ///<summary>
        /// 名称
        ///</summary>
        [DisplayName("名称")]
        [Description("名称")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_Info;
        ///<summary>
        /// 说明
        ///</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(9, "F_Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private String _F_ModuleMarkName;
        ///<summary>
        /// 模块标识
        ///</summary>
        [DisplayName("模块标识")]
        [Description("模块标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(10, "F_ModuleMarkName", "模块标识", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging("F_ModuleMarkName", value)) { _F_ModuleMarkName = value; OnPropertyChanged("F_ModuleMarkName"); } }
        }

        private Int32 _F_ModuleInfoId;
        ///<summary>
        /// 模块信息Id
        ///</summary>
        [DisplayName("模块信息Id")]
        [Description("模块信息Id")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(11, "F_ModuleInfoId", "模块信息Id", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging("F_ModuleInfoId", value)) { _F_ModuleInfoId = value; OnPropertyChanged("F_ModuleInfoId"); } }
        }

        private Guid _F_ModuleInfoGuid;
        ///<summary>
        /// 模块信息Guid
        ///</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, true, 16)]
        [BindColumn(12, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging("F_ModuleInfoGuid", value)) { _F_ModuleInfoGuid = value; OnPropertyChanged("F_ModuleInfoGuid"); } }
        }

        private String _F_Url;
        ///<summary>
        /// 请求链接
        ///</summary>
        [DisplayName("请求链接")]
        [Description("请求链接")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Url", "请求链接", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Url
        {
            get { return _F_Url; }
            set { if (OnPropertyChanging("F_Url", value)) { _F_Url = value; OnPropertyChanged("F_Url"); } }
        }

        private String _F_Controller;
        ///<summary>
        /// 控制器
        ///</summary>
        [DisplayName("控制器")]
        [Description("控制器")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Controller", "控制器", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Controller
        {
            get { return _F_Controller; }
            set { if (OnPropertyChanging("F_Controller", value)) { _F_Controller = value; OnPropertyChanged("F_Controller"); } }
        }

        private String _F_Action;
        ///<summary>
        /// 方法
        ///</summary>
        [DisplayName("方法")]
        [Description("方法")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Action", "方法", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Action
        {
            get { return _F_Action; }
            set { if (OnPropertyChanging("F_Action", value)) { _F_Action = value; OnPropertyChanged("F_Action"); } }
        }

        private String _F_ArgGet;
        ///<summary>
        /// Get参数
        ///</summary>
        [DisplayName("Get参数")]
        [Description("Get参数")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(16, "F_ArgGet", "Get参数", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_ArgGet
        {
            get { return _F_ArgGet; }
            set { if (OnPropertyChanging("F_ArgGet", value)) { _F_ArgGet = value; OnPropertyChanged("F_ArgGet"); } }
        }

        private String _F_ArgPost;
        ///<summary>
        /// Post参数
        ///</summary>
        [DisplayName("Post参数")]
        [Description("Post参数")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(17, "F_ArgPost", "Post参数", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_ArgPost
        {
            get { return _F_ArgPost; }
            set { if (OnPropertyChanging("F_ArgPost", value)) { _F_ArgPost = value; OnPropertyChanged("F_ArgPost"); } }
        }

        private Int32 _F_TimeUse;
        ///<summary>
        /// 耗时
        ///</summary>
        [DisplayName("耗时")]
        [Description("耗时")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(18, "F_TimeUse", "耗时", null, "int", 10, 0, false)]
        public virtual Int32 F_TimeUse
        {
            get { return _F_TimeUse; }
            set { if (OnPropertyChanging("F_TimeUse", value)) { _F_TimeUse = value; OnPropertyChanged("F_TimeUse"); } }
        }

        private String _F_Ip;
        ///<summary>
        /// IP
        ///</summary>
        [DisplayName("IP")]
        [Description("IP")]
        [DataObjectField(false, false, true, 30)]
        [BindColumn(19, "F_Ip", "IP", null, "nvarchar(30)", 0, 0, true)]
        public virtual String F_Ip
        {
            get { return _F_Ip; }
            set { if (OnPropertyChanging("F_Ip", value)) { _F_Ip = value; OnPropertyChanged("F_Ip"); } }
        }

        private String _F_IpCnName;
        ///<summary>
        /// IP地址
        ///</summary>
        [DisplayName("IP地址")]
        [Description("IP地址")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_IpCnName", "IP地址", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_IpCnName
        {
            get { return _F_IpCnName; }
            set { if (OnPropertyChanging("F_IpCnName", value)) { _F_IpCnName = value; OnPropertyChanged("F_IpCnName"); } }
        }

        private String _F_Brower;
        ///<summary>
        /// 浏览器
        ///</summary>
        [DisplayName("浏览器")]
        [Description("浏览器")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(21, "F_Brower", "浏览器", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Brower
        {
            get { return _F_Brower; }
            set { if (OnPropertyChanging("F_Brower", value)) { _F_Brower = value; OnPropertyChanged("F_Brower"); } }
        }

        private DateTime _F_AddDate;
        ///<summary>
        /// 添加日期
        ///</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, true, 3)]
        [BindColumn(22, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private Int32 _F_AddUserId;
        ///<summary>
        /// 添加人
        ///</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(23, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private String _F_AddUserName;
        ///<summary>
        /// 添加人
        ///</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(24, "F_AddUserName", "添加人", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_AddUserName
        {
            get { return _F_AddUserName; }
            set { if (OnPropertyChanging("F_AddUserName", value)) { _F_AddUserName = value; OnPropertyChanged("F_AddUserName"); } }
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

                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_Guid : return _F_Guid;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_TypeIds : return _F_TypeIds;
                    case __.F_SystemMarkName : return _F_SystemMarkName;
                    case __.F_MarkName : return _F_MarkName;
                    case __.F_MarkStatus : return _F_MarkStatus;
                    case __.F_Name : return _F_Name;
                    case __.F_Info : return _F_Info;
                    case __.F_ModuleMarkName : return _F_ModuleMarkName;
                    case __.F_ModuleInfoId : return _F_ModuleInfoId;
                    case __.F_ModuleInfoGuid : return _F_ModuleInfoGuid;
                    case __.F_Url : return _F_Url;
                    case __.F_Controller : return _F_Controller;
                    case __.F_Action : return _F_Action;
                    case __.F_ArgGet : return _F_ArgGet;
                    case __.F_ArgPost : return _F_ArgPost;
                    case __.F_TimeUse : return _F_TimeUse;
                    case __.F_Ip : return _F_Ip;
                    case __.F_IpCnName : return _F_IpCnName;
                    case __.F_Brower : return _F_Brower;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_AddUserId : return _F_AddUserId;
                    case __.F_AddUserName : return _F_AddUserName;
                    default: return base[name];
                }
            }
            set
            {

                switch (name)
                {
                    case __.F_Id : _F_Id = Convert.ToInt32(value); break;
                    case __.F_Guid : _F_Guid = (Guid)value; break;
                    case __.F_TypeId : _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_TypeIds : _F_TypeIds = Convert.ToString(value); break;
                    case __.F_SystemMarkName : _F_SystemMarkName = Convert.ToString(value); break;
                    case __.F_MarkName : _F_MarkName = Convert.ToString(value); break;
                    case __.F_MarkStatus : _F_MarkStatus = Convert.ToInt32(value); break;
                    case __.F_Name : _F_Name = Convert.ToString(value); break;
                    case __.F_Info : _F_Info = Convert.ToString(value); break;
                    case __.F_ModuleMarkName : _F_ModuleMarkName = Convert.ToString(value); break;
                    case __.F_ModuleInfoId : _F_ModuleInfoId = Convert.ToInt32(value); break;
                    case __.F_ModuleInfoGuid : _F_ModuleInfoGuid = (Guid)value; break;
                    case __.F_Url : _F_Url = Convert.ToString(value); break;
                    case __.F_Controller : _F_Controller = Convert.ToString(value); break;
                    case __.F_Action : _F_Action = Convert.ToString(value); break;
                    case __.F_ArgGet : _F_ArgGet = Convert.ToString(value); break;
                    case __.F_ArgPost : _F_ArgPost = Convert.ToString(value); break;
                    case __.F_TimeUse : _F_TimeUse = Convert.ToInt32(value); break;
                    case __.F_Ip : _F_Ip = Convert.ToString(value); break;
                    case __.F_IpCnName : _F_IpCnName = Convert.ToString(value); break;
                    case __.F_Brower : _F_Brower = Convert.ToString(value); break;
                    case __.F_AddDate : _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_AddUserId : _F_AddUserId = Convert.ToInt32(value); break;
                    case __.F_AddUserName : _F_AddUserName = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>
        /// 取得字段信息的快捷方式
        /// </summary>
        public class _
        {
            public static readonly Field F_Id = FindByName(__.F_Id);
            public static readonly Field F_Guid = FindByName(__.F_Guid);
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);
            public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
            public static readonly Field F_SystemMarkName = FindByName(__.F_SystemMarkName);
            public static readonly Field F_MarkName = FindByName(__.F_MarkName);
            public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
            public static readonly Field F_Name = FindByName(__.F_Name);
            public static readonly Field F_Info = FindByName(__.F_Info);
            public static readonly Field F_ModuleMarkName = FindByName(__.F_ModuleMarkName);
            public static readonly Field F_ModuleInfoId = FindByName(__.F_ModuleInfoId);
            public static readonly Field F_ModuleInfoGuid = FindByName(__.F_ModuleInfoGuid);
            public static readonly Field F_Url = FindByName(__.F_Url);
            public static readonly Field F_Controller = FindByName(__.F_Controller);
            public static readonly Field F_Action = FindByName(__.F_Action);
            public static readonly Field F_ArgGet = FindByName(__.F_ArgGet);
            public static readonly Field F_ArgPost = FindByName(__.F_ArgPost);
            public static readonly Field F_TimeUse = FindByName(__.F_TimeUse);
            public static readonly Field F_Ip = FindByName(__.F_Ip);
            public static readonly Field F_IpCnName = FindByName(__.F_IpCnName);
            public static readonly Field F_Brower = FindByName(__.F_Brower);
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);
            public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
            public static readonly Field F_AddUserName = FindByName(__.F_AddUserName);

            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>
        /// 取得字段名称的快捷方式
        /// </summary>
        class __
        {
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_TypeIds = "F_TypeIds";
            public const String F_SystemMarkName = "F_SystemMarkName";
            public const String F_MarkName = "F_MarkName";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_Name = "F_Name";
            public const String F_Info = "F_Info";
            public const String F_ModuleMarkName = "F_ModuleMarkName";
            public const String F_ModuleInfoId = "F_ModuleInfoId";
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const String F_Url = "F_Url";
            public const String F_Controller = "F_Controller";
            public const String F_Action = "F_Action";
            public const String F_ArgGet = "F_ArgGet";
            public const String F_ArgPost = "F_ArgPost";
            public const String F_TimeUse = "F_TimeUse";
            public const String F_Ip = "F_Ip";
            public const String F_IpCnName = "F_IpCnName";
            public const String F_Brower = "F_Brower";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_AddUserName = "F_AddUserName";
        }
        #endregion


        #region  根据主键字段查找一个实体
        /// <summary>
        /// 根据Id查找
        /// </summary>
        ///<param name="id">Id</param>
        ///<returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_LogsBusiness FindByID(Int32 id)
        {
           
            return Find(_.F_Id, id);

        }
        /// <summary>
        /// 根据Id查找
        /// </summary>
        ///<param name="id">Id</param>
        ///<returns>实体对象;从缓存</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_LogsBusiness FindByID_Cache(Int32 id)
        {
            #region 实体缓存
            if (Meta.Count >= 1000)
                return Meta.SingleCache[id];
            return Meta.Cache.Find(e => e.F_Id == id);
            #endregion

        }
        #endregion
        #region  ==扩展属性==

        #region 字符串的搜索关键字
        /// <summary>
        /// 字符串的搜索关键字
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #endregion

    }
}
