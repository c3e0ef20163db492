/*
 * Serves the admin pages for video-type records: List renders the shell page, List_Data pages
 * through records and returns either an HTML table wrapped in JSON or an Excel file, View and Edit
 * load one record into a Razor view, Action_Edit_Add saves the posted form, and Delete and
 * BatchAction change records in bulk. Permission names are built by putting sign in front of an
 * action name, and the user's comma-delimited action string decides which checkboxes and row
 * buttons appear. When moduleMarkName is non-empty, View, Edit, save and Delete act only on
 * records whose F_ModuleMarkName equals it. ListHead drives both the HTML columns and the Excel
 * header row, so it must stay in step with the per-column code in both places.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using XCode;
using GemBox.ExcelLite;
using System.Drawing;
using System.IO;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Admin controller for T_BaseVedioType records, built on BaseSystemAdmin, which supplies
    /// GetActions, checkAction, checkActionMore, errorInfo and the user lookups used below.
    /// </summary>
    public class BaseVedioTypeController : BaseSystemAdmin
    {
        /// <summary>
        /// Module filter for View, Edit, Action_Edit_Add and Delete; an empty value turns every
        /// module-match check off, so records of any module are reachable.
        /// </summary>
        public string moduleMarkName = "";

        /// <summary>
        /// Folder that every View(...) call here appends a .cshtml file name to.
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/BaseImageType/";
        /// <summary>
        /// Prefix for permission action names, so sign + "Edit" gives "BaseVedioType_Edit"; with
        /// the underscore removed it is also the controller segment in generated URLs.
        /// </summary>
        public string sign = "BaseVedioType_";
        /// <summary>
        /// Six '#'-separated display headers; List_Data and List_Excel test for each header's text
        /// before emitting that column, and the Excel export writes them as its header row.
        /// </summary>
        public string ListHead = "序号#标题#封面图#状态#更新日期#更新人";
        /// <summary>
        /// Field names paired by position with ListHead, passed together to PageUtils.TableHeader;
        /// both strings must keep the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_UpdateDate#F_UpdateUserId";

        // 获取模块名称不带下划线
        public string GetMouleName()
        {
            // "BaseVedioType_" becomes "BaseVedioType", the controller name used in the
            // /Manage/{name}/... links.
            return sign.Replace("_","");
        }
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // Renders only the page shell and the dropdown data; the rows come later from
            // List_Data.
            ViewData["actions"] = GetActions("BaseVedioType", "[支持模块-视频类别]");

            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = MelteLio.Entities.T_KeyValueItem.GetItemList(MelteLio.Entities.T_KeyValueItem.Name_List_DateSearch, true);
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
            string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd,
            string isData, string isAll,
            string strModuleMarkName,
            string strModuleInfoId,
            string strModuleInfoGuid
)
        {
            // Both flags default to "true": isData "true" returns the HTML table, "false" returns
            // an Excel file, and isAll picks between exporting everything and the current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The page size goes through a cookie helper before use, so the size the client sends
            // may not be the one applied.
            pageSize = PageUtils.PageSizeCookie(pageSize);


            T_BaseVedioTypeParams param = new T_BaseVedioTypeParams();
            param.F_AllData = true;
            // TypeId must be numeric; int.Parse throws on a missing or non-numeric value and the
            // request fails.
            param.F_TypeId = int.Parse(TypeId);
            param.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            param.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            param.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, "");
            param.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            param.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);

            // strName is the single search box and its meaning depends on the search type: a name,
            // a mark name, a numeric id or a guid; any other type leaves it unused.
            switch (param.F_SearchType.Trim().ToLower())
            {
                case "name":
                    param.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    param.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    param.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    param.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }
            // Both date types parse the same begin/end strings here; which column they filter on
            // is left to GetPager through F_SearchDateType, and an empty string leaves that bound
            // unset.
            switch (param.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        param.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        param.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }

            if (param.F_DateBegin.HasValue && param.F_DateEnd.HasValue)
            {
                // Days counts whole days only, so the end must lie at least 24 hours after the
                // begin: a begin at midnight and an end 23 hours later gives Days 0 and is
                // rejected.
                if ((Convert.ToDateTime(param.F_DateEnd) - Convert.ToDateTime(param.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    // The error is reported through errorInfo and no result is returned.
                    return null;
                }
            }
            try
            {
                // A missing or non-numeric status falls into the catch and becomes -100, which
                // GetPager receives in place of a real status.
                param.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                param.F_MarkStatus = -100;
            }
            if (isData == "false" && isAll == "true")
            {
                // For "export all", int.MaxValue makes a single page hold every matching row.
                pageSize = int.MaxValue;
            }
            // Any incoming strWhere is discarded, so filtering comes only from param; the order
            // string goes through SafeOrder before it reaches the query.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var pager = T_BaseVedioType.GetPager(param, strWhere, strOrder, currentPage, pageSize);
            var models = pager.Data;
            // The query has already run; the export permission is checked afterwards, and a failed
            // check returns no file.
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
            string str = "";
            bool CheckPermission = false;
            string UserAcitonString = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The action string is searched with commas on both sides so that one action name
            // cannot match as part of a longer one, which relies on every entry being
            // comma-delimited; a user with neither List nor DeleteMore gets CheckPermission true,
            // and the checkbox column is then left out.
            if (UserAcitonString.IndexOf(("," + sign + "List,").ToLower()) < 0 && UserAcitonString.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                CheckPermission = true;
            }


            string table_Header = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), CheckPermission);
            str += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + table_Header + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                str += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The checkbox carries the record id and the HTML-encoded name, for the client's
                // multi-select actions such as bulk delete.
                if (!CheckPermission)
                {
                    str += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each cell is emitted only when its header text is present in ListHead, so
                // removing a header from ListHead also drops that cell and the row stays aligned
                // with the header.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""),"","","",80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    str += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold");
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    str += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50,50), "", "", "",80);
                }

                if (ListHead.IndexOf("状态") >= 0)
                {
                    str += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus));
                }


                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    str += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"),"","","",160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // A record with no linked update user shows an empty cell rather than
                    // throwing.
                    str += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")));
                }
                string tdbtn = "";
                string editbtn = "";
                string viewbtn = "";
                // The action string is fetched again for every row and decides which of the Edit,
                // View and Delete buttons this row gets.
                string UserAcitonString11 = GetUserAcitonString().ToLower();

                if (UserAcitonString11.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // The template's placeholders are filled later at the second string.Format;
                    // {2}, {3} and {4} stand for a double quote, '{' and '}', so
                    // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}" without literal
                    // braces breaking string.Format.
                    editbtn = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseVedioType_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (UserAcitonString11.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    // The View link carries the record Guid, which the View action requires to
                    // match before it shows anything.
                    viewbtn = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseVedioType_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (UserAcitonString11.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    // Delete is a client-side call to Item_DelItem with the record id; {2} again
                    // becomes the double quote around the onclick value.
                    tdbtn = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // First pass: the three button templates are inserted as arguments, so their own
                // placeholders are left untouched; a button the user lacks is an empty string.
                string btnStr = string.Format(@"
{0}
{1}
{2}
", tdbtn, editbtn, viewbtn);
                // Second pass fills {0} id, {1} type id, {2} double quote, {3} '{', {4} '}', {5}
                // encoded name, {6} Guid and {7} module name; the name is passed as an argument,
                // so braces inside it are not read as placeholders.
                btnStr = string.Format(btnStr, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), GetMouleName());
                str += WebAction.GetTableTdInfo(btnStr,"","","",160);

                str += "</tr>";
            }

            str += "</tbody></table>";

            // The pager markup is appended after the table and uses the pager's total row count
            // and current page.
            str += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            List<string> tabledata = new List<string>();
            tabledata.Add(str);
            // The whole table is sent as a one-element JSON array, and GET is allowed because the
            // list is loaded that way.
            return Json(tabledata, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Builds an .xls with a header row taken from ListHead and one row per model, then returns
        /// it as a download.
        /// </summary>
        public FileResult List_Excel(List<T_BaseVedioType> models)
        {
            IList<string> collist = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                collist.Add(ListHead.Split('#')[i]);
            }
            // The download name carries a timestamp, while the file on disk gets a random GUID
            // name in the temp folder so that concurrent exports do not overwrite each other.
            string filename = "BaseVedioType_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            var dicPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ew = ef.Worksheets.Add("Sheet1");
            // Row 0 holds the headers, so data starts at row 1: model j goes to sheet row j + 1.
            int rowbegin = 1;

            if (collist != null && collist.Count > 0)
            {
                for (int j = 0; j < collist.Count; j++)
                {
                    // Each header column is centred and given a fixed width; the header row gets
                    // white text on a solid gray fill.
                    ew.Columns[j].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ew.Columns[j].Width = 6000;
                    ew.Rows[0].Height = 360;
                    ew.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ew.Cells[0, j].Value = collist[j];
                    ew.Cells[0, j].Style.Font.Size = 210;
                    ew.Cells[0, j].Style.Font.Color = Color.White;
                    ew.Cells[0, j].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }
            for (int j = 0; j < models.Count; j++)
            {
                ew.Rows[j + rowbegin].Height = 360;
                ew.Rows[j + rowbegin].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Column indexes 0 to 5 are fixed and match the order of ListHead, so reordering
                // ListHead without changing these indexes puts values under the wrong headers.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ew.Cells[j + rowbegin, 0].Value = models[j].F_Id.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    ew.Cells[j + rowbegin, 1].Value = models[j].F_Name == null ? "" : models[j].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    ew.Cells[j + rowbegin, 2].Value = models[j].F_Logo == null ? "" : models[j].F_Logo.ToString();
                }

                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Unlike the HTML table, the export writes the raw numeric status and, below,
                    // the update user's id instead of the status text and user name.
                    ew.Cells[j + rowbegin, 3].Value = models[j].F_MarkStatus.ToString();
                }

                    if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ew.Cells[j + rowbegin, 4].Value = models[j].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ew.Cells[j + rowbegin, 5].Value = models[j].F_UpdateUserId.ToString();
                }

            }
            // The workbook is saved to the temp path, read back into memory and the temp file
            // deleted before the bytes are returned.
            ef.SaveXls(dicPath);
            byte[] fileData = System.IO.File.ReadAllBytes(dicPath);
            System.IO.File.Delete(dicPath);
            return File(fileData, "application/ms-excel", filename);
        }



        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // A record opens only when the query string carries a Guid equal to the stored one, so
            // knowing the numeric id alone is not enough.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_BaseVedioType model = new T_BaseVedioType();
            model = T_BaseVedioType.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            // With a module filter set, a record from another module is refused even if its Guid
            // matches.
            if (!string.IsNullOrEmpty(moduleMarkName))
            {
                if (model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
                }

            }
            ViewData.Model = (object)model;
            return View(basePath + "View.cshtml");
        }


        /// <summary>
        /// Opens the edit form: an F_Id in the query loads that record under the Edit permission,
        /// otherwise a new record is prepared under the Add permission.
        /// </summary>
        public ActionResult Edit()
        {
            T_BaseVedioType model = new T_BaseVedioType();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }
                model = T_BaseVedioType.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (model.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }

                }
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                {
                    return null;
                }
                // A new record is pre-filled with the type from F_TypeId and its link to the
                // owning module item taken from the query, with 0, Guid.Empty or "" when a value
                // is absent.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = MelteLio.Entities.T_Type.FindByF_Id(model.F_TypeId);
                    model.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    model.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"], Guid.Empty);
                    model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"], "");
                }
                // Both dates are set to now only for display in the form; Action_Edit_Add sets
                // them again when saving.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }

            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }

            ViewData.Model = model;
            return View(basePath + "Edit.cshtml");
        }

        /// <summary>
        /// Input validation is off so that form fields such as F_Info may contain HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajax = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_BaseVedioType model = new T_BaseVedioType();
            // For an Edit the stored record is loaded first, so columns not overwritten below keep
            // their saved values; an Add starts from an empty entity.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_BaseVedioType.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }

            // Every listed field is overwritten from the form. int.Parse and Guid.Parse throw on
            // an empty value, and the catch below turns that into a format error, so F_Id,
            // F_TypeId, F_ModuleInfoId, F_ModuleInfoGuid, F_MarkStatus and F_SortOrder must be
            // posted even when adding.
            try
            {
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
                model.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                model.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                // The module check runs again after the form has replaced F_ModuleMarkName, so a
                // posted form cannot move a record into another module.
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (model.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }

                }
                if (Request.Form["Action"].ToString() == "Add")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }

                    // An Add sets both audit user ids from Session["UserId"] and gets a fresh
                    // Guid; a missing session value throws and lands in the catch.
                    model.F_AddDate = DateTime.Now;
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
                    // An Edit is refused unless the posted F_Guid equals the stored Guid, the same
                    // rule View applies.
                    var guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }


            // An Action value other than Add or Edit saves nothing and falls through to the view
            // at the end.
            if (Request.Form["Action"].ToString() == "Add")
            {
                     // A true result from ConfirmModuleName means the name is taken, and the
                     // record is not saved.
                     if (T_BaseVedioType.ConfirmModuleName(model.F_Name, moduleMarkName))
                     {
                         return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                     }


        
                try
                {
                    var ret = model.Save();


                    if (model != null)
                    {
                        // On success the client is sent to the edit form of the newly saved
                        // record, using the F_Id it now holds.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseVedioType_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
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
                     // The edit path also passes the record's own F_Id to the name check.
                     if (T_BaseVedioType.ConfirmModuleName(model.F_Name, moduleMarkName, model.F_Id))
                     {
                         return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                     }
           

                try
                {
                    // Update writes the loaded-and-overwritten entity; a failure comes back as a
                    // JSON message with the exception text.
                    model.Update();

                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseVedioType_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }

            return View(basePath + "Action_Edit_Add.cshtml");
        }


        /// <summary>
        /// Accepts a comma-separated id list and returns a one-element JSON array: "true", "false",
        /// or "codeError" when the first permission check fails.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string issuccess = "false";

            // This numeric check runs before the per-action checks below, and a failure returns
            // "codeError".
            if (!ControllerHelp.checkPermission(10001))
            {
                list.Add("codeError");
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            //去除最后一个逗号
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {

                // Several ids need DeleteMore; a single id passes with either DeleteMore or
                // Delete. An empty ids string splits into one empty entry, whose int.Parse throws,
                // and the result is "false".
                string[] newId = ids.Split(',');
                if (newId.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除"))
                    {//判断权限
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore,"+ sign + "Delete,", "多选删除"))
                    {//判断权限
                        return null;
                    }
                }
                for (int i = 0; i < newId.Length; i++)
                {
                    T_BaseVedioType model = T_BaseVedioType.FindByF_Id(int.Parse(newId[i]));
                    // Records from another module are skipped without error while the others are
                    // still processed.
                    if (string.IsNullOrEmpty(moduleMarkName) || model.F_ModuleMarkName == moduleMarkName)
                    {
                        // Deleting takes two steps: the first call only marks the record as
                        // deleted, and a second call on an already-marked record removes it for
                        // good.
                        if (model.F_MarkStatus != (int)Common.Enums.MarkStatus.已删除)
                        {
                            //逻辑删除
                            model.F_MarkStatus = (int)Common.Enums.MarkStatus.已删除;
                            model.Update();
                        }
                        else
                        {
                            model.Delete();
                        }
                    }             
                }
                issuccess = "true";
            }
            catch
            {
                // Any exception, such as a non-numeric id or a missing record, gives "false";
                // records handled before the failure keep their changes.
                issuccess = "false";
            }
            list.Add(issuccess);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string issuccess = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Ids are normalised by ReFormatIds; if nothing is left, the call reports success
            // without touching any record.
            ids =StringHelper.ReFormatIds( ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                issuccess = "true";
                list.Add(issuccess);
                return Json(list, JsonRequestBehavior.AllowGet);
            }
           
            // A missing or non-numeric actionArg becomes 0.
            int actionArg_Int = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    MelteLio.Entities.T_BaseVedioType.Change_MarkStatus(ids, actionArg_Int);
                    break;
                case "type":
                    // A type id of 0 is ignored, so records never have their type changed to 0.
                    if (actionArg_Int != 0)
                    {
                        MelteLio.Entities.T_BaseVedioType.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    
                    break;
                case "types":
                    // Types receives the raw argument string, unparsed.
                    MelteLio.Entities.T_BaseVedioType.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg may hold several comma-separated recommendation ids, each applied
                    // to all ids in turn; empty entries are skipped, so "3,,5" applies 3 and then
                    // 5.
                    var recommends = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < recommends.Length; i++)
                    {
                        var r = recommends[i];
                        if (!string.IsNullOrEmpty(r))
                        {
                            MelteLio.Entities.T_Recommend.Recommend(ids, Common.Enums.ModuleMarkName.BaseImageType.ToString(), StringExpand.DefaultIsNullOrEmpty(r, 0));
                        }
                    }
                    break;
                default:
                    break;
            }
          

            // Unknown action names change nothing, yet the call still returns "true".
            issuccess = "true";
            list.Add(issuccess);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
    }
}
