/*
 * Serves the admin pages for records that pair a year-num entry (T_YearNum) with a course
 * (T_Course). The list path works like this: Action_GetYearNumCourseRelaList checks the requested
 * sort, and Static_GetYearNumCourseRelaList then turns the filter inputs into a SQL where clause,
 * fetches one page of T_YearNumCourseRela rows and renders them as an HTML table with a paging
 * bar. That markup goes back inside a JSON array. Deletion refuses any pairing that t_classcourse
 * still references. Action_Edit_Add parses the posted form, rejects a duplicate year-num/course
 * pair and then saves or updates. The page size persists between requests in the "pageItemCount"
 * cookie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Mvc;
using MelteLio.Entities;
using XCode;
using XCode.DataAccessLayer;
using System.Data;
using MelteLio.Entities.Model.Common;
using System.Data.SqlClient;
using MelteLio.Common.Utils;

using System.IO;
using System.Dynamic;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;


namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// 文件功能描述：[年制课程]控制器类，此类分为两大部分，第一部分为公用的，第二部分为页面或按钮单独控制
    /// </summary>
    
    [AdminAuthorize]
    public class YearNumCourseRelaController : Controller
    {
        #region 控制器公共方法
        /// <summary>
        /// These two lists are parallel and '#'-separated, so label i belongs to field i. A new
        /// column needs an entry at the same position in both lists and a matching cell block in
        /// the row loop, which looks columns up by their Chinese label.
        /// </summary>
        public static string listHeadCn = "年制#课程#授课班级#是否使用#添加日期#更新日期#添加人";
        public static string listHeadEn = "F_YearNumId#F_CourseId#F_ClassNum#F_IsUse#F_AddDate#F_UpdateDate#F_UserId";
        /// <summary>
        /// These arrays are built once when the type loads and are shared by every request. HeadEn
        /// also serves as the sort whitelist in Action_GetYearNumCourseRelaList.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');


        /// <summary>
        /// 方法描述:静态方法，返回[年制课程]数据列表
        /// </summary>
        /// <param name="strWhere">查询语句,不包括“where”</param>
        /// <param name="strOrder">排序语句,不包括“order By”</param>
        /// <param name="pageSize">每页显示数量,-1为首次加载，读取cookies</param>
        /// <param name="currentPage">当前页数</param>
        /// <returns>返回[年制课程]数据列表</returns>
        public static string Static_GetYearNumCourseRelaList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strCourseId)
        {
            // The cookie is read once up front. It supplies the first-load default and is then
            // compared against the effective page size to decide whether to rewrite it.
            String itemPageSize = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            // A value of -1 marks the first load: the cookie value is used, or 20 when the cookie
            // is missing. int.Parse throws if the cookie holds non-numeric text.
            if (pageSize == -1)
            {
                if (itemPageSize == "" || itemPageSize == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(itemPageSize);
                }

            }
            // The cookie is written with a one-year expiry when it is absent. It is rewritten
            // whenever its value differs from the size in effect. For example, a cookie of "20"
            // and a request for 50 store "50", so the next first load shows 50 rows.
            if (itemPageSize == "" || itemPageSize == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // The type filter becomes the id list of every T_Type whose F_Path contains the id
            // padded to eight digits between commas. For example, "123" searches '%,00000123,%',
            // and matching ids 5 and 9 give " F_TypeId in(5,9) ".
            if (TypeId.Trim() != "")
            {
                List<MelteLio.Entities.T_Type> TypeInfo = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeInfo.Count; i++)
                {
                    TypeId += TypeInfo[i].F_Id + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Each filter adds " and" only when strWhere already has text, so filters
                    // chain in any combination. For example, name "math" with year-num "3" gives "
                    // F_Name like '%math%'  and F_YearNumId=3". Single quotes in the name are
                    // doubled.
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // The value "all" means no year-num filter. It matches the "all" value passed to
            // T_YearNum.GetItemList in List and Edit. Any other value goes through int.Parse, so
            // non-numeric text throws out of this method.
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_YearNumId=" + int.Parse(strYearNumId.Trim());

                }
            }

            // The course filter follows the same rules: an empty value or "all" skips it, and any
            // other value must parse as an integer.
            if (strCourseId.Trim() != "")
            {
                if (strCourseId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_CourseId=" + int.Parse(strCourseId.Trim());

                }
            }

            string itemOutList = "";
            string strTable = "";
            // The header checkbox controls the row checkboxes of group "ids". Each header except
            // F_ClassNum calls Item_OrderBy with its field name. The F_ClassNum cell is counted
            // from t_classcourse per row rather than read from the record.
            strTable = "<thead style='text-align:center;'><tr>";
            strTable += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                if (HeadEn[i] == "F_ClassNum")
                {
                    // "$F_NameEn" must be replaced before "$F_Name" because the second marker is a
                    // prefix of the first. In the reverse order, "$F_NameEn" would turn into the
                    // label followed by "En".
                    strTable += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
                else
                {
                    strTable += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
            }
            strTable += "<th width=\"70\">操作</th>";
            strTable += "</tr></thead>";
            itemOutList += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTable + "<tbody>";
            int F_RowCount = 0;
            int F_PageSize = 0;
            // F_RowCount returns the total number of matching rows. It fills the footer total and
            // the pagination totalcount attribute.
            List<MelteLio.Entities.T_YearNumCourseRela> YearNumCourseRelaList = MelteLio.Entities.T_YearNumCourseRela.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out F_PageSize, out F_RowCount);
            for (int i = 0; i < YearNumCourseRelaList.Count; i++)
            {
                itemOutList += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                itemOutList += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", YearNumCourseRelaList[i].F_Id.ToString());
                // Each cell is emitted only when its label appears in listHeadCn, and the blocks
                // run in Head order, which keeps body cells under their headers. A missing related
                // year-num, course or user shows a red 已删除 marker, and names are HTML-encoded.
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    itemOutList += "<td>$F_Item</td>".Replace("$F_Item", YearNumCourseRelaList[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(YearNumCourseRelaList[i].T_YearNum.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("课程") >= 0)
                {
                    itemOutList += "<td>$F_Item</td>".Replace("$F_Item", YearNumCourseRelaList[i].T_Course == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(YearNumCourseRelaList[i].T_Course.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("授课班级") >= 0)
                {
                    // Each row runs one query counting distinct f_classid values in t_classcourse
                    // for its year-num/course pair, shown as for example "3(个)". The delete method
                    // uses the same query to decide whether a pair is in use.
                    itemOutList += "<td style='text-align:center'><font style='color:green;'>$F_Item</font></td>".Replace("$F_Item", DAL.Create("MelteLio").Select("select distinct(f_classid) from t_classcourse where f_yearnumid=" + YearNumCourseRelaList[i].F_YearNumId + " and f_courseid=" + YearNumCourseRelaList[i].F_CourseId).Tables[0].Rows.Count + "(个)");
                }
                if (listHeadCn.IndexOf("是否使用") >= 0)
                {
                    // F_IsUse is compared as lowercase text against "true" to choose the tick or
                    // cross icon.
                    itemOutList += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", YearNumCourseRelaList[i].F_IsUse.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    itemOutList += "<td>$F_Item</td>".Replace("$F_Item", YearNumCourseRelaList[i].F_AddDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    itemOutList += "<td>$F_Item</td>".Replace("$F_Item", YearNumCourseRelaList[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    itemOutList += "<td>$F_Item</td>".Replace("$F_Item", YearNumCourseRelaList[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(YearNumCourseRelaList[i].T_User.F_Name.ToString()));
                }
                // Delete calls the client-side Item_DelItem with the row id. Edit opens the Edit
                // action in a dialog with Action=Edit, the row's F_TypeId and its F_Id.
                itemOutList += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/YearNumCourseRela/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[年制课程]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", YearNumCourseRelaList[i].F_Id.ToString()).Replace("$F_TypeId", YearNumCourseRelaList[i].F_TypeId.ToString());
                itemOutList += "</tr>";
            }
            itemOutList += "</tbody></table>";
            /*底部代码 开始*/
            String itemOutPage = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 have a case here, and each case marks its own option as
            // selected while blanking the other markers.
            switch (pageSize)
            {
                case 10:
                    itemOutPage = itemOutPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    itemOutPage = itemOutPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    itemOutPage = itemOutPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    itemOutPage = itemOutPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // numperpage is filled from the resolved pageSize, and currentpage echoes the
            // requested page number.
            itemOutList += itemOutPage.Replace("$F_RowCount", F_RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            /*底部代码 结束*/
            return itemOutList;
        }

        /// <summary>
        /// 方法描述:静态方法，根据传入参数[ids]删除[年制课程]数据列表
        /// </summary>
        /// <param name="ids">要删除的编号,多个为此形式(格式:1,2,3,4,5)</param>
        /// <returns>返回删除是否成功</returns>
        public static string Static_DeleteYearNumCourseRelaByIds(string ids)
        {
            // The last character of ids is always dropped, so the caller must append a trailing
            // comma. For example, "4,7," becomes "4,7".
            string errMsg = "";
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {

                // Each id is loaded and checked on its own. A pair still used in t_classcourse
                // adds a message and is kept, and any other row is deleted by F_Id. The method
                // returns "true" only when no row was blocked, and otherwise returns the joined
                // messages.
                string[] IdList = ids.Split(',');
                for (int i = 0; i < IdList.Length; i++)
                {
                    MelteLio.Entities.T_YearNumCourseRela YearNumCourseRelaInfo = MelteLio.Entities.T_YearNumCourseRela.FindByF_Id(int.Parse(IdList[i]));
                    DataTable dt = DAL.Create("MelteLio").Select("select distinct(f_classid) from t_classcourse where f_yearnumid=" + YearNumCourseRelaInfo.F_YearNumId + " and f_courseid=" + YearNumCourseRelaInfo.F_CourseId).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        errMsg += "<br>年制：“" + YearNumCourseRelaInfo.T_YearNum.F_Name + "”的课程“" + YearNumCourseRelaInfo.T_Course.F_Name + "”在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                    }
                    else
                    {
                        MelteLio.Entities.T_YearNumCourseRela.Delete("F_Id=" + IdList[i] + "");
                    }
                }
            }


            catch
            {
                // An unparsable id or a failed lookup ends the loop here. Rows deleted earlier in
                // the loop are not restored by this method.
                return "系统异常，删除失败。";
            }
            if (errMsg == "")
            {
                return "true";
            }
            else
            {
                return errMsg;
            }
        }
        #endregion

        #region 显示数据列表页面

        /// <summary>
        /// 方法描述:[年制课程]编辑页面
        /// </summary>
        /// <returns>返回[年制课程]视图页面</returns>
        public ActionResult Edit()
        {
            // With F_Id in the query string, the existing record is loaded. Otherwise a new record
            // gets F_TypeId from the query, both dates set to now, and F_UserId 1.
            MelteLio.Entities.T_YearNumCourseRela YearNumCourseRelaInfo = new MelteLio.Entities.T_YearNumCourseRela();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                YearNumCourseRelaInfo = MelteLio.Entities.T_YearNumCourseRela.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    YearNumCourseRelaInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                YearNumCourseRelaInfo.F_AddDate = System.DateTime.Now;
                YearNumCourseRelaInfo.F_UpdateDate = System.DateTime.Now;
                YearNumCourseRelaInfo.F_UserId = 1;

            }
            ViewData.Model = YearNumCourseRelaInfo;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_Course"] = T_Course.GetItemList("请选择课程");
            // The type dropdown reads the separate "TypeId" query parameter. When that parameter
            // is missing, ToString on null throws, and an unparsable value throws in int.Parse.
            // Both cases land in the catch and fall back to 10162.
            int typeId = 10162;
            try
            {
                typeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeId = 10162;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeId);


            return View();
        }

        /// <summary>
        /// 方法描述:[年制课程]列表页面
        /// </summary>
        /// <returns>返回[年制课程]视图页面</returns>
        public ActionResult List()
        {

            // List fills only the two filter dropdowns. The table itself arrives later through
            // Action_GetYearNumCourseRelaList.
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            ViewData["DroupInfo_Course"] = T_Course.GetItemList("请选择课程");

            return View();
        }

        /// <summary>
        /// This feeds a cascading course dropdown. "all" in any letter case returns a placeholder
        /// list, and any other value returns the courses paired with that year-num.
        /// </summary>
        public ActionResult GetItemInfoByYearNumId(string yearNumId)
        {
            List<SelectListItem> CourseList = new List<SelectListItem>();
            if (yearNumId.Trim().ToLower() == "all")
            {
                CourseList = DroupInfo.Get_NullInfoNew("请先选择年制");
            }
            else
            {
                CourseList = T_YearNumCourseRela.GetItemListByYearNumId(yearNumId, "请选择课程");
            }
            // Each item becomes a [value, text] string pair, so the JSON result is an array of
            // two-element arrays.
            List<String[]> CourseListOut = new List<String[]>();
            for (int i = 0; i < CourseList.Count; i++)
            {
                string[] info = { CourseList[i].Value.ToString(), CourseList[i].Text.ToString() };
                CourseListOut.Add(info);
            }
            return Json(CourseListOut, JsonRequestBehavior.AllowGet);

        }

        #endregion

        #region 控制器AJAX方法
        /// <summary>
        /// 方法描述:返回[年制课程]数据列表
        /// </summary>
        /// <param name="strWhere">不用：不收客户端的查询语句</param>
        /// <param name="strOrder">排序语句,不包括“order By”</param>
        /// <param name="pageSize">每页显示数量,-1为首次加载，读取cookies</param>
        /// <param name="currentPage">当前页数</param>
        /// <param name="TypeId">编号正则</param>
        /// <param name="strName">名称正则</param>
        /// <returns>返回[年制课程]数据列表</returns>
        public ActionResult Action_GetYearNumCourseRelaList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strCourseId)
        {
            List<string> OutResult = new List<string>();
            // The client's strWhere is ignored and "" is passed instead. strOrder is kept only
            // when it equals a HeadEn field, alone or followed by " desc". For example, "F_AddDate
            // desc" is kept, while "F_AddDate asc" becomes "".
            OutResult.Add(Static_GetYearNumCourseRelaList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strYearNumId, strCourseId));
            return Json(OutResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 方法描述:根据传入参数[ids]删除[年制课程]数据列表
        /// </summary>
        /// <param name="ids">要删除的编号,多个为此形式(格式:1,2,3,4,5)</param>
        /// <returns>返回删除是否成功</returns>
        [HttpPost]
        public ActionResult Action_DeleteYearNumCourseRelaByIds(string ids)
        {
            List<string> OutResult = new List<string>();
            // The single-element array holds either "true" or the message text from
            // Static_DeleteYearNumCourseRelaByIds.
            OutResult.Add(Static_DeleteYearNumCourseRelaByIds(ids));
            return Json(OutResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET MVC request validation for this action, so posted
        /// values that look like markup reach the code.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            MelteLio.Entities.Model.Common.T_AnswerInfo OutInfo = new MelteLio.Entities.Model.Common.T_AnswerInfo();
            // The "Action" form field chooses the path: "Add" inserts and "Edit" updates. Replies
            // use statusCode "200" for success and "300" for failure, serialized with a text/html
            // content type.
            if (Request.Form["Action"] == null)
            {
                OutInfo.message = "添加失败，未传入执行参数！";
                OutInfo.statusCode = "300";
                return Json(OutInfo, "text/html");
            }
            MelteLio.Entities.T_YearNumCourseRela YearNumCourseRelaInfo = new MelteLio.Entities.T_YearNumCourseRela();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit, the stored record is loaded first and every field is then overwritten
                // from the form.
                YearNumCourseRelaInfo = MelteLio.Entities.T_YearNumCourseRela.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
                try
                {
                    // All listed form fields are required, including F_Id on Add. A missing field
                    // makes ToString throw on null, and a bad number, bool or date throws while
                    // parsing. The catch reports either case as a "300" reply containing the
                    // exception text.
                    YearNumCourseRelaInfo.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                    YearNumCourseRelaInfo.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                    YearNumCourseRelaInfo.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                    YearNumCourseRelaInfo.F_CourseId = int.Parse(Request.Form["F_CourseId"].ToString());
                    YearNumCourseRelaInfo.F_IsUse = bool.Parse(Request.Form["F_IsUse"].ToString());
                    YearNumCourseRelaInfo.F_Name = Request.Form["F_Name"].ToString();
                    YearNumCourseRelaInfo.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                    YearNumCourseRelaInfo.F_UpdateDate = DateTime.Now;
                    YearNumCourseRelaInfo.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                    YearNumCourseRelaInfo.F_Bak1 = Request.Form["F_Bak1"].ToString();
                    YearNumCourseRelaInfo.F_Bak2 = Request.Form["F_Bak2"].ToString();
                    YearNumCourseRelaInfo.F_Bak3 = Request.Form["F_Bak3"].ToString();
                    YearNumCourseRelaInfo.F_Bak4 = Request.Form["F_Bak4"].ToString();
                    YearNumCourseRelaInfo.F_Bak5 = Request.Form["F_Bak5"].ToString();

                }
                catch (Exception err)
                {
                    OutInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + err.ToString();
                    OutInfo.statusCode = "300";
                    return Json(OutInfo, "text/html");
                }

            // The duplicate check counts other rows with the same year-num/course pair. Edit
            // excludes its own row through f_id<>. For example, editing row 5 to year-num 2 and
            // course 9 while row 8 already holds that pair gives a count of 1, and the edit is
            // rejected.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                if (int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from t_yearnumcourserela where f_yearnumid=" + YearNumCourseRelaInfo.F_YearNumId + " and f_courseid=" + YearNumCourseRelaInfo.F_CourseId + " and f_id<>" + YearNumCourseRelaInfo.F_Id).Tables[0].Rows[0][0].ToString()) > 0)
                {
                    OutInfo.message = "所选年制的对应已经存在，确认后重新提交。";
                    OutInfo.statusCode = "300";
                    return Json(OutInfo, "text/html");
                }
            }
            else
            {
                // For Add, and for any other Action value, every existing row with the pair
                // counts, so any existing match blocks the request.
                if (int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from t_yearnumcourserela where f_yearnumid=" + YearNumCourseRelaInfo.F_YearNumId + " and f_courseid=" + YearNumCourseRelaInfo.F_CourseId + "").Tables[0].Rows[0][0].ToString()) > 0)
                {
                    OutInfo.message = "所选年制的对应已经存在，确认后重新提交。";
                    OutInfo.statusCode = "300";
                    return Json(OutInfo, "text/html");
                }
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    MelteLio.Entities.T_YearNumCourseRela.Save(YearNumCourseRelaInfo);
                    if (YearNumCourseRelaInfo != null)
                    {
                        // The success text appends the record's F_Id after a '|', for example
                        // "添加成功|42", which the caller can split out.
                        OutInfo.message = "添加成功|" + YearNumCourseRelaInfo.F_Id;
                        OutInfo.statusCode = "200";
                        return Json(OutInfo, "text/html");
                    }
                    else
                    {
                        OutInfo.message = "添加失败";
                        OutInfo.statusCode = "300";
                        return Json(OutInfo, "text/html");
                    }
                }
                catch (Exception err)
                {
                    OutInfo.message = "添加失败" + err.ToString();
                    OutInfo.statusCode = "300";
                    return Json(OutInfo, "text/html");
                }


            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Update writes the merged record. Failures return "300" with the exception
                    // text.
                    MelteLio.Entities.T_YearNumCourseRela.Update(YearNumCourseRelaInfo);
                    OutInfo.message = "更新成功";
                    OutInfo.statusCode = "200";
                    return Json(OutInfo, "text/html");
                }
                catch (Exception err)
                {
                    OutInfo.message = "更新失败" + err.ToString();
                    OutInfo.statusCode = "300";
                    return Json(OutInfo, "text/html");
                }
            }
            else
            {
                // An Action value that is neither "Add" nor "Edit" passes the duplicate check and
                // then returns the default view.
                return View();
            }
        }

        #endregion

    }
}
