/*
 * Serves an admin panel for T_Subject records: a paged HTML list with type and name filters,
 * deleting several records by id, and an add/edit form with its save action. Action_GetSubjectList
 * checks the requested sort order against the English column names and then calls
 * Static_GetSubjectList. That method builds a where clause, fetches one page, and returns the
 * table and pager markup inside a one-element JSON list. The delete and save actions also answer
 * with JSON; save returns a T_AnswerInfo whose statusCode is "200" on success and "300" on every
 * rejection.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities.Model;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// T_Subject 【说明】
    /// </summary>
    [AdminAuthorize]
    public class SubjectController : Controller
    {
        /// <summary>
        /// Column captions separated by '#'; the caption at position i must match the name at
        /// position i of listHeadEn, because Head[i] and HeadEn[i] are paired when the header cells
        /// are built.
        /// </summary>
        public static string listHeadCn = "序号#名称#添加日期#更新日期";

        /// <summary>
        /// These names serve twice: as the sort key a header click sends back, and as the list of
        /// values Action_GetSubjectList accepts for strOrder.
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_AddDate#F_UpdateDate";

        /// <summary>
        /// Split once when the type is initialized; the four captions give four header cells.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');

        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 列表视图 - 静态实现
        /// </summary>
        /// <returns>页面Html</returns>
        public static string Static_GetSubjectList(string strWhere, string strOrder, int pageSize
        , int currentPage, string TypeId, string strName)
        {
            // TypeId and strName must not be null because Trim is called on them; an empty or
            // whitespace value skips that filter.
            if (TypeId.Trim() != "")
            {
                // Matches every type whose comma-separated F_Path contains the id padded to eight
                // digits, e.g. "12" is searched as ",00000012,".
                List<T_Type> tlist = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);

                TypeId = "";
                for (int i = 0; i < tlist.Count; i++)
                    TypeId = TypeId + tlist[i].F_Id.ToString() + ",";
                if (TypeId.Length > 0) TypeId = TypeId.Substring(0, TypeId.Length - 1);

                try
                {
                    // A filter adds " and" only when a condition already exists, so the first
                    // condition starts the clause on its own.
                    if (strWhere.Trim() != "") strWhere = strWhere + " and";
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                { }
            }

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                // Substring match on the name; single quotes are doubled so the value stays inside
                // the SQL string literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            string tb = "";
            string thead = "<thead style='text-align:center;'><tr>";

            // The select-all checkbox controls the row checkboxes named "ids" through group="ids".
            thead = thead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            for (int i = 0; i < Head.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name: "$F_Name" is a prefix of "$F_NameEn",
                // so replacing it first would break the sort-key placeholder.
                thead = thead + "<th onclick=\"Subject_OrderBy('$F_NameEn')\">$F_Name</th>".
                    Replace("$F_NameEn", HeadEn[i]).
                    Replace("$F_Name", Head[i]);
            }

            thead = thead + "<th width=\"70\">操作</th>";

            thead = thead + "</tr></thead>";

            tb = tb + "<table id=\"Subject_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + thead + "<tbody>";
            
            int totalCount = 0; int recordCount = 0;
            // FindAllByPage fills both out values; only totalCount reaches the pager as the row
            // total.
            List<T_Subject> tList = T_Subject.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize
                , out recordCount, out totalCount);
            for (int i = 0; i < tList.Count; i++)
            {
                tb = tb + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                tb = tb + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", tList[i].F_Id.ToString());

                // Each cell is written only if its caption is in listHeadCn, so removing a caption
                // drops its header and its cells together. The cell order is fixed here, so
                // reordering listHeadCn would put headers over the wrong columns.
                if (listHeadCn.IndexOf("序号") >= 0) tb = tb + "<td>$F_Item</td>".Replace("$F_Item", tList[i].F_Id.ToString());
                // The name is HTML-encoded before it goes into the cell; the other cells hold
                // numbers and dates.
                if (listHeadCn.IndexOf("名称") >= 0) tb = tb + "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(tList[i].F_Name.ToString()));
                if (listHeadCn.IndexOf("添加日期") >= 0) tb = tb + "<td>$F_Item</td>".Replace("$F_Item", tList[i].F_AddDate.ToString());
                if (listHeadCn.IndexOf("更新日期") >= 0) tb = tb + "<td>$F_Item</td>".Replace("$F_Item", tList[i].F_UpdateDate.ToString());

                // The delete link calls Subject_DelItem with the row id. The edit link opens Edit
                // in a dialog and passes F_TypeId and F_Id in the query string.
                tb = tb + ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Subject_DelItem('$F_Id');\">删除</a>" +
                    "<a class=\"btnEdit\" href=\"/Subject/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" " +
                     "target=\"dialog\" mask=\"true\" title=\"[学科]信息编辑\" max=\"true\" rel=\"SubjectEditPage\" " +
                     "resizable=\"true\" drawable=\"true\" close=\"Subject_closedialog\" " +
                    "param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").Replace("$F_Id", tList[i].F_Id.ToString()).
                    Replace("$F_TypeId", tList[i].F_TypeId.ToString());

                tb = tb + "</tr>";
            }

            tb = tb + "</tbody></table>";

            // $F_RowCount appears twice in this template; String.Replace replaces every
            // occurrence, so both get the total.
            string strPager = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='Subject_numPerPage' name='Subject_numPerPage' onchange='Subject_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Subject_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only page sizes 10, 20, 30 and 50 mark an option as selected; any other size leaves
            // the $IsSelect placeholders in the markup.
            switch (pageSize)
            {
                case 10: strPager = strPager.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: strPager = strPager.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: strPager = strPager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: strPager = strPager.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }

            tb = tb + strPager.Replace("$F_RowCount", totalCount.ToString()).
                                Replace("$F_PageSize", pageSize.ToString()).
                                Replace("$F_CurrentPage", currentPage.ToString());

            return tb;
        }

        /// <summary>
        /// 删除多个记录 - 静态实现
        /// </summary> 
        public static string Static_DeleteSubjectByIds(string ids)
        {
            // Drops the last character, which assumes a trailing comma, e.g. "3,7," becomes "3,7".
            if (ids.Length > 0)
                ids = ids.Substring(0, ids.Length - 1);

            try
            {
                // Each id is parsed as an int before the condition is built. The first id that
                // fails to parse ends the loop with "false", and records already deleted stay
                // deleted.
                string[] idss = ids.Split(',');
                for (int i = 0; i < idss.Length; i++)
                {
                    T_Subject.Delete("F_Id=" + int.Parse(idss[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }

            return "true";
        }

        /// <summary>
        /// 编辑过程
        /// </summary>
        /// <returns>页面Html</returns>
        public ActionResult Edit()
        {
            // A blank model is used when adding; editing replaces it with the stored record.
            T_Subject tModel = new T_Subject();

            if ((Request.QueryString["F_Id"] != null) && (Request.QueryString["F_Id"].ToString().Trim() != ""))
            {
                // When F_Id is given, the stored record is loaded and the add defaults below are
                // skipped.
                tModel = T_Subject.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else//添加
            {
                if ((Request.QueryString["F_TypeId"] != null) && (Request.QueryString["F_TypeId"].ToString().Trim() != ""))
                {
                    tModel.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                tModel.F_AddDate = DateTime.Now;
                tModel.F_UpdateDate = DateTime.Now;
                // New records start with user id 1 and the current time for both dates.
                tModel.F_UserId = 1;
            }

            ViewData.Model = tModel;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();

            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["DroupInfo_User"] = T_User.GetItemList();

            // The TypeId query value selects which type list is offered; if it is missing or not a
            // number, 10088 is used.
            int F_TypeId = 10088;
            try
            {
                F_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                F_TypeId = 10088;
            }

            ViewData["DroupInfo_Type"] = T_Type.GetItemList(F_TypeId);

            return View();
        }

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns>页面Html</returns>
        public ActionResult List()
        {
            return View();
        }

		/// <summary>
        /// 获取数据列表
        /// </summary>
        public ActionResult Action_GetSubjectList(string strWhere, string strOrder, int pageSize
            , int currentPage, string TypeId, string strName)
        {
            List<string> Rev = new List<string>();

            // The caller's strWhere is ignored and "" is passed instead. strOrder is kept only if
            // it equals a HeadEn name or that name plus " desc"; otherwise the order is empty.
            Rev.Add(Static_GetSubjectList("",Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "",pageSize,currentPage,TypeId,strName));

            // The result is a one-element list, so the client reads the HTML at index 0.
            return Json(Rev,JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除多个记录
        /// </summary>   
        [HttpPost]
        public ActionResult Action_DeleteSubjectByIds(string ids)
        { 
            List<string> Rev = new List<string>();

            // The reply is either ["true"] or ["false"].
            Rev.Add(Static_DeleteSubjectByIds(ids));

            return Json(Rev,JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 编辑 - 添加
        /// </summary> 
        /// <returns>Ajax表单</returns> 
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Every reply is this object serialized as JSON with content type text/html.
            T_AnswerInfo dy = new T_AnswerInfo();

            // The form must carry Action, which is "Add" or "Edit".
            if (Request.Form["Action"] == null)
            {
                dy.message = "添加失败，未传入执行参数！";
                dy.statusCode = "300";
                return Json(dy, "text/html");
            }

            T_Subject tModel = new T_Subject();

            if (Request.Form["Action"].ToString() == "Edit")
            {
               // For Edit, the stored record is loaded first and its fields are then overwritten
               // from the form.
               tModel = T_Subject.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // If a form field is missing or cannot be parsed, the exception is caught below
                // and its text is returned in the message.
                if (Request.Form["F_Name"].Trim() == "") { dy.message = "名称不能为空！"; dy.statusCode = "300"; return Json(dy, "text/html"); }

                // F_Id is read from the form for Add as well as Edit.
                tModel.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                tModel.F_Name = Request.Form["F_Name"].ToString();
                tModel.F_Info = Request.Form["F_Info"].ToString();
                tModel.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                tModel.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                tModel.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                tModel.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch (Exception ex)
            {
                dy.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString(); dy.statusCode = "300"; return Json(dy, "text/html");
            }

                // Add is rejected if any record already has the same name.
                if (Request.Form["Action"].ToString() == "Add")
                {
                    List<T_Subject> lst = T_Subject.FindAll(" F_Name = '" + tModel.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0);

                    if (lst.Count > 0)
                    {
                        dy.message = "名称已经存在，请修改后再提交！"; dy.statusCode = "300"; return Json(dy, "text/html");
                    }
                    else
                    {
                    try
                    {
                        T_Subject.Save(tModel);
                        // On success the message ends with "|" and the model's F_Id, e.g.
                        // "添加成功|42".
                        if (tModel != null) { dy.message = "添加成功|" + tModel.F_Id.ToString(); dy.statusCode = "200"; return Json(dy, "text/html"); }
                        else { dy.message = "添加失败"; dy.statusCode = "300"; return Json(dy, "text/html"); }
                    }
                    catch { dy.message = "添加失败"; dy.statusCode = "300"; return Json(dy, "text/html"); }
                     }
                }
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    // The Edit duplicate check leaves out the record itself by matching on F_Id<>.
                    List<T_Subject> lstx = T_Subject.FindAll(" F_Name = '" + tModel.F_Name.Replace("'", "''") + "' and F_Id<>" + tModel.F_Id.ToString(), "", "*", 0, 0);

                    if (lstx.Count > 0)
                    {
                        dy.message = "名称已经存在，请修改后再提交！"; dy.statusCode = "300"; return Json(dy, "text/html");
                    }

                    try
                    {
                        T_Subject.Update(tModel); dy.message = "更新成功"; dy.statusCode = "200"; return Json(dy, "text/html");
                    }
                    catch (Exception ex) { dy.message = "更新失败" + ex.ToString(); dy.statusCode = "300"; return Json(dy, "text/html"); }
                }
                // This line is reached only when Action is neither "Add" nor "Edit".
                return View();
            
        }
    }
}
