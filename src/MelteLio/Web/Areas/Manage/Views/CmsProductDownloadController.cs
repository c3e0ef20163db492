/*
 * Serves the admin pages for product download records: a list page, a JSON endpoint that either
 * renders the paged list as an HTML table or streams an Excel export, a read-only view, an
 * add/edit form with its save action, a delete action and a batch action. List_Data builds a
 * T_CmsProductDownloadParams filter from the user's permission entries and the search inputs and
 * hands it to T_CmsProductDownload.GetPager. It then either passes the rows to List_Excel or
 * renders them into table markup. ListHead and ListHeadEn are shared by the HTML table and the
 * Excel sheet, and they decide which columns appear. Edit shows the form, and Action_Edit_Add
 * saves it according to a posted Action of Add or Edit; View and the edit path both refuse a
 * record whose stored Guid differs from the one sent.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;


using GemBox.ExcelLite;
using System.Drawing;
using MelteLio.Common.Enums;
using MelteLio.Common.Model;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// CmsProductDownload
    /// </summary>
    public class CmsProductDownloadController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix of the downloaded Excel file name; List_Excel appends a timestamp and .xls to it.
        /// </summary>
        public const string sign = "CmsProductDownload_";
        /// <summary>
        /// Column labels split on '#'. Each position pairs with the same position in ListHeadEn,
        /// and the list and export code tests for a label with IndexOf before emitting its column,
        /// so both strings must keep the same order and count.
        /// </summary>
        public string ListHead = "序号#标题#是否展示#封面图#状态#排序#更新日期#更新人";
        /// <summary>
        /// Field names passed alongside ListHead to PageUtils.TableHeader; the Nth name belongs to
        /// the Nth label.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_IsView#F_Logo#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId";

        #region 初始化
        /// <summary>
        /// T_Type表对应content表的F_Id
        /// </summary>
        public CmsProductDownloadController()
        {
            // Stored in baseTypeId, which List puts into ViewData["TypeId"] and List_Data
            // substitutes into each edit link as AllTypeId.
            baseTypeId = 11914;
        }
        #endregion

        #region List
        /// <summary>
        /// List
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsProductDownload_List", "", false)]
        public ActionResult List()
        {
            // Fills ViewData with the action buttons, the user's permission string, the search and
            // date-search dropdown items and the mark-status options; no rows are loaded here,
            // since the view fetches them from List_Data.
            ViewData["actions"] = GetActions("CmsProductDownload", "[产品下载]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strCommonId"></param>
        /// <param name="strMarkStatus">状态</param>
        /// <param name="strSearchType">搜索分类=Name等于指定版块的查询，Search模糊查询,Id=指定ID查询</param>
        /// <param name="strSearchDateType">查询时间分类，AddTime=添加时间，UpdateDate=修改时间</param>
        /// <param name="strDateBegin">开始时间</param>
        /// <param name="strDateEnd">结束时间</param>
        /// <param name="isData">是否查询数据库</param>
        /// <param name="isAll">是否全部数据，针对导出按钮，当“isData的值为假”且“isAll的值为真”时导出全部</param>
        /// <param name="strCmsProductId"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsProductDownload_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder
            , int pageSize, int currentPage, string TypeId, string strName
            , string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strCmsProductId)
        {
            // Both flags arrive as strings and default to "true", so a request without them
            // renders the table. Only an isData of exactly "false" produces an Excel export, and
            // isAll then chooses between all rows and the current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_CmsProductDownloadParams strParams = new T_CmsProductDownloadParams();
            // The comma-separated action names returned here decide the data scope; an empty
            // string means the user has no rights in this section and gets F_NoneData.
            string userFunctionActionString = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 504);
            if (userFunctionActionString.ToLower().Trim() != "")
            {
                int actionCount = 0;
                bool personalIsShow = false;
                // CmsProductDownload_AllData wins in either order. If it comes first,
                // personalIsShow makes a later _Personal entry be skipped; if _Personal comes
                // first, the later AllData entry resets F_PersonalData to false. For example,
                // "CmsProductDownload_Personal,CmsProductDownload_AllData" ends with F_AllData
                // true and F_PersonalData false.
                foreach (string userActionString in userFunctionActionString.Split(','))
                {
                    switch (userActionString)
                    {
                        case "CmsProductDownload_AllData":
                            actionCount++;
                            strParams.F_AllData = true;
                            strParams.F_PersonalData = false;
                            personalIsShow = true;
                            break;
                        case "CmsProductDownload_Personal":
                            if (!personalIsShow)
                            {
                                //限制在自己添加的范围内
                                actionCount++;
                                strParams.F_PersonalData = true;
                                strParams.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // Entries that match neither case leave actionCount at 0, so a user holding only
                // unrelated actions also sees no data.
                if (actionCount == 0)
                {
                    strParams.F_NoneData = true;
                }
            }
            else
            {
                //没有此版块的相关权限，限制为观看自己的数据
                strParams.F_NoneData = true;
            }
            // TypeId must be a numeric string; a missing or non-numeric value makes int.Parse
            // throw before any query runs.
            strParams.F_TypeId = int.Parse(TypeId);
            strParams.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            strParams.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            strParams.F_CmsProductId = StringExpand.DefaultIsNullOrEmpty(strCmsProductId, 0);
            // The single search box value strName goes to one field, chosen by the search type
            // case-insensitively. "id" turns it into an int with 0 as the default, and an unknown
            // or empty type applies no text filter at all.
            switch (strParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    strParams.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    strParams.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    strParams.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    strParams.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            //查询时间
            switch (strParams.F_SearchDateType.Trim().ToLower())
            {
                // Both date types share one branch, so only F_SearchDateType tells the query which
                // column to filter. Each bound is parsed only when given, and an unparseable date
                // makes DateTime.Parse throw.
                case "addtime":
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        strParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        strParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            // When both bounds are set, the range must span at least one whole day. TimeSpan.Days
            // truncates, so an end 23 hours after the begin gives Days 0 and is rejected just like
            // an end before the begin.
            if (strParams.F_DateBegin != null && strParams.F_DateEnd != null && (Convert.ToDateTime(strParams.F_DateEnd) - Convert.ToDateTime(strParams.F_DateBegin)).Days <= 0)
            {
                errorInfo("结束日期必须大于开始日期");
                return null;
            }
            // An empty or non-numeric status falls back to -100 instead of failing the request.
            try
            {
                strParams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                strParams.F_MarkStatus = -100;
            }

            // Export-all removes paging by asking GetPager for int.MaxValue rows on the requested
            // page.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            // Any strWhere sent by the client is discarded; filtering comes only from strParams,
            // and the order string is passed through SafeOrder first.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsProductDownloadPager pager = T_CmsProductDownload.GetPager(strParams, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsProductDownload> models = pager.Data;
            if (isData == "false")
            {
                int checkAction;
                // checkAction returns a bool; converted to int, 0 means the export permission was
                // refused, and the action then returns null without a file.
                if (isAll.ToLower() == "true") checkAction = Convert.ToInt32(this.checkAction("CmsProductDownload_ExportAll", "导出全部"));
                else checkAction = Convert.ToInt32(this.checkAction("CmsProductDownload_ExportPage", "导出当前页"));
                if (checkAction == 0) return null;
                return List_Excel(models);
            }
            string TableInfo = "";
            bool newUserAction = false;
            string actionArray = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The action string is searched for the name wrapped in commas, so a match needs a
            // comma on each side. A user holding neither _List nor _DeleteMore gets newUserAction
            // true, which omits the checkbox cell in each row and is also passed to TableHeader.
            if (actionArray.IndexOf("," + "CmsProductDownload_List".ToLower() + ",") < 0 && actionArray.IndexOf("," + "CmsProductDownload_DeleteMore".ToLower() + ",") < 0)
                newUserAction = true;
            string head = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), newUserAction);
            TableInfo += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + head + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                TableInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The checkbox carries the record id as its value and the HTML-encoded name in alt
                // for the page's multi-select actions.
                if (!newUserAction) TableInfo += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                // Each cell is emitted only while its label is still in ListHead, which keeps body
                // cells aligned with the header built from the same string. Names and user names
                // are HTML-encoded before insertion.
                if (ListHead.IndexOf("序号") >= 0) TableInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                if (ListHead.IndexOf("标题") >= 0) TableInfo += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                // F_IsView is compared through its lowercase string form, so only a true value
                // shows the tick icon; anything else shows the cross.
                if (ListHead.IndexOf("是否展示") >= 0) TableInfo += "<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsView.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                if (ListHead.IndexOf("封面图") >= 0) TableInfo += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                if (ListHead.IndexOf("状态") >= 0) TableInfo += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                if (ListHead.IndexOf("排序") >= 0) TableInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                if (ListHead.IndexOf("更新日期") >= 0) TableInfo += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                if (ListHead.IndexOf("更新人") >= 0) TableInfo += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                string operateAreaDel = "";
                string operateAreaEdit = "";
                string operateAreaView = "";
                // Each of the three buttons is added only if the user's action string contains
                // that exact action name between commas; a missing permission leaves its block
                // empty.
                string UserAction = GetUserAcitonString().ToLower();
                if (UserAction.IndexOf("," + ("CmsProductDownload_Edit").ToLower() + ",") >= 0)
                    operateAreaEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsProductDownload/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsProductDownload_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                if (UserAction.IndexOf("," + ("CmsProductDownload_View").ToLower() + ",") >= 0)
                    operateAreaView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsProductDownload/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsProductDownload_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                if (UserAction.IndexOf("," + ("CmsProductDownload_Delete").ToLower() + ",") >= 0)
                    operateAreaDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                // Two formatting passes build the operate cell. This first pass only joins the
                // three button blocks; their own {n} placeholders survive because they sit inside
                // the arguments, not in the format string.
                string DataOperate1 = string.Format(@"
{0}
{1}
{2}
", operateAreaDel, operateAreaEdit, operateAreaView);
                // The second pass fills the button placeholders: {0} id, {1} type id, {2} a double
                // quote, {3} and {4} literal braces, {5} encoded name, {6} Guid, {7} baseTypeId.
                // Literal braces in the text would be read as format items, so they are passed as
                // arguments; param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                DataOperate1 = string.Format(DataOperate1, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                TableInfo += WebAction.GetTableTdInfo(DataOperate1, "", "", "", 160);
                TableInfo += "</tr>";
            }
            TableInfo += "</tbody></table>";
            // The pager footer uses the row count, current page and timing reported by GetPager,
            // not the number of rows rendered.
            TableInfo += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> returnInfo = new List<string>();
            returnInfo.Add(TableInfo);
            // The markup is returned as the single element of a JSON array.
            return Json(returnInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Excel
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CmsProductDownload> models)
        {
            IList<string> item_Head = new List<string>();
            // Header labels come from ListHead in order, so header column i holds the i-th label.
            for (int j1 = 0; j1 < ListHead.Split('#').Length; j1++) item_Head.Add(ListHead.Split('#')[j1]);
            // The download name shown to the user is separate from the temp path on disk; the temp
            // name is a new Guid, so each export gets its own file.
            string filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            var workbook = new ExcelFile();
            var stats = workbook.Worksheets.Add("Sheet1");
            var item_HeadCount = item_Head.Count;
            var item_Count = models.Count;

            // Row 0 holds the header, so data row j is written at sheet row j + m; the first model
            // lands in row 1.
            int m = 1;

            // Every header column gets centred alignment, a fixed width, and white text on a gray
            // fill; the row 0 settings repeat for each column with the same values.
            if (item_Head != null && item_Head.Count > 0)
            {
                for (var i = 0; i < item_Head.Count; i++)
                {
                    stats.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;//设置单行水平居中
                    stats.Columns[i].Width = 6000;
                    stats.Rows[0].Height = 360;
                    stats.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                    stats.Cells[0, i].Value = item_Head[i];
                    stats.Cells[0, i].Style.Font.Size = 210;
                    stats.Cells[0, i].Style.Font.Color = Color.White;
                    stats.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            // Cells use fixed column indexes 0 to 7 that follow the current order of ListHead. The
            // IndexOf checks only skip a cell, so removing or reordering a label would shift the
            // header row without moving these cells.
            for (var j = 0; j < models.Count; j++)
            {
                stats.Rows[j + m].Height = 360;
                stats.Rows[j + m].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0) stats.Cells[j + m, 0].Value = models[j].F_Id.ToString();
                if (ListHead.IndexOf("标题") >= 0) stats.Cells[j + m, 1].Value = models[j].F_Name == null ? "" : models[j].F_Name.ToString();
                if (ListHead.IndexOf("是否展示") >= 0) stats.Cells[j + m, 2].Value = models[j].F_IsView.ToString().ToLower() == "true" ? "是" : "否";
                if (ListHead.IndexOf("封面图") >= 0) stats.Cells[j + m, 3].Value = models[j].F_Logo == null ? "" : models[j].F_Logo.ToString();
                // Status is written as its raw number, while the HTML table shows the text from
                // _MarkStatusInfo; likewise, the last column holds F_UpdateUserId rather than the
                // updater's name.
                if (ListHead.IndexOf("状态") >= 0) stats.Cells[j + m, 4].Value = models[j].F_MarkStatus.ToString();
                if (ListHead.IndexOf("排序") >= 0) stats.Cells[j + m, 5].Value = models[j].F_SortOrder.ToString();
                if (ListHead.IndexOf("更新日期") >= 0) stats.Cells[j + m, 6].Value = models[j].F_UpdateDate.ToString();
                if (ListHead.IndexOf("更新人") >= 0) stats.Cells[j + m, 7].Value = models[j].F_UpdateUserId.ToString();
            }

            // The workbook is saved to the temp file, read back into memory and deleted before the
            // response is built, so the file does not stay on disk after the export.
            workbook.SaveXls(path);
            byte[] fileData = System.IO.File.ReadAllBytes(path);
            System.IO.File.Delete(path);
            return File(fileData, "application/ms-excel", filename);
        }

        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsProductDownload_View", "", false)]
        public ActionResult View(int id)
        {
            // Viewing needs the record's Guid in the query string as well as its id; a missing
            // Guid, or one that differs from the stored F_Guid, returns a JSON error instead of
            // the page.
            if (Request.QueryString["Guid"] == null)
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            T_CmsProductDownload model = new T_CmsProductDownload();
            model = T_CmsProductDownload.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            ViewData.Model = model;
            return View();
        }
        #endregion

        #region Edit_Add
        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // One action serves both modes. A non-empty F_Id query value selects edit, which needs
            // the Edit permission and loads the record; otherwise the Add permission is checked
            // and a blank model is prepared.
            T_CmsProductDownload model = new T_CmsProductDownload();
            //类型下拉
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();
            //编辑
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                //检测编辑权限
                if (!checkAction("CmsProductDownload_Edit", "编辑")) return null;
                model = T_CmsProductDownload.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                //检测添加权限权限
                if (!checkAction("CmsProductDownload_Add", "添加")) return null;

                // When F_TypeId is given, F_CmsProductId must also be present and numeric, because
                // both are parsed unconditionally here; the type record is loaded for the form.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.F_CmsProductId = int.Parse(Request.QueryString["F_CmsProductId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }

                // New records start with both dates set to now; Action_Edit_Add sets them again
                // when saving.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 添加和编辑
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
            // The posted Action decides the flow: "Edit" starts from the stored record, and
            // anything else starts from a new model.
            if (Request.Form["Action"] == null)
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            T_CmsProductDownload model = new T_CmsProductDownload();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsProductDownload.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Every numeric and boolean field is parsed without a fallback, so the form must post
            // all of them, F_Id included even when adding. An empty value becomes "", int.Parse or
            // bool.Parse then throws, and the catch turns that into a format error message.
            try
            {
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_CmsProductId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsProductId"], ""));
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_Url = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Url"], "");
                model.F_IsView = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsView"], ""));
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                //获取markname
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                // Permission checks sit inside the try after parsing, so a malformed form reports
                // a format error before any permission refusal. Add sets both user ids from
                // Session["UserId"] and gives the record a fresh Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    //检测添加权限
                    if (!checkAction("CmsProductDownload_Add", "添加")) return null;

                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //检测编辑权限
                    if (!checkAction("CmsProductDownload_Edit", "编辑")) return null;

                    // Edit proceeds only if the posted F_Guid equals the stored one, compared as
                    // strings, so a posted F_Id must come with its record's Guid.
                    string Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != Guid)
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

            //添加
            if (Request.Form["Action"].ToString() == "Add")
            {
                // Names must be unique: Add checks the name alone, while Edit passes its own F_Id
                // along with the name. On success, the response forwards to the edit page of the
                // saved record.
                if (T_CmsProductDownload.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        return Json(
                            ReturnInfo.successForward("添加成功", "/Manage/CmsProductDownload/Edit?Action=Edit&F_TypeId=CmsProductDownload_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString())
                            );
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
            //编辑
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_CmsProductDownload.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update();
                    return Json(
                        ReturnInfo.successForward("更新成功", "/Manage/CmsProductDownload/Edit?Action=Edit&F_TypeId=CmsProductDownload_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString())
                        );
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }

            // Reached only when Action is neither Add nor Edit; such a request passes the add
            // branch above but is never saved.
            return View();
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> returnInfo = new List<string>();
            string result = "false";
            // Checked before the ids are touched; a refusal returns ["codeError"] instead of
            // ["true"] or ["false"].
            if (!ControllerHelp.checkPermission(10001))
            {
                returnInfo.Add("codeError");
                return Json(returnInfo, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma from the client is removed so it does not produce an empty last id:
            // "5,7," becomes "5,7".
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idsList = ids.Split(',');
                // Two or more ids need CmsProductDownload_DeleteMore; a single id passes with
                // either _DeleteMore or _Delete.
                if (idsList.Length > 1)
                {
                    //检测多选删除权限
                    if (!checkAction("CmsProductDownload_DeleteMore", "多选删除")) return null;
                }
                else
                {
                    //检测权限
                    if (!checkActionMore("CmsProductDownload_DeleteMore,CmsProductDownload_Delete,", "多选删除")) return null;
                }
                for (int i = 0; i < idsList.Length; i++)
                {
                    T_CmsProductDownload model = T_CmsProductDownload.FindByF_Id(int.Parse(idsList[i]));
                    // Deleting takes two steps. A record whose status is not -1 is only set to -1
                    // and updated, while one already at -1 is removed with Delete, so deleting the
                    // same id twice removes it.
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
                // Any exception, such as a non-numeric id, stops the loop, and the response
                // becomes ["false"].
                result = "true";
            }
            catch
            {
                result = "false";
            }
            returnInfo.Add(result);
            return Json(returnInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region BatchAction
        /// <summary>
        /// 批量处理
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsProductDownload_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> returnInfo = new List<string>();
            string result = "false";
            // Ids are normalised by ReFormatIds; if nothing remains, the call reports success
            // without changing anything.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                returnInfo.Add(result);
                return Json(returnInfo, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an int with 0 as the default for the status and type actions;
            // "types" and "recommend" use the raw string instead.
            int iActionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsProductDownload.Change_MarkStatus(ids, iActionArg);
                    break;
                case "type":
                    // A type change to 0 is ignored, so a missing or non-numeric argument leaves
                    // the type unchanged.
                    if (iActionArg != 0)
                    {
                        T_CmsProductDownload.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    break;
                case "types":
                    T_CmsProductDownload.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend"://推荐
                    // actionArg is a comma-separated list of target ids. Empty entries are
                    // skipped, and all selected records are recommended to each remaining target.
                    string[] recommendTargetIds = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < recommendTargetIds.Length; i++)
                    {
                        string targetIds = recommendTargetIds[i];
                        if (string.IsNullOrEmpty(targetIds)) continue;
                        //全部进行推荐
                        T_Recommend.Recommend(ids,
                            ModuleMarkName.T_CmsProductDownload.ToString(),
                            StringExpand.DefaultIsNullOrEmpty(targetIds, 0));
                    }
                    break;
            }
            // An unknown actionName changes nothing but still returns ["true"].
            result = "true";
            returnInfo.Add(result);
            return Json(returnInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
