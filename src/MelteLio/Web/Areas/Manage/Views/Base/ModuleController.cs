/*
 * Serves the admin screens for module records: a filtered, paged list with Excel export, a detail
 * view, an add/edit form and its save handler, two-stage delete, batch changes, linking modules to
 * functions, and an item-count reset. List only renders the page shell and dropdown data. The
 * client then calls List_Data, which builds a T_ModuleParams filter from the user's data
 * permissions and the query, fetches one page through T_Module.GetPager, and either passes the
 * rows to List_Excel or returns an HTML table. ListHead is shared by List_Data and List_Excel and
 * decides which columns both of them emit. Edit renders the form that posts to Action_Edit_Add,
 * and ModuleFunctionRela renders the checkbox list that posts to Action_ModuleFunctionRela_Config.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using GemBox.ExcelLite;
using XCode.Configuration;

#endregion

namespace MelteLio.Web.Areas.Manage.Views.Base {
    /// <summary>
    /// Admin controller whose links in List_Data point at /Manage/Module/...; it relies on
    /// inherited helpers such as GetUserId, checkAction, checkActionMore, errorInfo and
    /// GetUserAcitonString.
    /// </summary>
    public class ModuleController : BaseSystemAdmin {
        /// <summary>
        /// 控件默认文件前面所带符号
        /// </summary>
        public const string sign = "Module_";

        //模块管理设置

        //Module
        [AdminAuthorize("Module_List", "", false)]
        public ActionResult List() {
            // Starts from the standard toolbar actions for "Module" and adds a reset-item-count
            // button under the key "ResetItemCount"; the button calls the client function
            // Item_ResetItemCount.
            var actions = GetActions("Module", "[二级菜单]");
            // The literal has no braces, so string.Format with no arguments returns it unchanged.
            actions.Add("ResetItemCount", string.Format(@"
                            <li>
                                <a class='edit' onclick='Item_ResetItemCount()'>
                                    <span>重置子项数量</span>
                                </a>
                            </li>
"));
            ViewData["actions"] = actions;
            // The user's function-action string is passed to the view so it can decide which
            // controls to show.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());

            // Dropdown sources for the list's text-search type, date-search type, mark status and
            // control type.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["DroupInfo_ControlType"] = T_KeyValueItem.GetItemList(1, true);

            return View();
        }

        /// <summary>
        /// AJAX endpoint for the list. It returns a JSON array whose only element is the table HTML
        /// plus the pager, or an Excel file when isData is "false". The strWhere argument is reset
        /// to empty below, so filtering comes only from the fields set on Info.
        /// </summary>
        [AdminAuthorize("Module_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,
            string strName, string strCommonId, string strMarkStatus,
            string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd,
            string isData, string isAll, string strMarkName) {
            // Missing flags default to "true", so a plain call returns a data page rather than an
            // export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            var Info = new T_ModuleParams();

            // Comma-separated data-scope action names granted to this user; only Module_AllData
            // and Module_Personal are acted on below.
            var DataAction = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 339);
            if (DataAction.ToLower().Trim() != "") {
                var iDataActionS = 0;
                var bIsAll = false;
                // All-data wins in either order. "Module_Personal,Module_AllData" first sets the
                // personal flags and then clears them. "Module_AllData,Module_Personal" sets
                // bIsAll, so the personal entry is skipped.
                foreach (var s in DataAction.Split(',')) {
                    switch (s) {
                        case "Module_AllData":
                            iDataActionS += 1;
                            Info.F_AllData = true;
                            Info.F_PersonalData = false;
                            bIsAll = true;
                            break;
                        case "Module_Personal":
                            if (!bIsAll) {
                                iDataActionS += 1;
                                Info.F_PersonalData = true;
                                Info.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }

                // The string was non-empty but held neither recognised action, so the pager gets
                // the none-data flag.
                if (iDataActionS == 0) {
                    Info.F_NoneData = true;
                }
            }
            else {
                // An empty or whitespace-only action string also sets the none-data flag.
                Info.F_NoneData = true;
            }

            // TypeId is required and must be an integer; int.Parse throws on a missing or
            // non-numeric value, and nothing here catches it.
            Info.F_TypeId = int.Parse(TypeId);
            Info.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            Info.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");


            strMarkName = StringExpand.DefaultIsNullOrEmpty(strMarkName, "");
            // "0" is treated like an empty value, so it applies no system-name filter.
            if (!string.IsNullOrEmpty(strMarkName) && strMarkName != "0") {
                Info.F_MarkName = strMarkName;
            }
            // The single search box strName is read according to the chosen search type. A
            // "markname" search overwrites any F_MarkName set just above, and an unrecognised type
            // adds no text filter.
            switch (Info.F_SearchType.Trim().ToLower()) {
                case "name":
                    Info.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    Info.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    Info.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    Info.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }

            // Both date types fill the same F_DateBegin/F_DateEnd pair, and F_SearchDateType tells
            // the pager which column they apply to. DateTime.Parse throws on a malformed date.
            switch (Info.F_SearchDateType.Trim().ToLower()) {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        Info.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        Info.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        Info.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        Info.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
            }

            // TimeSpan.Days truncates, so the end must be at least one whole day after the begin.
            // A begin at 09:00 and an end at 20:00 on the same day gives 0 days and is rejected;
            // the request then ends with errorInfo and a null result.
            if (Info.F_DateBegin != null && Info.F_DateEnd != null) {
                if ((Convert.ToDateTime(Info.F_DateEnd) - Convert.ToDateTime(Info.F_DateBegin)).Days <= 0) {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }


            //审核状态
            try {
                // A missing or non-numeric status falls back to -100 instead of failing the
                // request.
                Info.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch {
                Info.F_MarkStatus = -100;
            }

            // For an export of all rows, the page size becomes int.MaxValue, so the first page
            // holds every matching row.
            if (isData == "false" && isAll == "true") {
                pageSize = int.MaxValue;
            }

            strWhere = "";
            // The sort expression goes through StringExpand.SafeOrder before it reaches the pager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var pager = T_Module.GetPager(Info, strWhere, strOrder, currentPage, pageSize);

            var models = pager.Data;
            // The export permission is checked only here, after the query has run. "Export all"
            // requires Module_ExportAll and "export page" requires Module_ExportPage.
            if (isData == "false") {
                //导出EXCEL

                if (isAll.ToLower() == "true") {
                    if (!checkAction("Module_ExportAll", "导出全部")) {
                        return null;
                    }
                }
                else {
                    if (!checkAction("Module_ExportPage", "导出当前页")) {
                        return null;
                    }
                }

                return List_Excel(models);
            }


            var tableInfo = "";
            var isAction = false;
            // The action string is searched for comma-wrapped names, with both sides lowercased.
            // isAction ends up true only when the user has neither Module_List nor
            // Module_DeleteMore, and then the row loop leaves out the checkbox cell.
            var strActionString = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (strActionString.IndexOf(",Module_List,".ToLower()) < 0 &&
                strActionString.IndexOf(",Module_DeleteMore,".ToLower()) < 0) {
                isAction = true;
            }


            // The Chinese labels and field names are split on '#' and paired by position.
            var header = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isAction);
            tableInfo += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""110"" rel=""jbsxBox"">" + header +
                         @"<tbody>";
            // Cells are appended in a fixed order. Each one appears only if its label is found, by
            // substring search, in ListHead, so the cells stay aligned with the header built from
            // the same string.
            for (var i = 0; i < models.Count; i++) {
                tableInfo += @"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>";
                if (isAction == false) {
                    // The checkbox carries the record id as its value and the HTML-encoded name in
                    // alt, for the client-side multi-select actions.
                    tableInfo +=
                        "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                            .Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString())); //表数据列
                }

                if (ListHead.IndexOf("序号") >= 0) {
                    tableInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                        //表数据列
                }

                if (ListHead.IndexOf("封面图") >= 0) {
                    // The logo column renders a 50×50 thumbnail through WebAction.GetListImage.
                    tableInfo += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo",
                        models[i].F_Logo, 50, 50), "", "", "", 80); //表数据列
                }

                if (ListHead.IndexOf("名称") >= 0) {
                    tableInfo += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold",
                        -1); //表数据列
                }

                if (ListHead.IndexOf("归属系统") >= 0) {
                    tableInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_MarkName, ""), "", "", "",
                        120); //表数据列
                }

                if (ListHead.IndexOf("子项数量") >= 0) {
                    tableInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ItemCount, ""), "",
                        "green", "bold", 80); //表数据列
                }

                if (ListHead.IndexOf("状态") >= 0) {
                    tableInfo += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "",
                        80); //表数据列
                }

                if (ListHead.IndexOf("排序") >= 0) {
                    tableInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "green",
                        "bold", 80); //表数据列
                }

                if (ListHead.IndexOf("更新人") >= 0) {
                    // The updater's name comes through the T_UpdateUser navigation property and is
                    // HTML-encoded.
                    tableInfo += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "",
                        80); //表数据列
                }
                if (ListHead.IndexOf("更新日期") >= 0) {
                    tableInfo += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }

                var viewEdit = "";
                var viewInfo = "";

                var actionDel = "";

                var moduleConfig = "";

                // Each action link below is included only when its comma-wrapped permission name
                // appears in the user's action string.
                var auser = GetUserAcitonString().ToLower();
                if (auser.IndexOf(",Module_Edit,".ToLower()) >= 0) {
                    // The link templates hold placeholders that are filled in two steps. {2}, {3}
                    // and {4} become a double quote, "{" and "}", so param={2}{3}msg:'gogo'{4}{2}
                    // renders as param="{msg:'gogo'}" without any escaped braces in the template.
                    viewEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Module/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Module_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (auser.IndexOf(",Module_View,".ToLower()) >= 0) {
                    // The view link carries the record's Guid as {6}, and View refuses the request
                    // unless that Guid matches.
                    viewInfo = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Module/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Module_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (auser.IndexOf(",Module_Delete,".ToLower()) >= 0) {
                    actionDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                if (auser.IndexOf(",Module_Config,".ToLower()) >= 0) {
                    moduleConfig = @"
<a class='btnInfo' width='1200' height='600' href='/Manage/Module/ModuleFunctionRela?Action=Edit&F_TypeId={1}&F_ModuleId={0}' target='dialog' mask='true' title='[模块]模块功能点配置' max='true' rel='ModuleFunctionRelaPage' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}><span>模块功能点配置</span></a>";
                }

                // The first Format only joins the four fragments. They are arguments here, so
                // their placeholders pass through untouched for the next step.
                var actionOp = string.Format(@"
{0}
{1}
{2}
{3}
", actionDel, viewEdit, viewInfo, moduleConfig);

                // Fills the joined text. {0}=F_Id, {1}=F_TypeId, {2}=quote, {3}/{4}=braces,
                // {5}=encoded name, {6}=Guid. For id 42 the delete link becomes
                // onclick="Item_DelItem('42');".
                actionOp = string.Format(actionOp, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}",
                    HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());

                tableInfo += WebAction.GetTableTdInfo(actionOp, "", "", "", 160); //表数据列
                tableInfo += @"</tr>";
            }

            tableInfo += @"</tbody></table>";

            // The pager markup comes after the table, using the row count, current page and timing
            // from the pager result.
            tableInfo += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            var Content = new List<string>();
            Content.Add(tableInfo);
            // The HTML is wrapped in a list, so the client reads element 0 of the JSON array.
            return Json(Content, JsonRequestBehavior.AllowGet);
        } //内容列表

        /// <summary>
        /// Display labels for the list, '#'-separated. Both List_Data and List_Excel pick columns
        /// by substring search on this string.
        /// </summary>
        public string ListHead = "序号#封面图#名称#归属系统#子项数量#状态#排序#更新人#更新日期";
        /// <summary>
        /// Field names paired by position with ListHead; only List_Data's header uses them.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Logo#F_Name#F_MarkName#F_ItemCount#F_MarkStatus#F_SortOrder#F_UpdateUserId#F_UpdateDate";

        /// <summary>
        /// Writes one header row and one row per model to an .xls worksheet with GemBox ExcelLite.
        /// The file is saved to a temporary path, its bytes are read back, the temporary file is
        /// deleted, and the bytes are returned as a download.
        /// </summary>
        public FileResult List_Excel(List<T_Module> models) {
            IList<string> strListHead = new List<string>();
            // Copies the '#'-separated labels into the header list, in ListHead order.
            for (var i = 0; i < MelteLio.Common.Utils.StringHelper.Split(ListHead, new[] { "#" }).Length; i++) {
                strListHead.Add(MelteLio.Common.Utils.StringHelper.Split(ListHead, new[] { "#" })[i]);
            }

            var tmpFile = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The temporary file gets a 32-hex-digit Guid name ("N" format), so concurrent exports
            // never share a path; the download name is the separate tmpFile.
            var lujing = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var ef = new ExcelFile();
            var ws = ef.Worksheets.Add("Sheet1");

            //第一行做标题行
            var iFristRowNum = 1;

            // Row 0 is the header: centred columns of width 6000, white text on a gray fill.
            if (strListHead != null && strListHead.Count > 0) {
                for (var i = 0; i < strListHead.Count; i++) {
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000; //设置宽度
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                    ws.Cells[0, i].Value = strListHead[i];
                    ws.Cells[0, i].Style.Font.Size = 210;
                    ws.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray0625, Color.Gray, Color.Gray);
                }
            }

            // Data starts at row iFristRowNum (1), below the header, so models[0] lands on row 1.
            for (var i = 0; i < models.Count; i++) {
                ws.Rows[i + iFristRowNum].Height = 360;
                ws.Rows[i + iFristRowNum].Style.VerticalAlignment = VerticalAlignmentStyle.Center;


                // Data columns are written at fixed indexes 0–8 matching the current ListHead
                // order. Reordering ListHead moves the header labels but not these cells. The logo
                // is exported as its stored text, the status as its number, and the updater as a
                // user id rather than a name.
                if (ListHead.IndexOf("序号") >= 0) {
                    ws.Cells[i + iFristRowNum, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("名称") >= 0) {
                    ws.Cells[i + iFristRowNum, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("归属系统") >= 0) {
                    ws.Cells[i + iFristRowNum, 3].Value = models[i].F_MarkName == null ? "" : models[i].F_MarkName.ToString();
                }
                if (ListHead.IndexOf("子项数量") >= 0) {
                    ws.Cells[i + iFristRowNum, 4].Value = models[i].F_ItemCount.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0) {
                    ws.Cells[i + iFristRowNum, 1].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0) {
                    ws.Cells[i + iFristRowNum, 5].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0) {
                    ws.Cells[i + iFristRowNum, 6].Value = models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0) {
                    ws.Cells[i + iFristRowNum, 7].Value = models[i].F_UpdateUserId.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0) {
                    ws.Cells[i + iFristRowNum, 8].Value = models[i].F_UpdateDate.ToString();
                }
            }
            ef.SaveXls(lujing);
            byte[] fileData = System.IO.File.ReadAllBytes(lujing);
            System.IO.File.Delete(lujing);
            // Sends the bytes as application/ms-excel, with the timestamped name as the download
            // file name.
            return File(fileData, "application/ms-excel", tmpFile);
        } //导出EXCEL

        //查看内容
        [AdminAuthorize("Module_View", "", false)]
        public ActionResult View(int id) {
            //不传入Guid不给查看
            if (Request.QueryString["Guid"] == null) {
                // A missing Guid query value returns a failure JSON instead of the view.
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            var model = new T_Module();
            model = T_Module.FindByF_Id(id);
            // The id alone is not enough: the Guid in the query must equal the stored Guid of that
            // record.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString()) {
                //传入Guid和指定ID数据的Guid不一致，请求不合法不允许查看
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// Renders the add/edit form. A non-empty F_Id in the query means edit, which checks
        /// Module_Edit and loads the record. Otherwise it means add, which checks Module_Add,
        /// presets the type from F_TypeId and stamps both dates with the current time.
        /// </summary>
        public ActionResult Edit() {
            var Info = new T_Module() {
            };
            //初始化控件(下拉单，多选，多图，多文件，编辑器)
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["DroupInfo_ControlType"] = T_KeyValueItem.GetItemList(1, true);
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "") {
                if (!checkAction("Module_Edit", "编辑")) {
                    return null;
                }
                Info = T_Module.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else {
                if (!checkAction("Module_Add", "添加")) {
                    return null;
                }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "") {
                    Info.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    // The type entity is loaded too, so the form can show the type the new record
                    // belongs to.
                    Info.T_Type = T_Type.FindByF_Id(Info.F_TypeId);
                }

                Info.F_AddDate = DateTime.Now;
                Info.F_UpdateDate = DateTime.Now;
            }


            try {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch {
            }

            ViewData.Model = Info;
            return View();
        } //添加编辑界面

        /// <summary>
        /// Request validation is off, so posted fields such as F_Info may contain HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add() {
            var actionModel = new AjaxModel();
            // The Action form field is required; "Add" and "Edit" are the values handled below.
            if (Request.Form["Action"] == null) {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }


            var info = new T_Module();

            // For an edit, the stored record is loaded first, so fields not assigned below, such
            // as F_AddDate and F_AddUserId, keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit") {
                info = T_Module.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try {
                // F_Id, F_TypeId, F_ItemCount, F_MarkStatus and F_SortOrder must be posted as
                // integers. An empty value becomes "" and int.Parse throws, which the catch below
                // turns into a format-error message, so the add form must post F_Id as well.
                info.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                info.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                info.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                info.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                info.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                info.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                info.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                info.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                info.F_ItemCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemCount"], ""));
                info.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                info.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                info.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                info.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                info.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                info.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                info.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                info.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));

                // Any Action other than "Edit" goes through the add permission check and gets
                // fresh dates, the session user id and a new Guid. Session["UserId"] must be set,
                // or the parse throws.
                if (Request.Form["Action"].ToString() != "Edit") {
                    if (!checkAction("Module_Add", "添加")) {
                        return null;
                    }
                    info.F_AddDate = DateTime.Now;
                    info.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    info.F_UpdateDate = DateTime.Now;
                    info.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    info.F_Guid = Guid.NewGuid();
                }
                else {
                    if (!checkAction("Module_Edit", "编辑")) {
                        return null;
                    }
                    // The posted F_Guid must equal the stored record's Guid before an edit is
                    // accepted.
                    var strGuid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    //判断Guid一致
                    if (info.F_Guid.ToString() != strGuid) {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }

                    info.F_UpdateDate = DateTime.Now;
                    info.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex) {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message));
            }

            // ConfirmName returning true means the name is already taken, and the add is refused.
            if (Request.Form["Action"].ToString() == "Add") {
                //添加
                if (T_Module.ConfirmName(info.F_Name)) {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try {
                    info.Save();
                    if (info != null) {
                        // On success the client is forwarded to the edit page of the new record.
                        return Json(ReturnInfo.successForward("添加成功",
                            "/Manage/Module/Edit?Action=Edit&F_TypeId=Module_TypeId&F_Id=" + info.F_Id.ToString(),
                            "Tag_List_Info_" + info.F_Id.ToString()));
                    }

                    return Json(ReturnInfo.field("添加失败"));
                }
                catch (Exception ex) {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit") {
                //修改 
                if (T_Module.ConfirmName(info.F_Name, info.F_Id)) {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try {
                    info.Update();
                    return Json(ReturnInfo.successForward("更新成功",
                        "/Manage/Module/Edit?Action=Edit&F_TypeId=Module_TypeId&F_Id=" + info.F_Id.ToString(),
                        "Tag_List_Info_" + info.F_Id.ToString()));
                }
                catch (Exception ex) {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }

            // An Action value other than Add or Edit saves nothing and ends here.
            return View();
        }

        [HttpPost]
        public ActionResult Delete(string ids) {
            var strRes = new List<string>();
            var isOk = "false";
            // Without permission 10001 the response is ["codeError"].
            if (!ControllerHelp.checkPermission(10001)) {
                strRes.Add("codeError");
                return Json(strRes, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma from the client is dropped: "3,5," becomes "3,5".
            if (ids.Length > 0 && ids.EndsWith(",")) {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try {
                // 数据操作权限验证
                var ids_new = ids.Split(',');
                // Several ids require Module_DeleteMore; a single id passes with either
                // Module_DeleteMore or Module_Delete.
                if (ids_new.Length > 1) {
                    //多ID   多选列表删除权限验证
                    if (!checkAction("Module_DeleteMore", "多选删除")) {
                        return null;
                    }
                }
                else {
                    //单ID   单个删除多选删除都权限验证
                    if (!checkActionMore("Module_DeleteMore,Module_Delete,", "多选删除")) {
                        return null;
                    }
                }

                // Deletion has two stages. The first call on a record sets its mark status to -1
                // and updates it, and a call on a record already at -1 removes the row. Ids are
                // handled in order, so with "3,x" record 3 is processed before the parse of "x"
                // throws and the response becomes "false".
                for (var i = 0; i < ids_new.Length; i++) {
                    var info = T_Module.FindByF_Id(int.Parse(ids_new[i]));

                    // 判断状态是不是已经作废了的  如果没有状态 只是逻辑删除   如果已经是状态就审核了
                    if (info.F_MarkStatus != -1) {
                        info.F_MarkStatus = -1;
                        info.Update();
                    }
                    else {
                        //物理删除
                        info.Delete();
                    }
                }

                isOk = "true";
            }
            catch {
                isOk = "false";
            }

            strRes.Add(isOk);
            return Json(strRes, JsonRequestBehavior.AllowGet);
        }

        #region "●【批量操作】"

        //批量操作
        [AdminAuthorize("Module_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg) {
            var strRes = new List<string>();
            var isOk = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // ids are normalised by ReFormatIds; if nothing is left, the call succeeds without
            // changing anything.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids)) {
                isOk = "true";
                strRes.Add(isOk);
                return Json(strRes, JsonRequestBehavior.AllowGet);
            }
            // actionArg read as an integer, defaulting to 0.
            var iActionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName) {
                case "markstatus":
                    T_Module.Change_MarkStatus(ids, iActionArg);
                    break;
                case "type":
                    // A zero type argument leaves the records' type unchanged.
                    if (iActionArg != 0) {
                        T_Module.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }

                    break;
                case "types":
                    T_Module.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg is a comma list of recommend ids. Each non-empty entry applies
                    // that recommendation to all the ids under the Module mark name.
                    var aRecommend = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (var i = 0; i < aRecommend.Length; i++) {
                        var sRecommend = aRecommend[i];
                        if (!string.IsNullOrEmpty(sRecommend)) {
                            T_Recommend.Recommend(ids, ModuleMarkName.Module.ToString(), StringExpand.DefaultIsNullOrEmpty(sRecommend, 0));
                        }
                    }

                    break;
            }

            isOk = "true";
            strRes.Add(isOk);
            return Json(strRes, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds one group with id 1 that lists every function as a checkbox item. An item is
        /// checked when a relation row links it to the module named by the required integer
        /// F_ModuleId query value.
        /// </summary>
        [AdminAuthorize("Module_Config", "", false)]
        public ActionResult ModuleFunctionRela() {
            var info = new RelaInfo();
            info.F_Id = 1;
            info.F_ModuleName = "功能名称";
            info.F_Items = new List<RelaInfoItem>();
            var aInfo = new List<RelaInfo>();
            aInfo.Add(info);

            var functionlist = T_Function.FindAll();
            var rela = T_ModuleFunctionRela.FindAll("Select * From T_ModuleFunctionRela Where F_ModuleId=" +
                                                    int.Parse(Request.QueryString["F_ModuleId"].ToString()));
            var relaIds = "";
            // Related function ids are joined as "#3#7#". Searching for "#7#" then matches only a
            // whole id, and "#7#" is not found inside "#17#". With no relations the string is just
            // "#".
            for (var j = 0; j < rela.Count; j++) {
                relaIds = relaIds + "#" + rela[j].F_FunctionId.ToString();
            }
            relaIds = relaIds + "#";

            for (var i = 0; i < functionlist.Count; i++) {
                var item = new RelaInfoItem();
                item.F_Id = functionlist[i].F_Id;

                if (relaIds.IndexOf("#" + item.F_Id.ToString() + "#") >= 0) {
                    item.F_IsCheck = true;
                }
                else {
                    item.F_IsCheck = false;
                }

                item.F_ItemName = functionlist[i].F_Name;
                aInfo[0].F_Items.Add(item);
            }

            ViewData["ConfigInfo"] = aInfo;

            return View();
        }

        /// <summary>
        /// Replaces the module's function links: every existing row for F_ModuleId is deleted, then
        /// one row is saved per checked "c1" form value. Responses use statusCode "200" for success
        /// and "300" for failure.
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("Module_Config", "", false)]
        public ActionResult Action_ModuleFunctionRela_Config() {
            var tInfo = new T_AnswerInfo();
            if (Request.QueryString["F_ModuleId"] == null) {
                tInfo.message = "配置失败，未传入模块信息！";
                tInfo.statusCode = "300";
                return Json(tInfo, "text/html");
            }

            try {
                T_ModuleFunctionRela.Delete(" F_ModuleId=" +
                                            int.Parse(Request.QueryString["F_ModuleId"].ToString()) + " ");
                var ModuleFunctionRelaIds = Request.Form.GetValues("c1");
                // No checked boxes leaves the module with no linked functions and still reports
                // success.
                if (ModuleFunctionRelaIds == null || ModuleFunctionRelaIds.Length == 0) {
                    tInfo.message = "配置成功|";
                    tInfo.statusCode = "200";
                    return Json(tInfo, "text/html");
                }

                for (var i = 0; i < ModuleFunctionRelaIds.Length; i++) {
                    // Each new link is saved with F_IsView true, F_SortOrder 1 and F_UserId 1. If
                    // a save throws, the rows already deleted stay deleted and only the links
                    // saved before it remain.
                    new T_ModuleFunctionRela() {
                        F_FunctionId = int.Parse(ModuleFunctionRelaIds[i]),
                        F_IsView = true,
                        F_ModuleId = int.Parse(Request.QueryString["F_ModuleId"].ToString()),
                        F_SortOrder = 1,
                        F_Name = "",
                        F_UserId = 1
                    }.Save();
                }
                tInfo.message = "配置成功|";
                tInfo.statusCode = "200";
                return Json(tInfo, "text/html");
            }
            catch (Exception ex) {
                tInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                tInfo.statusCode = "300";
                return Json(tInfo, "text/html");
            }
        }

        [ValidateInput(false)]
        [AdminAuthorize("Module_ResetItemCount", "", false)]
        public ActionResult Action_ResetItemCount() {
            var strRes = new List<string>();
            try {
                T_Module.ResetItemCount();
            }
            catch {
                strRes.Add("false");
            }
            strRes.Add("true");
            return Json(strRes, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
