/*
 * Backs the admin screens for product item records: listing, export, add and edit, delete, and
 * Guid-checked viewing. List fills the filter dropdowns. List_Data turns query arguments and the
 * user's view permissions into a T_CmsProductItemParams and fetches one page through
 * T_CmsProductItem.GetPager. It then returns either an HTML table wrapped in a JSON array or,
 * through List_Excel, an .xls download. Edit prepares the form model and Action_Edit_Add parses
 * the posted form, checks name uniqueness and saves or updates. ListHead and ListHeadEn are read
 * by both the table and the export, so their '#'-separated entries must stay in the same order.
 */
using MelteLio.Common;
using MelteLio.Common.Enums;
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
using XCode;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 展示该类下文章内容
    /// </summary>
    public class CmsProductItemController : BaseCmsAdmin
    {
        #region-------------------参数或者初始化088-------

        /// <summary>
        /// 临时存储列表的字段，中文
        /// </summary>
        public string ListHead = "序号#名称#状态#排序#浏览数量#留言次数#点赞数量#差评数量#更新日期#更新人";

        /// <summary>
        /// 临时存储列表的字段，英文
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// Prefix joined to action names to build permission codes, e.g. sign + "Edit" gives
        /// "CmsProductItem_Edit". It must stay const because it is used inside attribute arguments
        /// and switch case labels.
        /// </summary>
        public const string sign = "CmsProductItem_"; //标识模块，方便操作
        #endregion
        #region-------------------列表089-----------

        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("CmsProductItem", "[Cms产品附件]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            List<SelectListItem> DroupInfo_SearchDataControl = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            // Removes the fourth entry of the search-type list before it reaches the view. The
            // shared list must have at least four items, or RemoveAt throws
            // ArgumentOutOfRangeException.
            DroupInfo_SearchDataControl.RemoveAt(3);
            ViewData["DroupInfo_SearchDataControl"] = DroupInfo_SearchDataControl;
            // The two GetItemList calls pass different boolean flags (false above, true here).
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            return View();
        }

        /// <summary>
        /// Returns null when the date range is rejected or an export permission is missing, a
        /// FileResult for exports, and otherwise a JSON array holding the table HTML. The incoming
        /// strWhere is ignored and overwritten later.
        /// </summary>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strMarkName, string strCmsProductId)
        {
            //1. 参数配置
            string iIsData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            string iIsAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The requested page size goes through PageUtils.PageSizeCookie before it is used, so
            // the value the caller sent may not be the one applied.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            //2. 数据查询
            T_CmsProductItemParams models = new T_CmsProductItemParams();

            #region-----------权限设置-----
            // Fetches the user's comma-separated action codes for view 458. Trim and ToLower are
            // used only for the emptiness test, so the case labels below compare against the codes
            // in their original case.
            string userAction = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 458);
            if (userAction.ToLower().Trim() != "")
            {
                int isNoData = 0;
                bool isAllData = false;
                string[] userActions = userAction.Split(',');
                foreach (var item in userActions)
                {
                    switch (item)
                    {
                        // AllData wins in either order. If Personal came first, this resets
                        // F_PersonalData to false, though F_PersonalUserId stays set. If AllData
                        // came first, the isAllData flag makes the Personal case skip.
                        case sign + "AllData":
                            isNoData++;
                            models.F_AllData = true;
                            models.F_PersonalData = false;
                            isAllData = true;
                            break;
                        case sign + "Personal":
                            if (!isAllData)
                            {
                                isNoData++;
                                models.F_PersonalData = true;
                                models.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // isNoData counts matched codes. If the user holds neither AllData nor Personal,
                // F_NoneData is set instead of leaving the query unrestricted.
                if (isNoData == 0)
                {
                    models.F_NoneData = true;
                }
            }
            else
            {
                models.F_NoneData = true;
            }
            #endregion 权限设置

            // TypeId is parsed without a fallback, so a missing or non-numeric value throws here
            // instead of returning an error response.
            models.F_TypeId = int.Parse(TypeId);
            models.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            models.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            models.F_CmsProductId = StringExpand.DefaultIsNullOrEmpty(strCmsProductId, 0);
            models.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strMarkName, "");

            #region------------检索类型设置----
            // strName is a single search box whose meaning depends on F_SearchType. "name" fills
            // F_Name, "id" fills F_Id (default 0 when empty), and "guid" fills F_Guid. Any other
            // type leaves strName unused.
            switch (models.F_SearchType.Trim().ToLower())
            {
                case "name":
                    models.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    models.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    models.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }

            #region-----------日期检索设置-----
            // Both date types fill the same F_DateBegin and F_DateEnd; only F_SearchDateType
            // records which kind was chosen. DateTime.Parse throws on a malformed date string.
            switch (models.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        models.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        models.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        models.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        models.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (models.F_DateBegin != null)
            {
                if (models.F_DateEnd != null)
                {
                    // Uses whole days of the span. A begin of 09:00 and an end of 18:00 on the
                    // same day give 9 hours, so Days is 0 and the range is rejected. The end must
                    // be at least 24 hours after the begin.
                    if ((Convert.ToDateTime(models.F_DateEnd) - Convert.ToDateTime(models.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            #endregion
            #endregion

            #region-----------带参数校验以及数据补充-
            try
            {
                // Anything int.Parse rejects, including a null or empty status, is replaced by
                // -100 rather than failing the request.
                models.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                models.F_MarkStatus = -100;
            }
            #endregion

            // Exporting everything lifts the page size to int.MaxValue so a single page holds
            // every matching row. The check requires the exact lowercase "true".
            if (iIsData == "false" && iIsAll == "true")
            {
                pageSize = int.MaxValue;
            }

            strWhere = "";
            // The sort string passes through SafeOrder before it reaches GetPager. Filtering is
            // driven only by the models object, since strWhere was just cleared.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsProductItemPager pager = T_CmsProductItem.GetPager(models, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsProductItem> ls = pager.Data;

            // Export permissions are checked after the query has run. ExportAll is required for
            // the whole set and ExportPage for the current page only.
            if (iIsData == "false") //不是表格展示数据
            {
                if (iIsAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部")) return null;
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页")) return null;
                }
                return List_Excel(ls);
            }

            #region-------------表格展示方式090---------
            string strHtml = "";
            bool b = false;
            string userActions1 = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // b becomes true when the user has neither CmsProductItem_List nor
            // CmsProductItem_DeleteMore. It is passed to TableHeader and also suppresses the
            // checkbox cell per row. The match needs a comma on both sides of each code in the
            // action string.
            if (userActions1.IndexOf(",CmsProductItem_List,".ToLower()) < 0 && userActions1.IndexOf(",CmsProductItem_DeleteMore,".ToLower()) < 0)
            {
                b = true;
            }
            // Headers pair the Chinese and English entries by position, so both strings must list
            // columns in the same order.
            string tableHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), b);
            strHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHead + "<tbody>"; ;
            for (int i = 0; i < ls.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!b)
                {
                    strHtml += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", ls[i].F_Id.ToString());
                }
                #region 根据ListHead拼写td,由上次修改于20170718,默认隐藏类；
                // Each cell is emitted only if its caption occurs in ListHead, a substring test.
                // The blocks must follow ListHead's order, or cells shift under the wrong headers.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(ls[i].F_Id, ""));
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    // The name is HTML-encoded before it is embedded. The extra arguments give
                    // left alignment and bold text.
                    strHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(ls[i].F_Name, "")), "left", "", "bold");  
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(ls[i].F_MarkStatus));
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(ls[i].F_SortOrder, ""));
                }
                if (ListHead.IndexOf("浏览数量") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(ls[i].F_ViewNum, ""));
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(ls[i].F_GuestBookNum, ""));
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(ls[i].F_GoodNum, ""));
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(ls[i].F_BadNum, ""));
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // Uses a fixed 24-hour format here, whereas the Excel export uses the
                    // culture-dependent default ToString.
                    strHtml += WebAction.GetTableTdInfo(ls[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Shows the updater's name, or an empty cell when T_UpdateUser is null. The
                    // export writes F_UpdateUserId instead.
                    strHtml += WebAction.GetTableTdInfo(ls[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(ls[i].T_UpdateUser.F_Name, "")));
                }
                #endregion

                #region----更改下面参数即可扩充列表按键-----

                string delHtml = "";
                string editHtml = "";
                string viewHtml = "";
                // A separate action-string lookup from the one used for b. Each button template
                // below is kept only when its comma-wrapped code is present.
                string sUserAction = GetUserAcitonString().ToLower();
                //0. 获取权限设置
                if (sUserAction.IndexOf(",CmsProductItem_Edit,".ToLower()) >= 0)
                {
                    // The templates are filled later by position. {0} is F_Id, {1} F_TypeId, {2} a
                    // double quote, {3} and {4} literal braces, {5} the encoded name, {6} the Guid
                    // and {7} the encoded F_MarkName. Braces arrive as arguments because
                    // string.Format would read literal ones as format items, so
                    // param={2}{3}msg:'gogo'{4}{2} renders as param="{msg:'gogo'}".
                    editHtml = "\r\n<a class='btnEdit' href='/Manage/CmsProductItem/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&F_MarkName={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsProductItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                if (sUserAction.IndexOf(",CmsProductItem_View,".ToLower()) >= 0)
                {
                    viewHtml = "\r\n<a class='btnView' href='/Manage/CmsProductItem/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsProductItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>查看</span>\r\n</a>";
                }
                if (sUserAction.IndexOf(",CmsProductItem_Delete,".ToLower()) >= 0)
                {
                     delHtml = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                //加载td数据
                string strHtmlTd = "\r\n<td>\r\n{0}\r\n{1}\r\n{2}\r\n</td>";
                // First pass: the three templates are placed into the cell in the order delete,
                // edit, view. string.Format does not re-scan inserted arguments, so their {n}
                // placeholders survive for the second pass below. A missing permission leaves an
                // empty line.
                strHtmlTd = string.Format(strHtmlTd, delHtml, editHtml, viewHtml);

                #region 拼接json串时，过滤某些不需要的参数，需要的值在这里进行取值，内部拼接
                // Second pass fills every placeholder. {7} comes from the current request's
                // F_MarkName query value, URL-encoded then HTML-encoded, so it is the same for
                // every row rather than taken from the row's own F_MarkName.
                strHtml += string.Format(strHtmlTd, new object[] { ls[i].F_Id.ToString(), ls[i].F_TypeId.ToString(),
                    "\"", "{", "}" ,HttpUtility.HtmlEncode(ls[i].F_Name),ls[i].F_Guid.ToString(),
                    HttpUtility.HtmlEncode(HttpUtility.UrlEncode(StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Request.QueryString["F_MarkName"], ""))) });
                #endregion
                //追加行尾
                strHtml += "</tr>";
                #endregion
            }
            strHtml += "</tbody></table>";
            //添加分页
            strHtml += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> lsHtml = new List<string>();
            lsHtml.Add(strHtml);
            // The whole table is returned as a one-element string list serialized to JSON, with
            // GET allowed.
            return Json(lsHtml, JsonRequestBehavior.AllowGet);
            #endregion
        }

        #region-------------导出数据091--------------
        /// <summary>
        /// Writes one worksheet with a header row from ListHead and one row per model, returned as
        /// bytes. Data columns use fixed indexes 0 to 9 that must match ListHead's order.
        /// </summary>
        public FileResult List_Excel(List<T_CmsProductItem> models)
        {
            IList<string> cellcaptions = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                cellcaptions.Add(ListHead.Split('#')[i]);
            }
            // The download name is sign plus a timestamp in the given pattern. The temp path uses
            // a GUID in "N" format (32 hex digits, no hyphens), so concurrent exports write to
            // different files.
            string fileFromName = sign + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            String strFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var file = new ExcelFile();
            //整体打印设置为单页最好
            ExcelWorksheet workSheet = file.Worksheets.Add("Sheet1");

            // Row offset: row 0 holds the captions, so model j lands in row j + 1.
            int hh = 1;
            #region 打印表头
            if (cellcaptions != null && cellcaptions.Count > 0)
            {
                for (int i = 0; i < cellcaptions.Count; i++)
                {
                    // Every header column is centered and set to the same width. Row 0's height
                    // and alignment are reassigned on each pass, which gives the same result as
                    // setting them once.
                    workSheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    workSheet.Columns[i].Width = 6000;
                    // Set 18-point height (which is 360 in twips) and 'Centered' vertical alignment to first row.
                    workSheet.Rows[0].Height = 20 * 18; //18是idea倍数；
                    workSheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    // Set value to first cell and formatting for it.
                    workSheet.Cells[0, i].Value = cellcaptions[i];
                    workSheet.Cells[0, i].Style.Font.Size = 21 * 10;
                    // Header text is white on a solid gray fill, using the same color for both
                    // pattern colors.
                    workSheet.Cells[0, i].Style.Font.Color = Color.White;
                    workSheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }
            #endregion
            #region 打印内容
            for (int j = 0; j < models.Count; j++) //便利所有的内容
            {
                workSheet.Rows[j + hh].Height = 20 * 18;
                workSheet.Rows[j + hh].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Every value is written as a string, with an empty string for nulls, so
                    // numbers land in the sheet as text.
                    workSheet.Cells[j + hh, 0].Value = models[j].F_Id == null ? "" : models[j].F_Id.ToString();
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    workSheet.Cells[j + hh, 1].Value = models[j].F_Name == null ? "" : models[j].F_Name.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    workSheet.Cells[j + hh, 2].Value = models[j].F_MarkStatus == null ? "" : models[j].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    workSheet.Cells[j + hh, 3].Value = models[j].F_SortOrder == null ? "" : models[j].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("浏览数量") >= 0)
                {
                    workSheet.Cells[j + hh, 4].Value = models[j].F_ViewNum == null ? "" : models[j].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    workSheet.Cells[j + hh, 5].Value = models[j].F_GuestBookNum == null ? "" : models[j].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    workSheet.Cells[j + hh, 6].Value = models[j].F_GoodNum == null ? "" : models[j].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    workSheet.Cells[j + hh, 7].Value = models[j].F_BadNum == null ? "" : models[j].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // Uses the default DateTime.ToString, so the format follows the server
                    // culture, unlike the fixed format in the HTML table.
                    workSheet.Cells[j + hh, 8].Value = models[j].F_UpdateDate == null ? "" : models[j].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Exports the updater's numeric id, not the name the HTML table shows.
                    workSheet.Cells[j + hh, 9].Value = models[j].F_UpdateUserId == null ? "" : models[j].F_UpdateUserId.ToString();
                }
            }
            #endregion
            file.SaveXls(strFilePath); //必须先保存再返回，不然打开的时候报损坏。
            // The whole file is read into memory and the temp copy is deleted before the response
            // is built, so the result no longer depends on the temp file.
            byte[] fileData = System.IO.File.ReadAllBytes(strFilePath);
            System.IO.File.Delete(strFilePath);
            return File(fileData, "application/ms-excel", fileFromName);
        }
        #endregion
        #endregion

        #region-------------------添加修改092-------
        /// <summary>
        /// A non-empty F_Id query value means editing: it requires Edit permission and loads the
        /// record. Otherwise Add permission is needed and a new model is prefilled from the query.
        /// int.Parse throws on non-numeric ids.
        /// </summary>
        public ActionResult Edit()
        {
            T_CmsProductItem model = new T_CmsProductItem();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑")) return null;
                model = T_CmsProductItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction(sign + "Add", "添加")) return null;
                //给初始化参数赋值
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                // The product id defaults to 0 and the mark name to empty when the query lacks
                // them.
                model.F_CmsProductId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_CmsProductId"], 0);
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_MarkName"], "");
            }
            #region------默认获取一个系统类型----
            // Falls back to 11431 when TypeId is absent (ToString on null throws and is caught) or
            // cannot be parsed.
            int typeId = 11431;
            try {
                typeId = Int32.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { typeId = 11431; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeId);
            #endregion
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// Turns off ASP.NET request validation for this action so posted fields containing HTML
        /// markup, such as F_Info, are accepted instead of rejected.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsProductItem model = new T_CmsProductItem();
            // Edit loads the stored record and then overwrites it from the form. Any other Action
            // starts from a new entity.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsProductItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            //赋值内容；
            try
            {
                // Every numeric field is parsed from the form with an empty default, so a missing
                // or blank number, including F_Id on add, throws FormatException. The catch below
                // turns that into the "input format" error with the exception message.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_CmsProductId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsProductId"], ""));
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_File = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_File"], "");
                model.F_Image = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Image"], "");
                model.F_SiteLogo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SiteLogo"], "");
                model.F_SiteName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SiteName"], "");
                model.F_SiteDownloadLink = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SiteDownloadLink"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                //插入或者编辑信息；
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加")) return null;
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString()); //后台登陆录入
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑")) return null;
                    string fGuid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    // The posted F_Guid must equal the stored Guid's default string form
                    // (lowercase, hyphenated), so a form cannot redirect an edit to a record it
                    // did not load.
                    if (model.F_Guid.ToString() != fGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message));
            }
            // Names must be unique across every record, regardless of type or status. The name is
            // inserted into the where clause with single quotes doubled, so O'Neil becomes
            // 'O''Neil'.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //增加从约束方便复制，和复制是判断条件的
                List<T_CmsProductItem> ls = (List<T_CmsProductItem>)XCode.Entity<T_CmsProductItem>.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0);
                if (ls.Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    XCode.Entity<T_CmsProductItem>.Save(model);
                    if (model != null)
                    {
                        // The forward URL carries the literal text CmsProductItem_TypeId for
                        // F_TypeId together with the saved record's F_Id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsProductItem/Edit?Action=Edit&F_TypeId=CmsProductItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                //增加从约束方便复制，和复制是判断条件的
                List<T_CmsProductItem> ls = (List<T_CmsProductItem>)XCode.Entity<T_CmsProductItem>.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") +
                    "' and F_Id<>" + model.F_Id.ToString(), "", "*", 0, 0);
                if (ls.Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    XCode.Entity<T_CmsProductItem>.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsProductItem/Edit?Action=Edit&F_TypeId=CmsProductItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message));
                }
            }
            else
            {
                // Reached when Action is neither "Add" nor "Edit". Nothing is saved, though the
                // model was already filled and stamped above.
                return View();
            }
        }
        #endregion

        #region----------------删除调用093-------

        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> ls = new List<string>();
            string s = "false";
            // When the numeric permission check fails, the response is ["codeError"] rather than
            // ["false"].
            if (!ControllerHelp.checkPermission(10001))
            {
                ls.Add("codeError");
                return Json(ls, JsonRequestBehavior.AllowGet);
            }
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                // Drops one trailing comma, so "3,5," becomes "3,5". An empty ids string splits
                // into one empty entry, whose int.Parse fails inside the try and yields "false".
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] userActions = ids.Split(',');
                // Several ids require DeleteMore. A single id is accepted with either DeleteMore
                // or Delete.
                if (userActions.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除")) return null;
                }
                else //当仅选中一个时，验证多选删除或者单个删除；
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除")) return null;
                }
                for (int i = 0; i < userActions.Length; i++)
                {
                    T_CmsProductItem model = T_CmsProductItem.FindByF_Id(int.Parse(userActions[i]));
                    // Deletion has two stages. The first delete only sets the status to
                    // MarkStatus.Delete and updates the record. Deleting a record that already has
                    // that status removes it from the table.
                    if (model.F_MarkStatus != (int)MarkStatus.Delete)
                    {
                        model.F_MarkStatus = (int)MarkStatus.Delete;
                        model.Update();
                        continue;
                    }
                    model.Delete();
                }
                s = "true";
            }
            catch
            {
                // Any failure, such as a bad id or a failed lookup, returns ["false"]. Ids
                // processed earlier in the loop keep their changes because nothing is rolled back.
                s = "false";
            }
            ls.Add(s);
            return Json(ls, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region-------------------查看094-----------

        /// <summary>
        /// 查看当前内卡
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "View", "", false)]
        public ActionResult View(int id)
        {
            // Viewing needs both the route id and a Guid query value. The id alone is not enough.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsProductItem model = new T_CmsProductItem();
            model = T_CmsProductItem.FindByF_Id(id);
            // Compares against the stored Guid's default string form, so the query value must
            // match it exactly, including case and hyphens.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }
        #endregion
    }
}
