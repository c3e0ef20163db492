/*
 * Runs the back-office management screens for tags. List sends the list page with its menu and
 * dropdown data. List_Data turns the search form into a permission-scoped T_TagParams, gets one
 * page from T_Tag.GetPager, and returns either the table HTML or an Excel file built by
 * List_Excel. Edit fills the form model, and Action_Edit_Add receives the posted form and branches
 * on its "Action" field to save or update, after a Guid and duplicate-name check. Delete,
 * BatchAction, the TagModuleRela pair and Action_ResetItemCount change stored tags and reply with
 * a JSON array of flag strings.
 */
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Drawing;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Entities.Model.Common;
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Some rights are checked by attribute. Others are checked inside the action with checkAction
    /// or checkActionMore, because the right needed depends on the request, such as add versus edit
    /// or single versus multi delete. A false result makes the action return null, which MVC sends
    /// back as an empty response.
    /// </summary>
    public class TagController : BaseSystemAdmin
    {
        #region 列表-ListGridView
        /// <summary>
        /// 页面签名
        /// </summary>
        public const string sign = "Tag_";
        /// <summary>
        /// 列表页ListHead
        /// </summary>
        public string ListHead = "序号#封面图#名称#子项数量#状态#排序#更新人#更新日期";
        /// <summary>
        /// 列表页ListHeadEn
        /// </summary>
        public string ListHeadEn = "F_Id#F_Logo#F_Name#F_ItemCount#F_MarkStatus#F_SortOrder#F_UpdateUserId#F_UpdateDate";

        /// <summary>
        /// 页面访问-无数据加载
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("Tag_List")]
        public ActionResult List()
        {
            #region 页面菜单模块
            // The extra menu entry is added by key. If GetActions already returned a
            // "ResetItemCount" key, Dictionary.Add would throw ArgumentException.
            Dictionary<string, string> actions = GetActions("Tag", "[一级菜单]");
            // The markup goes into the menu as raw HTML. Its onclick names the script function
            // Item_ResetItemCount, which the List view has to define for the button to do
            // anything.
            actions.Add("ResetItemCount", @"
                            <li>
                                <a class='edit' onclick='Item_ResetItemCount()'>
                                    <span>重置子项数量</span>
                                </a>
                            </li>
                            ");
            ViewData["actions"] = actions;
            // This is the user's action names as one comma-separated string. List_Data probes the
            // same kind of string for ",Tag_X," tokens.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            #endregion
            #region 下拉选项
            // The two dropdowns differ only in the key passed and the boolean second argument.
            // Their entries are what the search form can post as strSearchType and
            // strSearchDateType.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            #endregion

            return View();
        }

        /// <summary>
        /// 页面获取数据
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="currentPage">currentPage</param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strCommonId"></param>
        /// <param name="strMarkStatus"></param>
        /// <param name="strSearchType"></param>
        /// <param name="strSearchDateType"></param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="isData"></param>
        /// <param name="isAll"></param>
        /// <returns></returns>
        [AdminAuthorize("Tag_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // Both flags arrive as strings. When missing they default to "true", so a plain call
            // skips the export branch and returns the HTML table of one page.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            // Whatever PageUtils.PageSizeCookie returns replaces the posted size. That value is
            // used both for paging and for the pager footer.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            #region 防止越权-查询条件
            // T_TagParams carries every filter. The data-scope flags set below decide which rows
            // GetPager may return, independently of the search fields.
            T_TagParams o = new T_TagParams();
            // Returns the user's view-scope action names for function 338 as a comma-separated
            // string. An empty string leads straight to F_NoneData.
            string userAndFunction = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 338);
            if (userAndFunction.ToLower().Trim() != "")
            {
                // nn counts recognised scope tokens. isUp records that Tag_AllData has been seen,
                // so a later Tag_Personal cannot narrow the scope again.
                int nn = 0;
                bool isUp = false;
                // Tokens are compared exactly, so case or surrounding spaces stop a match.
                // Example: "Tag_Personal,Tag_AllData" first sets personal scope with the user id
                // (nn=1), then AllData true and PersonalData false (nn=2), giving all data. In the
                // reverse order Tag_Personal is skipped because isUp is already true.
                foreach (string act in userAndFunction.Split(','))
                {
                    switch (act)
                    {
                        case "Tag_AllData":
                            nn = nn + 1;
                            o.F_AllData = true;
                            o.F_PersonalData = false;
                            isUp = true;
                            break;
                        case "Tag_Personal":
                            if (!isUp)
                            {
                                nn = nn + 1;
                                o.F_PersonalData = true;
                                o.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Only unrecognised tokens were present, for example just "Tag_List", so nothing
                // may be shown.
                if (nn == 0)
                {
                    o.F_NoneData = true;
                }
            }
            else
            {
                o.F_NoneData = true;
            }
            #endregion
            // TypeId must be an integer string. int.Parse throws on null or non-numeric text, and
            // nothing in this action catches it.
            o.F_TypeId = int.Parse(TypeId);
            o.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            o.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            // strName is one search box whose text goes into exactly one field, chosen by the
            // search type. An unknown or empty type ignores the text.
            switch (o.F_SearchType.Trim().ToLower())
            {
                case "name":
                    o.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    o.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // The integer overload of DefaultIsNullOrEmpty turns the search text into an
                    // id. How it treats non-numeric text is up to that helper.
                    o.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    o.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }
            // Both date types fill the same F_DateBegin and F_DateEnd. F_SearchDateType, already
            // set on o, tells the pager which column they apply to.
            switch (o.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        // DateTime.Parse throws FormatException on text it cannot read, and this
                        // is not caught here.
                        o.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        o.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        o.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        o.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            //日期比较
            if (o.F_DateBegin != null && o.F_DateEnd != null)
            {
                // TimeSpan.Days counts whole days and truncates. So an end only hours after the
                // begin gives 0 and is rejected. Example: begin at 00:00 and end at 23:00 on the
                // same day gives Days 0, and the action returns null after errorInfo.
                if ((Convert.ToDateTime(o.F_DateEnd) - Convert.ToDateTime(o.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }
            try
            {
                // Any status text that int.Parse rejects, including null or empty, becomes -100
                // instead of an error.
                o.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                o.F_MarkStatus = -100;
            }
            // Exporting everything makes one page hold every matching row by raising the page size
            // to int.MaxValue.
            if (isData == "false" && isAll == "true")
            {
                //导出全部
                pageSize = int.MaxValue;
            }
            // The posted strWhere is discarded, so filtering comes only from o. strOrder is passed
            // through StringExpand.SafeOrder before it reaches GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            //分页与排序
            T_TagPager pg = T_Tag.GetPager(o, strWhere, strOrder, currentPage, pageSize);
            //获取数据
            List<T_Tag> _list = pg.Data;
            // For an export, the right is checked after the data is fetched: Tag_ExportAll when
            // isAll is "true" in any case, otherwise Tag_ExportPage.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    //导出全部
                    if (!checkAction("Tag_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    //导出当前页
                    if (!checkAction("Tag_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(_list);
            }

            string strDate = "";
            #region 防止越权-包含权限时取消多选项
            //判断有没有单选权限
            bool disabledMore = false;
            // The action string and each probe are lowercased, so the match ignores case.
            // disabledMore turns true only when neither Tag_List nor Tag_DeleteMore is found. The
            // checkbox column is then left out of both the header and the rows.
            string Actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (Actions.IndexOf(",Tag_List,".ToLower()) < 0 && Actions.IndexOf(",Tag_DeleteMore,".ToLower()) < 0)
            {
                disabledMore = true;
            }
            #endregion

            #region 绑定表头-列表页
            // The two '#' lists are paired by position, so ListHead and ListHeadEn must keep the
            // same count and order.
            string header_html = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), disabledMore);
            #endregion
            #region 绑定表格内容
            strDate = strDate + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + header_html + "<tbody>";
            for (int i = 0; i < _list.Count; i++)
            {
                strDate = strDate + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                #region 展示相关数据信息
                if (!disabledMore)
                {
                    // The checkbox value is the raw F_Id and its alt holds the HTML-encoded name.
                    // Client script can read the selected ids from the Item_ids inputs.
                    strDate = strDate + @"<td><input name=""Item_ids"" value=""$F_Id"" type=""checkbox"" alt=""$F_Name""></td>".Replace("$F_Id", _list[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(_list[i].F_Name.ToString()));
                }
                // Each cell is written only if its header text occurs in ListHead. Taking a header
                // out of ListHead therefore drops that column here and in List_Excel.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(_list[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", _list[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(_list[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("子项数量") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(_list[i].F_ItemCount.DefaultIsNullOrEmpty(""), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(_list[i].F_MarkStatus), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(_list[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(_list[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    strDate = strDate + WebAction.GetTableTdInfo(_list[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                #endregion

                #region 展示操作
                string delstr = "";
                string editstr = "";
                string viewstr = "";
                string infostr = "";
                // The permission string is fetched again for every row and lowercased. The
                // ",Tag_X," probes below are lowercased to match.
                string myUserAndFunction = GetUserAcitonString().ToLower();
                if (myUserAndFunction.IndexOf(",Tag_Edit,".ToLower()) >= 0)
                {
                    // The snippet is a format template. {0} is the id, {1} the type id, {5} the
                    // encoded name and {6} the Guid. {2}, {3} and {4} stand for a double quote,
                    // '{' and '}' because literal braces would break the second string.Format.
                    // Example: param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                    editstr = @"
<a class='btnEdit' width='1200' height='600' href='/Manage/Tag/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Tag_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (myUserAndFunction.IndexOf(",Tag_View,".ToLower()) >= 0)
                {
                    viewstr = @"
<a class='btnView' width='1200' height='600' href='/Manage/Tag/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Tag_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>查看</span>
</a>";
                }
                if (myUserAndFunction.IndexOf(",Tag_Delete,".ToLower()) >= 0)
                {
                    delstr = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                if (myUserAndFunction.IndexOf("Tag_Config,".ToLower()) >= 0)
                {
                    infostr = @"
<a class='btnInfo' width='1200' height='600' href='/Manage/Tag/TagModuleRela?Action=Edit&F_TypeId={1}&F_TagId={0}' target='dialog' title='[配置]{5}' max='true' rel='Tag_List_Item_Config_{0}' resizable='true' drawable='true'>
<span>标签模块配置</span>
</a>";
                }
                // The four snippets are arguments here, not part of the format string. Their
                // placeholders pass through untouched, and empty strings leave blank lines for
                // actions the user lacks.
                string oper_html = string.Format(@"
{0}
{1}
{2}
{3}
", delstr, editstr, viewstr, infostr);
                //格式化标准化信息
                oper_html = string.Format(oper_html, _list[i].F_Id.ToString(), _list[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(_list[i].F_Name), _list[i].F_Guid.ToString());
                // With F_Id 12 and F_TypeId 3, the edit link becomes
                // /Manage/Tag/Edit?Action=Edit&F_TypeId=3&F_Id=12 with rel Tag_List_Item_Info_12.
                strDate = strDate + WebAction.GetTableTdInfo(oper_html, "", "", "", 160);
                #endregion
                strDate = strDate + "</tr>";
            }
            strDate = strDate + "</tbody></table>";
            // The footer uses the pager's own rowCount, currentPage and timeUse. Only the page
            // size comes from this action.
            strDate = strDate + PageUtils.TablePager(pageSize, pg.rowCount, pg.currentPage, pg.timeUse);
            #endregion
            List<string> list = new List<string>();
            list.Add(strDate);
            // The whole table is sent as the single string of a one-element JSON array. AllowGet
            // lets the list be fetched with GET.
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 页面获取数据-生成Excel
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_Tag> models)
        {
            #region 列表头部
            // The header cells are taken in ListHead order, and the data columns below use fixed
            // indexes 0 to 7 to match that order.
            IList<string> head = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                head.Add(ListHead.Split('#')[i]);
            }
            #endregion
            #region Excel文档
            // _excelName is only the download name: sign plus local time to the second, with hh as
            // the 12-hour clock. The file on disk gets a random Guid name in the temp folder, so
            // parallel exports do not collide.
            string _excelName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string excelName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            // A GemBox ExcelLite workbook with a single worksheet, filled in memory and written
            // out once at the end.
            GemBox.ExcelLite.ExcelFile ef = new GemBox.ExcelLite.ExcelFile();
            GemBox.ExcelLite.ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            int rowsCount = models.Count;
            // Row 0 holds the header, so data row i goes to sheet row i + 1.
            int excelRowsBegin = 1;
            if (head != null && head.Count > 0)
            {
                for (int i = 0; i < head.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = head[i];
                    ws.Cells[0, i].Style.Font.Size = 210;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            for (int i = 0; i < rowsCount; i++)
            {
                ws.Rows[i + excelRowsBegin].Height = 360;
                ws.Rows[i + excelRowsBegin].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Unlike the HTML table, values are exported raw: the logo path as text, the
                    // status as its integer, and the updater as F_UpdateUserId rather than a name.
                    ws.Cells[i + excelRowsBegin, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    ws.Cells[i + excelRowsBegin, 2].Value = models[i].F_Name.DefaultIsNullOrEmpty("").ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    ws.Cells[i + excelRowsBegin, 1].Value = models[i].F_Logo.DefaultIsNullOrEmpty("").ToString();
                }
                if (ListHead.IndexOf("子项数量") >= 0)
                {
                    ws.Cells[i + excelRowsBegin, 3].Value = models[i].F_ItemCount.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[i + excelRowsBegin, 4].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[i + excelRowsBegin, 5].Value = models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ws.Cells[i + excelRowsBegin, 6].Value = models[i].F_UpdateUserId.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[i + excelRowsBegin, 7].Value = models[i].F_UpdateDate.ToString();
                }
            }
            // The workbook is saved to the temp file, read back as bytes and the file deleted. The
            // bytes are then returned as an attachment with the application/ms-excel type.
            ef.SaveXls(excelName);
            byte[] fileData = System.IO.File.ReadAllBytes(excelName);
            System.IO.File.Delete(excelName);
            return File(fileData, "application/ms-excel", _excelName);
            #endregion
        }
        #endregion
        #region 查看-View

        [AdminAuthorize("Tag_View")]
        public ActionResult View(int id)
        {
            // A Guid query value is required besides the id, so a page cannot be opened by id
            // alone.
            if (Request.QueryString["Guid"] == null)
            {
                //失败处理逻辑
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_Tag model = new T_Tag();
            model = T_Tag.FindByF_Id(id);
            // The stored Guid is compared in its default ToString form, so the query value must
            // match that text exactly, including hyphens and letter case.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                //失败处理逻辑
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View();
        }
        #endregion
        #region 编辑-Index
        /// <summary>
        /// 编辑-实例化模型
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            T_Tag _form = new T_Tag();
            #region 实例化下拉选项
            #region 赋值下拉选项
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            #endregion
            #endregion
            // A non-blank F_Id means edit: it needs Tag_Edit and loads the stored tag. Otherwise
            // it needs Tag_Add and starts a blank tag.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("Tag_Edit", "编辑"))
                {
                    return null;
                }
                _form = T_Tag.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("Tag_Add", "添加"))
                {
                    return null;
                }
                // For a new tag, F_TypeId from the query presets the type, and the matching T_Type
                // is loaded for the form.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    _form.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    _form.T_Type = T_Type.FindByF_Id(_form.F_TypeId);
                }
                _form.F_AddDate = DateTime.Now;
                _form.F_UpdateDate = DateTime.Now;
            }
            try
            {
                ///TypeId
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }
            ViewData.Model = _form;
            return View();
        }
        /// <summary>
        /// 编辑页面-添加功能
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel am = new AjaxModel();
            // The "Action" form field drives everything below. "Edit" loads and updates, "Add"
            // saves, and any other value returns the view without storing.
            if (Request.Form["Action"] == null)
            {
                //失败处理逻辑
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_Tag _form = new T_Tag();
            // On edit, the stored record is loaded first. Fields not assigned below, such as
            // F_AddDate, F_AddUserId and F_Guid, keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                _form = T_Tag.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // int.Parse on an empty string throws FormatException. So F_Id, F_TypeId,
                // F_ItemCount, F_MarkStatus and F_SortOrder must all be posted as integers, even
                // on Add. Otherwise the catch below answers with the input format message.
                _form.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                _form.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                _form.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                _form.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                _form.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                _form.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                _form.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                _form.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                _form.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                _form.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                _form.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                _form.F_ItemCount = int.Parse(Request.Form["F_ItemCount"].DefaultIsNullOrEmpty(""));
                _form.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                _form.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                _form.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                _form.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                _form.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                // The right is checked only after parsing. Any value other than "Edit" is prepared
                // as an add, with creation stamps and a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("Tag_Add", "添加"))
                    {
                        return null;
                    }
                    _form.F_AddDate = DateTime.Now;
                    // Session["UserId"] must hold an integer. If it is missing, ToString throws
                    // and the catch reports it as an input format error.
                    _form.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _form.F_UpdateDate = DateTime.Now;
                    _form.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    _form.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("Tag_Edit", "编辑"))
                    {
                        return null;
                    }
                    // The posted F_Guid must equal the stored one, so an edit applies only to the
                    // record the form was opened for.
                    string currentGuid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (_form.F_Guid.ToString() != currentGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    _form.F_UpdateDate = DateTime.Now;
                    _form.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception err)
            {
                //失败处理逻辑
                return Json(ReturnInfo.field("内容输入格式有误。" + err.Message.ToString()));
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                // ConfirmName returning true means the name is already taken, and the add is
                // refused.
                if (T_Tag.ConfirmName(_form.F_Name))
                {
                    //失败处理逻辑
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_Tag.Save(_form);
                    // On success the reply forwards to the Edit page for the new F_Id, using the
                    // dialog key sign + "List_Info_" + id.
                    if (_form != null)
                    {
                        //授权跳转页面到编辑页
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/Tag/Edit?Action=Edit&F_TypeId=" + sign + "TypeId" + "&F_Id=" + _form.F_Id.ToString(), sign + "List_Info_" + _form.F_Id.ToString()));
                    }
                    else
                    {
                        //失败处理逻辑
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception err)
                {
                    //失败处理逻辑
                    return Json(ReturnInfo.field("添加失败" + err.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // For edits, the two-argument overload is called with the tag's own F_Id.
                if (T_Tag.ConfirmName(_form.F_Name, _form.F_Id))
                {
                    //失败处理逻辑
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_Tag.Update(_form);
                    //授权跳转页面到编辑页
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/Tag/Edit?Action=Edit&F_TypeId=" + sign + "TypeId" + "&F_Id=" + _form.F_Id.ToString(), sign + "List_Info_" + _form.F_Id.ToString()));
                }
                catch (Exception err)
                {
                    //失败处理逻辑
                    return Json(ReturnInfo.field("更新失败，失败原因" + err.Message.ToString()));
                }
            }
            else
            {
                return View();
            }
        }
        #endregion
        #region 删除计划任务
        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list_int = new List<string>();
            string _flag = "false";
            // A false permission result replies with ["codeError"] instead of a true/false flag.
            if (!ControllerHelp.checkPermission(10001))
            {
                list_int.Add("codeError");
                return Json(list_int, JsonRequestBehavior.AllowGet);
            }
            //结尾删除批次号
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // An empty ids string splits to one empty entry. int.Parse then throws and the
                // reply is ["false"].
                string[] _ids = ids.Split(',');
                if (_ids.Length > 1)
                {
                    //多选删除
                    if (!checkAction("Tag_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    //单个删除(或者多选删除)
                    if (!checkActionMore("Tag_DeleteMore,Tag_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                // Deletion takes two steps. The first call sets status -1 and updates, and only a
                // call on a row already at -1 removes it. If an id fails mid-loop, earlier ids
                // stay changed and the reply is "false".
                for (int i = 0; i < _ids.Length; i++)
                {
                    T_Tag m = T_Tag.FindByF_Id(int.Parse(_ids[i]));
                    //系统的设置规则以状态为-1时，真正删除
                    if (m.F_MarkStatus != -1)
                    {
                        //删除操作变成修改操作,相关信息
                        m.F_MarkStatus = -1;
                        m.Update();
                    }
                    else
                    {
                        //进行删除操作
                        m.Delete();
                    }
                }
                _flag = "true";
            }
            catch
            {
                _flag = "false";
            }
            list_int.Add(_flag);
            return Json(list_int, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region BatchAction
        /// <summary>
        /// 列表页批量操作
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("Tag_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list_int = new List<string>();
            string _flag = "false";
            ids = ids.DefaultIsNullOrEmpty("");
            // The ids are normalised by ReFormatIds. If nothing remains, "true" is returned
            // without touching any row.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                _flag = "true";
                list_int.Add(_flag);
                return Json(list_int, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an integer for the status and type actions. The types and
            // recommend actions read it as text instead.
            int actionFlag = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                //将数据更改状态-字段：F_MarkStatus+T_ModuleMark
                case "markstatus":
                    T_Tag.Change_MarkStatus(ids, actionFlag);
                    break;
                //将数据更改类型-字段：F_TypeId
                case "type":
                    // A type id of 0 (or text the helper turns into 0) skips the change, yet the
                    // reply is still "true".
                    if (actionFlag == 0)
                        break;
                    T_Tag.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    break;
                //将数据更改类型-字段：F_TypeIds
                case "types":
                    T_Tag.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                //推荐位
                case "recommend":
                    // actionArg is a comma list of recommendation positions. Empty entries are
                    // skipped, and each position receives the whole id list.
                    string[] recommendItems = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    foreach (var item in recommendItems)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.Tag.ToString(), item.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
                default:
                    break;
            }
            // Unknown action names fall through and still report "true".
            _flag = "true";
            list_int.Add(_flag);
            return Json(list_int, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region 标签参数配置-3.4
        /// <summary>
        /// 标签模块相关配置
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("Tag_Config")]
        public ActionResult TagModuleRela()
        {
            // All modules are shown under one group whose id 1 and name are fixed placeholders for
            // the view.
            RelaInfo rlInfo = new RelaInfo();
            rlInfo.F_Id = 1;
            rlInfo.F_ModuleName = "模块名称";
            rlInfo.F_Items = new List<RelaInfoItem>();
            List<RelaInfo> rlInfoList = new List<RelaInfo>();
            rlInfoList.Add(rlInfo);
            //标签模块所有配置信息-有序列表
            IList<T_Module> tagModuleList = T_Module.FindAll();
            // F_TagId is parsed to an int before it is put into the SQL text, so non-numeric or
            // missing values throw instead of reaching the query.
            IList<T_TagModuleRela> tagModuleCheckedList = T_TagModuleRela.FindAll("Select * From T_TagModuleRela Where F_TagId=" + int.Parse(Request.QueryString["F_TagId"].ToString()));
            string tagMouleCheckItems = "";
            for (int j = 0; j < tagModuleCheckedList.Count; j++)
            {
                // Each linked module id is wrapped in '#' on both sides. Ids 3 and 12 give
                // "#3##12#", so a probe for "#2#" does not falsely match inside "#12#".
                tagMouleCheckItems = tagMouleCheckItems + "#" + tagModuleCheckedList[j].F_ModuleId.ToString() + "#";
            }
            for (int t = 0; t < tagModuleList.Count; t++)
            {
                RelaInfoItem rlsInfo = new RelaInfoItem();
                rlsInfo.F_Id = tagModuleList[t].F_Id;
                if (tagMouleCheckItems.IndexOf("#" + rlsInfo.F_Id.ToString() + "#") >= 0)
                {
                    rlsInfo.F_IsCheck = true;
                }
                else
                {
                    rlsInfo.F_IsCheck = false;
                }
                rlsInfo.F_ItemName = tagModuleList[t].F_Name;
                rlInfoList[0].F_Items.Add(rlsInfo);
            }
            ViewData["ConfigInfo"] = rlInfoList;
            return View();
        }
        /// <summary>
        /// 标签模块相关配置【修改配置关系表】
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        [AdminAuthorize("Tag_Config")]
        public ActionResult Action_TagModuleRela_Config()
        {
            AjaxModel am = new AjaxModel();
            // The tag id comes from the query string, while the checked modules come from the form
            // field "c1".
            if (Request.QueryString["F_TagId"] == null)
            {
                //失败处理逻辑
                return Json(ReturnInfo.field("配置失败，未传入标签信息！"));
            }
            try
            {
                //删除原配置信息
                XCode.Entity<T_TagModuleRela>.Delete(" F_TagId=" + int.Parse(Request.QueryString["F_TagId"].ToString()) + " ");
                //获取当前的配置信息
                string[] checks = Request.Form.GetValues("c1");
                if (checks == null || checks.Length == 0)
                {
                    return Json(ReturnInfo.successAndClose("配置成功"));
                }
                // One link row is inserted per checked value, with F_SortOrder 1 and F_UserId 1
                // fixed. A non-numeric value throws part-way, after the delete and any earlier
                // inserts have run.
                for (int i = 0; i < checks.Length; i++)
                {
                    XCode.Entity<T_TagModuleRela>.Save(new T_TagModuleRela()
                    {
                        F_CreateDate = DateTime.Now,
                        F_IsView = true,
                        F_ModuleId = int.Parse(checks[i]),
                        F_Name = "",
                        F_SortOrder = 1,
                        F_TagId = int.Parse(Request.QueryString["F_TagId"].ToString()),
                        F_UserId = 1
                    });
                }
                return Json(ReturnInfo.successAndClose("配置成功"));
            }
            catch (Exception err)
            {
                //失败处理逻辑
                return Json(ReturnInfo.field("配置失败，失败原因" + err.Message.ToString()));
            }
        }
        #endregion
        #region 重置标籤子项數量-3.6
        /// <summary>
        /// 重置标籤子项數量
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        [AdminAuthorize("Tag_ResetItemCount")]
        public ActionResult Action_ResetItemCount()
        {
            // The reply is a JSON array of flag strings, the same shape Delete and BatchAction
            // use.
            List<string> list_int = new List<string>();
            try
            {
                T_Tag.ReSetCount();
            }
            catch
            {
                list_int.Add("false");
            }
            list_int.Add("true");
            return Json(list_int, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
