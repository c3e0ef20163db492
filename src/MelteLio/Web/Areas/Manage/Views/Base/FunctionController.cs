/*
 * Serves the admin screens for T_Function records, which form a tree linked by F_FatherId, F_Path
 * and F_Level. List renders the page shell, and List_Data answers its AJAX calls with either an
 * HTML table or an Excel export. The data path is request parameters, then a T_FunctionParams
 * filter, then T_Function.GetPager, then HTML string building or List_Excel. ListHead and
 * ListHeadEn are shared by List_Data and List_Excel, and a column is emitted only when its title
 * appears in ListHead. Edit renders the form and Action_Edit_Add saves it. The other actions
 * delete records, apply batch changes, run tree maintenance and lazily load tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using MelteLio.Common.Enums;
using MelteLio.Entities;
using MelteLio.Common.Model;
using GemBox.ExcelLite;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using System.Web.Security;
using XCode;
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    ///  导航管理
    /// </summary>
    public class FunctionController : BaseSystemAdmin
    {
        ///<summary>
        /// 标识符
        ///</summary>
        public const string sign = "Function_";
        /// <summary>
        /// Column titles split on '#' for both the HTML header and the Excel header row. Every
        /// column check uses IndexOf, a substring test. Because "子节点" is contained in "全子节点", the
        /// 子节点 column stays on as long as 全子节点 is present.
        /// </summary>
        public string ListHead = "序号#名称#按钮#系统展示#子节点#全子节点#功能链接#扩展分类#状态#排序#更新人#更新日期";//可设置显示的列名，列名用#隔开
        /// <summary>
        /// Field names matched by position to the titles in ListHead and passed together to
        /// PageUtils.TableHeader. Both strings must keep the same number of '#' segments in the
        /// same order, or header cells and names pair up wrongly. F_Id appears three times because
        /// three columns are keyed on it.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_ItemCount#F_IsSystemShow#F_Id#F_Id#F_Url#F_MarkName#F_MarkStatus#F_SortOrder#F_UpdateUserId#F_UpdateDate";//可设置显示的列名，列名用#隔开
        /// <summary>
        /// Each controller instance sets the inherited baseTypeId to 1 before any action runs.
        /// </summary>
        public FunctionController()
        {
            baseTypeId = 1;
        }
        /// <summary>
        /// Builds the toolbar for the list page. GetActions supplies the standard buttons and five
        /// maintenance buttons are appended. Each button's onclick calls a client-side function
        /// that posts to the matching Action_* method below.
        /// </summary>
        [AdminAuthorize("Function_List")]
        public ActionResult List()
        {
            Dictionary<string, string> actions = GetActions("Function", "[功能菜单]");
            // Dictionary.Add throws ArgumentException on a duplicate key, so the page fails if
            // GetActions already returns one of these five keys.
            actions.Add("FlushPermitCache", @"
                            <li>
                                <a class='edit' onclick='Item_FlushPermitCache()'>
                                    <span>重置权限缓存</span>
                                </a>
                            </li>
");
            actions.Add("ResetItemCount", @"
                            <li>
                                <a class='edit' onclick='Item_ResetItemCount()'>
                                    <span>重置子项数量</span>
                                </a>
                            </li>
");
            actions.Add("ResetMidItemCount", @"
                            <li>
                                <a class='edit' onclick='Item_ResetMidItemCount()'>
                                    <span>重置树形节点数量</span>
                                </a>
                            </li>
");
            actions.Add("ReSetPath", @"
                            <li>
                                <a class='edit' onclick='Item_ReSetPath()'>
                                    <span>重置节点路径</span>
                                </a>
                            </li>
");
            actions.Add("ReSetTree", @"
                            <li>
                                <a class='edit' onclick='Item_ReSetTree()'>
                                    <span>重置整颗树</span>
                                </a>
                            </li>
");
            // The view reads these ViewData keys by name: toolbar HTML, the user's permission
            // string, search and date-search dropdowns, status options and control types. Renaming
            // a key means changing the view as well.
            ViewData["actions"] = actions;
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["DroupInfo_ControlType"] = T_KeyValueItem.GetItemList(1, true);
            return View();
        }
        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="TypeId">栏目编号</param>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="strName"></param>
        /// <param name="strCommonId"></param>
        /// <param name="strMarkStatus"></param>
        /// <param name="strSearchType">搜索分类</param>
        /// <param name="strSearchDateType">搜索时间类型</param>
        /// <param name="strDateBegin">开始日期</param>
        /// <param name="strDateEnd">结束日期</param>
        /// <param name="isData">是否导出数据</param>
        /// <param name="isAll">是否导出全部</param>
        /// <param name="strMarkName">扩展分类</param> 
        ///<returns></returns>

        [AdminAuthorize("Function_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strMarkName)
        {
            // 读取Cookie 读取功能权限。
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            // Missing isData and isAll both default to "true". In this method isData "false" means
            // export instead of table HTML, and isAll "true" means every matching row rather than
            // the current page.
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The page size is resolved through PageUtils.PageSizeCookie instead of being taken
            // straight from the request.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_FunctionParams searchparams = new T_FunctionParams();
            // Reads the user's comma-separated view permissions for this module (argument 345).
            // Only Function_AllData and Function_Personal affect the filter; every other token is
            // ignored.
            string functionActionString = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 345);
            if (functionActionString.ToLower().Trim() != "")
            {
                int permitcount = 0;
                bool searchall = false;
                // AllData always wins over Personal, whatever the order. For
                // "Function_Personal,Function_AllData", Personal first sets PersonalData, then
                // AllData clears it and sets AllData. For "Function_AllData,Function_Personal",
                // searchall makes the Personal case a no-op.
                foreach (string action in functionActionString.Split(','))
                {
                    switch (action)
                    {
                        case "Function_AllData":
                            permitcount++;
                            searchparams.F_AllData = true;
                            searchparams.F_PersonalData = false;
                            searchall = true;
                            break;
                        case "Function_Personal":
                            if (!searchall)
                            {
                                permitcount++;
                                searchparams.F_PersonalData = true;
                                searchparams.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // The string held permissions, but neither of the two data-scope tokens.
                // F_NoneData tells the pager to return nothing instead of falling back to all
                // rows.
                if (permitcount == 0)
                {
                    //没有权限
                    searchparams.F_NoneData = true;
                }
            }
            else
            {
                // A blank permission string also yields no data, so rows are shown only with an
                // explicit AllData or Personal grant.
                searchparams.F_NoneData = true;
            }

            // The list is pinned to type id 10065, the same value Action_Edit_Add writes on every
            // save, so saved records fall inside this filter.
            searchparams.F_TypeId = 10065;
            searchparams.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            searchparams.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // TypeId arrives as text and becomes the father-id filter, with 0 when it is missing.
            searchparams.F_FatherId = StringExpand.DefaultIsNullOrEmpty(TypeId, 0);
            strMarkName = StringExpand.DefaultIsNullOrEmpty(strMarkName, "");
            // "0" comes from the dropdown's empty option and is treated the same as no
            // extended-category filter.
            if (!string.IsNullOrEmpty(strMarkName) && strMarkName != "0")
            {
                searchparams.F_MarkName = strMarkName;
            }
            // strSearchType decides which field the free-text strName fills. A "markname" search
            // overwrites any F_MarkName set just above from strMarkName. For example, strMarkName
            // "a" with search type markname and strName "b" filters on "b".
            switch (searchparams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    searchparams.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    searchparams.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    searchparams.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    searchparams.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }

            // Both date types fill the same F_DateBegin/F_DateEnd pair. Which column is filtered
            // is carried only by F_SearchDateType. DateTime.Parse throws FormatException for text
            // that is not a date, and nothing here catches it.
            switch (searchparams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        searchparams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        searchparams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        searchparams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        searchparams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            // The range is checked only when both ends are set. TimeSpan.Days truncates toward
            // zero, so the end must be at least one full day after the begin. Begin 10:00 and end
            // 09:00 the next day gives 23 hours, Days 0, and is rejected. Begin and end on the
            // same date are also rejected.
            if (searchparams.F_DateBegin != null)
            {
                if (searchparams.F_DateEnd != null)
                {
                    if ((Convert.ToDateTime(searchparams.F_DateEnd) - Convert.ToDateTime(searchparams.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            // int.Parse throws on null or non-numeric status text, so a missing status filter
            // reaches the pager as -100 instead.
            try
            {
                searchparams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                searchparams.F_MarkStatus = -100;
            }

            // An export of all rows turns paging off by asking for an int.MaxValue-sized page, so
            // page one holds every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            // Any strWhere or strOrder from the request is discarded. Rows are always ordered by
            // sort order and then by path.
            strWhere = "";
            strOrder = "F_SortOrder,F_Path";
            T_FunctionPager pager = T_Function.GetPager(searchparams, strWhere, strOrder, currentPage, pageSize);

            List<T_Function> models = pager.Data;

            // Export branch. The permission checked depends on the export scope. checkAction runs
            // after the query, and a null return means the request ends with no file.
            if (isData == "false")
            {
                //导出数据
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("Function_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("Function_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(models);
            }
            string strTableHtml = "";
            bool NoPermit = false;
            // The permission names are searched for with commas on both sides and both strings are
            // lowercased. A name matches only where the permission string has a comma before and
            // after it.
            string permitAction = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // Without Function_List or Function_DeleteMore, the checkbox column is left out so
            // rows cannot be selected for bulk actions.
            if (permitAction.IndexOf(",Function_List,".ToLower()) < 0 && permitAction.IndexOf(",Function_DeleteMore,".ToLower()) < 0)
            {
                //如果无操作权限就屏蔽选择checkbox
                NoPermit = true;
            }
            // NoPermit is passed to the header as well, so the header drops its checkbox cell
            // exactly when the rows do, and the columns stay aligned.
            string _tableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), NoPermit);

            strTableHtml = strTableHtml + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + _tableHeader + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                strTableHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!NoPermit)
                {
                    // The checkbox carries F_Id as its value, read by the client-side bulk
                    // handlers through the name Item_ids. The name goes through
                    // HtmlAttributeEncode because it sits inside an alt attribute.
                    strTableHtml += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlAttributeEncode(models[i].F_Name.ToString()));
                }

                #region 自定义表头
                // Each block below emits one td in a fixed order, and that order must match the
                // ListHead titles and the header built above. The last argument to GetTableTdInfo
                // is a width, with -1 passed for columns that get no fixed width.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    //序号
                    strTableHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("名称") >= 0)
                {
                    //名称
                    strTableHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }

                if (ListHead.IndexOf("按钮") >= 0)
                {
                    //子项数量
                    strTableHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ItemCount, ""), "", "green", "bold", -1);
                }

                if (ListHead.IndexOf("系统展示") >= 0)
                {
                    //是否系统展示
                    strTableHtml += WebAction.GetTableTdInfo(models[i].F_IsSystemShow.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />", "", "", "", 80);
                }

                // This test also matches "全子节点", so it stays true while that title remains in
                // ListHead.
                if (ListHead.IndexOf("子节点") >= 0)
                {
                    //节点子项数量
                    strTableHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_MidItemCount, ""), "", "green", "bold", -1);
                }

                if (ListHead.IndexOf("全子节点") >= 0)
                {
                    //节点子项数量
                    strTableHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ItemAllCount, ""), "", "green", "bold", -1);
                }

                if (ListHead.IndexOf("功能链接") >= 0)
                {
                    //功能链接
                    if (models[i].F_Level == 7)
                    {
                        // Only records at level 7 get a clickable link that opens F_Url in a
                        // dialog. Other levels get an empty cell so the column count stays the
                        // same. $Url fills both the href and the link text.
                        strTableHtml += WebAction.GetTableTdInfo(@"<a class='button' width='1200' height='600' href='$Url' target='dialog' title='$Name' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>$Url</span></a>".Replace("$Url", models[i].F_Url.ToString()).Replace("$Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString())).Replace("$Id", models[i].F_Id.ToString()), "left", "", "", -1);
                    }
                    else
                    {
                        strTableHtml += WebAction.GetTableTdInfo(@"", "", "", "", -1);
                    }
                }

                if (ListHead.IndexOf("扩展分类") >= 0)
                {
                    //扩展分类
                    strTableHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_MarkName, ""), "left", "", "", 120);
                }

                // Status is shown through DataDroupInfo._MarkStatusInfo, while the Excel export
                // writes the raw number.
                if (ListHead.IndexOf("状态") >= 0)
                {
                    //数据状态
                    strTableHtml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }

                if (ListHead.IndexOf("排序") >= 0)
                {
                    //排序
                    strTableHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "green", "bold", -1);
                }

                if (ListHead.IndexOf("更新人") >= 0)
                {
                    //更新人
                    strTableHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "green", "bold", 80);
                }

                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    //更新日期
                    DateTime _updateDate = models[i].F_UpdateDate;
                    // Formatted with a 24-hour clock to the second, for example 2:05 pm becomes
                    // 14:05:00.
                    strTableHtml += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                #endregion

                // The three action links start empty and are filled only for permissions the user
                // holds, so a missing permission simply leaves that link out of the cell.
                string actionDeleteHtml = "";
                string actionEditIeHtml = "";
                string actionViewHtml = "";
                // The user's action string is read again for every row and matched with the same
                // comma-wrapped, lowercased test used for NoPermit.
                string useraction = GetUserAcitonString().ToLower();
                if (useraction.IndexOf(",Function_Edit,".ToLower()) >= 0)
                {
                    //编辑链接
                    actionEditIeHtml = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Function/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Function_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }

                if (useraction.IndexOf(",Function_View,".ToLower()) >= 0)
                {
                    //查看
                    actionViewHtml = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Function/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Function_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (useraction.IndexOf(",Function_Delete,".ToLower()) >= 0)
                {
                    //删除按钮
                    actionDeleteHtml = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The interpolation only joins the three templates. Their {0} to {6} placeholders
                // stay as plain text until string.Format fills them on the next line.
                string newaction = $@"
{actionDeleteHtml}
{actionEditIeHtml}
{actionViewHtml}
";
                // Placeholders are {0} id, {1} type id, {2} a double quote, {3} and {4} literal
                // braces, {5} the HTML-encoded name and {6} the guid. Braces go in as arguments
                // because a literal brace in the template would be read as a format item. So
                // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                newaction = string.Format(newaction, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
                strTableHtml += WebAction.GetTableTdInfo(newaction, "", "", "", 160);
                strTableHtml += "</tr>";
            }
            strTableHtml += "</tbody></table>";

            // The pager bar is appended after the table, using the counts and timing that GetPager
            // returned.
            strTableHtml += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> remsg = new List<string>();
            remsg.Add(strTableHtml);
            // The client expects a one-element JSON array whose only entry is the whole
            // table-and-pager HTML.
            return Json(remsg, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 导出Excel文件
        /// </summary>
        public FileResult List_Excel(List<T_Function> models)
        {
            // The Excel header row uses the same '#'-separated titles as the HTML table.
            IList<string> heads = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                heads.Add((ListHead.Split('#')[i]));
            }
            // The download name uses hh, the 12-hour clock, so 01:00 and 13:00 on the same day
            // give the same name.
            string fileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is saved to a uniquely named temp file, read back into memory and
            // deleted before the response is sent.
            string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();

            //用ExcelFile类的 Worksheets.Add 方法增加一个电子表格
            ExcelWorksheet worksheet = ef.Worksheets.Add("Sheet1");

            int _headCount = heads.Count;
            int _rowsCount = models.Count;
            int _startRowNumber = 1;
            // String.Split always returns at least one element, so this block runs for any
            // ListHead. Each pass also styles row 0 as the grey header row with white text.
            if (heads != null && heads.Count > 0)
            {
                for (int i = 0; i < heads.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;
                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    worksheet.Cells[0, i].Value = heads[i];
                    worksheet.Cells[0, i].Style.Font.Size = 10 * 21;
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            // Data rows start at row 1, one row per model, because row 0 holds the headers.
            for (int i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + _startRowNumber].Height = 360;
                worksheet.Rows[i + _startRowNumber].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Cells go to fixed column indexes, not to each title's position in ListHead.
                    // Removing a title leaves an empty column instead of shifting the others left.
                    worksheet.Cells[i + _startRowNumber, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 2].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("按钮") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 2].Value = models[i].F_ItemCount == null ? "" : models[i].F_ItemCount.ToString();
                }
                if (ListHead.IndexOf("系统展示") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 3].Value = models[i].F_IsSystemShow.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("子节点") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 4].Value = models[i].F_MidItemCount.ToString();
                }
                if (ListHead.IndexOf("全子节点") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 5].Value = models[i].F_ItemAllCount.ToString();
                }
                if (ListHead.IndexOf("功能链接") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 6].Value = models[i].F_Url == null ? "" : models[i].F_Url.ToString();
                }
                if (ListHead.IndexOf("扩展分类") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 7].Value = models[i].F_MarkName == null ? "" : models[i].F_MarkName.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 8].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 9].Value = models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The export writes the updater's user id, while the HTML table shows the
                    // updater's name.
                    worksheet.Cells[i + _startRowNumber, 10].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    worksheet.Cells[i + _startRowNumber, 11].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                }
            }

            // The bytes are read fully before the file is deleted, so the returned FileResult does
            // not depend on the temp file.
            ef.SaveXls(filePath);
            byte[] fileData = System.IO.File.ReadAllBytes(filePath);
            System.IO.File.Delete(filePath);
            return File(fileData, "application/ms-excel", fileName);
        }

        ///<summary>
        ///查看信息
        ///</summary>
        ///<parame name = "id">数据id</parame>
        ///<returns></returns>
        [AdminAuthorize("Function_View")]
        public ActionResult View(int id)
        {
            // Viewing needs the record's guid as well as its id. A request with the id alone
            // returns a JSON error instead of the view.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_Function _model = new T_Function();
            _model = T_Function.FindByF_Id(id);
            // Guid.ToString() gives the lowercase hyphenated form, so the query value must match
            // that exact text. An uppercase or brace-wrapped guid is rejected.
            if (_model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = _model;
            return View();
        }

        ///<summary>
        ///编辑信息
        ///</summary>
        ///<returns></returns>
        public ActionResult Edit()
        {
            // Serves both the add form and the edit form. A non-blank F_Id query value means edit
            // and requires Function_Edit. Otherwise the form is for adding and requires
            // Function_Add.
            T_Function _model = new T_Function();
            // Dropdown sources for the form view, set before the mode is chosen so both modes
            // render with the same lists.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["DroupInfo_ControlType"] = T_KeyValueItem.GetItemList(1, true);
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("Function_Edit", "编辑"))
                {
                    return null;
                }
                // int.Parse throws on a non-numeric F_Id, and nothing here catches it.
                _model = T_Function.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("Function_Add", "添加"))
                {
                    return null;
                }

                //设置默认值
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // A new record takes its type from the F_TypeId query value and loads the
                    // matching T_Type so the form can show it.
                    _model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    _model.T_Type = T_Type.FindByF_Id(_model.F_TypeId);
                }
                _model.F_AddDate = System.DateTime.Now;
                _model.F_UpdateDate = System.DateTime.Now;
            }
            int typeid = 1;
            try
            {
                typeid = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }

            ViewData.Model = _model;
            return View();
        }

        /// <summary>
        /// 添加/更新
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Saves the posted form. The Action field chooses the path: "Edit" loads the existing
            // record first, "Add" starts a new one. All fields are parsed inside one try, so any
            // parse failure aborts the save with a format error.
            AjaxModel amodel = new AjaxModel();

            // Without Action there is no way to tell add from edit, so the request is refused
            // before anything is parsed.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_Function _model = new T_Function();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                _model = T_Function.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // F_Id is parsed for adds too. An empty value becomes "" and int.Parse throws, so
                // the form must always post a numeric F_Id, even for a new record.
                _model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                // The type is forced to 10065 on every save, whatever F_TypeId the form posted.
                // This keeps saved records inside List_Data's fixed type filter.
                _model.F_TypeId = 10065;
                _model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                _model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                _model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                _model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                _model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                _model.F_FatherId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_FatherId"], ""));
                _model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                _model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                _model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                _model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                _model.F_ItemCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemCount"], ""));
                // bool.Parse accepts only "true" or "false" in any letter case, so a checkbox
                // posting "on", or nothing at all, lands in the catch below.
                _model.F_IsSystemShow = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsSystemShow"], ""));
                _model.F_Url = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Url"], "");
                _model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                _model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                _model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                _model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                _model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));

                // Permission checks run only after parsing, so a malformed form reports a format
                // error even to a user without rights. Any Action other than "Edit" is stamped as
                // an add here.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("Function_Add", "添加"))
                    {
                        return null;
                    }
                    _model.F_AddDate = System.DateTime.Now;
                    // Session["UserId"] must be set. A missing value throws, and the catch below
                    // reports it as an input-format error.
                    _model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _model.F_UpdateDate = System.DateTime.Now;
                    _model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    _model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("Function_Edit", "编辑"))
                    {
                        return null;
                    }
                    // An edit must post the stored guid. A mismatch stops the save, so knowing the
                    // F_Id alone is not enough to change a record.
                    string postguid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (_model.F_Guid.ToString() != postguid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    _model.F_UpdateDate = System.DateTime.Now;
                    _model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }

            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Only the exact value "Add" saves a new record. An Action that is neither "Add" nor
            // "Edit" passes the stamping above, saves nothing and ends at return View().
            if (Request.Form["Action"].ToString() == "Add")
            {
                //添加
                try
                {
                    // The path is rebuilt from the model, including its posted F_FatherId, and the
                    // level is then derived from that new path. The order matters, because a level
                    // computed from the old path would disagree after a parent change.
                    _model.F_Path = T_Function.GetUpdatePath(_model);
                    _model.F_Level = T_Function.GetUpdateLevel(_model.F_Path);
                    _model.Save();
                    if (_model != null)
                    {

                        return Json(ReturnInfo.successForward("添加成功", "/Manage/Function/Edit?Action=Edit&F_TypeId=Function_TypeId&F_Id=" + _model.F_Id.ToString(), "Tag_List_Info_" + _model.F_Id.ToString()));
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
            if (Request.Form["Action"].ToString() == "Edit")
            {
                //编辑
                try
                {
                    // Edits recompute path and level the same way as adds, so moving a node to
                    // another parent updates its own position. Nothing here updates the node's
                    // children.
                    _model.F_Path = T_Function.GetUpdatePath(_model);
                    _model.F_Level = T_Function.GetUpdateLevel(_model.F_Path);
                    _model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/Function/Edit?Action=Edit&F_TypeId=Function_TypeId&F_Id=" + _model.F_Id.ToString(), "Tag_List_Info_" + _model.F_Id.ToString()));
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
            // Deletes the records listed in the comma-separated ids and replies with a one-element
            // array: "true", "false", or "codeError" when ControllerHelp.checkPermission(10001)
            // fails.
            List<string> message = new List<string>();
            string issucess = "false";

            if (!ControllerHelp.checkPermission(10001))
            {
                message.Add("codeError");
                return Json(message, JsonRequestBehavior.AllowGet);
            }

            // A trailing comma from the client is dropped, so "3,5," becomes "3,5". Without this,
            // Split would yield an empty last id and int.Parse would fail.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idlist = ids.Split(',');
                // Deleting more than one id needs Function_DeleteMore. A single id is allowed with
                // either Function_DeleteMore or Function_Delete.
                if (idlist.Length > 1)
                {
                    if (!checkAction("Function_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("Function_DeleteMore,Function_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < idlist.Length; i++)
                {
                    T_Function _model = T_Function.FindByF_Id(int.Parse(idlist[i]));
                    // Deletion takes two steps. The first call on an active record only sets
                    // F_MarkStatus to -1. A second call on a record already at -1 removes it for
                    // good. So deleting id 7 twice first hides it and then erases it.
                    if (_model.F_MarkStatus != -1)
                    {
                        _model.F_MarkStatus = -1;
                        _model.Update();
                    }
                    else
                    {
                        _model.Delete();
                    }
                }
                // An exception part-way through reports "false", but ids already handled before
                // the failure keep their change.
                issucess = "true";
            }
            catch
            {
                issucess = "false";
            }
            message.Add(issucess);
            return Json(message, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量更改操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize("Function_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            // Applies one bulk change to many ids and answers with a one-element array. It answers
            // "true" even for an unknown actionName or a "type" change skipped for a zero
            // argument.
            List<string> message = new List<string>();
            string issucess = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The id list is normalised first. If nothing remains, the request counts as a success
            // with no changes.
            ids= StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                issucess = "true";
                message.Add(issucess);
                return Json(message, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an int with 0 as the default. markstatus and type use this
            // number, while types and recommend read actionArg again as text.
            int typeid = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_Function.Change_MarkStatus(ids, typeid);
                    break;
                case "type":
                    // A type change to 0 is skipped, so a missing or non-numeric argument cannot
                    // move records to type 0.
                    if (typeid == 0)
                    {
                        break;
                    }
                    T_Function.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_Function.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    //推荐
                    string[] recommend = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    // actionArg here is a comma-separated list of recommend ids. Each non-empty
                    // entry applies to every selected id, and empty entries from stray commas are
                    // skipped.
                    for (int i = 0; i < recommend.Length; i++)
                    {
                        string reid = recommend[i];
                        if (!string.IsNullOrEmpty(reid))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.T_Title.ToString(), StringExpand.DefaultIsNullOrEmpty(reid, 0));
                        }
                    }
                    break;
                default:
                    break;
            }
            issucess = "true";
            message.Add(issucess);
            return Json(message, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 重置整棵树
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("Function_ReSetTree")]
        public ActionResult Action_ReSetTree()
        {
            // Rebuilds the whole tree through T_Function.ReSetTree. Errors are logged and not
            // rethrown.
            List<string> message = new List<string>();
            
            try
            {
                T_Function.ReSetTree();
            }
            catch (Exception ex)
            {
                Log4netHelper.Error(ex.Message, ex);
                message.Add("false");
            }
            // "true" is added after the try in all cases. A failure therefore answers
            // ["false","true"] and a success answers ["true"], so only the first element tells
            // them apart.
            message.Add("true");
            return Json(message, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 重新设置分类的子项数量
        /// </summary> 
        [ValidateInput(false)]
        [AdminAuthorize("Function_ResetItemCount")]
        public ActionResult Action_ResetItemCount()
        {
            // Recounts child items through T_Function.ResetItemCount, with the same logging and
            // ["false","true"] or ["true"] reply as Action_ReSetTree.
            List<string> message = new List<string>();
            
            try
            {
                T_Function.ResetItemCount();
            }
            catch (Exception ex)
            {
                Log4netHelper.Error(ex.Message, ex);
                message.Add("false");
            }
            message.Add("true");
            return Json(message, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 重新计算全部子节点的节点数量
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("Function_ResetMidItemCount")]
        public ActionResult Action_ResetMidItemCount()
        {
            // Recounts tree-node children through T_Function.ReSetCount. List_Data's 子节点 column
            // and the isParent flag in Action_GetFunctionTree both read F_MidItemCount.
            List<string> message = new List<string>();
            
            try
            {
                T_Function.ReSetCount();
            }
            catch (Exception ex)
            {
                Log4netHelper.Error(ex.Message, ex);
                message.Add("false");
            }
            message.Add("true");
            return Json(message, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 重新计算全部子节点的路径
        /// </summary> 
        [ValidateInput(false)]
        [AdminAuthorize("Function_ReSetPath")]
        public ActionResult Action_ReSetPath()
        {
            // Rebuilds stored paths through T_Function.ReSetPath. Path order drives List_Data's
            // sorting and the path check in Action_GetFunctionTree.
            List<string> message = new List<string>();
            
            try
            {
                T_Function.ReSetPath();
            }
            catch (Exception ex)
            {
                Log4netHelper.Error(ex.Message, ex);
                message.Add("false");
            }
            message.Add("true");
            return Json(message, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 重新缓存全部权限
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("Function_FlushPermitCache")]
        public ActionResult Action_FlushPermitCache()
        {
            // Rebuilds the cached permissions through T_Function.Flush_Permit_Cache, with the same
            // error handling and reply shape as the other maintenance actions.
            List<string> message = new List<string>();
            
            try
            {
                T_Function.Flush_Permit_Cache();
            }
            catch (Exception ex)
            {
                Log4netHelper.Error(ex.Message, ex);
                message.Add("false");
            }
            message.Add("true");
            return Json(message, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lazy-load source for a client tree. With id 0 it returns the typeid node itself as the
        /// root. With a nonzero id it returns that node's direct children. Each item carries
        /// isParent so the client knows whether it can expand further.
        /// </summary>
        public ActionResult Action_GetFunctionTree(int id = 0, int typeid = 0)
        {
            int fatherId = 0;
            if (StringExpand.DefaultIsNullOrEmpty(typeid, 0) != 0)
            {
                fatherId = StringExpand.DefaultIsNullOrEmpty(typeid, 0);
            }

            // id takes precedence over typeid. For id 5 and typeid 2 the node loaded is 5, while
            // typeid 2 is still used for the path check below.
            if (StringExpand.DefaultIsNullOrEmpty(id, 0) != 0)
            {
                fatherId = StringExpand.DefaultIsNullOrEmpty(id, 0);
            }
            T_Function fatherModel = T_Function.FindByF_Id(fatherId);
            // The root request returns a single-item list, so the client always receives an array.
            if (id == 0)
            {
                List<classItem> returnList = new List<classItem>();
                classItem item = new classItem();
                item.id = fatherModel.F_Id;
                item.name = fatherModel.F_Name;
                // isParent comes from the stored node count, not from a query, so it is only as
                // current as the last recount.
                item.isParent = fatherModel.F_MidItemCount > 0 ? true : false;
                returnList.Add(item);
                return Json(returnList, JsonRequestBehavior.AllowGet);
            }
            else
            {
                if (fatherModel == null)
                {
                    return null;
                }

                // The child list is served only when the parent's path contains typeid as text.
                // This is a substring test, so typeid 1 also matches a path containing "12".
                if (fatherModel.F_Path.IndexOf(typeid.ToString()) < 0)
                {
                    return null;
                }

                List<T_Function> searchList = new List<T_Function>();
                // int.MaxValue as the limit returns every direct child in one response.
                List<T_Function> list = T_Function.GetListByDirectFatherCode(fatherId, int.MaxValue, "");
                List<classItem> returnList = new List<classItem>();

                foreach (var model in list)
                {
                    classItem item = new classItem();
                    item.id = model.F_Id;
                    item.name = model.F_Name;
                    item.isParent = model.F_MidItemCount > 0 ? true : false;
                    returnList.Add(item);
                }
                return Json(returnList, JsonRequestBehavior.AllowGet);
            }
        }

    }
}
