/*
 * Manages T_CmsTeacher records for the admin area: a list page, a data endpoint that returns
 * either an HTML table wrapped in JSON or an Excel download, a view page, an edit form, a save
 * handler, a two-stage delete and a batch-update endpoint. List renders the page shell, and that
 * page then requests List_Data. List_Data turns the caller's read permissions and search fields
 * into a T_CmsTeacherParams, fetches one page through T_CmsTeacher.GetPager, and builds the rows
 * from the parallel ListHead and ListHeadEn column lists. Edit fills the form and Action_Edit_Add
 * saves it, telling Add from Edit by the posted Action field. Viewing and editing both require the
 * record's Guid to match the one sent, and several actions return null when checkAction refuses
 * the named permission.
 */
using GemBox.ExcelLite;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Class-level [AdminAuthorize] applies to every action here; actions that also carry
    /// AdminAuthorize with an Action name add that named check on top.
    /// </summary>
    [AdminAuthorize]
    public class CmsTeacherController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix for exported Excel file names, giving names such as CmsTeacher_ followed by a
        /// 14-digit timestamp and ".xls".
        /// </summary>
        public const string sign = "CmsTeacher_";

        #region  导出

        /// <summary>
        /// 表头字段
        /// </summary>
        public string ListHead = "Id#名称#部门#岗位#封面图#排序#状态#浏览#留言#点赞#差评#更新日期#更新人";

        /// <summary>
        /// 表头对于英文字段
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Department#F_Post#F_Logo#F_SortOrder#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// Runs once per request, because MVC creates a new controller instance for each request,
        /// so baseTypeId is always set before any action reads it.
        /// </summary>
        public CmsTeacherController()
        {
            // List passes this value to the view as TypeId, and List_Data puts it into every row's
            // edit link as AllTypeId (placeholder {7}).
            this.baseTypeId = 10410;
        }

        #endregion 导出

        #region 列表

        /// <summary>
        /// The same named permission also guards List_Data, so a user who can open the page can
        /// also load its rows.
        /// </summary>
        [AdminAuthorize(Action = "CmsTeacher_List")]
        public ActionResult List()
        {
            //操作按钮_获取权限
            this.ViewData["actions"] = GetActions("CmsTeacher", "[名师展示]");

            // The view receives the user's full action string so it can show or hide controls;
            // List_Data re-reads the same string for the checkbox column.
            this.ViewData["permit"] = MelteLio.Entities.T_User.GetFunctionActionStringByUserId(GetUserId());

            //区分数据

            this.ViewData["DroupInfo_SearchDataControl"] = MelteLio.Entities.T_KeyValueItem.GetItemList(MelteLio.Entities.T_KeyValueItem.Name_List_Search, false);
            // The two dropdown sources differ only in the boolean flag passed to GetItemList, one
            // feeding the text-search selector and one the date-search selector.
            this.ViewData["DroupInfo_SearchDateControl"] = MelteLio.Entities.T_KeyValueItem.GetItemList(MelteLio.Entities.T_KeyValueItem.Name_List_DateSearch, true);
            //下拉选项数据
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();
            // The page sends this back to List_Data as the TypeId argument, which List_Data parses
            // with int.Parse.
            this.ViewData["TypeId"] = this.baseTypeId;
            return View();
        }
        /// <summary>
        /// One endpoint serves both modes: with isData left empty or "true" it returns a JSON array
        /// holding one HTML string; with isData "false" it returns an .xls file instead. TypeId
        /// must parse as an int, and date strings must parse as DateTime, or the call throws.
        /// </summary>
        [AdminAuthorize(Action = "CmsTeacher_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage
            , string TypeId
            , string strName
            , string strCommonId
            , string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd
            , string isData, string isAll
            )
        {
            // Both flags default to "true" when they are null or empty, so a plain page request
            // renders HTML for the current page only.
            isData = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isAll, "true");

            // PageUtils.PageSizeCookie may replace pageSize, so the value sent by the caller is
            // not necessarily the one used.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_CmsTeacherParams Search_Model = new T_CmsTeacherParams();

            #region  当前管理员读取权限

            // The result is read as a comma-separated list of permission names; only
            // CmsTeacher_AllData and CmsTeacher_Personal change the search scope.
            string checkPermit = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 427);

            // An empty permission string skips the loop and goes straight to F_NoneData.
            if (checkPermit.ToLower().Trim() != "")
            {
                // permitcount counts matched scope permissions; bl records that AllData has
                // already been seen, so a later Personal entry cannot narrow the scope.
                int permitcount = 0;
                bool bl = false;
                foreach (string item in checkPermit.Split(','))
                {
                    switch (item)
                    {
                        // AllData wins whatever its position. With
                        // "CmsTeacher_Personal,CmsTeacher_AllData", Personal first sets
                        // PersonalData true, then AllData resets it to false. With the order
                        // reversed, bl makes the loop skip the Personal entry.
                        case "CmsTeacher_AllData":
                            permitcount++;
                            Search_Model.F_AllData = true;
                            Search_Model.F_PersonalData = false;
                            bl = true;
                            break;

                        case "CmsTeacher_Personal":
                            if (!bl)
                            {
                                permitcount++;
                                Search_Model.F_PersonalData = true;
                                // Personal scope restricts results to records tied to the current
                                // user id, which the pager query reads from F_PersonalUserId.
                                Search_Model.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // Permissions that exist but include neither scope name, such as only
                // "CmsTeacher_Edit", also end in F_NoneData.
                if (permitcount == 0)
                {
                    Search_Model.F_NoneData = true;
                }
            }
            else
            {
                Search_Model.F_NoneData = true;
            }


            #endregion  当前管理员读取权限

            #region 获取查询条件

            // The case labels below match lower-cased, trimmed search types, and strName is routed
            // into only the one field that the chosen type names. An unknown or empty type sets no
            // text filter.
            Search_Model.F_TypeId = int.Parse(TypeId);
            Search_Model.F_SearchType = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            Search_Model.F_SearchDateType = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            switch (Search_Model.F_SearchType.Trim().ToLower())
            {
                case "name":
                    Search_Model.F_Name =MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;

                case "markname":
                    Search_Model.F_MarkName = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    // This uses the integer overload of DefaultIsNullOrEmpty with a default of 0,
                    // so an empty search value becomes Id 0.
                    Search_Model.F_Id = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    Search_Model.F_Guid = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            // Both date types fill the same F_DateBegin and F_DateEnd fields; the chosen
            // F_SearchDateType, already stored on the model, tells the pager which column the
            // range applies to.
            switch (Search_Model.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        Search_Model.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        Search_Model.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        Search_Model.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        Search_Model.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }

            // The check runs only when both ends are set, so an open-ended range with just a begin
            // or just an end is accepted.
            if (Search_Model.F_DateBegin != null)
            {
                if (Search_Model.F_DateEnd != null)
                {
                    // TimeSpan.Days counts whole days only, so end must be at least one full day
                    // after begin. Both on the same day give 0 and are rejected, and a 23-hour gap
                    // also gives 0.
                    if ((Convert.ToDateTime(Search_Model.F_DateEnd) - Convert.ToDateTime(Search_Model.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        // errorInfo produces the message, and the action returns null instead of a
                        // JSON result.
                        return null;
                    }
                }
            }
            // A missing, empty or non-numeric strMarkStatus makes int.Parse throw, and the catch
            // stores -100 in its place.
            try
            {
                Search_Model.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                Search_Model.F_MarkStatus = -100;
            }

            #endregion 获取查询条件

            #region 导出列表

            // A full export raises pageSize to int.MaxValue so that GetPager returns every
            // matching row in a single page.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            #endregion 导出列表

            // Any strWhere sent by the caller is discarded; all filtering comes from Search_Model.
            strWhere = "";
            // The sort text is passed through StringExpand.SafeOrder before it reaches GetPager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            MelteLio.Entities.T_CmsTeacherPager pager = T_CmsTeacher.GetPager(Search_Model, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsTeacher> models = pager.Data;

            // The export permission is checked after the query has run. "Export all" needs
            // CmsTeacher_ExportAll; any other isAll value needs CmsTeacher_ExportPage.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsTeacher_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsTeacher_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                // List_Excel receives exactly the rows that GetPager returned, so a page export
                // holds just the current page.
                return List_Excel(models);
            }

            #region table数据拼接

            string html_data = "";

            #region 权限设置

            // editAction ends up true only when the lower-cased action string contains neither
            // CmsTeacher_List nor CmsTeacher_DeleteMore. When it is true, each row omits its
            // leading checkbox cell, and the same flag is passed to TableHeader.
            bool editAction = false;
            string permit = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // Searching with commas on both sides matches a whole entry, so "cmsteacher_list" does
            // not match a longer name that merely starts with it. This assumes the stored string
            // begins and ends with a comma.
            if (permit.IndexOf(",CmsTeacher_List,".ToLower()) < 0 && permit.IndexOf(",CmsTeacher_DeleteMore,".ToLower()) < 0)
            {
                editAction = true;
            }

            #endregion 权限设置

            //表头
            string html_head = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), editAction);

            // HTML is built by string concatenation. Each row adds its td cells in ListHead order
            // and ends with an actions cell, and the pager markup is appended after the closing
            // table tag.
            html_data = html_data + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + html_head + "<tbody>";

            for (int i = 0; i < models.Count; i++)
            {
                html_data = html_data + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                if (!editAction)
                {
                    // The checkbox value carries the record id, and the alt attribute carries the
                    // HTML-encoded name, so quotes or angle brackets in a name cannot break the
                    // attribute.
                    html_data = html_data + "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }

                // Each guard is a substring search on ListHead. Taking a heading out of ListHead
                // drops its cell here, while the Excel export writes to fixed column numbers.
                if (ListHead.IndexOf("Id") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_Id as object), ""), width: 80); }
                // Only the name cell is HTML-encoded; the department, post and counter cells go
                // into GetTableTdInfo as stored.
                if (ListHead.IndexOf("名称") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty((models[i].F_Name as object), "")), align: "left", fontweight: "bold"); }
                if (ListHead.IndexOf("部门") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_Department as object), ""), width: 80); }
                if (ListHead.IndexOf("岗位") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_Post as object), ""), width: 80); }
                if (ListHead.IndexOf("封面图") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), width: 80); }
                if (ListHead.IndexOf("排序") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_SortOrder as object), ""), width: 80); }
                // The table shows the status label from _MarkStatusInfo, whereas the Excel export
                // writes the raw status number.
                if (ListHead.IndexOf("状态") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(MelteLio.Common.Utils.DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus)); }
                if (ListHead.IndexOf("浏览") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_ViewNum as object), ""), width: 80); }
                if (ListHead.IndexOf("留言") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_GuestBookNum as object), ""), width: 80); }
                if (ListHead.IndexOf("点赞") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_GoodNum as object), ""), width: 80); }
                if (ListHead.IndexOf("差评") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty((models[i].F_BadNum as object), ""), width: 80); }
                // The "hh" specifier gives a 12-hour clock with no AM/PM marker, so 13:05 shows as
                // 01:05.
                if (ListHead.IndexOf("更新日期") >= 0) { html_data = html_data + WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss"), width: 160); }
                // Shows the updater's name, or an empty cell when no T_UpdateUser is loaded; the
                // Excel export writes F_UpdateUserId instead.
                if (ListHead.IndexOf("更新人") >= 0) { html_data = html_data + WebAction.GetTableTdInfo((models[i].T_UpdateUser == null ? "" : StringExpand.DefaultIsNullOrEmpty((models[i].T_UpdateUser.F_Name as object), ""))); }

                #region 操作按钮设置

                string jt_Del = "";
                string jt_Edit = "";
                string jt_View = "";
                // The user's action string is fetched again for every row and matched with the
                // same comma-delimited whole-entry test as above.
                string act = GetUserAcitonString().ToLower();
                if (act.IndexOf(",CmsTeacher_Edit,".ToLower()) >= 0)
                {
                    // This snippet is itself a format template filled later: {0} id, {1} type id,
                    // {2} a double quote, {3} and {4} literal braces, {5} encoded name, {6} Guid,
                    // {7} baseTypeId.
                    jt_Edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsTeacher/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsTeacher_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (act.IndexOf(",CmsTeacher_View,".ToLower()) >= 0)
                {
                    // The view link carries the record's Guid, because View refuses to show a
                    // record unless the Guid in the query matches.
                    jt_View = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsTeacher/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsTeacher_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (act.IndexOf(",CmsTeacher_Delete,".ToLower()) >= 0)
                {
                    // {2} becomes a double quote, so the onclick value is quoted only after the
                    // second string.Format.
                    jt_Del = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only places the Delete, Edit and View snippets in that order.
                // Because they go in as arguments, their own placeholders pass through untouched.
                string jt_Tool = string.Format(@"
{0}
{1}
{2}
", jt_Del, jt_Edit, jt_View);
                // The second Format fills those placeholders. The braces come in as arguments {3}
                // and {4} so they are not read as format syntax; for example,
                // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                jt_Tool = string.Format(jt_Tool, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                html_data = html_data + WebAction.GetTableTdInfo(jt_Tool, width: 160);

                #endregion 操作按钮设置

                html_data = html_data + "</tr>";
            }

            html_data = html_data + "</tbody></table>";
            //分页
            html_data = html_data + PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            #endregion table数据拼接

            List<string> returnList = new List<string>();
            returnList.Add(html_data);

            // The client receives a JSON array with exactly one element, the complete table plus
            // pager HTML.
            return Json(returnList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Writes one header row and then one row per model, offset by isTitle, into a new GemBox
        /// workbook. The workbook is saved under /upload/ and returned as an attachment.
        /// </summary>
        public FileResult List_Excel(List<T_CmsTeacher> models)
        {
            IList<string> headList = new List<string>();
            // headList is a copy of ListHead's 13 entries, so the header texts and column count
            // follow ListHead's order.
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                headList.Add(ListHead.Split('#')[i]);
            }
            // The name has one-second resolution with a 12-hour "hh" hour, so two exports within
            // the same second, or twelve hours apart to the second, get the same name and the
            // later file overwrites the earlier one on disk.
            string FileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string path = Server.MapPath("/upload/") + FileName;
            ExcelFile doc = new ExcelFile(); //new doc
            ExcelWorksheet sheet = doc.Worksheets.Add("Sheet1"); //new sheet

            // isTitle shifts every data row down by one so that row 0 holds the header.
            int isTitle = 1;                                       //是否有首行抬头

            if (headList != null && headList.Count > 0)                                    //表头
            {
                for (int n = 0; n < headList.Count; n++)
                {
                    // Column width, row height and the header style are set inside the loop, so
                    // the row-0 settings are simply reapplied once per column.
                    sheet.Columns[n].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    sheet.Columns[n].Width = 6000;
                    sheet.Rows[0].Height = 360;
                    sheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    sheet.Cells[0, n].Value = headList[n];
                    sheet.Cells[0, n].Style.Font.Size = 210;
                    sheet.Cells[0, n].Style.Font.Color = System.Drawing.Color.White;
                    sheet.Cells[0, n].Style.FillPattern.SetPattern(FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);                    //背景色
                }
            }
            for (int row = 0; row < models.Count; row++)
            {
                sheet.Rows[row + isTitle].Height = 360;
                sheet.Rows[row + isTitle].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // The column indexes 0 to 12 are fixed and must stay in step with the order of
                // ListHead; each value is written as a string, or as empty when the property is
                // null.
                if (ListHead.IndexOf("Id") >= 0) { sheet.Cells[row + isTitle, 0].Value = (models[row].F_Id == null ? "" : models[row].F_Id.ToString()); }
                if (ListHead.IndexOf("名称") >= 0) { sheet.Cells[row + isTitle, 1].Value = (models[row].F_Name == null ? "" : models[row].F_Name.ToString()); }
                if (ListHead.IndexOf("部门") >= 0) { sheet.Cells[row + isTitle, 2].Value = (models[row].F_Department == null ? "" : models[row].F_Department.ToString()); }
                if (ListHead.IndexOf("岗位") >= 0) { sheet.Cells[row + isTitle, 3].Value = (models[row].F_Post == null ? "" : models[row].F_Post.ToString()); }
                if (ListHead.IndexOf("封面图") >= 0) { sheet.Cells[row + isTitle, 4].Value = (models[row].F_Logo == null ? "" : models[row].F_Logo.ToString()); }
                if (ListHead.IndexOf("排序") >= 0) { sheet.Cells[row + isTitle, 5].Value = (models[row].F_SortOrder == null ? "" : models[row].F_SortOrder.ToString()); }
                if (ListHead.IndexOf("状态") >= 0) { sheet.Cells[row + isTitle, 6].Value = (models[row].F_MarkStatus == null ? "" : models[row].F_MarkStatus.ToString()); }
                if (ListHead.IndexOf("浏览") >= 0) { sheet.Cells[row + isTitle, 7].Value = (models[row].F_ViewNum == null ? "" : models[row].F_ViewNum.ToString()); }
                if (ListHead.IndexOf("留言") >= 0) { sheet.Cells[row + isTitle, 8].Value = (models[row].F_GuestBookNum == null ? "" : models[row].F_GuestBookNum.ToString()); }
                if (ListHead.IndexOf("点赞") >= 0) { sheet.Cells[row + isTitle, 9].Value = (models[row].F_GoodNum == null ? "" : models[row].F_GoodNum.ToString()); }
                if (ListHead.IndexOf("差评") >= 0) { sheet.Cells[row + isTitle, 10].Value = (models[row].F_BadNum == null ? "" : models[row].F_BadNum.ToString()); }
                if (ListHead.IndexOf("更新日期") >= 0) { sheet.Cells[row + isTitle, 11].Value = (models[row].F_UpdateDate == null ? "" : models[row].F_UpdateDate.ToString()); }
                if (ListHead.IndexOf("更新人") >= 0) { sheet.Cells[row + isTitle, 12].Value = (models[row].F_UpdateUserId == null ? "" : models[row].F_UpdateUserId.ToString()); }
            }

            // The file is written to disk first, and the File result then serves it from the same
            // mapped path.
            doc.SaveXls(path);                                                     //save xls
            string file = Server.MapPath("/upload/" + FileName);
            return File(file, "application/ms-excel", FileName);
        }

        #endregion 列表

        #region 查看

        /// <summary>
        /// Needs both the route id and a Guid query value. A request that passes only the id gets a
        /// JSON failure message instead of the page.
        /// </summary>
        [AdminAuthorize(Action = "CmsTeacher_View")]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            T_CmsTeacher model = new T_CmsTeacher();
            model = T_CmsTeacher.FindByF_Id(id);

            // The Guid must match the stored record exactly as a string, so knowing an id alone
            // does not open the record.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View();
        }

        #endregion 查看

        #region 增加和修改

        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // With F_Id present, the form loads that record and needs edit permission. Otherwise
            // it prepares a blank record, needs add permission, and takes an optional F_TypeId
            // from the query as the default type.
            T_CmsTeacher model = new T_CmsTeacher();

            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Utils.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Utils.DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsTeacher_Edit", "编辑"))
                {
                    return null;
                }
                // F_Id must parse as an int here, otherwise int.Parse throws before the view is
                // built.
                model = T_CmsTeacher.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsTeacher_Add", "添加"))
                {
                    return null;
                }
                //一些参数的默认值设置
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    // Loading T_Type alongside the id gives the add form the type object itself,
                    // not just its number.
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // On the add path both dates default to now; Action_Edit_Add sets them again when
                // it saves.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }

            ViewData.Model = model;

            return View();
        }

        #endregion 增加和修改

        #region 添加_Action

        /// <summary>
        /// 添加和更新
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // The posted Action field chooses the path. "Edit" loads and updates an existing
            // record, "Add" inserts a new one, and any other value runs the add-side checks and
            // then ends at return View().
            if (Request.Form["Action"] == null)
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsTeacher model = new T_CmsTeacher();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // In edit mode the stored record is loaded first, and the posted fields then
                // overwrite it, so every editable field must be posted back or it is reset to an
                // empty value.
                model = T_CmsTeacher.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            #region 赋值

            // Any missing or non-numeric number field, such as an empty F_SortOrder, makes
            // int.Parse throw. The catch reports the format error with the exception text, and
            // nothing is saved.
            try
            {
                // F_Id must be posted as a number on both paths; on the edit path it replaces the
                // loaded record's id with the posted one.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Department = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Department"], "");
                model.F_Post = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Post"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));

                // Permission is checked only after all fields are parsed, so a user without
                // permission still gets the format error first when the input is malformed.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsTeacher_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    // Add and update user ids come from Session["UserId"]; a missing session value
                    // throws inside this try and is reported as a format error.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // The Guid is generated once, at creation. Later edits and views must present
                    // this same value.
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsTeacher_Edit", "编辑"))
                    {
                        return null;
                    }
                    // The posted F_Guid must equal the stored record's Guid, so changing only the
                    // posted F_Id cannot redirect an edit to another record.
                    string guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != guid)
                    {
                        return Json(MelteLio.Common.Utils.ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            #endregion 赋值

            #region 增加和更新

            if (Request.Form["Action"].ToString() == "Add")
            {
                // ConfirmName returning true means the name is taken, and the insert stops.
                if (T_CmsTeacher.ConfirmName(model.F_Name))
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success the response tells the client to go to the edit form for the
                        // new record, using the F_Id present on the model after Save.
                        return Json(MelteLio.Common.Utils.ReturnInfo.successForward("添加成功", "/Manage/CmsTeacher/Edit?Action=Edit&F_TypeId=CmsTeacher_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(MelteLio.Common.Utils.ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // On edit the record's own F_Id is passed as a second argument to ConfirmName
                // alongside the name.
                if (T_CmsTeacher.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update();
                    return Json(MelteLio.Common.Utils.ReturnInfo.successForward("更新成功", "/Manage/CmsTeacher/Edit?Action=Edit&F_TypeId=CmsTeacher_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // Reached only for Action values other than Add and Edit, after the add permission
                // check in the assignment block has passed.
                return View();
            }

            #endregion 增加和更新
        }

        #endregion 添加_Action

        #region 删除_Action

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> returnList = new List<string>();
            string retResult = "false";

            #region 前置条件_删除_总权限验证

            // A general permission check runs first and answers "codeError" before any id is
            // parsed.
            if (!ControllerHelp.checkPermission(10001))
            {
                returnList.Add("codeError");
                return Json(returnList, JsonRequestBehavior.AllowGet);
            }

            #endregion 前置条件_删除_总权限验证

            // A single trailing comma is removed, so "3,5," becomes "3,5", which gives two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
                ids = ids.Substring(0, ids.Length - 1);
            try
            {
                string[] arr = ids.Split(',');
                // More than one id needs CmsTeacher_DeleteMore. A single id passes with either
                // DeleteMore or Delete, given as one comma-separated list to checkActionMore.
                if (arr.Length > 1)
                {
                    if (!checkAction("CmsTeacher_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsTeacher_DeleteMore,CmsTeacher_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }

                for (int i = 0; i < arr.Length; i++)
                {
                    // Delete works in two stages. A record whose status is anything but -1 is only
                    // marked -1; deleting it again while it is -1 removes the row.
                    T_CmsTeacher model = T_CmsTeacher.FindByF_Id(int.Parse(arr[i]));
                    if (model.F_MarkStatus != -1)
                    {
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                    else
                    {
                        // A later id that fails to parse or load throws into the catch, but the
                        // ids before it have already been marked or deleted.
                        model.Delete();
                    }
                }
                retResult = "true";
            }
            catch
            {
                // An empty ids string splits into one empty entry, so int.Parse throws and the
                // result is "false".
                retResult = "false";
            }
            returnList.Add(retResult);

            return Json(returnList, JsonRequestBehavior.AllowGet);
        }

        #endregion 删除_Action

        #region 批量修改_

        /// <summary>
        /// 批量修改_
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize(Action = "CmsTeacher_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            // Every outcome, including an empty id list or an unknown actionName, answers with a
            // one-element JSON array holding "true"; exceptions from the update calls are not
            // caught here.
            List<string> returnList = new List<string>();
            string retResult = "false";

            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            // ReFormatIds normalises the list first, and a list left blank afterwards ends the
            // call without any change.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                retResult = "true";
                returnList.Add(retResult);
                return Json(returnList, JsonRequestBehavior.AllowGet);
            }

            // actionArg is parsed once as an int with a default of 0, used by markstatus and by
            // the zero check for type.
            int intArg = StringExpand.DefaultIsNullOrEmpty(actionArg, (int)0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsTeacher.Change_MarkStatus(ids, intArg);
                    break;

                case "type":
                    // An argument of 0, whether sent as 0 or unparsable, skips the type change
                    // entirely.
                    if (intArg == 0) { break; }
                    T_CmsTeacher.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, (int)0));
                    break;

                case "types":
                    // Change_Types receives the raw argument string, not the parsed number.
                    T_CmsTeacher.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;

                case "recommend":
                    // actionArg is a comma list of recommend targets, and empty entries are
                    // skipped. For example "2,,5" calls T_Recommend.Recommend twice, once for 2
                    // and once for 5, each time with every id in ids and this module's mark name.
                    string[] retArgs = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < retArgs.Length; i++)
                    {
                        string item = retArgs[i];
                        if (!string.IsNullOrEmpty(item))
                        {
                            T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.内容模块_CmsTeacher.ToString(), StringExpand.DefaultIsNullOrEmpty(item, 0));
                        }
                    }
                    break;
            }

            retResult = "true";
            returnList.Add(retResult);

            return Json(returnList, JsonRequestBehavior.AllowGet);
        }

        #endregion 批量修改_
    }
}
