/*
 * Holds one row of the teacher table as an XCode entity. Each column has a private backing field
 * and a virtual property whose setter calls OnPropertyChanging before storing and
 * OnPropertyChanged after, so the base entity can see which columns changed. The string indexer
 * reads and writes the same backing fields by column name, converting loosely typed values, and
 * hands any other name to the base indexer. The property setters, the indexer and class _ all
 * share the column-name constants in __; class _ turns each name into a Field from Meta.Table the
 * first time _ is touched.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;

namespace MelteLio.Entities
{
public partial class T_CmsTeacher
{
    #region 字段

    /// <summary>
    /// Backing field for the identity key. The indexer setter writes it directly, so a value placed
    /// through this[name] skips the change hooks that the property runs.
    /// </summary>
    private int _F_Id;
    /// <summary>
    /// DataObjectField takes primary key, identity, nullable and length in that order, and F_Id is
    /// the only column marked as both key and identity. The first BindColumn number is the column
    /// position, and the 24 columns run 1 to 24 in the order declared.
    /// </summary>
    [DisplayName("Id")]
    [Description("Id")]
    [DataObjectField(true, true, false, 10)]
    [BindColumn(1, "F_Id", "Id", null, "int", 10, 0, false)]
    public virtual int F_Id
    {
        get { return _F_Id; }
        // Every setter has this shape. When OnPropertyChanging returns false, the new value is
        // dropped and OnPropertyChanged is not raised, so the field keeps its old value and no
        // error is reported.
        set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
    }

    /// <summary>
    /// Guid is a value type, so a new entity holds Guid.Empty here until a value is assigned.
    /// </summary>
    private Guid _F_Guid;
    [DisplayName("Guid")]
    [Description("Guid")]
    [DataObjectField(false, false, false, 16)]
    [BindColumn(2, "F_Guid", "Guid", null, "uniqueidentifier", 0, 0, false)]
    public virtual Guid F_Guid
    {
        get { return _F_Guid; }
        set { if (OnPropertyChanging(__.F_Guid, value)) { _F_Guid = value; OnPropertyChanged(__.F_Guid); } }
    }

    /// <summary>
    /// A non-null int column, so an entity that was never assigned a type carries 0.
    /// </summary>
    private int _F_TypeId;
    [DisplayName("分类")]
    [Description("分类")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(3, "F_TypeId", "分类", null, "int", 10, 0, false)]
    public virtual int F_TypeId
    {
        get { return _F_TypeId; }
        set { if (OnPropertyChanging(__.F_TypeId, value)) { _F_TypeId = value; OnPropertyChanged(__.F_TypeId); } }
    }

    private string _F_TypeIds;
    [DisplayName("相关分类")]
    [Description("相关分类")]
    [DataObjectField(false, false, true, 1000)]
    [BindColumn(4, "F_TypeIds", "相关分类", null, "nvarchar(1000)", 0, 0, true)]
    public virtual string F_TypeIds
    {
        get { return _F_TypeIds; }
        set { if (OnPropertyChanging(__.F_TypeIds, value)) { _F_TypeIds = value; OnPropertyChanged(__.F_TypeIds); } }
    }

    /// <summary>
    /// The three Seo columns share nvarchar(500) and a nullable flag. The length only describes the
    /// column; the setter does not trim or reject longer strings.
    /// </summary>
    private string _F_SeoTitle;
    [DisplayName("SeoTitle")]
    [Description("SeoTitle")]
    [DataObjectField(false, false, true, 500)]
    [BindColumn(5, "F_SeoTitle", "SeoTitle", null, "nvarchar(500)", 0, 0, true)]
    public virtual string F_SeoTitle
    {
        get { return _F_SeoTitle; }
        set { if (OnPropertyChanging(__.F_SeoTitle, value)) { _F_SeoTitle = value; OnPropertyChanged(__.F_SeoTitle); } }
    }

    private string _F_SeoKeyWord;
    [DisplayName("SeoKeyWord")]
    [Description("SeoKeyWord")]
    [DataObjectField(false, false, true, 500)]
    [BindColumn(6, "F_SeoKeyWord", "SeoKeyWord", null, "nvarchar(500)", 0, 0, true)]
    public virtual string F_SeoKeyWord
    {
        get { return _F_SeoKeyWord; }
        set { if (OnPropertyChanging(__.F_SeoKeyWord, value)) { _F_SeoKeyWord = value; OnPropertyChanged(__.F_SeoKeyWord); } }
    }

    private string _F_SeoDescription;
    [DisplayName("SeoDescription")]
    [Description("SeoDescription")]
    [DataObjectField(false, false, true, 500)]
    [BindColumn(7, "F_SeoDescription", "SeoDescription", null, "nvarchar(500)", 0, 0, true)]
    public virtual string F_SeoDescription
    {
        get { return _F_SeoDescription; }
        set { if (OnPropertyChanging(__.F_SeoDescription, value)) { _F_SeoDescription = value; OnPropertyChanged(__.F_SeoDescription); } }
    }

    /// <summary>
    /// F_Name is the one text column whose DataObjectField marks it not nullable. The property
    /// still accepts null, since the setter has no check.
    /// </summary>
    private string _F_Name;
    [DisplayName("名称")]
    [Description("名称")]
    [DataObjectField(false, false, false, 200)]
    [BindColumn(8, "F_Name", "名称", null, "nvarchar(200)", 0, 0, true)]
    public virtual string F_Name
    {
        get { return _F_Name; }
        set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
    }

    private string _F_SubTitle;
    [DisplayName("简述")]
    [Description("简述")]
    [DataObjectField(false, false, true, 500)]
    [BindColumn(9, "F_SubTitle", "简述", null, "nvarchar(500)", 0, 0, true)]
    public virtual string F_SubTitle
    {
        get { return _F_SubTitle; }
        set { if (OnPropertyChanging(__.F_SubTitle, value)) { _F_SubTitle = value; OnPropertyChanged(__.F_SubTitle); } }
    }

    /// <summary>
    /// Department and post are the narrowest text columns, at nvarchar(50). Like every text column
    /// here, the property does not enforce that length.
    /// </summary>
    private string _F_Department;
    [DisplayName("部门")]
    [Description("部门")]
    [DataObjectField(false, false, true, 50)]
    [BindColumn(10, "F_Department", "部门", null, "nvarchar(50)", 0, 0, true)]
    public virtual string F_Department
    {
        get { return _F_Department; }
        set { if (OnPropertyChanging(__.F_Department, value)) { _F_Department = value; OnPropertyChanged(__.F_Department); } }
    }

    private string _F_Post;
    [DisplayName("岗位")]
    [Description("岗位")]
    [DataObjectField(false, false, true, 50)]
    [BindColumn(11, "F_Post", "岗位", null, "nvarchar(50)", 0, 0, true)]
    public virtual string F_Post
    {
        get { return _F_Post; }
        set { if (OnPropertyChanging(__.F_Post, value)) { _F_Post = value; OnPropertyChanged(__.F_Post); } }
    }

    private string _F_Logo;
    [DisplayName("封面图")]
    [Description("封面图")]
    [DataObjectField(false, false, true, 500)]
    [BindColumn(12, "F_Logo", "封面图", null, "nvarchar(500)", 0, 0, true)]
    public virtual string F_Logo
    {
        get { return _F_Logo; }
        set { if (OnPropertyChanging(__.F_Logo, value)) { _F_Logo = value; OnPropertyChanged(__.F_Logo); } }
    }

    /// <summary>
    /// Sort order and status are non-null ints, so new entities start at 0 for both; the code here
    /// gives 0 no special meaning.
    /// </summary>
    private int _F_SortOrder;
    [DisplayName("排序")]
    [Description("排序")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(13, "F_SortOrder", "排序", null, "int", 10, 0, false)]
    public virtual int F_SortOrder
    {
        get { return _F_SortOrder; }
        set { if (OnPropertyChanging(__.F_SortOrder, value)) { _F_SortOrder = value; OnPropertyChanged(__.F_SortOrder); } }
    }

    private int _F_MarkStatus;
    [DisplayName("状态")]
    [Description("状态")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(14, "F_MarkStatus", "状态", null, "int", 10, 0, false)]
    public virtual int F_MarkStatus
    {
        get { return _F_MarkStatus; }
        set { if (OnPropertyChanging(__.F_MarkStatus, value)) { _F_MarkStatus = value; OnPropertyChanged(__.F_MarkStatus); } }
    }

    private string _F_MarkName;
    [DisplayName("扩展分类")]
    [Description("扩展分类")]
    [DataObjectField(false, false, true, 200)]
    [BindColumn(15, "F_MarkName", "扩展分类", null, "nvarchar(200)", 0, 0, true)]
    public virtual string F_MarkName
    {
        get { return _F_MarkName; }
        set { if (OnPropertyChanging(__.F_MarkName, value)) { _F_MarkName = value; OnPropertyChanged(__.F_MarkName); } }
    }

    /// <summary>
    /// The length 2147483647 is int.MaxValue, the largest length the attribute can state, and it
    /// goes with the text column type. This is the only text column whose last BindColumn argument
    /// is false.
    /// </summary>
    private string _F_Info;
    [DisplayName("内容")]
    [Description("内容")]
    [DataObjectField(false, false, true, 2147483647)]
    [BindColumn(16, "F_Info", "内容", null, "text", 0, 0, false)]
    public virtual string F_Info
    {
        get { return _F_Info; }
        set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
    }

    /// <summary>
    /// The four counters are plain ints. Raising one means reading the property, adding to it and
    /// assigning it back, which runs the change hooks like any other column.
    /// </summary>
    private int _F_ViewNum;
    [DisplayName("浏览次数")]
    [Description("浏览次数")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(17, "F_ViewNum", "浏览次数", null, "int", 10, 0, false)]
    public virtual int F_ViewNum
    {
        get { return _F_ViewNum; }
        set { if (OnPropertyChanging(__.F_ViewNum, value)) { _F_ViewNum = value; OnPropertyChanged(__.F_ViewNum); } }
    }

    private int _F_GuestBookNum;
    [DisplayName("留言次数")]
    [Description("留言次数")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(18, "F_GuestBookNum", "留言次数", null, "int", 10, 0, false)]
    public virtual int F_GuestBookNum
    {
        get { return _F_GuestBookNum; }
        set { if (OnPropertyChanging(__.F_GuestBookNum, value)) { _F_GuestBookNum = value; OnPropertyChanged(__.F_GuestBookNum); } }
    }

    private int _F_GoodNum;
    [DisplayName("点赞次数")]
    [Description("点赞次数")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(19, "F_GoodNum", "点赞次数", null, "int", 10, 0, false)]
    public virtual int F_GoodNum
    {
        get { return _F_GoodNum; }
        set { if (OnPropertyChanging(__.F_GoodNum, value)) { _F_GoodNum = value; OnPropertyChanged(__.F_GoodNum); } }
    }

    private int _F_BadNum;
    [DisplayName("差评次数")]
    [Description("差评次数")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(20, "F_BadNum", "差评次数", null, "int", 10, 0, false)]
    public virtual int F_BadNum
    {
        get { return _F_BadNum; }
        set { if (OnPropertyChanging(__.F_BadNum, value)) { _F_BadNum = value; OnPropertyChanged(__.F_BadNum); } }
    }

    /// <summary>
    /// A DateTime that is never set stays at DateTime.MinValue, and the same holds for
    /// F_UpdateDate.
    /// </summary>
    private DateTime _F_AddDate;
    [DisplayName("添加日期")]
    [Description("添加日期")]
    [DataObjectField(false, false, false, 3)]
    [BindColumn(21, "F_AddDate", "添加日期", null, "datetime", 3, 0, false)]
    public virtual DateTime F_AddDate
    {
        get { return _F_AddDate; }
        set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
    }

    /// <summary>
    /// The user ids of the adding and updating users are non-null ints that default to 0.
    /// </summary>
    private int _F_AddUserId;
    [DisplayName("添加人")]
    [Description("添加人")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(22, "F_AddUserId", "添加人", null, "int", 10, 0, false)]
    public virtual int F_AddUserId
    {
        get { return _F_AddUserId; }
        set { if (OnPropertyChanging(__.F_AddUserId, value)) { _F_AddUserId = value; OnPropertyChanged(__.F_AddUserId); } }
    }

    private DateTime _F_UpdateDate;
    [DisplayName("更新日期")]
    [Description("更新日期")]
    [DataObjectField(false, false, false, 3)]
    [BindColumn(23, "F_UpdateDate", "更新日期", null, "datetime", 3, 0, false)]
    public virtual DateTime F_UpdateDate
    {
        get { return _F_UpdateDate; }
        set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
    }

    private int _F_UpdateUserId;
    [DisplayName("更新人")]
    [Description("更新人")]
    [DataObjectField(false, false, false, 10)]
    [BindColumn(24, "F_UpdateUserId", "更新人", null, "int", 10, 0, false)]
    public virtual int F_UpdateUserId
    {
        get { return _F_UpdateUserId; }
        set { if (OnPropertyChanging(__.F_UpdateUserId, value)) { _F_UpdateUserId = value; OnPropertyChanged(__.F_UpdateUserId); } }
    }

    #endregion

    #region 获取/设置 字段值

    /// <summary>
    /// 获取/设置 字段值
    /// </summary>
    /// <param name="name">字段名</param>
    /// <returns></returns>
    public override object this[string name]
    {
        get
        {
            // Compares name exactly and case-sensitively against the __ constants and returns the
            // backing field boxed, so value-type columns come back as a boxed int, Guid or
            // DateTime. For example, this["F_Id"] yields the int in _F_Id, while "f_id" misses
            // every case and falls through to the base indexer.
            switch (name)
            {
                case __.F_Id: return _F_Id;
                case __.F_Guid: return _F_Guid;
                case __.F_TypeId: return _F_TypeId;
                case __.F_TypeIds: return _F_TypeIds;
                case __.F_SeoTitle: return _F_SeoTitle;
                case __.F_SeoKeyWord: return _F_SeoKeyWord;
                case __.F_SeoDescription: return _F_SeoDescription;
                case __.F_Name: return _F_Name;
                case __.F_SubTitle: return _F_SubTitle;
                case __.F_Department: return _F_Department;
                case __.F_Post: return _F_Post;
                case __.F_Logo: return _F_Logo;
                case __.F_SortOrder: return _F_SortOrder;
                case __.F_MarkStatus: return _F_MarkStatus;
                case __.F_MarkName: return _F_MarkName;
                case __.F_Info: return _F_Info;
                case __.F_ViewNum: return _F_ViewNum;
                case __.F_GuestBookNum: return _F_GuestBookNum;
                case __.F_GoodNum: return _F_GoodNum;
                case __.F_BadNum: return _F_BadNum;
                case __.F_AddDate: return _F_AddDate;
                case __.F_AddUserId: return _F_AddUserId;
                case __.F_UpdateDate: return _F_UpdateDate;
                case __.F_UpdateUserId: return _F_UpdateUserId;
                // Any name that is not one of the 24 columns goes to the base indexer, which
                // decides what it means.
                default: return base[name];
            }
        }
        set
        {
            // Writes go straight to the backing fields without OnPropertyChanging or
            // OnPropertyChanged. A column set this way is not reported through those hooks the way
            // a property assignment is.
            switch (name)
            {
                // Convert.ToInt32 accepts any IConvertible. A boxed long 5 and the string "5" both
                // store 5, null stores 0, and a string such as "abc" throws FormatException.
                case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                // Guid is the one column unboxed by a cast rather than converted. Only a boxed
                // Guid works: a Guid written as a string throws InvalidCastException, and null
                // throws NullReferenceException.
                case __.F_Guid: _F_Guid = (Guid)value; break;
                case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                // Convert.ToString turns null into an empty string, so clearing a text column
                // through the indexer stores "" rather than the null that assigning the property
                // would store.
                case __.F_TypeIds: _F_TypeIds = Convert.ToString(value); break;
                case __.F_SeoTitle: _F_SeoTitle = Convert.ToString(value); break;
                case __.F_SeoKeyWord: _F_SeoKeyWord = Convert.ToString(value); break;
                case __.F_SeoDescription: _F_SeoDescription = Convert.ToString(value); break;
                case __.F_Name: _F_Name = Convert.ToString(value); break;
                case __.F_SubTitle: _F_SubTitle = Convert.ToString(value); break;
                case __.F_Department: _F_Department = Convert.ToString(value); break;
                case __.F_Post: _F_Post = Convert.ToString(value); break;
                case __.F_Logo: _F_Logo = Convert.ToString(value); break;
                case __.F_SortOrder: _F_SortOrder = Convert.ToInt32(value); break;
                case __.F_MarkStatus: _F_MarkStatus = Convert.ToInt32(value); break;
                case __.F_MarkName: _F_MarkName = Convert.ToString(value); break;
                case __.F_Info: _F_Info = Convert.ToString(value); break;
                case __.F_ViewNum: _F_ViewNum = Convert.ToInt32(value); break;
                case __.F_GuestBookNum: _F_GuestBookNum = Convert.ToInt32(value); break;
                case __.F_GoodNum: _F_GoodNum = Convert.ToInt32(value); break;
                case __.F_BadNum: _F_BadNum = Convert.ToInt32(value); break;
                // Convert.ToDateTime parses strings with the current culture and turns null into
                // DateTime.MinValue; the update date below behaves the same way.
                case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                case __.F_AddUserId: _F_AddUserId = Convert.ToInt32(value); break;
                case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                case __.F_UpdateUserId: _F_UpdateUserId = Convert.ToInt32(value); break;
                // Unknown names are passed on unchanged, so the base indexer handles them and
                // their conversion.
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
        /// <summary>
        /// These static readonly fields are filled in declaration order the first time class _ is
        /// used. Each one looks up the matching __ constant in Meta.Table once, and later reads
        /// reuse the stored Field.
        /// </summary>
        public static readonly Field F_Id = FindByName(__.F_Id);
        public static readonly Field F_Guid = FindByName(__.F_Guid);
        public static readonly Field F_TypeId = FindByName(__.F_TypeId);
        public static readonly Field F_TypeIds = FindByName(__.F_TypeIds);
        public static readonly Field F_SeoTitle = FindByName(__.F_SeoTitle);
        public static readonly Field F_SeoKeyWord = FindByName(__.F_SeoKeyWord);
        public static readonly Field F_SeoDescription = FindByName(__.F_SeoDescription);
        public static readonly Field F_Name = FindByName(__.F_Name);
        public static readonly Field F_SubTitle = FindByName(__.F_SubTitle);
        public static readonly Field F_Department = FindByName(__.F_Department);
        public static readonly Field F_Post = FindByName(__.F_Post);
        public static readonly Field F_Logo = FindByName(__.F_Logo);
        public static readonly Field F_SortOrder = FindByName(__.F_SortOrder);
        public static readonly Field F_MarkStatus = FindByName(__.F_MarkStatus);
        public static readonly Field F_MarkName = FindByName(__.F_MarkName);
        public static readonly Field F_Info = FindByName(__.F_Info);
        public static readonly Field F_ViewNum = FindByName(__.F_ViewNum);
        public static readonly Field F_GuestBookNum = FindByName(__.F_GuestBookNum);
        public static readonly Field F_GoodNum = FindByName(__.F_GoodNum);
        public static readonly Field F_BadNum = FindByName(__.F_BadNum);
        public static readonly Field F_AddDate = FindByName(__.F_AddDate);
        public static readonly Field F_AddUserId = FindByName(__.F_AddUserId);
        public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);
        public static readonly Field F_UpdateUserId = FindByName(__.F_UpdateUserId);

        /// <summary>
        /// A short wrapper so each line above stays compact. Every lookup goes through
        /// Meta.Table.FindByName with the exact column-name string.
        /// </summary>
        private static Field FindByName(string name) { return Meta.Table.FindByName(name); }
    }

    /// <summary>
    /// 取得字段名称的快捷方式
    /// </summary>
    private class __
    {
        /// <summary>
        /// These are constants rather than static fields because the indexer's switch cases need
        /// compile-time constants. Each value equals the column name given in BindColumn, so
        /// renaming a column means changing the constant, the attribute and the matching property
        /// together.
        /// </summary>
        public const string F_Id = "F_Id";
        public const string F_Guid = "F_Guid";
        public const string F_TypeId = "F_TypeId";
        public const string F_TypeIds = "F_TypeIds";
        public const string F_SeoTitle = "F_SeoTitle";
        public const string F_SeoKeyWord = "F_SeoKeyWord";
        public const string F_SeoDescription = "F_SeoDescription";
        public const string F_Name = "F_Name";
        public const string F_SubTitle = "F_SubTitle";
        public const string F_Department = "F_Department";
        public const string F_Post = "F_Post";
        public const string F_Logo = "F_Logo";
        public const string F_SortOrder = "F_SortOrder";
        public const string F_MarkStatus = "F_MarkStatus";
        public const string F_MarkName = "F_MarkName";
        public const string F_Info = "F_Info";
        public const string F_ViewNum = "F_ViewNum";
        public const string F_GuestBookNum = "F_GuestBookNum";
        public const string F_GoodNum = "F_GoodNum";
        public const string F_BadNum = "F_BadNum";
        public const string F_AddDate = "F_AddDate";
        public const string F_AddUserId = "F_AddUserId";
        public const string F_UpdateDate = "F_UpdateDate";
        public const string F_UpdateUserId = "F_UpdateUserId";
    }

    #endregion
}
}
