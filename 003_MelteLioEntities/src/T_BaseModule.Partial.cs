using MelteLio.Common.Utils;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    public partial class T_BaseModule
    {
        #region 扩展属性
        private T_Type _T_Type;
        private T_User _T_AddUser;
        private T_User _T_UpdateUser;

        /// <summary>扩展分类模型</summary>
        [JsonIgnore]
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.Contains("T_Type")) { _T_Type = T_Type.FindByID((Int32)F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }
        /// <summary>添加用户模型</summary>
        [JsonIgnore]
        public T_User T_AddUser { get { if (_T_AddUser == null && F_Id > 0 && !Dirtys.Contains("T_AddUser")) { _T_AddUser = T_User.FindByID((Int32)F_AddUserId); Dirtys["T_AddUser"] = true; } return _T_AddUser; } set { _T_AddUser = value; } }
        /// <summary>更新用户模型</summary>
        [JsonIgnore]
        public T_User T_UpdateUser { get { if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.Contains("T_UpdateUser")) { _T_UpdateUser = T_User.FindByID((Int32)F_UpdateUserId); Dirtys["T_UpdateUser"] = true; } return _T_UpdateUser; } set { _T_UpdateUser = value; } }

        #endregion

        #region 数据验证
        /// <summary>
        /// 验证数据
        /// </summary>
        /// <param name="isNew">是否插入</param>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 查询
        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseModule FindByID(Int32 id)
        {
            return Find(_.F_Id, id);
        }

        /// <summary>根据Id查找</summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BaseModule FindByID_Cache(Int32 id)
        {
            if (Meta.Count >= 1000)
            {
                return Meta.SingleCache[id];
            }
            else
            {
                return Meta.Cache.Find(e => e.F_Id == id);
            }
        }
        #endregion

        #region 高级查询
        /// <summary>根据指定关键字搜索</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            return SearchWhereByKeys(key, null, null);
        }
        #endregion

        #region 属性
        private Int32 _F_Id;
        /// <summary>Id</summary>
        [DisplayName("Id")]
        [Description("Id")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "Id", "Id", null, "int", 10, 0, false)]
        public virtual Int32 F_Id { get { return _F_Id; } set { if (OnPropertyChanging("Id", value)) { _F_Id = value; OnPropertyChanged("Id"); } } }

        private Guid _F_Guid;
        /// <summary>Guid</summary>
        [DisplayName("Guid")]
        [Description("Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid { get { return _F_Guid; } set { if (OnPropertyChanging("Guid", value)) { _F_Guid = value; OnPropertyChanged("Guid"); } } }

        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId { get { return _F_TypeId; } set { if (OnPropertyChanging("TypeId", value)) { _F_TypeId = value; OnPropertyChanged("TypeId"); } } }

        private String _F_Name;
        /// <summary>名称-标题</summary>
        [DisplayName("名称-标题")]
        [Description("名称-标题")]
        [DataObjectField(false, false, false, 100)]
        [BindColumn(4, "Name", "名称-标题", null, "nvarchar(100)", 0, 0, true)]
        public virtual String F_Name { get { return _F_Name; } set { if (OnPropertyChanging("Name", value)) { _F_Name = value; OnPropertyChanged("Name"); } } }

        private String _F_Logo;
        /// <summary>相册</summary>
        [DisplayName("相册")]
        [Description("相册")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(5, "Logo", "相册", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Logo { get { return _F_Logo; } set { if (OnPropertyChanging("Logo", value)) { _F_Logo = value; OnPropertyChanged("Logo"); } } }

        private String _F_Files;
        /// <summary>附件</summary>
        [DisplayName("附件")]
        [Description("附件")]
        [DataObjectField(false, false, true, 2000)]
        [BindColumn(6, "Files", "附件", null, "nvarchar(2000)", 0, 0, true)]
        public virtual String F_Files { get { return _F_Files; } set { if (OnPropertyChanging("Files", value)) { _F_Files = value; OnPropertyChanged("Files"); } } }

        private String _F_ShortTitle;
        /// <summary>简短描述</summary>
        [DisplayName("简短描述")]
        [Description("简短描述")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(7, "ShortTitle", "简短描述", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_ShortTitle { get { return _F_ShortTitle; } set { if (OnPropertyChanging("ShortTitle", value)) { _F_ShortTitle = value; OnPropertyChanged("ShortTitle"); } } }

        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, false, 50)]
        [BindColumn(8, "MarkName", "扩展分类标识", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_MarkName { get { return _F_MarkName; } set { if (OnPropertyChanging("MarkName", value)) { _F_MarkName = value; OnPropertyChanged("MarkName"); } } }

        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "MarkStatus", "状态", null, "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus { get { return _F_MarkStatus; } set { if (OnPropertyChanging("MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("MarkStatus"); } } }

        private String _F_Info;
        /// <summary>说明</summary>
        [DisplayName("说明")]
        [Description("说明")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(10, "Info", "说明", null, "text", 0, 0, false)]
        public virtual String F_Info { get { return _F_Info; } set { if (OnPropertyChanging("Info", value)) { _F_Info = value; OnPropertyChanged("Info"); } } }

        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum { get { return _F_ViewNum; } set { if (OnPropertyChanging("ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("ViewNum"); } } }

        private Int32 _F_SaveNum;
        /// <summary>收藏次数</summary>
        [DisplayName("收藏次数")]
        [Description("收藏次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(12, "SaveNum", "收藏次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_SaveNum { get { return _F_SaveNum; } set { if (OnPropertyChanging("SaveNum", value)) { _F_SaveNum = value; OnPropertyChanged("SaveNum"); } } }

        private Int32 _F_SortOrder;
        /// <summary>排序值</summary>
        [DisplayName("排序值")]
        [Description("排序值")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(13, "SortOrder", "排序值", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder { get { return _F_SortOrder; } set { if (OnPropertyChanging("SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("SortOrder"); } } }

        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(14, "AddDate", "添加日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate { get { return _F_AddDate; } set { if (OnPropertyChanging("AddDate", value)) { _F_AddDate = value; OnPropertyChanged("AddDate"); } } }

        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "AddUserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_AddUserId { get { return _F_AddUserId; } set { if (OnPropertyChanging("AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("AddUserId"); } } }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(16, "UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate { get { return _F_UpdateDate; } set { if (OnPropertyChanging("UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("UpdateDate"); } } }

        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "UpdateUserId", "更新人", null, "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId { get { return _F_UpdateUserId; } set { if (OnPropertyChanging("UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("UpdateUserId"); } } }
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
                    case "Id": return _F_Id;
                    case "Guid": return _F_Guid;
                    case "TypeId": return _F_TypeId;
                    case "Name": return _F_Name;
                    case "Logo": return _F_Logo;
                    case "Files": return _F_Files;
                    case "ShortTitle": return _F_ShortTitle;
                    case "MarkName": return _F_MarkName;
                    case "MarkStatus": return _F_MarkStatus;
                    case "Info": return _F_Info;
                    case "ViewNum": return _F_ViewNum;
                    case "SaveNum": return _F_SaveNum;
                    case "SortOrder": return _F_SortOrder;
                    case "AddDate": return _F_AddDate;
                    case "AddUserId": return _F_AddUserId;
                    case "UpdateDate": return _F_UpdateDate;
                    case "UpdateUserId": return _F_UpdateUserId;
                    default: return base[name];
                }
            }
            set
            {
                switch (name)
                {
                    case "Id": _F_Id = Convert.ToInt32(value); break;
                    case "Guid": _F_Guid = (Guid)value; break;
                    case "TypeId": _F_TypeId = Convert.ToInt32(value); break;
                    case "Name": _F_Name = Convert.ToString(value); break;
                    case "Logo": _F_Logo = Convert.ToString(value); break;
                    case "Files": _F_Files = Convert.ToString(value); break;
                    case "ShortTitle": _F_ShortTitle = Convert.ToString(value); break;
                    case "MarkName": _F_MarkName = Convert.ToString(value); break;
                    case "MarkStatus": _F_MarkStatus = Convert.ToInt32(value); break;
                    case "Info": _F_Info = Convert.ToString(value); break;
                    case "ViewNum": _F_ViewNum = Convert.ToInt32(value); break;
                    case "SaveNum": _F_SaveNum = Convert.ToInt32(value); break;
                    case "SortOrder": _F_SortOrder = Convert.ToInt32(value); break;
                    case "AddDate": _F_AddDate = Convert.ToDateTime(value); break;
                    case "AddUserId": _F_AddUserId = Convert.ToInt32(value); break;
                    case "UpdateDate": _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "UpdateUserId": _F_UpdateUserId = Convert.ToInt32(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得模型的字段名</summary>
        public class _
        {
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }

            /// <summary>Id</summary>
            public static readonly Field F_Id = FindByName("Id");
            /// <summary>Guid</summary>
            public static readonly Field F_Guid = FindByName("Guid");
            /// <summary>分类</summary>
            public static readonly Field F_TypeId = FindByName("TypeId");
            /// <summary>名称-标题</summary>
            public static readonly Field F_Name = FindByName("Name");
            /// <summary>相册</summary>
            public static readonly Field F_Logo = FindByName("Logo");
            /// <summary>附件</summary>
            public static readonly Field F_Files = FindByName("Files");
            /// <summary>简短描述</summary>
            public static readonly Field F_ShortTitle = FindByName("ShortTitle");
            /// <summary>扩展分类标识</summary>
            public static readonly Field F_MarkName = FindByName("MarkName");
            /// <summary>状态</summary>
            public static readonly Field F_MarkStatus = FindByName("MarkStatus");
            /// <summary>说明</summary>
            public static readonly Field F_Info = FindByName("Info");
            /// <summary>浏览次数</summary>
            public static readonly Field F_ViewNum = FindByName("ViewNum");
            /// <summary>收藏次数</summary>
            public static readonly Field F_SaveNum = FindByName("SaveNum");
            /// <summary>排序值</summary>
            public static readonly Field F_SortOrder = FindByName("SortOrder");
            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("AddDate");
            /// <summary>添加人</summary>
            public static readonly Field F_AddUserId = FindByName("AddUserId");
            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("UpdateDate");
            /// <summary>更新人</summary>
            public static readonly Field F_UpdateUserId = FindByName("UpdateUserId");
        }

        /// <summary>取得模型的字段名常量</summary>
        private class __
        {
            /// <summary>Id</summary>
            public const String F_Id = "Id";
            /// <summary>Guid</summary>
            public const String F_Guid = "Guid";
            /// <summary>分类</summary>
            public const String F_TypeId = "TypeId";
            /// <summary>名称-标题</summary>
            public const String F_Name = "Name";
            /// <summary>相册</summary>
            public const String F_Logo = "Logo";
            /// <summary>附件</summary>
            public const String F_Files = "Files";
            /// <summary>简短描述</summary>
            public const String F_ShortTitle = "ShortTitle";
            /// <summary>扩展分类标识</summary>
            public const String F_MarkName = "MarkName";
            /// <summary>状态</summary>
            public const String F_MarkStatus = "MarkStatus";
            /// <summary>说明</summary>
            public const String F_Info = "Info";
            /// <summary>浏览次数</summary>
            public const String F_ViewNum = "ViewNum";
            /// <summary>收藏次数</summary>
            public const String F_SaveNum = "SaveNum";
            /// <summary>排序值</summary>
            public const String F_SortOrder = "SortOrder";
            /// <summary>添加日期</summary>
            public const String F_AddDate = "AddDate";
            /// <summary>添加人</summary>
            public const String F_AddUserId = "AddUserId";
            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "UpdateDate";
            /// <summary>更新人</summary>
            public const String F_UpdateUserId = "UpdateUserId";
        }
        #endregion
    }
}
