/*
 * Serves the admin back office for a tree of type records: a paged HTML list, Excel export, view
 * and edit forms, save, delete, batch changes and a full tree rebuild. List renders the page
 * shell, and the client then calls List_Data, which builds a T_TypeParams filter from the request,
 * asks T_Type.GetPager for one page, and returns either an HTML table wrapped in JSON or, when
 * isData is "false", hands the rows to List_Excel. Edit fills the form that posts to
 * Action_Edit_Add, and the two share one convention: the form's F_TypeId carries the parent id.
 * Permission names throughout are built as sign plus an action word, such as "Type_Edit", and
 * checked before the matching work runs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.SessionState;
using MelteLio.Common;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Enums;
using MelteLio.Common.Model;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Controller base for managing type records in the Manage area; the public fields below drive
    /// permission names, view paths and which table and export columns appear.
    /// </summary>
    public class TypeBaseController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for every permission action name checked here, such as sign + "Delete";
        /// GetMouleName strips its underscore to get the route segment used in generated links.
        /// </summary>
        public string sign = "Type_";
        public string moduleMarkName = "";
        /// <summary>
        /// Folder holding List, View, Edit and Action_Edit_Add views; every View(...) call in this
        /// class appends a file name to it.
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/Type/";
        /// <summary>
        /// '#'-separated display headers. Table and Excel builders test it by substring to decide
        /// which columns to emit, and List_Excel writes these exact texts as the header row.
        /// </summary>
        public string ListHead = "ID#名称#系统类型#推荐首页#首页排序#状态#层级#子集#排序#更新日期#更新人";
        /// <summary>
        /// Field names paired by position with ListHead; both are split on '#' and passed together
        /// to PageUtils.TableHeader, so the two lists must keep the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_MarkName#F_CmsIndexSupport#F_CmsIndexSortOrder#F_MarkStatus#F_Level#F_ItemNum#F_SortOrder#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// Turns "Type_" into "Type", the controller segment used in the /Manage/{name}/Edit and
        /// /View links built by List_Data and Action_Edit_Add.
        /// </summary>
        public string GetMouleName()
        {
            return sign.Replace("_", "");
        }

        #region 分页列表

        [AdminAuthorize(powerString: "List", isAjax: true)]
        public ActionResult List()
        {

            // Starts from the standard action buttons for this module and adds one more that calls
            // the client-side Item_ReSetTree function, which is expected to post to
            // Action_ReSetTree.
            Dictionary<string, string> Actions = GetActions("Type", "[分类]");
            Actions.Add("ReSetTree", @"
                            <li>
                                <a class='edit' onclick='Item_ReSetTree()'>
                                    <span>重置整颗树</span>
                                </a>
                            </li>
");
            this.ViewData["actions"] = Actions;
            // The user's comma-joined permission string is handed to the view so it can show or
            // hide controls; the search and status dropdown sources follow.
            this.ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            this.ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            this.ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            this.ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();


            // Passes the base type id to the list view, which is expected to send it back as the
            // TypeId argument of List_Data.
            this.ViewData["TypeId"] = baseTypeId;
            return View(basePath + "List.cshtml");
        }

        /// <summary>
        /// Returns one page of the list as an HTML table inside a JSON array, or an Excel file when
        /// isData is "false". The strName box means different things depending on strSearchType.
        /// </summary>
        [AdminAuthorize(powerString: "List", isAjax: true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // Missing flags default to "true", which means an HTML page of data. isData "false"
            // switches to export, and isAll then picks whole-set or current-page export.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");

            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_TypeParams T_Type_keyWords = new T_TypeParams();
            T_Type_keyWords.F_AllData = true;
            // TypeId must be numeric text here; it scopes the query to one type and is also echoed
            // into the Edit links built for each row.
            T_Type_keyWords.F_TypeId = int.Parse(TypeId);
            T_Type_keyWords.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            T_Type_keyWords.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");

            #region 通用参数赋值
            // One search box serves several fields. The chosen search type decides which filter
            // property receives strName, and an unknown or empty type sets none of them. For "id",
            // non-numeric text falls back to 0 through DefaultIsNullOrEmpty.
            switch (T_Type_keyWords.F_SearchType.Trim().ToLower())
            {

                case "name":
                    T_Type_keyWords.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    T_Type_keyWords.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    T_Type_keyWords.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    T_Type_keyWords.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
            }

            // Both date search types fill the same begin and end properties. The type itself
            // travels in F_SearchDateType, and empty date strings leave that bound unset.
            switch (T_Type_keyWords.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        T_Type_keyWords.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        T_Type_keyWords.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (T_Type_keyWords.F_DateBegin != null)
            {
                if (T_Type_keyWords.F_DateEnd != null)
                {
                    // Range check uses whole days from TimeSpan.Days, so the end must be at least
                    // a full day after the start. Equal values give 0 days, and so does an end 23
                    // hours later; both are rejected through errorInfo with a null result.
                    if ((Convert.ToDateTime(T_Type_keyWords.F_DateEnd) - Convert.ToDateTime(T_Type_keyWords.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            // A missing or non-numeric status does not fail the request; it becomes -100 and is
            // passed on to GetPager like any other value.
            try { T_Type_keyWords.F_MarkStatus = int.Parse(strMarkStatus); }
            catch { T_Type_keyWords.F_MarkStatus = -100; }
            #endregion

            // For a whole-set export the page size becomes int.MaxValue, so the single requested
            // page holds every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            // The default order applies only when the client sends none. The client's strWhere is
            // then discarded, and the order string goes through SafeOrder before reaching
            // GetPager.
            strOrder = strOrder.DefaultIsNullOrEmpty(" f_markname desc,f_sortorder asc "); //默认排序规则
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_TypePager T_Type_keyWords_pager = T_Type.GetPager(T_Type_keyWords, strWhere, strOrder, currentPage, pageSize);
            List<T_Type> models = T_Type_keyWords_pager.Data;

            // Export branch: whole-set and current-page exports need separate permissions
            // (Type_ExportAll or Type_ExportPage), and a failed check returns null.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页")) { return null; }
                }
                return List_Excel(models);
            }

            string strHtml = "";
            bool isNoRightView = false;

            string rightString = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // Permissions are matched as lower-cased, comma-wrapped tokens, so ",type_list," must
            // appear with commas on both sides. With neither List nor DeleteMore, isNoRightView
            // drops the per-row selection checkbox.
            if (rightString.IndexOf(("," + sign + "List,").ToLower()) < 0 && rightString.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                isNoRightView = true;
            }

            // The same isNoRightView flag goes to the header builder as well as to the row loop
            // below.
            string thStr = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isNoRightView);
            strHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + thStr + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isNoRightView)
                {
                    // The checkbox carries the id as its value and the HTML-encoded name in alt,
                    // so client script can list the selected rows by name.
                    strHtml += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each cell is emitted only if its header text occurs somewhere in ListHead. Cell
                // order follows these if statements, not ListHead order, and a check also passes
                // when its text sits inside a longer header: "排序" matches inside "首页排序", and "子集"
                // matches inside "全部子集".
                if (ListHead.IndexOf("ID") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80); }
                if (ListHead.IndexOf("名称") >= 0) { strHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "green", "bold", -1); }
                // Boolean columns render as a tick or cross icon by comparing the lower-cased
                // ToString() with "true".
                if (ListHead.IndexOf("系统名称") >= 0) { strHtml += @"<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsSystemPoint.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />"); }
                // The stored mark name is shown through its display name in the system-name
                // key/value list, not as the raw value.
                if (ListHead.IndexOf("系统类型") >= 0) { strHtml += WebAction.GetTableTdInfo(T_KeyValueItem.GetKeyName(T_KeyValueItem.Name_SystemName, models[i].F_MarkName), "left", "", "", -1); }
                if (ListHead.IndexOf("推荐首页") >= 0) { strHtml += @"<td>$F_Item</td>".Replace("$F_Item", models[i].F_CmsIndexSupport.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />"); }
                if (ListHead.IndexOf("首页排序") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_CmsIndexSortOrder.DefaultIsNullOrEmpty("0"), "center", "", "", -1); }
                if (ListHead.IndexOf("状态") >= 0) { strHtml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1); }

                if (ListHead.IndexOf("层级") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_Level.DefaultIsNullOrEmpty("0"), "", "", "", 80); }
                if (ListHead.IndexOf("全部子集") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_ItemAllCount.DefaultIsNullOrEmpty("0"), "", "", "", 80); }
                if (ListHead.IndexOf("子集") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_ItemNum.DefaultIsNullOrEmpty("0"), "", "", "", 80); }
                if (ListHead.IndexOf("排序") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "", "", -1); }

                if (ListHead.IndexOf("浏览次数") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_ViewNum.DefaultIsNullOrEmpty(""), "", "", "", 80); }
                if (ListHead.IndexOf("留言次数") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_GuestBookNum.DefaultIsNullOrEmpty(""), "", "", "", 80); }
                if (ListHead.IndexOf("点赞数量") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_GoodNum.DefaultIsNullOrEmpty(""), "", "", "", 80); }
                if (ListHead.IndexOf("差评数量") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].F_BadNum.DefaultIsNullOrEmpty(""), "", "", "", 80); }

                if (ListHead.IndexOf("更新日期") >= 0) { var M_F_UpdateDate = models[i].F_UpdateDate; strHtml += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160); }
                // The updater column tolerates a missing related user by rendering an empty cell;
                // the name is HTML-encoded.
                if (ListHead.IndexOf("更新人") >= 0) { strHtml += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", -1); }

                #region 列表功能按钮权限
                string Btn_Del = "";
                string Btn_Edit = "";
                string Btn_View = "";
                // The action string is fetched again for every row, and each button is included
                // only when its ",type_<action>," token is present.
                string strGetUserAcitonString = GetUserAcitonString().ToLower();
                if (strGetUserAcitonString.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // Button templates hold numbered placeholders that are left unfilled until the
                    // second string.Format below. {2} stands for a double quote, and {3}/{4} for
                    // braces, so param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}" without
                    // escaping braces in a format string.
                    Btn_Edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Type_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (strGetUserAcitonString.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    Btn_View = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Type_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (strGetUserAcitonString.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    Btn_Del = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // First pass only joins the three buttons. Placeholders inside the arguments are
                // not parsed by this call, so they survive into tmpStr unchanged.
                string tmpStr = string.Format(@"
{0}
{1}
{2}
", Btn_Del, Btn_Edit, Btn_View);

                // Second pass fills the placeholders: {0} id, {1} TypeId, {2} quote, {3} and {4}
                // braces, {5} encoded name, {6} Guid, {7} module name. For example, id 12 under
                // module "Type" gives the edit link
                // /Manage/Type/Edit?Action=Edit&F_TypeId=<TypeId>&F_Id=12.
                tmpStr = string.Format(tmpStr, models[i].F_Id.ToString(), TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), GetMouleName());

                strHtml += WebAction.GetTableTdInfo(tmpStr, "", "", "", 160);
                #endregion

                strHtml += "</tr>";
            }
            strHtml += "</tbody></table>";
            // The pager markup goes after the table, using the row count, current page and elapsed
            // time that GetPager reported.
            strHtml += PageUtils.TablePager(pageSize, T_Type_keyWords_pager.rowCount, T_Type_keyWords_pager.currentPage, T_Type_keyWords_pager.timeUse);

            List<string> returnList = new List<string>();
            returnList.Add(strHtml);

            // The client receives a one-element JSON array whose only item is the whole HTML
            // fragment.
            return Json(returnList, JsonRequestBehavior.AllowGet);
        }

        // Excel导出
        public FileResult List_Excel(List<T_Type> models)
        {
            //1、基本信息
            IList<string> excelHearName = new List<string>();
            // Header row texts come straight from ListHead, one column per '#'-separated entry, in
            // the same order.
            string[] heanames = ListHead.Split('#');
            for (int x = 0; x < heanames.Length; x++)
            {
                excelHearName.Add(heanames[x]);
            }
            #region 定义Excel相关
            // The download name carries a timestamp, while the temporary file on disk gets a fresh
            // Guid name so that concurrent exports do not overwrite each other.
            string fileName = "Type_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            GemBox.ExcelLite.ExcelFile ef = new GemBox.ExcelLite.ExcelFile();
            GemBox.ExcelLite.ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");//声明要操作的工作薄
            #endregion
            //2、数据获取
            int count = excelHearName.Count;
            int dataCount = models.Count;

            // Row 0 holds the headers, so data starts at row 1. startHeadRowTmp leaves room to
            // push the data further down by changing the added offset.
            int startHeadRow = 1;//Excel从第几行开始写入标题，默认为0,必须基于（startRow=0）数字
            int startColumn = 0;//默认为0,必须基于（startRow=0）数字

            int startHeadRowTmp = startHeadRow + 0;//是否需要添加额外标题（数字自定义，用来附加其他内容）

            int startHeadRowReal = startHeadRowTmp;//真实起始标题行号
            int startHeadColumnReal = startColumn;//真实起始标题列号
            int startItemRow = startHeadRowReal;//真实起始内容行号

            //遍历标题
            if (excelHearName != null && excelHearName.Count > 0)
            {
                for (int i = 0; i < excelHearName.Count; i++)
                {
                    // Styling is applied per column inside the header loop: each column with a
                    // header is centered and set to the same width, and row 0 gets a fixed height
                    // and vertical centering.
                    ws.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;//标题行 所有列、单元格居中对齐
                    ws.Columns[i].Width = 6000;//设置所有列宽度一致
                    ws.Rows[0].Height = 360;//设置标题行高
                    ws.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;//标题行所有 单元格垂直居中对齐
                    ws.Cells[0, i].Value = excelHearName[i];//标题内容
                    ws.Cells[0, i].Style.Font.Size = 10 * 21;//字体大小
                    ws.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;//字体颜色
                    ws.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);//添加背景色
                }
            }
            //遍历内容
            for (int i = 0; i < models.Count; i++)
            {
                // Data rows are offset by startItemRow so row i of models lands just below the
                // header row.
                ws.Rows[i + startItemRow].Height = 360;//设置所有行的行高
                ws.Rows[i + startItemRow].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                // Each field is written to a fixed column index rather than to the position of its
                // header. A field whose header is absent from ListHead, such as the view or vote
                // counts, is skipped.
                if (ListHead.IndexOf("ID") >= 0) { ws.Cells[i + startItemRow, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString(); }
                if (ListHead.IndexOf("名称") >= 0) { ws.Cells[i + startItemRow, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString(); }
                if (ListHead.IndexOf("状态") >= 0) { ws.Cells[i + startItemRow, 5].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString(); }
                if (ListHead.IndexOf("浏览次数") >= 0) { ws.Cells[i + startItemRow, 3].Value = models[i].F_ViewNum == null ? "" : models[i].F_ViewNum.ToString(); }
                if (ListHead.IndexOf("留言次数") >= 0) { ws.Cells[i + startItemRow, 4].Value = models[i].F_GuestBookNum == null ? "" : models[i].F_GuestBookNum.ToString(); }
                if (ListHead.IndexOf("点赞数量") >= 0) { ws.Cells[i + startItemRow, 5].Value = models[i].F_GoodNum == null ? "" : models[i].F_GoodNum.ToString(); }
                if (ListHead.IndexOf("差评数量") >= 0) { ws.Cells[i + startItemRow, 6].Value = models[i].F_BadNum == null ? "" : models[i].F_BadNum.ToString(); }
                if (ListHead.IndexOf("更新日期") >= 0) { ws.Cells[i + startItemRow, 9].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString(); }
                if (ListHead.IndexOf("更新人") >= 0) { ws.Cells[i + startItemRow, 10].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString(); }
            }
            // The workbook is saved to the temporary path, read back into memory and the file
            // deleted before the bytes are returned as an .xls download.
            ef.SaveXls(filePath);
            byte[] fileData = System.IO.File.ReadAllBytes(filePath);
            System.IO.File.Delete(filePath);
            return File(fileData, "application/ms-excel", fileName);
        }

        #endregion

        #region 编辑/查看

        /// <summary>
        /// Shows one record only if the caller also supplies its Guid, so a bare numeric id in the
        /// URL is not enough to open a record.
        /// </summary>
        [AdminAuthorize(powerString: "View", isAjax: true)]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_Type model = new T_Type();
            model = T_Type.FindByF_Id(id);
            // The stored Guid and the query value are compared as strings, and any mismatch
            // returns a JSON error instead of the view.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            this.ViewData.Model = model;
            return View(basePath + "View.cshtml");
        }

        /// <summary>
        /// One form serves both modes: a non-empty F_Id query value means edit, which requires
        /// Type_Edit; otherwise it is add, which requires Type_Add. Either check returning false
        /// ends the request with null.
        /// </summary>
        public ActionResult Edit()
        {
            T_Type model = new T_Type();
            // Dropdown sources for the form's boolean, system type, sex and status selectors.
            this.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            this.ViewData["DroupInfo_SystemType"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_SystemName, true);

            this.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            this.ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                //编辑
                if (!checkAction(sign + "Edit", "编辑")) { return null; }
                model = T_Type.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                model.F_TypeId = model.F_FatherId; // the form's F_TypeId is the parent Action_Edit_Add reads (F_FatherId = F_TypeId)
            }
            else
            {
                //新增
                if (!checkAction(sign + "Add", "添加")) { return null; }
                // For a new record, an F_TypeId in the query preselects the parent, which
                // Action_Edit_Add later stores as F_FatherId.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                // Defaults for a new record: visible, system point set, mark name "System-System",
                // and a large sort order.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_IsView = true;
                model.F_IsSystemPoint = true;
                model.F_MarkName = "System-System";
                model.F_SortOrder = 999999;
            }

            int TypeId = 0;
            if (Request.QueryString["TypeId"] != null && Request.QueryString["TypeId"].ToString().Trim() != "")
            {
                try
                {
                    TypeId = int.Parse(Request.QueryString["TypeId"].ToString().Trim());
                }
                catch { }
            }
            this.ViewData.Model = model;
            return View(basePath + "Edit.cshtml");
        }
        #endregion

        #region 提交执行相关添加修改
        /// <summary>
        /// Input validation is off so HTML can be posted in fields such as F_Info. The Action form
        /// value decides the mode: "Edit" loads the stored record, "Add" starts a blank one.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_Type model = new T_Type();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_Type.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Every numeric and boolean field is parsed inside one try. An empty value that has no
            // default becomes "" and makes int.Parse or Boolean.Parse throw, which returns the
            // format error message rather than saving anything.
            try
            {
                // F_Id is parsed in both modes, so an add form must still post a numeric F_Id.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                // F_TypeId is always overwritten with this fixed value; the posted F_TypeId field
                // is read into F_FatherId instead, mirroring the mapping Edit sets up.
                model.F_TypeId = 10007;//cms类型
                model.F_FatherId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                model.F_SeoDescription = Request.Form["F_SeoDiscribe"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_Path = Request.Form["F_Path"].DefaultIsNullOrEmpty("");
                model.F_IsView = Boolean.Parse(Request.Form["F_IsView"].DefaultIsNullOrEmpty(""));
                model.F_IsSystemPoint = Boolean.Parse(Request.Form["F_IsSystemPoint"].DefaultIsNullOrEmpty(""));
                // Only these two home-page fields have real defaults ("false" and "0") and can be
                // left off the form.
                model.F_CmsIndexSupport = Boolean.Parse(Request.Form["F_CmsIndexSupport"].DefaultIsNullOrEmpty("false"));
                model.F_CmsIndexSortOrder = int.Parse(Request.Form["F_CmsIndexSortOrder"].DefaultIsNullOrEmpty("0"));
                model.F_TopNum = int.Parse(Request.Form["F_TopNum"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_SmallPic = Request.Form["F_SmallPic"].DefaultIsNullOrEmpty("");
                model.F_BigPic = Request.Form["F_BigPic"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_ItemNum = int.Parse(Request.Form["F_ItemNum"].DefaultIsNullOrEmpty(""));
                model.F_RelaItemNum = int.Parse(Request.Form["F_RelaItemNum"].DefaultIsNullOrEmpty(""));
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                model.F_Level = int.Parse(Request.Form["F_Level"].DefaultIsNullOrEmpty(""));
                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                model.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                model.F_ItemAllCount = int.Parse(Request.Form["F_ItemAllCount"].DefaultIsNullOrEmpty(""));

                // Permission is checked after parsing, so bad input is reported before a missing
                // permission. Add stamps creation and update audit fields from Session["UserId"]
                // and issues a new Guid; Edit stamps only the update fields.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加")) { return null; }
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑")) { return null; }

                    string F_Guid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    // An edit must post the Guid of the record loaded by F_Id, so a changed F_Id
                    // cannot overwrite a different record.
                    if (model.F_Guid.ToString() != F_Guid)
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
            // After Add saves, GetUpdatePath runs on the saved model. The success reply forwards
            // the client to the edit form for the new id.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_Type.Save(model);
                    T_Type.GetUpdatePath(model);
                    if (model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=Type_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
                try
                {
                    // Edit updates the record, recomputes its path, then calls SetAllPathForUpdate
                    // with its id, so paths of the other records affected by the change are
                    // updated too.
                    T_Type.Update(model);
                    T_Type.GetUpdatePath(model);
                    T_Type.SetAllPathForUpdate(model.F_Id);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=Type_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + e.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit"; the posted values were parsed
            // but nothing was saved.
            return View(basePath + "Action_Edit_Add.cshtml");
        }

        #endregion

        #region 删除

        /// <summary>
        /// Deletes in two stages per id: a record whose status is not -1 is only marked -1 and
        /// updated, and deleting a record already at -1 removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> ajaxReturn = new List<string>();
            string returnInfoFlag = "false";

            // A failed check of this fixed permission code returns ["codeError"] before any id is
            // touched.
            if (!ControllerHelp.checkPermission(10001))
            {
                ajaxReturn.Add("codeError");
                return Json(ajaxReturn, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is trimmed so "3,5," splits into two ids rather than leaving an
            // empty last entry.
            if (ids.Length > 0 && ids.EndsWith(",")) { ids = ids.Substring(0, ids.Length - 1); }
            try
            {
                string[] idarr = ids.Split(',');
                //设置方法权限（多选删除/删除）
                if (idarr.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除")) { return null; }
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除")) { return null; }
                }

                // Ids are handled one by one with no rollback. If id 2 of 3 fails to parse or
                // load, id 1 stays changed and the reply is ["false"].
                for (int i = 0; i < idarr.Length; i++)
                {
                    T_Type model = T_Type.FindByF_Id(int.Parse(idarr[i]));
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
                returnInfoFlag = "true";
            }
            catch
            {
                returnInfoFlag = "false";
            }

            ajaxReturn.Add(returnInfoFlag);
            return Json(ajaxReturn, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 批量操作
        /// <summary>
        /// Applies one named change to a set of ids and always replies ["true"], including for an
        /// unknown actionName, which changes nothing.
        /// </summary>
        [AdminAuthorize(powerString: "BatchAction", isAjax: true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> ajaxReturn = new List<string>();
            string returnInfoFlag = "false";
            ids = ids.DefaultIsNullOrEmpty("");
            // Ids are normalised by ReFormatIds. An empty result counts as success with no work
            // done.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                returnInfoFlag = "true";
                ajaxReturn.Add(returnInfoFlag);
                return Json(ajaxReturn, JsonRequestBehavior.AllowGet);
            }

            // actionArg as a number, with 0 when it is empty or not numeric; "markstatus" and
            // "type" use this value, while "types" and "recommend" read actionArg as text.
            int actionArgInt = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                #region 修改状态--单条数据操作
                case "markstatus":
                    {
                        T_Type.Change_MarkStatus(ids, actionArgInt);
                        break;
                    }
                #endregion
                #region 修改类型--单条数据操作
                case "type":
                    {
                        // A type change to 0 is ignored, so a blank or non-numeric argument cannot
                        // reset the type.
                        if (actionArgInt != 0)
                        {
                            T_Type.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                        }
                        break;
                    }
                #endregion
                #region 修改类型(允许多选)--多条数据操作
                case "types":
                    {
                        T_Type.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                        break;
                    }
                #endregion
                #region 推荐
                // actionArg is a comma list of category ids. Each non-empty entry recommends every
                // selected id under that category, tagged with the F_Type module mark.
                case "recommend":
                    {
                        string[] categoryRefIdArr = actionArg.DefaultIsNullOrEmpty("").Split(new Char[] { ',' });
                        for (int i = 0; i < categoryRefIdArr.Length; i++)
                        {
                            string categoryRefId = categoryRefIdArr[i];
                            if (!string.IsNullOrEmpty(categoryRefId))
                            {
                                T_Recommend.Recommend(ids, ModuleMarkName.F_Type.ToString(), categoryRefId.DefaultIsNullOrEmpty(0));
                            }
                        }
                        break;
                    }
                    #endregion
            }
            returnInfoFlag = "true";
            ajaxReturn.Add(returnInfoFlag);
            return Json(ajaxReturn, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 重设整颗树

        /// <summary>
        /// Rebuilds the whole type tree through T_Type.ReSetTree and replies ["true"], or ["false"]
        /// if it throws; the exception message is not sent back.
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize(powerString: "ReSetTree", isAjax: true)]
        public ActionResult Action_ReSetTree()
        {
            List<string> ajaxReturn = new List<string>();
            try
            {
                T_Type.ReSetTree();
                ajaxReturn.Add("true");
            }
            catch (Exception e)
            {
                ajaxReturn.Add("false");
            }
            return Json(ajaxReturn, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
