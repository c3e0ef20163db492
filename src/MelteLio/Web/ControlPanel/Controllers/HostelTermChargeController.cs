/*
 * Serves the admin screens for per-term dormitory charge records: the filter page, an AJAX list
 * endpoint, deletion by id list, and an edit form with its save action.
 * Action_GetHostelTermChargeList checks the client's sort clause with GetListOrder. It then calls
 * Static_GetHostelTermChargeList, which builds a WHERE clause from the filter values, reads one
 * page of records and returns the table and pager as one HTML string inside a one-element JSON
 * array. The static Head and HeadEn arrays are shared state: they drive the header cells, the
 * column names that sort clicks send back, and the whitelist GetListOrder accepts. Action_Edit_Add
 * validates the posted form and refuses a second record for the same year, term, building, room
 * and bed before it saves or updates.
 */
using System;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Web;


using XCode;

using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class HostelTermChargeController : Controller
    {
        /// <summary>
        /// The two '#'-separated lists are paired by position: the n-th Chinese caption labels the
        /// n-th column name, and both hold 11 entries. A new column needs an entry at the same
        /// position in both lists and a matching cell block in the row loop.
        /// </summary>
        public static string listHeadCn = "序号#年份#学期#宿舍楼#宿舍#住宿人#费用金额#是否全部缴交#已交金额#添加日期#更新日期";
        public static string listHeadEn = "F_Id#F_HostelYearId#F_TermId#F_HostelId#F_HostelRoomId#F_HostelRoomBedId#F_Num#F_IsCharge#F_ChargeNum#F_AddDate#F_UpdateDate";
        /// <summary>
        /// Split once when the type initialises; header rendering and GetListOrder both read these
        /// arrays afterwards.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// A filter is off when its value is "" (TypeId, strName) or "0" (the id filters and
        /// strIsCharge). Any other id value must parse as an int, or int.Parse throws out of this
        /// method. Each clause is prefixed with " and" only when strWhere already holds text. For
        /// example, year "3" and term "2" give " F_HostelYearId=3  and F_TermId=2 ".
        /// </summary>
        public static string Static_GetHostelTermChargeList(string strWhere,string  strOrder,int pageSize,int currentPage, string TypeId, string strName, string strHostelYearId, string strTermId, string strHostelId, string strHostelRoomId, string strHostelRoomBedId, string strIsCharge){
            #region getwhere
            if (TypeId.Trim() != "")
            {
                // The type id is zero-padded to 8 digits, so "154" becomes "00000154". It is then
                // matched as ",00000154," inside F_Path, which selects every type whose path
                // contains it.
                List<T_Type> ListTypeTemp = MelteLio.Entities.T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                // Collects the matched ids as "12,15,20," and the next step drops the trailing
                // comma.
                for (int i = 0; i < ListTypeTemp.Count; i++)
                {
                    TypeId += ListTypeTemp[i].F_Id.ToString() + ",";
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
                catch
                {
                }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strHostelYearId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Parsing and re-printing the id puts only an integer into the SQL text, so " 07 "
                // becomes "7". The other id filters below work the same way.
                strWhere += " F_HostelYearId=" + int.Parse(strHostelYearId.Trim()).ToString() + " ";
            }
            if (strTermId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_TermId=" + int.Parse(strTermId.Trim()).ToString() + " ";
            }
            if (strHostelId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_HostelId=" + int.Parse(strHostelId.Trim()).ToString() + " ";
            }
            if (strHostelRoomId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_HostelRoomId=" + int.Parse(strHostelRoomId.Trim()).ToString() + " ";
            }
            if (strHostelRoomBedId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_HostelRoomBedId=" + int.Parse(strHostelRoomBedId.Trim()).ToString() + " ";
            }
            // Here "0" means no filter, so a real filter value must be "true" or "false"
            // (bool.Parse ignores case). These map to 1 and 0, so "false" filters on F_IsCharge=0.
            if (strIsCharge.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                if (bool.Parse(strIsCharge.Trim()) == true)
                {
                    strIsCharge = "1";
                }
                else
                {
                    strIsCharge = "0";
                }
                strWhere += " F_IsCharge=" + strIsCharge + " ";
            }
            #endregion

            string resultString = "";
            // The header has a checkbox column first, then one cell per Head entry, then the
            // operations column.
            string headString = "<thead style='text-align:center;'><tr>";
            headString += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", because the shorter marker is a
                // prefix of the longer one. In the other order, "$F_NameEn" would become the
                // caption followed by "En". Each click sends the matching HeadEn name to
                // HostelTermCharge_OrderBy.
                headString += "<th onclick=\"HostelTermCharge_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            headString += "<th width=\"70\">操作</th>";
            headString += "</tr></thead>";

            resultString += "<table id=\"HostelTermCharge_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headString + "<tbody>";

            int rowCount = 0;
            int currentPageIndex = 0;
            // rowCount receives the total number of matching rows, which the pager shows.
            // currentPageIndex is filled but not read after this call.
            List<T_HostelTermCharge> ListTemp = T_HostelTermCharge.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out currentPageIndex, out rowCount);
            for (int i = 0; i < ListTemp.Count; i++)
            {
                resultString += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                resultString += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", ListTemp[i].F_Id.ToString());
                // Each check is a substring test on listHeadCn, so removing a caption drops its
                // cell only if no other caption contains that text. For example, "宿舍" still
                // matches inside "宿舍楼". The cells are emitted in Head order so they line up with
                // the header.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", ListTemp[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("年份") >= 0)
                {
                    // Names of related records are HTML-encoded; numbers and dates are written as
                    // plain ToString output.
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(ListTemp[i].T_HostelYear.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("学期") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(ListTemp[i].T_Term.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("宿舍楼") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(ListTemp[i].T_Hostel.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("宿舍") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(ListTemp[i].T_HostelRoom.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("住宿人") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(ListTemp[i].T_HostelRoomBed.T_Student.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("费用金额") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", ListTemp[i].F_Num.ToString());
                }
                if (listHeadCn.IndexOf("是否全部缴交") >= 0)
                {
                    // F_IsCharge is compared as the lowercase string "true": a match shows the
                    // tick icon, anything else shows the cross icon.
                    resultString += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",ListTemp[i].F_IsCharge.ToString().ToLower()=="true"?"<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("已交金额") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", ListTemp[i].F_ChargeNum.ToString());
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", ListTemp[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    resultString += "<td>$F_Item</td>".Replace("$F_Item", ListTemp[i].F_UpdateDate.ToString());
                }
                // String.Replace replaces every occurrence, so both the delete call and the edit
                // link get this record's F_Id. The edit link opens /HostelTermCharge/Edit in a
                // dialog and passes F_TypeId and F_Id.
                resultString += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"HostelTermCharge_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/HostelTermCharge/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[宿舍学期收费]信息编辑\" max=\"true\" rel=\"HostelTermChargeEditPage\" resizable=\"true\" drawable=\"true\" close=\"HostelTermCharge_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", ListTemp[i].F_Id.ToString()).Replace("$F_TypeId", ListTemp[i].F_TypeId.ToString());
                resultString += "</tr>";
            }

            resultString += "</tbody></table>";


            // Pager template: a page-size select, the total row count, and a pagination div whose
            // attributes carry the total, the page size and the current page.
            string resultString3 = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='HostelTermCharge_numPerPage' name='HostelTermCharge_numPerPage' onchange='HostelTermCharge_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='HostelTermCharge_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only 10, 20, 30 and 50 mark an option as selected. For any other size the $IsSelect
            // markers are left in the markup as they are.
            switch (pageSize)
            {
                case 10:
                    resultString3 = resultString3.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    resultString3 = resultString3.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    resultString3 = resultString3.Replace("$IsSelect10", "").Replace("$IsSelect20","").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    resultString3 = resultString3.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // currentPage is echoed as the caller sent it, not the page index returned by the
            // paging call.
            resultString += resultString3.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize",pageSize.ToString()).Replace("$F_CurrentPage",currentPage.ToString());
            return resultString;
        }

        /// <summary>
        /// Expects a comma list with a trailing separator, such as "4,9,", because the last
        /// character is always dropped to give "4,9". Each piece must parse as an int. If one
        /// fails, the result is "false", but deletes already run for earlier ids are not undone
        /// here. An empty string splits into one empty piece, which fails to parse, so the result
        /// is "false".
        /// </summary>
        public static string Static_DeleteHostelTermChargeByIds(string ids)
        {
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] id = ids.Split(',');
                for (int i = 0; i < id.Length; i++)
                {
                    T_HostelTermCharge.Delete("F_Id=" + int.Parse(id[i].Trim()).ToString());
                }
                return "true";
            }
            catch
            {
                return "false";
            }
        }

        /// <summary>
        /// With an F_Id in the query, loads that record and fills the room and bed lists for its
        /// building and room, so the cascading selects can show its current choices. Without one,
        /// it prepares a new record: F_TypeId from the query, both dates set to now, and the user
        /// from Session["UserId"], which must hold a number. The room and bed lists then start
        /// empty.
        /// </summary>
        public ActionResult Edit()
        {
            T_HostelTermCharge Item = new T_HostelTermCharge();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                Item = MelteLio.Entities.T_HostelTermCharge.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

                ViewData["DroupInfo_HostelRoom"] = MelteLio.Entities.T_HostelRoom.GetItemListByHostelId(Item.F_HostelId);
                ViewData["DroupInfo_HostelRoomBed"] = MelteLio.Entities.T_HostelRoomBed.GetItemListByHostelRoomId(Item.F_HostelRoomId);
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    Item.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                Item.F_AddDate = DateTime.Now;
                

                Item.F_UpdateDate = DateTime.Now;
                

                Item.F_UserId = int.Parse(Session["UserId"].ToString());
                ViewData["DroupInfo_HostelRoom"] = DroupInfo.Get_Null();
                ViewData["DroupInfo_HostelRoomBed"] = DroupInfo.Get_Null();
            }
            ViewData.Model = Item;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_HostelYear"] = T_HostelYear.GetItemListMore();
            ViewData["DroupInfo_Term"] = T_Term.GetItemList("");
            ViewData["DroupInfo_Hostel"] = T_Hostel.GetItemListMore();

            // The TypeId query value falls back to this default when it is missing or not an int.
            // The catch also covers a missing key, because calling ToString on null throws.
            int typeid=10154;
            try{
                typeid = int.Parse(Request.QueryString["TypeId"].ToString());
            }catch
            {
                typeid = 10154;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeid);
            return View();

        }



        /// <summary>
        /// Fills the sources for the filter bar's drop-downs. The room and bed lists start with
        /// only a placeholder entry.
        /// </summary>
        public ActionResult List()
        {

            ViewData["DroupInfo_Term"] = MelteLio.Entities.T_Term.GetItemList("");
            ViewData["DroupInfo_Hostel"] = MelteLio.Entities.T_Hostel.GetItemListMore();
            ViewData["DroupInfo_HostelRoom"] = DroupInfo.Get_NullUserInfo("请选择宿舍");
            ViewData["DroupInfo_HostelRoomBed"] = DroupInfo.Get_NullUserInfo("请选住宿人");
            ViewData["DroupInfo_HostelYear"] = MelteLio.Entities.T_HostelYear.GetItemListMore();
            ViewData["DroupInfo_IsIn"] = DroupInfo.Get_TrueFalseMoreUserInfo("是否缴交");
            return View();
        }


        /// <summary>
        /// The client's strWhere is ignored: an empty string is passed, so only the named filter
        /// values build the WHERE clause. The sort text is passed through GetListOrder before use.
        /// </summary>
        public ActionResult Action_GetHostelTermChargeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strHostelYearId, string strTermId, string strHostelId, string strHostelRoomId, string strHostelRoomBedId, string strIsCharge)
        {
            List<string> result = new List<string>();
            result.Add(Static_GetHostelTermChargeList("", GetListOrder(strOrder), pageSize, currentPage, TypeId, strName, strHostelYearId, strTermId, strHostelId, strHostelRoomId, strHostelRoomBedId, strIsCharge));
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Splits the sort text on commas, then each part on spaces and tabs, and skips empty
        /// parts. The first word must be one of the HeadEn names, optionally followed by asc or
        /// desc in any case. Any other part makes the whole result "", which means no ordering. For
        /// example, "F_Num   DESC, F_Id" gives "F_Num DESC,F_Id", while "F_Name asc" gives "",
        /// because F_Name is not in HeadEn. A null input also gives "".
        /// </summary>
        private static string GetListOrder(string strOrder)
        {
            if (strOrder == null)
            {
                return "";
            }
            List<string> items = new List<string>();
            foreach (string part in strOrder.Split(','))
            {
                string[] words = part.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                if (words.Length > 2 || Array.IndexOf(HeadEn, words[0]) < 0)
                {
                    return "";
                }
                if (words.Length == 2 && !words[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !words[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                {
                    return "";
                }
                items.Add(string.Join(" ", words));
            }
            return string.Join(",", items.ToArray());
        }
        /// <summary>
        /// Accepts POST only and wraps the "true" or "false" from the static delete in a
        /// one-element JSON array.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteHostelTermChargeByIds(string ids)
        {
            List<string> result = new List<string>();
            result.Add(Static_DeleteHostelTermChargeByIds(ids));
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation, so form values that contain
        /// markup are not rejected before this action runs.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo tmpInfo = new T_AnswerInfo();
            // Every reply is a T_AnswerInfo sent as JSON with content type text/html. statusCode
            // "200" means success and "300" means failure, with the reason in message.
            if (Request.Form["Action"] == null)
            {
                tmpInfo.message = "添加失败，未传入执行参数！";
                tmpInfo.statusCode = "300";
                return Json(tmpInfo, "text/html");
            }
            T_HostelTermCharge result = new T_HostelTermCharge();
            // For Edit, the stored record is loaded first, so any entity fields not assigned below
            // keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
		        result = MelteLio.Entities.T_HostelTermCharge.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // "0" is the value of an unchosen drop-down. A field missing from the form makes
                // ToString throw on null; the catch below reports that with the exception text.
                if (Request.Form["F_HostelYearId"].ToString().Trim() == "0")
                {
                    tmpInfo.message = "请先选择年份！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (Request.Form["F_TermId"].ToString().Trim() == "0")
                {
                    tmpInfo.message = "请先选择学期！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (Request.Form["F_HostelId"].ToString().Trim() == "0")
                {
                    tmpInfo.message = "请先选择宿舍楼！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (Request.Form["F_HostelRoomId"].ToString().Trim() == "0")
                {
                    tmpInfo.message = "请先选择宿舍！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (Request.Form["F_HostelRoomBedId"].ToString().Trim() == "0")
                {
                    tmpInfo.message = "请先选择入住人！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                // Both amounts must be non-empty, pass PageValidate.IsDecimal and be at least
                // zero. A value such as "-5" passes the decimal check and is then rejected by the
                // next test.
                if (Request.Form["F_Num"].ToString().Trim()=="")
                {
                    tmpInfo.message = "请填写须交金额！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (Request.Form["F_ChargeNum"].ToString().Trim() == "")
                {
                    tmpInfo.message = "请填写已交金额！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (PageValidate.IsDecimal(Request.Form["F_Num"].Trim()) == false)
                {
                    tmpInfo.message = "须交金额必须为数字，请确认后重新输入！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (decimal.Parse(Request.Form["F_Num"].Trim()) < 0)
                {
                    tmpInfo.message = "须交金额不能小俞0！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (PageValidate.IsDecimal(Request.Form["F_ChargeNum"].Trim()) == false)
                {
                    tmpInfo.message = "年份数值必须为数字，请确认后重新输入！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                if (decimal.Parse(Request.Form["F_ChargeNum"].Trim()) < 0)
                {
                    tmpInfo.message = "年份数值不能小俞0！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                // F_Id is parsed for Add as well, so the form must always carry a numeric F_Id.
                // F_IsCharge must be "true" or "false", and the two dates must parse with
                // DateTime.Parse under the server's current culture.
                result.F_Id=int.Parse(Request.Form["F_Id"].ToString());
                result.F_HostelYearId = int.Parse(Request.Form["F_HostelYearId"].ToString());
                result.F_TermId = int.Parse(Request.Form["F_TermId"].ToString());
                result.F_HostelId = int.Parse(Request.Form["F_HostelId"].ToString());
                result.F_HostelRoomId = int.Parse(Request.Form["F_HostelRoomId"].ToString());
                result.F_HostelRoomBedId = int.Parse(Request.Form["F_HostelRoomBedId"].ToString());
                result.F_Num = decimal.Parse(Request.Form["F_Num"].ToString());
                result.F_IsCharge = bool.Parse(Request.Form["F_IsCharge"].ToString());
                result.F_ChargeNum = decimal.Parse(Request.Form["F_ChargeNum"].ToString());
                result.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                result.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                result.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                result.F_Name = Request.Form["F_Name"].ToString();
                result.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch(Exception ex)
            {
                tmpInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                tmpInfo.statusCode = "300";
                return Json(tmpInfo, "text/html");
            }
            // The five ids together identify one bed in one term of one year. Add refuses any
            // existing match. Edit adds F_Id<>{5}, so a record saved with its own values does not
            // count as a duplicate. Only re-printed integers are formatted into these queries.
            string findHostelTermChargeSql = "Select * From T_HostelTermCharge Where F_HostelYearId={0} and F_TermId={1} and F_HostelId={2} and F_HostelRoomId={3} and F_HostelRoomBedId={4}";
            string findHostelTermChargeSqlEdit = "Select * From T_HostelTermCharge Where F_HostelYearId={0} and F_TermId={1} and F_HostelId={2} and F_HostelRoomId={3} and F_HostelRoomBedId={4} and F_Id<>{5}";
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                   findHostelTermChargeSql=String.Format(findHostelTermChargeSql, result.F_HostelYearId.ToString(),result.F_TermId.ToString(),result.F_HostelId.ToString(),result.F_HostelRoomId.ToString(),result.F_HostelRoomBedId.ToString());
                    List<T_HostelTermCharge> findHostelTermChargeResult = T_HostelTermCharge.FindAll(findHostelTermChargeSql);
                    if (findHostelTermChargeResult.Count > 0)//已经存在
                    {
                        tmpInfo.message = "录入信息已经存在！";
                        tmpInfo.statusCode = "300";
                        return Json(tmpInfo, "text/html");
                    }

			        // The success message puts result.F_Id after a '|', so the client can split it
			        // off.
			        T_HostelTermCharge.Save(result);
			        if (result!=null)
			        {
				        tmpInfo.message = "添加成功|"+result.F_Id.ToString();
				        tmpInfo.statusCode = "200";
				        return Json(tmpInfo, "text/html");
			        }
			        else
			        {
				        tmpInfo.message = "添加失败";
				        tmpInfo.statusCode = "300";
				        return Json(tmpInfo, "text/html");
			        }
                }
                catch (Exception ex)
                {
                    tmpInfo.message = "添加失败"+ex.ToString();
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // The same key check as for Add, excluding the record being edited; only when
                // nothing else matches does the update run.
                findHostelTermChargeSqlEdit = String.Format(findHostelTermChargeSqlEdit, result.F_HostelYearId.ToString(), result.F_TermId.ToString(), result.F_HostelId.ToString(), result.F_HostelRoomId.ToString(), result.F_HostelRoomBedId.ToString(), result.F_Id.ToString());
                List<T_HostelTermCharge> findHostelTermChargeResult = T_HostelTermCharge.FindAll(findHostelTermChargeSqlEdit);
                if (findHostelTermChargeResult.Count > 0)//已经存在
                {
                    tmpInfo.message = "录入信息已经存在！";
                    tmpInfo.statusCode = "300";
                    return Json(tmpInfo, "text/html");
                }
                else
                {
                    try
                    {
                        T_HostelTermCharge.Update(result);
                        tmpInfo.message = "更新成功";
                        tmpInfo.statusCode = "200";
                        return Json(tmpInfo, "text/html");
                    }
                    catch (Exception ex)
                    {
                        tmpInfo.message = "更新失败"+ex.ToString();
                        tmpInfo.statusCode = "300";
                        return Json(tmpInfo, "text/html");
                    }
                }
            }
            else
            {	
                // Any Action value other than "Add" or "Edit" falls through to the default view.
                return View();
            }
	    }
    }
}
