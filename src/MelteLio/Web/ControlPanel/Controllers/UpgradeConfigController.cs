/*
 * Moves a year-in cohort to its next term. It copies class-teacher assignments and class schedules
 * from one grade and term into the next, and logs each run. UpgradeConfig fills the year-in and
 * term dropdowns, GetUpgradeConfig renders the run log as an HTML table inside a JSON array, and
 * DoUpgradeConfig performs the copy. DoUpgradeConfig takes the acting user from Session["UserId"]
 * for every row it writes, so that value must be set.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using XCode;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class UpgradeConfigController : Controller
    {
        public ActionResult UpgradeConfig()
        {
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();
            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");
            return View();
        }

        /// <summary>
        /// 取得升级配置信息
        /// </summary>
        /// <returns></returns>
        public ActionResult GetUpgradeConfig()
        {
            // Lists every logged run with cohort, grade, term, operator, date and outcome. When
            // there are no runs, a single placeholder row spanning all six columns is returned
            // instead.
            List<T_UpgradeConfig> items = T_UpgradeConfig.FindAll();
            if (items.Count == 0)
            {
                string resultInfo = @"
<table class='list' width='100%'>
<thead><tr style='text-align: center;'><th width='80'>年届</th><th>年级</th><th>学期</th><th>操作人</th><th>操作日期</th><th>是否成功</th></tr></thead>
<tbody><tr><td colspan='6' style='text-align: center;'>暂无数据...</td></tr>
</tbody></table>";
                List<string> resultS = new List<string>();
                resultS.Add(resultInfo);
                return Json(resultS, JsonRequestBehavior.AllowGet);
            }
            else
            {
                string resultInfo = @"
<table class='list' width='100%'>
<thead><tr style='text-align: center;'><th width='80'>年届</th><th>年级</th><th>学期</th><th>操作人</th><th>操作日期</th><th>是否成功</th></tr></thead>
<tbody>";
                List<string> resultS = new List<string>();
                for (int i = 0; i < items.Count; i++)
                {
                    string PatchOneRow = @"<tr><td style='text-align: center;'>$YearInName</td><td style='text-align: center;'>$YearNum</td><td style='text-align: center;'>$TermName</td><td style='text-align: center;'>$UserName</td><td style='text-align: center;'>$Date</td><td style='text-align: center;font-weight:bolder'>$IsDo</td></tr>";
                    // Cohort, term and user names are HTML-encoded, the grade number gets a '年级'
                    // suffix, and F_IsDo picks the success or failure label.
                    resultInfo += PatchOneRow.Replace("$YearInName", HttpUtility.HtmlEncode(items[i].T_YearIn.F_Name))
                        .Replace("$YearNum", items[i].F_YearNum.ToString() + "年级")
                        .Replace("$TermName", HttpUtility.HtmlEncode(items[i].T_Term.F_Name))
                        .Replace("$UserName", HttpUtility.HtmlEncode(items[i].T_User.F_Name))
                        .Replace("$Date", items[i].F_Date.ToString())
                        .Replace("$IsDo", items[i].F_IsDo ? "<span stryle='color:green'>成功</span>" : "<span stryle='color:red'>失败</span>");
                }
                resultInfo += "</tbody></table>";
                
                resultS.Add(resultInfo);
                return Json(resultS, JsonRequestBehavior.AllowGet);
            }

        }

        /// <summary>
        /// Advances the cohort yearInId from (yearNum, termId) to the following term. Each argument
        /// is a dropdown value in which '0' means nothing was chosen. Returns a one-element JSON
        /// array holding 'true' on success, or a message text otherwise.
        /// </summary>
        public ActionResult DoUpgradeConfig(string yearInId, string yearNum, string termId)
        {
            if (yearInId == "0")
            {
                List<string> listReturn1 = new List<string>();
                listReturn1.Add("请选择年届");
                return Json(listReturn1, JsonRequestBehavior.AllowGet);
            }
            if (yearNum == "0")
            {
                List<string> listReturn1 = new List<string>();
                listReturn1.Add("请选择学年");
                return Json(listReturn1, JsonRequestBehavior.AllowGet);
            }
            if (termId == "0")
            {
                List<string> listReturn1 = new List<string>();
                listReturn1.Add("请选择学期");
                return Json(listReturn1, JsonRequestBehavior.AllowGet);
            }

            //如果已经已经提升，则不处理
            List<T_UpgradeConfig> items = T_UpgradeConfig.FindAll("Select * From T_UpgradeConfig Where F_YearInId=" + int.Parse(yearInId) + " and F_YearNum=" + int.Parse(yearNum) + " and F_TermId=" + int.Parse(termId) + " and F_IsDo=1");
            if (items.Count > 0)
            {
                List<string> listReturn1 = new List<string>();
                listReturn1.Add("已选内容的升级配置已经处理完毕。无需再次操作。");
                return Json(listReturn1, JsonRequestBehavior.AllowGet);
            }
            //如果已经是最后学期，则不作处理
            T_YearIn yearini = T_YearIn.FindByF_Id(int.Parse(yearInId));
            // Takes one class of the cohort and compares its T_YearNum.F_Value with yearNum. When
            // they match and termId is 2, the cohort counts as being in its last term and nothing
            // is copied.
            if (T_Class.Find(T_Class._.F_YearInId, yearini.F_Id).T_YearNum.F_Value == int.Parse(yearNum.Trim()) && int.Parse(termId.Trim()) == 2)
            {
                List<string> listReturn1 = new List<string>();
                listReturn1.Add("已选内容的升级配置已经到最后学期。无需再次操作。");
                return Json(listReturn1, JsonRequestBehavior.AllowGet);
            }
            try
            {
                #region 开始进行相关升级操作
                //升级后的年届、年级和学期
                int newYearNum = 0;
                int newTermId = 0;
                // Term 1 moves to term 2 of the same grade, and term 2 moves to term 1 of the next
                // grade. For example, yearNum 3 with termId 2 gives newYearNum 4 and newTermId 1.
                if (int.Parse(termId) == 1)
                {
                    newTermId = 2;
                    newYearNum = int.Parse(yearNum);
                }
                else
                {
                    newTermId = 1;
                    newYearNum = int.Parse(yearNum) + 1;
                }
                #region 班级和老师
                //班级和老师
                List<T_ClassTeacher> CTs1 = T_ClassTeacher.FindAll("Select * From T_ClassTeacher Where F_YearInId=" + int.Parse(yearInId) + " and F_YearNum=" + int.Parse(yearNum) + " and F_TermId=" + int.Parse(termId));
                // Each assignment is copied to the new grade and term unless that class already
                // has a row for the same course there. A rerun after a partial copy therefore adds
                // only the rows still missing.
                for (int i = 0; i < CTs1.Count; i++)
                {
                    //新年届里面是否有班级和科目存在
                    List<T_ClassTeacher> CTs2 = T_ClassTeacher.FindAll("Select * From T_ClassTeacher Where F_YearInId=" + int.Parse(yearInId) + " and F_YearNum=" + newYearNum + " and F_TermId=" + newTermId + " and F_ClassId=" + CTs1[i].F_ClassId + " and F_CourseId=" + CTs1[i].F_CourseId);
                    if (CTs2.Count > 0)
                    { continue; }
                    T_ClassTeacher ct2 = new T_ClassTeacher();
                    ct2.F_AddDate = DateTime.Now;
                    // Copies are credited to the current session user and stamped with the current
                    // time; cohort, class, course, teacher and type carry over unchanged.
                    ct2.F_UserId = int.Parse(Session["UserId"].ToString());
                    ct2.F_ClassId = CTs1[i].F_ClassId;
                    ct2.F_Name = CTs1[i].F_Name;
                    ct2.F_CourseId = CTs1[i].F_CourseId;
                    ct2.F_TermId = newTermId;
                    ct2.F_TypeId = CTs1[i].F_TypeId;
                    ct2.F_UpdateDate = DateTime.Now;
                    ct2.F_TeacherId = CTs1[i].F_TeacherId;
                    ct2.F_YearInId = CTs1[i].F_YearInId;
                    ct2.F_YearNum = newYearNum;
                    ct2.Insert();

                }
                #endregion


                #region 排课信息
                //排课信息
                List<T_ClassCourse> courses1 = T_ClassCourse.FindAll("Select * From T_ClassCourse Where F_YearInId=" + int.Parse(yearInId) + " and F_YearNum=" + int.Parse(yearNum) + " and F_TermId=" + int.Parse(termId));
                // Schedule rows are matched on class, week and day rather than course, so an
                // existing entry in the target slot skips the copy.
                for (int i = 0; i < courses1.Count; i++)
                {
                    //新年届里面是否有班级和科目存在
                    List<T_ClassCourse> courses2 = T_ClassCourse.FindAll("Select * From T_ClassCourse Where F_YearInId=" + int.Parse(yearInId) + " and F_YearNum=" + newYearNum + " and F_TermId=" + newTermId + " and F_ClassId=" + courses1[i].F_ClassId + " and F_WeekId=" + courses1[i].F_WeekId + " and F_DayId=" + courses1[i].F_DayId);
                    if (courses2.Count > 0)
                    { continue; }

                    T_ClassCourse ct2 = new T_ClassCourse();
                    ct2.F_AddDate = DateTime.Now;
                    ct2.F_ClassId = courses1[i].F_ClassId;
                    ct2.F_DayId = courses1[i].F_DayId;
                    ct2.F_Name = courses1[i].F_Name;
                    ct2.F_CourseId = courses1[i].F_CourseId;
                    ct2.F_TermId = newTermId;
                    ct2.F_TypeId = courses1[i].F_TypeId;
                    ct2.F_UpdateDate = DateTime.Now;
                    ct2.F_UserId = int.Parse(Session["UserId"].ToString());
                    ct2.F_WeekId = courses1[i].F_WeekId;
                    ct2.F_YearInId = courses1[i].F_YearInId;
                    ct2.F_YearNum = newYearNum;
                    ct2.Insert();
                }
                #endregion


                // The log row stores the source grade and term, which is exactly what the repeat
                // check above looks up.
                T_UpgradeConfig upgradeConfig = new T_UpgradeConfig();
                upgradeConfig.F_Date = DateTime.Now;
                upgradeConfig.F_IsDo = true;
                upgradeConfig.F_TermId = int.Parse(termId);
                upgradeConfig.F_UserId = int.Parse(Session["UserId"].ToString());
                upgradeConfig.F_YearInId = int.Parse(yearInId);
                upgradeConfig.F_YearNum = int.Parse(yearNum);
                upgradeConfig.Insert();
                #endregion

                List<string> listReturn = new List<string>();
                listReturn.Add("true");
                return Json(listReturn, JsonRequestBehavior.AllowGet);
            }
            catch
            {
                List<string> listReturn = new List<string>();
                listReturn.Add("提升配置过程中遇到异常，请联系管理员。");
                return Json(listReturn, JsonRequestBehavior.AllowGet);
            }
        }

    }
}
