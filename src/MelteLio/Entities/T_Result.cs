/*
 * Maps rows of the SQL Server table T_Result, on the MelteLio connection, onto an XCode entity
 * that links a student to type, year, class, grade, term, exam and course IDs, with a decimal
 * score, a remark, a creator, two dates and five spare text columns. Each column has a private
 * field and a virtual property whose setter goes through OnPropertyChanging and OnPropertyChanged,
 * and a string indexer reaches the same fields by column name. Valid rounds the score before it is
 * saved, but only when the score has changed. Navigation properties fetch the related entity by
 * its foreign key through that type's FindByF_Id, at most once per instance, and record the
 * attempt in Dirtys. FindByF_Id here chooses between a database query and the entity cache by
 * table size, using the Field descriptors held in the nested _ class.
 */
using System;
using System.ComponentModel;
using XCode;
using XCode.Configuration;
using XCode.DataAccessLayer;

namespace MelteLio.Entities
{
    /// <summary>
    /// T_Result
    /// </summary>
    
    [Serializable]
    [DataObject]
    [Description("")]
    [BindIndex("PK_T_Result", true, "F_Id")]
    [BindTable("T_Result", Description = "", ConnName = "MelteLio", DbType = DatabaseType.SqlServer)]
    public class T_Result : Entity<T_Result>, IT_Result
    {
        #region 属性

        /// <summary>
        /// Backing field for the primary key. BindIndex marks PK_T_Result as a unique index on it,
        /// and DataObjectField flags it as key and identity. Every navigation property below tests
        /// this value, not its own foreign key, and loads nothing while it is 0 or negative.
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
            // The value is stored only when OnPropertyChanging returns true; a false result keeps
            // the old value and skips OnPropertyChanged. Every column property repeats this
            // pattern. The indexer setter writes fields directly and makes neither call.
            set { if (OnPropertyChanging("F_Id", value)) { _F_Id = value; OnPropertyChanged("F_Id"); } }
        }
        /// <summary>
        /// This and the other non-nullable Int32 ID columns up to F_StudentId, plus F_UserId, are
        /// each read by one navigation property in the extension region. An ID that was never set
        /// stays 0 and is passed to the lookup as 0.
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
            set { if (OnPropertyChanging("F_TypeId", value)) { _F_TypeId = value; OnPropertyChanged("F_TypeId"); } }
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
            set { if (OnPropertyChanging("F_YearNumId", value)) { _F_YearNumId = value; OnPropertyChanged("F_YearNumId"); } }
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
            set { if (OnPropertyChanging("F_YearInId", value)) { _F_YearInId = value; OnPropertyChanged("F_YearInId"); } }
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
            set { if (OnPropertyChanging("F_ClassId", value)) { _F_ClassId = value; OnPropertyChanged("F_ClassId"); } }
        }
        private Int32 _F_GradeId;
        /// <summary>年级</summary>
        [DisplayName("年级")]
        [Description("年级")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(6, "F_GradeId", "年级", null, "int", 10, 0, false)]
        public virtual Int32 F_GradeId
        {
            get { return _F_GradeId; }
            set { if (OnPropertyChanging("F_GradeId", value)) { _F_GradeId = value; OnPropertyChanged("F_GradeId"); } }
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
            set { if (OnPropertyChanging("F_TermId", value)) { _F_TermId = value; OnPropertyChanged("F_TermId"); } }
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
            set { if (OnPropertyChanging("F_CommonExamId", value)) { _F_CommonExamId = value; OnPropertyChanged("F_CommonExamId"); } }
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
            set { if (OnPropertyChanging("F_CourseId", value)) { _F_CourseId = value; OnPropertyChanged("F_CourseId"); } }
        }
        private Int32 _F_ExamId;
        /// <summary>考试</summary>
        [DisplayName("考试")]
        [Description("考试")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(10, "F_ExamId", "考试", null, "int", 10, 0, false)]
        public virtual Int32 F_ExamId
        {
            get { return _F_ExamId; }
            set { if (OnPropertyChanging("F_ExamId", value)) { _F_ExamId = value; OnPropertyChanged("F_ExamId"); } }
        }
        private Int32 _F_StudentId;
        /// <summary>学生</summary>
        [DisplayName("学生")]
        [Description("学生")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(11, "F_StudentId", "学生", null, "int", 10, 0, false)]
        public virtual Int32 F_StudentId
        {
            get { return _F_StudentId; }
            set { if (OnPropertyChanging("F_StudentId", value)) { _F_StudentId = value; OnPropertyChanged("F_StudentId"); } }
        }
        /// <summary>
        /// The binding declares this column as decimal with 18 and 2 as its size arguments, while
        /// Valid rounds to 6 places. Keep both in mind when changing either one.
        /// </summary>
        private Decimal _F_Num;
        /// <summary>分数</summary>
        [DisplayName("分数")]
        [Description("分数")]
        [DataObjectField(false, false, false, 18)]
        [BindColumn(12, "F_Num", "分数", null, "decimal", 18, 2, false)]
        public virtual Decimal F_Num
        {
            get { return _F_Num; }
            set { if (OnPropertyChanging("F_Num", value)) { _F_Num = value; OnPropertyChanged("F_Num"); } }
        }
        /// <summary>
        /// Unlike the ID columns, this is declared nullable, with text as its raw type and
        /// Int32.MaxValue as its length.
        /// </summary>
        private String _F_Name;
        /// <summary>备注</summary>
        [DisplayName("备注")]
        [Description("备注")]
        [DataObjectField(false, false, true, 2147483647)]
        [BindColumn(13, "F_Name", "备注", null, "text", 0, 0, false)]
        public virtual String F_Name
        {
            get { return _F_Name; }
            set { if (OnPropertyChanging("F_Name", value)) { _F_Name = value; OnPropertyChanged("F_Name"); } }
        }
        private Int32 _F_UserId;
        /// <summary>添加人</summary>
        [DisplayName("添加人")]
        [Description("添加人")]
        [DataObjectField(false, false, false, 10)]
        [BindColumn(14, "F_UserId", "添加人", null, "int", 10, 0, false)]
        public virtual Int32 F_UserId
        {
            get { return _F_UserId; }
            set { if (OnPropertyChanging("F_UserId", value)) { _F_UserId = value; OnPropertyChanged("F_UserId"); } }
        }
        /// <summary>
        /// Both date columns are non-nullable DateTime. This class never fills them itself, so a
        /// new instance keeps default(DateTime), which is DateTime.MinValue, until other code
        /// assigns them.
        /// </summary>
        private DateTime _F_AddDate;
        /// <summary>添加日期</summary>
        [DisplayName("添加日期")]
        [Description("添加日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(15, "F_AddDate", "添加日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_AddDate
        {
            get { return _F_AddDate; }
            set { if (OnPropertyChanging("F_AddDate", value)) { _F_AddDate = value; OnPropertyChanged("F_AddDate"); } }
        }
        private DateTime _F_UpdateDate;
        /// <summary>更新日期</summary>
        [DisplayName("更新日期")]
        [Description("更新日期")]
        [DataObjectField(false, false, false, 23)]
        [BindColumn(16, "F_UpdateDate", "更新日期", null, "datetime", 23, 3, false)]
        public virtual DateTime F_UpdateDate
        {
            get { return _F_UpdateDate; }
            set { if (OnPropertyChanging("F_UpdateDate", value)) { _F_UpdateDate = value; OnPropertyChanged("F_UpdateDate"); } }
        }
        /// <summary>
        /// Five spare nullable nvarchar(200) columns. They are reached only through their
        /// properties or by name through the indexer.
        /// </summary>
        private String _F_Bak1;
        /// <summary>备用字段1</summary>
        [DisplayName("备用字段1")]
        [Description("备用字段1")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(17, "F_Bak1", "备用字段1", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak1
        {
            get { return _F_Bak1; }
            set { if (OnPropertyChanging("F_Bak1", value)) { _F_Bak1 = value; OnPropertyChanged("F_Bak1"); } }
        }
        private String _F_Bak2;
        /// <summary>备用字段2</summary>
        [DisplayName("备用字段2")]
        [Description("备用字段2")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(18, "F_Bak2", "备用字段2", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak2
        {
            get { return _F_Bak2; }
            set { if (OnPropertyChanging("F_Bak2", value)) { _F_Bak2 = value; OnPropertyChanged("F_Bak2"); } }
        }
        private String _F_Bak3;
        /// <summary>备用字段3</summary>
        [DisplayName("备用字段3")]
        [Description("备用字段3")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(19, "F_Bak3", "备用字段3", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak3
        {
            get { return _F_Bak3; }
            set { if (OnPropertyChanging("F_Bak3", value)) { _F_Bak3 = value; OnPropertyChanged("F_Bak3"); } }
        }
        private String _F_Bak4;
        /// <summary>备用字段4</summary>
        [DisplayName("备用字段4")]
        [Description("备用字段4")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(20, "F_Bak4", "备用字段4", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak4
        {
            get { return _F_Bak4; }
            set { if (OnPropertyChanging("F_Bak4", value)) { _F_Bak4 = value; OnPropertyChanged("F_Bak4"); } }
        }
        private String _F_Bak5;
        /// <summary>备用字段5</summary>
        [DisplayName("备用字段5")]
        [Description("备用字段5")]
        [DataObjectField(false, false, true, 200)]
        [BindColumn(21, "F_Bak5", "备用字段5", null, "nvarchar(200)", 0, 0, true)]
        public virtual String F_Bak5
        {
            get { return _F_Bak5; }
            set { if (OnPropertyChanging("F_Bak5", value)) { _F_Bak5 = value; OnPropertyChanged("F_Bak5"); } }
        }

        /// <summary>索引访问属性</summary>
        /// <param name="name">属性名</param>
        /// <returns></returns>
        public override Object this[String name]
        {
            get
            {
                // Boxes the backing field that matches the name. The switch compares
                // case-sensitively, so "f_id" matches no case and goes to base[name].
                switch (name)
                {
                    case "F_Id" : return _F_Id;
                    case "F_TypeId" : return _F_TypeId;
                    case "F_YearNumId" : return _F_YearNumId;
                    case "F_YearInId" : return _F_YearInId;
                    case "F_ClassId" : return _F_ClassId;
                    case "F_GradeId" : return _F_GradeId;
                    case "F_TermId" : return _F_TermId;
                    case "F_CommonExamId" : return _F_CommonExamId;
                    case "F_CourseId" : return _F_CourseId;
                    case "F_ExamId" : return _F_ExamId;
                    case "F_StudentId" : return _F_StudentId;
                    case "F_Num" : return _F_Num;
                    case "F_Name" : return _F_Name;
                    case "F_UserId" : return _F_UserId;
                    case "F_AddDate" : return _F_AddDate;
                    case "F_UpdateDate" : return _F_UpdateDate;
                    case "F_Bak1" : return _F_Bak1;
                    case "F_Bak2" : return _F_Bak2;
                    case "F_Bak3" : return _F_Bak3;
                    case "F_Bak4" : return _F_Bak4;
                    case "F_Bak5" : return _F_Bak5;
                    // Any name not listed above is left to the base Entity indexer.
                    default: return base[name];
                }
            }
            set
            {
                // Writes the backing fields straight after a System.Convert call and skips the
                // property setters, so no change notification is raised. For example,
                // this["F_ClassId"] = "42" stores 42, and a non-numeric string throws
                // FormatException.
                switch (name)
                {
                    // Convert.ToInt32(null) returns 0, so assigning null to an ID stores 0. A
                    // Double or Decimal is rounded half to even, so 2.5 becomes 2 and 3.5 becomes
                    // 4.
                    case "F_Id" : _F_Id = Convert.ToInt32(value); break;
                    case "F_TypeId" : _F_TypeId = Convert.ToInt32(value); break;
                    case "F_YearNumId" : _F_YearNumId = Convert.ToInt32(value); break;
                    case "F_YearInId" : _F_YearInId = Convert.ToInt32(value); break;
                    case "F_ClassId" : _F_ClassId = Convert.ToInt32(value); break;
                    case "F_GradeId" : _F_GradeId = Convert.ToInt32(value); break;
                    case "F_TermId" : _F_TermId = Convert.ToInt32(value); break;
                    case "F_CommonExamId" : _F_CommonExamId = Convert.ToInt32(value); break;
                    case "F_CourseId" : _F_CourseId = Convert.ToInt32(value); break;
                    case "F_ExamId" : _F_ExamId = Convert.ToInt32(value); break;
                    case "F_StudentId" : _F_StudentId = Convert.ToInt32(value); break;
                    // Null becomes 0m. A string is parsed with the current culture, so "1,5" can
                    // read as 1.5 or 15 depending on that culture.
                    case "F_Num" : _F_Num = Convert.ToDecimal(value); break;
                    // Convert.ToString on an object returns String.Empty for null, so a null
                    // written here is stored as an empty string, not as null.
                    case "F_Name" : _F_Name = Convert.ToString(value); break;
                    case "F_UserId" : _F_UserId = Convert.ToInt32(value); break;
                    // Null becomes DateTime.MinValue. Strings are parsed with the current
                    // culture's date formats.
                    case "F_AddDate" : _F_AddDate = Convert.ToDateTime(value); break;
                    case "F_UpdateDate" : _F_UpdateDate = Convert.ToDateTime(value); break;
                    case "F_Bak1" : _F_Bak1 = Convert.ToString(value); break;
                    case "F_Bak2" : _F_Bak2 = Convert.ToString(value); break;
                    case "F_Bak3" : _F_Bak3 = Convert.ToString(value); break;
                    case "F_Bak4" : _F_Bak4 = Convert.ToString(value); break;
                    case "F_Bak5" : _F_Bak5 = Convert.ToString(value); break;
                    default: base[name] = value; break;
                }
            }
        }
        #endregion

        #region 验证数据

        /// <summary>验证数据，并将分数保留6位小数</summary>
        public override void Valid(Boolean isNew)
        {
            // Base validation runs first, and the score rounding follows. The rounding checks only
            // whether F_Num is marked changed, so validating an untouched record leaves F_Num as
            // it is.
            base.Valid(isNew);

            // Decimal.Round to 6 places uses banker's rounding: 1.23456785 becomes 1.234568,
            // 0.0000005 becomes 0, and 0.0000015 becomes 0.000002. The write goes through the
            // F_Num property setter, so it raises the usual change calls.
            if (Dirtys["F_Num"]) F_Num = Decimal.Round(F_Num, 6);
        }
      
        #endregion
         
        #region 扩展属性
        /// <summary>
        /// Cached creator entity for F_UserId. It stays null until the getter loads it or a caller
        /// assigns it.
        /// </summary>
        private T_User _T_User;
        /// <summary>添加人</summary>
        public T_User T_User
        {
            get
            {
                // Three conditions must all hold: nothing is cached, the record's own F_Id is
                // positive, and Dirtys has no "T_User" entry yet. A new unsaved record with F_Id 0
                // therefore returns null here unless the setter was used.
                if (_T_User == null && F_Id > 0 && !Dirtys.ContainsKey("T_User"))
                {
                    // Looked up with this record's F_UserId, so the result follows whatever
                    // cache-or-query choice T_User.FindByF_Id makes.
                    _T_User = T_User.FindByF_Id(_F_UserId);
                    // The key is recorded even when the lookup returned null. The ContainsKey
                    // check then ends further lookups, so a missing user is not queried again on
                    // every read.
                    Dirtys["T_User"] = true;
                }
                return _T_User;
            }
            // Replaces only the cached object and changes neither F_UserId nor the Dirtys entry.
            // An assigned object and the stored key can therefore differ until the caller also
            // updates F_UserId.
            set { _T_User = value; }
        }
        
        /// <summary>
        /// Same one-time lookup as T_User, keyed by F_TypeId and tracked under the "T_Type" entry
        /// in Dirtys.
        /// </summary>
        private T_Type _T_Type;
        /// <summary>分类</summary>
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
            // Assigning a non-null object makes the getter return it without any lookup. After
            // assigning null, the getter tries again only if no "T_Type" entry has been recorded
            // yet.
            set { _T_Type = value; }
        }
        
        /// <summary>
        /// Resolved from F_YearNumId, with the "T_YearNum" entry in Dirtys marking that the lookup
        /// has run.
        /// </summary>
        private T_YearNum _T_YearNum;
        /// <summary>年制</summary>
        public T_YearNum T_YearNum
        {
            get
            {
                if (_T_YearNum == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearNum"))
                {
                    _T_YearNum = T_YearNum.FindByF_Id(_F_YearNumId);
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
                // F_Id here is this record's key, and F_YearInId is the value actually passed to
                // T_YearIn.FindByF_Id.
                if (_T_YearIn == null && F_Id > 0 && !Dirtys.ContainsKey("T_YearIn"))
                {
                    _T_YearIn = T_YearIn.FindByF_Id(_F_YearInId);
                    Dirtys["T_YearIn"] = true;
                }
                return _T_YearIn;
            }
            set { _T_YearIn = value; }
        }
        
        private T_Grade _T_Grade;
        /// <summary>年级</summary>
        public T_Grade T_Grade
        {
            get
            {
                if (_T_Grade == null && F_Id > 0 && !Dirtys.ContainsKey("T_Grade"))
                {
                    // Reads the field _F_GradeId rather than the property. The value is the same,
                    // since both hold one stored value.
                    _T_Grade = T_Grade.FindByF_Id(_F_GradeId);
                    Dirtys["T_Grade"] = true;
                }
                return _T_Grade;
            }
            set { _T_Grade = value; }
        }
        
        private T_Class _T_Class;
        /// <summary>班级</summary>
        public T_Class T_Class
        {
            get
            {
                // Resolved from F_ClassId. Changing F_ClassId after the first read does not
                // refresh the cached T_Class, because the Dirtys entry already blocks another
                // lookup.
                if (_T_Class == null && F_Id > 0 && !Dirtys.ContainsKey("T_Class"))
                {
                    _T_Class = T_Class.FindByF_Id(_F_ClassId);
                    Dirtys["T_Class"] = true;
                }
                return _T_Class;
            }
            set { _T_Class = value; }
        }
        
        private T_Term _T_Term;
        /// <summary>学期</summary>
        public T_Term T_Term
        {
            get
            {
                if (_T_Term == null && F_Id > 0 && !Dirtys.ContainsKey("T_Term"))
                {
                    // Resolved from F_TermId under the "T_Term" entry in Dirtys.
                    _T_Term = T_Term.FindByF_Id(_F_TermId);
                    Dirtys["T_Term"] = true;
                }
                return _T_Term;
            }
            set { _T_Term = value; }
        }
        
        private T_CommonExam _T_CommonExam;
        /// <summary>公共考试</summary>
        public T_CommonExam T_CommonExam
        {
            get
            {
                if (_T_CommonExam == null && F_Id > 0 && !Dirtys.ContainsKey("T_CommonExam"))
                {
                    // Resolved from F_CommonExamId under the "T_CommonExam" entry. It is
                    // independent of T_Exam, which uses F_ExamId.
                    _T_CommonExam = T_CommonExam.FindByF_Id(_F_CommonExamId);
                    Dirtys["T_CommonExam"] = true;
                }
                return _T_CommonExam;
            }
            set { _T_CommonExam = value; }
        }
        
        private T_Course _T_Course;
        /// <summary>课程</summary>
        public T_Course T_Course
        {
            get
            {
                if (_T_Course == null && F_Id > 0 && !Dirtys.ContainsKey("T_Course"))
                {
                    // Resolved from F_CourseId under the "T_Course" entry in Dirtys.
                    _T_Course = T_Course.FindByF_Id(_F_CourseId);
                    Dirtys["T_Course"] = true;
                }
                return _T_Course;
            }
            set { _T_Course = value; }
        }
        
        private T_Exam _T_Exam;
        /// <summary>考试</summary>
        public T_Exam T_Exam
        {
            get
            {
                if (_T_Exam == null && F_Id > 0 && !Dirtys.ContainsKey("T_Exam"))
                {
                    // Resolved from F_ExamId under the "T_Exam" entry in Dirtys.
                    _T_Exam = T_Exam.FindByF_Id(_F_ExamId);
                    Dirtys["T_Exam"] = true;
                }
                return _T_Exam;
            }
            set { _T_Exam = value; }
        }
        
        private T_Student _T_Student;
        /// <summary>学生</summary>
        public T_Student T_Student
        {
            get
            {
                if (_T_Student == null && F_Id > 0 && !Dirtys.ContainsKey("T_Student"))
                {
                    // Resolved from F_StudentId. As with the other navigation properties, the
                    // Dirtys entry is set whether or not a student was found.
                    _T_Student = T_Student.FindByF_Id(_F_StudentId);
                    Dirtys["T_Student"] = true;
                }
                return _T_Student;
            }
            set { _T_Student = value; }
        }
        #endregion

        #region 取得序号字段

        /// <summary>根据序号查找，数据量少于1000时使用实体缓存</summary>
        /// <param name="f_id"></param>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, false)]
        public static T_Result FindByF_Id(Int32 f_id)
        {
            // With a Meta.Count of 1000 or more, the row is fetched by querying the F_Id field.
            // With 999 or fewer, the cached entity list for the whole table is searched instead,
            // so small tables are served from memory.
            if (Meta.Count >= 1000)
                return Find(_.F_Id, f_id);

            // 实体缓存
            return Meta.Cache.Entities.Find(_.F_Id, f_id);
        }
        #endregion

        #region 查询

        private static String SearchWhere(String key)
        {
            // Passes the key to SearchWhereByKeys with null as the second argument and returns the
            // resulting expression string unchanged.
            var exp = SearchWhereByKeys(key, null);

            return exp;
        }
        #endregion

        #region 字段名
        /// <summary>取得T_Result字段信息的快捷方式</summary>
        public class _
        {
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

            /// <summary>年级</summary>
            public static readonly Field F_GradeId = FindByName("F_GradeId");

            /// <summary>学期</summary>
            public static readonly Field F_TermId = FindByName("F_TermId");

            /// <summary>公共考试</summary>
            public static readonly Field F_CommonExamId = FindByName("F_CommonExamId");

            /// <summary>课程</summary>
            public static readonly Field F_CourseId = FindByName("F_CourseId");

            /// <summary>考试</summary>
            public static readonly Field F_ExamId = FindByName("F_ExamId");

            /// <summary>学生</summary>
            public static readonly Field F_StudentId = FindByName("F_StudentId");

            /// <summary>分数</summary>
            public static readonly Field F_Num = FindByName("F_Num");

            /// <summary>备注</summary>
            public static readonly Field F_Name = FindByName("F_Name");

            /// <summary>添加人</summary>
            public static readonly Field F_UserId = FindByName("F_UserId");

            /// <summary>添加日期</summary>
            public static readonly Field F_AddDate = FindByName("F_AddDate");

            /// <summary>更新日期</summary>
            public static readonly Field F_UpdateDate = FindByName("F_UpdateDate");

            /// <summary>备用字段1</summary>
            public static readonly Field F_Bak1 = FindByName("F_Bak1");

            /// <summary>备用字段2</summary>
            public static readonly Field F_Bak2 = FindByName("F_Bak2");

            /// <summary>备用字段3</summary>
            public static readonly Field F_Bak3 = FindByName("F_Bak3");

            /// <summary>备用字段4</summary>
            public static readonly Field F_Bak4 = FindByName("F_Bak4");

            /// <summary>备用字段5</summary>
            public static readonly Field F_Bak5 = FindByName("F_Bak5");

            /// <summary>
            /// Each static Field above is resolved once against Meta.Table, by its column name, the
            /// first time the nested class is used. These Field objects are what FindByF_Id hands
            /// to Find and to the cache search, so renaming a column means changing this string
            /// together with the BindColumn name.
            /// </summary>
            static Field FindByName(String name) { return Meta.Table.FindByName(name); }
        }

        /// <summary>取得T_Result字段名称的快捷方式</summary>
        class __
        {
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

            /// <summary>年级</summary>
            public const String F_GradeId = "F_GradeId";

            /// <summary>学期</summary>
            public const String F_TermId = "F_TermId";

            /// <summary>公共考试</summary>
            public const String F_CommonExamId = "F_CommonExamId";

            /// <summary>课程</summary>
            public const String F_CourseId = "F_CourseId";

            /// <summary>考试</summary>
            public const String F_ExamId = "F_ExamId";

            /// <summary>学生</summary>
            public const String F_StudentId = "F_StudentId";

            /// <summary>分数</summary>
            public const String F_Num = "F_Num";

            /// <summary>备注</summary>
            public const String F_Name = "F_Name";

            /// <summary>添加人</summary>
            public const String F_UserId = "F_UserId";

            /// <summary>添加日期</summary>
            public const String F_AddDate = "F_AddDate";

            /// <summary>更新日期</summary>
            public const String F_UpdateDate = "F_UpdateDate";

            /// <summary>备用字段1</summary>
            public const String F_Bak1 = "F_Bak1";

            /// <summary>备用字段2</summary>
            public const String F_Bak2 = "F_Bak2";

            /// <summary>备用字段3</summary>
            public const String F_Bak3 = "F_Bak3";

            /// <summary>备用字段4</summary>
            public const String F_Bak4 = "F_Bak4";

            /// <summary>备用字段5</summary>
            public const String F_Bak5 = "F_Bak5";
        }
        #endregion
    }
}
