/*
 * Serves the admin screens for notices: listing, HTML table and Excel export, viewing, adding,
 * editing, deleting and batch changes. List renders the page shell and its dropdown data. The page
 * then calls List_Data, which builds a T_NoticesParams from the user's view permissions and the
 * search inputs, pages the rows through T_Notices.GetPager, and returns either one JSON string of
 * table HTML or, for exports, hands that page to List_Excel. ListHead drives which cells appear in
 * both the HTML table and the sheet. Edit renders the form that posts back to Action_Edit_Add.
 * Delete and BatchAction each answer with a one-element JSON array holding a status string.
 */
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Web;
using GemBox.ExcelLite;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 系统公告 - 控制器
    /// </summary>
    public class NoticesController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for the exported Excel download name, followed by a timestamp in List_Excel.
        /// </summary>
        public const string sign = "Notices_";
        //列表列头信息
        public string ListHead = "序号#标题#封面图#是否图片内容#状态#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// Field keys that pair by position with the captions in ListHead. Both strings are split
        /// on '#' and passed together to PageUtils.TableHeader, so both hold the same eleven
        /// entries in the same order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_IsImg#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";

        public NoticesController() : base()
        {
            // baseTypeId is a field of BaseSystemAdmin, and this value is set for every instance
            // of this controller.
            this.baseTypeId = 11899;
        }

        #region 列表

        /// <summary>
        /// 列表
        /// </summary>
        [AdminAuthorize("Notices_List", "", false)]
        public ActionResult List()
        {
            // Fills the view with the notices action buttons, the user's permission string and the
            // search, date-search and status dropdown items the page needs.
            ViewData["actions"] = GetActions("Notices", "[系统公告]");//权限信息
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(this.GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View();
        }

        /// <summary>
        /// 列表数据（不带权限验证，用于其他地方调用）
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页显示多少条数据，默认10条</param>
        /// <param name="currentPage">当前页码</param>
        /// <param name="TypeId">栏目Id</param>
        /// <param name="strName">查询的名称、编号等（根据选择类型）</param>
        /// <param name="strCommonId">查询的属性Id</param>
        /// <param name="strMarkStatus">状态</param>
        /// <param name="strSearchType">查询类型：1名称，2编号</param>
        /// <param name="strSearchDateType">查询类型：1添加时间，2更新时间</param>
        /// <param name="strDateBegin">开始日期</param>
        /// <param name="strDateEnd">结束日期</param>
        /// <param name="isData">是否返回数据，false-返回导出Excel</param>
        /// <param name="isAll">是否导出全部数据，false-导出当前页数据</param>
        [AdminAuthorize("Notices_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus
            , string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // When isData or isAll are not supplied they become "true", so a plain call returns
            // table data, and an export request that leaves out isAll exports every row.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // PageSizeCookie may replace the requested pageSize, so the value used below can
            // differ from what the page sent.
            pageSize = MelteLio.Common.Utils.PageUtils.PageSizeCookie(pageSize);
            #region 查询条件
            var pParam = new T_NoticesParams();
            //个人数据与全部数据
            string UserAction = T_User.GetFunctionViewActionStringByUserId(this.GetUserId(), 500);//需要的参数类型
            if (UserAction.ToLower().Trim() != "")
            {
                int ActionTypeCount = 0;
                bool isAllData = false;
                // Notices_AllData always wins over Notices_Personal whatever their order. For
                // "Notices_Personal,Notices_AllData", Personal first sets the personal flag and
                // user id, then AllData sets F_AllData and clears F_PersonalData. For
                // "Notices_AllData,Notices_Personal", the isAllData flag makes the Personal case
                // skip.
                foreach (string ActionInfo in UserAction.Split(new char[] { ',' }))
                {
                    switch (ActionInfo)
                    {
                        case "Notices_AllData":
                            ActionTypeCount += 1;
                            pParam.F_AllData = true;
                            pParam.F_PersonalData = false;
                            isAllData = true;
                            break;
                        case "Notices_Personal":
                            if (isAllData == false)
                            {
                                ActionTypeCount += 1;
                                pParam.F_PersonalData = true;
                                pParam.F_PersonalUserId = this.GetUserId();
                            }
                            break;
                    }
                }
                // The user has some view actions, but neither of the two that matter here, so no
                // rows are shown.
                if (ActionTypeCount == 0)
                {
                    pParam.F_NoneData = true;//全部不带数据
                }
            }
            else
            {
                pParam.F_NoneData = true;//全部不带数据
            }
            // int.Parse throws on a missing or non-numeric TypeId, and nothing here catches it, so
            // every caller must send a numeric column id.
            pParam.F_TypeId = int.Parse(TypeId);
            pParam.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            pParam.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // The search type picks which single field strName fills. "id" parses it with a
            // default of 0. An unknown or empty type applies no text filter at all.
            switch (pParam.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pParam.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    pParam.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    pParam.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    pParam.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, ""); 
                    break;
            }
            // Both date modes fill the same F_DateBegin and F_DateEnd. Which column they filter is
            // left to F_SearchDateType, which the params carry. DateTime.Parse throws on malformed
            // dates.
            switch (pParam.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        pParam.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pParam.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        pParam.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pParam.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (pParam.F_DateBegin.HasValue)
            {
                if (pParam.F_DateEnd.HasValue)
                {
                    // TimeSpan.Days counts whole days only, so the end must be at least a full day
                    // after the begin. Two values on the same day, or 23 hours apart, give 0 and
                    // are rejected with an error and a null result.
                    if ((Convert.ToDateTime(pParam.F_DateEnd) - Convert.ToDateTime(pParam.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            // A missing or non-numeric status becomes -100, which T_NoticesParams receives as the
            // status value.
            try { pParam.F_MarkStatus = int.Parse(strMarkStatus); }
            catch { pParam.F_MarkStatus = -100; }
            // Exporting all rows sets the page size to int.MaxValue so the single fetched page
            // holds every matching record.
            if (isData == "false" && isAll == "true") pageSize = int.MaxValue;//导出全部数据
            #endregion
            // Any strWhere from the caller is discarded, so only pParam filters rows. The sort
            // string goes through SafeOrder before it reaches GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var pm = T_Notices.GetPager(pParam, strWhere, strOrder, currentPage, pageSize);
            List<T_Notices> models = pm.Data;
            // The export permission checked depends on isAll. Either way the rows exported are the
            // page already fetched above.
            if (isData == "false")//导出Excel
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("Notices_ExportAll", "导出全部")) return null;
                }
                else
                {
                    if (!checkAction("Notices_ExportPage", "导出当前页")) return null;
                }
                return this.List_Excel(models);
            }
            #region 数据列表
            string TableBody = "";
            bool hidChecked = false;//隐藏多选删除

            // The action string is lowercased and searched for comma-wrapped names, so
            // ",notices_list," matches only the whole action name and not a longer one that starts
            // with it. The checkbox column shows when either name is present.
            string ActionString = T_User.GetFunctionActionStringByUserId(this.GetUserId()).ToLower();
            if (ActionString.IndexOf(",Notices_List,".ToLower()) < 0 && ActionString.IndexOf(",Notices_DeleteMore,".ToLower()) < 0)
            {
                hidChecked = true;
            } 
            // hidChecked goes to the header builder as well, so the header and each row agree on
            // whether the checkbox column exists.
            string TableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), hidChecked);//表头信息
            TableBody += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">"
                + TableHeader
            + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                TableBody += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!hidChecked)
                {
                    // The checkbox carries the record id as its value and the HTML-encoded title
                    // as alt text for the page's multi-select actions.
                    TableBody += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                                                  .Replace("$F_Id", models[i].F_Id.ToString())
                                                  .Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each cell is emitted only when ListHead contains its caption. Removing a caption
                // from ListHead therefore drops that cell here, and its entry in ListHeadEn must
                // go at the same position.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("是否图片内容") >= 0)
                {
                    // F_IsImg is compared as lowercase text with "true" to choose the tick or
                    // cross icon.
                    TableBody += "<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsImg.ToString().ToLower()== "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    TableBody += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // A record with no loaded update user shows an empty cell rather than
                    // throwing.
                    TableBody += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }

                #region 操作部分
                string delTarget = "";
                string EditItem = "";//编辑操作
                string ViewItem = "";//查看操作
                // The row's edit, view and delete links appear only when the user's action string
                // holds the comma-wrapped action name.
                string cActionString = this.GetUserAcitonString().ToLower();
                if (cActionString.IndexOf(",Notices_Edit,".ToLower()) >= 0)
                {
                    // These link templates keep numbered placeholders filled at the second Format
                    // call: {0} id, {1} type id, {2} a double quote, {3} and {4} the braces, {5}
                    // the encoded title, {6} the Guid.
                    EditItem = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Notices/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Notices_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (cActionString.IndexOf(",Notices_View,".ToLower()) >= 0)
                {
                    ViewItem = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Notices/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Notices_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (cActionString.IndexOf(",Notices_Delete,".ToLower()) >= 0)
                {
                    delTarget = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // The first Format only places the three templates in delete, edit, view order,
                // and missing links leave blank lines. The placeholders inside the inserted text
                // survive because Format does not rescan arguments.
                string CaoZuo = String.Format(@"
{0}
{1}
{2}
", delTarget, EditItem, ViewItem);
                // The braces come in as arguments because literal braces would need escaping in a
                // format string. For id 7 this yields param="{msg:'gogo'}" and
                // onclick="Item_DelItem('7');".
                CaoZuo = String.Format(CaoZuo, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
                TableBody += WebAction.GetTableTdInfo(CaoZuo, "", "", "", 160);
                #endregion
                TableBody += "</tr>";
            }
            TableBody += "</tbody></table>";

            // The pager markup uses the total row count and timing from GetPager and follows the
            // closed table in the same string.
            string Pager = PageUtils.TablePager(pageSize, pm.rowCount, pm.currentPage, pm.timeUse);//表格分页信息
            TableBody += Pager;
            // The page receives a JSON array whose single element is the complete table and pager
            // HTML.
            List<string> list = new List<string>();
            list.Add(TableBody);
            return Json(list, JsonRequestBehavior.AllowGet);
            #endregion
        }

        #endregion

        #region Excel
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="models">导出数据</param>
        public FileResult List_Excel(List<T_Notices> models)
        {
            // The sheet header is the ListHead captions in order, written to row 0.
            IList<string> HeadList = new List<string>();
            for (int j = 0; j < ListHead.Split('#').Length; j++)
            {
                HeadList.Add(ListHead.Split('#')[j]);
            }
            // The download gets a readable name with the sign prefix. The working file under the
            // temp folder gets a random GUID name, so concurrent exports do not write to the same
            // path.
            String nametime = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            String strTempFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile excel = new ExcelFile();
            ExcelWorksheet sheet = excel.Worksheets.Add("Sheet1");
            // Data rows start at row 1, directly under the header row.
            int headRow = 1;
            if (HeadList != null && HeadList.Count > 0)
            {

                for (int i = 0; i < HeadList.Count; i++)
                {
                    // Column alignment and width are set per column. The header row's height and
                    // alignment are set again on every pass, and each header cell gets white text
                    // on a gray fill.
                    sheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    sheet.Columns[i].Width = 6000;
                    sheet.Rows[0].Height = 360;
                    sheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    sheet.Cells[0, i].Value = HeadList[i];
                    sheet.Cells[0, i].Style.Font.Size = 210;
                    sheet.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    sheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            // Unlike the HTML table, each field goes to a fixed column index from 0 to 10 matching
            // ListHead's order. A missing caption leaves that column empty rather than shifting
            // the later ones.
            for (int i = 0; i < models.Count; i++)
            {
                sheet.Rows[headRow + i].Height = 360;
                sheet.Rows[headRow + i].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    sheet.Cells[headRow + i, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    sheet.Cells[headRow + i, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    sheet.Cells[headRow + i, 2].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("是否图片内容") >= 0)
                {
                    sheet.Cells[headRow + i, 3].Value = models[i].F_IsImg.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is exported as its raw number and the updater as a user id, whereas
                    // the HTML table shows the status label and the updater's name.
                    sheet.Cells[headRow + i, 4].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    sheet.Cells[headRow + i, 5].Value = models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    sheet.Cells[headRow + i, 6].Value = models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    sheet.Cells[headRow + i, 7].Value = models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    sheet.Cells[headRow + i, 8].Value = models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    sheet.Cells[headRow + i, 9].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    sheet.Cells[headRow + i, 10].Value = models[i].F_UpdateUserId.ToString();
                }
            }

            // The workbook is saved to the temp path, read back into memory and deleted before the
            // File result is returned, so no file remains on disk afterwards.
            excel.SaveXls(strTempFileName);
            byte[] fileData = System.IO.File.ReadAllBytes(strTempFileName);
            System.IO.File.Delete(strTempFileName);
            return File(fileData, "application/ms-excel", nametime);

        }
        #endregion

        #region 查看

        /// <summary>
        /// 查看记录
        /// </summary>
        /// <param name="id">编号</param>
        [AdminAuthorize("Notices_View", "", false)]
        public ActionResult View(int id)
        {
            // Viewing needs the record's Guid in the query string as well as its id. The list's
            // view link supplies it from F_Guid.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            var model = new T_Notices();
            model = T_Notices.FindByF_Id(id);
            // Both sides compare as Guid.ToString() output, the same format the list link writes,
            // so a link built by List_Data matches.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }

        #endregion

        #region 编辑、添加

        /// <summary>
        /// 编辑记录
        /// </summary>
        public ActionResult Edit()
        {
            // A non-empty F_Id in the query string means editing an existing record, and anything
            // else means adding. Each path checks its own permission before loading data.
            var model = new T_Notices();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();//是/否
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("Notices_Edit", "编辑")) return null;
                model = T_Notices.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("Notices_Add", "添加")) return null;//权限验证
                // When adding, an optional F_TypeId pre-selects the column and loads its T_Type
                // for the form. The add and update dates start at the current time.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 执行编辑及添加方法
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            var ajaxResult = new AjaxModel();
            // The posted Action decides the flow: "Edit" loads the stored record to overwrite, and
            // any other value starts from a new entity.
            if (Request.Form["Action"] == null) return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            #region 传值
            T_Notices model = new T_Notices();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_Notices.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // int.Parse and Boolean.Parse throw on text that is not a number or a boolean. Any
                // exception in this block, including from the Session reads below, is caught and
                // reported as a format error with its message, so the form must post every parsed
                // field.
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
                model.F_IsImg = Boolean.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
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

                // Any Action other than "Edit" passes the add permission check here, stamps both
                // dates and user ids from Session["UserId"], and assigns a fresh Guid.
                if (Request.Form["Action"].ToString() != "Edit")//添加
                {
                    if (!checkAction("Notices_Add", "添加")) return null;
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else//编辑
                {
                    if (!checkAction("Notices_Edit", "编辑")) return null;
                    // An edit is accepted only when the posted F_Guid equals the stored record's
                    // Guid, matched the same way as in View.
                    string model_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != model_Guid)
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
            #endregion
            // Only "Add" inserts and only "Edit" updates. Any other Action value, after the add
            // checks above, falls through to rendering the view.
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 添加记录
                // Adding is refused when ConfirmName reports the title as existing. The edit
                // branch also passes the record's id to ConfirmName.
                if (T_Notices.ConfirmName(model.F_Name))//该名称已经存在
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    Entity<T_Notices>.Save(model);//添加记录
                    if (model != null)
                    {
                        // After Save the record's F_Id feeds the forward URL and the tab name that
                        // the success response returns.
                        string newName = "Tag_List_Info_" + model.F_Id.ToString();
                        string forwardURL = "/Manage/Notices/Edit?Action=Edit&F_TypeId=Notices_TypeId&F_Id=" + model.F_Id.ToString() + "";
                        return Json(ReturnInfo.successForward("添加成功", forwardURL, newName));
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
                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 编辑记录
                if (T_Notices.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    Entity<T_Notices>.Update(model);//更新记录
                    string newName = "" + "Tag_List_Info_" + model.F_Id.ToString();
                    string forwardURL = "/Manage/Notices/Edit?Action=Edit&F_TypeId=Notices_TypeId&F_Id=" + model.F_Id.ToString() + "";
                    return Json(ReturnInfo.successForward("更新成功", forwardURL, newName));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
                #endregion
            }
            else
            {
                return View();
            }

        }
        #endregion

        #region 删除

        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="ids">请求的参数</param>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            // The response is always a one-element JSON array: "codeError" when
            // checkPermission(10001) fails, otherwise "true" or "false", unless an action check
            // returns null first.
            List<string> ls = new List<string>();
            string result = "false";//默认false
            if (!ControllerHelp.checkPermission(10001))
            {
                ls.Add("codeError");
                return Json(ls, JsonRequestBehavior.AllowGet);
            }
            // A single trailing comma from the page's id list is dropped, so "3,5," becomes "3,5"
            // before splitting.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] arr = ids.Split(',');
                // Deleting several ids needs Notices_DeleteMore. A single id is accepted with
                // either Notices_DeleteMore or Notices_Delete through checkActionMore.
                if (arr.Length > 1)
                {
                    if (!checkAction("Notices_DeleteMore", "多选删除")) return null;
                }
                else
                {
                    if (!checkActionMore("Notices_DeleteMore,Notices_Delete,", "多选删除")) return null;
                }
                // Deleting happens in two steps: a record not at status -1 is only set to -1 and
                // updated, and a record already at -1 is removed. Deleting "3,5" twice therefore
                // hides both records, then removes them. A bad id or missing record throws, and
                // the caught error yields "false" while records handled earlier stay changed.
                for (int i = 0; i < arr.Length; i++)
                {
                    T_Notices model = T_Notices.FindByF_Id(int.Parse(arr[i]));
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
                result = "true";//操作成功完成，返回true
            }
            catch
            {
                result = "false";
            }

            ls.Add(result);
            return Json(ls, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 批量修改

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="ids">编号</param>
        /// <param name="actionName">修改的名称</param>
        /// <param name="actionArg">修改的值</param>
        [AdminAuthorize("Notices_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> ls = new List<string>();
            string result = "false";//默认false
            // The ids are normalized by ReFormatIds. If nothing remains, the method reports "true"
            // without changing any record.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                ls.Add(result);
                return Json(ls, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an integer defaulting to 0, which markstatus uses as the new
            // status and type uses as the column id.
            int actionInt = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_Notices.Change_MarkStatus(ids, actionInt);
                    break;
                // A type of 0 is skipped, so no record is moved to column 0. "types" passes
                // actionArg through as text.
                case "type":
                    if (actionInt == 0) break;
                    T_Notices.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_Notices.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg is split on commas and each non-empty item is recommended for all
                    // ids under the Notices module. For example "2,,5" makes calls for 2 and 5
                    // only.
                    string[] str_recommend = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < str_recommend.Length; i++)
                    {
                        string str_item = str_recommend[i];
                        if (!string.IsNullOrEmpty(str_item))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.Notices.ToString(), StringExpand.DefaultIsNullOrEmpty(str_item, 0));
                        }
                    }
                    break;
            }


            // "true" is returned for every actionName, including names matched by no case, which
            // change nothing.
            result = "true";//操作成功完成，返回true
            ls.Add(result);
            return Json(ls, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
