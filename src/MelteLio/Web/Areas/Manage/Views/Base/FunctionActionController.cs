/*
 * Serves the admin screens for function-action records. List only prepares the page, while
 * List_Data turns the user's permission string into data-scope flags, reads one page through
 * T_FunctionAction.GetPager and returns either an HTML table inside a JSON array or, when isData
 * is "false", an Excel file from List_Excel. Edit prepares the add or edit form and
 * Action_Edit_Add saves it, checking permissions again and requiring the record's Guid for edits,
 * as View does. Delete marks records with status -1 before removing them, and BatchAction applies
 * status, type or recommendation changes to an id list.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class FunctionActionController : BaseSystemAdmin
    {
        /// <summary>
        /// Column labels for the HTML table and the Excel header, separated by '#'. ListHeadEn must
        /// keep the same nine entries in the same order, because PageUtils.TableHeader receives
        /// both split arrays side by side and List_Excel writes cells at fixed column indexes that
        /// follow this order.
        /// </summary>
        public string ListHead = "序号#封面图#按钮名称#分类#状态#链接Url#排序#更新日期#更新人";
        public string ListHeadEn = "F_Id#F_Logo#F_Name#F_MarkName#F_MarkStatus#F_Url#F_SortOrder#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// Prefix for the permission names checked in this controller. List_Data and Delete also
        /// compare the user's permissions against whole names such as FunctionAction_AllData or
        /// FunctionAction_DeleteMore.
        /// </summary>
        public const string sign = "FunctionAction_";
        [AdminAuthorize(sign + "List")]
        public ActionResult List()
        {
            // No rows are queried here; List_Data is the action that returns the table data.
            ViewData["actions"] = GetActions("FunctionAction", "[功能按钮]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View();
        }
        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType,
            string strSearchDateType, string strDateBegin, string strDateEnd
            ,string isData,string isAll
            , string strFunctionId)
        {
            // With a fallback of "true", a request that omits both flags is a normal data request.
            // isData "false" switches the request to an Excel export, and isAll then chooses
            // between the whole result set and only the current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");

            // pageSize passes through PageUtils.PageSizeCookie before use. A full export later
            // replaces it with int.MaxValue.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_FunctionActionParams FunctionActionParams = new T_FunctionActionParams();

            //权限判断
            string acionsPermit = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 442);
            // An empty permission string means the user may see no rows, so the else branch sets
            // F_NoneData.
            if (acionsPermit.ToLower().Trim() != "")
            {
                var actionArray = acionsPermit.Split(',');
                var indexAction = 0;
                bool HasAll = false;
                // Data scope comes from the comma-separated permissions, and
                // FunctionAction_AllData wins over FunctionAction_Personal in either order. If
                // Personal comes first, it sets F_PersonalData and the user id, and AllData then
                // clears F_PersonalData. If AllData comes first, HasAll makes any later Personal
                // entry do nothing. Example: "FunctionAction_Personal,FunctionAction_AllData" ends
                // with F_AllData true and F_PersonalData false.
                foreach (var item in actionArray)
                {
                    switch (item)
                    {
                        case sign + "AllData":
                            indexAction++;
                            FunctionActionParams.F_AllData = true;
                            FunctionActionParams.F_PersonalData = false;
                            HasAll = true;
                            break;
                        case sign + "Personal":
                            if (!HasAll)
                            {
                                indexAction = indexAction + 1;
                                FunctionActionParams.F_PersonalData = true;
                                FunctionActionParams.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default: break;
                    }
                }
                // indexAction counts the scope entries that matched. A user whose permissions list
                // only other actions still gets F_NoneData.
                if (indexAction == 0)
                {
                    FunctionActionParams.F_NoneData = true;//无数据
                }
            }
            else
            {
                FunctionActionParams.F_NoneData = true;//无数据
            }

            //检索条件
            FunctionActionParams.F_TypeId = int.Parse(TypeId);
            FunctionActionParams.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            FunctionActionParams.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            FunctionActionParams.F_FunctionId = StringExpand.DefaultIsNullOrEmpty(strFunctionId, 0);
            // strName carries the search text for whichever field F_SearchType names, so at most
            // one of F_Name, F_MarkName, F_Id or F_Guid is set, and an unknown type sets none of
            // them. The match trims and lowercases first, so "Name " selects the name search.
            switch (FunctionActionParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    FunctionActionParams.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    FunctionActionParams.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;

                case "id":
                    FunctionActionParams.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    FunctionActionParams.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default: break;
            }
            // addtime and updatedate both fill the same F_DateBegin/F_DateEnd pair, and
            // F_SearchDateType tells which column they apply to. An empty begin or end value
            // leaves that bound open.
            switch (FunctionActionParams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "") FunctionActionParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "") FunctionActionParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "") FunctionActionParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "") FunctionActionParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                default: break;
            }
            //验证时间
            if (FunctionActionParams.F_DateBegin.HasValue)
            {
                if (FunctionActionParams.F_DateEnd.HasValue)
                {
                    // TimeSpan.Days truncates, so this rejects any range shorter than one whole
                    // day. An end exactly one day after the begin gives 1 and passes, while equal
                    // values, or an end twelve hours after the begin, give 0 and are rejected.
                    if ((Convert.ToDateTime(FunctionActionParams.F_DateEnd) - Convert.ToDateTime(FunctionActionParams.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        // After errorInfo the action returns null, so no table or file is sent.
                        return null;
                    }
                }
            }
            try
            {
                // A missing or non-numeric status becomes -100 instead of failing the request, and
                // GetPager receives that value as the status filter.
                FunctionActionParams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                FunctionActionParams.F_MarkStatus = -100;
            }

            //是数据选项时判断是否导出全部数据
            if (isData == "false" && isAll == "true")
            {
                // Only a full export removes paging. With int.MaxValue as the page size, every
                // matching row lands on the current page.
                pageSize = int.MaxValue;
            }

            // Any where clause sent by the client is discarded, so filtering goes only through
            // FunctionActionParams. The sort text passes through StringExpand.SafeOrder before it
            // reaches GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var pagerInfo = T_FunctionAction.GetPager(FunctionActionParams, strWhere, strOrder, currentPage, pageSize);
            var models = pagerInfo.Data;

            // Export path: the query has already run, and then the export permission matching
            // isAll is checked. Without that permission the action returns null and no file is
            // produced; with it, the rows in models go to List_Excel.
            if(isData=="false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("FunctionAction_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("FunctionAction_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }

                return List_Excel(models);
               
                 
            }
            var returntext = "";
            bool HeadCheckBox = false;

            // Permission names are searched with a comma on each side, so FunctionAction_Delete is
            // not found inside FunctionAction_DeleteMore. Both sides are lowercased, so the match
            // ignores case.
            var acions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // HeadCheckBox becomes true only when the user has neither FunctionAction_List nor
            // FunctionAction_DeleteMore. In that case each row leaves out its checkbox cell, and
            // the same flag is passed to TableHeader.
            if (acions.IndexOf(("," + sign + "List" + ",").ToLower()) < 0
                && acions.IndexOf(("," + sign + "DeleteMore" + ",").ToLower()) < 0)
            {
                HeadCheckBox = true;
            }


            // ListHead and ListHeadEn are split in step, so their entries pair up by position.
            var headInfo = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), HeadCheckBox);
            returntext += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headInfo + "<tbody>";

            // Each row emits its cells in ListHead order. Every IndexOf test checks the fixed
            // ListHead string, so a cell is written only while its label is present there.
            for (int i = 0; i < models.Count; i++)
            {
                returntext += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (HeadCheckBox == false)
                {
                    // The name goes into the alt attribute HTML-encoded. The id is an integer and
                    // is inserted as it is.
                    returntext += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                if (ListHead.IndexOf("序号") >= 0)
                {
                    returntext += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    // The image cell comes from WebAction.GetListImage, with 50 and 50 as its size
                    // arguments.
                    returntext += WebAction.GetTableTdInfo(MelteLio.Common.Utils.WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("按钮名称") >= 0)
                {
                    returntext += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("分类") >= 0)
                {
                    // The category cell shows the name looked up for F_MarkName in the
                    // FunctionAction mark-name dictionary, not the stored key.
                    returntext += WebAction.GetTableTdInfo(T_KeyValueItem.GetKeyName(T_KeyValueItem.Name_FunctionAction_MarkName, models[i].F_MarkName), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The status cell shows the label from DataDroupInfo._MarkStatusInfo, while
                    // the Excel export writes the raw number.
                    returntext += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("链接Url") >= 0)
                {
                    returntext += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Url, ""), "left", "", "", 160);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    returntext += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    returntext += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updating user's name is read through the T_UpdateUser navigation and
                    // HTML-encoded.
                    returntext += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", 80);
                }

                var aDelete = "";
                var aEdit = "";
                var aView = "";
                // Row links are built only for actions the user holds. Edit, View and Delete each
                // need their own permission name, matched with surrounding commas as above.
                var acion = GetUserAcitonString().ToLower();
                if (acion.IndexOf(("," + sign + "Edit" + ",").ToLower()) >= 0)
                {
                    // These templates use string.Format placeholders that are filled at the end of
                    // the row: {0} id, {1} type id, {2} a double quote, {3} and {4} literal
                    // braces, {5} the encoded name and {6} the Guid. Quotes and braces are passed
                    // in as arguments because a literal brace in the template would be read as a
                    // placeholder.
                    aEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/FunctionAction/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='FunctionAction_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (acion.IndexOf(("," + sign + "View" + ",").ToLower()) >= 0)
                {
                    // The View link carries the record's Guid, which View(int id) requires and
                    // compares before it shows anything.
                    aView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/FunctionAction/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='FunctionAction_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (acion.IndexOf(("," + sign + "Delete" + ",").ToLower()) >= 0)
                {
                    // The link calls the client function Item_DelItem with the id in quotes.
                    aDelete = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // Interpolation splices in the chosen snippets first. Their {n} markers survive
                // because inserted values are not parsed again, and string.Format then fills them.
                // Example: param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                var aAction = $@"
{aDelete}
{aEdit}
{aView}
";
                aAction = string.Format(aAction, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
                returntext += WebAction.GetTableTdInfo(aAction, "", "", "", 160);
                returntext += "</tr>";
            }
            returntext += "</tbody></table>";
            // The pager footer uses the row count, current page and time reported by GetPager.
            returntext += PageUtils.TablePager(pageSize, pagerInfo.rowCount, pagerInfo.currentPage, pagerInfo.timeUse);

            // The HTML is returned as the only element of a JSON array, and GET requests are
            // allowed.
            var jsonResult = new List<string>();
            jsonResult.Add(returntext);
            return Json(jsonResult, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Excel导出
        /// </summary>
        /// <param name="models"></param>
        public FileResult List_Excel(List<T_FunctionAction> models)
        {
            // The sheet's header cells use the same ListHead labels as the HTML table.
            IList<string> ListHead_C = new List<string>();
            for (int j = 0; j < ListHead.Split('#').Length; j++)
            {
                ListHead_C.Add(ListHead.Split('#')[j]);
            }
            // The download name is sign plus a timestamp. The file on disk gets a random Guid name
            // in the temp folder, so parallel exports do not share a path.
            string FileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();

            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");

            int RowNo = 0;
            int ColCount = ListHead_C.Count; int RowCount = models.Count;
            // Row 0 holds the header, so model i is written to row i + 1.
            int StartRow = 1;
            if (ListHead_C != null && ListHead_C.Count > 0)
            {
                for (int j = 0; j < ListHead_C.Count; j++)
                {
                    ws.Columns[j].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[j].Width = 6000;
                    ws.Rows[RowNo].Height = 360;
                    ws.Rows[RowNo].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[RowNo, j].Value = ListHead_C[j];
                    ws.Cells[RowNo, j].Style.Font.Size = 210;
                    ws.Cells[RowNo, j].Style.Font.Color = Color.White;
                    ws.Cells[RowNo, j].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);

                }
            }

            // Column indexes are fixed to ListHead positions: 0 id, 1 image, 2 name, 4 status, 5
            // URL, 6 sort order, 7 update date and 8 update user. If ListHead is reordered, these
            // indexes must change with it, or data ends up under the wrong headers. Status and
            // update user are written as raw numbers, not as the label and name the HTML list
            // shows.
            for (int i = 0; i < RowCount; i++)
            {
                ws.Rows[i + StartRow].Height = 360;
                ws.Rows[i + StartRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[i + StartRow, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("按钮名称") >= 0)
                {
                    ws.Cells[i + StartRow, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    ws.Cells[i + StartRow, 1].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[i + StartRow, 4].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("链接Url") >= 0)
                {
                    ws.Cells[i + StartRow, 5].Value = models[i].F_Url == null ? "" : models[i].F_Url.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[i + StartRow, 6].Value = models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[i + StartRow, 7].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ws.Cells[i + StartRow, 8].Value = models[i].F_UpdateUserId.ToString();
                }
            }

            byte[] fileBytes;
            // SaveXls writes the workbook to the temp path, and the bytes are then read back into
            // memory. The finally block deletes the file whether or not saving or reading threw,
            // and any exception still propagates.
            try
            {
                ef.SaveXls(path);
                fileBytes = System.IO.File.ReadAllBytes(path);
            }
            finally
            {
                if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
            }

            // The bytes are sent as an application/ms-excel download under FileName.
            return File(fileBytes, "application/ms-excel", FileName);

        }

        /// <summary>
        /// 查看界面参数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "View")]
        public ActionResult View(int id)
        {

            // The Guid query value is required and must equal the record's F_Guid, so an id alone
            // does not open a record. Both failures return a JSON message instead of the view.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            T_FunctionAction DataModel = new T_FunctionAction();
            DataModel = T_FunctionAction.FindByF_Id(id);
            if (DataModel.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = DataModel;
            return View();

        }
        /// <summary>
        /// 编辑界面参数
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A blank model serves the add case; the edit case replaces it with the stored record.
            var DataModel = new T_FunctionAction();

            //界面下拉框数据来自字典信息
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();//性别
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();
            ViewData["FunctionAction_MarkStatus"] = MelteLio.Entities.T_KeyValueItem.GetItemList(MelteLio.Entities.T_KeyValueItem.Name_FunctionAction_MarkName, true);
            // A non-empty F_Id query value means editing and needs the Edit permission; otherwise
            // the request is an add and needs Add. Without the needed permission the action
            // returns null.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {//检查是否有编辑权限
                    return null;
                }
                DataModel = T_FunctionAction.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                {//检查是否有添加权限
                    return null;
                }
                // For a new record, F_TypeId from the query presets the type and loads its T_Type,
                // F_FunctionId comes from the query, and both dates start at now.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    DataModel.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    DataModel.T_Type = T_Type.FindByF_Id(DataModel.F_TypeId);
                }
                DataModel.F_AddDate = DateTime.Now;
                DataModel.F_UpdateDate = DateTime.Now;

                DataModel.F_FunctionId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_FunctionId"], 0);
            }
            try
            {
                int TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            { }
            ViewData.Model = DataModel;
            return View();

        }
        /// <summary>
        /// 编辑界面Action
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            var ajaxModel = new Common.Model.AjaxModel();
            // The Action field decides the path. "Edit" loads the existing record first, so fields
            // this form does not set keep their stored values; any other value starts from a new
            // model.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            var DataModel = new T_FunctionAction();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                DataModel = T_FunctionAction.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // int.Parse on F_Id, F_TypeId, F_FunctionId, F_MarkStatus and F_SortOrder throws when
            // a value is missing or not a number, and an empty string fails too. The catch turns
            // that into the input-format JSON message with the exception text. The permission
            // checks also run inside this try, after parsing.
            try
            {
                DataModel.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                DataModel.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                DataModel.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                DataModel.F_FunctionId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_FunctionId"], ""));
                DataModel.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                DataModel.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                DataModel.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                DataModel.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                DataModel.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                DataModel.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                DataModel.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                DataModel.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                DataModel.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                DataModel.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                DataModel.F_Url = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Url"], "");
                DataModel.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                DataModel.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                DataModel.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));


                // Any Action other than "Edit" takes the add branch: a new Guid, creator and
                // updater taken from Session["UserId"], and both dates set to now.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {//检查是否有添加权限
                        return null;
                    }
                    DataModel.F_AddDate = DateTime.Now;
                    DataModel.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    DataModel.F_UpdateDate = DateTime.Now;
                    DataModel.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    DataModel.F_Guid = System.Guid.NewGuid();

                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {//检查是否有编辑权限
                        return null;
                    }
                    // An edit must send back the stored Guid in F_Guid. A mismatch returns an
                    // error before anything is written.
                    var F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (DataModel.F_Guid.ToString() != F_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    DataModel.F_UpdateDate = DateTime.Now;
                    DataModel.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (System.Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            // The name must be unique within the same F_FunctionId. The Edit call below also
            // passes the record's own F_Id.
            if (Request.Form["Action"].ToString() == "Add")
            {

                if (T_FunctionAction.ConfirmName(DataModel.F_Name, DataModel.F_FunctionId))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    DataModel.Save();
                    if (DataModel != null)
                    {
                        // The success reply forwards to the edit form of the saved record, using
                        // the F_Id it has after Save.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/FunctionAction/Edit?Action=Edit&F_TypeId=FunctionAction_TypeId&F_Id=" + DataModel.F_Id.ToString(), "Tag_List_Info_" + DataModel.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (System.Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_FunctionAction.ConfirmName(DataModel.F_Name, DataModel.F_FunctionId, DataModel.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    DataModel.Update();

                    return Json(ReturnInfo.successForward("更新成功", "/Manage/FunctionAction/Edit?Action=Edit&F_TypeId=FunctionAction_TypeId&F_Id=" + DataModel.F_Id.ToString(), "Tag_List_Info_" + DataModel.F_Id.ToString()));
                }
                catch (System.Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // An Action value other than Add or Edit has already gone through the add branch
                // above, but nothing is saved and the view is returned.
                return View();
            }
        }

        [HttpPost]
        public ActionResult Delete(string ids)
        {
            var returnStr = new List<string>();
            var flag = "false";

            // checkPermission(10001) guards the whole action before the per-action checks. On
            // failure the reply is ["codeError"].
            if (!ControllerHelp.checkPermission(10001))
            {
                returnStr.Add("codeError");
                return Json(returnStr, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is removed, so "5,7," splits into the two ids 5 and 7.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] id = ids.Split(',');
                // More than one id needs FunctionAction_DeleteMore. A single id passes with any of
                // the names listed for checkActionMore.
                if (id.Length > 1)
                {
                    //验证是否有多选删除权限
                    if (!checkAction("FunctionAction_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else if (!checkActionMore("FunctionAction_DeleteMore,FunctionAction_Delete,", "多选删除"))
                {
                    return null;
                }

                // Deletion has two stages: a record whose status is not yet -1 is only marked -1,
                // and a record already at -1 is removed. Example: deleting a status-1 record twice
                // first marks it and then deletes it. Ids are handled in order, and changes made
                // before an exception are kept even though the reply becomes ["false"].
                for (int i = 0; i < id.Length; i++)
                {
                    var DataModel = T_FunctionAction.FindByF_Id(int.Parse(id[i]));
                    if (DataModel.F_MarkStatus != -1)
                    {
                        DataModel.F_MarkStatus = -1;
                        DataModel.Update();
                    }
                    else
                    {
                        DataModel.Delete();
                    }
                }
                flag = "true";
            }
            catch
            {
                flag = "false";
            }
            returnStr.Add(flag);
            return Json(returnStr, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量变更状态
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            var returnStr = new List<string>();
            var flag = "false";

            // Ids pass through StringHelper.ReFormatIds. If nothing remains, the call replies
            // ["true"] without changing anything.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                flag = "true";
                returnStr.Add(flag);
                return Json(returnStr, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as a number for markstatus and type. For type, 0 means no change
            // is made.
            var actimode = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_FunctionAction.Change_MarkStatus(ids, actimode);
                    break;
                case "type":
                    if (actimode != 0)
                        T_FunctionAction.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                // types passes actionArg to Change_Types as raw text.
                case "types":
                    T_FunctionAction.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // recommend treats actionArg as a comma-separated list of recommendation type
                    // ids and skips empty entries. For each remaining entry, every id is
                    // recommended under the FunctionAction module name.
                    var array = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < array.Length; i++)
                    {
                        var typeid = array[i];
                        if (string.IsNullOrEmpty(typeid))
                            continue;
                        T_Recommend.Recommend(ids, Common.Enums.ModuleMarkName.FunctionAction.ToString(),
                            StringExpand.DefaultIsNullOrEmpty(typeid, 0));
                    }
                    break;
                default: break;
            }
            // The reply is ["true"] whatever the batch operations did. Exceptions from them are
            // not caught in this action.
            flag = "true";
            returnStr.Add(flag);
            return Json(returnStr, JsonRequestBehavior.AllowGet);
        }



    }
}
