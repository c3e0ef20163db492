/*
 * Maps the T_BasePage table to an XCode entity and adds static helpers for querying, paging,
 * caching and bulk updates. The typed properties send every write through OnPropertyChanging and
 * OnPropertyChanged. The string indexer gives the base class access to fields without reflection,
 * and the nested _ and __ classes expose field metadata and column names. GetPager turns a
 * T_BasePageParams object into a SQL WHERE fragment, can serve a T_BasePagePager from CacheHelper
 * under a SHA1-based key, and otherwise fetches one page through FindAllByPage. The top-N helpers
 * build on Get_Top_BasePage and GetPager, while the Confirm* and Change_* methods send hand-built
 * SQL through Meta.DBO, quoting text with SqlEscape and checking id lists with IsIdList.
 */
#region 实体
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;
using XCode.Cache;
using Newtonsoft.Json;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Entities
{
    /// <summary>支持页面</summary>
    [Serializable]
    [DataObject]
    [Description("支持页面")]
    [BindIndex("PK_T_BasePage", true, "F_Id")]
    [BindTable("T_BasePage", Description = "支持页面", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_BasePage : Entity<T_BasePage>, IT_BasePage
    {
        #region 关联对象
        
        /// <summary>
        /// Backing field for the lazily loaded category. It stays null until the getter first runs
        /// for a row that has an id, or until a caller assigns it.
        /// </summary>
        private T_Type _T_Type;
        public T_Type T_Type
        {
            get
            {
                // Loads at most once per instance. F_Id > 0 limits loading to rows that already
                // have an id. The Dirtys entry written below marks the lookup as done, so a
                // category that is not found, leaving the field null, is not queried again on
                // later reads.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // Looks up by the stored F_TypeId backing field, not by F_Id. For example, a
                    // row with F_TypeId 5 gets the T_Type whose F_Id is 5.
                    _T_Type = T_Type.FindByF_Id(_F_TypeId);
                    // Only the presence of this key matters. The condition above checks
                    // ContainsKey, not the stored value.
                    Dirtys["T_Type"] = true;
                }

                return _T_Type;
            }
            // Assigning replaces the held object without touching F_TypeId. The related object and
            // the id can therefore differ until one of them is changed to match.
            set
                { _T_Type = value; }
        }
        
        private T_User _T_AddUser;
        /// <summary>
        /// Same lazy pattern as T_Type, keyed by F_AddUserId and the marker "T_AddUser".
        /// </summary>
        public T_User T_AddUser
        {
            get
            {
                if (_T_AddUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_AddUser"))
                {
                    _T_AddUser = T_User.FindByF_Id(_F_AddUserId);
                    Dirtys["T_AddUser"] = true;
                }

                return _T_AddUser;
            }
            set
                { _T_AddUser = value; }
        }
        private T_User _T_UpdateUser;
        /// <summary>
        /// Same lazy pattern, keyed by F_UpdateUserId. It uses its own marker key, so it is fetched
        /// separately from T_AddUser even when both user ids are equal.
        /// </summary>
        public T_User T_UpdateUser
        {
            get
            {
                if (_T_UpdateUser == null && F_Id > 0 && !Dirtys.ContainsKey("T_UpdateUser"))
                {
                    _T_UpdateUser = T_User.FindByF_Id(_F_UpdateUserId);
                    Dirtys["T_UpdateUser"] = true;
                }

                return _T_UpdateUser;
            }
            set
                { _T_UpdateUser = value; }
        }
        #endregion

        #region 属性构件
        /// <summary>
        /// Primary key column. The lazy getters above treat a value of 0 or less as a row with no
        /// id and skip their lookups.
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
            // Every mapped property follows this pattern. The field is written, and
            // OnPropertyChanged raised, only when OnPropertyChanging returns true. Otherwise the
            // old value stays.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        /// <summary>
        /// The column's database default is newid(). GetPager's 'guid' search and the indexer both
        /// handle this value.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>唯一标识</summary>
        [DisplayName("唯一标识")]
        [Description("唯一标识")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(2, "F_Guid", "唯一标识", "newid()", "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { if (OnPropertyChanging("F_Guid", value)) { _F_Guid = value; OnPropertyChanged("F_Guid"); } }
        }

        /// <summary>
        /// Main category id. T_Type resolves it lazily, GetPager matches it against every category
        /// under the requested one, and Change_Type overwrites it in bulk.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_TypeId", "分类", "0", "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        /// <summary>
        /// Comma-separated extra category ids. Change_Types writes this column. GetPager wraps the
        /// value in commas before a LIKE, so searching for 5 finds '3,5,8' (',3,5,8,' contains
        /// ',5,') but not '15'.
        /// </summary>
        private String _F_TypeIds;
        /// <summary>相关分类</summary>
        [BindColumn(3, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_TypeIds { get { return _F_TypeIds; } set { if (OnPropertyChanging("F_TypeIds", value)) { _F_TypeIds = value; OnPropertyChanged("F_TypeIds"); } } }

        /// <summary>
        /// GetPager filters on this column exactly when the params value is non-zero.
        /// </summary>
        private Int32 _F_BasePageTypeId;
        /// <summary>类别ID</summary>
        [DisplayName("类别ID")]
        [Description("类别ID")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(4, "F_BasePageTypeId", "类别ID", null, "int", 10, 0, false)]
        public virtual Int32 F_BasePageTypeId
        {
            get { return _F_BasePageTypeId; }
            set { if (OnPropertyChanging("F_BasePageTypeId", value)) { _F_BasePageTypeId = value; OnPropertyChanged("F_BasePageTypeId"); } }
        }

        /// <summary>
        /// The three SEO columns are plain nvarchar(500) text with an empty-string default and no
        /// logic of their own in this class.
        /// </summary>
        private String _F_SeoTitle;
        /// <summary>SEO标题</summary>
        [DisplayName("SEO标题")]
        [Description("SEO标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(5, "F_SeoTitle", "SEO标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoTitle
        {
            get { return _F_SeoTitle; }
            set { if (OnPropertyChanging("F_SeoTitle", value)) { _F_SeoTitle = value; OnPropertyChanged("F_SeoTitle"); } }
        }

        private String _F_SeoKeyWord;
        /// <summary>SEO关键词</summary>
        [DisplayName("SEO关键词")]
        [Description("SEO关键词")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(6, "F_SeoKeyWord", "SEO关键词", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoKeyWord
        {
            get { return _F_SeoKeyWord; }
            set { if (OnPropertyChanging("F_SeoKeyWord", value)) { _F_SeoKeyWord = value; OnPropertyChanged("F_SeoKeyWord"); } }
        }

        private String _F_SeoDescription;
        /// <summary>SEO描述</summary>
        [DisplayName("SEO描述")]
        [Description("SEO描述")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(7, "F_SeoDescription", "SEO描述", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SeoDescription
        {
            get { return _F_SeoDescription; }
            set { if (OnPropertyChanging("F_SeoDescription", value)) { _F_SeoDescription = value; OnPropertyChanged("F_SeoDescription"); } }
        }

        /// <summary>
        /// Title. The Confirm* methods compare it against a trimmed candidate, GetPager's 'name'
        /// search matches it as a substring, and GetItemList shows it trimmed as the dropdown text.
        /// </summary>
        private String _F_Name;
        /// <summary>标题</summary>
        [DisplayName("标题")]
        [Description("标题")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(8, "F_Name", "标题", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }

        private String _F_SubTitle;
        /// <summary>副标题</summary>
        [DisplayName("副标题")]
        [Description("副标题")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(9, "F_SubTitle", "副标题", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_SubTitle
        {
            get { return _F_SubTitle; }
            set { if (OnPropertyChanging("F_SubTitle", value)) { _F_SubTitle = value; OnPropertyChanged("F_SubTitle"); } }
        }

        /// <summary>
        /// Bit column whose column default is 0, i.e. false.
        /// </summary>
        private Boolean _F_IsImg;
        /// <summary>是否图片内容</summary>
        [DisplayName("是否图片内容")]
        [Description("是否图片内容")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(10, "F_IsImg", "是否图片内容", "0", "bit", 0, 0, false)]
        public virtual Boolean F_IsImg
        {
            get { return _F_IsImg; }
            set { if (OnPropertyChanging("F_IsImg", value)) { _F_IsImg = value; OnPropertyChanged("F_IsImg"); } }
        }

        private String _F_Logo;
        /// <summary>封面图</summary>
        [DisplayName("封面图")]
        [Description("封面图")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(11, "F_Logo", "封面图", "", "nvarchar(200)", 0, 0, true)]
        public virtual String F_Logo
        {
            get { return _F_Logo; }
            set { if (OnPropertyChanging("F_Logo", value)) { _F_Logo = value; OnPropertyChanged("F_Logo"); } }
        }

        private String _F_Imgs;
        /// <summary>内容相册</summary>
        [DisplayName("内容相册")]
        [Description("内容相册")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Imgs", "内容相册", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Imgs
        {
            get { return _F_Imgs; }
            set { if (OnPropertyChanging("F_Imgs", value)) { _F_Imgs = value; OnPropertyChanged("F_Imgs"); } }
        }

        /// <summary>
        /// The column default is 'ALL'. GetPager's 'markname' search matches this value exactly,
        /// not with LIKE.
        /// </summary>
        private String _F_MarkName;
        /// <summary>扩展分类标识</summary>
        [DisplayName("扩展分类标识")]
        [Description("扩展分类标识")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_MarkName", "扩展分类标识", "ALL", "nvarchar(200)", 0, 0, true)]
        public virtual String F_MarkName
        {
            get { return _F_MarkName; }
            set { if (OnPropertyChanging("F_MarkName", value)) { _F_MarkName = value; OnPropertyChanged("F_MarkName"); } }
        }

        /// <summary>
        /// Module key. Get_Top_BasePage, Get_TopNumber_List and the ConfirmModuleName checks
        /// compare it with exact equality. GetPager also offers a substring match through
        /// F_ModuleLikeMarkName.
        /// </summary>
        private String _F_ModuleMarkName;
        /// <summary>模块名称</summary>
        [DisplayName("模块名称")]
        [Description("模块名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(14, "F_ModuleMarkName", "模块名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_ModuleMarkName
        {
            get { return _F_ModuleMarkName; }
            set { if (OnPropertyChanging("F_ModuleMarkName", value)) { _F_ModuleMarkName = value; OnPropertyChanged("F_ModuleMarkName"); } }
        }

        /// <summary>
        /// Links a row to a module item. GetPager filters on it only when the params value is
        /// non-zero.
        /// </summary>
        private Int32 _F_ModuleInfoId;
        /// <summary>模块信息ID</summary>
        [DisplayName("模块信息ID")]
        [Description("模块信息ID")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(15, "F_ModuleInfoId", "模块信息ID", null, "int", 10, 0, false)]
        public virtual Int32 F_ModuleInfoId
        {
            get { return _F_ModuleInfoId; }
            set { if (OnPropertyChanging("F_ModuleInfoId", value)) { _F_ModuleInfoId = value; OnPropertyChanged("F_ModuleInfoId"); } }
        }

        private Guid _F_ModuleInfoGuid;
        /// <summary>模块信息Guid</summary>
        [DisplayName("模块信息Guid")]
        [Description("模块信息Guid")]
        [DataObjectField(false, false, false, 16)]
        [BindColumn(16, "F_ModuleInfoGuid", "模块信息Guid", null, "uniqueidentifier", 0, 0, false)]
        public virtual Guid F_ModuleInfoGuid
        {
            get { return _F_ModuleInfoGuid; }
            set { if (OnPropertyChanging("F_ModuleInfoGuid", value)) { _F_ModuleInfoGuid = value; OnPropertyChanged("F_ModuleInfoGuid"); } }
        }

        /// <summary>
        /// Status code. GetPager treats a params value of -100 as no filter and 100 as "status 0 or
        /// 10". The top-N and dropdown queries take only status 0, and Change_MarkStatus sets the
        /// status in bulk.
        /// </summary>
        private Int32 _F_MarkStatus;
        /// <summary>状态</summary>
        [DisplayName("状态")]
        [Description("状态")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(17, "F_MarkStatus", "状态", "0", "int", 10, 0, false)]
        public virtual Int32 F_MarkStatus
        {
            get { return _F_MarkStatus; }
            set { if (OnPropertyChanging("F_MarkStatus", value)) { _F_MarkStatus = value; OnPropertyChanged("F_MarkStatus"); } }
        }

        private String _F_Files;
        /// <summary>内容附件</summary>
        [DisplayName("内容附件")]
        [Description("内容附件")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(18, "F_Files", "内容附件", "", "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Files
        {
            get { return _F_Files; }
            set { if (OnPropertyChanging("F_Files", value)) { _F_Files = value; OnPropertyChanged("F_Files"); } }
        }

        /// <summary>
        /// Declared as text with max-int length, unlike the length-limited nvarchar columns around
        /// it.
        /// </summary>
        private String _F_Info;
        /// <summary>内容</summary>
        [DisplayName("内容")]
        [Description("内容")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(19, "F_Info", "内容", "", "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging("F_Info", value)) { _F_Info = value; OnPropertyChanged("F_Info"); } }
        }

        private String _F_Tags;
        /// <summary>内容标签</summary>
        [DisplayName("内容标签")]
        [Description("内容标签")]
        [DataObjectField(false, false, true, 500)]
        [BindColumn(20, "F_Tags", "内容标签", "", "nvarchar(500)", 0, 0, true)]
        public virtual String F_Tags
        {
            get { return _F_Tags; }
            set { if (OnPropertyChanging("F_Tags", value)) { _F_Tags = value; OnPropertyChanged("F_Tags"); } }
        }

        /// <summary>
        /// The column default is 6666. Get_Top_BasePage orders by this column descending, so larger
        /// values come first.
        /// </summary>
        private Int32 _F_SortOrder;
        /// <summary>排序</summary>
        [DisplayName("排序")]
        [Description("排序")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(21, "F_SortOrder", "排序", "6666", "int", 10, 0, false)]
        public virtual Int32 F_SortOrder
        {
            get { return _F_SortOrder; }
            set { if (OnPropertyChanging("F_SortOrder", value)) { _F_SortOrder = value; OnPropertyChanged("F_SortOrder"); } }
        }

        /// <summary>
        /// Counter columns, each with a column default of 0. Nothing in this class increments them.
        /// </summary>
        private Int32 _F_ViewNum;
        /// <summary>浏览次数</summary>
        [DisplayName("浏览次数")]
        [Description("浏览次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(22, "F_ViewNum", "浏览次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_ViewNum
        {
            get { return _F_ViewNum; }
            set { if (OnPropertyChanging("F_ViewNum", value)) { _F_ViewNum = value; OnPropertyChanged("F_ViewNum"); } }
        }

        private Int32 _F_GuestBookNum;
        /// <summary>留言次数</summary>
        [DisplayName("留言次数")]
        [Description("留言次数")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(23, "F_GuestBookNum", "留言次数", "0", "int", 10, 0, false)]
        public virtual Int32 F_GuestBookNum
        {
            get { return _F_GuestBookNum; }
            set { if (OnPropertyChanging("F_GuestBookNum", value)) { _F_GuestBookNum = value; OnPropertyChanged("F_GuestBookNum"); } }
        }

        private Int32 _F_GoodNum;
        /// <summary>点赞数量</summary>
        [DisplayName("点赞数量")]
        [Description("点赞数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(24, "F_GoodNum", "点赞数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_GoodNum
        {
            get { return _F_GoodNum; }
            set { if (OnPropertyChanging("F_GoodNum", value)) { _F_GoodNum = value; OnPropertyChanged("F_GoodNum"); } }
        }

        private Int32 _F_BadNum;
        /// <summary>差评数量</summary>
        [DisplayName("差评数量")]
        [Description("差评数量")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(25, "F_BadNum", "差评数量", "0", "int", 10, 0, false)]
        public virtual Int32 F_BadNum
        {
            get { return _F_BadNum; }
            set { if (OnPropertyChanging("F_BadNum", value)) { _F_BadNum = value; OnPropertyChanged("F_BadNum"); } }
        }

        /// <summary>
        /// Both date columns default to getdate(). GetPager's date filters compare against them
        /// with inclusive bounds.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(26, "F_AddDate", "添加日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        /// <summary>
        /// User id that T_AddUser resolves lazily. GetPager's personal-data filter matches it
        /// against F_PersonalUserId.
        /// </summary>
        private Int32 _F_AddUserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(27, "F_AddUserId", "添加人", "0", "int", 10, 0, false)]
        public virtual Int32 F_AddUserId
        {
            get { return _F_AddUserId; }
            set { if (OnPropertyChanging("F_AddUserId", value)) { _F_AddUserId = value; OnPropertyChanged("F_AddUserId"); } }
        }

        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 3)]
        [BindColumn(28, "F_UpdateDate", "更新日期", "getdate()", "datetime", 3, 0, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }

        /// <summary>
        /// User id that T_UpdateUser resolves lazily.
        /// </summary>
        private Int32 _F_UpdateUserId;
        /// <summary>更新人</summary>
        [DisplayName("更新人")]
        [Description("更新人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(29, "F_UpdateUserId", "更新人", "0", "int", 10, 0, false)]
        public virtual Int32 F_UpdateUserId
        {
            get { return _F_UpdateUserId; }
            set { if (OnPropertyChanging("F_UpdateUserId", value)) { _F_UpdateUserId = value; OnPropertyChanged("F_UpdateUserId"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// 一个索引，基类使用反射实现。
        /// 派生实体类可重写该索引，以避免反射带来的性能损失
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing fields directly, bypassing the property getters, so no lazy
            // loading or change handling happens here. Value-type fields come back boxed.
            get
            {
                switch (name)
                {
                    case "F_Id": return _F_Id;
                    case "F_Guid": return _F_Guid;
                    case "F_TypeId": return _F_TypeId;
                    case "F_BasePageTypeId": return _F_BasePageTypeId;
                    case "F_SeoTitle": return _F_SeoTitle;
                    case "F_SeoKeyWord": return _F_SeoKeyWord;
                    case "F_SeoDescription": return _F_SeoDescription;
                    case "F_Name": return _F_Name;
                    case "F_SubTitle": return _F_SubTitle;
                    case "F_IsImg": return _F_IsImg;
                    case "F_Logo": return _F_Logo;
                    case "F_Imgs": return _F_Imgs;
                    case "F_MarkName": return _F_MarkName;
                    case "F_ModuleMarkName": return _F_ModuleMarkName;
                    case "F_ModuleInfoId": return _F_ModuleInfoId;
                    case "F_ModuleInfoGuid": return _F_ModuleInfoGuid;
                    case "F_MarkStatus": return _F_MarkStatus;
                    case "F_Files": return _F_Files;
                    case "F_Info": return _F_Info;
                    case "F_Tags": return _F_Tags;
                    case "F_SortOrder": return _F_SortOrder;
                    case "F_ViewNum": return _F_ViewNum;
                    case "F_GuestBookNum": return _F_GuestBookNum;
                    case "F_GoodNum": return _F_GoodNum;
                    case "F_BadNum": return _F_BadNum;
                    case "F_AddDate": return _F_AddDate;
                    case "F_AddUserId": return _F_AddUserId;
                    case "F_UpdateDate": return _F_UpdateDate;
                    case "F_UpdateUserId": return _F_UpdateUserId;
                    // Any name not listed, F_TypeIds included, is answered by the base indexer.
                    default: return base[name];
                }
            }
            // Writes the fields directly, without OnPropertyChanging or OnPropertyChanged. Changes
            // made through the indexer therefore raise no change notification.
            set
            {
                switch (name)
                {
                    case "F_Id":
                        // Convert.ToInt32 accepts any IConvertible value: a boxed long 42L or the
                        // string "42" both give 42, and null gives 0.
                        _F_Id = Convert.ToInt32(value);
                        break;
                    case "F_Guid":
                        // Unboxing cast. Only a boxed Guid succeeds; a Guid in string form, or
                        // null, throws instead of being converted.
                        _F_Guid = (Guid)value;
                        break;
                    case "F_TypeId":
                        _F_TypeId = Convert.ToInt32(value);
                        break;
                    case "F_BasePageTypeId":
                        _F_BasePageTypeId = Convert.ToInt32(value);
                        break;
                    case "F_SeoTitle":
                        // Convert.ToString turns null into an empty string, so a null assigned to
                        // a text column through the indexer is stored as "".
                        _F_SeoTitle = Convert.ToString(value);
                        break;
                    case "F_SeoKeyWord":
                        _F_SeoKeyWord = Convert.ToString(value);
                        break;
                    case "F_SeoDescription":
                        _F_SeoDescription = Convert.ToString(value);
                        break;
                    case "F_Name":
                        _F_Name = Convert.ToString(value);
                        break;
                    case "F_SubTitle":
                        _F_SubTitle = Convert.ToString(value);
                        break;
                    case "F_IsImg":
                        // Convert.ToBoolean accepts true/false, numbers (non-zero is true) and the
                        // strings "True" or "False". Null gives false.
                        _F_IsImg = Convert.ToBoolean(value);
                        break;
                    case "F_Logo":
                        _F_Logo = Convert.ToString(value);
                        break;
                    case "F_Imgs":
                        _F_Imgs = Convert.ToString(value);
                        break;
                    case "F_MarkName":
                        _F_MarkName = Convert.ToString(value);
                        break;
                    case "F_ModuleMarkName":
                        _F_ModuleMarkName = Convert.ToString(value);
                        break;
                    case "F_ModuleInfoId":
                        _F_ModuleInfoId = Convert.ToInt32(value);
                        break;
                    case "F_ModuleInfoGuid":
                        _F_ModuleInfoGuid = (Guid)value;
                        break;
                    case "F_MarkStatus":
                        _F_MarkStatus = Convert.ToInt32(value);
                        break;
                    case "F_Files":
                        _F_Files = Convert.ToString(value);
                        break;
                    case "F_Info":
                        _F_Info = Convert.ToString(value);
                        break;
                    case "F_Tags":
                        _F_Tags = Convert.ToString(value);
                        break;
                    case "F_SortOrder":
                        _F_SortOrder = Convert.ToInt32(value);
                        break;
                    case "F_ViewNum":
                        _F_ViewNum = Convert.ToInt32(value);
                        break;
                    case "F_GuestBookNum":
                        _F_GuestBookNum = Convert.ToInt32(value);
                        break;
                    case "F_GoodNum":
                        _F_GoodNum = Convert.ToInt32(value);
                        break;
                    case "F_BadNum":
                        _F_BadNum = Convert.ToInt32(value);
                        break;
                    case "F_AddDate":
                        // A null value becomes DateTime.MinValue through Convert.ToDateTime, and a
                        // string is parsed with the current culture.
                        _F_AddDate = Convert.ToDateTime(value);
                        break;
                    case "F_AddUserId":
                        _F_AddUserId = Convert.ToInt32(value);
                        break;
                    case "F_UpdateDate":
                        _F_UpdateDate = Convert.ToDateTime(value);
                        break;
                    case "F_UpdateUserId":
                        _F_UpdateUserId = Convert.ToInt32(value);
                        break;
                    // Any name not listed, F_TypeIds included, is passed to the base indexer.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得支持页面字段信息的快捷方式</summary>
        public class _
        {
            /// <summary>
            /// Each entry is resolved once, when the nested class is first used, by looking its
            /// name up in the entity's table metadata. Use these where a Field object is wanted
            /// rather than a column name string.
            /// </summary>
            public static readonly Field F_Id = FindByName("F_Id");
            public static readonly Field F_Guid = FindByName("F_Guid");
            public static readonly Field F_TypeId = FindByName("F_TypeId");
            public static readonly Field F_BasePageTypeId = FindByName("F_BasePageTypeId");
            public static readonly Field F_SeoTitle = FindByName("F_SeoTitle");
            public static readonly Field F_SeoKeyWord = FindByName("F_SeoKeyWord");
            public static readonly Field F_SeoDescription = FindByName("F_SeoDescription");
            public static readonly Field F_Name = FindByName("F_Name");
            public static readonly Field F_SubTitle = FindByName("F_SubTitle");
            public static readonly Field F_IsImg = FindByName("F_IsImg");
            public static readonly Field F_Logo = FindByName("F_Logo");
            public static readonly Field F_Imgs = FindByName("F_Imgs");
            public static readonly Field F_MarkName = FindByName("F_MarkName");
            public static readonly Field F_ModuleMarkName = FindByName("F_ModuleMarkName");
            public static readonly Field F_ModuleInfoId = FindByName("F_ModuleInfoId");
            public static readonly Field F_ModuleInfoGuid = FindByName("F_ModuleInfoGuid");
            public static readonly Field F_MarkStatus = FindByName("F_MarkStatus");
            public static readonly Field F_Files = FindByName("F_Files");
            public static readonly Field F_Info = FindByName("F_Info");
            public static readonly Field F_Tags = FindByName("F_Tags");
            public static readonly Field F_SortOrder = FindByName("F_SortOrder");
            public static readonly Field F_ViewNum = FindByName("F_ViewNum");
            public static readonly Field F_GuestBookNum = FindByName("F_GuestBookNum");
            public static readonly Field F_GoodNum = FindByName("F_GoodNum");
            public static readonly Field F_BadNum = FindByName("F_BadNum");
            public static readonly Field F_AddDate = FindByName("F_AddDate");
            public static readonly Field F_AddUserId = FindByName("F_AddUserId");
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");
            public static readonly Field F_UpdateUserId = FindByName("F_UpdateUserId");

            /// <summary>
            /// Shared lookup for the initializers above. It reads Meta.Table, so the entity
            /// metadata must be available when _ is first touched.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得支持页面字段名称的快捷方式</summary>
        class __
        {
            /// <summary>
            /// Plain column-name constants. The nested class has no access modifier, so it is
            /// private to T_BasePage; FindByF_Id uses __.F_Id.
            /// </summary>
            public const String F_Id = "F_Id";
            public const String F_Guid = "F_Guid";
            public const String F_TypeId = "F_TypeId";
            public const String F_BasePageTypeId = "F_BasePageTypeId";
            public const String F_SeoTitle = "F_SeoTitle";
            public const String F_SeoKeyWord = "F_SeoKeyWord";
            public const String F_SeoDescription = "F_SeoDescription";
            public const String F_Name = "F_Name";
            public const String F_SubTitle = "F_SubTitle";
            public const String F_IsImg = "F_IsImg";
            public const String F_Logo = "F_Logo";
            public const String F_Imgs = "F_Imgs";
            public const String F_MarkName = "F_MarkName";
            public const String F_ModuleMarkName = "F_ModuleMarkName";
            public const String F_ModuleInfoId = "F_ModuleInfoId";
            public const String F_ModuleInfoGuid = "F_ModuleInfoGuid";
            public const String F_MarkStatus = "F_MarkStatus";
            public const String F_Files = "F_Files";
            public const String F_Info = "F_Info";
            public const String F_Tags = "F_Tags";
            public const String F_SortOrder = "F_SortOrder";
            public const String F_ViewNum = "F_ViewNum";
            public const String F_GuestBookNum = "F_GuestBookNum";
            public const String F_GoodNum = "F_GoodNum";
            public const String F_BadNum = "F_BadNum";
            public const String F_AddDate = "F_AddDate";
            public const String F_AddUserId = "F_AddUserId";
            public const String F_UpdateDate = "F_UpdateDate";
            public const String F_UpdateUserId = "F_UpdateUserId";
        }
        #endregion

        #region SQL安全
        /// <summary>转义SQL字符串中的单引号</summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal: O'Neil
            // becomes O''Neil. Null passes through as null, and nothing else is changed.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>判断是否为英文逗号隔开的数字ID列表</summary>
        private static bool IsIdList(string ids)
        {
            // Accepts only digits, commas and whitespace, with at least one character. "3, 7,12"
            // passes, while "3;7" and "" fail. Regex.IsMatch throws on null, which is why callers
            // default the input first.
            return Regex.IsMatch(ids, @"^[0-9,\s]+$");
        }
        #endregion

        #region 同步支持页面分页
        /// <summary> 同步支持页面分页  </summary>
        /// <param name="para">参数</param>
        /// <param name="strWhere">指定条件</param>
        /// <param name="strOrder">排序字段+方式(desc/asc)</param>
        /// <param name="currentPage">当前页数</param>
        /// <param name="pageSize">一页数量</param>
        /// <returns></returns>
        public static T_BasePagePager GetPager(T_BasePageParams para, string strWhere, string strOrder, int currentPage, int pageSize)
        {
            // Cache key: the SHA1 of the serialized params, followed by the serialized caller
            // arguments. It is taken before strWhere is extended below. Those additions come only
            // from para, so equal inputs still give equal keys, and each page and page-size
            // combination gets its own entry.
            string strKey = EncryptHelper.Sha1EnCode("T_BasePage_List_" + JsonConvert.SerializeObject(para)) + JsonConvert.SerializeObject(strWhere + strOrder + currentPage + pageSize);
            // Start time for timeUse. It covers both building the conditions and running the
            // query.
            DateTime beginTime = System.DateTime.Now;

            #region 构造搜索条件

            // F_NoneData skips every other params filter and appends the always-false 1<>1. The
            // query then matches no rows but still runs through paging.
            if (para.F_NoneData)
            {
                // Pattern used for every clause below: ' and' is added only when strWhere already
                // holds something, so the first clause has no leading connector. For example, ''
                // becomes ' F_AddUserId=7', then ' F_AddUserId=7 and F_MarkStatus=0 '.
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " 1<>1 ";
            }
            else
            {
                #region 种类
                // Personal mode keeps only rows added by F_PersonalUserId, which is 0 when the
                // caller does not set it.
                if (para.F_PersonalData == true)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_AddUserId=" + para.F_PersonalUserId.ToString();
                }
                #endregion


                #region 种类
                // The category filter also covers subcategories. It collects every T_Type whose
                // F_Path contains ',' + GetFullNumber(id) + ','. The F_TypeIds match further down
                // uses the plain id instead.
                if (para.F_TypeId != 0)
                {
                    //必须查询下级 所有分类
                    List<T_Type> listT_Type = T_Type.FindAll(" F_Path like '%," + T_Type.GetFullNumber(para.F_TypeId) + ",%' ", "", "*", 0, 0);
                    // Builds '4,9,12' from types 4, 9 and 12 by appending "id," each time and
                    // trimming the final comma afterwards.
                    string ids = "";
                    for (int i = 0; i < listT_Type.Count; i++)
                    {
                        ids += listT_Type[i].F_Id.ToString() + ",";
                    }
                    // If no types match, ids stays empty and no category clause is added at all,
                    // so the results are not limited by category.
                    if (ids.Length > 0)
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }
                    // If appending the clause fails, the error is logged and the query continues
                    // without the category clause.
                    try
                    {
                        if (string.IsNullOrWhiteSpace(ids) == false)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and ";
                            }
                            // Matches either a main category anywhere in the collected set, or the
                            // requested id itself among the extra categories. Wrapping F_TypeIds
                            // in commas lets '%,5,%' find 5 at the start, middle or end of '5,8',
                            // '3,5,8' or '3,5'. Extra categories match only the exact id, not its
                            // descendants.
                            strWhere += string.Format("( F_TypeId in({0}) or (','+F_TypeIds+',') like '%,{1},%')", ids, para.F_TypeId.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Log4netHelper.Error(ex.Message, ex);
                    }
                }
                #endregion

                // -100 is the params default and means no status filter. 100 is a combined value
                // meaning status 0 or 10. Any other value is matched exactly.
                if (para.F_MarkStatus != -100)
                {
                    if (para.F_MarkStatus == 100)
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " (F_MarkStatus=0 or F_MarkStatus=10) ";
                    }
                    else
                    {
                        if (strWhere.Trim() != "")
                        {
                            strWhere += " and";
                        }
                        strWhere += " F_MarkStatus=" + para.F_MarkStatus.ToString() + " ";
                    }
                }

                // Trim().ToLower() makes 'Name' and ' NAME ' equivalent. A null F_SearchType would
                // throw here, which is why the params constructor sets it to "". Unknown search
                // types add nothing.
                switch (para.F_SearchType.Trim().ToLower())
                {
                    case "name":
                        if (!string.IsNullOrEmpty(para.F_Name))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            // Substring match on the trimmed, quote-escaped title.
                            strWhere += " F_Name like '%" + SqlEscape(para.F_Name.Trim()) + "%' ";
                        }
                        break;
                    case "markname":
                        if (!string.IsNullOrEmpty(para.F_MarkName))
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            // Exact match on the trimmed, escaped value, unlike the title search.
                            strWhere += " F_MarkName= '" + SqlEscape(para.F_MarkName.Trim()) + "' ";
                        }
                        break;
                    case "id"://id查询
                        // An F_Id of 0 counts as "not given", so no id clause is added.
                        if (para.F_Id != 0)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_Id=" + para.F_Id.ToString();
                        }
                        break;
                    case "guid"://guid查询
                        // Only "" is treated as unset. The guid text is quoted and escaped but not
                        // parsed as a Guid.
                        if (para.F_Guid != "")
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_Guid='" + SqlEscape(para.F_Guid.ToString()) + "' ";
                        }
                        break;
                    default:
                        break;
                }

                // The date bounds apply only for 'addtime' or 'updatedate'. With any other date
                // type, F_DateBegin and F_DateEnd are ignored.
                switch (para.F_SearchDateType.Trim().ToLower())
                {
                    case "addtime":
                        if (para.F_DateBegin != null)//添加日期开始
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            // Inclusive lower bound, formatted to whole seconds as yyyy-MM-dd
                            // HH:mm:ss, so fractional seconds are dropped.
                            strWhere += " F_AddDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        // Either bound can be set without the other, giving an open-ended range.
                        if (para.F_DateEnd != null)//添加日期结束
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_AddDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                    case "updatedate":
                        if (para.F_DateBegin != null)//修改日期开始
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_UpdateDate>= '" + Convert.ToDateTime(para.F_DateBegin).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        if (para.F_DateEnd != null)
                        {
                            if (strWhere.Trim() != "")
                            {
                                strWhere += " and";
                            }
                            strWhere += " F_UpdateDate<= '" + Convert.ToDateTime(para.F_DateEnd).ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        break;
                    default:
                        break;
                }

                // Substring match on the module key. It is separate from the exact
                // F_ModuleMarkName filter below, and both can apply together.
                if (!string.IsNullOrEmpty(para.F_ModuleLikeMarkName))//模块名称
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName like '%" + SqlEscape(para.F_ModuleLikeMarkName.Trim()) + "%' ";
                }

                #region 类型ID
                // A type id of 0 means no type filter.
                if (para.F_BasePageTypeId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_BasePageTypeId=" + para.F_BasePageTypeId.DefaultIsNullOrEmpty("0") + " ";
                }
                #endregion

                #region 模块组件信息ID
                if (para.F_ModuleInfoId != 0)
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoId=" + para.F_ModuleInfoId.DefaultIsNullOrEmpty("0") + " ";
                }

                // Unlike the id filters, these string filters are skipped only when the value is
                // exactly "", the constructor default.
                if (para.F_ModuleInfoGuid != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleInfoGuid='" + SqlEscape(para.F_ModuleInfoGuid.DefaultIsNullOrEmpty("")) + "' ";
                }

                if (para.F_ModuleMarkName != "")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ModuleMarkName='" + SqlEscape(para.F_ModuleMarkName.DefaultIsNullOrEmpty("")) + "' ";
                }
                #endregion

            }
            #endregion

            // The result starts with the pager defaults. On a cache hit it is discarded and the
            // cached pager is returned instead.
            T_BasePagePager res = new T_BasePagePager();
            int resultPage = 0, rowCount = 0;
            bool isSuceess = true;

            #region 如果缓存了就直接返回缓存内容
            // Only a T_BasePagePager stored under this key counts as a hit. A miss, or an entry of
            // another type, falls through to the query.
            if (para.F_IsCache)
            {
                T_BasePagePager tempT_BasePagePager = CacheHelper.Get(strKey) as T_BasePagePager;
                if (tempT_BasePagePager != null)
                {
                    // Returns before any query runs, so timeUse is whatever the run that filled
                    // the cache recorded.
                    return tempT_BasePagePager;
                }
            }
            #endregion

            if (isSuceess)
            {
                // strOrder is trimmed and "*" selects all columns. FindAllByPage reports the page
                // count and total row count through its out parameters.
                res.Data = FindAllByPage(strWhere, strOrder.Trim(),"*", currentPage, pageSize, out resultPage, out rowCount);
                res.resultPage = resultPage;
                res.rowCount = rowCount;
                res.currentPage = currentPage;
                res.pageSize = pageSize;
                // Elapsed milliseconds since beginTime, truncated to int.
                res.timeUse = (int)(System.DateTime.Now - beginTime).TotalMilliseconds;


                #region 如果需要缓存
                if (para.F_IsCache)
                {
                    // Stored only after the query has run, for the duration given by
                    // ConfigHelper.cacheTime.
                    CacheHelper.Insert(strKey, res, ConfigHelper.cacheTime);
                }
                #endregion
            }

            return res;
        }
        #endregion

        #region Get分类支持页面顶部内容条数

        /// <summary> Get分类支持页面顶部内容条数   </summary>
        /// <param name="markName">唯一标识</param> 
        /// <param name="num">获取条数</param> 
        /// <param name="isCache">是否缓存</param> 
        /// <returns></returns>
        public static List<T_BasePage> Get_Top_BasePage(string markName, int num, Boolean isCache)
        {

            // The key is the SHA1 of the mark name, count and flag joined as text.
            // ('CmsProductHandBook', 8, true) is built from 'CmsProductHandBook8True', so the two
            // wrappers below use distinct entries.
            string strKey = EncryptHelper.Sha1EnCode("T_BasePage_Get_Top_BasePage_" + JsonConvert.SerializeObject(markName + num.ToString() + isCache.ToString()));
            #region 如果缓存了就直接返回缓存内容
            // The cache is read only when isCache is set.
            if (isCache)
            {
                List<T_BasePage> listT_BasePage = CacheHelper.Get(strKey) as List<T_BasePage>;
                if (listT_BasePage != null)
                {
                    return listT_BasePage;
                }
            }
            #endregion

            // Raw SELECT passed to FindAll: the top num rows with status 0 and the given module
            // key, highest f_sortorder first. num is an int and is formatted directly, while the
            // mark name is escaped and quoted.
            var list = T_BasePage.FindAll(string.Format(@"select top {0} * from T_BasePage where f_markstatus=0 and f_moduleMarkname='{1}' order by f_sortorder desc", num, SqlEscape(markName.DefaultIsNullOrEmpty<String>(""))));
            CacheHelper.Insert(strKey, list, ConfigHelper.cacheTime);
            return list;

        }
        #endregion

        #region Get分类前8 CmsProductCommonProblem分类支持页面
        /// <summary>  Get分类前8 CmsProductCommonProblem分类支持页面   </summary>
        /// <param name="isCache">是否缓存</param>        
        public static List<T_BasePage> Get_Top_8_CmsProductCommonProblem_BasePage(Boolean isCache)
        {

            // Fixed module key with a count of 8.
            return Get_Top_BasePage("CmsProductCommonProblem", 8, isCache);
        }
        #endregion
        #region Get分类前8 CmsProductHandBook分类支持页面
        /// <summary> Get分类前8 CmsProductHandBook分类支持页面    </summary>
        /// <param name="isCache">是否缓存</param>        
        public static List<T_BasePage> Get_Top_8_CmsProductHandBook_BasePage(Boolean isCache)
        {

            // Same as above for the other fixed module key.
            return Get_Top_BasePage("CmsProductHandBook", 8, isCache);
        }
        #endregion

        #region 获取首页模块显示信息（多少个）
        /// <summary>
        /// 获取首页模块显示信息（多少个）
        /// </summary>
        /// <param name="moduleMarkName">模块标识名称</param>
        /// <param name="infoId">模块ID</param>
        /// <param name="topnum">前多少个</param>
        /// <returns>数据集</returns>
        public static List<T_BasePage> Get_TopNumber_List(string moduleMarkName, int infoId, int topnum)
        {
            // Builds params for an exact module key and module item, with status 0 and caching
            // turned on. GetPager skips the item filter when the resulting F_ModuleInfoId is 0,
            // and skips the key filter when F_ModuleMarkName is "".
            T_BasePageParams para = new T_BasePageParams();
            para.F_ModuleMarkName = moduleMarkName.DefaultIsNullOrEmpty("");
            para.F_ModuleInfoId = infoId.DefaultIsNullOrEmpty(0);
            para.F_MarkStatus = 0;
            para.F_IsCache = true;
            // Page 1 with size topnum, no extra condition and no order returns the first topnum
            // matches. The result is cached under GetPager's key, so repeated calls with the same
            // arguments reuse it.
            return GetPager(para, "", "", 1, topnum).Data;
        }
        #endregion

        #region Get分类产品说明书前8

        /// <summary>  Get分类产品说明书前8   </summary>
        /// <param name="infoId">产品ID</param>        
        public static List<T_BasePage> Get_TopNumber_Product_CmsProductHandBook_List(int infoId)
        {
            // Product handbook entries for one module item, first 8.
            return Get_TopNumber_List("CmsProductHandBook", infoId, 8);
        }
        #endregion
        #region Get分类前8 产品CommonProblem
        /// <summary>  Get分类前8 产品CommonProblem   </summary>
        /// <param name="infoId">产品ID</param>        
        public static List<T_BasePage> Get_TopNumber_Product_CmsProductCommonProblem_List(int infoId)
        {
            // Product common-problem entries for one module item, first 8.
            return Get_TopNumber_List("CmsProductCommonProblem", infoId, 8);
        }
        #endregion




        #region 判断名称是否存在
        /// <summary>  判断名称是否存在  </summary>
        /// <param name="name">名称</param>
        /// <returns>是否存在 true-存在 | false-不存在</returns>
        public static bool ConfirmName(string name)
        {

            //检测数据库
            if (T_BasePage.Meta.DBO.Select(@"select top 1 F_Id from T_BasePage where f_name='" + SqlEscape(name.Trim()) + "'").Tables[0].Rows.Count > 0)
            {
                // Any row whose title equals the trimmed name counts as a match. The query fetches
                // at most one id because only existence matters, and name must not be null since
                // it is trimmed.
                return true;
            }
            return false;
        }
        #endregion
        #region 判断名称是否存在，是否重名，不算当前id
        /// <summary>  判断名称是否存在   </summary>
        /// <param name="name">名称</param>
        /// <param name="id">当前id</param>
        /// <returns>是否存在 true-存在 | false-不存在</returns>
        public static bool ConfirmName(string name, int id)
        {

            //检测数据库
            if (T_BasePage.Meta.DBO.Select(@"select top 1 F_Id from T_BasePage where f_name='" + SqlEscape(name.Trim()) + "' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                // Same check, but the row with the given id is left out, so a record being edited
                // does not clash with its own title.
                return true;
            }
            return false;
        }
        #endregion
        #region 判断项目名称是否存在
        /// <summary>  判断项目名称是否存在  </summary>
        /// <param name="name">名称</param>
        /// <param name="moduleName">项目名称</param>
        /// <returns>是否存在 true-存在 | false-不存在</returns>
        public static bool ConfirmModuleName(string name, string moduleName)
        {

            //检测数据库
            if (T_BasePage.Meta.DBO.Select(@"select top 1 F_Id from T_BasePage where f_name='" + SqlEscape(name.Trim()) + "' and f_moduleMarkName='" + SqlEscape(moduleName.DefaultIsNullOrEmpty("")) + @"'").Tables[0].Rows.Count > 0)
            {
                // The title must match within the same module key only. The same title under
                // another module is not a clash.
                return true;
            }
            return false;
        }
        #endregion
        #region 判断项目名称是否存在,是否重名，不算当前对象
        /// <summary>  判断项目名称是否存在   </summary>
        /// <param name="name">名称</param>
        /// <param name="moduleName">项目名称</param>
        /// <param name="id">当前id</param>
        /// <returns>是否存在 true-存在 | false-不存在</returns>
        public static bool ConfirmModuleName(string name, string moduleName, int id)
        {

            //检测数据库
            if (T_BasePage.Meta.DBO.Select(@"select top 1 F_Id from T_BasePage where f_name='" + SqlEscape(name.Trim()) + "' and f_moduleMarkName='" + SqlEscape(moduleName.DefaultIsNullOrEmpty("")) + @"' and f_id<>" + id.DefaultIsNullOrEmpty(0)).Tables[0].Rows.Count > 0)
            {
                // Combines the module scope with the id exclusion, for use when editing.
                return true;
            }
            return false;
        }
        #endregion
        #region 判断分类项目名称是否存在
        /// <summary>  判断分类项目名称是否存在  </summary>
        /// <param name="classId">分类ID</param>
        /// <param name="name">名称</param>
        /// <returns>是否存在 true-存在 | false-不存在</returns>
        public static bool ConfirmName_ClassId(int classId, string name)
        {

            //检测数据库
            if (T_BasePage.Meta.DBO.Select(@"select top 1 F_Id from T_BasePage where f_name='" + SqlEscape(name.Trim()) + "' and f_typeid=" + classId).Tables[0].Rows.Count > 0)
            {
                // Scoped to one main category only. F_TypeIds is not consulted, so a row that
                // lists the category only as an extra category does not count.
                return true;
            }
            return false;
        }
        #endregion

        #region 改变留言状态
        /// <summary> 改变留言状态 </summary> 
        /// <param name="ids">多选IDS 英文逗号隔开</param>
        /// <param name="markstatus">更改状态</param> 
        public static void Change_MarkStatus(string ids, int markstatus)
        {
            // The input is defaulted first. A blank input, or one that IsIdList rejects, returns
            // quietly without throwing, so callers get no signal that nothing was updated.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            if (!IsIdList(ids)) { return; }
            string sql = @"

update T_BasePage set f_markstatus={0} where f_id in({1})

";
            // Example: ids '3,7' with markstatus 10 produce 'update T_BasePage set f_markstatus=10
            // where f_id in(3,7)'. The ids go in unquoted, which is why IsIdList must pass first.
            sql = string.Format(sql, markstatus, ids);
            T_BasePage.Meta.DBO.Execute(sql);
        }
        #endregion
        #region 改变留言分类
        /// <summary> 改变留言分类 </summary> 
        /// <param name="ids">多选IDS 英文逗号隔开</param>
        /// <param name="typeid">分类ID</param> 
        public static void Change_Type(string ids, int typeid)
        {
            // Same guards as Change_MarkStatus: a blank or non-id-list input returns without
            // touching the database.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            if (!IsIdList(ids)) { return; }
            string sql = @"

update T_BasePage set f_typeid={0} where f_id in({1})

";
            // Sets only the main category. F_TypeIds is left unchanged.
            sql = string.Format(sql, typeid, ids);
            T_BasePage.Meta.DBO.Execute(sql);
        }
        #endregion
        #region 改变多标题
        /// <summary> 改变多标题 </summary> 
        /// <param name="ids">多选IDS 英文逗号隔开</param>
        /// <param name="typeids">分类ID</param> 
        public static void Change_Types(string ids, string typeids)
        {
            // Same guards as the other bulk changes. Only ids are checked, not typeids.
            ids = ids.DefaultIsNullOrEmpty("");
            if (string.IsNullOrWhiteSpace(ids)) { return; }
            if (!IsIdList(ids)) { return; }
            string sql = @"

update T_BasePage set f_typeids='{0}' where f_id in({1})

";
            // typeids is escaped and quoted. A null typeids passes through SqlEscape as null, and
            // string.Format writes null as empty, so the column becomes ''.
            sql = string.Format(sql, SqlEscape(typeids), ids);
            T_BasePage.Meta.DBO.Execute(sql);
        }
        #endregion
        #region 获取下拉框数据集合


        /// <summary>
        /// 获取下拉框数据集合
        /// </summary>
        /// <param name="isNeedMore">是否需要添加一个更多项</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(bool isNeedMore = true)
        {
            // When isNeedMore is true, a placeholder item with value "0" comes first, ahead of the
            // real rows.
            List<SelectListItem> list = new List<SelectListItem>();
            if (isNeedMore)
            {
                SelectListItem item = new SelectListItem();
                item.Value = "0";
                item.Text = "请选择";
                list.Add(item);
            }

            // Only status 0 rows are read, in whatever order the database returns them, since the
            // query has no ORDER BY.
            System.Data.DataTable dt = T_BasePage.Meta.DBO.Select(@"select F_Id,F_Name from T_BasePage where F_MarkStatus=0").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                item.Value = dt.Rows[i]["F_Id"].ToString();
                // The row id is the value and the trimmed title is the text.
                item.Text = dt.Rows[i]["F_Name"].ToString().Trim();
                list.Add(item);
            }
            return list;
        }
        #endregion
        #region 自定义功能

        /// <summary>
        /// 验证数据，通过抛出异常的方式提示验证失败。
        /// 建议重写者调用基类<see cref="Valid" />验证类实现基本的<see cref="Entity" />字段验证，然后再验证自己<see cref="Entity{TEntity}">实体类</see>的逻辑正确性。
        /// </summary>
        /// <param name="isNew">是否新数据</param>
        public override void Valid(Boolean isNew)
        {
            // Only the base validation runs. No entity-specific checks are added here.
            base.Valid(isNew);
        }

        #endregion

        #region 扩展查询
        /// <summary>根据序号查找</summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_BasePage FindByF_Id(Int32 f_id)
        {
            // From 1000 rows upward, the row is looked up through Find by F_Id. Below that, the
            // entity cache is searched instead.
            if (Meta.Count >= 1000) // 大数据量分页查询，单对象缓存
                return Find(__.F_Id, f_id);

            return Meta.Cache.Entities.Find(__.F_Id, f_id);
        }

        #endregion

        #region 高级查询
        /// <summary>
        /// 构造搜索条件
        /// </summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // Passes the key with no extra key list to SearchWhereByKeys.
            return SearchWhereByKeys(key, null);
        }

        #endregion
    }
    /// <summary>
    /// 参数业务
    /// </summary>
    public class T_BasePageParams
    {
        public T_BasePageParams()
        {
            // Text filters start as empty strings rather than null, so callers can test length
            // without a null check.
            F_SearchType = "";
            F_Name = "";
            F_Id = 0;
            F_MarkName = "";
            F_Guid = "";
            F_SearchDateType = "";
            // Starts at -100 rather than 0, so a caller-set status of 0 can be told apart from the
            // untouched default.
            F_MarkStatus = -100;
            F_TypeId = 0;
            F_AllData = false;
            F_PersonalData = false;
            F_NoneData = false;
            F_BasePageTypeId = 0;
            F_ModuleMarkName = "";
            F_ModuleLikeMarkName = "";
            F_ModuleInfoId = 0;
            F_ModuleInfoGuid = "";
            F_IsCache = false;
        }

        /// <summary>
        /// Exact type filter; 0 turns it off.
        /// </summary>
        public int F_BasePageTypeId { get; set; }
        public string F_ModuleMarkName { get; set; }
        /// <summary>
        /// Substring filter on F_ModuleMarkName; "" turns it off.
        /// </summary>
        public string F_ModuleLikeMarkName { get; set; }
        public int F_ModuleInfoId { get; set; }
        public string F_ModuleInfoGuid { get; set; }
        /// <summary>
        /// When true, GetPager reads the cache before querying and writes the result after.
        /// </summary>
        public bool F_IsCache { get; set; }

        /// <summary>
        /// Category whose whole subtree is searched; 0 turns the filter off.
        /// </summary>
        public int F_TypeId { get; set; }
        /// <summary>
        /// Chooses which one of F_Name, F_MarkName, F_Id or F_Guid is applied: 'name', 'markname',
        /// 'id' or 'guid', ignoring case.
        /// </summary>
        public string F_SearchType { get; set; }
        /// <summary>
        /// 'addtime' or 'updatedate' picks the column the date range applies to.
        /// </summary>
        public string F_SearchDateType { get; set; }
        public int F_Id { get; set; }
        public string F_Guid { get; set; }
        public string F_MarkName { get; set; }
        /// <summary>
        /// The date range is left null by the constructor, so either end may be unset.
        /// </summary>
        public DateTime? F_DateBegin { get; set; }
        public DateTime? F_DateEnd { get; set; }
        public string F_Name { get; set; }
        /// <summary>
        /// -100 turns the filter off, 100 means status 0 or 10, and any other value is matched
        /// exactly.
        /// </summary>
        public int F_MarkStatus { get; set; }

        /// <summary>
        /// Forces an empty result whatever the other filters say.
        /// </summary>
        public bool F_NoneData { get; set; }
        public bool F_AllData { get; set; }
        /// <summary>
        /// Restricts results to rows whose F_AddUserId equals F_PersonalUserId.
        /// </summary>
        public bool F_PersonalData { get; set; }
        /// <summary>
        /// Not set in the constructor, so it keeps the int default of 0.
        /// </summary>
        public int F_PersonalUserId { get; set; }
    }
    /// <summary>
    /// Result of GetPager: one page of entities plus its paging figures. It is also the object
    /// stored in and read from the cache.
    /// </summary>
    public class T_BasePagePager
    {
        public T_BasePagePager()
        {
            // Data starts as an empty list, never null, so an empty result still has a list.
            Data = new List<T_BasePage>();
            rowCount = 0;
            resultPage = 0;
            // Defaults to 10 rows per page; currentPage and timeUse keep 0.
            pageSize = 10;
        }
        public List<T_BasePage> Data { get; set; }
        /// <summary>
        /// Total number of matching rows, as reported by FindAllByPage.
        /// </summary>
        public int rowCount { get; set; }
        /// <summary>
        /// Page count, as reported by FindAllByPage.
        /// </summary>
        public int resultPage { get; set; }
        /// <summary>
        /// The page number the caller asked for, copied back by GetPager.
        /// </summary>
        public int currentPage { get; set; }
        public int pageSize { get; set; }
        /// <summary>
        /// Milliseconds GetPager spent building the conditions and running the query.
        /// </summary>
        public int timeUse { get; set; }
    }
}
#endregion
