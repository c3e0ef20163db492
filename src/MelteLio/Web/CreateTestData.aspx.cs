/*
 * Fills the database with generated school data and later recomputes exam statistics. btnAdd_Click
 * creates five classes for every pairing of T_YearNum and T_YearIn rows, and CreateClass chains
 * the rest: a class master log, 50 students each with one parent, teacher assignments per course
 * relation, a timetable for every week and day, then exams per grade, term, common exam and
 * course, each with one random result per student of the class. btnUpdateExam_Click walks every
 * exam and stores the pass count, fail count and average computed from its results. All rows use
 * user id 1 and fixed type ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using MelteLio.Entities;

namespace MelteLio.Web
{
    public class CreateTestData : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Button btnAdd;
        protected Button btnUpdateExam;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        

        /// <summary>
        /// The row count grows by multiplication: with 2 year-num rows and 3 year-in rows, 2 × 3 ×
        /// 5 = 30 classes are created, and each brings 50 students and their parents.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            List<T_YearNum> modelYearNumList = T_YearNum.FindAll();
            for (var i = 0; i < modelYearNumList.Count; i++)
            {
                List<T_YearIn> modelYearInList = T_YearIn.FindAll();
                for (var m = 0; m < modelYearInList.Count; m++)
                {
                    for (var j = 0; j < 5; j++)
                    {
                        CreateClass(modelYearNumList[i], modelYearInList[m]);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one class for the given year pair and then builds everything that depends on it;
        /// the later steps read modelClass.F_Id, F_YearNumId and F_YearInId, so they run only after
        /// the class is inserted and renamed.
        /// </summary>
        private void CreateClass(T_YearNum modelYearNum,T_YearIn modelYearIn)
        {
            T_Class modelClass = new T_Class();
            modelClass.F_AddDate = DateTime.Now;
            modelClass.F_Bak1 = "";
            modelClass.F_Bak2 = "";
            modelClass.F_Bak3 = "";
            modelClass.F_Bak4 = "";
            modelClass.F_Bak5 = "";
            modelClass.F_Info = "";
            modelClass.F_MasterUserId = 1;
            modelClass.F_Name = "Test";
            modelClass.F_TypeId = 10163;
            modelClass.F_UpdateDate = DateTime.Now;
            modelClass.F_UserId = 1;
            modelClass.F_YearInId = modelYearIn.F_Id;
            modelClass.F_YearNumId = modelYearNum.F_Id;
            modelClass.Insert();

            // The name comes from the count of all class rows read after the insert: if FindAll
            // returns 11 rows, the class is renamed "11班".
            modelClass.F_Name = T_Class.FindAll().Count.ToString() + "班";
            modelClass.Update();

            //增加班主任日志
            T_ClassMasterUserLog modelClassMasterUserLog = new T_ClassMasterUserLog();
            modelClassMasterUserLog.F_AddDate = DateTime.Now;
            modelClassMasterUserLog.F_Bak1 = "";
            modelClassMasterUserLog.F_Bak2 = "";
            modelClassMasterUserLog.F_Bak3 = "";
            modelClassMasterUserLog.F_Bak4 = "";
            modelClassMasterUserLog.F_Bak5 = "";
            // The log row points at the class through F_Id as read after Insert, and copies its
            // master user and year ids.
            modelClassMasterUserLog.F_ClassId = modelClass.F_Id;
            modelClassMasterUserLog.F_MasterUserId = modelClass.F_MasterUserId;
            modelClassMasterUserLog.F_Name = "";
            modelClassMasterUserLog.F_TypeId = 10164;
            modelClassMasterUserLog.F_UserId = 1;
            modelClassMasterUserLog.F_YearInId = modelClass.F_YearInId;
            modelClassMasterUserLog.F_YearNumId = modelClass.F_YearNumId;
            modelClassMasterUserLog.Insert();

            // Students are created before CreateExam because CreateResult scores exactly the
            // students already stored for this class.
            CreateStudent(modelClass);

            CreateSetTeacher(modelClass);

            CreateSetWeekCourse(modelClass);

            CreateExam(modelClass);
            
        }

        /// <summary>
        /// Adds 50 students to the class, inserting each one first and then renaming it from its
        /// own F_Id, and gives every student one parent row.
        /// </summary>
        private void CreateStudent(T_Class modelClass)
        {
            for (int i = 0; i < 50; i++)
            {
                T_Student modelStudent = new T_Student();
                modelStudent.F_Account = "";
                modelStudent.F_AddDate = DateTime.Now;
                modelStudent.F_Bak1 = "";
                modelStudent.F_Bak2 = "";
                modelStudent.F_Bak3 = "";
                modelStudent.F_Bak4 = "";
                modelStudent.F_Bak5 = "";
                modelStudent.F_Bak6 = "";
                modelStudent.F_Bak7 = "";
                modelStudent.F_Bak8 = "";
                modelStudent.F_Birthday = DateTime.Now;
                modelStudent.F_ClassId = modelClass.F_Id;
                modelStudent.F_Duty = "";
                modelStudent.F_HeadImg = "";
                modelStudent.F_HomeAddress = "";
                modelStudent.F_HomeContact = "";
                modelStudent.F_HomePhone = "";
                modelStudent.F_InDate = DateTime.Now;
                modelStudent.F_Info = "";
                modelStudent.F_IsUseAccount = false;
                modelStudent.F_MobilePhone = "";
                modelStudent.F_Name = "Test";
                modelStudent.F_No = "";
                modelStudent.F_Password = "";
                modelStudent.F_Sex = 1;
                modelStudent.F_TypeId = 10171;
                modelStudent.F_UpdateDate = DateTime.Now;
                modelStudent.F_UserId = 1;
                modelStudent.F_YearInId = modelClass.F_YearInId;
                modelStudent.F_YearNumId = modelClass.F_YearNumId;
                
                modelStudent.Insert();

                // A student whose F_Id reads 42 after the insert becomes "测试学生42" with F_No "42".
                modelStudent.F_Name = "测试学生"+modelStudent.F_Id.ToString();
                modelStudent.F_No = modelStudent.F_Id.ToString();
                modelStudent.Update();



                // The parent is created after Update, so its account and name build on the renamed
                // student.
                CreateParentAccount(modelStudent);
            }
        }

        private void CreateParentAccount(T_Student modelStudent)
        {
            T_Parent modelParent = new T_Parent();
            // Account and name are both the student name plus "_家长", so the student "测试学生42" gets
            // the parent account "测试学生42_家长"; no password is set.
            modelParent.F_Account = modelStudent.F_Name + "_家长";
            modelParent.F_AddDate = DateTime.Now;
            modelParent.F_Bak1 = "";
            modelParent.F_Bak2 = "";
            modelParent.F_Bak3 = "";
            modelParent.F_Bak4 = "";
            modelParent.F_Bak5 = "";
            modelParent.F_ClassId = modelStudent.F_ClassId;
            modelParent.F_HomeAddress = "";
            modelParent.F_HomePhone = "";
            modelParent.F_Name = modelStudent.F_Name + "_家长";
            modelParent.F_Password = "";
            modelParent.F_Phone = "";
            modelParent.F_StudentId = modelStudent.F_Id;
            modelParent.F_TypeId = 10172;
            modelParent.F_UpdateDate = DateTime.Now;
            modelParent.F_UserId = 1;
            modelParent.F_YearInId = modelStudent.F_YearInId;
            modelParent.F_YearNumId = modelStudent.F_YearNumId;
            modelParent.Insert();
        }

        /// <summary>
        /// For every course linked to the class's T_YearNum row, records teacher 1 as that course's
        /// teacher in this class and writes a matching log row with the same class, course and year
        /// ids.
        /// </summary>
        private void CreateSetTeacher(T_Class modelClass)
        {
            List<T_YearNumCourseRela> modelYearNumCousreRelaList = T_YearNumCourseRela.FindAll("select * from T_YearNumCourseRela where f_yearnumid=" + modelClass.F_YearNumId.ToString());
            for (var i = 0; i < modelYearNumCousreRelaList.Count; i++)
            {
                T_ClassTeacher modelClassTeacher = new T_ClassTeacher();
                modelClassTeacher.F_AddDate = DateTime.Now;
                modelClassTeacher.F_Bak1 = "";
                modelClassTeacher.F_Bak2 = "";
                modelClassTeacher.F_Bak3 = "";
                modelClassTeacher.F_Bak4 = "";
                modelClassTeacher.F_Bak5 = "";
                modelClassTeacher.F_ClassId = modelClass.F_Id;
                modelClassTeacher.F_CourseId = modelYearNumCousreRelaList[i].F_CourseId;
                modelClassTeacher.F_Name = "";
                modelClassTeacher.F_TeacherId = 1;
                modelClassTeacher.F_TypeId = 10165;
                modelClassTeacher.F_UpdateDate = DateTime.Now;
                modelClassTeacher.F_UserId = 1;
                modelClassTeacher.F_YearInId = modelClass.F_YearInId;
                modelClassTeacher.F_YearNumId = modelClass.F_YearNumId;
                modelClassTeacher.Insert();

                T_ClassTeacherLog modelClassTeacherLog = new T_ClassTeacherLog();
                modelClassTeacherLog.F_AddDate = DateTime.Now;
                modelClassTeacherLog.F_Bak1 = "";
                modelClassTeacherLog.F_Bak2 = "";
                modelClassTeacherLog.F_Bak3 = "";
                modelClassTeacherLog.F_Bak4 = "";
                modelClassTeacherLog.F_Bak5 = "";
                modelClassTeacherLog.F_ClassId = modelClass.F_Id;
                modelClassTeacherLog.F_CourseId = modelYearNumCousreRelaList[i].F_CourseId;
                modelClassTeacherLog.F_Name = "";
                modelClassTeacherLog.F_TeacherId = 1;
                modelClassTeacherLog.F_TypeId = 10166;
                modelClassTeacherLog.F_UpdateDate = DateTime.Now;
                modelClassTeacherLog.F_UserId = 1;
                modelClassTeacherLog.F_YearInId = modelClass.F_YearInId;
                modelClassTeacherLog.F_YearNumId = modelClass.F_YearNumId;
                modelClassTeacherLog.Insert();
            }
        }

        /// <summary>
        /// Builds a timetable with one course entry and one log row for every pairing of T_Week and
        /// T_Day, picking the course from the class's T_YearNumCourseRela rows in rotation.
        /// </summary>
        private void CreateSetWeekCourse(T_Class modelClass)
        {
            List<T_Week> modelWeekList = T_Week.FindAll();
            // The counter is not reset between weeks, so the rotation carries on across week
            // boundaries.
            int v_CourseCounter = 0;
            for (var i = 0; i < modelWeekList.Count; i++)
            {
                List<T_Day> modelDayList = T_Day.FindAll();
                for (var j = 0; j < modelDayList.Count; j++)
                {
                    List<T_YearNumCourseRela> modelYearNumCousreRelaList = T_YearNumCourseRela.FindAll("select * from T_YearNumCourseRela where f_yearnumid=" + modelClass.F_YearNumId.ToString());

                    T_ClassCourse modelClassCourse = new T_ClassCourse();
                    modelClassCourse.F_AddDate = DateTime.Now;
                    modelClassCourse.F_Bak1 = "";
                    modelClassCourse.F_Bak2 = "";
                    modelClassCourse.F_Bak3 = "";
                    modelClassCourse.F_Bak4 = "";
                    modelClassCourse.F_Bak5 = "";
                    modelClassCourse.F_ClassId = modelClass.F_Id;
                    // With 3 course relations the counter values 0, 1, 2, 3, 4 pick indices 0, 1,
                    // 2, 0, 1; an empty relation list makes this modulo throw
                    // DivideByZeroException.
                    int v_Index = v_CourseCounter % modelYearNumCousreRelaList.Count;
                    modelClassCourse.F_CourseId = modelYearNumCousreRelaList[v_Index].F_CourseId;
                    modelClassCourse.F_DayId = modelDayList[j].F_Id;
                    modelClassCourse.F_Name = "";
                    modelClassCourse.F_TypeId = 10169;
                    modelClassCourse.F_UpdateDate = DateTime.Now;
                    modelClassCourse.F_UserId = 1;
                    modelClassCourse.F_WeekId = modelWeekList[i].F_Id;
                    modelClassCourse.F_YearInId = modelClass.F_YearInId;
                    modelClassCourse.F_YearNumId = modelClass.F_YearNumId;
                    modelClassCourse.Insert();

                    T_ClassCourseLog modelClassCourseLog = new T_ClassCourseLog();
                    modelClassCourseLog.F_AddDate = DateTime.Now;
                    modelClassCourseLog.F_Bak1 = "";
                    modelClassCourseLog.F_Bak2 = "";
                    modelClassCourseLog.F_Bak3 = "";
                    modelClassCourseLog.F_Bak4 = "";
                    modelClassCourseLog.F_Bak5 = "";
                    modelClassCourseLog.F_ClassId = modelClass.F_Id;
                    // The log repeats the course chosen by the same index, keeping entry and log
                    // in step.
                    modelClassCourseLog.F_CourseId = modelYearNumCousreRelaList[v_Index].F_CourseId;
                    modelClassCourseLog.F_DayId = modelDayList[j].F_Id;
                    modelClassCourseLog.F_Name = "";
                    modelClassCourseLog.F_TypeId = 10170;
                    modelClassCourseLog.F_UpdateDate = DateTime.Now;
                    modelClassCourseLog.F_UserId = 1;
                    modelClassCourseLog.F_WeekId = modelWeekList[i].F_Id;
                    modelClassCourseLog.F_YearInId = modelClass.F_YearInId;
                    modelClassCourseLog.F_YearNumId = modelClass.F_YearNumId;
                    modelClassCourseLog.Insert();

                    v_CourseCounter++;
                }
            }
        }

        /// <summary>
        /// Creates one exam for every combination of grade, term, common exam and course relation,
        /// and scores each one right away through CreateResult.
        /// </summary>
        private void CreateExam(T_Class modelClass)
        {
            // The grade number counts the current year as the first: if T_YearIn.F_Value is two
            // less than the current year, numOfClassGrade is 3, and grades of this year-num with
            // f_value up to 3 are selected in ascending order.
            int numOfClassGrade=System.DateTime.Now.Year-modelClass.T_YearIn.F_Value+1;
            List<T_Grade> modelGradeList = T_Grade.FindAll("select * from T_Grade where f_yearnumid=" + modelClass.F_YearNumId.ToString()+ " and f_value<="+ numOfClassGrade.ToString() + " order by f_value asc");
            for (int j = 0; j < modelGradeList.Count; j++)
            {
                List<T_Term> modelTermList = T_Term.FindAll();
                for (int h = 0; h < modelTermList.Count; h++)
                {
                    List<T_CommonExam> modelCommonExamList = T_CommonExam.FindAll();
                    for (int i = 0; i < modelCommonExamList.Count; i++)
                    {
                        List<T_YearNumCourseRela> modelYearNumCousreRelaList = T_YearNumCourseRela.FindAll("select * from T_YearNumCourseRela where f_yearnumid=" + modelClass.F_YearNumId.ToString());
                        for (int l = 0; l < modelYearNumCousreRelaList.Count; l++)
                        {
                            List<T_YearIn> modelYearInList = T_YearIn.FindAll("select * from T_YearIn where f_value>=" + modelClass.T_YearIn.F_Value.ToString() + " and f_value<" + (modelClass.T_YearIn.F_Value + modelClass.T_YearNum.F_Value).ToString() + " order by f_value asc");
                            T_Exam modelExam = new T_Exam();
                            modelExam.F_AddDate = DateTime.Now;
                            modelExam.F_Bak1 = "";
                            modelExam.F_Bak2  = "";
                            modelExam.F_Bak3 = "";
                            modelExam.F_Bak4 = "";
                            modelExam.F_Bak5  = "";
                            modelExam.F_ClassId  = modelClass.F_Id;
                            modelExam.F_CommonExamId  = modelCommonExamList[i].F_Id;
                            modelExam.F_CourseId  = modelYearNumCousreRelaList[l].F_CourseId;
                            modelExam.F_GradeId  = modelGradeList[j].F_Id;
                            modelExam.F_Img  = "";
                            modelExam.F_Info = "";
                            // An exam is named after its course and the common exam, joined by
                            // "_".
                            modelExam.F_Name = modelYearNumCousreRelaList[l].T_Course.F_Name + "_" + modelCommonExamList[i].F_Name;
                            modelExam.F_TermId = modelTermList[h].F_Id;
                            modelExam.F_TypeId = 10174;
                            modelExam.F_UpdateDate = DateTime.Now;
                            modelExam.F_UserId = 1;
                            modelExam.F_YearNumId = modelClass.F_YearNumId;
                            modelExam.F_YearInId = modelClass.F_YearInId;
                            modelExam.Insert();

                            CreateResult(modelExam);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives every student currently stored for the exam's class one T_Result row, which copies
        /// the exam's class, course, grade, term and year ids.
        /// </summary>
        private void CreateResult(T_Exam modelExam)
        {
            List<T_Student> modelStudentList = T_Student .FindAll("select * from t_student where f_classid="+modelExam.F_ClassId.ToString());
            Random random = new Random();
            for (var j = 0; j < modelStudentList.Count; j++)
            {
                T_Result modelResult = new T_Result();
                modelResult.F_AddDate = DateTime.Now;
                modelResult.F_Bak1 = "";
                modelResult.F_Bak2 = "";
                modelResult.F_Bak3 = "";
                modelResult.F_Bak4 = "";
                modelResult.F_Bak5 = "";
                modelResult.F_ClassId = modelExam.F_ClassId;
                modelResult.F_CommonExamId = modelExam.F_CommonExamId;
                modelResult.F_CourseId = modelExam.F_CourseId;
                modelResult.F_ExamId = modelExam.F_Id;
                modelResult.F_GradeId = modelExam.F_GradeId;
                modelResult.F_Name = "";
                // The upper bound of Next is exclusive, so scores fall between 40 and 99.
                modelResult.F_Num = random.Next(40, 100);
                modelResult.F_StudentId = modelStudentList[j].F_Id;
                modelResult.F_TermId = modelExam.F_TermId;
                modelResult.F_TypeId = 10175;
                modelResult.F_UpdateDate = DateTime.Now;
                modelResult.F_UserId = 1;
                modelResult.F_YearInId = modelExam.F_YearInId;
                modelResult.F_YearNumId = modelExam.F_YearNumId;
                modelResult.Insert();
            }
        }

        /// <summary>
        /// Recomputes the statistics of every exam in the table, one exam at a time.
        /// </summary>
        protected void btnUpdateExam_Click(object sender, EventArgs e)
        {
            List<T_Exam> modelExamList = T_Exam.FindAll();
            for (var i = 0; i < modelExamList.Count; i++)
            {
                UpdateExam(modelExamList[i]);
            }
        }

        /// <summary>
        /// Derives the pass count, fail count and average for one exam from its T_Result rows and
        /// saves them on the exam.
        /// </summary>
        private void UpdateExam(T_Exam model)
        {
           DateTime  beginTime = DateTime.Now;

            decimal avg = 0;
            int doNum = 0;
            int noDoNum = 0;

            XCode.DataAccessLayer.DAL dal = XCode.DataAccessLayer.DAL.Create("MelteLio");

            //求出及格人数和不及格人数
            string sqlDoNum = @"
select count(f_id) from t_result where f_examid=$F_Id and f_num>=60
select count(f_id) from t_result where f_examid=$F_Id and f_num<60
";
            // Both counts run in one call and come back as two result tables in query order: table
            // 0 holds results of 60 and above, table 1 those below 60.
            System.Data.DataSet ds = dal.Select(sqlDoNum.Replace("$F_Id", model.F_Id.ToString()));
            doNum = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            noDoNum = int.Parse(ds.Tables[1].Rows[0][0].ToString());

            //求出平均分
            if ((doNum + noDoNum) > 0)
            {
                // The average query runs only when the exam has at least one result, because it
                // divides by count(f_id); an exam with no results keeps an average of 0.
                XCode.DataAccessLayer.DAL dal2 = XCode.DataAccessLayer.DAL.Create("MelteLio");
                string sqlAvg = @"
select sum(f_num)/count(f_id) from t_result where f_examid=$F_Id
";
                ds = dal2.Select(sqlAvg.Replace("$F_Id", model.F_Id.ToString()));
                avg = decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            else {
                avg = 0;
            }

            model.F_Average = avg;
            model.F_DoNum = doNum;
            model.F_NoDoNum = noDoNum;
            model.Update();

            DateTime endTime = DateTime.Now;

           string str =  DateStr(endTime, beginTime);
        }

        /// <summary>
        /// Describes the span from dt2 to dt1 in its largest non-zero unit below a day, with the
        /// suffix 秒前, 分钟前 or 小时前; a span of a day or more gives dt2 as a short date instead.
        /// </summary>
        public string DateStr(DateTime dt1, DateTime dt2)
        {
            string str = "";
            TimeSpan d3 = dt1 - dt2;
            // Only the largest unit is shown and the rest is dropped: 1 hour 20 minutes gives
            // "1小时前", and 90 seconds gives "1分钟前".
            if (d3.Days == 0)
            {
                if (d3.Hours == 0)
                {
                    if (d3.Minutes == 0)
                    {
                        str = d3.Seconds.ToString()  + "秒前";
                    }
                    else
                    {
                        str = d3.Minutes.ToString()  + "分钟前";
                    }
                }
                else
                {
                    str = d3.Hours.ToString()  + "小时前";
                }
            }
            else
            {
                // Any non-zero Days value reaches this branch, including a negative span of a day
                // or more.
                str = dt2.ToShortDateString();
            }
            return str;
        }
    }

}
