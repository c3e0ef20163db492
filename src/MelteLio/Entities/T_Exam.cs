/*
 * Maps one row of the T_Exam table on the MelteLio SQL Server connection to an XCode entity,
 * holding an exam's ids for its type, year system, cohort, grade, class, term, common exam, course
 * and adding user, plus its name, notes, image value, dates, average and pass counts. Column
 * values live in private fields reached two ways: the typed properties, which go through
 * OnPropertyChanging and OnPropertyChanged, and the string indexer, which writes the fields
 * directly. Related records are fetched lazily through their own FindByF_Id from the stored ids,
 * with a Dirtys entry marking each attempt so it happens once per instance while that entry
 * remains. The nested _ class turns the column names in __ into Field metadata that FindByF_Id
 * uses to query, and GetItemList turns all exams into dropdown items for MVC views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using MelteLio.Common;
using NewLife.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>考试</summary>
    [Serializable]
    [BindTable("T_Exam", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    [BindIndex("PK__T_Exam__236943A5", true, "F_Id")]
    [DataObject]
    [Description("")]
    public class T_Exam : Entity<T_Exam>, IT_Exam
    {
        #region 覆盖属性

        /// <summary>
        /// isNew is passed through unchanged, so inserts and updates get only the checks the base
        /// Entity class makes, and no exam-specific rule is enforced here; any exam checks placed
        /// after the base call would run on the values the caller has already set.
        /// </summary>
        public override void Valid(Boolean isNew)
        {
            base.Valid(isNew);
        }
        #endregion

        #region 扩展属性
        /// <summary>
        /// Holds the related user once loaded or assigned; null means either not looked up yet or
        /// looked up with no match, and the Dirtys entry for "T_User" is what tells these two cases
        /// apart.
        /// </summary>
        private T_User _T_User;
        /// <summary>用户</summary>
        public T_User T_User
        {
            get
            {
                // The Dirtys entry records that a load was already tried, so an id with no
                // matching row returns null without querying again on every read. F_Id > 0 limits
                // loading to records that have been saved.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // This load reads the stored user id field directly rather than through the
                    // F_UserId property.
                    _T_User = T_User.FindByF_Id(_F_UserId); Dirtys["T_User"] = true;
                }
                // Can be null for an exam not yet saved (F_Id 0), for a user id with no matching
                // row, or after null was assigned through the setter.
                return _T_User;
            }
            // Assigning through the setter does not touch the Dirtys entry, so assigning null
            // after a load leaves the property null instead of reloading it.
            set { _T_User = value; }
        }
        /// <summary>
        /// Cached related type, with the same null meaning as _T_User: not loaded yet, no matching
        /// row, or set to null.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
        public T_Type T_Type
        {
            get
            {
                // Same lazy-load rule as T_User: load at most once per instance, and only for a
                // saved record.
                if (_T_Type == null && F_Id > 0 && !Dirtys.ContainsKey("T_Type"))
                {
                    // The id is read only at first access. For example, with F_Id 5 and F_TypeId 3
                    // the first read loads type 3; setting F_TypeId to 4 afterwards still returns
                    // type 3, because the field is no longer null and the Dirtys entry is set.
                    _T_Type = T_Type.FindByF_Id(F_TypeId); Dirtys["T_Type"] = true;
                }
                return _T_Type;
            }
            // Assigning a type object here does not change F_TypeId, so the stored id keeps its
            // old value unless F_TypeId is set as well.
            set { _T_Type = value; }
        }
        /// <summary>
        /// Cached year-system record, filled on the first read of T_YearNum for a saved exam.
        /// </summary>
        private T_YearNum _T_YearNum;
        /// <summary>年制</summary>
        public T_YearNum T_YearNum
        {
            get
            {
                // An exam built in memory but not yet saved has F_Id 0, so even with F_YearNumId
                // set to 2 this getter returns null and runs no query; every related-record getter
                // in this class has the same F_Id > 0 test.
                if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    // A lookup that finds nothing leaves the field null but still sets the Dirtys
                    // entry, so a missing year-system id costs one query per instance rather than
                    // one per read.
                    _T_YearNum = T_YearNum.FindByF_Id(F_YearNumId); Dirtys["T_YearNum"] = true;
                }
                return _T_YearNum;
            }
            // A value assigned here is returned by later reads whatever F_YearNumId holds, because
            // the getter only loads while the field is null.
            set { _T_YearNum = value; }
        }
        /// <summary>
        /// Cached cohort record, loaded from F_YearInId on first read.
        /// </summary>
        private T_YearIn _T_YearIn;
        /// <summary>年届</summary>
        public T_YearIn T_YearIn
        {
            get
            {
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    // The result can be null when F_YearInId is 0 or names a row that no longer
                    // exists; callers reading T_YearIn.F_... must check for that.
                    _T_YearIn = T_YearIn.FindByF_Id(F_YearInId); Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            set { _T_YearIn = value; }
        }
        /// <summary>
        /// Cached grade record, loaded from F_GradeId on first read.
        /// </summary>
        private T_Grade _T_Grade;
        /// <summary>年级</summary>
        public T_Grade T_Grade
        {
            get
            {
                if (_T_Grade == null && F_Id > 0 && !Dirtys.ContainsKey("T_Grade"))
                {
                    // Loading goes through T_Grade.FindByF_Id, so whether it hits a cache or the
                    // database is decided there, not by this getter.
                    _T_Grade = T_Grade.FindByF_Id(F_GradeId); Dirtys["T_Grade"] = true;
                }
                return _T_Grade;
            }
            set { _T_Grade = value; }
        }
        /// <summary>
        /// Cached class record, loaded from F_ClassId on first read.
        /// </summary>
        private T_Class _T_Class;
        /// <summary>班级</summary>
        public T_Class T_Class
        {
            get
            {
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    // Reading T_Class inside a loop over many exams runs one lookup per exam
                    // instance, since the cache is per instance, not shared.
                    _T_Class = T_Class.FindByF_Id(F_ClassId); Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            set { _T_Class = value; }
        }
        /// <summary>
        /// Cached term record, loaded from F_TermId on first read.
        /// </summary>
        private T_Term _T_Term;
        /// <summary>学期</summary>
        public T_Term T_Term
        {
            get
            {
                if (_T_Term == null && F_Id > 0 && !Dirtys.ContainsKey("T_Term"))
                {
                    _T_Term = T_Term.FindByF_Id(F_TermId); Dirtys["T_Term"] = true;
                }
                return _T_Term;
            }
            set { _T_Term = value; }
        }
        /// <summary>
        /// Cached common-exam record, loaded from F_CommonExamId on first read.
        /// </summary>
        private T_CommonExam _T_CommonExam;
        /// <summary>公共考试</summary>
        public T_CommonExam T_CommonExam
        {
            get
            {
                if (_T_CommonExam == null && F_Id > 0 && !Dirtys.ContainsKey("T_CommonExam"))
                {
                    // An F_CommonExamId of 0 is still passed to the lookup; with no row 0 the
                    // getter returns null and the Dirtys entry stops further tries.
                    _T_CommonExam = T_CommonExam.FindByF_Id(F_CommonExamId); Dirtys["T_CommonExam"] = true;
                }
                return _T_CommonExam;
            }
            set { _T_CommonExam = value; }
        }
        /// <summary>
        /// Cached course record, loaded from F_CourseId on first read.
        /// </summary>
        private T_Course _T_Course;
        /// <summary>课程</summary>
        public T_Course T_Course
        {
            get
            {
                if (_T_Course == null && F_Id > 0 && !Dirtys.ContainsKey("T_Course"))
                {
                    _T_Course = T_Course.FindByF_Id(F_CourseId); Dirtys["T_Course"] = true;
                }
                return _T_Course;
            }
            // Setting null here after a load keeps the property null, since the Dirtys entry is
            // already set and blocks a reload.
            set { _T_Course = value; }
        }
        #endregion

        #region 扩展查询

        /// <summary>根据编号查找</summary>
        /// <param name="f_id">编号</param>
        /// <returns>实体对象</returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Exam FindByF_Id(Int32 f_id)
        {
            // At 1000 rows or more the lookup goes to the database, because the entity cache holds
            // the whole table in memory; below that it is served from the cache.
            if (Meta.Count >= 1000) return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 绑定List
        /// </summary>
        /// <param name="name">选择</param>
        /// <returns></returns>
        public static List<SelectListItem> GetItemList(String name)
        {
            // A new list is built on each call, so callers may add to or reorder it without
            // affecting other calls.
            List<SelectListItem> list = new List<SelectListItem>();

            // Every exam row is loaded on each call, in the order the database returns them, with
            // no filter or sort.
            List<T_Exam> ggbuildingList = T_Exam.FindAll("select * from T_Exam");
            // The name must not be null. A blank or whitespace-only name leaves out the leading
            // "all" entry, so the list holds only the exams.
            if (name.Trim() != "")
            {
                // The placeholder is added before any exam so it is the first entry shown in the
                // dropdown.
                SelectListItem item = new SelectListItem();
                item.Text = name;
                // Callers tell this placeholder apart from real exams by the value "all", since a
                // real exam's value is always its numeric F_Id.
                item.Value = "all";
                list.Add(item);
            }
            // Exams follow the placeholder in the order FindAll returned them; with an empty table
            // and a blank name the result is an empty list, and with a non-blank name it holds
            // just the placeholder.
            for (int i = 0; i < ggbuildingList.Count; i++)
            {
                SelectListItem item = new SelectListItem();
                // A null F_Name gives an item with null text; names are neither trimmed nor made
                // unique, so two exams named alike appear as identical entries told apart only by
                // Value.
                item.Text = ggbuildingList[i].F_Name;
                // The id becomes plain decimal text, so exam 12 gives Value "12" beside the text
                // taken from its name.
                item.Value = ggbuildingList[i].F_Id.ToString();
                list.Add(item);
            }
            // For name "All" and exams 3 and 7 the result is ("All", "all"), (name of 3, "3"),
            // (name of 7, "7"); the placeholder is never marked Selected here.
            return list;
        }
        #endregion

        #region 高级查询
        /// <summary>高级查询</summary>
        /// <param name="key">关键字</param>
        /// <returns></returns>
        private static String SearchWhere(String key)
        {
            // No extra condition is passed, so the result depends only on the key.
            var exp = SearchWhereByKeys(key, null);
            // exp is the where-clause text built from the key, returned as it is with nothing
            // added around it.
            return exp;
        }

        #endregion

        #region 业务操作

        #endregion

        #region 属性
        /// <summary>
        /// Primary key; DataObjectField marks it as key and identity, so its value comes from the
        /// database on insert, and the related-record getters treat 0 as an exam not yet saved.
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
            // If OnPropertyChanging returns false, the assignment is dropped and no change is
            // recorded.
            set { if (OnPropertyChanging(__.F_Id, value)) { _F_Id = value; OnPropertyChanged(__.F_Id); } }
        }

        /// <summary>
        /// Stored type id, 0 until set; the T_Type getter passes it to T_Type.FindByF_Id.
        /// </summary>
        private Int32 _F_TypeId;
        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(2, "F_TypeId", "分类", null, "int", 10, 0, false)]
        public virtual Int32 F_TypeId
        {
            get { return _F_TypeId; }
            // Changing the id here leaves an already loaded T_Type in place, so T_Type and
            // F_TypeId can disagree on the same instance after this call.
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
            // Like F_TypeId, a new value here is not seen by T_YearNum once that property has been
            // read.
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

        private Int32 _F_GradeId;
        /// <summary>年级</summary>
        [DisplayName("年级")]
        [Description("年级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(5, "F_GradeId", "年级", null, "int", 10, 0, false)]
        public virtual Int32 F_GradeId
        {
            get { return _F_GradeId; }
            set { if (OnPropertyChanging(__.F_GradeId, value)) { _F_GradeId = value; OnPropertyChanged(__.F_GradeId); } }
        }

        private Int32 _F_ClassId;
        /// <summary>班级</summary>
        [DisplayName("班级")]
        [Description("班级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_ClassId", "班级", null, "int", 10, 0, false)]
        public virtual Int32 F_ClassId
        {
            get { return _F_ClassId; }
            // Setting a class id after T_Class was read does not refresh it; a new instance from
            // the database is needed to see the new class.
            set { if (OnPropertyChanging(__.F_ClassId, value)) { _F_ClassId = value; OnPropertyChanged(__.F_ClassId); } }
        }

        private Int32 _F_TermId;
        /// <summary>学期</summary>
        [DisplayName("学期")]
        [Description("学期")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(7, "F_TermId", "学期", null, "int", 10, 0, false)]
        public virtual Int32 F_TermId
        {
            get { return _F_TermId; }
            set { if (OnPropertyChanging(__.F_TermId, value)) { _F_TermId = value; OnPropertyChanged(__.F_TermId); } }
        }

        private Int32 _F_CommonExamId;
        /// <summary>公共考试</summary>
        [DisplayName("公共考试")]
        [Description("公共考试")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(8, "F_CommonExamId", "公共考试", null, "int", 10, 0, false)]
        public virtual Int32 F_CommonExamId
        {
            get { return _F_CommonExamId; }
            set { if (OnPropertyChanging(__.F_CommonExamId, value)) { _F_CommonExamId = value; OnPropertyChanged(__.F_CommonExamId); } }
        }

        private Int32 _F_CourseId;
        /// <summary>课程</summary>
        [DisplayName("课程")]
        [Description("课程")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(9, "F_CourseId", "课程", null, "int", 10, 0, false)]
        public virtual Int32 F_CourseId
        {
            get { return _F_CourseId; }
            // The course id is what FindByF_Id on T_Course receives when T_Course is first read.
            set { if (OnPropertyChanging(__.F_CourseId, value)) { _F_CourseId = value; OnPropertyChanged(__.F_CourseId); } }
        }

        /// <summary>
        /// Exam name, nvarchar(200) and marked not nullable by DataObjectField; GetItemList shows
        /// it as the item text.
        /// </summary>
        private String _F_Name;
        /// <summary>考试名称</summary>
        [DisplayName("考试名称")]
        [Description("考试名称")]
        [DataObjectField(false, false, false, 200)]
        [BindColumn(10, "F_Name", "考试名称", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging(__.F_Name, value)) { _F_Name = value; OnPropertyChanged(__.F_Name); } }
        }

        /// <summary>
        /// Notes text; the length 2147483647 in DataObjectField is the largest Int32, used here for
        /// the unbounded text column type.
        /// </summary>
        private String _F_Info;
        /// <summary>说明信息</summary>
        [DisplayName("说明信息")]
        [Description("说明信息")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(11, "F_Info", "说明信息", null, "text", 0, 0, false)]
        public virtual String F_Info
        {
            get { return _F_Info; }
            set { if (OnPropertyChanging(__.F_Info, value)) { _F_Info = value; OnPropertyChanged(__.F_Info); } }
        }

        /// <summary>
        /// Paper image value, an nvarchar(1000) column marked nullable, with no format checks in
        /// this class.
        /// </summary>
        private String _F_Img;
        /// <summary>试卷图片</summary>
        [DisplayName("试卷图片")]
        [Description("试卷图片")]
        [DataObjectField(false, false, true, 1000)]
        [BindColumn(12, "F_Img", "试卷图片", null, "nvarchar(1000)", 0, 0, true)]
        public virtual String F_Img
        {
            get { return _F_Img; }
            set { if (OnPropertyChanging(__.F_Img, value)) { _F_Img = value; OnPropertyChanged(__.F_Img); } }
        }

        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(13, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            // Setting a new user id does not reload T_User once it has been read on this instance.
            set { if (OnPropertyChanging(__.F_UserId, value)) { _F_UserId = value; OnPropertyChanged(__.F_UserId); } }
        }

        /// <summary>
        /// DateTime is a value type, so an exam never given a date holds DateTime.MinValue here;
        /// nothing in this class fills it on insert.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(14, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging(__.F_AddDate, value)) { _F_AddDate = value; OnPropertyChanged(__.F_AddDate); } }
        }

        /// <summary>
        /// Like F_AddDate, no code in this class sets it when the record changes; callers must
        /// assign it before saving.
        /// </summary>
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(15, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging(__.F_UpdateDate, value)) { _F_UpdateDate = value; OnPropertyChanged(__.F_UpdateDate); } }
        }

        /// <summary>
        /// Average score; BindColumn gives the column the default value "0".
        /// </summary>
        private Decimal _F_Average;
        /// <summary>平均分</summary>
        [DisplayName("平均分")]
        [Description("平均分")]
        [DataObjectField(false, false, true, 18)]
        [BindColumn(16, "F_Average", "平均分", "0", "decimal", 18, 0, false)]
        public virtual Decimal F_Average
        {
            get { return _F_Average; }
            set { if (OnPropertyChanging(__.F_Average, value)) { _F_Average = value; OnPropertyChanged(__.F_Average); } }
        }

        /// <summary>
        /// Count of passing students, with column default "0" from BindColumn.
        /// </summary>
        private Int32 _F_DoNum;
        /// <summary>及格人数</summary>
        [DisplayName("及格人数")]
        [Description("及格人数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(17, "F_DoNum", "及格人数", "0", "int", 10, 0, false)]
        public virtual Int32 F_DoNum
        {
            get { return _F_DoNum; }
            set { if (OnPropertyChanging(__.F_DoNum, value)) { _F_DoNum = value; OnPropertyChanged(__.F_DoNum); } }
        }

        private Int32 _F_NoDoNum;
        /// <summary>不及格人数</summary>
        [DisplayName("不及格人数")]
        [Description("不及格人数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(18, "F_NoDoNum", "不及格人数", "0", "int", 10, 0, false)]
        public virtual Int32 F_NoDoNum
        {
            get { return _F_NoDoNum; }
            set { if (OnPropertyChanging(__.F_NoDoNum, value)) { _F_NoDoNum = value; OnPropertyChanged(__.F_NoDoNum); } }
        }

        /// <summary>
        /// Number of participants; no code here keeps F_DoNum plus F_NoDoNum equal to it, so with
        /// 30 passed and 5 failed it holds whatever was written, not 35 by itself.
        /// </summary>
        private Int32 _F_AllDoNum;
        /// <summary>参加考试人数</summary>
        [DisplayName("参加考试人数")]
        [Description("参加考试人数")]
        [DataObjectField(false, false, true, 10)]
        [BindColumn(19, "F_AllDoNum", "参加考试人数", "0", "int", 10, 0, false)]
        public virtual Int32 F_AllDoNum
        {
            get { return _F_AllDoNum; }
            set { if (OnPropertyChanging(__.F_AllDoNum, value)) { _F_AllDoNum = value; OnPropertyChanged(__.F_AllDoNum); } }
        }

        /// <summary>
        /// First of five spare nvarchar(200) columns; this class gives them no meaning and handles
        /// them like any other nullable string column.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_Bak1", "备用字段1", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging(__.F_Bak1, value)) { _F_Bak1 = value; OnPropertyChanged(__.F_Bak1); } }
        }

        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(21, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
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
        [BindColumn(22, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging(__.F_Bak3, value)) { _F_Bak3 = value; OnPropertyChanged(__.F_Bak3); } }
        }

        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(23, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging(__.F_Bak4, value)) { _F_Bak4 = value; OnPropertyChanged(__.F_Bak4); } }
        }

        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(24, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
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
            // Reads return the backing fields directly, bypassing the virtual typed properties, so
            // an override of a property in a subclass is not seen through this indexer.
            get
            {
                // Names are matched to the __ constants by exact, case-sensitive comparison, so
                // "f_id" does not hit the F_Id case and goes to the base indexer.
                switch (name)
                {
                    // Value-type fields come back boxed, so F_Id 5 returns an object holding Int32
                    // 5 that the caller must unbox or convert.
                    case __.F_Id: return _F_Id;
                    case __.F_TypeId: return _F_TypeId;
                    case __.F_YearNumId: return _F_YearNumId;
                    case __.F_YearInId: return _F_YearInId;
                    case __.F_GradeId: return _F_GradeId;
                    case __.F_ClassId: return _F_ClassId;
                    case __.F_TermId: return _F_TermId;
                    case __.F_CommonExamId: return _F_CommonExamId;
                    case __.F_CourseId: return _F_CourseId;
                    // String fields may come back null when never set, unlike the set path below,
                    // which turns null into empty text.
                    case __.F_Name: return _F_Name;
                    case __.F_Info: return _F_Info;
                    case __.F_Img: return _F_Img;
                    case __.F_UserId: return _F_UserId;
                    case __.F_AddDate: return _F_AddDate;
                    case __.F_UpdateDate: return _F_UpdateDate;
                    case __.F_Average: return _F_Average;
                    case __.F_DoNum: return _F_DoNum;
                    case __.F_NoDoNum: return _F_NoDoNum;
                    case __.F_AllDoNum: return _F_AllDoNum;
                    case __.F_Bak1: return _F_Bak1;
                    case __.F_Bak2: return _F_Bak2;
                    case __.F_Bak3: return _F_Bak3;
                    case __.F_Bak4: return _F_Bak4;
                    case __.F_Bak5: return _F_Bak5;
                    // Unknown names are resolved by the base class rather than returning null
                    // here.
                    default: return base[name];
                }
            }
            set
            {
                // Each case converts the incoming object to the field's type before storing, so
                // the string "12" or a long 12 is accepted for an int column.
                switch (name)
                {
                    // Assigning through the indexer writes the field directly and skips
                    // OnPropertyChanging and OnPropertyChanged, so the change is not recorded.
                    // Convert.ToInt32(null) gives 0, and a string that is not a number throws.
                    case __.F_Id: _F_Id = Convert.ToInt32(value); break;
                    // Convert.ToInt32 rounds a fractional number to the nearest even integer, so
                    // 2.5 gives 2 and 3.5 gives 4, and a value outside the Int32 range throws
                    // OverflowException.
                    case __.F_TypeId: _F_TypeId = Convert.ToInt32(value); break;
                    case __.F_YearNumId: _F_YearNumId = Convert.ToInt32(value); break;
                    case __.F_YearInId: _F_YearInId = Convert.ToInt32(value); break;
                    case __.F_GradeId: _F_GradeId = Convert.ToInt32(value); break;
                    case __.F_ClassId: _F_ClassId = Convert.ToInt32(value); break;
                    case __.F_TermId: _F_TermId = Convert.ToInt32(value); break;
                    case __.F_CommonExamId: _F_CommonExamId = Convert.ToInt32(value); break;
                    case __.F_CourseId: _F_CourseId = Convert.ToInt32(value); break;
                    // Convert.ToString of a null object gives an empty string, not null.
                    case __.F_Name: _F_Name = Convert.ToString(value); break;
                    case __.F_Info: _F_Info = Convert.ToString(value); break;
                    case __.F_Img: _F_Img = Convert.ToString(value); break;
                    // Writing F_UserId here does not touch a T_User that is already cached.
                    case __.F_UserId: _F_UserId = Convert.ToInt32(value); break;
                    // A null value becomes DateTime.MinValue, and a string that is not a date
                    // throws FormatException.
                    case __.F_AddDate: _F_AddDate = Convert.ToDateTime(value); break;
                    case __.F_UpdateDate: _F_UpdateDate = Convert.ToDateTime(value); break;
                    // A null value becomes 0; a string is parsed with the current culture, so the
                    // same text such as "1,5" can give different numbers on machines with
                    // different settings.
                    case __.F_Average: _F_Average = Convert.ToDecimal(value); break;
                    // Pass counts use the same int conversion as the ids, so a double 12.5 written
                    // here is stored as 12.
                    case __.F_DoNum: _F_DoNum = Convert.ToInt32(value); break;
                    case __.F_NoDoNum: _F_NoDoNum = Convert.ToInt32(value); break;
                    case __.F_AllDoNum: _F_AllDoNum = Convert.ToInt32(value); break;
                    // Spare columns accept any object and keep its string form, so writing the int
                    // 7 stores "7".
                    case __.F_Bak1: _F_Bak1 = Convert.ToString(value); break;
                    case __.F_Bak2: _F_Bak2 = Convert.ToString(value); break;
                    case __.F_Bak3: _F_Bak3 = Convert.ToString(value); break;
                    case __.F_Bak4: _F_Bak4 = Convert.ToString(value); break;
                    case __.F_Bak5: _F_Bak5 = Convert.ToString(value); break;
                    // Names not listed here fall through to the base indexer, so extra columns
                    // still resolve there.
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 字段名
        /// <summary>取得考试字段信息的快捷方式</summary>
        public class _
        {
            ///<summary>序号</summary>
            public static readonly Field F_Id = FindByName(__.F_Id);

            ///<summary>分类</summary>
            public static readonly Field F_TypeId = FindByName(__.F_TypeId);

            ///<summary>年制</summary>
            public static readonly Field F_YearNumId = FindByName(__.F_YearNumId);

            ///<summary>年届</summary>
            public static readonly Field F_YearInId = FindByName(__.F_YearInId);

            ///<summary>年级</summary>
            public static readonly Field F_GradeId = FindByName(__.F_GradeId);

            ///<summary>班级</summary>
            public static readonly Field F_ClassId = FindByName(__.F_ClassId);

            ///<summary>学期</summary>
            public static readonly Field F_TermId = FindByName(__.F_TermId);

            ///<summary>公共考试</summary>
            public static readonly Field F_CommonExamId = FindByName(__.F_CommonExamId);

            ///<summary>课程</summary>
            public static readonly Field F_CourseId = FindByName(__.F_CourseId);

            ///<summary>考试名称</summary>
            public static readonly Field F_Name = FindByName(__.F_Name);

            ///<summary>说明信息</summary>
            public static readonly Field F_Info = FindByName(__.F_Info);

            ///<summary>试卷图片</summary>
            public static readonly Field F_Img = FindByName(__.F_Img);

            ///<summary>添加人</summary>
            public static readonly Field F_UserId = FindByName(__.F_UserId);

            ///<summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName(__.F_AddDate);

            ///<summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName(__.F_UpdateDate);

            ///<summary>平均分</summary>
            public static readonly Field F_Average = FindByName(__.F_Average);

            ///<summary>及格人数</summary>
            public static readonly Field F_DoNum = FindByName(__.F_DoNum);

            ///<summary>不及格人数</summary>
            public static readonly Field F_NoDoNum = FindByName(__.F_NoDoNum);

            ///<summary>参加考试人数</summary>
            public static readonly Field F_AllDoNum = FindByName(__.F_AllDoNum);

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
            /// Looks the field up in the table metadata by column name, so each constant in __ must
            /// match a bound column name exactly.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得考试字段名称的快捷方式</summary>
        class __
        {
            ///<summary>序号</summary>
            public const String F_Id = "F_Id";

            ///<summary>分类</summary>
            public const String F_TypeId = "F_TypeId";

            ///<summary>年制</summary>
            public const String F_YearNumId = "F_YearNumId";

            ///<summary>年届</summary>
            public const String F_YearInId = "F_YearInId";

            ///<summary>年级</summary>
            public const String F_GradeId = "F_GradeId";

            ///<summary>班级</summary>
            public const String F_ClassId = "F_ClassId";

            ///<summary>学期</summary>
            public const String F_TermId = "F_TermId";

            ///<summary>公共考试</summary>
            public const String F_CommonExamId = "F_CommonExamId";

            ///<summary>课程</summary>
            public const String F_CourseId = "F_CourseId";

            ///<summary>考试名称</summary>
            public const String F_Name = "F_Name";

            ///<summary>说明信息</summary>
            public const String F_Info = "F_Info";

            ///<summary>试卷图片</summary>
            public const String F_Img = "F_Img";

            ///<summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            ///<summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            ///<summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            ///<summary>平均分</summary>
            public const String F_Average = "F_Average";

            ///<summary>及格人数</summary>
            public const String F_DoNum = "F_DoNum";

            ///<summary>不及格人数</summary>
            public const String F_NoDoNum = "F_NoDoNum";

            ///<summary>参加考试人数</summary>
            public const String F_AllDoNum = "F_AllDoNum";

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

    /// <summary>考试接口</summary>
    public partial interface IT_Exam
    {
        #region 属性
        /// <summary>序号</summary>
        [DisplayName("序号")]
        [Description("序号")]
        int F_Id { get; set; }

        /// <summary>分类</summary>
        [DisplayName("分类")]
        [Description("分类")]
        int F_TypeId { get; set; }

        /// <summary>年制</summary>
        [DisplayName("年制")]
        [Description("年制")]
        int F_YearNumId { get; set; }

        /// <summary>年届</summary>
        [DisplayName("年届")]
        [Description("年届")]
        int F_YearInId { get; set; }

        /// <summary>年级</summary>
        [DisplayName("年级")]
        [Description("年级")]
        int F_GradeId { get; set; }

        /// <summary>班级</summary>
        [DisplayName("班级")]
        [Description("班级")]
        int F_ClassId { get; set; }

        /// <summary>学期</summary>
        [DisplayName("学期")]
        [Description("学期")]
        int F_TermId { get; set; }

        /// <summary>公共考试</summary>
        [DisplayName("公共考试")]
        [Description("公共考试")]
        int F_CommonExamId { get; set; }

        /// <summary>课程</summary>
        [DisplayName("课程")]
        [Description("课程")]
        int F_CourseId { get; set; }

        /// <summary>考试名称</summary>
        [DisplayName("考试名称")]
        [Description("考试名称")]
        string F_Name { get; set; }

        /// <summary>说明信息</summary>
        [DisplayName("说明信息")]
        [Description("说明信息")]
        string F_Info { get; set; }

        /// <summary>试卷图片</summary>
        [DisplayName("试卷图片")]
        [Description("试卷图片")]
        string F_Img { get; set; }

        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        int F_UserId { get; set; }

        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        DateTime F_AddDate { get; set; }

        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        DateTime F_UpdateDate { get; set; }

        /// <summary>平均分</summary>
        [DisplayName("平均分")]
        [Description("平均分")]
        Decimal F_Average { get; set; }

        /// <summary>及格人数</summary>
        [DisplayName("及格人数")]
        [Description("及格人数")]
        Int32 F_DoNum { get; set; }

        /// <summary>不及格人数</summary>
        [DisplayName("不及格人数")]
        [Description("不及格人数")]
        Int32 F_NoDoNum { get; set; }

        /// <summary>参加考试人数</summary>
        [DisplayName("参加考试人数")]
        [Description("参加考试人数")]
        Int32 F_AllDoNum { get; set; }

        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        string F_Bak1 { get; set; }

        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        string F_Bak2 { get; set; }

        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        string F_Bak3 { get; set; }

        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        string F_Bak4 { get; set; }

        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        string F_Bak5 { get; set; }
        #endregion

        #region 获取/设置 字段值
        /// <summary>获取/设置 字段值。一个索引，基类使用反射实现。</summary>
        /// <param name="name">字段名</param>
        /// <returns></returns>
        new object this[string name] { get; set; }

        #endregion
    }
}
