/*
 * Serves an admin page for managing hostel charge type records. List returns the page shell,
 * Action_GetHostelChargeTypeList returns a JSON array holding one string of table and pager HTML
 * built on the server, Edit prepares the edit dialog, Action_Edit_Add saves it, and
 * Action_DeleteHostelChargeTypeByIds removes checked rows. The list and delete actions hand the
 * query and markup work to static methods. The generated HTML calls client functions prefixed
 * HostelChargeType_ for sorting, paging, deleting and closing the dialog, so those names must
 * match the page script. Column labels and sort keys live in two parallel '#'-separated strings,
 * read by both the header builder and the sort whitelist.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Entities.Model.Common;
using XCode;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class HostelChargeTypeController : Controller
    {
        /// <summary>
        /// Display labels for the list columns. Entry i must line up with entry i of listHeadEn,
        /// because the header loop pairs them by index and the row builder writes cells in this
        /// same order.
        /// </summary>
        public static string listHeadCn = "序号#名称#添加日期#更新日期";
        /// <summary>
        /// Column names that double as sort keys. Clicking a header sends one of these back, and
        /// Action_GetHostelChargeTypeList accepts an order only if it equals one of them,
        /// optionally followed by " desc".
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_AddDate#F_UpdateDate";
        /// <summary>
        /// Split once when the type loads. Both arrays are public static fields shared by every
        /// request, so writing to them would change every later page.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        #region Static Method

        /// <summary>
        /// Builds the full HTML for one page of records. It extends strWhere with a type filter and
        /// a name filter, writes the header from Head and HeadEn, adds one row per record with a
        /// checkbox, cells and delete/edit links, then appends a pager carrying the total row
        /// count, page size and current page. strWhere, strOrder, TypeId and strName must be
        /// non-null because each is trimmed.
        /// </summary>
        public static string Static_GetHostelChargeTypeList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName)
        {
            if (TypeId.Trim() != "")
            {
                // Pads the type id to eight digits and matches it between commas inside F_Path,
                // collecting every type whose path contains it; e.g. TypeId "123" becomes the
                // pattern '%,00000123,%'.
                List<T_Type> listType = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to hold the comma-joined ids of the matched types; e.g. types 5
                // and 9 give "5,9" once the trailing comma is cut below.
                TypeId = "";
                for (int i = 0; i < listType.Count; i++)
                {
                    TypeId += listType[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // " and" is added only when a condition is already present, so a blank
                    // incoming strWhere yields a clause with no leading "and".
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                { ; }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Single quotes in the name are doubled so the text stays inside the LIKE literal;
                // the match is a substring match on F_Name.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            //合并表格
            string tableStr = "";            
            string headStr = "<thead style='text-align:center;'><tr>";
            headStr += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name. $F_Name is a prefix of $F_NameEn, so
                // replacing it first would leave the sort key as the label followed by "En".
                headStr += "<th onclick=\"HostelChargeType_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            headStr += "<th width=\"70\">操作</th>";
            headStr += "</tr></thead>";
            tableStr += "<table id=\"HostelChargeType_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headStr + "<tbody>";
            //具体条目
            int Count = 0;
            int Count2 = 0;
            // Fetches one page in strOrder order; the last out value, Count, fills the pager's
            // total row count.
            List<T_HostelChargeType> list = T_HostelChargeType.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out Count2, out Count);
            for (int i = 0; i < list.Count; i++)
            {
                tableStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                tableStr += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                // These checks test the constant listHeadCn, so each cell is written only while
                // its label stays in that string; they must match the header labels one for one to
                // keep cells under the right columns.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // Only the name is HTML-encoded; ids and dates are written as their ToString
                    // text.
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item",HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item",list[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item",list[i].F_UpdateDate.ToString());
                }
                // The edit link passes both F_TypeId and F_Id in the query, so Edit loads the
                // existing record by F_Id; the delete link hands the id to the page's
                // HostelChargeType_DelItem script.
                tableStr += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"HostelChargeType_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/HostelChargeType/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[宿舍费用类型]信息编辑\" max=\"true\" rel=\"HostelChargeTypeEditPage\" resizable=\"true\" drawable=\"true\" close=\"HostelChargeType_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId",list[i].F_TypeId.ToString());

                tableStr += "</tr>";
            }
            tableStr += "</tbody></table>";
            //页码
            string PageTheme = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='HostelChargeType_numPerPage' name='HostelChargeType_numPerPage' onchange='HostelChargeType_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='HostelChargeType_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only the four sizes offered in the drop-down mark an option as selected, and each
            // case blanks the other three placeholders.
            switch (pageSize)
            {
                case 10: PageTheme = PageTheme.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: PageTheme = PageTheme.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: PageTheme = PageTheme.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: PageTheme = PageTheme.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            // $F_RowCount appears twice in the template, and Replace fills both the visible total
            // and the pagination's totalcount attribute.
            tableStr += PageTheme.Replace("$F_RowCount", Count.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return tableStr;
        }

        /// <summary>
        /// Deletes each id in a comma list that ends with a comma and answers "true" or "false" as
        /// text; e.g. "3,7," is cut to "3,7" and deletes row 3, then row 7.
        /// </summary>
        public static string Static_DeleteHostelChargeTypeByIds(string ids)
        {
            string[] arr;
            if (ids.Length > 0)
            {
                // Drops the last character, expected to be the trailing comma.
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                arr = ids.Split(',');
                //循环ID删除数据
                for (int i = 0; i < arr.Length; i++)
                {
                    // Each id goes through int.Parse before it is put in the filter, so a
                    // non-numeric entry throws and the method returns "false". Rows deleted before
                    // that entry stay deleted. An empty ids string splits into one empty entry and
                    // also returns "false".
                    T_HostelChargeType.Delete("F_Id=" + int.Parse(arr[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        #endregion Static Method

        /// <summary>
        /// Prepares the edit dialog. With F_Id in the query it loads that record; otherwise it
        /// builds a new one stamped with the current time, user id 1 and any F_TypeId given. It
        /// then fills the drop-down lists the view reads from ViewData.
        /// </summary>
        public ActionResult Edit()
        {
            T_HostelChargeType hostelchargetype = new T_HostelChargeType();

            if ((Request.QueryString["F_Id"] != null) && (Request.QueryString["F_Id"].ToString().Trim() != ""))
            {
                hostelchargetype = T_HostelChargeType.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

            }
            else
            {
                if ((Request.QueryString["F_TypeId"] != null) && (Request.QueryString["F_TypeId"].ToString().Trim() != ""))
                {
                    hostelchargetype.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                hostelchargetype.F_AddDate = DateTime.Now;
                hostelchargetype.F_UpdateDate = DateTime.Now;
                hostelchargetype.F_UserId = 1;
            }
            ViewData.Model = hostelchargetype;
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The type list root comes from the TypeId query value. When that value is missing or
            // not a number, the ToString or parse throws and the default is kept.
            int type = 10149;
            try
            {
                type = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                type = 10149;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(type);
            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        /// <summary>
        /// The client's strWhere is ignored and an empty string is passed instead. strOrder is kept
        /// only if it matches a whitelisted column, with or without " desc"; otherwise an empty
        /// order is passed.
        /// </summary>
        public ActionResult Action_GetHostelChargeTypeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> ServiceResultList = new List<string>();
            ServiceResultList.Add(Static_GetHostelChargeTypeList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            // The HTML is wrapped in a one-element JSON array, and GET requests are allowed.
            return Json(ServiceResultList, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult Action_DeleteHostelChargeTypeByIds(string ids)
        {
            List<string> ServiceResultList = new List<string>();
            // Returns a one-element array holding "true" or "false".
            ServiceResultList.Add(Static_DeleteHostelChargeTypeByIds(ids));
            return Json(ServiceResultList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Request validation is switched off for this action, so submitted fields containing
        /// markup are accepted; the list page encodes the name when it shows it.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Replies use statusCode "200" for success and "300" for any refusal or error, sent as
            // text/html.
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            //参数判断
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            T_HostelChargeType hostelchargetype = new T_HostelChargeType();
            // For Edit, the stored record is loaded first, and every bound field is then
            // overwritten from the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                hostelchargetype = T_HostelChargeType.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            //绑定表单
            try
            {
                // A blank name is refused before any field is parsed. Any missing field, or any
                // int or DateTime parse that fails below, throws and is answered with the
                // exception text.
                if (Request.Form["F_Name"].Trim() == "")
                {
                    answerInfo.message = "名称不能为空！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                // F_Id is taken from the form for both Add and Edit, so the form must post it even
                // for a new record.
                hostelchargetype.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                hostelchargetype.F_Name = Request.Form["F_Name"].ToString();
                hostelchargetype.F_Info = Request.Form["F_Info"].ToString();
                hostelchargetype.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                hostelchargetype.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                hostelchargetype.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                hostelchargetype.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch (Exception error)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + error.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            //添加
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // On success, the message carries the record's F_Id after Save, separated by
                    // '|'; e.g. "...|42".
                    T_HostelChargeType.Save(hostelchargetype);
                    if (hostelchargetype != null)
                    {
                        answerInfo.message = "添加成功|" + hostelchargetype.F_Id.ToString();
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
                catch (Exception error)
                {
                    answerInfo.message = "添加失败" + error.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            //编辑
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    T_HostelChargeType.Update(hostelchargetype);
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch (Exception error)
                {
                    answerInfo.message = "更新失败" + error.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            // Reached only when Action is neither Add nor Edit.
            return View();
        }

    }
}
