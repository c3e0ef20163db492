/*
 * Maps clock-in/clock-out records to an entity with typed properties, a name-based indexer, and
 * shortcuts for field names and field metadata, then adds lookups, lazy-loaded related records and
 * two punch operations. Property setters change a value only when OnPropertyChanging allows it,
 * while the indexer writes the backing fields directly. Each punch method first queries for a
 * record of the same kind for the user dated today and returns -1 if one exists. Otherwise it
 * builds a record from the user and the company's scheduled time, works out punctuality, inserts
 * it and returns 1, or returns 0 if any step throws.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using System.Web;
using MelteLio.Entities; 
namespace MelteLio.Entities
{
    /// <summary>上下班打卡数据</summary>
    [Serializable]
    [DataObject]
    [Description("上下班打卡数据")]
    [BindIndex("PK_T_OaAttendance", true, "F_Id")]
    [BindTable("T_OaAttendance", Description = "上下班打卡数据", ConnName = "MelteLio", DbType = DatabaseType.Access)]
    public partial class T_OaAttendance : Entity<T_OaAttendance>, IT_OaAttendance
    {
        #region 属性构建
        /// <summary>
        /// Backing field for the key column; DataObjectField(true, true, false, 10) marks it as
        /// primary key, identity and not nullable, and the related-record getters below treat a
        /// value above zero as a stored row.
        /// </summary>
        private Int32 _F_Id;
        ///<summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        [DataObjectField(true, true, false, 10)]
        [BindColumn(1, "F_Id", "序号", null, "int", 10, 0, false)]
        public virtual Int32 F_Id
        {
            get { return _F_Id; }
            // The value is stored and OnPropertyChanged raised only when OnPropertyChanging
            // returns true; every property in this region follows the same pattern.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }

        private Int32 _F_TypeId;
        ///<summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
        }

        private Int32 _F_CompanyId;
        ///<summary>企业</summary>
        [DisplayName("企业")]
        [Description("企业")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(3, "F_CompanyId", "企业", null, "int", 10, 0, false)]
        public virtual Int32 F_CompanyId
        {
            get { return _F_CompanyId; }
            set { if (OnPropertyChanging("F_CompanyId", value)) { _F_CompanyId = value; OnPropertyChanged("F_CompanyId"); } }
        }

        /// <summary>
        /// Holds the text "上班" or "下班"; the punch methods filter on this exact text when checking
        /// for an earlier punch, so changing the literals changes which rows count as duplicates.
        /// </summary>
        private String _F_Type;
        ///<summary>考勤类别</summary>
        [DisplayName("考勤类别")]
        [Description("考勤类别")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(4, "F_Type", "考勤类别", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_Type
        {
            get { return _F_Type; }
            set { if (OnPropertyChanging("F_Type", value)) { _F_Type = value; OnPropertyChanged("F_Type"); } }
        }

        /// <summary>
        /// Scheduled time copied from the company (start time on clock-in, end time on clock-out);
        /// the punch methods prefix today's short date and pass the result to DateTime.Parse, so
        /// the text must parse under the current culture.
        /// </summary>
        private String _F_InTime;
        ///<summary>准时时间</summary>
        [DisplayName("准时时间")]
        [Description("准时时间")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(5, "F_InTime", "准时时间", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_InTime
        {
            get { return _F_InTime; }
            set { if (OnPropertyChanging("F_InTime", value)) { _F_InTime = value; OnPropertyChanged("F_InTime"); } }
        }

        /// <summary>
        /// True when the punch met its schedule: at or before the start time for clock-in, at or
        /// after the end time for clock-out.
        /// </summary>
        private Boolean _F_IsInTime;
        ///<summary>是否准时</summary>
        [DisplayName("是否准时")]
        [Description("是否准时")]
        [DataObjectField(false, false, false, 1)]
        [BindColumn(6, "F_IsInTime", "是否准时", null, "bit", 1, 0, false)]
        public virtual Boolean F_IsInTime
        {
            get { return _F_IsInTime; }
            set { if (OnPropertyChanging("F_IsInTime", value)) { _F_IsInTime = value; OnPropertyChanged("F_IsInTime"); } }
        }

        private String _F_InIp;
        ///<summary>打卡IP</summary>
        [DisplayName("打卡IP")]
        [Description("打卡IP")]
        [DataObjectField(false, false, true, 50)]
        [BindColumn(7, "F_InIp", "打卡IP", null, "nvarchar(50)", 0, 0, true)]
        public virtual String F_InIp
        {
            get { return _F_InIp; }
            set { if (OnPropertyChanging("F_InIp", value)) { _F_InIp = value; OnPropertyChanged("F_InIp"); } }
        }

        /// <summary>
        /// Actual punch moment; the one-per-day check compares its yyyyMMdd form (CONVERT style
        /// 112) with today's local date.
        /// </summary>
        private DateTime _F_AddDate;
        ///<summary>考勤日期及时间</summary>
        [DisplayName("考勤日期及时间")]
        [Description("考勤日期及时间")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(8, "F_AddDate", "考勤日期及时间", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }

        private Int32 _F_DepartmentId;
        ///<summary>部门</summary>
        [DisplayName("部门")]
        [Description("部门")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_DepartmentId", "部门", null, "int", 10, 0, false)]
        public virtual Int32 F_DepartmentId
        {
            get { return _F_DepartmentId; }
            set { if (OnPropertyChanging("F_DepartmentId", value)) { _F_DepartmentId = value; OnPropertyChanged("F_DepartmentId"); } }
        }

        private Int32 _F_UserId;
        ///<summary>考勤人</summary>
        [DisplayName("考勤人")]
        [Description("考勤人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_UserId", "考勤人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }

        /// <summary>
        /// Bound to a "text" column, hence the length of Int32.MaxValue; the punch methods set all
        /// five spare fields to empty strings rather than leaving them null.
        /// </summary>
        private String _F_Bak1;
        ///<summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(11, "F_Bak1", "备用字段1", null, "text", 0, 0, false)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }

        private String _F_Bak2;
        ///<summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(12, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }

        private String _F_Bak3;
        ///<summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(13, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }

        private String _F_Bak4;
        ///<summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(14, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }

        private String _F_Bak5;
        ///<summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(15, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。</summary>
        /// <remarks>一个索引，基类使用反射实现。</remarks>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            // Returns the backing field itself, not the property, and hands any name not listed to
            // the base indexer.
            get
            {
                switch (name)
                {
                    case __.F_Id : return _F_Id;
                    case __.F_TypeId : return _F_TypeId;
                    case __.F_CompanyId : return _F_CompanyId;
                    case __.F_Type : return _F_Type;
                    case __.F_InTime : return _F_InTime;
                    case __.F_IsInTime : return _F_IsInTime;
                    case __.F_InIp : return _F_InIp;
                    case __.F_AddDate : return _F_AddDate;
                    case __.F_DepartmentId : return _F_DepartmentId;
                    case __.F_UserId : return _F_UserId;
                    case __.F_Bak1 : return _F_Bak1;
                    case __.F_Bak2 : return _F_Bak2;
                    case __.F_Bak3 : return _F_Bak3;
                    case __.F_Bak4 : return _F_Bak4;
                    case __.F_Bak5 : return _F_Bak5;
                    default: return base[name];
                }
            }
            set
            {
                // Writes backing fields directly, so changes made through the indexer skip
                // OnPropertyChanging and OnPropertyChanged. A null value becomes 0 for Int32
                // fields, false for F_IsInTime, DateTime.MinValue for F_AddDate and an empty
                // string for text fields; a non-numeric string for an Int32 field throws
                // FormatException.
                switch (name)
                {
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_CompanyId: _F_CompanyId = Convert.ToInt32(value); break;
                    case __.F_Type: _F_Type = Convert.ToString(value); break;
                    case __.F_InTime: _F_InTime = Convert.ToString(value); break;
                    case __.F_IsInTime: _F_IsInTime = Convert.ToBoolean(value); break;
                    case __.F_InIp: _F_InIp = Convert.ToString(value); break;
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_DepartmentId: _F_DepartmentId = Convert.ToInt32(value); break;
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

        #region 字段名
        /// <summary>取得上下班打卡数据字段信息的快捷方式</summary>
        public partial class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>企业</summary>
            public static readonly Field F_CompanyId = FindByName(__.F_CompanyId);

            ///<summary>考勤类别</summary>
            public static readonly Field F_Type = FindByName(__.F_Type);

            ///<summary>准时时间</summary>
            public static readonly Field F_InTime = FindByName(__.F_InTime);

            ///<summary>是否准时</summary>
            public static readonly Field F_IsInTime = FindByName(__.F_IsInTime);

            ///<summary>打卡IP</summary>
            public static readonly Field F_InIp = FindByName(__.F_InIp);

            ///<summary>考勤日期及时间</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>部门</summary>
            public static readonly Field F_DepartmentId = FindByName(__.F_DepartmentId);

            ///<summary>考勤人</summary>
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
            /// Resolves a name from __ to the table's Field metadata; the static fields above call
            /// it once when the nested class initializes, so queries such as Find(_.F_Id, ...)
            /// reuse those Field objects.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得上下班打卡数据字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>企业</summary>
            public const String F_CompanyId = "F_CompanyId";

            ///<summary>考勤类别</summary>
            public const String F_Type = "F_Type";

            ///<summary>准时时间</summary>
            public const String F_InTime = "F_InTime";

            ///<summary>是否准时</summary>
            public const String F_IsInTime = "F_IsInTime";

            ///<summary>打卡IP</summary>
            public const String F_InIp = "F_InIp";

            ///<summary>考勤日期及时间</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>部门</summary>
            public const String F_DepartmentId = "F_DepartmentId";

            ///<summary>考勤人</summary>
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
    /// <summary>上下班打卡数据</summary>
    public partial class T_OaAttendance : Entity<T_OaAttendance>
    {
        #region 扩展操作
        /// <summary>
        /// Adds no checks of its own and forwards isNew unchanged to the base validation.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }

        #region 扩展查询
        /// <summary>
        /// 根据序号查找
        /// </summary>
        /// <param name="f_id">序号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_OaAttendance FindByF_Id(Int32 f_id)
        {
            // With 1000 or more rows the lookup queries the database by F_Id; below that it
            // searches the cached entity list in memory. For example, 999 rows are served from the
            // cache and 1000 rows go to the database.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 高级查询
        /// <summary>
        /// Builds a where clause from the search key through SearchWhereByKeys, passing null as its
        /// second argument.
        /// </summary>
        private static String SearchWhere(String key)
        {
            String where = SearchWhereByKeys(key, null);
            return where;
        }
        #endregion

        #region 关联数据
        /// <summary>
        /// Loads the type record at most once per instance: only while the field is null, F_Id is
        /// above zero and Dirtys has no "T_Type" entry. The entry is then set, so a lookup that
        /// finds nothing is not repeated; assigning through the setter does not touch Dirtys.
        /// T_Type.FindByF_Id resolves to the static method of the type, not the property.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type { get { if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type")) { _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true; } return _T_Type; } set { _T_Type = value; } }
        /// <summary>
        /// Same load-once pattern as the type record, keyed by F_CompanyId and marked in Dirtys
        /// under "T_Company".
        /// </summary>
        private T_Company _T_Company;
        /// <summary>企业</summary>
        public T_Company T_Company { get { if (_T_Company == null && F_Id > 0 && !Dirtys.ContainsKey("T_Company")) { _T_Company = T_Company.FindByF_Id(F_CompanyId); Dirtys["T_Company"] = true; } return _T_Company; } set { _T_Company = value; } }
        /// <summary>
        /// Same load-once pattern, keyed by F_UserId and marked in Dirtys under "T_User".
        /// </summary>
        private T_User _T_User;
        /// <summary>考勤人</summary>
        public T_User T_User { get { if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User")) { _T_User = T_User.FindByF_Id(F_UserId); Dirtys["T_User"] = true; } return _T_User; } set { _T_User = value; } }
        #endregion

        #region 业务操作
        /// <summary>
        /// 上班打卡
        /// </summary>
        /// <param name="user">当前用户</param>
        /// <param name="ip">IP</param>
        /// <returns></returns>
        public static int Action_workLogSubIn(MelteLio.Entities.T_User user, string ip)
        {
            // Finds this user's clock-in rows dated today by comparing CONVERT(..., 112) of
            // F_AddDate with DateTime.Now formatted as yyyyMMdd. A row added at 23:59 the day
            // before does not match, so a new day allows a new clock-in. This query sits outside
            // the try block, so its exceptions reach the caller.
            List<MelteLio.Entities.T_OaAttendance> listToInsert = MelteLio.Entities.T_OaAttendance.FindAll("select * from t_OaAttendance where f_userid=" + user.F_Id.ToString() + " and f_type='上班' and CONVERT(varchar(12) , f_adddate, 112 ) ='" + DateTime.Now.ToString("yyyyMMdd") + "'");
            // Return codes: -1 means a clock-in already exists today, 1 means inserted, 0 means an
            // exception occurred while building or inserting.
            if (listToInsert.Count > 0)
            {
                return -1;   //已经保存过数据了。
            }
            else
            {
                // Any exception from here through Insert, such as a missing company on the user,
                // scheduled time text that cannot be parsed or a database error, is swallowed and
                // reported as 0.
                try
                {
                    MelteLio.Entities.T_OaAttendance oa = new MelteLio.Entities.T_OaAttendance();
                    oa.F_AddDate = DateTime.Now;
                    oa.F_Bak1 = "";
                    oa.F_Bak2 = "";
                    oa.F_Bak3 = "";
                    oa.F_Bak4 = "";
                    oa.F_Bak5 = "";
                    oa.F_CompanyId = user.F_CompanyId;
                    oa.F_DepartmentId = user.F_DepartmentId;
                    oa.F_InIp = ip;
                    // Copies the company's scheduled start time text; the comparison below uses
                    // this stored value, so the record keeps the schedule that applied at punch
                    // time.
                    oa.F_InTime = user.T_Company.F_WorkInTime;
                    //当前时间-准时打卡时间，得分钟
                    string tm = DateTime.Now.ToShortDateString() + " " + oa.F_InTime;
                    // Joins today's short date with the scheduled time, parses it, and subtracts
                    // it from the current time. With a schedule of "09:00", a punch at 09:05 gives
                    // +5 minutes (late, false), 08:58 gives -2 (on time, true), and exactly
                    // 09:00:00.000 gives 0, which also counts as on time.
                    var s = DateTime.Now - DateTime.Parse(tm);
                    if (s.TotalMinutes > 0)
                    {
                        oa.F_IsInTime = false;
                    }
                    else
                    {
                        oa.F_IsInTime = true;
                    }
                    oa.F_Type = "上班";
                    // Both punch methods write this same fixed type id; clock-in and clock-out are
                    // told apart only by F_Type.
                    oa.F_TypeId = 1000010583;
                    oa.F_UserId = user.F_Id;
                    // Persists the new record; 1 is returned only if Insert completes without
                    // throwing.
                    oa.Insert();
                    return 1;
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 下班打卡
        /// </summary>
        /// <param name="user">当前用户</param>
        /// <param name="ip">IP</param>
        /// <returns></returns>
        public static int Action_workLogSubOut(MelteLio.Entities.T_User user, string ip)
        {
            // Same duplicate check as clock-in but for "下班" rows, so today's clock-in and
            // clock-out are checked independently and one does not block the other.
            List<MelteLio.Entities.T_OaAttendance> listToInsert = MelteLio.Entities.T_OaAttendance.FindAll("select * from t_OaAttendance where f_userid=" + user.F_Id.ToString() + " and f_type='下班' and CONVERT(varchar(12) , f_adddate, 112 ) ='" + DateTime.Now.ToString("yyyyMMdd") + "'");
            if (listToInsert.Count > 0)
            {
                // -1 means a clock-out already exists today; the other return codes match
                // clock-in.
                return -1;   //已经保存过数据了。
            }
            else
            {
                try
                {
                    MelteLio.Entities.T_OaAttendance oa = new MelteLio.Entities.T_OaAttendance();
                    oa.F_AddDate = DateTime.Now;
                    oa.F_Bak1 = "";
                    oa.F_Bak2 = "";
                    oa.F_Bak3 = "";
                    oa.F_Bak4 = "";
                    oa.F_Bak5 = "";
                    oa.F_CompanyId = user.F_CompanyId;
                    oa.F_DepartmentId = user.F_DepartmentId;
                    oa.F_InIp = ip;
                    // Stores the company's scheduled end time in the same F_InTime column that
                    // clock-in uses for the start time.
                    oa.F_InTime = user.T_Company.F_WorkOutTime;
                    //当前时间-准时打卡时间，得分钟
                    string tm = DateTime.Now.ToShortDateString() + " " + oa.F_InTime;
                    var s = DateTime.Now - DateTime.Parse(tm);
                    // The test is reversed from clock-in, because leaving early is the failure
                    // case. With a schedule of "18:00", a punch at 17:50 gives -10 minutes
                    // (false), while 18:00 or 18:10 give zero or positive values (true).
                    if (s.TotalMinutes < 0)
                    {
                        oa.F_IsInTime = false;
                    }
                    else
                    {
                        oa.F_IsInTime = true;
                    }
                    oa.F_Type = "下班";
                    // Uses the same fixed type id as clock-in.
                    oa.F_TypeId = 1000010583;
                    oa.F_UserId = user.F_Id;
                    oa.Insert();
                    return 1;
                }
                catch
                {
                    // Exceptions from building or inserting the clock-out record are swallowed
                    // here, the same as for clock-in.
                    return 0;
                }
            }
        }
        #endregion

        #endregion
    }
}
