/*
 * Serves the admin pages for dictionary (KeyValue) records: a searchable, paged list returned as
 * an HTML table inside JSON, an Excel export of the same query, detail and edit views, a save
 * endpoint for adds and edits, a soft delete, batch updates, and cache clear and reset calls. List
 * renders the page shell, and its script then calls List_Data for table rows. When List_Data gets
 * isData "false" it hands the rows to List_Excel instead. The sign prefix, basePath and the
 * parallel ListHead/ListHeadEn strings are shared by these actions and decide permission names,
 * view paths and which columns appear.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Enums;
using GemBox.ExcelLite;
using System.Drawing;

/// <summary>
/// 说明：KeyValue
/// 
/// 功能：字典管理
/// </summary>
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Controller-level authorization attribute; the actions below add their own AdminAuthorize or
    /// checkAction calls for finer permission names built from sign.
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class KeyValueBaseController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for every permission action name checked here, e.g. sign + "Edit" gives
        /// "KeyValue_Edit"; GetMouleName also derives the URL segment from it.
        /// </summary>
        public string sign = "KeyValue_";
        public string moduleMarkName = "";
        /// <summary>
        /// Folder holding the List, View, Edit and Action_Edit_Add views; every View(...) call
        /// appends a file name to this path.
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/KeyValue/";
        /// <summary>
        /// '#'-separated column titles shown in the list and written as the Excel header row;
        /// List_Data and List_Excel test this string with IndexOf to decide which cells to emit, so
        /// removing a title drops its column.
        /// </summary>
        public string ListHead = "序号#封面图#标题#系统配置#实体缓存#缓存类名称#字典项数量#状态#排序#更新日期#更新人";
        /// <summary>
        /// Field names paired by position with ListHead (11 entries each); PageUtils.TableHeader
        /// receives both arrays, so the two strings must keep the same order and count.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Logo#F_Name#F_IsSystem#F_IsSystemConfig#F_SystemConfigName#F_ItemCount#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// 功能：字典管理 获取模块名称
        /// </summary>
        /// <returns></returns>
        public string GetMouleName()
        {
            // Strips underscores from sign, so "KeyValue_" becomes "KeyValue"; the result is the
            // controller segment in the /Manage/{name}/Edit and /View links.
            return sign.Replace("_", "");
        }

        /// <summary>
        /// 功能：字典管理 列表管理
        /// </summary>
        [AdminAuthorize("List", "", true)]
        public virtual ActionResult List()
        {
            // Starts from the toolbar actions GetActions builds for this module, then appends two
            // extra buttons whose onclick handlers live in the page script.
            Dictionary<string, string> actions = GetActions("KeyValue", "[系统字典]");
            actions.Add("RemoveCacheAll", @"
                            <li>
                                <a class='edit' onclick='Item_RemoveCacheAll()'>
                                    <span>清空字典缓存</span>
                                </a>
                            </li>
");
            actions.Add("Reset", @"
                            <li>
                                <a class='edit' onclick='Item_Reset()'>
                                    <span>重置字典</span>
                                </a>
                            </li>
");
            this.ViewData["actions"] = actions;

            // Function/action string for the current user, handed to the view for client-side
            // permission checks.
            this.ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());


            // Dropdown source for the text search type; List_Data's first switch reads the chosen
            // value as strSearchType ("name", "markname", "id" or "guid").
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            // Dropdown source for the date search type; List_Data accepts "addtime" or
            // "updatedate" from it.
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // baseTypeId comes from the base controller; the page sends it back as TypeId, which
            // List_Data parses into F_TypeId.
            ViewData["TypeId"] = baseTypeId;

            return View(basePath + "List.cshtml");
        }

        /// <summary>
        /// 功能：字典管理 列表到浏览器
        /// </summary>
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // Both flags default to "true": a plain table request needs no flags, while export
            // requests send isData "false".
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            // PageUtils.PageSizeCookie decides the effective page size from the requested one
            // before any export override.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_KeyValueParams mParam = new T_KeyValueParams();
            mParam.F_AllData = true;
            // int.Parse throws on a missing or non-numeric TypeId, so the page must always post
            // one.
            mParam.F_TypeId = int.Parse(TypeId);
            mParam.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            mParam.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            // Only one text filter is set, chosen by search type; an unknown or empty type leaves
            // every text filter unset, and strName is ignored.
            switch (mParam.F_SearchType.Trim().ToLower())
            {
                case "name":
                    mParam.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    mParam.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // DefaultIsNullOrEmpty(0) gives an int here, so an id search with an empty box
                    // becomes F_Id 0.
                    mParam.F_Id =strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    mParam.F_Guid =strName.DefaultIsNullOrEmpty("");
                    break;
            }
            // Both date types set the same F_DateBegin/F_DateEnd pair; which column they filter
            // differs only through F_SearchDateType, which is passed on to GetPager. An empty or
            // unknown type leaves both dates unset.
            switch (mParam.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        // DateTime.Parse throws on a malformed date; nothing here catches it.
                        mParam.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        mParam.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        mParam.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        mParam.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            // The range is checked only when both ends are given; a single bound is passed as is.
            if (mParam.F_DateBegin != null &&mParam.F_DateEnd != null)
            {
                // Days counts whole days, so the end must be at least 24 hours after the begin: an
                // end 23 hours after the begin gives Days 0 and is rejected, as is any end before
                // the begin.
                if ((Convert.ToDateTime(mParam.F_DateEnd) - Convert.ToDateTime(mParam.F_DateBegin)).Days<=0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    // Returns null after errorInfo reports the message, so no table JSON is sent.
                    return null;
                }
            }
            
            try
            {
                mParam.F_MarkStatus = Int32.Parse(strMarkStatus);
            }
            catch
            {
                // A missing or non-integer strMarkStatus is stored as -100, and that value goes to
                // GetPager as the status filter.
                mParam.F_MarkStatus = -100;
            }
            // An export of all rows makes the single page as large as int allows, so one GetPager
            // call returns every matching row; an export of the current page keeps pageSize and
            // currentPage.
            if (isData == "false" && isAll=="true")
            {
                pageSize = Int32.MaxValue;
            }
            // Whatever strWhere the client sent is replaced with an empty string, so filtering
            // comes only from mParam.
            strWhere = "";
            // The client's sort text goes through StringExpand.SafeOrder before GetPager receives
            // it.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_KeyValuePager Get_List_Pager = T_KeyValue.GetPager(mParam, strWhere, strOrder, currentPage, pageSize);
            var models = Get_List_Pager.Data;
            // Export path: it needs the ExportAll or ExportPage permission depending on isAll, and
            // returns the .xls file in place of JSON.
            if (isData =="false")
            {
                if (isAll.ToLower()=="true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页")) { return null; }
                }
                return List_Excel(models);
            }
            string jsonstr = "";

            // Header cells come from both title and field-name arrays; the trailing true is passed
            // through to TableHeader.
            string titleinfo=PageUtils.TableHeader( ListHead.Split('#'), ListHeadEn.Split('#'),true);
            // The whole table is built as one HTML string; the table id and the layouth and rel
            // attributes are what the page script expects.
            jsonstr += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + titleinfo + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                jsonstr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell block is guarded by its title in ListHead, so cells stay in the same
                // order as the header row that TableHeader built.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    jsonstr += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    jsonstr += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    // Name and updater text are HTML-encoded because they are inserted into
                    // markup; the numeric and date cells are written as they are.
                    jsonstr += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("系统配置") >= 0)
                {
                    // The "$F_Item" placeholder is replaced with a tick or cross icon according to
                    // the bool's lower-cased text.
                    jsonstr += WebAction.GetTableTdInfo("$F_Item".Replace("$F_Item",models[i].F_IsSystem.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />") , "center", "", "", 80);
                }
                if (ListHead.IndexOf("实体缓存") >= 0)
                {
                    jsonstr += WebAction.GetTableTdInfo("$F_Item" .Replace("$F_Item",models[i].F_IsSystemConfig.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />") , "center", "", "", 80);
                }
                if (ListHead.IndexOf("缓存类名称") >= 0)
                {
                    jsonstr += WebAction.GetTableTdInfo(models[i].F_SystemConfigName.DefaultIsNullOrEmpty(""), "", "", "", 120);
                }
                if (ListHead.IndexOf("字典项数量") >= 0)
                {
                    jsonstr += WebAction.GetTableTdInfo(models[i].F_ItemCount.DefaultIsNullOrEmpty(""), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // DataDroupInfo._MarkStatusInfo turns the numeric status into the display text
                    // for the cell.
                    jsonstr += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    jsonstr += WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    string showTime = models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss");
                    jsonstr += WebAction.GetTableTdInfo(showTime, "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Reads the name through the T_UpdateUser navigation property, so each row's
                    // updater must be loaded for this line to run.
                    jsonstr += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", 80);
                }
                string action1 = "";
                string action2 = "";
                // Permission string for the current user, lower-cased; each action below is
                // matched as ",name," so "KeyValue_Edit" matches only that exact action and not,
                // say, "KeyValue_EditMore".
                string usedAction = GetUserAcitonString().ToLower();
                if (usedAction.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // Template filled by the second string.Format below: {0} id, {1} type id, {2}
                    // a double quote, {3} and {4} literal braces, {5} encoded name, {6} Guid, {7}
                    // baseTypeId, {8} module name. Braces are passed in as arguments because
                    // literal ones would break Format.
                    action1 = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/{8}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='KeyValue_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                if (usedAction.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    action2 = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/{8}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='KeyValue_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                }
                // Non-admin users lose the edit link even when their action string grants
                // KeyValue_Edit; the view link is unaffected.
                if (this.GetUser().F_IsAdmin == false)
                {
                    action1 = "";
                }

                string tdInfo = "\r\n{0}\r\n{1}\r\n{2}\r\n";
                // First pass only drops the action templates into the cell, leaving their {n}
                // placeholders for the second pass; an empty action string simply contributes
                // nothing.
                tdInfo = string.Format(tdInfo, "", action1, action2);
                // Second pass fills the placeholders, e.g. {2}{3}msg:'gogo'{4}{2} becomes
                // "{msg:'gogo'}" in quotes for the param attribute.
                tdInfo = string.Format(tdInfo, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString(), GetMouleName());
                jsonstr += WebAction.GetTableTdInfo(tdInfo , "", "", "", 160);
                jsonstr += "</tr>";
            }
            jsonstr += "</tbody></table>";
            // Appends the pager markup using the row count, current page and timing that GetPager
            // reported.
            jsonstr += PageUtils.TablePager(pageSize, Get_List_Pager.rowCount, Get_List_Pager.currentPage, Get_List_Pager.timeUse);
            List<string> returnResult = new List<string>();
            returnResult.Add(jsonstr);
            // The HTML is wrapped as the single element of a JSON array; GET is allowed because
            // the list page may request it that way.
            return Json(returnResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 功能：执行字典表的Excel导出
        /// </summary>
        public FileResult List_Excel(List<T_KeyValue> models)
        {
            // Excel header row uses the same titles, in the same order, as the HTML table.
            IList<string> rthead = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                rthead.Add(ListHead.Split('#')[i]);
            }
            string fileName = "KeyValue_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is saved to a unique temp path (a GUID in "N" form), read back into
            // memory and deleted, so nothing is left on disk after the response is built.
            string fileUrl = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            
            ExcelFile file = new ExcelFile();
            ExcelWorksheet sheet = file.Worksheets.Add("Sheet1");
            // Row 0 holds the header, so data row i goes to sheet row i + 1.
            int startRow = 1;
            if (rthead != null && rthead.Count > 0)
            {
                // Styles each header column: centred, fixed width, white text on a solid gray
                // fill.
                for (int i = 0; i < rthead.Count; i++)
                {
                    sheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    sheet.Columns[i].Width = 6000;
                    sheet.Rows[0].Height = 360;
                    sheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    sheet.Cells[0, i].Value = rthead[i];
                    sheet.Cells[0, i].Style.Font.Size = 14 * 15;
                    sheet.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    sheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            for (int i = 0; i < models.Count; i++)
            {
                sheet.Rows[i + startRow].Height = 360;
                sheet.Rows[i + startRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Column indexes are fixed positions in the header: 0 id, 1 logo, 2 name, 3 and 4
                // the two flags, 5 cache class, 6 item count, 7 status, 8 sort order, 9 update
                // date, 10 updater. A title in ListHead only switches a cell on; it does not
                // choose the column.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    sheet.Cells[i + startRow, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    sheet.Cells[i + startRow, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    sheet.Cells[i + startRow, 1].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("系统配置") >= 0)
                {
                    // Exports the flags as 是/否 text instead of the icons used in the HTML table.
                    sheet.Cells[i + startRow, 3].Value = models[i].F_IsSystem.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("实体缓存") >= 0)
                {
                    sheet.Cells[i + startRow, 4].Value = models[i].F_IsSystemConfig.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("缓存类名称") >= 0)
                {
                    sheet.Cells[i + startRow, 5].Value = models[i].F_SystemConfigName == null ? "" : models[i].F_SystemConfigName.ToString();
                }
                if (ListHead.IndexOf("字典项数量") >= 0)
                {
                    sheet.Cells[i + startRow, 6].Value = models[i].F_ItemCount.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is written as its raw number, not the display text shown in the HTML
                    // list.
                    sheet.Cells[i + startRow, 7].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    sheet.Cells[i + startRow, 8].Value = models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    sheet.Cells[i + startRow, 9].Value = models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    sheet.Cells[i + startRow, 10].Value = models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    sheet.Cells[i + startRow, 11].Value = models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    sheet.Cells[i + startRow, 12].Value = models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    sheet.Cells[i + startRow, 9].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Writes the updater's id, where the HTML list shows the updater's name.
                    sheet.Cells[i + startRow, 10].Value = models[i].F_UpdateUserId.ToString();
                }
            }
            file.SaveXls(fileUrl);
            byte[] fileData = System.IO.File.ReadAllBytes(fileUrl);
            System.IO.File.Delete(fileUrl);
            // Returned with the ms-excel content type under a timestamped name built from the
            // current time.
            return File(fileData, "application/ms-excel", fileName);

        }

        /// <summary>
        /// 功能：字典管理 详情
        /// </summary>
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // Viewing needs both the numeric id in the route and the record's Guid in the query
            // string; either one alone is refused with a JSON error.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_KeyValue model = new T_KeyValue();
            model = T_KeyValue.FindByF_Id(id);
            // The Guid text must equal the stored Guid exactly, so a correct id with another
            // record's Guid is refused.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View(basePath+"View.cshtml");
        }

        /// <summary>
        /// 功能：字典管理 编辑信息
        /// </summary>
        public ActionResult Edit()
        {
            // A new model is the starting point for an add; for an edit it is replaced by the
            // stored record.
            T_KeyValue model = new T_KeyValue();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();


            // A non-empty F_Id query value selects edit mode and needs the Edit permission;
            // without it the form opens as an add and needs the Add permission.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑")) { return null; }
                model = T_KeyValue.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction(sign + "Add", "添加")) { return null; }
                // For an add, an optional F_TypeId pre-selects the type and loads its T_Type for
                // the form.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int .Parse (Request.QueryString["F_TypeId"].ToString().Trim ()) ;
                    
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // Add and update dates start at the current time so the empty form shows them.
                model.F_AddDate =DateTime.Now ;
                model.F_UpdateDate =DateTime.Now ;
            }
            try
            {
                Int32.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            { }
            ViewData.Model = model;
            return View(basePath+"Edit.cshtml");
        }

        /// <summary>
        /// 功能：字典管理 执行添加修改
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel result=new AjaxModel();
            // Without an Action value nothing is parsed or saved.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_KeyValue model = new T_KeyValue();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // An edit starts from the stored record, so fields not posted below keep their
                // stored values only if the form sends them back; each listed field is
                // overwritten.
                model = T_KeyValue.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every int.Parse and bool.Parse gets "" when its field is missing or empty and
                // throws; the catch below turns that into the format-error message, so the form
                // must post every numeric and bool field.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                model.F_IsSystem = bool.Parse(Request.Form["F_IsSystem"].DefaultIsNullOrEmpty(""));
                model.F_IsSystemConfig = bool.Parse(Request.Form["F_IsSystemConfig"].DefaultIsNullOrEmpty(""));
                model.F_SystemConfigName = Request.Form["F_SystemConfigName"].DefaultIsNullOrEmpty("");
                model.F_ItemCount = int.Parse(Request.Form["F_ItemCount"].DefaultIsNullOrEmpty(""));
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                
                // Any Action other than "Edit" takes the add path here: it checks Add permission,
                // stamps add and update users from the session, and assigns a new Guid.
                if (Request.Form["Action"].ToString()!="Edit")
                {
                    if (!checkAction(sign + "Add", "添加")) { return null; }
                    model.F_AddDate =DateTime.Now ;
                    // Session["UserId"] must be set; a missing value throws and is reported
                    // through the same format-error reply.
                    model.F_AddUserId =Int32.Parse(Session["UserId"].ToString()) ;
                    model.F_UpdateDate =DateTime.Now ;
                    model.F_UpdateUserId =Int32.Parse(Session["UserId"].ToString()) ;
                    model.F_Guid=System.Guid.NewGuid ();
                    
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑")) { return null; }
                    // The posted F_Guid must match the stored record, so an edit cannot be pointed
                    // at another id by changing F_Id alone.
                    string checkGuid =Request.Form["F_Guid"].DefaultIsNullOrEmpty(""); 
                    if (model.F_Guid.ToString()!=checkGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate =DateTime.Now ;
                    model.F_UpdateUserId =Int32.Parse(Session["UserId"].ToString()) ;
                }
            }
            catch (Exception ex)
            {
               // Parse, permission and Guid failures all reach this reply, with the exception text
               // appended.
               return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            // Only "Add" saves a new record; an Action other than "Add" or "Edit" is parsed and
            // checked above but not saved, and falls through to the final view.
            if (Request.Form["Action"].ToString() =="Add")
            {
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success the client is forwarded to the edit page of the new record,
                        // using the F_Id read back after Save.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=KeyValue_TypeId&F_Id=" + model.F_Id.ToString() + "",  "Tag_List_Info_" + model.F_Id.ToString() ));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                     // Update writes the merged model back; any exception becomes a JSON failure
                     // with its message.
                     model.Update();
                     return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=KeyValue_TypeId&F_Id=" + model.F_Id.ToString() + "",  "Tag_List_Info_" + model.F_Id.ToString() ));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            return View(basePath+ "Action_Edit_Add.cshtml");
        }

        /// <summary>
        /// 功能：字典管理 删除信息
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> error = new List<string>();
            string retu = "false";
            // Needs ControllerHelp.checkPermission(10001) first; when it fails the reply is
            // ["codeError"] and nothing changes.
            if (!ControllerHelp.checkPermission(10001))
            {
                error.Add("codeError");
                return Json(error, JsonRequestBehavior.AllowGet);
            }
            // Drops one trailing comma, so "3,5," becomes "3,5" and Split gives two ids instead of
            // an empty third entry.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] check_ids = ids.Split(',');

                // Several ids need DeleteMore; a single id passes both DeleteMore and Delete to
                // checkActionMore.
                if (check_ids.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除")) { return null ; }
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除")) { return null ; }
                }
                // Deletion is soft: status is set to -1 and the record updated; records already at
                // -1 are skipped.
                for (int k = 0; k < check_ids.Length; k++)
                {
                    T_KeyValue model = T_KeyValue.FindByF_Id(int.Parse(check_ids[k]));
                    if (model.F_MarkStatus != -1)
                    {
                        model.F_MarkStatus = -1;
                        model.Update();                        
                    }
                }
                retu = "true";
            }
            catch
            {
                // A bad id stops the loop and the reply is "false", but records processed before
                // it stay updated.
                retu = "false";
            }
            error.Add(retu);
            return Json(error, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Applies one change to many records at once; the ids are normalised by
        /// StringHelper.ReFormatIds first.
        /// </summary>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> result = new List<string>();
            string retu = "false";

            ids = ids.DefaultIsNullOrEmpty("");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            // An empty id list counts as success with nothing changed.
            if (string.IsNullOrWhiteSpace(ids))
            {
                retu = "true";
                result.Add(retu);
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an int for status and type changes; "types" and "recommend"
            // read it as text instead.
            int actionInt = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                case ("markstatus"):
                    {
                        T_KeyValue.Change_MarkStatus(ids, actionInt);
                        break;
                    }
                case ("type"):
                    {
                        // A type id of 0 is ignored, so no record is moved to type 0.
                        if (actionInt == 0)
                            break;
                        else
                        {
                            T_KeyValue.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                        }
                        break;
                    }
                case ("types"):
                    {
                        T_KeyValue.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                        break;
                    }
                case ("recommend"):
                    {
                        // actionArg is a comma list; each non-empty entry is converted to an int
                        // and applied through T_Recommend.Recommend under the KeyValue module
                        // name.
                        string[] recommendArray = actionArg.DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < recommendArray.Length; i++)
                        {
                            string action = recommendArray[i];
                            if (!String.IsNullOrEmpty(action))
                            {
                                T_Recommend.Recommend(ids, ModuleMarkName.KeyValue.ToString(), action.DefaultIsNullOrEmpty(0));
                            }
                        }
                        break;
                    }
            }

            // Every actionName, including unknown ones, ends with a "true" reply.
            retu = "true";
            result.Add(retu);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 功能：添加删除字典缓存
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("RemoveCacheAll", "", true)]
        public ActionResult Action_RemoveCacheAll()
        {
            List<string> result = new List<string>();
            try
            {
                // Clears the dictionary item cache through T_KeyValueItem.RemoveAll; the reply is
                // a JSON string list.
                T_KeyValueItem.RemoveAll();
            }
            catch
            {
                result.Add("false");
            }
            result.Add("true");
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 功能：重置字典
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("ReSet", "", true)]
        public ActionResult Action_ReSet()
        {
            List<string> result = new List<string>();
            try
            {
                // Runs T_KeyValue.Reset for the dictionary and replies with a JSON string list.
                T_KeyValue.Reset();
            }
            catch
            {
                result.Add("false");
            }
            result.Add("true");
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
