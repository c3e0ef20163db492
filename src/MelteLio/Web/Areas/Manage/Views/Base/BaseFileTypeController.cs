/*
 * Serves the admin pages for file-type records. List renders the search page, and List_Data
 * filters and pages T_BaseFileType rows, returning them as an HTML table inside a JSON array or,
 * through List_Excel, as an .xls download. View, Edit and Action_Edit_Add show and save one
 * record, while Delete and BatchAction change many records from a comma-separated id list. Every
 * action builds its permission names from the sign prefix, and a non-empty moduleMarkName limits
 * records to that module. View and the edit path of Action_Edit_Add also require the request to
 * carry the record's F_Guid.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Drawing;

using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Enums;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Common;
using XCode;
using GemBox.ExcelLite;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Its public fields sign, moduleMarkName, basePath and the list headings set the URLs,
    /// permission names, view paths and columns used by every action below.
    /// </summary>
    public class BaseFileTypeController : BaseSystemAdmin
    {
        //同级区别 根目录index.cshtml  获取文章分类目录名称 区别标记符 返回主菜单替换
        public string GetMouleName()
        {
            // Drops underscores from sign, so "BaseFileType_" becomes "BaseFileType". The result
            // is the controller segment in the /Manage/{name}/... links built in List_Data and
            // Action_Edit_Add.
            return sign.Replace("_", "");
        }
        /// <summary>
        /// Prefix for permission action names: sign + "Edit" gives "BaseFileType_Edit", which is
        /// then looked up in the user's comma-separated action list.
        /// </summary>
        public string sign = "BaseFileType_";
        //类型
        public string moduleMarkName = "";
        /// <summary>
        /// Folder holding the List, View, Edit and Action_Edit_Add views; each action appends its
        /// .cshtml name to it.
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/BaseImageType/";
        /// <summary>
        /// Column labels separated by '#', paired by position with the field names in ListHeadEn
        /// for PageUtils.TableHeader. List_Data and List_Excel emit a column only when its label is
        /// found here, and List_Excel uses these labels as the Excel header row.
        /// </summary>
        public string ListHead = "序号#标题#封面图#状态#更新日期#更新人";
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_UpdateDate#F_UpdateUserId";
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            ViewData["actions"] = this.GetActions("BaseFileType", "[支持模块-文件类别]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll,
            //模型起源标识
            string strModuleMarkName, string strModuleInfoId, string strModuleInfoGuid)
        {
            // Both flags default to "true" when absent. isData "false" turns the request into an
            // Excel export, and isAll then chooses all rows rather than the current page.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");

            pageSize = PageUtils.PageSizeCookie(pageSize);
            var Para = new T_BaseFileTypeParams();

            Para.F_AllData = true;
            // TypeId is required: int.Parse throws on a missing or non-numeric value, and nothing
            // in this method catches it.
            Para.F_TypeId = int.Parse(TypeId);
            Para.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            Para.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            //模型起源标识
            Para.F_ModuleMarkName = strModuleMarkName.DefaultIsNullOrEmpty("");
            Para.F_ModuleInfoGuid = strModuleInfoGuid.DefaultIsNullOrEmpty("");
            Para.F_ModuleInfoId = strModuleInfoId.DefaultIsNullOrEmpty(0);

            // strName is a single search box whose meaning follows the search type. For "id" it is
            // read as a number with 0 as fallback, and an unknown or empty type leaves all four
            // name filters unset.
            switch (Para.F_SearchType.Trim().ToLower())
            {
                case "name": Para.F_Name = strName.DefaultIsNullOrEmpty(""); break;
                case "markname": Para.F_MarkName = strName.DefaultIsNullOrEmpty(""); break;
                case "id": Para.F_Id = strName.DefaultIsNullOrEmpty(0); break;
                case "guid": Para.F_Guid = strName.DefaultIsNullOrEmpty(""); break;
            }
            // Both date types fill the same F_DateBegin/F_DateEnd pair, and F_SearchDateType tells
            // GetPager which one was chosen. Blank bounds stay unset, and a value that is not a
            // date makes DateTime.Parse throw.
            switch (Para.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        Para.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        Para.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;

                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        Para.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        Para.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            // The range check runs only when both bounds are set.
            if (Para.F_DateBegin != null)
            {
                if (Para.F_DateEnd != null)
                {
                    // Days counts whole days, so the end must be at least 24 hours after the
                    // begin. A begin of 00:00 and an end of 18:00 on the same day gives Days 0 and
                    // is rejected, as is an end before the begin. On rejection errorInfo reports
                    // it and the action returns null.
                    if ((Convert.ToDateTime(Para.F_DateEnd) - Convert.ToDateTime(Para.F_DateBegin)).Days <= 0)
                    {
                        this.errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                // An empty or non-numeric status falls back to -100, which is what GetPager
                // receives when no valid status was sent.
                Para.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                Para.F_MarkStatus = -100;
            }
            if (isData == "false" && isAll == "true")
            {
                // Exporting all rows asks GetPager for one page of int.MaxValue rows, so every
                // match lands in pager.Data.
                pageSize = int.MaxValue;
            }
            // Any where clause sent by the client is discarded; filtering comes only from Para,
            // and the order string goes through SafeOrder first.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var pager = T_BaseFileType.GetPager(Para, strWhere, strOrder, currentPage, pageSize);
            var models = pager.Data;
            // Export branch: the ExportAll or ExportPage permission is checked only after the
            // query has run, and a failed check returns null instead of a file.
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
            string msg = "";
            var IsRecord = false;

            // The user's action string is lower-cased, and each name is searched with commas on
            // both sides, so it matches only a whole entry and never a longer name that shares the
            // prefix.
            var actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // IsRecord is true when the user has neither List nor DeleteMore. It hides the
            // checkbox column both in the header built by TableHeader and in each row below.
            if (actions.IndexOf(("," + sign + "List,").ToLower()) < 0 && actions.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                IsRecord = true;
            }
            string tableth = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), IsRecord);
            msg += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableth + "<tbody>";
            // Each row is appended as raw HTML. Text fields are HtmlEncoded before insertion,
            // while the id, the date and the helper outputs go in as returned.
            for (int i = 0; i < models.Count; i++)
            {
                msg += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!IsRecord)
                {
                    msg += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each cell is gated by its label in ListHead, so removing a label there drops the
                // column from both the header and the rows.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    msg += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    msg += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold");
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    msg += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    msg += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "");
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    msg += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // T_UpdateUser may be null, which gives an empty cell.
                    msg += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : System.Web.HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "");
                }
                string ListActToolBar_Items_Info_Delete = "";
                string ListActToolBar_Items_Info_Edit = "";
                string ListActToolBar_Items_Info_View = "";
                // The action string is fetched again for every row. Each toolbar link is included
                // only if the user holds the matching Edit, View or Delete action.
                var actionParams = GetUserAcitonString().ToLower();
                if (actionParams.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // The second string.Format below fills the placeholders: {0} id, {1} type id,
                    // {2} a double quote, {3}/{4} literal braces, {5} encoded name, {6} Guid, {7}
                    // controller name. Braces are passed as arguments because literal braces in a
                    // format template would make string.Format throw, so
                    // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                    ListActToolBar_Items_Info_Edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseFileType_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (actionParams.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    ListActToolBar_Items_Info_View = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseFileType_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (actionParams.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    ListActToolBar_Items_Info_Delete = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first pass only joins the three snippets. Format arguments are not parsed
                // for placeholders, so their {n} items survive intact and become the template of
                // the second pass.
                var ListActToolBar_Info = string.Format(@"
{0}
{1}
{2}
", ListActToolBar_Items_Info_Delete, ListActToolBar_Items_Info_Edit, ListActToolBar_Items_Info_View);

                // The second pass resolves every placeholder. An empty snippet adds nothing, so a
                // user with none of the three actions gets an empty toolbar cell.
                ListActToolBar_Info = string.Format(ListActToolBar_Info, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), this.GetMouleName());
                msg += WebAction.GetTableTdInfo(ListActToolBar_Info, "", "", "", 160);
                msg += "</tr>";
            }
            msg += "</tbody></table>";
            // The pager footer uses the pager's total row count, not models.Count.
            msg += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            var msgArrl = new List<string>();
            msgArrl.Add(msg);
            // The whole table is returned as the single element of a JSON string array, and GET is
            // allowed.
            return Json(msgArrl, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds one worksheet in memory with GemBox and saves it to a uniquely named temp file.
        /// It then reads the bytes back and deletes the file before returning them, so on success
        /// nothing is left in the temp folder.
        /// </summary>
        public FileResult List_Excel(List<T_BaseFileType> models)
        {
            IList<string> heads = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                heads.Add(ListHead.Split('#')[i]);
            }

            // The download name carries a timestamp; "hh" gives a 12-hour hour with no AM/PM
            // marker.
            string filename_ModuleName = "BaseFileType_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The temp file name is a fresh GUID, so each export writes its own file.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ewSheet = ef.Worksheets.Add("Sheet1");
            int StartRow = 1;
            //设置列头

            if (heads != null && heads.Count > 0)
            {
                for (int headI = 0; headI < heads.Count; headI++)
                {
                    // Header row 0 gets the ListHead labels, a gray fill and white text. Column
                    // width and row height are set in the same loop.
                    ewSheet.Columns[headI].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ewSheet.Columns[headI].Width = 6000;
                    ewSheet.Rows[0].Height = 20 * 18;
                    ewSheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ewSheet.Cells[0, headI].Value = heads[headI];
                    ewSheet.Cells[0, headI].Style.Font.Size = 210;
                    ewSheet.Cells[0, headI].Style.Font.Color = Color.White;
                    ewSheet.Cells[0, headI].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }
            // Data rows start at StartRow (1), below the header. Column indexes 0 to 5 are
            // hard-coded in ListHead order, so reordering ListHead moves the header labels but not
            // these cells.
            for (int rowI = 0; rowI < models.Count; rowI++)
            {
                ewSheet.Rows[rowI + StartRow].Height = 20 * 18;
                ewSheet.Rows[rowI + StartRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ewSheet.Cells[(rowI + StartRow), 0].Value = models[rowI].F_Id == null ? "" : models[rowI].F_Id.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    ewSheet.Cells[(rowI + StartRow), 1].Value = models[rowI].F_Name == null ? "" : models[rowI].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    ewSheet.Cells[(rowI + StartRow), 2].Value = models[rowI].F_Logo == null ? "" : models[rowI].F_Logo.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status and update user are exported as raw numbers, while the list view
                    // shows a status label and the user's name.
                    ewSheet.Cells[(rowI + StartRow), 3].Value = models[rowI].F_MarkStatus == null ? "" : models[rowI].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ewSheet.Cells[(rowI + StartRow), 4].Value = models[rowI].F_UpdateDate == null ? "" : models[rowI].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ewSheet.Cells[(rowI + StartRow), 5].Value = models[rowI].F_UpdateUserId == null ? "" : models[rowI].F_UpdateUserId.ToString();
                }
            }
            ef.SaveXls(path);
            byte[] fileData = System.IO.File.ReadAllBytes(path);
            System.IO.File.Delete(path);
            return File(fileData, "application/ms-excel", filename_ModuleName);
        }
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // The query string must carry a Guid equal to the stored F_Guid, so the numeric id
            // alone is not enough to view a record.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            var model = new T_BaseFileType();
            model = T_BaseFileType.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            // Records from another module are refused only when moduleMarkName is set.
            if (!string.IsNullOrEmpty(this.moduleMarkName) && model.F_ModuleMarkName != this.moduleMarkName)
            {
                return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View(basePath + "View.cshtml");
        }

        public ActionResult Edit()
        {
            var model = new T_BaseFileType();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A non-blank F_Id query means edit: the Edit action is required and the record is
            // loaded. Otherwise it is an add, which needs the Add action and starts from an empty
            // model.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }
                model = T_BaseFileType.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(this.moduleMarkName) && model.F_ModuleMarkName != this.moduleMarkName)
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
                // For an add with F_TypeId, the module-origin values are copied from the query so
                // the form opens linked to its source. Missing values default to 0, Guid.Empty and
                // "", and a non-numeric F_TypeId makes int.Parse throw.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.F_ModuleInfoId = Request.QueryString["F_ModuleInfoId"].DefaultIsNullOrEmpty(0);
                    model.F_ModuleInfoGuid = Request.QueryString["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(Guid.Empty);
                    model.F_ModuleMarkName = Request.QueryString["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // These dates only fill the form; Action_Edit_Add sets them again on save.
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
        /// ValidateInput(false) turns off ASP.NET request validation, so posted fields such as
        /// F_Info may contain HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            var ajaxModel = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            var model = new T_BaseFileType();
            // For Edit the stored record is loaded first, so F_Guid and the add date and user keep
            // their stored values. Its module is checked before any form value can change it.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_BaseFileType.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }
            try
            {
                // Every numeric and Guid field must be posted with a valid value.
                // DefaultIsNullOrEmpty("") turns a missing field into "", int.Parse("") or
                // Guid.Parse("") throws, and the catch below turns that into a format-error reply.
                // Even an add must post F_Id.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_ModuleMarkName = Request.Form["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                model.F_ModuleInfoId = int.Parse(Request.Form["F_ModuleInfoId"].DefaultIsNullOrEmpty(""));
                model.F_ModuleInfoGuid = Guid.Parse(Request.Form["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(""));
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));

                // Checked again after the form is applied, because the posted F_ModuleMarkName
                // replaces the stored one.
                if (!string.IsNullOrEmpty(this.moduleMarkName) && model.F_ModuleMarkName != this.moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }
                // Any Action other than "Edit" takes the add branch here. It checks the Add
                // permission, stamps the add and update fields from Session["UserId"], and assigns
                // a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }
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
                    // The posted F_Guid must equal the stored one, which ties the edit to the
                    // record that was opened.
                    string F_Guid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (model.F_Guid.ToString() != F_Guid)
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
            // ConfirmModuleName returning true means the name is already taken within
            // moduleMarkName; for an edit the record's own F_Id is passed as well.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_BaseFileType.ConfirmModuleName(model.F_Name, this.moduleMarkName))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success the reply forwards to the Edit page of the saved record,
                        // using the F_Id held by the model after Save.
                        return Json(ReturnInfo.successForward("添加成功","/Manage/" + this.GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseFileType_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
                if (T_BaseFileType.ConfirmModuleName(model.F_Name, this.moduleMarkName, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功","/Manage/" + this.GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseFileType_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // Any Action other than Add or Edit reaches this view after passing the Add
                // permission check above.
                return View(basePath + "Action_Edit_Add.cshtml");
            }
        }
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            var ajaxModel = new List<string>();
            string codestr = "false";
            // checkPermission runs before any parsing, and on failure the reply is ["codeError"].
            if (!ControllerHelp.checkPermission(10001))
            {
                ajaxModel.Add("codeError");
                return Json(ajaxModel, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed, so "3,5," splits into two ids rather than three with
            // an empty last one.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] id = ids.Split(',');
                // Several ids need DeleteMore, while a single id is accepted with either
                // DeleteMore or Delete through checkActionMore.
                if (id.Length > 1)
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
                // Deletion has two stages: a record not yet marked -1 is only set to -1 and
                // updated, and a record already at -1 is removed, so deleting the same id twice
                // removes it. Records of another module are skipped silently. An exception ends
                // the loop with "false", but earlier ids keep their changes.
                for (var i = 0; i < id.Length; i++)
                {
                    var d = T_BaseFileType.FindByF_Id(int.Parse(id[i]));
                    if (string.IsNullOrEmpty(this.moduleMarkName) || d.F_ModuleMarkName == this.moduleMarkName)
                    {
                        if (d.F_MarkStatus != -1)
                        {
                            d.F_MarkStatus = -1;
                            d.Update();
                        }
                        else
                        {
                            d.Delete();
                        }
                    }
                }
                codestr = "true";
            }
            catch
            {
                codestr = "false";
            }
            ajaxModel.Add(codestr);
            return Json(ajaxModel, JsonRequestBehavior.AllowGet);
        }
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            var ajaxModel = new List<string>();
            string codestr = "false";
            // ReFormatIds normalises the list, and if nothing remains "true" is returned without
            // touching any data.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                codestr = "true";
                ajaxModel.Add(codestr);
                return Json(ajaxModel, JsonRequestBehavior.AllowGet);
            }
            // actionArg is parsed as an int with 0 as fallback. "markstatus" uses it directly,
            // "type" is skipped when it is 0, and "types" gets the raw string.
            int int_arg = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                case "markstatus":
                    T_BaseFileType.Change_MarkStatus(ids, int_arg);
                    break;

                case "type":
                    if (int_arg != 0)
                    {
                        T_BaseFileType.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    }
                    break;

                case "types":
                    T_BaseFileType.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;

                case "recommend":
                    // Here actionArg is a comma-separated list of recommendation ids. Each
                    // non-empty one applies T_Recommend.Recommend to all selected ids under the
                    // BaseFileType module mark.
                    var commendIds = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (var i=0;i< commendIds.Length;i++)
                    {
                        var commendId = commendIds[i];
                        if (!string.IsNullOrEmpty(commendId))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.BaseFileType.ToString(), commendId.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
            }
            // Any actionName, including an unknown one, yields "true".
            codestr = "true";
            ajaxModel.Add(codestr);
            return Json(ajaxModel, JsonRequestBehavior.AllowGet);
        }
    }
}
