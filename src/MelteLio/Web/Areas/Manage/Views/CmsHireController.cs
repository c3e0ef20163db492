/*
 * Serves the back-office pages for recruitment ("招聘") records: the list page, its paged data,
 * Excel export, a read-only view, the edit form, saving adds and edits, deletion and batch
 * changes. The list page loads first and its script then calls List_Data, which builds a
 * T_CmsHireParams filter from the query, fetches one page through T_CmsHire.GetPager, and either
 * returns the rows as an HTML table wrapped in JSON or passes them to List_Excel. Both the HTML
 * table and the spreadsheet take their columns from ListHead, so these two members must stay in
 * step. Edit renders the form that posts to Action_Edit_Add, which branches on the posted Action
 * value of "Add" or "Edit". Access is checked in two layers: AdminAuthorize attributes, and calls
 * to checkAction or checkActionMore inside the methods, which look up action codes that all start
 * with "CmsHire_".
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System.Drawing;
using System.Web;
using XCode.Exceptions;
using MelteLio.Common.Enums;
namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// The attribute on the class has no argument, while several actions add their own
    /// AdminAuthorize with a specific "CmsHire_" action code on top of it.
    /// </summary>
    [AdminAuthorize]
    public class CmsHireController : BaseCmsAdmin
    {
            /// <summary>
            /// Prefix of the exported spreadsheet's file name, for example "CmsHire_" followed by a
            /// timestamp and ".xls".
            /// </summary>
            public const string sign = "CmsHire_";
            /// <summary>
            /// Column captions separated by '#'. Entry i lines up with entry i of ListHeadEn, and
            /// List_Excel writes to fixed column indexes 0 to 14 in this same order, so adding or
            /// reordering captions means changing both list methods. Each column is switched on by
            /// a substring test on this string, so a column only disappears when no other caption
            /// still contains its text; "岗位" is also found inside "岗位名称".
            /// </summary>
            public string ListHead = "Id#分类#岗位名称#封面图#部门#岗位#招聘数量#排序#状态#点赞#差评#浏览#留言#更新日期#更新人";
            /// <summary>
            /// Field names for the columns, split on '#' and passed to PageUtils.TableHeader beside
            /// the captions, so the two strings must keep the same count and order.
            /// </summary>
            public string ListHeadEn = "F_Id#F_TypeId#F_Name#F_Logo#F_Department#F_Post#F_Num#F_SortOrder#F_MarkStatus#F_GoodNum#F_BadNum#F_ViewNum#F_GuestBookNum#F_UpdateDate#F_UpdateUserId";
            public CmsHireController()
            {
                // The base class field is set here and read later: it is passed to the list view
                // as "TypeId" and filled into the edit link as the AllTypeId query value ({7}).
                baseTypeId = 10185;
            }

 
        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsHire_List")]
        public ActionResult List()
        {
            // Builds the toolbar actions for this module, labelled with the "[招聘]" caption.
            ViewData["actions"] = GetActions("CmsHire", "[招聘]");
            // The view receives the user's full action string so it can show or hide controls for
            // each permission.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            // Options for the text-search and date-search dropdowns. The two calls differ only in
            // the list name and the boolean flag.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            // Status options for the filter; the same source is used on the edit form.
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // The script on the list page sends this value back as List_Data's TypeId argument,
            // and List_Data parses it with int.Parse.
            ViewData["TypeId"] = baseTypeId;
            return View();
        }
 

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsHire_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // If isData is missing it defaults to "true", so a plain call returns the HTML table.
            // Export only happens when the client sends isData=false.
            isData = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The requested page size goes through PageUtils.PageSizeCookie, so the value actually
            // used may differ from the one the client sent.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            var seachModel = new T_CmsHireParams();
            // Gets the comma-separated data-scope codes this user holds for function 1534. The
            // codes decide whether the query returns all rows, only the user's own rows, or none.
            string actionViews = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 1534);
            // This emptiness test lowercases the string, but the switch below compares codes
            // case-sensitively, so a code is only recognised with exactly the casing shown in the
            // case labels.
            if (actionViews.ToLower().Trim() != "")
            {
                int viewNum = 0;
                bool isGetAllData = false;
                // "CmsHire_AllData" wins whatever order the codes come in. With
                // "CmsHire_Personal,CmsHire_AllData", Personal first sets the personal filter,
                // then AllData switches it off and sets F_AllData. With the reverse order, the
                // isGetAllData flag skips Personal.
                foreach (string tmp in actionViews.Split(','))
                {
                    switch (tmp)
                    {
                        case "CmsHire_AllData":
                            viewNum = viewNum + 1;
                            seachModel.F_AllData = true;
                            seachModel.F_PersonalData = false;
                            isGetAllData = true;
                            break;

                        case "CmsHire_Personal":
                            if (!isGetAllData)
                            {
                                viewNum = viewNum + 1;
                                seachModel.F_PersonalData = true;
                                seachModel.F_PersonalUserId = GetUserId();
                            }

                            break;
                    }
                }

                // If no recognised scope code is present, F_NoneData is set, just as it is when
                // the string is empty.
                if (viewNum == 0)
                {
                    seachModel.F_NoneData = true;
                }
            }
            else
            {
                seachModel.F_NoneData = true;
            }
            // TypeId must be a numeric string. A null or non-numeric value makes int.Parse throw
            // before any query runs.
            seachModel.F_TypeId = int.Parse(TypeId);
            seachModel.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            seachModel.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // The search type decides which filter field receives the typed text strName. For "id"
            // the text is converted to an int with a default of 0. Any other search type sets no
            // text filter at all.
            switch (seachModel.F_SearchType.Trim().ToLower())
            {
                case "name":
                    seachModel.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    seachModel.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    seachModel.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    seachModel.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            // "addtime" and "updatedate" fill the same F_DateBegin and F_DateEnd fields.
            // F_SearchDateType, set above, is what tells the query which date column the range
            // applies to. A bound that is left blank stays unset.
            switch (seachModel.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        seachModel.F_DateBegin = DateTime.Parse(strDateBegin);
                    }

                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        seachModel.F_DateEnd = DateTime.Parse(strDateEnd);
                    }

                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        seachModel.F_DateBegin = DateTime.Parse(strDateBegin);
                    }

                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        seachModel.F_DateEnd = DateTime.Parse(strDateEnd);
                    }

                    break;
            }

            // The range is only checked when both ends are given. It needs at least one whole day
            // between them: a begin at 10:00 and an end at 09:00 the next day is 23 hours apart,
            // gives Days = 0, and is rejected.
            if (seachModel.F_DateBegin != null && seachModel.F_DateEnd != null)
            {
                if ((Convert.ToDateTime(seachModel.F_DateEnd) - Convert.ToDateTime(seachModel.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    // After errorInfo reports the message, the action returns null instead of
                    // data.
                    return null;
                }
            }

            // A missing or non-numeric status is turned into -100 rather than failing the request.
            // The query receives -100 as its status value.
            try
            {
                seachModel.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                seachModel.F_MarkStatus = -100;
            }
            // When exporting everything, the page size becomes int.MaxValue so that one page from
            // GetPager holds every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // Any where clause the client sends is thrown away. Filtering comes only from
            // seachModel, and the sort text is passed through StringExpand.SafeOrder before use.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsHirePager pager = T_CmsHire.GetPager(seachModel, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsHire> models = pager.Data;
            // Export branch. Exporting all rows and exporting the current page each need their own
            // action code, and without it the request gets null instead of a file.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsHire_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsHire_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }

                return List_Excel(models);
            }

            string strList = "";
            // isJudgeViewAuth is true when the lowercased action string contains neither the list
            // code nor the multi-delete code. In that case no checkbox column is rendered, and
            // TableHeader receives the same flag.
            bool isJudgeViewAuth = false;
            var tmpActions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (tmpActions.IndexOf((",CmsHire_List," + ",").ToLower()) < 0 && tmpActions.IndexOf((",CmsHire_DeleteMore," + ",").ToLower()) < 0)
            {
                isJudgeViewAuth = true;
            }

            string listHeadRow = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isJudgeViewAuth);
            // The table id, rel and layouth attributes are plain markup values that go out
            // unchanged in the returned HTML.
            strList = strList + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + listHeadRow + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                strList = strList + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isJudgeViewAuth)
                {
                    // Each row's checkbox carries the record id as its value and the HTML-encoded
                    // name in alt.
                    strList = strList + ("<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>").Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }

                // Cells are added in the same order as the ListHead captions so that they line up
                // under the header row built above.
                if (ListHead.IndexOf("Id") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("分类") >= 0)
                {
                    // A record without a loaded type gets an empty cell, which keeps the column
                    // count the same on every row.
                    if (models[i].T_Type == null)
                    {
                        strList += WebAction.GetTableTdInfo("", "", "", "", 80);
                    }
                    else
                    {
                        strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].T_Type.F_Name, ""), "", "", "", 80);
                    }
                }

                if (ListHead.IndexOf("岗位名称") >= 0)
                {
                    // The name is HTML-encoded and left-aligned in bold. Passing -1 as the last
                    // argument is the same value used for the status and updater columns.
                    strList += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }

                if (ListHead.IndexOf("封面图") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }

                if (ListHead.IndexOf("部门") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Department, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("岗位") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Post, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("招聘数量") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Num, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("排序") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("状态") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }

                if (ListHead.IndexOf("点赞") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("差评") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("浏览") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("留言") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update date is formatted with "hh", the 12-hour pattern.
                    strList += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss"), "", "", "", 160);
                }

                if (ListHead.IndexOf("更新人") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, ""), "", "", "", -1);
                }

                string opBtnDelInfo = "";
                string opBtnEditInfo = "";
                string opBtnViewInfo = "";
                // Each of the three buttons is only added when the lowercased action string
                // contains its action code.
                string action = GetUserAcitonString().ToLower();
                if (action.IndexOf((",CmsHire_Edit," + ",").ToLower()) >= 0)
                {
                    // The button markup holds numbered placeholders ({0} to {7}) that are filled
                    // later in one string.Format call. The param attribute is written as
                    // {2}{3}msg:'gogo'{4}{2} because literal braces cannot appear in a format
                    // string.
                    opBtnEditInfo = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsHire/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsHire_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }

                if (action.IndexOf((",CmsHire_View," + ",").ToLower()) >= 0)
                {
                    opBtnViewInfo = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsHire/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsHire_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }

                if (action.IndexOf((",CmsHire_Delete," + ",").ToLower()) >= 0)
                {
                    opBtnDelInfo = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // Formatting happens in two stages. The first call drops the three button
                // templates into one string. The second call fills their shared placeholders: {0}
                // id, {1} type id, {2} a double quote, {3} and {4} the braces, {5} the encoded
                // name, {6} the Guid, {7} baseTypeId. So the edit param attribute ends up as
                // "{msg:'gogo'}".
                string htips = string.Format(@"
{0}
{1}
{2}
", opBtnDelInfo, opBtnEditInfo, opBtnViewInfo);
                htips = string.Format(htips, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                strList += WebAction.GetTableTdInfo(htips, "", "", "", 160);
                strList = strList + "</tr>";
            }

            strList = strList + "</tbody></table>";
            // The pager footer is added after the table, and the whole HTML is returned as the
            // only element of a JSON string array.
            strList += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> list = new List<string>();
            list.Add(strList);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 导出EXCEL(列表)
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CmsHire> models)
        {
            IList<string> listHead = new List<string>();
            // The captions become the header cells in row 0. Data rows start at row r = 1.
            for (int i = 0; i < ListHead.Split(new string[] { "#" }).Length; i++)
            {
                listHead.Add(ListHead.Split(new string[] { "#" })[i]);
            }

            // The file name ends in a timestamp. The workbook is written under /upload/ on the
            // server and then sent back from that path.
            string fileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string physicalPath = Server.MapPath("/upload/") + fileName;
            var excelFile = new ExcelFile();
            var mySheet = excelFile.Worksheets.Add("Sheet1");
            int r = 1;
            if (listHead != null && listHead.Count > 0)
            {
                for (int i = 0; i < listHead.Count; i++)
                {
                    // Every column is centred and given the same width. Header cells get white
                    // text on a gray fill.
                    mySheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    mySheet.Columns[i].Width = 6000;
                    mySheet.Rows[0].Height = 360;
                    mySheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    mySheet.Cells[0, i].Value = listHead[i];
                    mySheet.Cells[0, i].Style.Font.Size = 210;
                    mySheet.Cells[0, i].Style.Font.Color = Color.White;
                    mySheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }

            // Record i is written to sheet row i + 1. Column indexes are fixed numbers that follow
            // the ListHead order, not positions worked out from the string.
            for (int i = 0; i < models.Count; i++)
            {
                mySheet.Rows[i + r].Height = 360;
                mySheet.Rows[i + r].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("Id") >= 0)
                {
                    mySheet.Cells[i + r, 0].Value = (object)((models[i].F_Id == null) ? "" : models[i].F_Id.ToString());
                }

                if (ListHead.IndexOf("分类") >= 0)
                {
                    // The category column uses the linked type's name; if no type is loaded, the
                    // cell is empty.
                    mySheet.Cells[i + r, 1].Value = (object)((models[i].T_Type == null) ? "" : models[i].T_Type.F_Name.ToString());
                }

                if (ListHead.IndexOf("岗位名称") >= 0)
                {
                    mySheet.Cells[i + r, 2].Value = (object)((models[i].F_Name == null) ? "" : models[i].F_Name.ToString());
                }

                if (ListHead.IndexOf("封面图") >= 0)
                {
                    mySheet.Cells[i + r, 3].Value = (object)((models[i].F_Logo == null) ? "" : models[i].F_Logo.ToString());
                }

                if (ListHead.IndexOf("部门") >= 0)
                {
                    mySheet.Cells[i + r, 4].Value = (object)((models[i].F_Department == null) ? "" : models[i].F_Department.ToString());
                }

                if (ListHead.IndexOf("岗位") >= 0)
                {
                    mySheet.Cells[i + r, 5].Value = (object)((models[i].F_Post == null) ? "" : models[i].F_Post.ToString());
                }

                if (ListHead.IndexOf("招聘数量") >= 0)
                {
                    mySheet.Cells[i + r, 6].Value = (object)((models[i].F_Num == null) ? "" : models[i].F_Num.ToString());
                }

                if (ListHead.IndexOf("排序") >= 0)
                {
                    mySheet.Cells[i + r, 7].Value = (object)((models[i].F_SortOrder == null) ? "" : models[i].F_SortOrder.ToString());
                }

                if (ListHead.IndexOf("状态") >= 0)
                {
                    // This column holds the raw status number, unlike the HTML table, which shows
                    // DataDroupInfo._MarkStatusInfo text.
                    mySheet.Cells[i + r, 8].Value = (object)((models[i].F_MarkStatus == null) ? "" : models[i].F_MarkStatus.ToString());
                }

                if (ListHead.IndexOf("点赞") >= 0)
                {
                    mySheet.Cells[i + r, 9].Value = (object)((models[i].F_GoodNum == null) ? "" : models[i].F_GoodNum.ToString());
                }

                if (ListHead.IndexOf("差评") >= 0)
                {
                    mySheet.Cells[i + r, 10].Value = (object)((models[i].F_BadNum == null) ? "" : models[i].F_BadNum.ToString());
                }

                if (ListHead.IndexOf("浏览") >= 0)
                {
                    mySheet.Cells[i + r, 11].Value = (object)((models[i].F_ViewNum == null) ? "" : models[i].F_ViewNum.ToString());
                }

                if (ListHead.IndexOf("留言") >= 0)
                {
                    mySheet.Cells[i + r, 12].Value = (object)((models[i].F_GuestBookNum == null) ? "" : models[i].F_GuestBookNum.ToString());
                }

                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    mySheet.Cells[i + r, 13].Value = (object)((models[i].F_UpdateDate == null) ? "" : models[i].F_UpdateDate.ToString());
                }

                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The last column holds the updater's user id, while the HTML table shows the
                    // updater's name.
                    mySheet.Cells[i + r, 14].Value = (object)((models[i].F_UpdateUserId == null) ? "" : models[i].F_UpdateUserId.ToString());
                }
            }

            // The file is saved to disk first, and the result then streams that saved file with
            // the "application/ms-excel" content type.
            excelFile.SaveXls(physicalPath);
            string filePath = Server.MapPath("/upload/" + fileName);
            return File(filePath, "application/ms-excel", fileName);
        }
 

        /// <summary>
        /// 查看
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsHire_View")]
        public ActionResult View(int id)
        {
            // Viewing needs both the id and the record's Guid. Without the Guid query value, the
            // action returns a JSON error instead of the page.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            T_CmsHire model = new T_CmsHire();
            model = T_CmsHire.FindByF_Id(id);
            // The Guid in the query must exactly match the stored one, so a known id alone is not
            // enough to open a record.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View();
        }
 

        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // The dropdown sources are filled for both adding and editing, since the same view
            // serves both.
            var model = new T_CmsHire();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["DroupInfo_UserWeb"] = T_UserWeb.GetItemList(true);
            // A non-blank F_Id means edit mode: the action needs the edit code, and the record is
            // loaded by that id. Otherwise the action needs the add code and works on a new model.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsHire_Edit", "编辑"))
                {
                    return null;
                }

                model = T_CmsHire.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsHire_Add", "添加"))
                {
                    return null;
                }

                // In add mode an optional F_TypeId preselects the category, loading the linked
                // type so the form can show it.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // New records start with their add and update dates set to now.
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
            return View();
        }
 
        /// <summary>
        /// 编辑处理
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel result = new AjaxModel();
            // Without a posted Action value, nothing is saved.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_CmsHire model = new T_CmsHire();
            // For an edit, the stored record is loaded first so that fields not assigned below
            // keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsHire.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every numeric field goes through int.Parse, so a missing or non-numeric F_Id,
                // F_TypeId, F_Num, F_SortOrder, F_MarkStatus or count value lands in the catch
                // below and returns an input-format error. F_Id has to be posted numeric even when
                // adding.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_MoneyRage = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MoneyRage"], "");
                model.F_Department = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Department"], "");
                model.F_Post = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Post"], "");
                model.F_Num = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Num"], ""));
                model.F_ContactUser = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ContactUser"], "");
                model.F_ContactPhone = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ContactPhone"], "");
                model.F_Email = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Email"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_RequireInfo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_RequireInfo"], "");
                model.F_DutyInfo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_DutyInfo"], "");
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                // Any Action other than "Edit" takes the add path here. It needs the add code and
                // gets new dates, the Session user id as adder and updater, and a new Guid. The
                // Session must hold "UserId", or the parse fails and ends up in the catch.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsHire_Add", "添加"))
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
                    if (!checkAction("CmsHire_Edit", "编辑"))
                    {
                        return null;
                    }

                    // For an edit, the posted F_Guid must equal the stored Guid; otherwise nothing
                    // is updated.
                    string guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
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

            // The name must be unique. Adding checks it against all records, while editing passes
            // its own F_Id to ConfirmName. An Action that is neither "Add" nor "Edit" gets through
            // the field assignment above but is never saved, and falls through to View().
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_CmsHire.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success, the response forwards to the edit URL of the saved record,
                        // using the id that Save assigned.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsHire/Edit?Action=Edit&F_TypeId=CmsHire_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
                if (T_CmsHire.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    // Update writes the loaded-and-changed model back to storage. Any exception is
                    // returned as a failure message that includes its text.
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsHire/Edit?Action=Edit&F_TypeId=CmsHire_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }

            return View();
        }


        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string result = "false";
            // Before anything is done, the request must pass
            // ControllerHelp.checkPermission(10001). If it does not, the response is "codeError".
            if (!ControllerHelp.checkPermission(10001))
            {
                list.Add("codeError");
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is removed, so "3,5," becomes "3,5". An empty ids string splits
            // into one empty entry, int.Parse fails on it, and the catch answers "false".
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                string[] list_id = ids.Split(',');
                // Deleting several ids needs the multi-delete code. Deleting a single id is
                // allowed with either the multi-delete or the single-delete code, passed as one
                // comma-separated list to checkActionMore.
                if (list_id.Length > 1)
                {
                    if (!checkAction("CmsHire_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsHire_DeleteMore,CmsHire_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }

                // Deletion takes two steps. The first delete sets a record's status to -1, and
                // only a record that already has status -1 is removed. So deleting id 5 twice
                // first marks it, then removes it.
                for (int i = 0; i < list_id.Length; i++)
                {
                    T_CmsHire model = T_CmsHire.FindByF_Id(int.Parse(list_id[i]));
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

                result = "true";
            }
            catch
            {
                // Any failure answers "false". Records handled earlier in the loop stay changed.
                result = "false";
            }
            list.Add(result);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        #region 批量操作
        [AdminAuthorize("CmsHire_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string result = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The ids go through StringHelper.ReFormatIds first. If nothing is left, the answer is
            // "true" and no change is made.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                list.Add(result);
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an int with a default of 0. It is the new status for
            // "markstatus" and the target type for "type".
            int tmpTypeId = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsHire.Change_MarkStatus(ids, tmpTypeId);
                    break;
                // A type change is only applied when actionArg is a non-zero number.
                case "type":
                    if (tmpTypeId != 0)
                    {
                        T_CmsHire.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }

                    break;
                // For "types" the argument is passed on as the raw string, not as a number.
                case "types":
                    T_CmsHire.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                // For "recommend", actionArg is a comma-separated list. Each non-empty entry is
                // converted to an int and applies one recommendation to all the ids, with the
                // module name T_CmsHire.
                case "recommend":
                    foreach (string str in StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(','))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.T_CmsHire.ToString(), StringExpand.DefaultIsNullOrEmpty(str, 0));
                        }
                    }

                    break;
                // An unknown actionName does nothing, yet the response is still "true".
                default: break;
            }

            result = "true";
            list.Add(result);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
