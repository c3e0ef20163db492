/*
 * Serves the admin pages for dormitory charge records. The list action builds a SQL where clause
 * from its filter values, reads one page of T_HostelChargeItem rows and returns the whole table
 * with its pager as one HTML string inside a JSON array. Edit fills ViewData with dropdown sources
 * and either a stored or a fresh record. Action_Edit_Add validates the posted fields, refuses a
 * second record with the same year, month, building, room and charge type, then saves or updates.
 * Head and HeadEn are shared by the table header, the sort links and the order check, so their
 * entries must stay aligned by index.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Caching;
using MelteLio.Common;
using MelteLio.Common.Utils;
using XCode;

using MelteLio.Entities;
using MelteLio.Entities.Helper;
using MelteLio.Common.Helper;
using System.Net.Mail;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;


namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class HostelChargeItemController : Controller
    {
        #region 静态常规
        /// <summary>
        /// Both '#'-separated lists hold 11 entries in the same order. Entry i of the Chinese list
        /// is the header text, and entry i of the English list is the column name passed to
        /// HostelChargeItem_OrderBy. SafeOrder accepts only those English names, so adding a column
        /// means adding it at the same position in both strings.
        /// </summary>
        public static string listHeadCn = "序号#年份#月份#宿舍楼#宿舍#费用类型#需交金额#是否全部缴交#已交金额#添加日期#更新日期";
        public static string listHeadEn = "F_Id#F_HostelYearId#F_Month#F_HostelId#F_HostelRoomId#F_HostelChargeTypeId#F_Num#F_IsCharge#F_ChargeNum#F_AddDate#F_UpdateDate";
        /// <summary>
        /// These are split once, when the type is initialised, and are then read by every list
        /// request and by SafeOrder.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        //获取T_HostelChargeItem表列表
        public static String Static_GetHostelChargeItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strHostelYearId, string strMonth, string strHostelId, string strHostelRoomId, string strHostelChargeTypeId, string strIsCharge)
        {
            #region 页面筛选
            // The type filter looks up T_Type rows whose F_Path contains the id padded to 8 digits
            // between commas. For example, "10153" becomes ",00010153,", so every type whose path
            // passes through that node matches. It then limits rows to "F_TypeId in(...)" over all
            // of their ids.
            if (TypeId.Trim() != "")
            {
                List<T_Type> listT_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*");
                TypeId = "";
                for (int i = 0; i < listT_Type.Count; i++)
                {
                    TypeId += listT_Type[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma left by the loop, so "3,7," becomes "3,7".
                if (TypeId.Length > 0)
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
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

            // Each filter appends " and" only when strWhere already holds a condition, so the
            // first condition has no leading "and". An empty name and the value "0" in the other
            // filters both mean "no filter".
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Doubling single quotes keeps a quote typed in the name inside the SQL string
                // literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // The id filters go through int.Parse before being joined into the clause. A value
            // that is not numeric throws FormatException out of this method instead of reaching
            // the SQL.
            if (strHostelYearId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_HostelYearId=" + int.Parse(strHostelYearId.Trim()) + " ";
            }
            if (strMonth.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Month=" + int.Parse(strMonth.Trim()) + " ";
            }
            if (strHostelId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_HostelId=" + int.Parse(strHostelId.Trim()) + " ";
            }
            if (strHostelRoomId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_HostelRoomId=" + int.Parse(strHostelRoomId.Trim()) + " ";
            }
            if (strHostelChargeTypeId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_HostelChargeTypeId=" + int.Parse(strHostelChargeTypeId.Trim()) + " ";
            }
            // "0" means no filter. Any other value must parse with Boolean.Parse ("true" or
            // "false", in any case) and is written to the clause as 1 or 0. For example, "False"
            // gives F_IsCharge=0.
            if (strIsCharge.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                if (Boolean.Parse(strIsCharge.Trim()))
                    strIsCharge = "1";
                else
                    strIsCharge = "0";
                strWhere += " F_IsCharge=" + strIsCharge + " ";
            }
            #endregion

            String strFTable = "";
            //头部
            String strFTableHead = "<thead style='text-align:center;'><tr>";
            //添加全选按钮
            strFTableHead = strFTableHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            // One sortable header cell per column. "$F_NameEn" is replaced before "$F_Name"
            // because the shorter token is a prefix of the longer one. Reversing the order would
            // turn "$F_NameEn" into the Chinese name followed by "En".
            for (int i = 0; i < Head.Length; i++)
            {
                strFTableHead = strFTableHead + "<th onclick=\"HostelChargeItem_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strFTableHead = strFTableHead + "<th width=\"70\">操作</th>";
            strFTableHead = strFTableHead + "</tr></thead>";

            strFTable += "<table id=\"HostelChargeItem_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strFTableHead + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;
            // FindAllByPage returns only the rows of the requested page and reports the total row
            // count through rowCount, which the pager below shows.
            var list = T_HostelChargeItem.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            for (int i = 0; i < list.Count; i++)
            {
                strFTable += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                strFTable += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                // Each test searches the header string, so a cell is emitted while its header word
                // is present. The cells must follow the header order. "宿舍" is also found inside
                // "宿舍楼", so removing only the room header would still emit the room cell.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("年份") >= 0)
                {
                    // Text taken from the related year, building, room and charge-type records is
                    // HTML-encoded. Ids, numbers and dates are written as they are.
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", System.Web.HttpUtility.HtmlEncode(list[i].T_HostelYear.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("月份") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_Month.ToString());
                }
                if (listHeadCn.IndexOf("宿舍楼") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", System.Web.HttpUtility.HtmlEncode(list[i].T_Hostel.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("宿舍") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", System.Web.HttpUtility.HtmlEncode(list[i].T_HostelRoom.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("费用类型") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", System.Web.HttpUtility.HtmlEncode(list[i].T_HostelChargeType.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("需交金额") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_Num.ToString());
                }
                if (listHeadCn.IndexOf("是否全部缴交") >= 0)
                {
                    // Shows a tick image when the flag's text in lower case is "true", and a cross
                    // image in every other case.
                    strFTable += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", (list[i].F_IsCharge.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
                }
                if (listHeadCn.IndexOf("已交金额") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_ChargeNum.ToString());
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    strFTable += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate.ToString());
                }
                // The action cell holds a delete link that calls HostelChargeItem_DelItem with the
                // row id, and an edit link that opens Edit in a dialog. Edit decides between
                // loading and creating a record by the F_Id it receives, not by the Action value
                // in the link.
                strFTable += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"HostelChargeItem_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/HostelChargeItem/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[宿舍日常收费]信息编辑\" max=\"true\" rel=\"HostelChargeItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"HostelChargeItem_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                strFTable += "</tr>";
            }
            strFTable += "</tbody></table>";

            // The pager template carries $IsSelect tokens for the page-size options and $F_ tokens
            // for the counts. Both sets are filled in below.
            String strFPage = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='HostelChargeItem_numPerPage' name='HostelChargeItem_numPerPage' onchange='HostelChargeItem_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='HostelChargeItem_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the page-size option equal to pageSize as selected and clears the other three
            // tokens.
            switch (pageSize)
            {
                case 10:
                    strFPage = strFPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strFPage = strFPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strFPage = strFPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strFPage = strFPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // String.Replace substitutes every occurrence, so both places that use $F_RowCount get
            // the total.
            strFTable += strFPage.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strFTable;
        }

        //删除T_HostelChargeItem表列表
        public static String Static_DeleteHostelChargeItemByIds(string ids)
        {
            // Removes the last character because the caller is expected to send a trailing comma,
            // so "4,9," becomes "4,9".
            if (ids.Length > 0)
                ids = ids.Substring(0, ids.Length - 1);
            // Any id that fails to parse, including the empty string left by empty input, ends the
            // loop and returns "false". Rows deleted before that point stay deleted.
            try
            {
                string[] arr_Ids = ids.Split(',');
                for (int i = 0; i < arr_Ids.Length; i++)
                {
                    // Each id is parsed to an int before it is joined into the delete condition,
                    // so only a number reaches the clause.
                    T_HostelChargeItem.Delete("F_Id=" + int.Parse(arr_Ids[i]));
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion

        #region 添加/编辑
        //编辑页面
        public ActionResult Edit()
        {
            //动态对象表
            T_HostelChargeItem obj = new T_HostelChargeItem();
            // With a non-empty F_Id, the stored record is loaded and the room dropdown is filled
            // from that record's building. Otherwise a new record is prepared with the type from
            // the query, the current time as both dates, and the user from Session["UserId"]. A
            // missing session value throws there.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                obj = T_HostelChargeItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

                ViewData["DroupInfo_HostelRoom"] = T_HostelRoom.GetItemListByHostelId(obj.F_HostelId);
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    obj.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                obj.F_AddDate = DateTime.Now;
                obj.F_UpdateDate = DateTime.Now;
                obj.F_UserId = int.Parse(Session["UserId"].ToString());

                
                // A new record has no building yet, so the room dropdown starts from
                // DroupInfo.Get_Null().
                ViewData["DroupInfo_HostelRoom"] = DroupInfo.Get_Null();
            }
            ViewData.Model = obj;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["DroupInfo_YearMonth"] = DroupInfo.Get_YearMonth();
            ViewData["DroupInfo_HostelYear"] = T_HostelYear.GetItemListMore();
            ViewData["DroupInfo_Hostel"] = T_Hostel.GetItemListMore();
            ViewData["DroupInfo_HostelChargeType"] = T_HostelChargeType.GetItemListMore();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            int TypeId = 10153;//宿舍日常收费ID；
            // A TypeId that is missing from the query or not numeric throws here. The catch then
            // falls back to the default above before the type dropdown is built.
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10153;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }

        #region 异步页面
        public ActionResult HostelChargeItemListView()
        {
            return View();
        }

        /// <summary>
        /// The strWhere argument is ignored and "" is passed instead, so only the named filters
        /// shape the where clause. The order text is first reduced by SafeOrder, and the HTML is
        /// returned as the single element of a JSON array.
        /// </summary>
        public ActionResult Action_GetHostelChargeItemList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strHostelYearId, string strMonth, string strHostelId, string strHostelRoomId, string strHostelChargeTypeId, string strIsCharge)
        {
            //定义返回值
            List<String> returnValue = new List<string>();
            returnValue.Add(Static_GetHostelChargeItemList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strHostelYearId, strMonth, strHostelId, strHostelRoomId, strHostelChargeTypeId, strIsCharge));
            return Json(returnValue, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Keeps the order text only when it is a single column name found exactly, with matching
        /// case, in HeadEn, optionally followed by "asc" or "desc" in any case; anything else
        /// yields "". For example, "F_Month DESC" is returned unchanged, while "f_month", "F_Month
        /// up" and "F_Month asc, F_Id" (three parts) all yield "". Null is treated as empty.
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            string[] parts = (strOrder ?? "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2 || Array.IndexOf(HeadEn, parts[0]) < 0)
                return "";
            if (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                return "";
            return parts[0] + (parts.Length == 2 ? " " + parts[1] : "");
        }

        /// <summary>
        /// Returns the "true" or "false" result of the delete as the single element of a JSON
        /// array.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteHostelChargeItemByIds(string ids)
        {
            List<String> returnValue = new List<string>();
            returnValue.Add(Static_DeleteHostelChargeItemByIds(ids));
            return Json(returnValue, JsonRequestBehavior.AllowGet);
        }
        #endregion

        //执行添加
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            //返回信息
            T_AnswerInfo msg = new T_AnswerInfo();

            // Without an Action field nothing is read. "Add" and "Edit" are the two values handled
            // further down.
            if (Request.Form["Action"] == null)
            {
                msg.message = "添加失败，未传入执行参数！";
                msg.statusCode = "300";
                return Json(msg, "text/html");
            }

            //返回值
            T_HostelChargeItem objForDave = new T_HostelChargeItem();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit loads the stored row before the try block, so a missing or non-numeric F_Id
                // throws here instead of producing a 300 message.
                objForDave = T_HostelChargeItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            //为对象赋值
            try
            {
                //验证基本信息
                if (Request.Form["F_HostelYearId"].ToString().Trim() == "0")
                {
                    // The checks run in order and the first failure returns. A dropdown value of
                    // "0" means nothing was chosen. statusCode "300" marks a failure and "200" a
                    // success, and each reply is sent as JSON with a text/html content type.
                    msg.message = "请选择年份！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                if (Request.Form["F_Month"].ToString().Trim() == "0")
                {
                    msg.message = "请选择月份！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                if (Request.Form["F_HostelId"].ToString().Trim() == "0")
                {
                    msg.message = "请选择宿舍楼！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                if (Request.Form["F_HostelRoomId"].ToString().Trim() == "0")
                {
                    msg.message = "请选择宿舍！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                if (Request.Form["F_HostelChargeTypeId"].ToString().Trim() == "0")
                {
                    msg.message = "请选择费用类型！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                if (Request.Form["F_Num"].ToString().Trim() == "")
                {
                    msg.message = "请填写须交金额！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                if (Request.Form["F_ChargeNum"].ToString().Trim() == "")
                {
                    msg.message = "请填写已交金额！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                // Each amount must pass PageValidate.IsDecimal and then must not be negative. Zero
                // is accepted.
                if (!Common.Utils.PageValidate.IsDecimal(Request.Form["F_Num"].Trim()))
                {
                    msg.message = "须交金额必须为数字，请确认后重新输入！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }
                if (decimal.Parse(Request.Form["F_Num"].Trim()) < 0)
                {
                    msg.message = "须交金额不能小俞0！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }
                if (!Common.Utils.PageValidate.IsDecimal(Request.Form["F_ChargeNum"].Trim()))
                {
                    msg.message = "年份数值必须为数字，请确认后重新输入！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }
                if (decimal.Parse(Request.Form["F_ChargeNum"].Trim()) < 0)
                {
                    msg.message = "年份数值不能小俞0！";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }

                //处理对象
                objForDave.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                // Every field is parsed from the form, and F_Id is required even for Add. A parse
                // failure, such as F_IsCharge not being "true" or "false" or a date that cannot be
                // read, lands in the catch below.
                objForDave.F_HostelYearId = int.Parse(Request.Form["F_HostelYearId"].ToString());
                objForDave.F_Month = int.Parse(Request.Form["F_Month"].ToString());
                objForDave.F_HostelId = int.Parse(Request.Form["F_HostelId"].ToString());
                objForDave.F_HostelRoomId = int.Parse(Request.Form["F_HostelRoomId"].ToString());
                objForDave.F_HostelChargeTypeId = int.Parse(Request.Form["F_HostelChargeTypeId"].ToString());
                objForDave.F_Num = decimal.Parse(Request.Form["F_Num"].ToString());
                objForDave.F_IsCharge = Boolean.Parse(Request.Form["F_IsCharge"].ToString());
                objForDave.F_ChargeNum = decimal.Parse(Request.Form["F_ChargeNum"].ToString());
                objForDave.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                objForDave.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                objForDave.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());

                objForDave.F_Name = Request.Form["F_Name"].ToString();
                objForDave.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());

            }
            catch (Exception ext)
            {
                // The reply includes the exception's full text after the fixed message.
                msg.message = "配置失败，系统遇到未知错误，请联系管理员！" + ext.ToString();
                msg.statusCode = "300";
                return Json(msg, "text/html");
            }

            // A record is unique by year, month, building, room and charge type. The Edit query
            // also excludes the record's own F_Id so it does not match itself. All the substituted
            // values are ints, so the statement holds only numbers.
            String strWhere_Year_Month_Type_Id = "Select * From T_HostelChargeItem Where F_HostelYearId={0} and F_Month={1} and F_HostelId={2} and F_HostelRoomId={3} and F_HostelChargeTypeId={4}";
            String strWhere_Year_Month_Type_Id_For_Edit = "Select * From T_HostelChargeItem Where F_HostelYearId={0} and F_Month={1} and F_HostelId={2} and F_HostelRoomId={3} and F_HostelChargeTypeId={4} and F_Id<>{5}";
            //按情况处理
            if (Request.Form["Action"].ToString() == "Add")
            {
                strWhere_Year_Month_Type_Id = string.Format(strWhere_Year_Month_Type_Id, objForDave.F_HostelYearId.ToString(), objForDave.F_Month.ToString(), objForDave.F_HostelId.ToString(), objForDave.F_HostelRoomId.ToString(), objForDave.F_HostelChargeTypeId.ToString());
                //执行重复查询
                List<T_HostelChargeItem> listForCount = T_HostelChargeItem.FindAll(strWhere_Year_Month_Type_Id);
                // Any existing row with the same five keys blocks the add.
                if (listForCount.Count > 0)
                {
                    msg.message = "编辑信息已经存在，请确认后再录入。";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }
                else
                {
                    try
                    {
                        T_HostelChargeItem.Save(objForDave);
                        if (objForDave != null)
                        {
                            // After Save, the reply carries the record's F_Id after a '|'
                            // separator, for example "添加成功|42".
                            msg.message = "添加成功|" + objForDave.F_Id.ToString();
                            msg.statusCode = "200";
                            return Json(msg, "text/html");
                        }
                        else
                        {
                            msg.message = "添加失败";
                            msg.statusCode = "300";
                            return Json(msg, "text/html");
                        }
                    }
                    catch (Exception ext)
                    {
                        msg.message = "添加失败" + ext.ToString();
                        msg.statusCode = "300";
                        return Json(msg, "text/html");
                    }
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                strWhere_Year_Month_Type_Id_For_Edit = string.Format(strWhere_Year_Month_Type_Id_For_Edit, objForDave.F_HostelYearId.ToString(), objForDave.F_Month.ToString(), objForDave.F_HostelId.ToString(), objForDave.F_HostelRoomId.ToString(), objForDave.F_HostelChargeTypeId.ToString(), objForDave.F_Id.ToString());
                //执行重复查询
                List<T_HostelChargeItem> listForCount = T_HostelChargeItem.FindAll(strWhere_Year_Month_Type_Id_For_Edit);
                // Any other row with the same five keys blocks the update.
                if (listForCount.Count > 0)
                {
                    msg.message = "编辑信息已经存在，请确认后再录入。";
                    msg.statusCode = "300";
                    return Json(msg, "text/html");
                }
                else
                {
                    try
                    {
                        T_HostelChargeItem.Update(objForDave);
                        msg.message = "更新成功";
                        msg.statusCode = "200";
                        return Json(msg, "text/html");
                    }
                    catch (Exception ext)
                    {
                        msg.message = "更新失败" + ext.ToString();
                        msg.statusCode = "300";
                        return Json(msg, "text/html");
                    }
                }
            }

            // This line is reached only when Action is neither "Add" nor "Edit", after the fields
            // have been validated.
            return View();
        }
        #endregion

        #region 列表
        /// <summary>
        /// Fills the filter dropdowns for the list page. The room dropdown starts with only the
        /// placeholder from Get_NullUserInfo, because rooms depend on the chosen building.
        /// </summary>
        public ActionResult List()
        {
            ViewData["DroupInfo_HostelYear"] = T_HostelYear.GetItemListMore();
            ViewData["DroupInfo_Month"] = DroupInfo.Get_YearMonth();
            ViewData["DroupInfo_ChargeType"] = T_HostelChargeType.GetItemListMore();
            ViewData["DroupInfo_IsIn"] = DroupInfo.Get_TrueFalseMoreUserInfo("是否缴交");
            ViewData["DroupInfo_Hostel"] = T_Hostel.GetItemListMore();
            ViewData["DroupInfo_HostelRoom"] = DroupInfo.Get_NullUserInfo("请选择宿舍");
            return View();
        }
        #endregion
    }
}
