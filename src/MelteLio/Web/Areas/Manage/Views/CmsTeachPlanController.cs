/*
 * Serves the management pages for teach plan records. List_Data builds a T_CmsTeachPlanParams
 * filter from the user's view permissions and the search fields, then fetches one page through
 * T_CmsTeachPlan.GetPager. It returns that page either as an HTML table fragment wrapped in JSON
 * or, through List_Excel, as a downloaded .xls file. Edit and Action_Edit_Add work as a pair: the
 * form sends back Action, F_Id and F_Guid, and an edit is saved only when the posted Guid equals
 * the stored record's Guid. Delete marks a record and only removes it on a second delete, and View
 * shows a record only when the Guid matches. Many permission checks return null on failure, so
 * those requests produce no result of their own.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System.Drawing;
using MelteLio;

namespace MelteLio.Web.Areas.Manage.Views
{
    public partial class CmsTeachPlanController : BaseCmsAdmin
    {
        /// <summary>
        /// 权限验证标识
        /// </summary>
        public const string sign = "CmsTeachPlan_";
        /// <summary>
        /// 频道列表显示的序列
        /// </summary>
        public string ListHead = "序号#课程表标题#封面图#状态#排序#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// 列表的英文序列
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";
        #region 课程表列表
        /// <summary>
        /// 课程表列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsTeachPlan_List", "", false)]
        public ActionResult List()
        {
            // Fills only what the list page needs around the grid: the action buttons, the user's
            // permission string and the two search dropdowns (field and date range); rows arrive
            // separately through List_Data.
            ViewData["actions"] = GetActions("CmsTeachPlan", "[Cms教学课程表]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            return View();
        }
        /// <summary>
        /// 课程表列表数据
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsTeachPlan_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // Both flags default to "true", so a request without them renders the HTML grid;
            // isData "false" switches to Excel export, and isAll then picks the whole result or
            // only the current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");

            #region 每页数量
            // The requested size is passed to PageUtils.PageSizeCookie and replaced by whatever
            // that returns.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            #endregion
            #region 参数

            // Every filter reaches the pager through this object; the free-text strWhere from the
            // client is cleared further down and never used.
            T_CmsTeachPlanParams routeValue = new T_CmsTeachPlanParams();
            #region 拼接个人查看的权限

            // Scans the comma-separated view actions: "CmsTeachPlan_AllData" always ends with
            // F_PersonalData false, whatever the order. For example,
            // "CmsTeachPlan_Personal,CmsTeachPlan_AllData" first sets personal mode and the user
            // id, and then AllData switches it off. An empty string, or one holding neither entry,
            // sets F_NoneData. Entries must match exactly, because Split leaves any spaces in
            // place.
            string UserAction = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 428);
            if (UserAction.ToLower().Trim() != "")
            {
                int countForData = 0;
                bool temggtg = false;
                foreach (string item in UserAction.Split(','))
                {
                    switch (item)
                    {
                        case "CmsTeachPlan_AllData":
                            countForData += 1;
                            routeValue.F_AllData = true;
                            routeValue.F_PersonalData = false;
                            temggtg = true;
                            break;
                        case "CmsTeachPlan_Personal":
                            if (!temggtg)
                            {
                                countForData += 1;
                                routeValue.F_PersonalData = true;
                                routeValue.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                if (countForData == 0)
                {
                    routeValue.F_NoneData = true;
                }
            }
            else
            {
                routeValue.F_NoneData = true;
            }
            #endregion
            // TypeId must be an integer string; int.Parse throws on null or non-numeric input, and
            // nothing here catches it.
            routeValue.F_TypeId = int.Parse(TypeId);//课程表大类
            routeValue.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            routeValue.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            //分类搜索相关
            switch (routeValue.F_SearchType.Trim().ToLower())
            {
                case "name":
                    routeValue.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    routeValue.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    routeValue.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    routeValue.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            // "addtime" and "updatedate" parse the dates the same way here, so only
            // F_SearchDateType tells them apart; DateTime.Parse throws on text it cannot read.
            switch (routeValue.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        routeValue.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        routeValue.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        routeValue.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        routeValue.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            // At least one whole day is required between the two dates. With a begin at midnight
            // and an end 23 hours later, Days is 0 and the range is rejected; exactly 24 hours
            // later gives 1 and the range is accepted. On rejection errorInfo reports the problem
            // and the method returns null.
            if (routeValue.F_DateBegin != null && routeValue.F_DateEnd != null)
            {
                if ((((DateTime)routeValue.F_DateEnd) - ((DateTime)routeValue.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }
            // A missing or non-numeric status becomes -100 rather than failing the request.
            try
            {
                routeValue.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                routeValue.F_MarkStatus = -100;
            }
            // For a full export the page size becomes int.MaxValue, so one page holds every
            // matching row.
            if (isData == "false" && isAll == "true")//导出全部数据，取消分页
            {
                pageSize = int.MaxValue;
            }
            #endregion
            strWhere = "";
            // The client's sort text is passed through SafeOrder before it reaches the pager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsTeachPlanPager pager = T_CmsTeachPlan.GetPager(routeValue, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsTeachPlan> models = pager.Data;
            // Export permissions are checked only after the query has run. Either the whole result
            // or the current page is handed to List_Excel.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    //导出全部权限
                    if (!checkAction("CmsTeachPlan_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    //导出当前页权限
                    if (!checkAction("CmsTeachPlan_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(models);
            }
            #region 拼接列表数据开始
            string lstData = "";
            bool isHide = false;//显示勾选项标识
            // The checkbox column is hidden unless the action string contains
            // ",CmsTeachPlan_List," or ",CmsTeachPlan_DeleteMore,". The surrounding commas make
            // only whole entries match, so an entry at the very start or end of the string matches
            // only if commas are there too.
            string perStr = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (perStr.IndexOf(",CmsTeachPlan_List,".ToLower()) < 0 && perStr.IndexOf(",CmsTeachPlan_DeleteMore,".ToLower()) < 0)//是否显示复选框
            {
                isHide = true;
            }
            // isHide is passed to the header as well, so the header and the row cells agree on
            // whether a checkbox column exists.
            string tableHeaderStr = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isHide);
            lstData += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHeaderStr + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                //授权菜单按钮
                lstData += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isHide)
                {
                    // The checkbox named Item_ids carries the row's F_Id.
                    lstData += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", models[i].F_Id.ToString());
                }
                // Each cell is emitted only when its title occurs in ListHead, which keeps the row
                // cells in line with the header built from the same string.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", -1);
                }
                if (ListHead.IndexOf("课程表标题") >= 0)
                {
                    // The name is HTML-encoded because it is entered text placed inside markup;
                    // the numeric columns go out unencoded.
                    lstData += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 100, 100), "", "", "", -1);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", -1);
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", -1);
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", -1);
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", -1);
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", -1);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    lstData += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss"), "", "", "", -1);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // T_UpdateUser may be null, so the updater's name falls back to an empty cell.
                    lstData += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, ""), "", "", "", -1);
                }
                #region 操作列表
                string sModel = "";
                string eModel = "";
                string vModel = "";
                // The same action string is fetched and lowercased on every row; the comparison
                // strings are lowercased too, so case never decides a match.
                string urlAction = GetUserAcitonString().ToLower();
                //判断是否拥有编辑权限
                if (urlAction.IndexOf(",CmsTeachPlan_Edit,".ToLower()) >= 0)
                {
                    // The link templates hold positional placeholders that the second
                    // string.Format fills: {0} F_Id, {1} F_TypeId, {2} a double quote, {3} "{",
                    // {4} "}", {5} the encoded name and {6} the Guid. The braces and quotes arrive
                    // as arguments so that the template can contain them literally.
                    eModel = @"
<a class='btnEdit' href='/Manage/CmsTeachPlan/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='CmsTeachPlan_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                //判断是否拥有查看权限
                if (urlAction.IndexOf(",CmsTeachPlan_View,".ToLower()) >= 0)
                {
                    vModel = @"
<a class='btnView' href='/Manage/CmsTeachPlan/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsTeachPlan_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>查看</span>
</a>";
                }
                //判断是否拥有删除权限
                if (urlAction.IndexOf(",CmsTeachPlan_Delete,".ToLower()) >= 0)
                {
                    // The delete link calls Item_DelItem with the row id inside quote characters
                    // supplied later as {2}.
                    sModel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only places the three templates into one cell; their
                // placeholders survive because argument values are not parsed. A template the user
                // lacks permission for stays empty, leaving a blank line.
                string strModel = string.Format(@"
<td>
{0}
{1}
{2}
</td>", sModel, eModel, vModel);
                // The second Format fills the template placeholders with this row's values.
                lstData += string.Format(strModel, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
                #endregion
                lstData += "</tr>";
            }
            lstData += "</tbody></table>";
            //分页
            lstData += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            // The grid is returned as a one-element string list; AllowGet lets the list page fetch
            // it with GET.
            List<string> ListForData = new List<string>();
            ListForData.Add(lstData);
            return Json(ListForData, JsonRequestBehavior.AllowGet);
            #endregion
        }
        /// <summary>
        /// Writes a header row at row 0 from ListHead and one row per model below it. The data
        /// columns use fixed indices 0 to 10 in ListHead's order, so reordering ListHead would put
        /// values under the wrong headers. The workbook is saved under /upload/ and returned as a
        /// download.
        /// </summary>
        public FileResult List_Excel(List<T_CmsTeachPlan> models)
        {
            IList<string> Head = new List<string>();//列表表头
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                Head.Add(ListHead.Split('#')[i]);
            }
            // The file name is sign plus a timestamp to the second, so two exports within the same
            // second share a name.
            string ReturnFilesName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string Path = Server.MapPath("/upload/") + ReturnFilesName;
            ExcelFile page = new ExcelFile();
            ExcelWorksheet worksheet = page.Worksheets.Add("Sheet1");
            // This is the row offset that shifts every data row below the header.
            int miscellaneous = 1;
            //列表表头
            if (Head != null && Head.Count > 0)
            {
                for (int i = 0; i < Head.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;//水平居中
                    worksheet.Columns[i].Width = 6000;
                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    worksheet.Cells[0, i].Value = Head[i];//列表内容
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);//表头背景色
                }
            }
            // Every value is written as a string. The updater column holds F_UpdateUserId, while
            // the HTML grid shows the updater's name.
            for (int i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + miscellaneous].Height = 360;
                worksheet.Rows[i + miscellaneous].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("课程表标题") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 2].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 3].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 4].Value = models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 5].Value = models[i].F_ViewNum == null ? "" : models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 6].Value = models[i].F_GuestBookNum == null ? "" : models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 7].Value = models[i].F_GoodNum == null ? "" : models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 8].Value = models[i].F_BadNum == null ? "" : models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 9].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    worksheet.Cells[i + miscellaneous, 10].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString();
                }
            }
            // The workbook is saved to disk first; the same path is then mapped again and streamed
            // back with the original file name.
            page.SaveXls(Path);
            string FilePath = Server.MapPath("/upload/" + ReturnFilesName);
            return File(FilePath, "application/ms-excel", ReturnFilesName);
        }
        #endregion
        #region 编辑添加
        /// <summary>
        /// 编辑添加
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // The dropdowns are filled before any permission check. A non-empty F_Id in the query
            // means edit: it needs CmsTeachPlan_Edit and loads the record. Otherwise the request
            // is an add: it needs CmsTeachPlan_Add, takes its type from F_TypeId and stamps both
            // dates with the current time.
            T_CmsTeachPlan model = new T_CmsTeachPlan();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsTeachPlan_Edit", "编辑"))
                {
                    return null;
                }
                model = T_CmsTeachPlan.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsTeachPlan_Add", "添加"))
                {
                    return null;
                }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            #region 课程表类型
            // The type dropdown lists children of the query's TypeId; a missing or non-numeric
            // value falls back to 10411.
            int parentTypeId = 10411;
            try
            {
                parentTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                parentTypeId = 10411;//课程表大类
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(parentTypeId);//课程表类型
            #endregion
            // The loaded or newly seeded record becomes the form's model.
            ViewData.Model = model;
            return View("Edit");
        }
        #endregion
        #region 编辑保存
        /// <summary>
        /// 编辑保存
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel jsMsg = new AjaxModel();
            // ValidateInput(false) lets HTML fields such as F_Info pass request validation, so
            // Action must be checked here. "Edit" loads the stored record first; any other value
            // starts from a new model.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsTeachPlan model = new T_CmsTeachPlan();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsTeachPlan.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }


            try
            {
                // Every numeric field goes through int.Parse. A missing field becomes "" and
                // throws, which the catch below turns into a format error message, so the form
                // must post all of them, F_Id included, even on add. The posted F_Id also
                // overwrites the loaded one.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                // Permissions are checked inside the try after parsing. An add stamps add and
                // update dates, the session user as both adder and updater, and a new Guid. If
                // Session["UserId"] is missing, the resulting exception is caught and reported in
                // the same way.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsTeachPlan_Add", "添加"))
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
                    if (!checkAction("CmsTeachPlan_Edit", "编辑"))
                    {
                        return null;
                    }
                    // The posted F_Guid must equal the Guid of the record loaded by F_Id, so a
                    // changed F_Id alone cannot redirect the edit to another record.
                    string guidForCheck = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != guidForCheck)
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

            // Single quotes are doubled because the name is placed inside a raw condition string
            // for FindAll. For example, O'Neil becomes O''Neil.
            string nameForSql = (model.F_Name ?? "").Replace("'", "''");
            // Add rejects any existing record with the same name. An Action that is neither "Add"
            // nor "Edit" passes the add path above, saves nothing and reaches return View().
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 判断是否有重复的Name
                if (T_CmsTeachPlan.FindAll(" F_Name = '" + nameForSql + "' ", "", "*", 0, 0).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                #endregion
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success the client is forwarded to this record's Edit page. That URL
                        // is built from the controller and TypeId in the query string and the
                        // model's F_Id after Save.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + Request.QueryString["controller"] + "/Edit?Action=Edit&F_TypeId=" + Request.QueryString["TypeId"] + "&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id.ToString()));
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
                #region 判断是否有重复的Name
                // Edit excludes the record itself through F_Id<>, so saving without renaming never
                // counts as a duplicate.
                if (T_CmsTeachPlan.FindAll(" F_Name = '" + nameForSql + "' and F_Id<>" + model.F_Id, "", "*", 0, 0).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                #endregion
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + Request.QueryString["controller"] + "/Edit?Action=Edit&F_TypeId=" + Request.QueryString["TypeId"] + "&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            return View();
        }
        #endregion
        #region 删除
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> returnValue = new List<string>();
            string Success = "false";
            // A failed checkPermission(10001) returns "codeError" before any id is read.
            if (!(ControllerHelp.checkPermission(10001)))
            {
                returnValue.Add("codeError");
                return Json(returnValue, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma is removed, so "3,5," becomes "3,5".
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idArr = ids.Split(',');
                // Two or more ids require CmsTeachPlan_DeleteMore. A single id is accepted with
                // either that or CmsTeachPlan_Delete through checkActionMore.
                if (idArr.Length > 1)
                {
                    if (!checkAction("CmsTeachPlan_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsTeachPlan_DeleteMore,CmsTeachPlan_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                // Deleting works in two stages: a record whose status is not -1 is only set to -1
                // and updated, and a record already at -1 is removed. Deleting the same id twice
                // therefore removes it for good.
                for (int i = 0; i < idArr.Length; i++)
                {
                    T_CmsTeachPlan model = T_CmsTeachPlan.FindByF_Id(int.Parse(idArr[i]));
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
                // Any exception, including from an empty ids string, since int.Parse("") throws,
                // stops the loop and reports "false". Ids processed before the failure stay
                // changed.
                Success = "true";
            }
            catch
            {
                Success = "false";
            }
            returnValue.Add(Success);
            return Json(returnValue, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region 课程表查看
        /// <summary>
        /// 课程表查看
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsTeachPlan_View", "", false)]
        public ActionResult View(int id)
        {
            // The Guid query value is required, so a record cannot be viewed by its numeric id
            // alone.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsTeachPlan model = new T_CmsTeachPlan();
            model = T_CmsTeachPlan.FindByF_Id(id);
            // The stored Guid must equal the query value exactly as a string before the record is
            // shown.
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
