/*
 * Serves the back-office screens for file records: a paged HTML list, Excel export, view, add/edit
 * forms, delete and batch status changes. List_Data builds a T_BaseFileParams filter from the
 * query, fetches one page through T_BaseFile.GetPager, and then either renders an HTML table
 * wrapped in JSON or hands the rows to List_Excel. Edit prepares the form and Action_Edit_Add
 * saves what it posts back. Permission names for every action are built from the shared sign
 * prefix. A non-empty moduleMarkName confines View, Edit, save and Delete to records whose
 * F_ModuleMarkName equals it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using GemBox.ExcelLite;
using System.Drawing;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Enums;
using XCode.Configuration;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 后台文件控制器
    /// </summary>
    public class BaseFileController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for the permission action names checked here, e.g. sign + "Edit" gives
        /// "BaseFile_Edit"; GetMouleName also derives the URL controller segment from it.
        /// </summary>
        public string sign = "BaseFile_";
        /// <summary>
        /// When empty, every moduleMarkName comparison in this class is skipped; when set, records
        /// from another module are refused (View, Edit, save) or silently passed over (Delete).
        /// </summary>
        public string moduleMarkName = "";
        /// <summary>
        /// Folder holding the List, View and Edit views; each view path is this prefix plus a file
        /// name.
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/BaseImageType/";
        /// <summary>
        /// Column captions separated by '#'; both List_Data and List_Excel test this string for
        /// each caption before emitting that column.
        /// </summary>
        public string ListHead = "序号#标题#封面图#状态#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// Field keys matching ListHead position by position (10 entries each), passed together to
        /// PageUtils.TableHeader; List_Excel writes fixed column indexes 0 to 9 in this same order,
        /// so reordering either list shifts cells.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";

        //方法名称与表名称不一致时加写此方法返回表名；目的权限中显示名称
        public string GetMouleName()
        {
            // Strips the underscore from the prefix, so "BaseFile_" yields "BaseFile", which forms
            // URLs such as /Manage/BaseFile/Edit.
            return sign.Replace("_", "");
        }

        /// <summary>
        /// 官方网站文件列表
        /// </summary>
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // Supplies the view's toolbar actions, the user's permission string and the search
            // dropdowns; the list rows themselves are loaded later by List_Data.
            ViewData["actions"] = GetActions("BaseFile", "[支持模块-文件]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId()); //权限标志
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }
        /// <summary>
        /// Returns the list as one HTML string inside a one-element JSON array, or, when isData is
        /// "false", an Excel file of the same query.
        /// </summary>
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus,
                 string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strBasePageTypeId, string strModuleMarkName, string strModuleInfoId, string strModuleInfoGuid)
        {
            // Missing flags default to "true", so a request with no flags gets HTML data and not
            // an export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_BaseFileParams modelParams = new T_BaseFileParams();
            modelParams.F_AllData = true;
            // TypeId is required: int.Parse throws if it is null or not numeric.
            modelParams.F_TypeId = int.Parse(TypeId);

            modelParams.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            modelParams.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            modelParams.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(strBasePageTypeId, 0); ;

            modelParams.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, ""); ;
            modelParams.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            modelParams.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);

            // Only one text filter is applied, chosen by strSearchType; an unknown or empty type
            // leaves strName unused. For "id", strName is converted to a number with 0 as its
            // default.
            switch (modelParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    modelParams.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    modelParams.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    modelParams.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    modelParams.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            //添加时间或更新日期格式
            switch (modelParams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    {
                        if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        {
                            modelParams.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        {
                            modelParams.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }
                    break;
                case "updatedate":
                    {
                        if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        {
                            modelParams.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        {
                            modelParams.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }
                    break;
            }
            //日期格式校验
            if (modelParams.F_DateBegin != null)
            {
                if (modelParams.F_DateEnd != null)
                {
                    // Days counts whole days, so the end must be at least 24 hours after the
                    // begin. An end 23 hours after the begin gives Days = 0 and is rejected, as is
                    // an end equal to the begin.
                    if (Convert.ToDateTime(modelParams.F_DateEnd).Subtract(Convert.ToDateTime(modelParams.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        // Returning null after errorInfo sends no list data for this request.
                        return null;
                    }
                }
            }
            try
            {
                // A missing or non-numeric status falls into the catch and becomes the sentinel
                // -100 in the query parameters.
                modelParams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                modelParams.F_MarkStatus = -100;
            }
            if (isData == "false")
            {
                if (isAll == "true")
                {
                    // An export of all rows puts every match on one page; a page-only export keeps
                    // the normal page size.
                    pageSize = int.MaxValue;
                }
            }
            // Any incoming strWhere is discarded, so filtering comes only from modelParams. The
            // sort text goes through SafeOrder before it reaches the pager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_BaseFilePager pager = T_BaseFile.GetPager(modelParams, strWhere, strOrder, currentPage, pageSize);
            List<T_BaseFile> models = pager.Data;
            // The query runs before the export permission check, so a denied export has already
            // fetched its rows; the check picks ExportAll or ExportPage according to isAll.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(models);
            } 
            string dataJosn = "";
            bool hasPermit = false;
            // The permission string is lower-cased and searched with commas on both sides, so
            // ",basefile_list," cannot match a longer name such as ",basefile_listx,".
            string po = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();

            //操作权限
            if (po.IndexOf(("," + sign + "List,").ToLower()) < 0 && po.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                hasPermit = true;
            }
            // The header is built from the two parallel caption and key arrays; the row cells
            // below follow the same order.
            string theadString = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), hasPermit);
            dataJosn += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + theadString + "<tbody>";
            // The row markup is built by string concatenation, so cost grows with the page size.
            for (int i = 0; i < models.Count; i++)
            {
                dataJosn += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!hasPermit)
                {
                    // The record id and the HTML-encoded name are substituted into the checkbox
                    // template; the name goes into alt so client script can show it.
                    dataJosn += @"<td><input name=""Item_ids"" value=""$F_Id"" type=""checkbox"" alt=""$F_Name""></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each column is emitted only if its caption is in ListHead, so removing a caption
                // there drops both its header and its cells.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    // Names are HTML-encoded before they go into the cell, and the same is done
                    // for the updater's name below; the numeric columns are written without
                    // encoding.
                    dataJosn += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }

                if (ListHead.IndexOf("封面图") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "");
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    dataJosn += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // A record without a loaded updater user shows an empty cell instead of
                    // failing.
                    dataJosn += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "");
                }
                string delStr = "", editStr = "", viewStr = "";
                //有权限操作下方的
                string p = GetUserAcitonString().ToLower();
                //编辑
                if (p.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // The template holds placeholders for the later string.Format: {0} id, {1}
                    // type id, {2} a double quote, {3}/{4} literal braces, {5} encoded name, {6}
                    // Guid, {7} controller name.
                    editStr = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseFile_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                //查看
                if (p.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    // The View link carries the record Guid because View refuses requests whose
                    // Guid is missing or different.
                    viewStr = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseFile_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                //删除
                if (p.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    delStr = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // Assembled in two passes. This first Format only joins the three link templates;
                // their own placeholders are passed through untouched because they come in as
                // arguments.
                string allBtnStr = string.Format(@"
{0}
{1}
{2}
", delStr, editStr, viewStr);
                // Second pass fills the placeholders. Braces and quotes arrive as arguments
                // because literal braces would be read as format items. For example,
                // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}". Since the name is an
                // argument here, braces inside it are not parsed.
                allBtnStr = string.Format(allBtnStr, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), GetMouleName());
                dataJosn += WebAction.GetTableTdInfo(allBtnStr, "", "", "", 160);
                dataJosn += "</tr>";
            }
            dataJosn += "</tbody></table>";
            // The pager footer goes into the same HTML string, using the row count, current page
            // and timing from the pager.
            dataJosn += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> m = new List<string>();
            m.Add(dataJosn);
            // The HTML is wrapped in a list so the client receives a JSON array whose first
            // element is the markup.
            return Json(m, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Writes the given rows to a single-sheet .xls. The file is saved to a randomly named temp
        /// file, read back into memory and deleted before it is returned.
        /// </summary>
        public FileResult List_Excel(List<T_BaseFile> models)
        {
            IList<string> ListHeadArray = new List<string>();
            //标题
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                // Header captions come straight from ListHead, so the header row and the fixed
                // cell indexes below must both follow its order.
                ListHeadArray.Add(ListHead.Split('#')[i]);
            }
            string fileName = "BaseFile_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string templatePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            // Data starts at row 1 because row 0 holds the header.
            int StartIndex = 1;

            //设定表头
            if (ListHeadArray != null && ListHeadArray.Count > 0)
            {
                for (int i = 0; i < ListHeadArray.Count; i++)
                {
                    // Column styling is applied inside the caption loop, so only columns that have
                    // a caption get centered and widened.
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = ListHeadArray[i];
                    ws.Cells[0, i].Style.Font.Size = 10 * 21;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            //标题下数据
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[i + StartIndex].Height = 360;
                ws.Rows[i + StartIndex].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[i + StartIndex, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    // Null text fields become empty cells. Numbers, status, date and updater id
                    // are written with ToString, so the sheet has the raw status code and user id,
                    // not the labels shown in the HTML list.
                    ws.Cells[i + StartIndex, 1].Value = (models[i].F_Name == null) ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    ws.Cells[i + StartIndex, 2].Value = (models[i].F_Logo == null) ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[i + StartIndex, 3].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    ws.Cells[i + StartIndex, 4].Value = models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    ws.Cells[i + StartIndex, 5].Value = models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    ws.Cells[i + StartIndex, 6].Value = models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    ws.Cells[i + StartIndex, 7].Value = models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[i + StartIndex, 8].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ws.Cells[i + StartIndex, 9].Value = models[i].F_UpdateUserId.ToString();
                }
            }
            // The workbook goes through a temp file path built from a new Guid, so concurrent
            // exports do not share a file.
            ef.SaveXls(templatePath);
            byte[] fileData = System.IO.File.ReadAllBytes(templatePath);
            System.IO.File.Delete(templatePath);
            // The file name is a prefix plus the current time, so two exports in the same second
            // get the same name.
            return File(fileData, "application/ms-excel", fileName);
        }
        //
        // 查看
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // Viewing requires a Guid query value equal to the record's F_Guid, so knowing the
            // numeric id alone is not enough.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_BaseFile model = new T_BaseFile();
            model = T_BaseFile.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            // When this controller is bound to a module, a record from another module is refused
            // with a JSON message instead of the view.
            if (!string.IsNullOrEmpty(moduleMarkName))
            {
                if (model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
                }
            }
            // The record itself is the view model; refusals are returned as JSON, not as a page.
            ViewData.Model = model;
            return View(basePath + "View.cshtml");
        }
        //
        // Edit

        public ActionResult Edit()
        {
            // A blank entity is the model for the add form; the edit branch replaces it with the
            // stored record.
            T_BaseFile model = new T_BaseFile();
            #region 数据绑定
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            #endregion
            // A non-empty F_Id in the query selects edit mode and needs the Edit permission;
            // otherwise add mode needs the Add permission.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }
                //编辑    
                model = T_BaseFile.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (model.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }
                }
            }
            else
            //添加
            {
                if (!checkAction(sign + "Add", "添加"))
                {
                    return null;
                }
                // In add mode the type and the module link fields come from the query only when
                // F_TypeId is given; missing module values default to 0, Guid.Empty and "".
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    model.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"], Guid.Empty);
                    model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"], "");
                    model.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_BasePageTypeId"], 0);
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // Add and update dates are set to now only for the form display; Action_Edit_Add
                // sets them again when it saves.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            // A missing or invalid TypeId raises an exception that the empty catch swallows,
            // leaving 0.
            int TypeId = 0;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch 
            { }
            ViewData.Model = model;
            return View(basePath + "Edit.cshtml");
        }
        //添加编辑
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {

            AjaxModel _ajaxModel = new AjaxModel();
            // Without an Action field nothing is done; "Edit" loads the existing record and any
            // other value builds a new entity.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            //设定实例
            T_BaseFile model = new T_BaseFile();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                //编辑
                model = T_BaseFile.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Each int.Parse, bool.Parse and Guid.Parse throws on a missing field, because the
                // default is an empty string. The catch below turns that into a "format error"
                // reply, so the form must post every numeric, boolean and Guid field.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_BasePageTypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BasePageTypeId"], ""));
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                if (Request.Form["Action"].ToString() == "Edit" && !string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }
                model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
                model.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                model.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                // Checked a second time against the posted F_ModuleMarkName, so neither an add nor
                // an edit can save a record into another module.
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (model.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }
                }
                // Any Action other than "Edit" takes this path and needs the Add permission. A new
                // Guid is issued here, and the session user is recorded as both adder and updater.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }
                    //添加
                    model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be present and numeric; otherwise the parse throws
                    // and the catch returns the format-error message.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {
                        return null;
                    }
                    //编辑
                    //防止ID、Guid跨站修改
                    string _guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    // The posted Guid must equal the stored one, so changing only the posted F_Id
                    // cannot redirect an edit to another record.
                    if (model.F_Guid.ToString() != _guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString()));
            }
            // Saving branches on the exact Action text; the validation above has already run for
            // both branches.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //验证必填项，存在重复字段，需修改重名信息        
                if (T_BaseFile.ConfirmModuleName(model.F_Name, moduleMarkName))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    XCode.Entity<T_BaseFile>.Save(model);
                    if (model != null)
                    {
                        //转跳至编辑分支
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseFile_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("添加失败" + e.Message.ToString()));
                }

            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                //验证必填项，存在重复字段，需修改重名信息                
                //绑定修改时的排除自身ID                
                if (T_BaseFile.ConfirmModuleName(model.F_Name, moduleMarkName,model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    // Writes the fields changed above back to the record that was loaded at the
                    // start.
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseFile_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + e.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit"; such a request has already
            // passed the Add permission check but saves nothing.
            return View(basePath + "Action_Edit_Add.cshtml");

        }
        //删除
        //
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> retListWrong = new List<string>();
            string Resault = "false";
            // A general permission code is checked first; failing it returns ["codeError"], and
            // none of the ids are touched.
            if (!ControllerHelp.checkPermission(10001))
            {
                retListWrong.Add("codeError");
                return Json(retListWrong, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is removed, so "3,5," becomes "3,5" and Split gives no empty last
            // entry.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = (ids.Substring(0, (ids.Length - 1)));
            }
            try
            {

                //决定权限操作方式，单个删除查看删除权限，多选删除查看多选权限
                string[] temArr = ids.Split(',');
                // Several ids need the DeleteMore permission; a single id is checked against the
                // combined DeleteMore and Delete names.
                if (temArr.Length > 1)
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
                for (int i = 0; i < temArr.Length; i++)
                {

                    // Each id must parse as an integer. A bad id throws into the catch, and
                    // records handled before it keep their changes.
                    T_BaseFile t_BaseFile = T_BaseFile.FindByF_Id(Int32.Parse(temArr[i]));
                    // When the controller is bound to a module, records from other modules are
                    // skipped without any error in the reply.
                    if (!string.IsNullOrEmpty(moduleMarkName))
                    {
                        if (t_BaseFile.F_ModuleMarkName!=moduleMarkName)
                        {
                            continue;
                        }
                    }
                    // Deleting is two-step: the first delete sets F_MarkStatus to -1 and keeps the
                    // row, and deleting a record already at -1 removes it for good.
                    if (t_BaseFile.F_MarkStatus != -1)
                    {
                        t_BaseFile.F_MarkStatus = -1;
                        t_BaseFile.Update();
                    }
                    else
                    {
                        t_BaseFile.Delete();
                    }


                }
            }
            catch
            {
                Resault = "false";
                retListWrong.Add(Resault);
                return Json(retListWrong, JsonRequestBehavior.AllowGet);
            }
            // The reply is a one-element JSON array, ["true"] on success and ["false"] when an
            // exception occurred.
            Resault = "true";
            retListWrong.Add(Resault);
            return Json(retListWrong, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        ///状态修改传入状态
        /// </summary>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> retListWrong = new List<string>();
            string Resault = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The id list is normalized first; an empty result counts as success and nothing is
            // changed.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                Resault = "true";
                retListWrong.Add(Resault);
                return Json(retListWrong, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read once as a number, with 0 as its default; "types" and "recommend"
            // reread it as text instead.
            int actionArgId = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    //状态
                    T_BaseFile.Change_MarkStatus(ids, actionArgId);
                    break;
                case "type":
                    //批量修改所属关键词
                    {
                        // A type change with a missing or zero argument is skipped but still
                        // reports success.
                        if (actionArgId != 0)
                        {
                            T_BaseFile.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                        }
                        break;
                    }
                case "types":
                    //批量分配关键词
                    {
                        T_BaseFile.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                        break;
                    }
                case "recommend":
                    //批量推荐
                    string[] ss = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < ss.Length; i++)
                    {
                        string item = ss[i];
                        if (!string.IsNullOrEmpty(item))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.BaseFile.ToString(), StringExpand.DefaultIsNullOrEmpty(item, 0));
                        }
                    }
                    break;
            }
            // Success is reported for every actionName, including names that match no case.
            Resault = "true";
            retListWrong.Add(Resault);
            return Json(retListWrong, JsonRequestBehavior.AllowGet);

        }
    }
}
