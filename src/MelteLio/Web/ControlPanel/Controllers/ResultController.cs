/*
 * Builds the admin screens for exam results (scores): it lists, deletes, adds and edits rows of
 * T_Result. The public Action_* endpoints check the requested sort column against a header array.
 * They then call a static Static_* builder, which turns the typed filter arguments into a SQL
 * WHERE fragment, fetches one page through T_Result.FindAllByPage, and returns a whole HTML table
 * plus pager markup as a single string wrapped in a JSON list. The page size is shared across
 * every list through the "pageItemCount" cookie. Each add or edit of a result recomputes the
 * counts and average stored on the parent T_Exam through UpdateExam.
 */
namespace MelteLio.Web.ControlPanel.Controllers
{
    #region NameSpace
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    //
    using XCode;
    using Common;
    using Common.Helper;
    using Common.Utils;
    using MelteLio.Common.Helper;
    using MelteLio.Common.Utils;
    using Entities;
    using Entities.Model.Common;
    using System.Web.Mvc;
    using MelteLio.Web.Areas.Manage.Views;
    using DroupInfo = MelteLio.Common.Helper.DroupInfo;
    #endregion

    /// <summary>
    /// Every action below, including the JSON endpoints and the delete POST, sits behind
    /// AdminAuthorize. The static builders read request cookies and, in one case, Session, so they
    /// also depend on a live HttpContext.
    /// </summary>
    [AdminAuthorize]
    public class ResultController : System.Web.Mvc.Controller
    {

        #region 各语言信息


        /// <summary>
        /// Column captions and sort keys for the exam-scoped list and the all-results list, stored
        /// as one '#'-separated string each. The two strings must keep the same number of entries
        /// in the same order, because the split arrays below are paired by index.
        /// </summary>
        public static string listHeadCn = "年制#年届#班级#年级#学期#公共考试#课程#考试#学生#分数#添加人#更新日期";
        public static string listHeadEn = "F_YearNumId#F_YearInId#F_ClassId#F_GradeId#F_TermId#F_CommonExamId#F_CourseId#F_ExamId#F_StudentId#F_Num#F_UserId#F_UpdateDate";
        /// <summary>
        /// Split once, when the class is initialized. Head[i] is the caption shown for a column and
        /// HeadEn[i] is the value its header sends to Item_OrderBy. HeadEn also acts as the
        /// whitelist that Action_GetResultList and Action_GetResultListAllList check strOrder
        /// against.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');


        /// <summary>
        /// Caption and sort-key pair for the per-student list. Its contents currently match
        /// listHeadCn and listHeadEn, but it is kept separate so this screen's columns and sort
        /// whitelist can change on their own.
        /// </summary>
        public static string listHeadCn_ListForStudent = "年制#年届#班级#年级#学期#公共考试#课程#考试#学生#分数#添加人#更新日期";
        public static string listHeadEn_ListForStudent = "F_YearNumId#F_YearInId#F_ClassId#F_GradeId#F_TermId#F_CommonExamId#F_CourseId#F_ExamId#F_StudentId#F_Num#F_UserId#F_UpdateDate";
        public static string[] Head_ListForStudent = listHeadCn_ListForStudent.Split('#');
        public static string[] HeadEn_ListForStudent = listHeadEn_ListForStudent.Split('#');


        /// <summary>
        /// Caption and sort-key pair used by Static_GetResultList_ListForClassTeacher. Its
        /// HeadEn_ForClassTeacher array is also the sort whitelist for both the class-teacher and
        /// the class JSON actions.
        /// </summary>
        public static string listHeadCn_ForClassTeacher = "年制#年届#班级#年级#学期#公共考试#课程#考试#学生#分数#添加人#更新日期";
        public static string listHeadEn_ForClassTeacher = "F_YearNumId#F_YearInId#F_ClassId#F_GradeId#F_TermId#F_CommonExamId#F_CourseId#F_ExamId#F_StudentId#F_Num#F_UserId#F_UpdateDate";
        public static string[] Head_ForClassTeacher = listHeadCn_ForClassTeacher.Split('#');
        public static string[] HeadEn_ForClassTeacher = listHeadEn_ForClassTeacher.Split('#');


        /// <summary>
        /// Caption and sort-key pair read by Static_GetResultList_ListForClass for its header and
        /// cell checks. Like the other pairs, both strings must have matching entry counts.
        /// </summary>
        public static string listHeadCn_ForClass = "年制#年届#班级#年级#学期#公共考试#课程#考试#学生#分数#添加人#更新日期";
        public static string listHeadEn_ForClass = "F_YearNumId#F_YearInId#F_ClassId#F_GradeId#F_TermId#F_CommonExamId#F_CourseId#F_ExamId#F_StudentId#F_Num#F_UserId#F_UpdateDate";
        public static string[] Head_ForClass = listHeadCn_ForClass.Split('#');
        public static string[] HeadEn_ForClass = listHeadEn_ForClass.Split('#');

        #endregion


        #region 仅供调用
        /// <summary>
        /// 仅供调用
        /// 获取结果列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="ExamId"></param>
        /// <returns></returns>
        public static string Static_GetResultList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,string ExamId)
        {

            // The page size is kept in the "pageItemCount" cookie for a year, so every result list
            // opens at the size last chosen. The value is read before pageSize is resolved so the
            // code can tell whether a cookie already exists.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // -1 means "use the remembered size". With no cookie, the size falls back to 20.
            // Otherwise the cookie text is parsed as an int, which throws if the cookie holds
            // something that is not a number.
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }
            }
            // Stores the size the first time, when no cookie exists yet. For example, pageSize -1
            // with no cookie resolves to 20 above and is written here.
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // Rewrites the cookie when the caller asked for a different size. For example, cookie
            // "30" with pageSize 50 fails the empty test above but fails this equality test too,
            // so 50 is stored and used on later -1 requests.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            #region 条件

            //栏目条件
            if (TypeId.Trim() != "")
            {
                // Turns a type id into the ids of that type and all types whose F_Path contains
                // it. The id is left-padded to eight digits and wrapped in commas, so "123"
                // searches F_Path for ",00000123,". Any T_Type whose path lists that segment is
                // included.
                List<T_Type> tl = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused as the output: it is cleared and then rebuilt as a comma list
                // of every matched F_Id.
                TypeId = "";
                for (int i = 0; i < tl.Count; i++)
                {
                    TypeId += tl[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma left by the loop, so ids 4, 9, 12 give "4,9,12".
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Joined with " and" only when strWhere already has content, so the fragment
                    // never starts with a dangling operator. Every condition block below follows
                    // the same rule.
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }


            // The exam filter is mandatory in this builder. ExamId is trimmed and parsed as an
            // int, so an empty or non-numeric value throws before any query runs. Because the
            // value is parsed, only digits reach the SQL text.
            strWhere += (strWhere.Trim() != "" ? " and" : "") + " f_examId=" + int.Parse(ExamId.Trim()) + " ";


            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Name search is a contains match. Single quotes are doubled to stay inside the
                // SQL literal, so O'Neil becomes O''Neil and matches F_Name values containing that
                // text.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }



            #endregion


            string s = "";

            #region 头部

            // The header row is built from the Head and HeadEn pairs. The table body cells further
            // down must be emitted in the same order so the columns line up.
            string headTable = "<thead style='text-align:center;'><tr>";
            // A select-all checkbox. Its group "ids" matches the name of the per-row checkboxes,
            // whose values carry each result's F_Id.
            headTable += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
  
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because "$F_Name" is a prefix of
                // it. Swapping the two calls would turn the onclick argument into the caption
                // followed by "En".
                headTable += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }

            // An extra trailing column for the row actions. It is only present in this exam-scoped
            // list, matching the delete and edit links added per row.
            headTable += "<th width=\"70\">操作</th>";
            headTable += "</tr></thead>";
            #endregion



            // The table id and the rel="jbsxBox" target are markup hooks shared with the page
            // scripts and the pagination div at the end. Every builder emits the same ids, so only
            // one of these lists can be on a page at a time.
            s += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + headTable + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;



            // The paged query takes the assembled WHERE text and the sort text, which is empty
            // when the action rejected it. It fills rowCount with the total number of matches, and
            // that total is shown in the pager. pageCount is returned but not used.
            List<T_Result> tl2 = T_Result.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage,
                                                  pageSize, out pageCount, out rowCount);
            for (int j = 0; j < tl2.Count; j++)
            {
                s += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";


                // Each row's checkbox carries the result id. The delete flow collects these values
                // into the comma list that Static_DeleteResultByIds expects.
                s += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", tl2[j].F_Id.ToString());

                #region 年制
                // Each cell is emitted only if its caption appears in listHeadCn. IndexOf is a
                // substring test, so removing a caption from the header string also drops its
                // cell, and the order of these blocks must follow the header order.
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    // A related row that no longer loads (a null navigation property) is shown as
                    // a red "已删除" marker instead of a name. The same fallback is used for each
                    // linked entity in this row.
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearNum.F_Name.ToString()));
                }
                #endregion


                #region 年届
                if (listHeadCn.IndexOf("年届") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearIn.F_Name.ToString()));
                }
                #endregion


                #region 班级
                if (listHeadCn.IndexOf("班级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Class.F_Name.ToString());
                }
                #endregion


                #region 年级
                if (listHeadCn.IndexOf("年级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Grade == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Grade.F_Name.ToString()));
                }
                #endregion


                #region 学期
                if (listHeadCn.IndexOf("学期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Term == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Term.F_Name.ToString()));
                }
                #endregion


                #region 公共考试
                if (listHeadCn.IndexOf("公共考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_CommonExam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_CommonExam.F_Name.ToString());
                }
                #endregion


                #region 课程
                if (listHeadCn.IndexOf("课程") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Course.F_Name.ToString()));
                }
                #endregion


                #region 考试
                // Because the check is a substring search, "考试" is also found inside "公共考试". This
                // cell therefore stays present as long as either caption is in the header string.
                if (listHeadCn.IndexOf("考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Exam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Exam.F_Name.ToString()));
                }
                #endregion


                #region 学生
                if (listHeadCn.IndexOf("学生") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Student == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Student.F_Name.ToString());
                }
                #endregion


                #region 分数
                if (listHeadCn.IndexOf("分数") >= 0)
                {
                    // Scores of 60 or more are shown bold green and lower scores bold red. For
                    // example, 60 is green and 59.5 is red.
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_Num >= 60 ? "<span style='color:green;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>" : "<span style='color:red;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>");
                }
                #endregion


                #region 添加人
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_User.F_Name.ToString()));
                }
                #endregion


                #region 更新日期
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // The update date uses DateTime.ToString() with the server's current culture,
                    // so its format depends on the host settings.
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_UpdateDate.ToString());
                }
                #endregion


                #region 操作
                // The row actions. Delete calls the page's Item_DelItem with the id. Edit opens
                // /Result/Edit in a maximised dialog and passes F_TypeId, ExamId and F_Id, which
                // are exactly the query values Edit() reads back.
                s += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Result/Edit?Action=Edit&F_TypeId=$F_TypeId&ExamId=$ExamId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[成绩]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", tl2[j].F_Id.ToString()).Replace("$F_TypeId", tl2[j].F_TypeId.ToString()).Replace("$ExamId",tl2[j].F_ExamId.ToString());
                #endregion


                s += "</tr>";

            }

            s += "</tbody></table>";

            // Pager footer with a page-size selector offering 10, 20, 30 and 50, plus a pagination
            // div. The scripts read that div's totalcount, numperpage and currentpage attributes.
            string s2 = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only the four sizes offered in the selector have a case. Each case marks its
            // matching option as selected and blanks the other three markers.
            switch (pageSize)
            {
                case 10:
                    s2 = s2.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // String.Replace replaces every occurrence, so the single $F_RowCount call fills both
            // the visible total and the totalcount attribute.
            s += s2.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());


            return s;

        }

        /// <summary>
        /// 仅供调用
        /// 获取结果列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string Static_GetResultListAllList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,string strYearNumId, string strYearInId,string strGradeId,string strClassId, string strTermId,string strCommonExamId,string strCourseId)
        {

            // Same cookie-backed page-size handling as Static_GetResultList: -1 takes the cookie
            // or 20, and the cookie is rewritten whenever it differs from the size used.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }
            }
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            #region 条件

            //栏目条件
            if (TypeId.Trim() != "")
            {
                // Same type expansion as the exam-scoped list. There is no mandatory exam filter
                // here, so rows from every exam are eligible unless the optional filters below
                // narrow them.
                List<T_Type> tl = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < tl.Count; i++)
                {
                    TypeId += tl[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // Each optional id filter is skipped when its value is empty or the literal "all",
            // which the AllList dropdowns use for "no choice". Any other value must parse as an
            // int, or the call throws.
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    // Parsing to int before appending means only a number reaches the SQL text.
                    // For example, " 7 " becomes F_YearNumId=7.
                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId.Trim());
                }
            }
            if (strYearInId.Trim() != "")
            {
                if (strYearInId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_YearInId=" + int.Parse(strYearInId.Trim());
                }
            }
            if (strGradeId.Trim() != "")
            {
                if (strGradeId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_GradeId=" + int.Parse(strGradeId.Trim());
                }
            }
            if (strClassId.Trim() != "")
            {
                if (strClassId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_ClassId=" + int.Parse(strClassId.Trim());
                }
            }
            if (strTermId.Trim() != "")
            {
                if (strTermId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TermId=" + int.Parse(strTermId.Trim());
                }
            }
            if (strCommonExamId.Trim() != "")
            {
                if (strCommonExamId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CommonExamId=" + int.Parse(strCommonExamId.Trim());
                }
            }
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim());
                }
            }
            //限制栏目
            T_User u = T_User.FindByF_Id(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
            // Administrators see every result. For anyone else, the list is narrowed to the
            // classes collected by the three queries below. The session value "UserId" must exist
            // and parse as an int, and the user must exist, or this block throws.
            if(u.F_IsAdmin==false)
            {
                // Works out each class's current grade value as (current year − the class's
                // year-in value) + 1. For example, a year-in value two below the current year
                // gives 3. It then keeps the classes whose matching t_grade row, by that value and
                // the same year-num id, has this user as f_masteruserid.
                string sql = @"
select d.f_id from (
	select 
		b.f_value,($Year-c.f_value)+1 as f_gradevalue,a.*
	from 
		t_class a
		inner join t_yearnum b on a.f_yearnumid=b.f_id
		inner join t_yearin c on a.f_yearinid=c.f_id
)d
	inner join t_grade e on d.f_gradevalue=e.f_value and d.f_yearnumid=e.f_yearnumid
where
	e.f_masteruserid=$User";
                // The current calendar year and the user id are substituted as plain numbers, so
                // the grade calculation follows the server clock.
                sql = sql.Replace("$Year",System.DateTime.Now.Year.ToString()).Replace("$User",u.F_Id.ToString());
                // Queries go straight through the "MelteLio" connection, outside the entity layer.
                // Only the first result table is used, and column 0 of each row is taken as a
                // class id.
                DataTable d = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(sql).Tables[0];
                string clsstemp="";
                for (int i = 0; i < d.Rows.Count;i++ )
                {
                    clsstemp+=d.Rows[i][0].ToString()+",";
                }
                //查找管人理的班级
                sql ="select f_id from t_class where f_masteruserid=$User";
                // Adds the classes whose own f_masteruserid is this user.
                sql = sql.Replace("$User", u.F_Id.ToString());
                d = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    clsstemp += d.Rows[i][0].ToString() + ",";
                }
                //查找为班主任班级
                sql = "select f_classid from t_classteacher where f_teacherid=$User";
                // Adds the classes where this user appears in t_classteacher. The three sources
                // can repeat an id, and IN accepts duplicates, so no de-duplication is needed.
                sql = sql.Replace("$User", u.F_Id.ToString());
                d = XCode.DataAccessLayer.DAL.Create("MelteLio").Select(sql).Tables[0];
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    clsstemp += d.Rows[i][0].ToString() + ",";
                }
                // With at least one class, the trailing comma is trimmed. With none, the list
                // becomes "null", so "f_classid in(null)" matches no rows and a non-admin with no
                // classes sees an empty list.
                if(clsstemp.Length>0)
                {
                    clsstemp=clsstemp.Substring(0,clsstemp.Length-1);
                }
                else
                {
                    clsstemp="null";
                }
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " f_classid in(" + clsstemp + ")";
            }


            #endregion


            string s = "";

            #region 头部

            // This variant has no select-all checkbox and no action column. Its header therefore
            // has exactly Head.Length cells, matching the body rows below.
            string headTable = "<thead style='text-align:center;'><tr>";
  
            for (int i = 0; i < Head.Length; i++)
            {
                headTable += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }

            headTable += "</tr></thead>";
            #endregion



            s += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + headTable + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;



            List<T_Result> tl2 = T_Result.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage,
                                                  pageSize, out pageCount, out rowCount);
            for (int j = 0; j < tl2.Count; j++)
            {
                // Rows are left-aligned here. The exam-scoped list centres them.
                s += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";



                #region 年制
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearNum.F_Name.ToString()));
                }
                #endregion


                #region 年届
                if (listHeadCn.IndexOf("年届") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearIn.F_Name.ToString()));
                }
                #endregion


                #region 班级
                if (listHeadCn.IndexOf("班级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Class.F_Name.ToString());
                }
                #endregion


                #region 年级
                if (listHeadCn.IndexOf("年级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Grade == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Grade.F_Name.ToString()));
                }
                #endregion


                #region 学期
                if (listHeadCn.IndexOf("学期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Term == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Term.F_Name.ToString()));
                }
                #endregion


                #region 公共考试
                if (listHeadCn.IndexOf("公共考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_CommonExam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_CommonExam.F_Name.ToString());
                }
                #endregion


                #region 课程
                if (listHeadCn.IndexOf("课程") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Course.F_Name.ToString()));
                }
                #endregion


                #region 考试
                if (listHeadCn.IndexOf("考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Exam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Exam.F_Name.ToString()));
                }
                #endregion


                #region 学生
                if (listHeadCn.IndexOf("学生") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Student == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Student.F_Name.ToString());
                }
                #endregion


                #region 分数
                if (listHeadCn.IndexOf("分数") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_Num >= 60 ? "<span style='color:green;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>" : "<span style='color:red;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>");
                }
                #endregion


                #region 添加人
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_User.F_Name.ToString()));
                }
                #endregion


                #region 更新日期
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_UpdateDate.ToString());
                }
                #endregion


                s += "</tr>";

            }

            s += "</tbody></table>";

            string s2 = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            switch (pageSize)
            {
                case 10:
                    s2 = s2.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            s += s2.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());


            return s;

        }

        /// <summary>
        /// 仅供调用
        /// 获取结果列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string Static_GetResultList_ListForStudent(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strGradeId, string strTermId, string strCommonExamId, string strCourseId,string strStudentId)
        {

            // Same page-size cookie rules as the other builders. The per-student view shares the
            // one "pageItemCount" cookie, so changing the size here also changes it everywhere
            // else.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }
            }
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            #region 条件

            //栏目条件
            if (TypeId.Trim() != "")
            {
                List<T_Type> tl = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < tl.Count; i++)
                {
                    TypeId += tl[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }

            // Restricts the list to a single student when strStudentId is given. It is parsed as
            // an int and has no "all" sentinel, so any non-numeric non-empty value throws.
            if (strStudentId.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_StudentId=" + int.Parse(strStudentId.Trim()) + " ";
            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // Grade, term, common-exam and course filters follow the same empty/"all"/int rules as
            // in Static_GetResultListAllList. Year-num, year-in and class filters are not offered
            // here.
            if (strGradeId.Trim() != "")
            {
                if (strGradeId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_GradeId=" + int.Parse(strGradeId.Trim());
                }
            }
            if (strTermId.Trim() != "")
            {
                if (strTermId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TermId=" + int.Parse(strTermId.Trim());
                }
            }
            if (strCommonExamId.Trim() != "")
            {
                if (strCommonExamId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CommonExamId=" + int.Parse(strCommonExamId.Trim());
                }
            }
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim());
                }
            }


            #endregion


            string s = "";

            #region 头部

            string headTable = "<thead style='text-align:center;'><tr>";

            // The header comes from the _ListForStudent arrays. The cell checks below also test
            // listHeadCn_ListForStudent, so editing that pair changes both the header and the
            // body.
            for (int i = 0; i < Head_ListForStudent.Length; i++)
            {
                headTable += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForStudent[i]).Replace("$F_Name", Head_ListForStudent[i]);
            }

            headTable += "</tr></thead>";
            #endregion



            s += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + headTable + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;



            List<T_Result> tl2 = T_Result.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage,
                                                  pageSize, out pageCount, out rowCount);
            for (int j = 0; j < tl2.Count; j++)
            {
                s += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";



                #region 年制
                // The cell checks read this view's own caption string, so each column block only
                // needs that string to contain its caption.
                if (listHeadCn_ListForStudent.IndexOf("年制") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearNum.F_Name.ToString()));
                }
                #endregion


                #region 年届
                if (listHeadCn_ListForStudent.IndexOf("年届") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearIn.F_Name.ToString()));
                }
                #endregion


                #region 班级
                if (listHeadCn_ListForStudent.IndexOf("班级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Class.F_Name.ToString());
                }
                #endregion


                #region 年级
                if (listHeadCn_ListForStudent.IndexOf("年级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Grade == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Grade.F_Name.ToString()));
                }
                #endregion


                #region 学期
                if (listHeadCn_ListForStudent.IndexOf("学期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Term == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Term.F_Name.ToString()));
                }
                #endregion


                #region 公共考试
                if (listHeadCn_ListForStudent.IndexOf("公共考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_CommonExam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_CommonExam.F_Name.ToString());
                }
                #endregion


                #region 课程
                if (listHeadCn_ListForStudent.IndexOf("课程") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Course.F_Name.ToString()));
                }
                #endregion


                #region 考试
                if (listHeadCn_ListForStudent.IndexOf("考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Exam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Exam.F_Name.ToString()));
                }
                #endregion


                #region 学生
                if (listHeadCn_ListForStudent.IndexOf("学生") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Student == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Student.F_Name.ToString());
                }
                #endregion


                #region 分数
                if (listHeadCn_ListForStudent.IndexOf("分数") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_Num >= 60 ? "<span style='color:green;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>" : "<span style='color:red;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>");
                }
                #endregion


                #region 添加人
                if (listHeadCn_ListForStudent.IndexOf("添加人") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_User.F_Name.ToString()));
                }
                #endregion


                #region 更新日期
                if (listHeadCn_ListForStudent.IndexOf("更新日期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_UpdateDate.ToString());
                }
                #endregion


                s += "</tr>";

            }

            s += "</tbody></table>";

            string s2 = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            switch (pageSize)
            {
                case 10:
                    s2 = s2.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            s += s2.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());


            return s;

        }

        /// <summary>
        /// 仅供调用
        /// 获取结果列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string Static_GetResultList_ListForClassTeacher(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strGradeId, string strTermId, string strCommonExamId, string strCourseId,string strclassId)
        {

            // Same page-size cookie handling, shared with the other lists through the one cookie.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }
            }
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            #region 条件

            //栏目条件
            if (TypeId.Trim() != "")
            {
                List<T_Type> tl = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < tl.Count; i++)
                {
                    TypeId += tl[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }

            // The class filter is applied whenever strclassId is non-empty. It is parsed as an
            // int, and unlike the other id filters it has no "all" sentinel.
            if (strclassId.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_ClassId=" + int.Parse(strclassId.Trim()) + " ";
            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strGradeId.Trim() != "")
            {
                if (strGradeId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_GradeId=" + int.Parse(strGradeId.Trim());
                }
            }
            if (strTermId.Trim() != "")
            {
                if (strTermId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TermId=" + int.Parse(strTermId.Trim());
                }
            }
            if (strCommonExamId.Trim() != "")
            {
                if (strCommonExamId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CommonExamId=" + int.Parse(strCommonExamId.Trim());
                }
            }
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim());
                }
            }


            #endregion


            string s = "";

            #region 头部

            string headTable = "<thead style='text-align:center;'><tr>";

            // Header captions and sort keys come from the _ForClassTeacher pair. That pair is also
            // the whitelist both class-teacher and class actions use for strOrder.
            for (int i = 0; i < Head_ForClassTeacher.Length; i++)
            {
                headTable += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn_ForClassTeacher[i]).Replace("$F_Name", Head_ForClassTeacher[i]);
            }

            headTable += "</tr></thead>";
            #endregion



            s += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + headTable + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;



            List<T_Result> tl2 = T_Result.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage,
                                                  pageSize, out pageCount, out rowCount);
            for (int j = 0; j < tl2.Count; j++)
            {
                s += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";



                #region 年制
                // Cell presence is decided against listHeadCn_ForClassTeacher, the same string
                // that produced the header, so the header and body stay aligned.
                if (listHeadCn_ForClassTeacher.IndexOf("年制") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearNum.F_Name.ToString()));
                }
                #endregion


                #region 年届
                if (listHeadCn_ForClassTeacher.IndexOf("年届") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearIn.F_Name.ToString()));
                }
                #endregion


                #region 班级
                if (listHeadCn_ForClassTeacher.IndexOf("班级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Class.F_Name.ToString());
                }
                #endregion


                #region 年级
                if (listHeadCn_ForClassTeacher.IndexOf("年级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Grade == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Grade.F_Name.ToString()));
                }
                #endregion


                #region 学期
                if (listHeadCn_ForClassTeacher.IndexOf("学期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Term == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Term.F_Name.ToString()));
                }
                #endregion


                #region 公共考试
                if (listHeadCn_ForClassTeacher.IndexOf("公共考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_CommonExam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_CommonExam.F_Name.ToString());
                }
                #endregion


                #region 课程
                if (listHeadCn_ForClassTeacher.IndexOf("课程") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Course.F_Name.ToString()));
                }
                #endregion


                #region 考试
                if (listHeadCn_ForClassTeacher.IndexOf("考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Exam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Exam.F_Name.ToString()));
                }
                #endregion


                #region 学生
                if (listHeadCn_ForClassTeacher.IndexOf("学生") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Student == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Student.F_Name.ToString());
                }
                #endregion


                #region 分数
                if (listHeadCn_ForClassTeacher.IndexOf("分数") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_Num >= 60 ? "<span style='color:green;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>" : "<span style='color:red;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>");
                }
                #endregion


                #region 添加人
                if (listHeadCn_ForClassTeacher.IndexOf("添加人") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_User.F_Name.ToString()));
                }
                #endregion


                #region 更新日期
                if (listHeadCn_ForClassTeacher.IndexOf("更新日期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_UpdateDate.ToString());
                }
                #endregion


                s += "</tr>";

            }

            s += "</tbody></table>";

            string s2 = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            switch (pageSize)
            {
                case 10:
                    s2 = s2.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            s += s2.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());


            return s;

        }


        /// <summary>
        /// 仅供调用
        /// 获取结果列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string Static_GetResultList_ListForClass(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strGradeId, string strTermId, string strCommonExamId, string strCourseId,string strclassId)
        {

            // Same page-size cookie logic as every builder above.
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }
            }
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            #region 条件

            //栏目条件
            if (TypeId.Trim() != "")
            {
                List<T_Type> tl = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < tl.Count; i++)
                {
                    TypeId += tl[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }

            // Single-class filter, parsed as an int, with no "all" sentinel, applied before the
            // name and dropdown filters.
            if (strclassId.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_ClassId=" + int.Parse(strclassId.Trim()) + " ";
            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strGradeId.Trim() != "")
            {
                if (strGradeId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_GradeId=" + int.Parse(strGradeId.Trim());
                }
            }
            if (strTermId.Trim() != "")
            {
                if (strTermId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TermId=" + int.Parse(strTermId.Trim());
                }
            }
            if (strCommonExamId.Trim() != "")
            {
                if (strCommonExamId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CommonExamId=" + int.Parse(strCommonExamId.Trim());
                }
            }
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_CourseId=" + int.Parse(strCourseId.Trim());
                }
            }

            #endregion


            string s = "";

            #region 头部

            string headTable = "<thead style='text-align:center;'><tr>";

            // Builds the header from the _ForClass pair. The body checks below read
            // listHeadCn_ForClass.
            for (int i = 0; i < Head_ForClass.Length; i++)
            {
                headTable += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn_ForClass[i]).Replace("$F_Name", Head_ForClass[i]);
            }

            headTable += "</tr></thead>";
            #endregion



            s += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + headTable + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;



            List<T_Result> tl2 = T_Result.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage,
                                                  pageSize, out pageCount, out rowCount);
            for (int j = 0; j < tl2.Count; j++)
            {
                s += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";



                #region 年制
                // Cell presence for this view is tested against listHeadCn_ForClass, so the header
                // and body change together.
                if (listHeadCn_ForClass.IndexOf("年制") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearNum.F_Name.ToString()));
                }
                #endregion


                #region 年届
                if (listHeadCn_ForClass.IndexOf("年届") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_YearIn.F_Name.ToString()));
                }
                #endregion


                #region 班级
                if (listHeadCn_ForClass.IndexOf("班级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Class.F_Name.ToString());
                }
                #endregion


                #region 年级
                if (listHeadCn_ForClass.IndexOf("年级") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Grade == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Grade.F_Name.ToString()));
                }
                #endregion


                #region 学期
                if (listHeadCn_ForClass.IndexOf("学期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Term == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Term.F_Name.ToString()));
                }
                #endregion


                #region 公共考试
                if (listHeadCn_ForClass.IndexOf("公共考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_CommonExam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_CommonExam.F_Name.ToString());
                }
                #endregion


                #region 课程
                if (listHeadCn_ForClass.IndexOf("课程") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Course.F_Name.ToString()));
                }
                #endregion


                #region 考试
                if (listHeadCn_ForClass.IndexOf("考试") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Exam == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_Exam.F_Name.ToString()));
                }
                #endregion


                #region 学生
                if (listHeadCn_ForClass.IndexOf("学生") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_Student == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tl2[j].T_Student.F_Name.ToString());
                }
                #endregion


                #region 分数
                if (listHeadCn_ForClass.IndexOf("分数") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_Num >= 60 ? "<span style='color:green;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>" : "<span style='color:red;line-height:21px;font-weight:bold;'>" + tl2[j].F_Num.ToString() + "</span>");
                }
                #endregion


                #region 添加人
                if (listHeadCn_ForClass.IndexOf("添加人") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(tl2[j].T_User.F_Name.ToString()));
                }
                #endregion


                #region 更新日期
                if (listHeadCn_ForClass.IndexOf("更新日期") >= 0)
                {
                    s += "<td>$F_Item</td>".Replace("$F_Item", tl2[j].F_UpdateDate.ToString());
                }
                #endregion


                s += "</tr>";

            }

            s += "</tbody></table>";

            string s2 = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            switch (pageSize)
            {
                case 10:
                    s2 = s2.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    s2 = s2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            s += s2.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());


            return s;

        }

        /// <summary>
        /// 仅供调用
        /// 按照IDs删除结果
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string Static_DeleteResultByIds(string ids)
        {
            // ids is expected to end with a separator. Its last character is cut off before
            // splitting, so "3,5," becomes "3,5" and deletes ids 3 and 5.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                // Each piece is trimmed and parsed as an int before it is put into the delete
                // condition. An empty or non-numeric piece throws.
                string[] szId = ids.Split(',');
                for (int i = 0; i < szId.Length; i++)
                {
                    // Deletes run one id at a time. If a later id fails to parse, the earlier
                    // deletes have already run and are not undone, yet the method still reports
                    // "false".
                    T_Result.Delete("F_Id=" + int.Parse(szId[i].Trim()));
                }
            }
            catch
            {
                // Any failure is reported as the string "false". On success it returns "true". The
                // delete action passes either string back to the page unchanged.
                return "false";
            }

            return "true";
        }


        #endregion


        #region 页面数据综合操作


        /// <summary>
        /// Prepares the add/edit form. With an F_Id query value it loads that result. Otherwise it
        /// starts a new one, taking the type from F_TypeId and setting F_UserId to 1 and both dates
        /// to now. In both cases ExamId is required in the query and is copied onto the model.
        /// </summary>
        public ActionResult Edit()
        {

            MelteLio.Entities.T_Result model = new MelteLio.Entities.T_Result();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                // F_Id must parse as an int here. If no result has that id, FindByF_Id may return
                // null, and the assignment to F_ExamId below would then fail.
                model = MelteLio.Entities.T_Result.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

            }
            else
            {
                // The type id is optional for a new result and is only set when present and
                // non-blank.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_UserId = 1;
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;

            }




            ViewData.Model = model;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

 
        
            
            
            // The student dropdown is limited to the class of the exam named by ExamId. The exam
            // must exist, and ExamId must parse as an int, or this line throws.
            ViewData["DroupInfo_Student"] = MelteLio.Entities.T_Student.GetItemList("请选择学生", MelteLio.Entities.T_Exam.FindByF_Id(int.Parse(Request.QueryString["ExamId"].ToString().Trim())).F_ClassId.ToString());
            ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemList();
            // Set after the dropdown lookups but on the same model object already given to the
            // view, so the form always shows the exam from the query string, even when editing.
            model.F_ExamId=int.Parse(Request.QueryString["ExamId"].ToString().Trim());
            // The type dropdown is rooted at the TypeId query value. When that value is missing or
            // not an int, the catch falls back to 10175.
            int tId = 10175;
            try
            {
                tId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                tId = 10175;
            }
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(tId);


            return View();
        }


        /// <summary>
        /// Renders the list page only. Its rows arrive later through Action_GetResultList.
        /// </summary>
        public ActionResult List()
        {
            return View();
        }

        /// <summary>
        /// Fills the filter dropdowns for the all-results page. The year-num list is built with
        /// "all" as its empty choice, matching the sentinel that Static_GetResultListAllList skips.
        /// </summary>
        public ActionResult AllList()
        {

            ViewData["DroupInfo_YearNum"] = MelteLio.Entities.T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_YearIn"] = MelteLio.Entities.T_YearIn.GetItemList("请选择年届");

            ViewData["DroupInfo_Term"] = MelteLio.Entities.T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_CommonExam"] = MelteLio.Entities.T_CommonExam.GetItemList("请选择考试类型");

            // Class, course and grade start as empty placeholder lists from
            // DroupInfo.Get_NullInfoWithNoInfo, so no choice can be made in them until the page
            // fills them in.
            ViewData["DroupInfo_Class"] = MelteLio.Common.Helper.DroupInfo.Get_NullInfoWithNoInfo("请先选择年制班级");
            ViewData["DroupInfo_Course"] = MelteLio.Common.Helper.DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
            ViewData["DroupInfo_Grade"] = MelteLio.Common.Helper.DroupInfo.Get_NullInfoWithNoInfo("请先选择年制");
            return View();
        }

        /// <summary>
        /// Per-student filter page. StudentId is required in the query and must parse as an int.
        /// </summary>
        public ActionResult ListForStudent()
        {

            MelteLio.Entities.T_Student ts = MelteLio.Entities.T_Student.FindByF_Id(int.Parse(Request.QueryString["StudentId"].ToString().Trim()));


            ViewData["DroupInfo_Term"] = MelteLio.Entities.T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_CommonExam"] = MelteLio.Entities.T_CommonExam.GetItemList("请选择考试类型");
            // Course and grade choices are limited to the student's year-num id. The student must
            // exist, or reading F_YearNumId throws.
            ViewData["DroupInfo_Course"] = MelteLio.Entities.T_YearNumCourseRela.GetItemListByYearNumId(ts.F_YearNumId.ToString(),"请选择课程");

            ViewData["DroupInfo_Grade"] = MelteLio.Entities.T_Grade.GetItemListByYearNumId(ts.F_YearNumId.ToString(), "请选择年级");
            return View();
        }



        /// <summary>
        /// Filter page for one class-teacher row. It gives the view an empty result model whose
        /// course is preset from that assignment.
        /// </summary>
        public ActionResult ListForClassTeacher()
        {

            MelteLio.Entities.T_Result model = new MelteLio.Entities.T_Result();


            ViewData.Model = model;
            // ClassTeacherId is required and must parse as an int. The course and grade lists
            // below go through the assignment's T_Class, so both the assignment and its class must
            // exist.
            MelteLio.Entities.T_ClassTeacher ts = MelteLio.Entities.T_ClassTeacher.FindByF_Id(int.Parse(Request.QueryString["ClassTeacherId"].ToString().Trim()));







            ViewData["DroupInfo_Term"] = MelteLio.Entities.T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_CommonExam"] = MelteLio.Entities.T_CommonExam.GetItemList("请选择考试类型");
            ViewData["DroupInfo_Course"] = MelteLio.Entities.T_YearNumCourseRela.GetItemListByYearNumId(ts.T_Class.F_YearNumId.ToString(), "请选择课程");
            ViewData["DroupInfo_Grade"] = MelteLio.Entities.T_Grade.GetItemListByYearNumId(ts.T_Class.F_YearNumId.ToString(), "请选择年级");

            // The model is the same object already assigned to ViewData.Model, so setting the
            // course after the assignment still reaches the view.
            model.F_CourseId = ts.F_CourseId;
            return View();
        }


        /// <summary>
        /// Filter page for one class. It supplies an empty result model and term, exam type, course
        /// and grade lists.
        /// </summary>
        public ActionResult ListForClass()
        {

            MelteLio.Entities.T_Result model = new MelteLio.Entities.T_Result();


            ViewData.Model = model;
            // ClassId is required and must parse as an int. The course and grade lists come from
            // the class's year-num id.
            MelteLio.Entities.T_Class ts = MelteLio.Entities.T_Class.FindByF_Id(int.Parse(Request.QueryString["ClassId"].ToString().Trim()));


            ViewData["DroupInfo_Term"] = MelteLio.Entities.T_Term.GetItemList("请选择学期");
            ViewData["DroupInfo_CommonExam"] = MelteLio.Entities.T_CommonExam.GetItemList("请选择考试类型");
            ViewData["DroupInfo_Course"] = MelteLio.Entities.T_YearNumCourseRela.GetItemListByYearNumId(ts.F_YearNumId.ToString(), "请选择课程");
            ViewData["DroupInfo_Grade"] = MelteLio.Entities.T_Grade.GetItemListByYearNumId(ts.F_YearNumId.ToString(), "请选择年级");

            return View();
        }
        #endregion


        #region 页面数据Action操作

        /// <summary>
        /// Action 获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="ExamId"></param>
        /// <returns></returns>
        public ActionResult Action_GetResultList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,string ExamId)
        {

            // The incoming strWhere is not used. An empty string is passed instead, so every
            // condition comes from the typed parameters. strOrder is kept only if it exactly
            // equals a HeadEn entry or that entry plus " desc": "F_Num desc" passes, while "F_Num
            // asc" becomes "".
            List<string> list = new List<string>();
            list.Add(Static_GetResultList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName,ExamId));
            // The HTML is returned as the single element of a JSON array. GET is allowed so the
            // list can be fetched with a plain query string.
            return Json(list, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Action 获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ActionResult Action_GetResultListAllList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,string strYearNumId,string strYearInId,string strGradeId,string strClassId,string strTermId,string strCommonExamId,string strCourseId)
        {

            List<string> list = new List<string>();
            // Same sort whitelist as the exam-scoped list (HeadEn). The seven dropdown values are
            // passed through unchanged for the builder to parse or skip.
            list.Add(Static_GetResultListAllList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId,strGradeId,strClassId,strTermId,strCommonExamId,strCourseId));
            return Json(list, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Action 获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ActionResult Action_GetResultList_ListForStudent(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strGradeId, string strTermId, string strCommonExamId, string strCourseId,string strStudentId)
        {

            List<string> list = new List<string>();
            // Sort keys are checked against HeadEn_ListForStudent, the same array this builder
            // uses for its header. Because the header's Item_OrderBy values come from that array,
            // every header click passes the check.
            list.Add(Static_GetResultList_ListForStudent("", Array.Exists(HeadEn_ListForStudent, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strGradeId, strTermId, strCommonExamId, strCourseId,strStudentId));
            return Json(list, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Action 获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ActionResult Action_GetResultList_ListForClassTeacher(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strGradeId, string strTermId, string strCommonExamId, string strCourseId,string strclassId)
        {

            List<string> list = new List<string>();
            // Checks strOrder against HeadEn_ForClassTeacher and delegates to the class-teacher
            // builder. The JSON wrapping is the same as in the other list actions.
            list.Add(Static_GetResultList_ListForClassTeacher("", Array.Exists(HeadEn_ForClassTeacher, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strGradeId, strTermId, strCommonExamId, strCourseId,strclassId));
            return Json(list, JsonRequestBehavior.AllowGet);

        }


        /// <summary>
        /// Action 获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public ActionResult Action_GetResultList_ListForClass(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strGradeId, string strTermId, string strCommonExamId, string strCourseId,string strclassId)
        {

            List<string> list = new List<string>();
            // Checks strOrder against HeadEn_ForClassTeacher and calls
            // Static_GetResultList_ListForClassTeacher with the same arguments as the action
            // above.
            list.Add(Static_GetResultList_ListForClassTeacher("", Array.Exists(HeadEn_ForClassTeacher, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strGradeId, strTermId, strCommonExamId, strCourseId,strclassId));
            return Json(list, JsonRequestBehavior.AllowGet);

        }


        /// <summary>
        /// Action 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteResultByIds(string ids)
        {

            List<string> list = new List<string>();
            // Passes the raw id list through and returns "true" or "false" as the single array
            // element. This is POST-only, unlike the list actions.
            list.Add(Static_DeleteResultByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Action 添加或者修改
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {


            // Handles both add and edit posts, with "Action" set to "Add" or "Edit". Input
            // validation is switched off for this action, so form values containing markup are
            // accepted. Every outcome is JSON sent as text/html, with statusCode "200" for success
            // and "300" for failure.
            MelteLio.Entities.Model.Common.T_AnswerInfo model = new T_AnswerInfo();
            

            // Without an "Action" field nothing is loaded or saved. The client gets a "300"
            // failure answer straight away.
            if (Request.Form["Action"] == null)
            {
                model.message = "添加失败，未传入执行参数！";
                model.statusCode = "300";
                return Json(model, "text/html");
            }

            MelteLio.Entities.T_Result tl = new MelteLio.Entities.T_Result();

            int oldStudentId = 0;
            // For an edit, the stored row is loaded first and its current student id is kept. The
            // duplicate check later uses it so the row being edited is not counted against itself.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                tl = MelteLio.Entities.T_Result.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                oldStudentId = tl.F_StudentId;
            }


            try
            {

                // The exam is looked up from the posted F_ExamId. It must exist, because the year,
                // class, grade, term, common-exam and course ids are copied from it rather than
                // taken from the form.
                MelteLio.Entities.T_Exam te = MelteLio.Entities.T_Exam.FindByF_Id(int.Parse(Request.Form["F_ExamId"].ToString()));
                    // F_Id is always read from the form, so the form must post it even for an add.
                    tl.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                    tl.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                    tl.F_YearNumId = te.F_YearNumId;
                    tl.F_YearInId = te.F_YearInId;
                    tl.F_ClassId = te.F_ClassId;
                    tl.F_GradeId = te.F_GradeId;
                    tl.F_TermId = te.F_TermId;
                    tl.F_CommonExamId = te.F_CommonExamId;
                    tl.F_CourseId = te.F_CourseId;

                    tl.F_ExamId = int.Parse(Request.Form["F_ExamId"].ToString());
                    tl.F_StudentId = int.Parse(Request.Form["F_StudentId"].ToString());
                    // The score is parsed as decimal with the server culture. A blank or
                    // non-numeric value throws and lands in the catch below.
                    tl.F_Num = decimal.Parse(Request.Form["F_Num"].ToString());
                    tl.F_Name = Request.Form["F_Name"].ToString();

                    tl.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                    // Both dates come from the form. For a new record, Edit() pre-fills them with
                    // the current time.
                    tl.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                    tl.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());



                    // Every backup field F_Bak1 to F_Bak5 must be present in the post. A missing
                    // field makes Request.Form return null, and calling ToString on it throws.
                    tl.F_Bak1 = Request.Form["F_Bak1"].ToString();
                    tl.F_Bak2 = Request.Form["F_Bak2"].ToString();
                    tl.F_Bak3 = Request.Form["F_Bak3"].ToString();
                    tl.F_Bak4 = Request.Form["F_Bak4"].ToString();
                    tl.F_Bak5 = Request.Form["F_Bak5"].ToString();

                }
                catch (Exception ex)
                {
                    // Any failure while reading or parsing the form ends the request here with a
                    // "300" answer. The exception text is appended to the message.
                    model.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                    model.statusCode = "300";
                    return Json(model, "text/html");

                }

                if (Request.Form["Action"].ToString() == "Add")
                {
                    // Before adding, any existing row for the same student and exam blocks the
                    // insert, so each student has at most one result per exam. Both ids are ints,
                    // so only numbers reach this SQL.
                    try
                    {
                        //检测是否添加
                        if (XCode.DataAccessLayer.DAL.Create("MelteLio").Select("select top 10 * from t_result where f_studentid=" + tl.F_StudentId.ToString() + " and f_examid=" + tl.F_ExamId.ToString()).Tables[0].Rows.Count > 0)
                        {
                            model.message = "指定学生的成绩已经添加。";
                            model.statusCode = "300";
                            return Json(model, "text/html");
                        }
                        // The entity is saved, and its F_Id is then read for the success message.
                        // The client receives "添加成功|" followed by that id and can split on '|' to
                        // get it.
                        T_Result.Save(tl);
                        if (tl != null)
                        {
                            // The exam totals are recomputed after every successful add, so the
                            // stored counts and average include the new score.
                            UpdateExam(tl.T_Exam);
                            model.message = "添加成功|" + tl.F_Id.ToString();
                            model.statusCode = "200";
                            return Json(model, "text/html");
                        }
                        else
                        {
                            model.message = "添加失败";
                            model.statusCode = "300";
                            return Json(model, "text/html");
                        }

                    }
                    catch (Exception ex)
                    {
                        model.message = "添加失败" + ex.ToString();
                        model.statusCode = "300";
                        return Json(model, "text/html");
                    }

                }
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    try
                    {

                        // Edit duplicate check: another row with the new student and the same exam
                        // blocks the save, except rows whose student equals the student the record
                        // had before the edit.
                        if (XCode.DataAccessLayer.DAL.Create("MelteLio").Select("select top 10 * from t_result where f_studentid=" + tl.F_StudentId.ToString() + " and f_examid=" + tl.F_ExamId.ToString()+" and f_studentid<>"+oldStudentId.ToString()).Tables[0].Rows.Count > 0)
                        {
                            model.message = "指定学生的成绩已经添加。";
                            model.statusCode = "300";
                            return Json(model, "text/html");
                        }

                        // The update and the recount run in one try. If UpdateExam fails, the row
                        // change is already stored, but the client still receives "更新失败".
                        T_Result.Update(tl);
                        UpdateExam(tl.T_Exam);
                        model.message = "更新成功";
                        model.statusCode = "200";
                        return Json(model, "text/html");
                    }
                    catch (Exception ex)
                    {
                        model.message = "更新失败" + ex.ToString();
                        model.statusCode = "300";
                        return Json(model, "text/html");
                    }
                }

            // Reached only when "Action" is present but is neither "Add" nor "Edit". In that case
            // nothing is saved and the default view is returned.
            return View();

        }

        /// <summary>
        /// 更新考试数据
        /// </summary>
        /// <param name="model"></param>
        private void UpdateExam(T_Exam model)
        {
            // Recomputes an exam's summary from its result rows and writes it back. Rows scoring
            // 60 or more count towards F_DoNum, lower rows towards F_NoDoNum, and the mean score
            // goes to F_Average. For example, scores 80, 55 and 70 give 2, 1 and 205/3.
            DateTime now = DateTime.Now;

            decimal avg = 0;
            int doNum = 0;
            int noDoNum = 0;
            XCode.DataAccessLayer.DAL d = XCode.DataAccessLayer.DAL.Create("MelteLio");
            // Two SELECT statements are sent as one batch, so the DataSet comes back with two
            // tables: the first holds the count of scores at or above 60, the second the count
            // below 60.
            string sql = @"
select count(f_id) from t_result where f_examid=$F_Id and f_num>=60
select count(f_id) from t_result where f_examid=$F_Id and f_num<60
";
            // The exam id is an int, so only a number is substituted into the SQL.
            DataSet ds = d.Select(sql.Replace("$F_Id", model.F_Id.ToString()));
            doNum = int.Parse(ds.Tables[0].Rows[0][0].ToString());
            noDoNum = int.Parse(ds.Tables[1].Rows[0][0].ToString());
            // The average is queried only when at least one counted row exists. An exam with no
            // results therefore stores an average of 0 instead of dividing by zero.
            if (doNum+noDoNum>0)
            {
                // The mean is computed in SQL as the sum divided by the row count, and the
                // returned value is parsed back with decimal.Parse.
                sql = @"
select sum(f_num)/count(f_id) from t_result where f_examid=$F_Id
";
                ds = d.Select(sql.Replace("$F_Id", model.F_Id.ToString()));
                avg = decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
            }
            else
            {
                avg = 0;
            }
            // All three summary fields are set on the exam object that was passed in. Nothing is
            // stored until the Update call below.
            model.F_Average = avg;
            model.F_DoNum = doNum;
            model.F_NoDoNum = noDoNum;
            // Persists the new totals. Callers pass tl.T_Exam, so the result's exam must load, or
            // model is null and the first use of model.F_Id throws.
            model.Update();
        }
        #endregion
    }
}
