/*
 * Serves the admin list, delete and add/edit screens for course records. Action_GetCourseList
 * screens the sort string and then calls Static_GetCourseList. That method builds a filter from a
 * type subtree and a name fragment, loads one page of T_Course rows and returns the HTML table and
 * pager as one string inside a one-element JSON array. Action_DeleteCourseByIds calls
 * Static_DeleteCourseByIds, which deletes only courses with no rows in t_yearnumcourserela. Edit
 * fills the form model and dropdown data, and Action_Edit_Add copies the posted fields onto a new
 * or loaded entity and saves it, replying with statusCode 200 or 300.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using System.Data;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Helper;
using XCode;
using XCode.DataAccessLayer;
using System.Data.OleDb;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;


namespace MelteLio.Web.ControlPanel.Controllers
{
     /// <summary>
     /// The AdminAuthorize attribute on the class applies to every action below, including the
     /// list, delete and edit endpoints.
     /// </summary>
     [AdminAuthorize]
    public class CourseController : Controller
    {
        
        #region    列表表头
        /// <summary>
        /// 列表表头 中文名称
        /// </summary>
        public static string listHeadCn = "课程名称#是否默认#添加日期#更新日期#添加人";
        /// <summary>
        /// 列表表头 与实体类型一致的英文名称
        /// </summary>
        public static string listHeadEn = "F_Name#F_IsSystem#F_AddDate#F_UpdateDate#F_UserId";
        /// <summary>
        /// 列表表头 中文名称（切割完后）
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        /// <summary>
        /// 列表表头 与实体类型一致的英文名称（切割完后）
        /// </summary>
        public static string[] HeadEn = listHeadEn.Split('#');
        #endregion

        #region 静态方法，请不要删除或修改


        /// <summary>
        /// Returns the complete table plus pager markup as a single string. A pageSize of -1 means
        /// "use the remembered size", taken from the pageItemCount cookie or 20 when there is none.
        /// strOrder is handed to FindAllByPage as given, so the sort string must be screened by the
        /// caller, as Action_GetCourseList does.
        /// </summary>
        public static string Static_GetCourseList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // The cookie is read once here; the checks below compare the requested size against
            // it.
            string Cookie_pageItemCount = CookieHelper.GetCookieValue("pageItemCount" );//分页..
            if (pageSize == -1)
            {
                if (Cookie_pageItemCount == "" || Cookie_pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    // int.Parse throws if the cookie holds something that is not an integer.
                    pageSize = int.Parse(Cookie_pageItemCount);
                }
            }
            // On a first visit, stores the size for a year so later calls with -1 reuse it.
            if (Cookie_pageItemCount == "" || Cookie_pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount" , pageSize.ToString(), DateTime.Now.AddYears(1));//添加cookie，
            }
            // Reads the cookie again and overwrites it when the caller chose another size, e.g. a
            // request for 50 while the cookie holds 20, so the new choice is remembered.
            if (CookieHelper.GetCookieValue("pageItemCount" ) !=  pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount" , pageSize.ToString(), DateTime.Now.AddYears(1)); //添加cookie，        
            }


            // Null arguments become empty strings so the Trim calls below do not throw.
            strWhere = strWhere ?? "";
            strOrder = strOrder ?? "";
            TypeId = TypeId ?? "";
            strName = strName ?? "";
            // Expands the type id into every type whose F_Path contains it as a comma-wrapped
            // segment, zero-padded to 8 digits. For example, TypeId "123" gives the pattern
            // '%,00000123,%'.
            if (TypeId.Trim() != "")
            {
                List<T_Type> ListType = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to collect the matched ids, e.g. types 5 and 9 give "5,9".
                TypeId = "";
                for (int i = 0; i < ListType.Count; i++)
                {
                    TypeId += ListType[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Drops the trailing comma, so "5,9," becomes "5,9".
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);//去掉最后"，"
                }

                try
                {
                    // " and" is added only when an earlier condition exists, so the clause never
                    // starts with "and".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            // Single quotes in the name are doubled so the fragment stays inside the SQL string
            // literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            string strListTableName = "";
            // The header row has a select-all checkbox, then one sortable column per Head entry,
            // whose click sends the matching HeadEn name to Item_OrderBy. Head and HeadEn must
            // therefore have the same length and order.
            string strListTableTitle = "<thead style='text-align:center;'><tr>";//表格标题行
            strListTableTitle += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                strListTableTitle += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strListTableTitle += "<th width=\"70\">操作</th>";
            strListTableTitle += "</tr></thead>";

            strListTableName += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strListTableTitle + "<tbody>";
            int F_RowCount = 0;  //总记录数
            int count = 0;
            // F_RowCount receives the total number of matching rows, which the pager below shows
            // as totalcount. The list holds only the current page.
            List<T_Course> List = T_Course.FindAllByPage(strWhere, strOrder.Trim(), "*" ,currentPage, pageSize, out count, out F_RowCount);
            for (int i = 0; i < List.Count; i++)
            {
                strListTableName += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Default (system) courses get neither a checkbox nor action links, so they cannot
                // be bulk-deleted or edited from this list.
                if (List[i].F_IsSystem == true)
                {
                    strListTableName += "<td></td>".Replace("$F_Id", List[i].F_Id.ToString());
                }
                else
                {
                    strListTableName += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", List[i].F_Id.ToString());
                }
                // Each cell is emitted only if its caption is in listHeadCn. The header is built
                // from the same string, so removing a caption drops both the header and the cell
                // and keeps the columns aligned.
                if (listHeadCn.IndexOf("课程名称") >= 0)
                {
                    // The name is HTML-encoded before it is placed in the cell markup.
                    strListTableName += "<td>$F_Item</td>".Replace("$F_Item", List[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(List[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("是否默认") >= 0)
                {
                    // The boolean is shown as a tick or cross icon, comparing its lower-cased text
                    // with "true".
                    strListTableName += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", List[i].F_IsSystem.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    strListTableName += "<td>$F_Item</td>".Replace("$F_Item", List[i].F_AddDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    strListTableName += "<td>$F_Item</td>".Replace("$F_Item", List[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    // A course whose adding user no longer exists shows a red deleted label
                    // instead of a name.
                    strListTableName += "<td>$F_Item</td>".Replace("$F_Item", List[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(List[i].T_User.F_Name.ToString()));
                }
                if (List[i].F_IsSystem == true)
                {
                    strListTableName += "<td></td>";
                }
                else
                {
                    // The edit link carries F_TypeId and F_Id, so Edit loads this record into a
                    // dialog.
                    strListTableName += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Course/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[课程]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", List[i].F_Id.ToString()).Replace("$F_TypeId", List[i].F_TypeId.ToString());
                }

                strListTableName += "</tr>";
            }
            strListTableName += "</tbody></table>";


            //分页
            string strPageToolbar = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the page-size option matching pageSize as selected and blanks the other
            // markers. Only 10, 20, 30 and 50 have a case.
            switch (pageSize)
            {
                case 10:
                    strPageToolbar = strPageToolbar.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPageToolbar = strPageToolbar.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPageToolbar = strPageToolbar.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPageToolbar = strPageToolbar.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // Fills in the total row count, page size and current page that the pagination div
            // reads.
            strListTableName += strPageToolbar.Replace("$F_RowCount", F_RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strListTableName;
        }


        /// <summary>
        /// Expects ids as a comma-terminated list, e.g. "3,7,", which the first step trims to
        /// "3,7". Returns "true" when every id was deleted. Returns "false" when any step throws;
        /// deletions already done stay done. Otherwise it returns an HTML message naming the
        /// courses that are in use. An empty ids string splits to one empty entry, which int.Parse
        /// rejects, giving "false".
        /// </summary>
        public static string Static_DeleteCourseByIds(string ids)
        {
            string ReturnText = "";
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                string[] idss = ids.Split(',');
                for (int i = 0; i < idss.Length; i++)
                {


                    // Counts rows in t_yearnumcourserela that use this course. The id goes through
                    // int.Parse first, so only an integer is put into the SQL text.
                    DataTable dt_test = DAL.Create("MelteLio").Select("select count(f_id) from t_yearnumcourserela where f_courseid=" + int.Parse(idss[i])).Tables[0];
                    if (int.Parse(dt_test.Rows[0][0].ToString()) > 0)
                    {
                        // An in-use course is skipped and named in the message, while the other
                        // ids in the same batch are still processed.
                        ReturnText += "<br>课程：" + T_Course.FindByF_Id(int.Parse(idss[i])).F_Name + "在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                        continue;
                    }
                    else
                    {
                        T_Course.Delete("F_Id=" + int.Parse(idss[i]));
                    }


                }

            }
            catch { return "false"; }
            if (ReturnText == "")
            {
                return "true";
            }
            else
            {
                return ReturnText;
            }
        }

        #endregion




        #region 系统页面，请不要删除或修改

        //
        // GET: /Course/


        public ActionResult Edit()
        {
            // With an F_Id in the query string the stored record is loaded for editing. Otherwise
            // a new course is prefilled with the given type, the current time for both dates and
            // user id 1.
            T_Course F_Item = new T_Course();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                F_Item = T_Course.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    F_Item.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                F_Item.F_AddDate = DateTime.Now;
                F_Item.F_UpdateDate = DateTime.Now;
                F_Item.F_UserId = 1;//添加人
            }
            ViewData.Model = F_Item;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The type dropdown root comes from the TypeId query value. When it is missing
            // (ToString on null throws) or not an integer, the catch falls back to 10161.
            int TypeId = 10161;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10161;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }


        public ActionResult List()
        {
            return View();
        }

        /// <summary>
        /// The client's strWhere is not passed on; the list always starts from an empty condition.
        /// strOrder is kept only if it is one word optionally followed by " desc" or " asc":
        /// "F_Name desc" passes, while "F_Name,F_Id" becomes "" and the default order is used.
        /// </summary>
        public ActionResult Action_GetCourseList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            list.Add(Static_GetCourseList("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult Action_DeleteCourseByIds(string ids)
        {
            // The result ("true", "false" or the in-use message) is wrapped in a one-element JSON
            // array.
            List<string> list = new List<string>();
            list.Add(Static_DeleteCourseByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 编辑添加公共方法
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // The posted Action value picks Add or Edit. Every reply is a T_AnswerInfo with
            // statusCode "200" for success or "300" for failure, sent with content type text/html.
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            #region 添加修改公共赋值
            T_Course item = new T_Course();
            // For Edit, the stored record is loaded first and then overwritten field by field from
            // the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                item = T_Course.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
     try
            {
                // Every form field listed here must be posted. A missing one makes ToString throw,
                // and an unparsable number, bool or date makes Parse throw. Both are caught and
                // reported as 300 with the exception text.
                item.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                item.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                item.F_Name = Request.Form["F_Name"].ToString();

                item.F_IsSystem = bool.Parse(Request.Form["F_IsSystem"].ToString());
                item.F_Info = Request.Form["F_Info"].ToString();
                item.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
               // The update date is always set to the server time, while the add date is kept from
               // the posted form.
               item.F_UpdateDate = DateTime.Now;
                item.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                item.F_Bak1 = Request.Form["F_Bak1"].ToString();
                item.F_Bak2 = Request.Form["F_Bak2"].ToString();
                item.F_Bak3 = Request.Form["F_Bak3"].ToString();
                item.F_Bak4 = Request.Form["F_Bak4"].ToString();
                item.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception ex)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            #endregion


            if (Request.Form["Action"].ToString() == "Add")
            {

                try
                {
                    // On success the reply puts the saved id after a '|' separator, e.g.
                    // "添加成功|42".
                    XCode.Entity<T_Course>.Save(item);
                    if (item != null)
                    {
                        answerInfo.message = "添加成功|" + item.F_Id;
                        answerInfo.statusCode = "200";
                        return Json(answerInfo, "text/html");
                    }
                    else
                    {
                        answerInfo.message = "添加失败";
                        answerInfo.statusCode = "300";
                        return Json(answerInfo, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    answerInfo.message = "添加失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }

            if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Writes the edited fields back to the existing record.
                    XCode.Entity<T_Course>.Update(item);
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    answerInfo.message = "更新失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            // An Action value other than Add or Edit falls through to rendering the view.
            return View();
        }

        #endregion

    }
}
