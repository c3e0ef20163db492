/*
 * Admin back-office handling for news items: List renders the page shell, and List_Data turns the
 * user's view permissions and search fields into a T_CmsNewsParams, pages through T_CmsNews, then
 * either passes the page to List_Excel or returns an HTML table whose row buttons depend on the
 * user's action permissions. View and Edit render a record, Action_Edit_Add reads the posted form
 * and adds or updates according to its Action field, Delete hides a record before removing it, and
 * BatchAction changes status, type or recommendations for many ids. Permissions come from
 * AdminAuthorize attributes plus checkAction calls inside the methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using System.Text;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Enums;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    ///     名称：资讯管理
    ///     contrller方法列表
    ///     List                资讯列表页面
    ///     List_Data           资讯列表页面 数据
    ///     List_Excel          资讯列表页面 excel表格「public」
    ///     View                查看某一资讯详情页
    ///     Edit                资讯编辑页
    ///     Action_Edit_Add     添加/更新资讯
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class CmsNewsController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix of the exported Excel file name built in List_Excel, so a file is named CmsNews_
        /// followed by the timestamp and .xls.
        /// </summary>
        public const string sign = "CmsNews_";
        /// <summary>
        /// Column titles separated by '#', 13 entries. ListHeadEn must list the same columns in the
        /// same order, because PageUtils.TableHeader receives both split arrays, List_Data appends
        /// cells in this order and List_Excel writes them to fixed indices 0 to 12.
        /// </summary>
        public string ListHead = "ID#分类#标题#LOGO#图片新闻#状态#排序#浏览#留言#点赞#差评#更新日期#更新人";
        /// <summary>
        /// Field names for the header columns, position for position with ListHead.
        /// </summary>
        public string ListHeadEn = "F_Id#F_TypeId#F_Name#F_Logo#F_IsImg#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";
        public CmsNewsController()
        {
            // Sets the inherited baseTypeId; List passes it to the view as TypeId and every row's
            // edit link in List_Data carries it as AllTypeId.
            baseTypeId = 10172;
        }
        #region Page
        /// <summary>
        /// Page shell only: fills dropdown sources and the user's permission string into ViewData,
        /// while the table itself is loaded afterwards from List_Data.
        /// </summary>
        [AdminAuthorize("CmsNews_List", "", false)]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("CmsNews", "[资讯]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }
        /// <summary>
        /// Serves both the table HTML (isData "true") and the Excel export (isData "false"). Both
        /// flags default to "true" when empty, so a plain call returns the table for one page.
        /// </summary>
        [AdminAuthorize("CmsNews_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId,string strMarkStatus,string strSearchType,string strSearchDateType,string strDateBegin,string strDateEnd,string isData,string isAll)
        {
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            // Page size is passed through PageUtils.PageSizeCookie before use; the export-all case
            // overrides it further down.
            pageSize=PageUtils.PageSizeCookie(pageSize);
            #region 相关参数
            T_CmsNewsParams getParams = new T_CmsNewsParams();
            // Data scope comes from the user's view-action string (requested with 400). The loop
            // maps its comma-separated entries to AllData or Personal, and when neither appears
            // the params get F_NoneData.
            string getActionStr = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 400);
            if (getActionStr.ToLower().Trim() != "")
            {
                int getResultNum = 0;
                bool getPassAllData = false;
                foreach (var item in getActionStr.Split(','))
                {
                    switch (item)
                    {
                        // AllData wins over Personal whatever their order: it clears
                        // F_PersonalData if Personal came first, and sets getPassAllData so a
                        // later Personal entry is skipped.
                        case "CmsNews_AllData":
                            getResultNum++;
                            getParams.F_AllData = true;
                            getParams.F_PersonalData = false;
                            getPassAllData = true;
                            break;
                        case "CmsNews_Personal":
                            if (getPassAllData == false)
                            {
                                getResultNum++;
                                getParams.F_PersonalData = true;
                                getParams.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Entries present but none recognised, for example only "CmsNews_View", leave the
                // count at 0, so F_NoneData is set just as for an empty string.
                if (getResultNum == 0)
                {
                    getParams.F_NoneData = true;
                }
            }
            else
            {
                getParams.F_NoneData = true;
            }

            // TypeId must be an integer string; int.Parse throws on null, empty or non-numeric
            // input here.
            getParams.F_TypeId = int.Parse(TypeId);
            getParams.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            getParams.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");

            // The single text box strName is read according to the chosen search type: as name,
            // mark name, numeric id (0 when empty) or guid. Any other search type ignores strName.
            switch (getParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    getParams.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    getParams.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    getParams.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    getParams.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }
            // Both date types fill the same F_DateBegin/F_DateEnd pair, and the chosen type itself
            // travels in F_SearchDateType. An empty date string leaves that bound unset; a
            // non-date string makes DateTime.Parse throw.
            switch (getParams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        getParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        getParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        getParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        getParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            //限制起始时间和结束时间日期间隔
            if (getParams.F_DateBegin != null)
            {
                if (getParams.F_DateEnd != null)
                {
                    // The whole-day span between end and begin must be at least 1: bounds on the
                    // same day give 0 and are rejected, an end 36 hours after the begin gives 1
                    // and passes. errorInfo reports the message and null is returned.
                    if ((Convert.ToDateTime(getParams.F_DateEnd) - Convert.ToDateTime(getParams.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                // A missing or non-numeric status falls back to -100, which is what GetPager then
                // receives.
                getParams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                getParams.F_MarkStatus = -100;
            }

            //导出当前页面，或者导出全部
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            // Any client strWhere is discarded, so filtering comes only from getParams; the order
            // text goes through SafeOrder before reaching GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var cmsnewsPage = T_CmsNews.GetPager(getParams, strWhere, strOrder, currentPage, pageSize);

            var models = cmsnewsPage.Data;
            #endregion

            // Export branch: the rows were already fetched above, then ExportAll or ExportPage
            // permission is checked before the file is built, and a failed check returns null.
            if (isData == "false")//导出excel
            {
                #region 导出excel
                if (isAll.ToLower() == "true")//导出全部
                {
                    if (!checkAction("CmsNews_ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!checkAction("CmsNews_ExportPage", "导出当前页")) { return null; }
                }
                return List_Excel(models);
                #endregion
            }
            else
            {
                #region 根据权限输出Html
                StringBuilder getStr = new StringBuilder();

                bool operate = false;

                #region 相关权限控制
                // operate ends true only when the lowercased action string contains neither
                // ",cmsnews_list," nor ",cmsnews_deletemore,". While it is false each row gets a
                // leading checkbox, and TableHeader receives the same flag for the header.
                string actionString = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
                if (actionString.IndexOf(",CmsNews_List,".ToLower()) < 0 && actionString.IndexOf(",CmsNews_DeleteMore,".ToLower()) < 0)
                {
                    operate = true;
                }

                #endregion

                #region Table字段设置
                string getTableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), operate);;

                #endregion

                getStr.Append("<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">");
                getStr.Append(getTableHeader);
                getStr.Append("<tbody>");

                #region 循环列表内容
                // Cells are appended in ListHead order, each guarded by looking up its column
                // title in ListHead. Titles are HTML-encoded before entering the markup, and a
                // missing type or updater gives an empty cell.
                for (int i = 0; i < models.Count; i++)
                {

                    getStr.Append("<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>");
                    if (!operate)
                    {
                        // The checkbox value carries the record id and its alt the encoded title.
                        getStr.Append("<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString())));
                    }
                    if (ListHead.IndexOf("ID") >= 0) { getStr.Append(WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80)); }
                    if (ListHead.IndexOf("分类") >= 0) { if (models[i].T_Type == null) { getStr.Append(WebAction.GetTableTdInfo("", "", "", "", 80)); } else { getStr.Append(WebAction.GetTableTdInfo(models[i].T_Type.F_Name.DefaultIsNullOrEmpty(""), "", "", "", 80)); } }
                    if (ListHead.IndexOf("标题") >= 0) { getStr.Append(WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold", -1)); }
                    if (ListHead.IndexOf("LOGO") >= 0) { getStr.Append(WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80)); }
                    // The picture-news flag is shown as a tick or cross icon rather than as text.
                    if (ListHead.IndexOf("图片新闻") >= 0) { getStr.Append("<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsImg.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />")); }
                    if (ListHead.IndexOf("状态") >= 0) { getStr.Append(WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1)); }
                    if (ListHead.IndexOf("排序") >= 0) { getStr.Append(WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "", "", 80)); }
                    if (ListHead.IndexOf("浏览") >= 0) { getStr.Append(WebAction.GetTableTdInfo(models[i].F_ViewNum.DefaultIsNullOrEmpty(""), "", "", "", 80)); }
                    if (ListHead.IndexOf("留言") >= 0) { getStr.Append(WebAction.GetTableTdInfo(models[i].F_GuestBookNum.DefaultIsNullOrEmpty(""), "", "", "", 80)); }
                    if (ListHead.IndexOf("点赞") >= 0) { getStr.Append(WebAction.GetTableTdInfo(models[i].F_GoodNum.DefaultIsNullOrEmpty(""), "", "", "", 80)); }
                    if (ListHead.IndexOf("差评") >= 0) { getStr.Append(WebAction.GetTableTdInfo(models[i].F_BadNum.DefaultIsNullOrEmpty(""), "", "", "", 80)); }
                    if (ListHead.IndexOf("更新日期") >= 0) { getStr.Append(WebAction.GetTableTdInfo((models[i].F_UpdateDate).ToString("yyyy-MM-dd hh:mm:ss"), "", "", "", 160)); }
                    if (ListHead.IndexOf("更新人") >= 0) { getStr.Append(WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty(""), "", "", "", -1)); }

                    #region 生成相关操作
                    string operateBtn_Dels = "";
                    string operateBtn_Edits = "";
                    string operateBtn_Views = "";
                    // Action names are matched with surrounding commas on the lowercased string,
                    // so ",cmsnews_edit," does not also match a longer name that merely starts
                    // with CmsNews_Edit.
                    string actionString2 = GetUserAcitonString().ToLower();
                    if (actionString2.IndexOf(",CmsNews_Edit,".ToLower()) >= 0)
                    {
                        // Templates hold placeholders filled in two passes below: {0} id, {1} type
                        // id, {2} a double quote, {3} and {4} literal braces, {5} encoded title,
                        // {6} guid, {7} baseTypeId.
                        operateBtn_Edits = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsNews/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsNews_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                    }
                    if (actionString2.IndexOf(",CmsNews_View,".ToLower()) >= 0)
                    {
                        operateBtn_Views = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsNews/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsNews_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                    }
                    if (actionString2.IndexOf(",CmsNews_Delete,".ToLower()) >= 0)
                    {
                        operateBtn_Dels = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                    }

                    // First pass only joins the three templates; their own placeholders arrive as
                    // argument text and so come through unchanged. Buttons the user lacks are
                    // empty strings.
                    string operateBtns = string.Format(
@"
{0}
{1}
{2}
", operateBtn_Dels, operateBtn_Edits, operateBtn_Views);

                    // Second pass fills the placeholders. Braces and quotes are passed as
                    // arguments because literal ones would be read as format items:
                    // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                    operateBtns = string.Format(operateBtns, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(),baseTypeId.ToString());

                    getStr.Append(WebAction.GetTableTdInfo(operateBtns, "", "", "", 160));
                    #endregion
                    getStr.Append("</tr>");
                }
                #endregion

                getStr.Append("</tbody></table>");

                #region 分页
                // The pager uses the effective page size together with the row count, current page
                // and timing returned by GetPager.
                getStr.Append(PageUtils.TablePager(pageSize, cmsnewsPage.rowCount, cmsnewsPage.currentPage, cmsnewsPage.timeUse));
                #endregion
                // The reply is a JSON array with a single element holding the complete table and
                // pager HTML.
                List<string> items = new List<string>();
                items.Add(getStr.ToString());
                return Json(items);
                #endregion
            }
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CmsNews> models)
        {
            // Writes one header row from ListHead and one row per model beneath it into an .xls
            // saved under /upload/, then returns that file for download.
            IList<string> headList = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                headList.Add(ListHead.Split('#')[i]);
            }

            // The name is sign plus a yyyyMMddhhmmss timestamp, i.e. CmsNews_ followed by 14
            // digits and .xls.
            string fileName = sign + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string filePath = Server.MapPath("/upload/") + fileName;

            #region GemBox.ExcelLite 导出

            GemBox.ExcelLite.ExcelFile ef = new GemBox.ExcelLite.ExcelFile();
            GemBox.ExcelLite.ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");

            // Data rows start at index 1 because row 0 holds the headers.
            int rowIndex = 1;

            if (headList != null && headList.Count > 0)
            {
                for (int i = 0; i < headList.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = headList[i];
                    ws.Cells[0, i].Style.Font.Size = 210;
                    ws.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            // Column indices are fixed and match ListHead order. Unlike the HTML table, status is
            // written as its number, the updater as the user id and the picture flag as 是/否; a
            // null type, title or logo becomes an empty string.
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[i + rowIndex].Height = 360;
                ws.Rows[i + rowIndex].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("ID") >= 0) { ws.Cells[i + rowIndex, 0].Value = models[i].F_Id.ToString(); }
                if (ListHead.IndexOf("分类") >= 0) { ws.Cells[i + rowIndex, 1].Value = models[i].T_Type == null ? "" : models[i].T_Type.F_Name.ToString(); }
                if (ListHead.IndexOf("标题") >= 0) { ws.Cells[i + rowIndex, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString(); }
                if (ListHead.IndexOf("LOGO") >= 0) { ws.Cells[i + rowIndex, 3].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString(); }
                if (ListHead.IndexOf("图片新闻") >= 0) { ws.Cells[i + rowIndex, 4].Value = models[i].F_IsImg.ToString().ToLower() == "true" ? "是" : "否"; }
                if (ListHead.IndexOf("状态") >= 0) { ws.Cells[i + rowIndex, 5].Value = models[i].F_MarkStatus.ToString(); }
                if (ListHead.IndexOf("排序") >= 0) { ws.Cells[i + rowIndex, 6].Value = models[i].F_SortOrder.ToString(); }
                if (ListHead.IndexOf("浏览") >= 0) { ws.Cells[i + rowIndex, 7].Value = models[i].F_ViewNum.ToString(); }
                if (ListHead.IndexOf("留言") >= 0) { ws.Cells[i + rowIndex, 8].Value = models[i].F_GuestBookNum.ToString(); }
                if (ListHead.IndexOf("点赞") >= 0) { ws.Cells[i + rowIndex, 9].Value = models[i].F_GoodNum.ToString(); }
                if (ListHead.IndexOf("差评") >= 0) { ws.Cells[i + rowIndex, 10].Value = models[i].F_BadNum.ToString(); }
                if (ListHead.IndexOf("更新日期") >= 0) { ws.Cells[i + rowIndex, 11].Value = models[i].F_UpdateDate.ToString(); }
                if (ListHead.IndexOf("更新人") >= 0) { ws.Cells[i + rowIndex, 12].Value = models[i].F_UpdateUserId.ToString(); }
            }
            // The workbook is written to disk first; the response then sends the saved file with
            // the ms-excel content type under the same name.
            ef.SaveXls(filePath);
            var file = Server.MapPath("/upload/" + fileName);

            return File(file, "application/ms-excel", fileName);

            #endregion
        }
        /// <summary>
        /// Needs both the id from the route and a Guid query value equal to the record's F_Guid; a
        /// missing or different Guid returns a JSON failure instead of the page.
        /// </summary>
        [AdminAuthorize("CmsNews_View", "", false)]
        public ActionResult View(int id)
        {
            if(Request.QueryString["Guid"]==null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"));
            }
            T_CmsNews cmsnews = new T_CmsNews();
            cmsnews = T_CmsNews.FindByF_Id(id);
            if (cmsnews.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"));
            }
            ViewData.Model = cmsnews;
            return View();
        }
        /// <summary>
        /// One form for add and edit: a non-empty F_Id query value loads that record and requires
        /// Edit permission, otherwise a new record is prefilled and Add permission is required.
        /// </summary>
        public ActionResult Edit()//修改/添加
        {
            T_CmsNews cmsnews = new T_CmsNews();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")//修改
            {
                if (!checkAction("CmsNews_Edit", "编辑")) { return null; }
                cmsnews = T_CmsNews.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else//添加
            {
                if (!checkAction("CmsNews_Add", "添加")) { return null; }

                // A new record takes its type from F_TypeId when given, loads the matching T_Type
                // for display, and gets both dates set to now.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    cmsnews.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    cmsnews.T_Type = T_Type.FindByF_Id(cmsnews.F_TypeId);
                }
                cmsnews.F_AddDate = System.DateTime.Now;
                cmsnews.F_UpdateDate = System.DateTime.Now;
            }
            try
            {
                int getTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }

            ViewData.Model = cmsnews;
            return View();
        }
        #endregion

        #region submit

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action, so posted
        /// fields such as F_Info may carry HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
            // The posted Action field selects the path: "Edit" loads the stored record first,
            // "Add" starts from a new one, and any other value still has its fields read and Add
            // permission checked before ending at the final View().
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsNews cmsnews = new T_CmsNews();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Loading the stored record first keeps values the form does not send, such as
                // F_AddDate and F_AddUserId, when editing.
                cmsnews = T_CmsNews.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every int field goes through int.Parse, so an empty or non-numeric F_Id,
                // F_TypeId, F_MarkStatus, F_SortOrder or counter throws, and the catch below turns
                // that into the format-error reply. F_Id must parse on add as well.
                cmsnews.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                cmsnews.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                cmsnews.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                cmsnews.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                cmsnews.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                cmsnews.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                cmsnews.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                cmsnews.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                cmsnews.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                // Picture flag and count come from '|' separators in F_Imgs: "a.jpg|b.jpg" splits
                // into 2 parts, giving F_IsImg true and F_ImgsCount 1; "a.jpg" or "" gives 1 part,
                // false and 0.
                cmsnews.F_IsImg = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("").Split('|').Length > 1 ? true : false;
                cmsnews.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                cmsnews.F_ImgsCount = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("").Split('|').Length - 1;
                cmsnews.F_ImgsRGBList = Request.Form["F_ImgsRGBList"].DefaultIsNullOrEmpty("");
                cmsnews.F_ImgsHtmlColorList = Request.Form["F_ImgsHtmlColorList"].DefaultIsNullOrEmpty("");
                cmsnews.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                cmsnews.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                cmsnews.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                cmsnews.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                cmsnews.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                cmsnews.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                cmsnews.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                cmsnews.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                cmsnews.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                cmsnews.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                // Add path checks permission, stamps both dates and both user ids from
                // Session["UserId"], and gives the record a fresh Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsNews_Add", "添加")) { return null; }
                    cmsnews.F_AddDate = System.DateTime.Now;
                    cmsnews.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    cmsnews.F_UpdateDate = System.DateTime.Now;
                    cmsnews.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    cmsnews.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsNews_Edit", "编辑")) { return null; }
                    // Edit path requires the posted F_Guid to equal the stored one, so an id alone
                    // cannot overwrite a record; after that only the update date and user change.
                    var getGuid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (cmsnews.F_Guid.ToString() != getGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    cmsnews.F_UpdateDate = System.DateTime.Now;
                    cmsnews.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            // Titles must be unique: ConfirmName returning true means the name is taken. The edit
            // check also passes the record id.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_CmsNews.ConfirmName(cmsnews.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    // An exception from Save or Update comes back as a failure message carrying
                    // its text; on success the reply forwards to the edit page of the saved id.
                    T_CmsNews.Save(cmsnews);
                    if (cmsnews != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsNews/Edit?Action=Edit&F_TypeId=CmsNews_TypeId&F_Id=" + cmsnews.F_Id.ToString(), "Tag_List_Info_" + cmsnews.F_Id.ToString()));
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
                if (T_CmsNews.ConfirmName(cmsnews.F_Name, cmsnews.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_CmsNews.Update(cmsnews);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsNews/Edit?Action=Edit&F_TypeId=CmsNews_TypeId&F_Id=" + cmsnews.F_Id.ToString(), "Tag_List_Info_" + cmsnews.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }

            }
            else
            {
                return View();
            }
        }

        /// <summary>
        /// Two-stage delete: a record not yet marked -1 is only hidden by setting F_MarkStatus to
        /// -1 and updating it; deleting it again removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            System.Collections.Generic.List<string> itemData = new List<string>();
            string result = "false";
            // ControllerHelp.checkPermission(10001) gates the call first; failing it replies
            // ["codeError"].
            if (!ControllerHelp.checkPermission(10001)) { itemData.Add("codeError"); return Json(itemData); }

            // A trailing comma from the client list is dropped, so "5,7," becomes "5,7" and splits
            // into two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                var getidsArr = ids.Split(',');
                #region 权限验证
                // More than one id needs CmsNews_DeleteMore; a single id passes with either
                // CmsNews_DeleteMore or CmsNews_Delete.
                if (getidsArr.Length > 1)
                {
                    if (!checkAction("CmsNews_DeleteMore", "多选删除")) { return null; }
                }
                else
                {
                    if (!checkActionMore("CmsNews_DeleteMore,CmsNews_Delete,", "多选删除")) { return null; }
                }
                #endregion
                // Ids are handled in order. An unparsable id, or one FindByF_Id does not resolve,
                // throws and the catch replies ["false"], while ids handled before it keep their
                // change. An empty ids string splits into one empty entry and also ends in
                // ["false"].
                for (int i = 0; i < getidsArr.Length; i++)
                {
                    var getCmsNews = T_CmsNews.FindByF_Id(int.Parse(getidsArr[i]));
                    #region 先隐藏，然后再删除模式//MarkStatus=-1
                    if (getCmsNews.F_MarkStatus != -1)
                    {
                        getCmsNews.F_MarkStatus = -1;
                        getCmsNews.Update();
                    }
                    else
                    {
                        getCmsNews.Delete();
                    }
                    #endregion
                }
                result = "true";
            }
            catch
            {
                result = "false";
            }
            itemData.Add(result);

            return Json(itemData);
        }
        #endregion

        /// <summary>
        /// Applies one named change to a comma list of ids and replies ["true"]; unknown action
        /// names and empty id lists change nothing and still reply ["true"].
        /// </summary>
        [AdminAuthorize("CmsNews_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {

            #region 准备返回数据
            System.Collections.Generic.List<string> itemData = new List<string>();
            string result = "false";
            #endregion

            ids = ids.DefaultIsNullOrEmpty("");
            // StringHelper.ReFormatIds rewrites the id list before the emptiness check, so the
            // check sees its result.
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                itemData.Add(result);
                return Json(itemData);
            }
            // actionArg is read as an int for markstatus and type, falling back to 0 when empty.
            int getActionArg = actionArg.DefaultIsNullOrEmpty(0);

            switch (actionName)
            {
                case "markstatus":
                    T_CmsNews.Change_MarkStatus(ids, getActionArg);
                    break;
                case "type":

                    // A type id of 0 is skipped, so an empty or zero argument leaves the types
                    // unchanged.
                    if(getActionArg!=0)
                    {
                        T_CmsNews.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    }
                    break;
                case "types":

                    // types passes the raw argument string to Change_Types without parsing it.
                    T_CmsNews.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                case "recommend":
                    // recommend takes a comma list of recommendation ids and calls
                    // T_Recommend.Recommend once per non-empty entry with the CmsNews module name:
                    // "3,,5" gives two calls, with 3 and with 5.
                    var getActionArgArr = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < getActionArgArr.Length; i++)
                    {
                        var getThisItem = getActionArgArr[i];
                        if (!string.IsNullOrEmpty(getThisItem))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsNews.ToString(), getThisItem.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
                default:
                    break;
            }

            result = "true";
            itemData.Add(result);
            return Json(itemData);
        }
    }
}
