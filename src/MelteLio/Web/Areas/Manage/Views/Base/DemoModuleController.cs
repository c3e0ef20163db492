/*
 * Serves the admin screens for one demo content module: a list page, an AJAX grid endpoint, a
 * spreadsheet export, a Guid-checked detail view, an add/edit form with its save handler, a
 * two-stage delete and batch updates. Most actions are gated on permission codes built by
 * prefixing sign to an action name. Those codes are checked either by AdminAuthorize attributes or
 * by checkAction calls, and when a call fails the action returns a null result. List_Data turns
 * the request into a T_DemoModuleParams and fetches one page through T_DemoModule.GetPager. It
 * then either renders the rows as HTML inside JSON or hands them to List_Excel. ListHead drives
 * both the HTML header and the spreadsheet title row, so both outputs share its column order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using XCode;
using MelteLio.Common.Model;
using GemBox.ExcelLite;
using System.Drawing;
using System.IO;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    [AdminAuthorize]
    public class DemoModuleController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for every permission code used here: sign + "List" gives "DemoModule_List", and
        /// the same pattern builds Edit, View, Delete, DeleteMore, ExportAll, ExportPage,
        /// BatchAction, AllData and Personal.
        /// </summary>
        public const string sign = "DemoModule_";
        /// <summary>
        /// '#'-separated column titles. Entry i here pairs with entry i of ListHeadEn in the grid
        /// header, and each row cell is emitted only when its title occurs somewhere in this string
        /// (a substring test). Removing a title therefore drops both its header and its cells.
        /// </summary>
        public string ListHead = "Id#名称#Logo#是否图片内容#状态#排序#浏览次数#留言次数#点赞次数#差评次数#更新日期#更新人";
        /// <summary>
        /// Field names matching ListHead position by position. Both strings hold 12 entries, and
        /// they must stay the same length and order for PageUtils.TableHeader to pair them.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_IsImg#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";
        public DemoModuleController()
        {
            // Used as the page's TypeId in List and as AllTypeId ({7}) in each row's edit link.
            baseTypeId = 13999;
        }
        #region  基本方法
        //
        // GET: /Manage/DemoModule/
        [AdminAuthorize(sign + "List")]
        public ActionResult List()
        {
            // Fills the list page's ViewData: toolbar actions, the user's action string, the
            // search and date-search dropdown sources, status options and the type id that the
            // page posts back to List_Data.
            ViewData["actions"] = GetActions("DemoModule", "[测试模块]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            //绑定数据控件所需数据
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();     //列表状态
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        //
        // POST: /Manage/DemoModule/List_Data
        [AdminAuthorize(sign + "List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // Missing isData or isAll default to "true", which means a normal JSON grid rather
            // than an export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            // Collects every filter for GetPager. Visibility flags come from the user's view
            // permissions, and search fields come from the request.
            T_DemoModuleParams param = new T_DemoModuleParams();
            //首先是权限绑定
            string permission = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 1523);
            //验证权限绑定是否有不正确的情况
            if (permission.ToLower().Trim() == "")
            {
                param.F_NoneData = true;    //当前账户没有浏览权限
            }
            else
            {
                int viewActionLength = 0;
                bool isAllData = false;
                // Tokens must match exactly. AllData wins in either order: if it comes first,
                // isAllData blocks the Personal branch; if Personal comes first, AllData later
                // resets F_PersonalData. For example, "DemoModule_Personal,DemoModule_AllData"
                // ends with F_AllData true and F_PersonalData false.
                foreach (var m in permission.Split(','))
                {
                    switch (m)
                    {
                        case sign + "AllData":
                            viewActionLength++;
                            param.F_AllData = true;
                            param.F_PersonalData = false;
                            isAllData = true;
                            break;
                        case sign + "Personal":
                            viewActionLength++;
                            if (!isAllData)
                            {
                                param.F_PersonalData = true;
                                param.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // The permission string was non-empty but held neither AllData nor Personal, so
                // the user is still shown no rows.
                if (viewActionLength == 0)
                {
                    param.F_NoneData = true;
                }
            }
            // int.Parse throws when TypeId is missing or not a number, so the page must always
            // post it.
            param.F_TypeId = int.Parse(TypeId);
            param.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            param.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // strName is the single search box, and F_SearchType decides which field receives it.
            // For "id" it goes through the overload with an int default so that F_Id gets an int.
            // An unknown search type sets no text filter at all.
            switch (param.F_SearchType.ToString().Trim().ToLower())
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
            }
            // Both date types fill the same F_DateBegin and F_DateEnd; which column they filter on
            // is carried by F_SearchDateType. DateTime.Parse depends on the server culture and
            // throws on text it can't read.
            switch (param.F_SearchDateType.ToString().Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        param.F_DateBegin =DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        param.F_DateEnd =DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        param.F_DateBegin =DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        param.F_DateEnd =DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (param.F_DateBegin.HasValue)
            {
                if (param.F_DateEnd.HasValue)
                {
                    // TimeSpan.Days truncates, so an end that is less than a full day after the
                    // begin (for example 12 hours, where Days is 0) is rejected the same as an end
                    // before the begin.
                    if ((param.F_DateEnd - param.F_DateBegin).Value.Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                // A missing or non-numeric strMarkStatus throws here and falls back to the -100
                // value passed on to GetPager.
                param.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                param.F_MarkStatus = -100;
            }
            // For an export of everything, the page size is raised to int.MaxValue so that one
            // page holds every matching row. An export of the current page keeps the normal page
            // size.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // Any caller-supplied strWhere is discarded, and filtering rests only on param.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            // The query runs before the export permission check below, and the same page feeds
            // both the grid and the spreadsheet.
            var pager = T_DemoModule.GetPager(param, strWhere, strOrder, currentPage, pageSize);
            List<T_DemoModule> models = pager.Data;
            // isData "false" turns the request into a file download. ExportAll or ExportPage must
            // pass first, and a failed check returns null instead of a file.
            if (isData == "false")
            {
                //导出权限验证
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部"))
                        return null;
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页"))
                        return null;
                }
                //调用导出
                return List_Excel(models);
            }
            string jsonHtml = "";
            bool _disabled = false;
            string urlString = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The search needs a comma on both sides of each code, so a code at the very start or
            // end of the string matches only if the string itself is comma-wrapped. The checkbox
            // column is hidden only when the user has neither List nor DeleteMore.
            if (urlString.IndexOf(("," + sign + "List,").ToLower()) < 0 && urlString.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                _disabled = true;
            }
            // _disabled is passed on so that the header's column layout follows whether the
            // checkbox column is shown.
            string s_tableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), _disabled);
            jsonHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + s_tableHeader + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                jsonHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!_disabled)
                {
                    // The checkbox carries the record id as its value and the HTML-encoded name as
                    // alt, for the client-side batch and delete calls.
                    jsonHtml = jsonHtml + "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                if (ListHead.IndexOf("Id") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("Logo") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("是否图片内容") >= 0)
                {
                    // F_IsImg is compared through its lowercased string form: "true" shows the
                    // tick icon and anything else the cross icon.
                    jsonHtml += "<td>$F_Item</td>".Replace("$F_Item", (models[i].F_IsImg.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />"));
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The HTML grid shows the status label from _MarkStatusInfo, while the export
                    // writes the raw number.
                    jsonHtml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("点赞次数") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("差评次数") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    jsonHtml += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // A record whose update user is not loaded gets an empty cell instead of
                    // failing on T_UpdateUser.F_Name.
                    jsonHtml += WebAction.GetTableTdInfo((models[i].T_UpdateUser == null) ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }
                string options = "";
                string editBtn = "";
                string viewBtn = "";
                // The action string is fetched again for each row. Each button below is added only
                // if its ",code," token appears, using the same whole-token comma test as above.
                string actionString = GetUserAcitonString().ToLower();
                if (actionString.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // Placeholders are filled in the second format pass: {0} id, {1} type id, {2}
                    // a double quote, {3} and {4} braces, {5} encoded name, {6} Guid, {7}
                    // baseTypeId. The braces must be written as {3} and {4}, because literal
                    // braces make string.Format throw. For example, id 5 gives
                    // param="{msg:'gogo'}" and a link ending F_Id=5&AllTypeId=13999.
                    editBtn = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/DemoModule/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='DemoModule_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (actionString.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    // The view link carries the record Guid, which the View action requires to
                    // match the stored one.
                    viewBtn = @"
<a class='btnView' width='1200' height='600'  href='/Manage/DemoModule/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='DemoModule_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (actionString.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    // {2} supplies the double quotes around the onclick value, so the handler
                    // receives the id as a quoted string.
                    options = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // The first pass only places the three templates one per line. Their own
                // placeholders survive as text, because arguments are not parsed as a format.
                string actionStrings = string.Format(@"
{0}
{1}
{2}
", options, editBtn, viewBtn);
                // The second pass fills every placeholder in the combined text. A template with an
                // unmatched brace or an index above 7 would throw here.
                actionStrings = string.Format(actionStrings, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId);
                jsonHtml += WebAction.GetTableTdInfo(actionStrings, "", "", "", 160);
                jsonHtml += "</tr>";
            }
            jsonHtml += "</tbody></table>";
            // The pager footer is appended after the table, using the row count and page number
            // that GetPager reports.
            jsonHtml += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            // The whole HTML is sent as a one-element JSON array, so the client reads element 0.
            List<string> list = new List<string>();
            list.Add(jsonHtml);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds an .xls from the given rows: row 0 holds ListHead titles, and row i+1 holds
        /// models[i]. Cell column indices are fixed at 0 to 11, so they line up with the titles
        /// only while ListHead keeps its current order.
        /// </summary>
        public FileResult List_Excel(List<T_DemoModule> models)
        {
            IList<string> ListHeadIList = new List<string>();
            // Empty entries are dropped, so a doubled or trailing '#' adds no blank title column.
            for (int i = 0; i < ListHead.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries).Length; i++)
            {
                ListHeadIList.Add(ListHead.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries)[i]);
            }

            //生成导出文件名
            string fileName = sign + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // A random temporary path keeps concurrent exports from overwriting each other's file.
            // The download name is set separately in fileName.
            string pSavePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            //声明文件对象，用于保存数据
            ExcelFile pSaveExcelFile = new ExcelFile();
            // 添加工作簿
            ExcelWorksheet worksheet = pSaveExcelFile.Worksheets.Add("Sheet1");
            // The title occupies row 0, so data rows are offset by this value.
            int beginRow = 1;
            //设置标题行
            if (ListHeadIList != null && ListHeadIList.Count > 0)
            {
                // Styles each title column (centered, fixed width) and the header row, then writes
                // the title in white on a gray fill.
                for (int i = 0; i < ListHeadIList.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center; //设置该列内的单元格水平对齐方式
                    worksheet.Columns[i].Width = 6000; //设置列宽

                    worksheet.Rows[0].Height = 360;     //设置行高
                    worksheet.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center; //设置该行内的单元格垂直居中对齐
                    worksheet.Cells[0, i].Value = ListHeadIList[i];       //标题行
                    worksheet.Cells[0, i].Style.Font.Size = 210;        //标题行字体大小
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            // Data rows get the same height and vertical centering as the title row.
            for (int i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + beginRow].Height = 360;         //设置行高
                worksheet.Rows[i + beginRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center; //设置该行垂直内的单元格垂直居中对齐
                //内容行
                if (ListHead.IndexOf("Id") >= 0)
                {
                    worksheet.Cells[i + beginRow, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    // Null name and logo become empty cells. The numeric fields below need no null
                    // check.
                    worksheet.Cells[i + beginRow, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("Logo") >= 0)
                {
                    worksheet.Cells[i + beginRow, 2].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("是否图片内容") >= 0)
                {
                    worksheet.Cells[i + beginRow, 3].Value = (models[i].F_IsImg.ToString().ToLower() == "true" ? "是" : "否");
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is written as its raw number, unlike the label shown in the HTML
                    // grid.
                    worksheet.Cells[i + beginRow, 4].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + beginRow, 5].Value = models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    worksheet.Cells[i + beginRow, 6].Value = models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    worksheet.Cells[i + beginRow, 7].Value = models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞次数") >= 0)
                {
                    worksheet.Cells[i + beginRow, 8].Value = models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评次数") >= 0)
                {
                    worksheet.Cells[i + beginRow, 9].Value = models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The date uses the default DateTime.ToString format, which follows the server
                    // culture, not the fixed format used in the grid.
                    worksheet.Cells[i + beginRow, 10].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Writes the updater's user id, whereas the grid shows the user's name.
                    worksheet.Cells[i + beginRow, 11].Value = models[i].F_UpdateUserId.ToString();
                }
            }
            //保存数据
            pSaveExcelFile.SaveXls(pSavePath);
            // The workbook is saved to disk and read back as bytes, so the temporary file can be
            // deleted before the response is sent.
            byte[] fileBytes;
            try
            {
                fileBytes = System.IO.File.ReadAllBytes(pSavePath);
            }
            finally
            {
                // finally deletes the temporary file even if reading it fails.
                System.IO.File.Delete(pSavePath);
            }
            return File(fileBytes, "application/ms-excel", fileName);
        }

        [AdminAuthorize(sign + "View")]
        public ActionResult View(int id)
        {
            // A record is shown only when the query string carries its Guid, so a numeric id alone
            // does not open it.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_DemoModule model = new T_DemoModule();
            model = T_DemoModule.FindByF_Id(id);
            // The Guid is compared as text against the stored F_Guid. On a mismatch, a JSON error
            // is returned in place of the view.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }
        //编辑
        public ActionResult Edit()//编辑添加页面
        {
            var _model = new T_DemoModule();

            // Supplies the dropdown sources that the form binds to.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse(); //是否列表
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();  //性别列表
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();     //列表状态
            // A non-blank F_Id means edit mode, which needs the Edit permission and loads the
            // stored record. Otherwise the form is for adding and needs the Add permission.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }
                _model = T_DemoModule.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                {
                    return null;
                }
                // A new record is pre-assigned the posted type and its loaded T_Type, so the form
                // can show the type.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    _model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    _model.T_Type = T_Type.FindByF_Id(_model.F_TypeId);
                }
                // The dates are set to now so the add form shows them filled in; the save handler
                // sets them again when the record is stored.
                _model.F_AddDate = DateTime.Now;
                _model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                
            }
            ViewData.Model = _model;
            return View();
        }


        //添加
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()//添加
        {
            new AjaxModel();
            // Form field Action selects the mode: "Add" starts from a new entity, and "Edit" loads
            // the stored one by F_Id.
            if (Request.Form["Action"] == null)
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));

            T_DemoModule model = new T_DemoModule();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Loading first keeps the stored values of fields this form does not overwrite,
                // such as F_AddDate, F_AddUserId and F_Guid.
                model = T_DemoModule.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            #region 赋值
            try
            {
                // int.Parse and bool.Parse throw when a field falls back to the empty-string
                // default. Each numeric and boolean field, including F_Id on Add, must therefore
                // be posted with a valid value, or the catch below answers with a format error.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                // The permission check runs after the fields are assigned but before anything is
                // saved. A failed check returns null.
                if (Request.Form["Action"].ToString() == "Add")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }

                    #region 更新添加信息
                    model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be present; if it is missing, the exception lands in
                    // the format-error catch.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A new Guid is set only on Add. The View action and later edits require this
                    // value.
                    model.F_Guid = Guid.NewGuid();
                    #endregion
                }
                else if (Request.Form["Action"].ToString() == "Edit")
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {
                        return null;
                    }
                    // An Edit post must carry the record's current Guid as well as its id,
                    // otherwise it is rejected before any update.
                    string _guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != _guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    #region 更新添加信息
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    #endregion
                }
            }
            catch (Exception NOTE)
            {
                // Any parse or session failure above is reported with the exception message
                // appended to the format-error text.
                return Json(ReturnInfo.field("内容输入格式有误。" + NOTE.Message.ToString()));
            }
            #endregion
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 记录验证
                // ConfirmName returning true means the name is already taken, so the add is
                // refused.
                if (T_DemoModule.ConfirmName(model.F_Name) == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                #endregion

                try
                {
                    // The success reply forwards to the edit form using model.F_Id as it stands
                    // after the save.
                    XCode.Entity<T_DemoModule>.Save(model);
                    if (model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/DemoModule/Edit?Action=Edit&F_TypeId=DemoModule_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception NOTE)
                {
                    return Json(ReturnInfo.field("添加失败" + NOTE.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 记录验证
                // This ConfirmName overload also receives the record's own id, so the check is
                // made against that record.
                if (T_DemoModule.ConfirmName(model.F_Name, model.F_Id) == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                #endregion

                try
                {
                    // Writes the changed fields of the loaded entity. A failure is returned as a
                    // JSON message rather than thrown.
                    Entity<T_DemoModule>.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/DemoModule/Edit?Action=Edit&F_TypeId=DemoModule_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception NOTE)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + NOTE.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit"; nothing is saved in that case.
            return View();
        }

        //
        // POST: /Manage/DemoModule/Delete
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string img = "false";
            // Failing this numeric permission check returns ["codeError"] before any id is read.
            if (!ControllerHelp.checkPermission(10001))
            {
                list.Add("codeError");
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed, so "3,5," becomes "3,5" and no empty id is parsed.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                var idss = ids.Split(',');
                // More than one id requires DeleteMore. A single id goes through checkActionMore
                // with both the DeleteMore and Delete codes.
                if (idss.Length > 1)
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

                // Deletion happens in two stages. A record whose status is not -1 is only marked
                // -1; deleting it again removes it. For example, id 7 with status 1 becomes -1 on
                // the first call and is removed on the second. There is no shared transaction, so
                // ids processed before a failing one keep their changes.
                for (int i = 0; i < idss.Length; i++)
                {
                    var model = T_DemoModule.FindByF_Id(int.Parse(idss[i]));
                    if (model.F_MarkStatus != -1)
                    {
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                    else
                    {
                        model.Delete();
                    }
                }
                img = "true";
            }
            catch
            {
                // A bad id or a missing record ends the loop, and the client receives "false".
                img = "false";
            }
            list.Add(img);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        //
        // POST: /Manage/DemoModule/BatchAction  //一键操作
        [AdminAuthorize(sign + "BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string img = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The id list is normalized by ReFormatIds. If nothing usable remains, "true" is
            // returned and no change is made.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                img = "true";
                list.Add(img);
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an int with a default of 0. This number serves the status and
            // type actions.
            var arg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_DemoModule.Change_MarkStatus(ids, arg);
                    break;
                // A type change is applied only for a non-zero type id.
                case "type":
                    if (arg != 0)
                    {
                        T_DemoModule.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    break;
                // The raw argument string is passed on as the list of extra types.
                case "types":
                    T_DemoModule.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                // actionArg holds comma-separated recommend ids. Each non-empty one applies to
                // every selected record under this module's mark name.
                case "recommend":
                    string[] valueStrs = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int j = 0; j < valueStrs.Length; j++)
                    {
                        string recommendId = valueStrs[j];
                        if (!string.IsNullOrEmpty(recommendId))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.DemoModule.ToString(), StringExpand.DefaultIsNullOrEmpty(recommendId, 0));
                        }
                    }
                   break;
            }

            // Unknown action names fall through to "true" as well. With no try block here, an
            // exception from the calls above escapes the action instead of producing "false".
            img = "true";
            list.Add(img);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
