/*
 * Serves the admin screens for base-page records: a paged HTML list or an Excel export, a detail
 * view, an add/edit form and its save handler, two-step deletion, and batch changes. Permission
 * names are built from the sign prefix plus an action name such as Edit or DeleteMore.
 * GetMouleName strips the underscore from that prefix to form the /Manage/{module}/ URLs used in
 * row links and after saving. When moduleMarkName is non-empty, View, Edit, Action_Edit_Add and
 * Delete refuse or skip records whose F_ModuleMarkName differs. Action_Edit_Add reads the posted
 * Action field, Add or Edit, to choose between insert and update.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Web.Areas.Manage;
using MelteLio.Common;
using System.IO;
using GemBox.ExcelLite;
using System.Drawing;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Its public fields are per-instance settings read by every action below; leaving
    /// moduleMarkName empty turns off all the module-match checks.
    /// </summary>
    public class BasePageController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for every permission name checked here, for example "BasePage_" + "Edit", and the
        /// source of the module segment in URLs.
        /// </summary>
        public string sign = "BasePage_";
        /// <summary>
        /// Empty means any module; a non-empty value must equal a record's F_ModuleMarkName before
        /// it can be viewed, edited, saved or deleted.
        /// </summary>
        public string moduleMarkName = "";
        public string basePath = "~/Areas/Manage/Views/Modules/BasePage/";

        /// <summary>
        /// Labels separated by '#' and paired by position with ListHeadEn; List_Data and List_Excel
        /// look up each label with IndexOf to decide whether that column is written.
        /// </summary>
        public string ListHead = "序号#标题#是否图片内容#封面图#状态#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// Field keys in the same order as ListHead; both are split and handed together to
        /// PageUtils.TableHeader.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_IsImg#F_Logo#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// Method-获取模块别名
        /// </summary>
        /// <returns></returns>
        public string GetMouleName()
        {
            // With sign "BasePage_" this yields "BasePage", the controller segment in the edit,
            // view and redirect URLs.
            return sign.Replace("_","");
        }

        #region
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // Loads the action list and permission string the List view uses to show its buttons,
            // plus the search and status dropdown data.
            var actions = GetActions("BasePage", "[支持模块页面]");
            ViewData["actions"] = actions;
            string permit = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["permit"] = permit;
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }

        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(
        string strWhere,
        string strOrder,
        int pageSize,
        int currentPage,
        string TypeId,
        string strName,
        string strCommonId,
        string strMarkStatus,
        //搜索字段
        string strSearchType,
        string strSearchDateType,
        string strDateBegin,
        string strDateEnd,
        //是否加载数据
        string isData,
        string isAll,
        string strBasePageTypeId,
        string strModuleMarkName,
        string strModuleInfoId,
        string strModuleInfoGuid)
        {
            // Both flags default to "true", so a request without them returns the HTML table for
            // every match rather than an export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_BasePageParams searchParams = new T_BasePageParams();
            searchParams.F_AllData = true;
            // TypeId is required: int.Parse throws on a missing or non-numeric value.
            searchParams.F_TypeId = int.Parse(TypeId);
            searchParams.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            searchParams.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            searchParams.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(strBasePageTypeId, 0);
            searchParams.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, "");
            searchParams.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            searchParams.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);
            // strName is one search box whose meaning depends on strSearchType; an unknown type
            // leaves every name, mark-name, id and guid filter unset.
            switch (searchParams.F_SearchType.Trim().ToLower())
            {
                case "name"://名称
                    searchParams.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname"://标识符
                    searchParams.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id"://编号
                    searchParams.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid"://编号
                    searchParams.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            // Dates are parsed only for the addtime and updatedate search types; with any other
            // type the begin and end strings are ignored.
            switch (searchParams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        searchParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        searchParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (searchParams.F_DateBegin.HasValue)
            {
                if (searchParams.F_DateEnd.HasValue)
                {
                    // The end date must be at least one whole day after the begin date: begin
                    // 08:00 and end 20 hours later gives Days 0 and is rejected, while 30 hours
                    // later gives Days 1 and passes.
                    if (((System.Convert.ToDateTime(searchParams.F_DateEnd) - System.Convert.ToDateTime(searchParams.F_DateBegin)).Days > 0) == false)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            // A missing or non-numeric status falls back to -100 rather than failing the request.
            try
            {
                searchParams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                searchParams.F_MarkStatus = -100;
            }
            // For a full export the page size becomes int.MaxValue, so GetPager returns every
            // matching row on one page.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // Any caller-supplied where text is dropped here; filtering reaches GetPager only
            // through searchParams.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_BasePagePager pager = T_BasePage.GetPager(searchParams, strWhere, strOrder, currentPage, pageSize);
            List<T_BasePage> models = pager.Data;
            // The query runs before the export permission check, so a refused export returns null
            // after the data has already been read.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign+"ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction(sign+"ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                // ExportAll and ExportPage are separate permissions, and each export writes only
                // the rows of the pager just loaded.
                return List_Excel(models);
            }
            string tableHtml = "";
            bool permitAtion = false;
            string currentAtion = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // Action names are stored as one comma-delimited lowercase string, so the name is
            // wrapped in commas to avoid partial matches. For ",basepage_list,basepage_edit," the
            // List name is found, permitAtion stays false, and each row gets a selection checkbox.
            if (currentAtion.IndexOf(("," + sign + "List,").ToLower()) < 0 && currentAtion.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                permitAtion = true;
            }
            string tableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), permitAtion);
            tableHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHeader + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                tableHtml = tableHtml + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!permitAtion)
                {
                    // The name goes into the alt attribute HTML-encoded; the id is numeric and is
                    // inserted as is.
                    tableHtml = tableHtml +
                    "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each column is appended only if its label is in ListHead, so dropping a label
                // from ListHead hides that column without touching this loop.
                if (ListHead.IndexOf("序号") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80); }
                if (ListHead.IndexOf("标题") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1); }
                // F_IsImg is compared through its lowercase text, so only a true value shows the
                // tick icon; anything else shows the cross.
                if (ListHead.IndexOf("是否图片内容") >= 0) { tableHtml = tableHtml + ("<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsImg.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />")); }
                if (ListHead.IndexOf("封面图") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80); }
                if (ListHead.IndexOf("状态") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1); }
                if (ListHead.IndexOf("浏览次数") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80); }
                if (ListHead.IndexOf("留言次数") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80); }
                if (ListHead.IndexOf("点赞数量") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80); }
                if (ListHead.IndexOf("差评数量") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80); }
                if (ListHead.IndexOf("更新日期") >= 0) { var t = models[i].F_UpdateDate; tableHtml = tableHtml + WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160); }
                if (ListHead.IndexOf("更新人") >= 0) { tableHtml = tableHtml + WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1); }

                //------------------------------------
                string strDel = "";
                string strEdit = "";
                string strView = "";
                // The permission string is fetched again for every row to decide which of the
                // delete, edit and view links that row gets.
                string currAtion = GetUserAcitonString().ToLower();
                if (currAtion.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // Placeholder text filled in later: {0} id, {1} type id, {2} a double quote,
                    // {3} and {4} braces, {5} the encoded name, {6} the guid, {7} the module name.
                    // {2}{3}msg:'gogo'{4}{2} therefore becomes "{msg:'gogo'}".
                    strEdit =
                    @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BasePage_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (currAtion.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    // The view link carries the record's Guid, which the View action requires and
                    // compares with the stored value.
                    strView =
                    @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BasePage_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (currAtion.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    strDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only joins the three link templates. Placeholders inside the
                // arguments are not parsed at this step, so they survive for the second Format to
                // fill.
                string strAction = String.Format(@"
{0}
{1}
{2}
", strDel, strEdit, strView);
                // For id 5 with sign "BasePage_", the edit link becomes
                // /Manage/BasePage/Edit?Action=Edit&F_TypeId={type}&F_Id=5, and the delete link
                // calls Item_DelItem('5').
                strAction = String.Format(strAction, new string[] { models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(),GetMouleName() });
                tableHtml = tableHtml + WebAction.GetTableTdInfo(strAction, "", "", "", 160);
                tableHtml = tableHtml +
               "</tr>";
            }
            tableHtml = tableHtml + @"</tbody></table>";
            // The pager markup uses the page size after the export adjustment and the row count
            // reported by GetPager.
            tableHtml = tableHtml + PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> list = new List<string>();
            list.Add(tableHtml);
            // The whole table is returned as the only element of a JSON string array.
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds a one-sheet .xls from the given rows: a grey header row 0 taken from ListHead,
        /// then one row per model starting at row 1.
        /// </summary>
        public FileResult List_Excel(List<T_BasePage> models)
        {
            IList<string> ListHeadArray = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                ListHeadArray.Add(ListHead.Split('#')[i]);
            }
            string fileName = "BasePage_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // GemBox saves to a path, so the workbook is written to a uniquely named temp file and
            // read back into memory.
            string filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            int columns = ListHeadArray.Count;
            int rows = models.Count;
            int startRow = 1;
            if (ListHeadArray != null && ListHeadArray.Count > 0)
            {
                for (int i1 = 0; i1 < ListHeadArray.Count; i1++)
                {
                    // Every header column gets the same centring and width; the row-0 height and
                    // alignment are set again on each pass, with the same values.
                    ws.Columns[i1].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center; ws.Columns[i1].Width = 6000;
                    ws.Rows[0].Height = 360; ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i1].Value = ListHeadArray[i1];
                    ws.Cells[0, i1].Style.Font.Size = 210;
                    ws.Cells[0, i1].Style.Font.Color = Color.White;
                    ws.Cells[0, i1].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[i + startRow].Height = 360; ws.Rows[i + startRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Column positions are fixed from 0 to 10 in ListHead order; the IndexOf checks
                // only decide whether a cell is filled, so a removed label leaves its column blank
                // instead of shifting the later ones.
                if (ListHead.IndexOf("序号") >= 0) ws.Cells[i + startRow, 0].Value = models[i].F_Id.ToString();
                if (ListHead.IndexOf("标题") >= 0) ws.Cells[i + startRow, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                if (ListHead.IndexOf("是否图片内容") >= 0) ws.Cells[i + startRow, 2].Value = models[i].F_IsImg.ToString().ToLower()=="true"?"是":"否";
                if (ListHead.IndexOf("封面图") >= 0) ws.Cells[i + startRow, 3].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                if (ListHead.IndexOf("状态") >= 0) ws.Cells[i + startRow, 4].Value = models[i].F_MarkStatus.ToString();
                if (ListHead.IndexOf("浏览次数") >= 0) ws.Cells[i + startRow, 5].Value = models[i].F_ViewNum.ToString();
                if (ListHead.IndexOf("留言次数") >= 0) ws.Cells[i + startRow, 6].Value = models[i].F_GuestBookNum.ToString();
                if (ListHead.IndexOf("点赞数量") >= 0) ws.Cells[i + startRow, 7].Value = models[i].F_GoodNum.ToString();
                if (ListHead.IndexOf("差评数量") >= 0) ws.Cells[i + startRow, 8].Value = models[i].F_BadNum.ToString();
                if (ListHead.IndexOf("更新日期") >= 0) ws.Cells[i + startRow, 9].Value = models[i].F_UpdateDate.ToString();
                // The export writes the raw updater id, where the HTML table shows the updater's
                // name.
                if (ListHead.IndexOf("更新人") >= 0) ws.Cells[i + startRow, 10].Value = models[i].F_UpdateUserId.ToString();
            }
            byte[] fileBytes;
            // The finally block removes the temp file even when SaveXls or the read throws. The
            // exception still propagates, and no file is returned.
            try
            {
                ef.SaveXls(filePath);
                fileBytes = System.IO.File.ReadAllBytes(filePath);
            }
            finally
            {
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                }
            }
            // The download name is built from the current time, separate from the GUID-based temp
            // name.
            return File(fileBytes, "application/ms-excel", fileName);
        }
        #endregion

        #region
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // A record can be opened only with both its numeric id and its Guid; a missing Guid
            // gets a JSON error instead of the view.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_BasePage info = new T_BasePage();
            info = T_BasePage.FindByF_Id(id);
            // The Guid in the query string must match the stored Guid exactly as text.
            if (info.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            if (string.IsNullOrEmpty(moduleMarkName) == false && info.F_ModuleMarkName != moduleMarkName)
            {
                return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = info;
            return View(basePath + "View.cshtml");
        }
        #endregion

        #region
        /// <summary>
        /// Renders one form for both modes: a non-empty F_Id query value loads that record under
        /// the Edit permission; otherwise a new record is prefilled under the Add permission.
        /// </summary>
        public ActionResult Edit()
        {
            T_BasePage info = new T_BasePage();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A whitespace-only F_Id counts as absent and opens the add form.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }
                info = T_BasePage.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (string.IsNullOrEmpty(moduleMarkName) == false && info.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                {
                    return null;
                }
                // Type and module context for a new record come from the query string. Missing
                // numeric values default to 0, and a missing module GUID defaults to Guid.Empty.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    info.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    info.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_BasePageTypeId"], 0);
                    info.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    info.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"], Guid.Empty);
                    info.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"], "");
                    info.T_Type = T_Type.FindByF_Id(info.F_TypeId);
                }
                info.F_AddDate = DateTime.Now;
                info.F_UpdateDate = DateTime.Now;
            }
            // The parsed TypeId is discarded, and a parse failure is swallowed, so this block
            // never changes the rendered result.
            try
            {
                int id = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }
            ViewData.Model = info;
            return View(basePath + "Edit.cshtml");
        }

        /// <summary>
        /// Input validation is turned off so that fields such as F_Info may carry markup. Every
        /// field is read from Request.Form, and the outcome is returned as JSON through ReturnInfo.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel model = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_BasePage info = new T_BasePage();
            // For Edit the stored record is loaded first and checked against moduleMarkName; the
            // posted values then overwrite its fields.
            if (Request.Form["Action"].ToString() == "Edit")
            { info = T_BasePage.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString())); }
            if (Request.Form["Action"].ToString() == "Edit" && !string.IsNullOrEmpty(moduleMarkName) && info.F_ModuleMarkName != moduleMarkName)
                return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            // Every numeric, bool and Guid field goes through Parse, and an absent field becomes
            // "", which throws. Any missing or malformed field, including F_Id on an add,
            // therefore ends in the "format error" reply carrying the exception message.
            try
            {
                info.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                info.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));

                info.F_BasePageTypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BasePageTypeId"], ""));
                info.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                info.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                info.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                info.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                info.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                info.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                info.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                info.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                info.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");

                info.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
                info.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                info.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                info.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                info.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                info.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                info.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                info.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));

                info.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                info.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                info.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                info.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));

                // Checked again on the posted module name, so a form cannot move a record into
                // another module or create one outside it.
                if (string.IsNullOrEmpty(moduleMarkName) == false && info.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }
                // Every Action value other than Edit, including unrecognised ones, takes the add
                // path: permission check, audit fields from Session["UserId"], and a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {//添加
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }
                    info.F_AddDate = DateTime.Now;
                    info.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    info.F_UpdateDate = DateTime.Now;
                    info.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    info.F_Guid = Guid.NewGuid();
                }
                else//修改
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {
                        return null;
                    }
                    // The posted F_Guid must equal the stored Guid, so an edit needs both the id
                    // and the record's Guid.
                    string _InfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (info.F_Guid.ToString() != _InfoGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    info.F_UpdateDate = DateTime.Now;
                    info.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            // Only the exact value "Add" is inserted; the name must not already exist under
            // moduleMarkName.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //唯一性验证
                Boolean _IsExistName = T_BasePage.ConfirmModuleName(info.F_Name, moduleMarkName);
                if (_IsExistName == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    info.Save();
                    if (info != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BasePage_TypeId&F_Id=" + info.F_Id.ToString(),
  "Tag_List_Info_" + info.F_Id.ToString()
   ));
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
                //唯一性验证
                Boolean _IsExistName = T_BasePage.ConfirmModuleName(info.F_Name, moduleMarkName, info.F_Id);
                if (_IsExistName == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    info.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BasePage_TypeId&F_Id=" + info.F_Id.ToString(),
   "Tag_List_Info_" + info.F_Id.ToString()
    ));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // Reached only when Action is neither Add nor Edit; nothing is saved and the
                // Action_Edit_Add view is rendered.
                return View(basePath + "Action_Edit_Add.cshtml");
            }
        }
        #endregion

        #region
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string strCheck = "false";
            // When this numbered permission check fails, the reply is ["codeError"] and nothing is
            // deleted.
            if (!ControllerHelp.checkPermission(10001))//审查点(10001)-授权
            {
                list.Add("codeError"); return Json(list, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma is trimmed, so "3,4," becomes "3,4" and splits into two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            { ids = ids.Substring(0, ids.Length - 1); }

            try
            {
                string[] ArrayId = ids.Split(',');
                // Several ids require the DeleteMore action; a single id is checked against both
                // the DeleteMore and Delete names.
                if (ArrayId.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                // Deletion is in two steps: a record whose status is not -1 is only marked -1, and
                // a record already at -1 is removed. Records from another module are skipped
                // silently.
                for (int i = 0; i < ArrayId.Length; i++)
                {
                    T_BasePage info = T_BasePage.FindByF_Id(int.Parse(ArrayId[i]));
                    if (string.IsNullOrEmpty(moduleMarkName) == true || info.F_ModuleMarkName == moduleMarkName)
                    {
                        if (info.F_MarkStatus != -1)
                        {
                            info.F_MarkStatus = -1; info.Update();
                        }
                        else
                        {
                            info.Delete();
                        }
                    }
                }
                strCheck = "true";
            }
            catch
            {
                strCheck = "false";
            }
            list.Add(strCheck);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region-管理操作
        /// <summary>
        /// Applies one named change to every id in the list and replies ["true"], even when
        /// actionName matches no case.
        /// </summary>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string strCheck = "false";

            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);

            // An empty id list after reformatting counts as success, and no change is made.
            if (string.IsNullOrWhiteSpace(ids))
            {
                strCheck = "true";
                list.Add(strCheck);
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            // actionArg becomes an int defaulting to 0; "markstatus" uses it as the new status and
            // "type" uses it as the new type id.
            int curIntActionArgNum = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus":
                    T_BasePage.Change_MarkStatus(ids, curIntActionArgNum);
                    break;
                case "type":
                    // A type id of 0, whether from a missing or non-numeric argument, leaves the
                    // records unchanged.
                    if (curIntActionArgNum == 0)
                    { break; }
                    T_BasePage.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    // "types" passes the argument text through as it is, not as a number.
                    T_BasePage.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg holds comma-separated recommend type ids: "2,,5" recommends the
                    // ids under types 2 and 5, and the empty entry is skipped.
                    string[] ArrayId = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < ArrayId.Length; i++)
                    {
                        string curRecommendTypeIdInfo = ArrayId[i];
                        if (string.IsNullOrEmpty(curRecommendTypeIdInfo)==false)
                        {
                            T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.T_BasePage.ToString(), StringExpand.DefaultIsNullOrEmpty(curRecommendTypeIdInfo, 0));
                        }
                    }
                    break;
            }
            strCheck = "true";
            list.Add(strCheck);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
