/*
 * Serves the admin pages for hostel building records, following the same flow as the charge-type
 * controller. List returns the page shell, Action_GetHostelList returns a one-element JSON array
 * holding table and pager HTML built on the server, Edit prepares the dialog, Action_Edit_Add
 * validates and saves the form, and Action_DeleteHostelByIds removes checked rows. Two static
 * methods do the query and markup work. The generated HTML calls client functions prefixed
 * Hostel_, which the page script must provide. Labels and sort keys sit in two parallel
 * '#'-separated strings, read by both the header builder and the sort whitelist.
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
    public class HostelController : Controller
    {
        /// <summary>
        /// Seven display labels. Entry i pairs with entry i of listHeadEn, and the row builder
        /// writes cells in this order, so adding a column means editing both strings and the row
        /// code together.
        /// </summary>
        public static string listHeadCn = "序号#名称#地址#紧急联系手机#紧急联系人#管理员#添加日期";
        /// <summary>
        /// Field names used as sort keys; Action_GetHostelList lets only these, alone or followed
        /// by " desc", reach the query.
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_Address#F_MobilePhone#F_Contact#F_ManageUser#F_AddDate";
        /// <summary>
        /// Split once into static arrays that every request shares.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        #region Static Method

        /// <summary>
        /// Returns the HTML for one page of hostels. It narrows strWhere by type and by name, then
        /// writes a header with a select-all checkbox and one sortable cell per column, one row per
        /// record, and finally a pager with the total, page size and current page. strWhere,
        /// strOrder, TypeId and strName must be non-null because each is trimmed.
        /// </summary>
        public static string Static_GetHostelList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName)
        {
            if (TypeId.Trim() != "")
            {
                // The id is left-padded to eight digits and searched for between commas inside
                // F_Path, so every type whose path contains it is matched; e.g. "42" searches for
                // ',00000042,'.
                List<T_Type> listType = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // From here on, TypeId holds the matched type ids joined by commas, for the IN
                // list below.
                TypeId = "";
                for (int i = 0; i < listType.Count; i++)
                {
                    TypeId += listType[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Removes the comma left after the last id; e.g. "5,9," becomes "5,9".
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
                catch
                { ; }
            }
            // The name filter adds a substring LIKE on F_Name, joined with " and" when a type
            // filter or another condition is already present.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Doubling single quotes keeps a name that contains an apostrophe inside the
                // string literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            //合并表格
            string tableStr = "";            
            string headStr = "<thead style='text-align:center;'><tr>";
            headStr += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // Each header click sends the column's sort key to Hostel_OrderBy; $F_NameEn is
                // replaced first because $F_Name is its prefix.
                headStr += "<th onclick=\"Hostel_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            headStr += "<th width=\"70\">操作</th>";
            headStr += "</tr></thead>";
            // rel="jbsxBox" on the table is the same value the pagination div appended at the end
            // carries.
            tableStr += "<table id=\"Hostel_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headStr + "<tbody>";
            //具体条目
            int Count = 0;
            int Count2 = 0;
            // Count, the last out value, becomes the total shown in the pager.
            List<T_Hostel> list = T_Hostel.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out Count2, out Count);
            for (int i = 0; i < list.Count; i++)
            {
                tableStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                tableStr += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                // Each cell is guarded by its label's presence in listHeadCn, which keeps cells
                // aligned with the header when a label is removed from both strings.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // The text fields that come from the edit form are HTML-encoded; the id and
                    // add date are written as plain ToString output.
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("地址") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(list[i].F_Address.ToString()));
                }
                if (listHeadCn.IndexOf("紧急联系手机") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(list[i].F_MobilePhone.ToString()));
                }
                if (listHeadCn.IndexOf("紧急联系人") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(list[i].F_Contact.ToString()));
                }
                if (listHeadCn.IndexOf("管理员") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(list[i].F_ManageUser.ToString()));
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    tableStr += "<td>$F_Item</td>".Replace("$F_Item",list[i].F_AddDate.ToString());
                }
                // Each row's edit link opens Edit in a dialog with the row's F_TypeId and F_Id;
                // the delete link calls Hostel_DelItem with the id.
                tableStr += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Hostel_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Hostel/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[宿舍楼]信息编辑\" max=\"true\" rel=\"HostelEditPage\" resizable=\"true\" drawable=\"true\" close=\"Hostel_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId",list[i].F_TypeId.ToString());

                tableStr += "</tr>";
            }
            tableStr += "</tbody></table>";
            //页码
            string PageTheme = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='Hostel_numPerPage' name='Hostel_numPerPage' onchange='Hostel_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Hostel_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Marks the matching option of the 10/20/30/50 selector as selected and blanks the
            // other three tokens.
            switch (pageSize)
            {
                case 10: PageTheme = PageTheme.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 20: PageTheme = PageTheme.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", ""); break;
                case 30: PageTheme = PageTheme.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", ""); break;
                case 50: PageTheme = PageTheme.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'"); break;
            }
            // Both $F_RowCount tokens, the visible total and the pagination's totalcount, get the
            // same number.
            tableStr += PageTheme.Replace("$F_RowCount", Count.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return tableStr;
        }

        /// <summary>
        /// Deletes by a comma-separated id list expected to end with a comma, answering "true" or
        /// "false" as text.
        /// </summary>
        public static string Static_DeleteHostelByIds(string ids)
        {
            string[] arr;
            if (ids.Length > 0)
            {
                // Drops the final character, the trailing comma, so "4,11," becomes "4,11".
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                arr = ids.Split(',');
                //循环ID删除数据
                for (int i = 0; i < arr.Length; i++)
                {
                    // Each id is parsed to int before the filter is built, so only numbers reach
                    // it. A bad entry throws and yields "false", and rows deleted earlier in the
                    // loop stay deleted. An empty ids string splits into one empty entry and also
                    // yields "false".
                    T_Hostel.Delete("F_Id=" + int.Parse(arr[i]).ToString());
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
        /// Loads the hostel named by F_Id in the query, or makes a new one with the current time
        /// for both dates, user id 1, and the F_TypeId from the query when given. It then fills the
        /// true/false, sex and type drop-downs for the view.
        /// </summary>
        public ActionResult Edit()
        {
            T_Hostel hostel = new T_Hostel();

            if ((Request.QueryString["F_Id"] != null) && (Request.QueryString["F_Id"].ToString().Trim() != ""))
            {
                hostel = T_Hostel.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

            }
            else
            {
                if ((Request.QueryString["F_TypeId"] != null) && (Request.QueryString["F_TypeId"].ToString().Trim() != ""))
                {
                    hostel.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                hostel.F_AddDate = DateTime.Now;
                hostel.F_UpdateDate = DateTime.Now;
                hostel.F_UserId = 1;
            }
            ViewData.Model = hostel;
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();
            // The type drop-down root comes from the TypeId query value, falling back to this
            // default when the value is missing or not a number.
            int type = 10146;
            try
            {
                type = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                type = 10146;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(type);
            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        public ActionResult Action_GetHostelList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> ServiceResultList = new List<string>();
            // Only sorting and paging values come from the client. strWhere is replaced by an
            // empty string, and any order outside HeadEn, with or without " desc", is replaced by
            // an empty order.
            ServiceResultList.Add(Static_GetHostelList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return Json(ServiceResultList, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult Action_DeleteHostelByIds(string ids)
        {
            List<string> ServiceResultList = new List<string>();
            // Answers with a one-element JSON array holding "true" or "false".
            ServiceResultList.Add(Static_DeleteHostelByIds(ids));
            return Json(ServiceResultList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Request validation is off here, so form fields containing markup are accepted; the list
        /// page encodes the text fields when it shows them.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Every reply uses statusCode "200" for success or "300" for refusal or error,
            // returned with a text/html content type.
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            //参数判断
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            T_Hostel hostel = new T_Hostel();
            // An Edit starts from the stored record, and every bound field below then overwrites
            // it from the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                hostel = T_Hostel.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            //绑定表单
            try
            {
                if (Request.Form["F_Name"].Trim() == "")
                {
                    answerInfo.message = "名称不能为空！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                // The fixed phone and mobile numbers are optional. Each is checked by PageValidate
                // only when non-blank, and a bad value stops the save with a message.
                if (Request.Form["F_Phone"].Trim() != "")
                {
                    if (!MelteLio.Common.Utils.PageValidate.IsTel(Request.Form["F_Phone"].Trim()))
                    {
                        answerInfo.message = "固定电话格式输入有误，请确认后重新输入！参照格式：010-00000000。";
                        answerInfo.statusCode = "300";
                        return Json(answerInfo, "text/html");
                    }
                }
                if (Request.Form["F_MobilePhone"].Trim() != "")
                {
                    if (!MelteLio.Common.Utils.PageValidate.IsMobile(Request.Form["F_MobilePhone"].Trim()))
                    {
                        answerInfo.message = "手机号码格式输入有误，请确认后重新输入！";
                        answerInfo.statusCode = "300";
                        return Json(answerInfo, "text/html");
                    }
                }
                // F_Id comes from the form for Add as well as Edit, so the form must always post
                // it. A missing or non-numeric value throws and is answered with the exception
                // text, as are missing fields and bad dates below.
                hostel.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                hostel.F_Name = Request.Form["F_Name"].ToString();
                hostel.F_Img = Request.Form["F_Img"].ToString();
                hostel.F_Address = Request.Form["F_Address"].ToString();
                hostel.F_Phone = Request.Form["F_Phone"].ToString();
                hostel.F_MobilePhone = Request.Form["F_MobilePhone"].ToString();
                hostel.F_Contact = Request.Form["F_Contact"].ToString();
                hostel.F_ManageUser = Request.Form["F_ManageUser"].ToString();
                hostel.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                hostel.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                hostel.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                hostel.F_Info = Request.Form["F_Info"].ToString();
                hostel.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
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
                    // After Save, the record's F_Id is appended to the success message after '|';
                    // e.g. "...|42".
                    T_Hostel.Save(hostel);
                    if (hostel != null)
                    {
                        answerInfo.message = "添加成功|" + hostel.F_Id.ToString();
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
                    // Writes the loaded and rebound record back.
                    T_Hostel.Update(hostel);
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
