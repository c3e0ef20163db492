/*
 * Runs the back-office user administration: a filtered, paged user list shown as an HTML table
 * fragment or exported as an Excel sheet, plus viewing, adding and editing users, two-stage
 * deletion, batch updates, role assignment and editing of one's own profile. List_Data turns the
 * request parameters and the caller's data-scope permissions into a T_UserParams filter and asks
 * T_User.GetPager for one page. It then either passes the rows to List_Excel or builds table
 * markup whose columns follow ListHead. Edit, View, SelfEdit and UserRoleRela render forms, and
 * Action_Edit_Add, Action_Edit_Self and Action_UserRoleRela_Config save what those forms post.
 * GetUserTree and GetUserPermit build per-user navigation data and cache it under a key made from
 * the session user id.
 */
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Entities.Base.System.Common.Ext;
using MelteLio.Entities.Model;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities.Model.Power.T_FunctionExt;
using MelteLio.Entities.Model.Power.T_ModuleExt;
using MelteLio.Entities.Model.Power.T_TagExt;
using GemBox.ExcelLite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 用户管理
    /// </summary>
    public class UserController : BaseSystemAdmin
    {

        /// <summary>
        /// Prefix for this module's permission codes, matched in List_Data as "User_AllData" and
        /// "User_Personal". It also starts the export file name in List_Excel.
        /// </summary>
        public const string sign = "User_";

        /// <summary>
        /// Column titles separated by '#', in display order. List_Data and List_Excel test for each
        /// title with IndexOf before writing its column, and List_Excel copies the titles into the
        /// header row. IndexOf matches substrings, so "部门" and "管理员" are both found inside "部门管理员":
        /// removing only "部门" would still show the department column while "部门管理员" remains.
        /// </summary>
        public string ListHead = "序号#头像#账户#昵称#管理员#部门#部门管理员#岗位#状态#更新日期#更新人";

        /// <summary>
        /// Field names paired with ListHead by position, 11 entries each. Both arrays go to
        /// PageUtils.TableHeader, so an entry added to one must be added at the same index in the
        /// other.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Logo#F_Account#F_Name#F_IsAdmin#F_DepartmentId#F_IsDepartmentAdmin#F_PostId#F_MarkStatus#F_UpdateDate#F_UpdateUserId";

        public UserController() {
            // Kept in baseTypeId. This class uses it as the F_TypeId value in the redirect URLs
            // returned after a successful add or edit.
            this.baseTypeId = 10063;
        }

        /// <summary>
        /// 列表页面
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("User_List", "", false)]
        public ActionResult List()
        {
            // Toolbar actions for the list page, built for the "User" module with the "[用户]"
            // label.
            ViewData["actions"] = GetActions("User", "[用户]");

            // The current user's full function-action string, handed to the view as "permit".
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());



            // Options for the search-field dropdown; List_Data reads the chosen value as
            // strSearchType.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);

            // Options for the date-field dropdown; List_Data reads the chosen value as
            // strSearchDateType.
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);

            // Status options; the chosen value comes back to List_Data as strMarkStatus.
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();

            return View();
        }

        /// <summary>
        /// Serves both the table refresh and the Excel export of the list page. The isData flag
        /// chooses between them, and isAll decides whether an export covers every matching row or
        /// only the current page.
        /// </summary>
        [AdminAuthorize("User_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder,
            int pageSize, int currentPage,
            string TypeId, string strName, string strCommonId, string strMarkStatus,
            string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd,
            string isData, string isAll)
        {


            // A missing isData or isAll defaults to "true", so a bare request gets the HTML table
            // for one page rather than an export.
            isData = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The page size passes through PageUtils.PageSizeCookie. Its result, not the raw
            // parameter, drives the pager query and the pager footer.
            pageSize = MelteLio.Common.Utils.PageUtils.PageSizeCookie(pageSize);

            // Every filter for GetPager collects in this object; strWhere is cleared below, so
            // nothing else narrows the query.
            T_UserParams defindInfo = new T_UserParams();


            // Comma-separated action codes the user holds for this view. Only the two data-scope
            // codes sign+"AllData" and sign+"Personal" are read below.
            var actions = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 343);




            //权限验证

            if (actions.ToLower().Trim() != "")
            {

                // Counts the data-scope codes found. Only whether it stays zero matters.
                var permit = 0;

                // Set once AllData is seen, so a Personal code that comes later is skipped.
                bool allDataHasBeAdd = false;

                foreach (var item in actions.Split(','))
                {
                    switch (item)
                    {
                        // AllData wins in either order. If Personal came first, this case still
                        // clears F_PersonalData, so "User_Personal,User_AllData" and
                        // "User_AllData,User_Personal" both end with F_AllData true and
                        // F_PersonalData false.
                        case sign + "AllData":
                            permit++;
                            defindInfo.F_AllData = true;
                            defindInfo.F_PersonalData = false;

                            allDataHasBeAdd = true;
                            break;
                        case sign + "Personal":
                            if (!allDataHasBeAdd)
                            {
                                permit++;
                                // Personal scope hands the current user id to the pager through
                                // F_PersonalUserId.
                                defindInfo.F_PersonalData = true;
                                defindInfo.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                //如果无任何权限则设置标识
                if (permit == 0)
                {
                    // The user holds actions for this view, but none of them is a data-scope code.
                    defindInfo.F_NoneData = true;
                }
            }
            else
            {
                // An empty action string gets the same F_NoneData flag as one without data-scope
                // codes.
                defindInfo.F_NoneData = true;
            }

            // TypeId is required. int.Parse throws on a missing or non-numeric value, and nothing
            // here catches it.
            defindInfo.F_TypeId = int.Parse(TypeId);





            // A null search type becomes "" so the Trim and ToLower in the switch below are safe.
            defindInfo.F_SearchType = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strSearchType, "");


            defindInfo.F_SearchDateType = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            // The search type picks the one field that receives the strName text. Any other value,
            // including "", leaves all four unset, and strName is ignored.
            switch (defindInfo.F_SearchType.Trim().ToLower())
            {
                case "name":
                    defindInfo.F_Name = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    defindInfo.F_MarkName = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    // For "id", strName goes through the overload of DefaultIsNullOrEmpty that
                    // takes 0 as its default.
                    defindInfo.F_Id = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    defindInfo.F_Guid = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }



            // Dates are read only for "addtime" and "updatedate". Both fill the same F_DateBegin
            // and F_DateEnd, and the chosen type travels in F_SearchDateType. DateTime.Parse
            // throws on unreadable text.
            switch (defindInfo.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":

                    if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        defindInfo.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        defindInfo.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }

            if (defindInfo.F_DateBegin != null)
            {
                if (defindInfo.F_DateEnd != null)
                {
                    // TimeSpan.Days truncates, so the range must cover at least one whole day. For
                    // example, a begin of 10:00 and an end of 09:00 the next day is 23 hours, Days
                    // is 0, and the request ends with the error message and a null result.
                    if ((Convert.ToDateTime(defindInfo.F_DateEnd) - Convert.ToDateTime(defindInfo.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }


            #region 状态

            try
            {
                // A status that is missing or not a number falls to -100, which is passed to the
                // pager as the filter value.
                defindInfo.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                defindInfo.F_MarkStatus = -100;
            }

            #endregion
            // When exporting everything, the page size becomes int.MaxValue, so one page holds
            // every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // Any incoming strWhere is thrown away.
            strWhere = "";
            // The sort text passes through SafeOrder before it reaches GetPager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_UserPager pager = T_User.GetPager(defindInfo, strWhere, strOrder, currentPage, pageSize);

            List<T_User> models = pager.Data;



            // The export branch checks its permission only after the query has run. If checkAction
            // fails, the result is null and no file is produced.
            if (isData == "false")
            {

                if (isAll.ToLower() == "true")
                {
                    // "Export all" and "export current page" need separate permission codes.
                    if (!checkAction("User_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("User_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }




                // The rows already fetched, one page or all of them, become the spreadsheet.
                return List_Excel(models);
            }


            string html = "";


            bool HasDeletePermit = false;
            string permitInfo = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();

            if (
                permitInfo.IndexOf(",User_List,".ToLower()) < 0 && permitInfo.IndexOf(",User_DeleteMore,".ToLower()) < 0)
            {
                HasDeletePermit = true;
            }

            // TableHeader receives the same HasDeletePermit value that decides whether each row
            // gets a checkbox cell, so the header and the body keep the same column count.
            string TableHeader = MelteLio.Common.Utils.PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), HasDeletePermit);

            // The table id and attributes are fixed here; "</tbody></table>" is added after the
            // row loop.
            html = html + "<table id=\"" + "Item_TableView" + "\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + TableHeader + "<tbody>";



            for (int i = 0; i < models.Count; i++)
            {
                html = html + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                bool IsAdmin = false;

                // Rows whose account is "admin", in any letter case, get no selection checkbox and
                // no delete link.
                if (models[i].F_Account.ToLower() == "admin")
                {
                    IsAdmin = true;
                }
                if (!HasDeletePermit)
                {
                    if (!IsAdmin)
                    {
                        // Replace binds only to the last string literal, which is where $F_Id and
                        // $F_Name sit. The name is HTML-encoded before it is substituted.
                        html = html + "<td><input name=\"" + "Item_ids" + "\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                    }
                    else
                    {
                        html = html + "<td></td>";
                    }
                }

                #region 序号

                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Id cell, 40 wide.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 40);
                }
                #endregion

                #region 头像

                if (ListHead.IndexOf("头像") >= 0)
                {
                    // Avatar shown as a 50 by 50 image.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(MelteLio.Common.Utils.WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 60);
                }
                #endregion

                #region 账户

                if (ListHead.IndexOf("账户") >= 0)
                {
                    // The account is HTML-encoded before it goes into the cell.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(models[i].F_Account, "")), "", "", "", 80);
                }
                #endregion

                #region 昵称

                if (ListHead.IndexOf("昵称") >= 0)
                {
                    // The name cell is left-aligned and bold.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", 120);
                }
                #endregion

                #region 管理员

                if (ListHead.IndexOf("管理员") >= 0)
                {
                    // A tick icon when the flag's text is "true", otherwise a cross.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo("$F_Item".Replace("$F_Item", (models[i].F_IsAdmin.ToString().ToLower() == "true") ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />"), "center", "", "", 60);
                }
                #endregion

                #region 部门

                if (ListHead.IndexOf("部门") >= 0)
                {
                    // Department name, or an empty cell when the related T_Department is null.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo((models[i].T_Department == null) ? "" : HttpUtility.HtmlEncode(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(models[i].T_Department.F_Name, "")), "", "", "", 60);
                }
                #endregion

                #region 部门管理员

                if (ListHead.IndexOf("部门管理员") >= 0)
                {
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo("$F_Item".Replace("$F_Item", (models[i].F_IsDepartmentAdmin.ToString().ToLower() == "true") ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />"), "center", "", "", 60);
                }
                #endregion

                #region 岗位

                if (ListHead.IndexOf("岗位") >= 0)
                {
                    // Post name, or an empty cell when T_Post is null.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo((models[i].T_Post == null) ? "" : HttpUtility.HtmlEncode(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(models[i].T_Post.F_Name, "")), "", "", "", 60);
                }
                #endregion

                #region 状态

                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The numeric status is turned into display text by _MarkStatusInfo.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(MelteLio.Common.Utils.DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", 40);
                }

                #endregion

                #region 更新日期

                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // Update time, always in the 24-hour "yyyy-MM-dd HH:mm:ss" form.
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 100);
                }
                #endregion

                #region 更新人

                if (ListHead.IndexOf("更新人") >= 0)
                {
                    html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", 60);
                }
                #endregion


                #region 操作按钮

                // Each template stays "" unless the user holds its permission. Empty templates add
                // only line breaks to the buttons cell.
                string action_Save = "";
                string action_Edit = "";
                string action_View = "";
                string action_Setconfig = "";

                // The codes searched for include the commas on both sides, so a longer code that
                // merely begins with "User_Edit" does not match.
                string userActions = GetUserAcitonString().ToLower();

                // The edit and view templates hold placeholders {0} to {6}, filled per row at the
                // second string.Format below.
                if (userActions.IndexOf((",User_Edit," + "").ToLower()) >= 0)
                {

                    //编辑
                    action_Edit = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/User/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='User_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }

                if (userActions.IndexOf((",User_View," + "").ToLower()) >= 0)
                {

                    //查看
                    action_View = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/User/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='User_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                }

                // The delete link needs User_Delete and is also withheld from the "admin" row.
                if (userActions.IndexOf((",User_Delete," + "").ToLower()) >= 0 && !IsAdmin)
                {

                    //删除
                    action_Save = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // This test reads the signed-in user through GetUser(), not the row. The
                // role-configuration link appears only when the signed-in account is not "admin"
                // and the user holds User_Config.
                if (GetUser().F_Account.ToLower().Trim() != "admin" && userActions.IndexOf((",User_Config," + "").ToLower()) >= 0)
                {
                    //配置
                    action_Setconfig = "\r\n<a class='btnInfo' href='/Manage/User/UserRoleRela?Action=Edit&F_TypeId={1}&F_UserId={0}' target='dialog' mask='true' title='[用户]用户角色配置' max='true' rel='UserRoleRelaPage' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}><span>用户角色配置</span></a>";
                }

                // The first Format joins the four templates into one string that still contains
                // {0} to {6}. This step must come first: its arguments are inserted verbatim, so
                // their placeholders survive for the second call.
                string btnHtml = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n{3}\r\n", action_Save, action_Edit, action_View, action_Setconfig);
                // Placeholders: {0} id, {1} type id, {2} a double quote, {3} and {4} braces, {5}
                // encoded name, {6} Guid. For F_Id 5, the edit link becomes ...&F_Id=5 with
                // param="{msg:'gogo'}" and rel 'User_List_Item_Info_5'. A literal brace written
                // into a template would make string.Format throw, which is why braces go in
                // through {3} and {4}.
                btnHtml = string.Format(btnHtml, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
                html = html + MelteLio.Common.Utils.WebAction.GetTableTdInfo(btnHtml, "", "", "", 160);

                #endregion

                html = html + "</tr>";
            }

            //加载分页信息
            html = html + "</tbody></table>";

            // Pager footer from the page size used and the pager's row count, current page and
            // time used.
            html = html + MelteLio.Common.Utils.PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);


            // The client receives a JSON array holding one string, the whole table fragment plus
            // pager.
            var list = new List<string> { html };



            return Json(list, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// 导出内容
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_User> models)
        {


            // Header titles, taken from ListHead in order.
            IList<string> titleList = new List<string>();

            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                titleList.Add(ListHead.Split('#')[i]);
            }



            // Download name, sign plus a "yyyyMMddhhmmss" stamp. "hh" is the 12-hour clock, so a
            // morning export and an evening export in the same minute get the same name.
            string baseName = sign + DateTime.Now.ToString("yyyyMMddhhmmss");
            var FileUrl = baseName + ".xls";
            // Working file with a random "N"-format Guid name in the temp folder, so concurrent
            // exports do not overwrite each other's files. The user sees FileUrl instead.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");


            //模板  
            var ef = new ExcelFile();

            // Add new worksheet.
            var ws = ef.Worksheets.Add("Sheet1");


            // Row 0 holds the titles, and data starts at row 1.
            int rowOffset = 1;

            //设置表题
            if ((titleList != null && titleList.Count > 0))
            {
                // Each title column gets centred alignment, a fixed width and a grey fill with
                // white text.
                for (int i = 0; i < titleList.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;
                    ws.Rows[0].Height = 360; ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = titleList[i];
                    ws.Cells[0, i].Style.Font.Size = 210;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Plain, Color.Gray, Color.Gray);
                }
            }

            // Column indexes 0 to 10 are hard-coded to the ListHead positions. Reordering ListHead
            // requires changing these indexes by hand.
            for (int dataIndex = 0; dataIndex < models.Count; dataIndex++)
            {

                ws.Rows[dataIndex + rowOffset].Height = 360;
                ws.Rows[dataIndex + rowOffset].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                if (ListHead.IndexOf("序号") >= 0)
                {
                    // The id is written as text.
                    ws.Cells[dataIndex + rowOffset, 0].Value = models[dataIndex].F_Id.ToString();
                }
                if (ListHead.IndexOf("账户") >= 0)
                {
                    ws.Cells[dataIndex + rowOffset, 2].Value = models[dataIndex].F_Account == null ? "" : models[dataIndex].F_Account.ToString();

                }
                if (ListHead.IndexOf("昵称") >= 0)
                {
                    ws.Cells[dataIndex + rowOffset, 3].Value = models[dataIndex].F_Name == null ? "" : models[dataIndex].F_Name.ToString();

                }
                if (ListHead.IndexOf("管理员") >= 0)
                {
                    ws.Cells[dataIndex + rowOffset, 4].Value = models[dataIndex].F_IsAdmin.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("部门") >= 0)
                {
                    // Department and post are exported as ids, while the HTML table shows their
                    // names.
                    ws.Cells[dataIndex + rowOffset, 5].Value = models[dataIndex].F_DepartmentId.ToString();
                }
                if (ListHead.IndexOf("部门管理员") >= 0)
                {
                    ws.Cells[dataIndex + rowOffset, 6].Value = models[dataIndex].F_IsDepartmentAdmin.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("岗位") >= 0)
                {
                    ws.Cells[dataIndex + rowOffset, 7].Value = models[dataIndex].F_PostId.ToString();
                }
                if (ListHead.IndexOf("头像") >= 0)
                {
                    // The logo value is written as stored text, not as an image.
                    ws.Cells[dataIndex + rowOffset, 1].Value = models[dataIndex].F_Logo == null ? "" : models[dataIndex].F_Logo.ToString();

                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The numeric status is exported without the text mapping the HTML table uses.
                    ws.Cells[dataIndex + rowOffset, 8].Value = models[dataIndex].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update date uses default DateTime text here, unlike the fixed format in
                    // the HTML table.
                    ws.Cells[dataIndex + rowOffset, 9].Value = models[dataIndex].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updater is exported as an id.
                    ws.Cells[dataIndex + rowOffset, 10].Value = models[dataIndex].F_UpdateUserId.ToString();
                }
            }





            // Save to disk, read the bytes back, then delete, so the file does not stay in the
            // temp folder once the read has succeeded.
            ef.SaveXls(path);

            byte[] fileData = System.IO.File.ReadAllBytes(path);
            System.IO.File.Delete(path);


            // Returned as application/ms-excel under the stamped download name.
            return File(fileData, "application/ms-excel", FileUrl);
        }
        /// <summary>
        /// 浏览内容
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("User_View", "", false)]
        public ActionResult View(int id)
        {

            // A Guid query value is required alongside the id, so the id alone does not open the
            // record.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_User model = new T_User();
            // The entity created on the previous line is replaced by the lookup.
            model = T_User.FindByF_Id(id);

            // The query Guid must equal the record's stored Guid exactly as text.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;

            return View();
        }
        /// <summary>
        /// 编辑/添加页面
        /// </summary>
        /// <returns>Action结果</returns>
        public ActionResult Edit()
        {

            T_User model = new T_User();




            // Dropdown data for the form: yes/no choices, sex and status.
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Utils.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Utils.DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();

            // A non-blank F_Id opens edit mode under User_Edit; anything else opens add mode under
            // User_Add.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {

                if (!checkAction("User_Edit", "编辑"))
                {
                    return null;
                }
                model = T_User.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                // The password is blanked so the form shows an empty field. Action_Edit_Add
                // re-hashes only a non-empty password, so saving with the field left empty keeps
                // the stored one.
                model.F_Password = "";
            }
            else
            {
                if (!checkAction("User_Add", "添加"))
                {
                    return null;
                }

                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // In add mode, an optional F_TypeId preselects the type and loads its T_Type.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }



                // A new user's dates all default to now.
                model.F_RegDate = System.DateTime.Now;
                model.F_LastLoginDate = System.DateTime.Now;
                model.F_LoginForbidDate = System.DateTime.Now;
                model.F_AddDate = System.DateTime.Now;
                model.F_UpdateDate = System.DateTime.Now;
            }
            try
            {
                int typeCommonId = int.Parse(Request.QueryString["TypeId"].ToString());

            }
            catch
            {

            }
            ViewData.Model = model;

            return View();

        }

        /// <summary>
        /// ValidateInput(false) stops request validation from rejecting posted fields that contain
        /// markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {


            #region 初始化数据

            AjaxModel ajaxModel = new AjaxModel();

            // Without Action the post is rejected before anything else is read.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            // "0" means no department was chosen; the next check applies the same rule to the
            // post.
            if (Request.Form["F_DepartmentId"].ToString() == "0")
            {
                return Json(ReturnInfo.field("请选择部门！"));
            }

            if (Request.Form["F_PostId"].ToString() == "0")
            {
                return Json(ReturnInfo.field("请选择岗位！"));
            }

            // The account must not be blank, though only the add path stores it.
            if (Request.Form["F_Account"].ToString().Trim() == "")
            {
                return Json(ReturnInfo.field("账户不能为空！"));
            }


            #region 密码判断

            // The password is optional. When given, its trimmed length must be at least 6: "abc12"
            // is rejected, and a blank field keeps the current password.
            if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Password"], "").Trim() != "")
            {
                if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Password"], "").Trim().Length < 6)
                {
                    return Json(ReturnInfo.field("密码长度不能小于6位！"));
                }
            }


            #endregion

            T_User model = new T_User();

            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit loads the stored record; any other Action starts from a new entity.
                model = T_User.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // F_Id is overwritten from the form even when editing. An empty value makes
                // int.Parse("") throw, which the catch below reports as a format error, so the add
                // form must also post F_Id.
                model.F_Id = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");

                if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Password"], "").Trim() != "")
                {
                    // Only the FormsAuthentication MD5 hash is assigned; the posted text is never
                    // stored as is.
                    model.F_Password = FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["F_Password"].ToString(), "MD5");
                }
                model.F_Name = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");

                if (Request.QueryString["F_Id"] != null)
                {
                    // F_IsAdmin changes only when the query string, not the form, carries F_Id.
                    // Otherwise the current value stays.
                    model.F_IsAdmin = bool.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsAdmin"], "false"));
                }
                model.F_DepartmentId = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_DepartmentId"], ""));
                // These flags have no default: an empty field makes bool.Parse("") throw and ends
                // in the format-error reply.
                model.F_IsDepartmentAdmin = bool.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsDepartmentAdmin"], ""));
                model.F_PostId = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PostId"], ""));
                model.F_IsCreateHr = bool.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsCreateHr"], ""));
                model.F_IsBackAdd = bool.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsBackAdd"], ""));
                model.F_IsAllowLogin = bool.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsAllowLogin"], ""));

                // Uses the stored account, or the posted one when the model's account is null. The
                // "admin" account cannot be set to disallow login.
                if ((model.F_Account ?? Request.Form["F_Account"]).ToLower().Trim() == "admin")
                {
                    if (model.F_IsAllowLogin == false)
                    {
                        return Json(ReturnInfo.field("超级管理员不能设置为不允许登录！"));
                    }
                }


                model.F_Logo = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_Files = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_MarkName = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                // The status and the four counters below are required numbers; empty text throws
                // and is reported as a format error.
                model.F_MarkStatus = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Phone = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Phone"], "");
                model.F_HomePhone = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_HomePhone"], "");
                model.F_PostCode = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PostCode"], "");
                model.F_Email = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Email"], "");
                model.F_Qq = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Qq"], "");
                model.F_WeiXin = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_WeiXin"], "");
                model.F_HomeAddress = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_HomeAddress"], "");
                model.F_PasswordQuestion = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PasswordQuestion"], "");
                model.F_PasswordAnswer = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PasswordAnswer"], "");
                model.F_PasswordCode = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PasswordCode"], "");


                model.F_Remark = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Remark"], "");
                model.F_ViewNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));

                // Any Action value other than "Edit" takes this add path and its User_Add check,
                // but only "Add" is saved further down.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    //添加
                    if (!checkAction("User_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = System.DateTime.Now;
                    // Session UserId must be present and numeric; otherwise the exception is
                    // reported as a format error.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A fresh Guid, which View and the edit path later require to match.
                    model.F_Guid = System.Guid.NewGuid();
                    // The account is set only when adding, so an edit never changes it.
                    model.F_Account = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Account"], "");


                    model.F_LoginForbidDate = System.DateTime.Now;
                    model.F_LoginIp = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_LoginIp"], "0.0.0.0");
                    model.F_LastLoginDate = System.DateTime.Now;
                    // Login and password-error counters start at zero.
                    model.F_LoginNum = 0;
                    model.F_RegDate = System.DateTime.Now;
                    model.F_RegIp = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_RegIp"], "");
                    model.F_PasswordErrorNum = 0;

                }
                else
                {
                    //编辑
                    if (!checkAction("User_Edit", "编辑"))
                    {
                        return null;
                    }
                    string pageGuid = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    // The posted F_Guid must equal the stored one before an edit goes through.
                    if (model.F_Guid.ToString() != pageGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }

                    // An edit stamps only the update time and updater; the add fields stay as
                    // stored.
                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }

            }
            catch (Exception e)
            {
                // Every parse, session or lookup error inside the block returns this message with
                // the exception text.
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString() + ""));
            }


            #endregion




            // Only "Add" and "Edit" are saved. Any other value falls through to View() at the end.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //名字查重
                if (T_User.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                #region 添加操作

                try
                {

                    model.Save();
                    if (model != null)
                    {
                        // The forward URL reopens the edit dialog for the new id. Its rel matches
                        // the rel used by the list's edit and view links for that row.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/User/Edit?Action=Edit&F_TypeId=" + baseTypeId + "&F_Id=" + model.F_Id.ToString(), "User_List_Item_Info_" + model.F_Id.ToString()), JsonRequestBehavior.AllowGet);
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"), JsonRequestBehavior.AllowGet);
                    }
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()), JsonRequestBehavior.AllowGet);
                }


                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_User.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                #region 编辑操作
                try
                {


                    // Update writes the changed fields of the loaded record.
                    model.Update();



                    return Json(ReturnInfo.successForward("更新成功", "/Manage/User/Edit?Action=Edit&F_TypeId=" + baseTypeId + "&F_Id=" + model.F_Id.ToString(), "User_List_Item_Info_" + model.F_Id.ToString()), JsonRequestBehavior.AllowGet);



                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()), JsonRequestBehavior.AllowGet);
                }
                #endregion
            }

            return View();
        }
        /// <summary>
        /// 删除指定记录
        /// </summary>
        /// <returns>Action结果</returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {

            List<string> list = new List<string>();
            string IsTrueOrFalse = "false";


            // ControllerHelp.checkPermission is checked first; on failure the reply is
            // ["codeError"].
            if (!ControllerHelp.checkPermission((int)MelteLio.Common.Enums.CommonTypeEm.System_UserAdmin))
            {
                list.Add("codeError");
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            if (ids.Length > 0)
            {
                // One trailing comma is removed, e.g. "3,5," becomes "3,5".
                if (ids.EndsWith(","))
                {
                    ids = ids.Substring(0, ids.Length - 1);
                }
            }
            try
            {
                string[] ids_Item = ids.Split(',');
                // More than one id requires User_DeleteMore. A single id accepts either
                // User_DeleteMore or User_Delete through checkActionMore.
                if (ids_Item.Length > 1)
                {
                    if (!checkAction("User_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("User_DeleteMore,User_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }




                for (int i = 0; i < ids_Item.Length; i++)
                {
                    // Deletion has two stages. A record not at status -1 is moved there (the
                    // recycle bin), and a record already at -1 is removed. So deleting id 7 twice
                    // first marks it, then deletes the row.
                    T_User model = T_User.FindByF_Id(int.Parse((ids_Item[i])));
                    if (model.F_MarkStatus != -1)
                    {
                        //非回收站标记为回收站
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                    else
                    {
                        //回收站的直接删除
                        model.Delete();
                    }
                }
                IsTrueOrFalse = "true";
            }
            catch (Exception e)
            {
                // Any exception, such as an id that isn't a number or an id with no record, gives
                // "false". Records handled before the failing one keep their changes. An empty ids
                // value splits to one "" and also ends here.
                IsTrueOrFalse = "false";

            }
            list.Add(IsTrueOrFalse);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量繁简相关操作
        /// </summary>
        /// <param name="ids">ids</param>
        /// <param name="actionName">方法标识</param>
        /// <param name="actionArg">附加参数</param>
        /// <returns>true/false</returns>
        [AdminAuthorize("User_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            var list = new List<string>();
            string IsTrueOrFalse = "false";

            // Null becomes "", then ReFormatIds normalises the list.
            ids = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);

            // An empty id list is answered with "true" and nothing is changed.
            if (string.IsNullOrWhiteSpace(ids))
            {
                IsTrueOrFalse = "true";
                list.Add(IsTrueOrFalse);
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            // The argument is read as a number with 0 as default, used by "markstatus" and "type".
            var actionArgInt = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                //批量管理操作
                case "markstatus":
                    T_User.Change_MarkStatus(ids, actionArgInt);
                    break;

                //批量更换类型
                case "type":
                    // A type argument of 0 is skipped, so an empty or unreadable argument changes
                    // nothing.
                    if (actionArgInt!=0)
                    T_User.Change_Type(ids, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;


                //批量更换类型组
                case "types":
                    // "types" passes the raw argument text rather than a number.
                    T_User.Change_Types(ids, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // Each non-empty comma piece is one recommendation id applied to every
                    // selected user, so "2,5" makes two Recommend calls.
                    string[] ArgArray = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    foreach (string ArgArray_item in ArgArray)
                    {
                        if (!string.IsNullOrEmpty(ArgArray_item))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.User_User.ToString(), MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(ArgArray_item, 0));
                        }
                    }
                    break;

                default:
                    break;
            }

            // "true" is returned for unknown action names as well.
            IsTrueOrFalse = "true";
            list.Add(IsTrueOrFalse);
            return Json(list, JsonRequestBehavior.AllowGet);
        }




        #region 其他
        public ActionResult Login()
        {
          

            return View();

        }
        public ActionResult BaseLogin()
        {



            // Redirect sends the browser to the login page; the empty content is what the action
            // returns.
            Response.Redirect("/Login.aspx");

            return Content("");
        }






        public ActionResult ChangePwd()
        {

            return View();
        }


        public ActionResult ChangePwdDo()
        {



            T_AnswerInfo item = new T_AnswerInfo();
            item.message = "配置成功|";
            item.statusCode = "200";
            return Json(item, "text/html");
        }
        #region 个人中心


        #region 管理员自身信息编辑


        [ValidateInput(false)]
        public ActionResult Action_Edit_Self()
        {


            #region 初始化数据

            AjaxModel ajaxModel = new AjaxModel();

            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("操作失败，未传入执行参数！"));
            }

            #region 密码判断
            if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Password"], "").Trim() != "")
            {
                if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Password"], "").Trim().Length < 6)
                {
                    return Json(ReturnInfo.field("密码长度不能小于6位！"));
                }
            }

            #endregion

            T_User model = new T_User();

            // Only "Edit" loads a record, and it is the session user's, so an F_Id in the form is
            // ignored.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));
                if (model == null)
                {
                    return Json(ReturnInfo.field("未找到用户信息，或登录已经超时，请重新登录！"));
                }
                // The Guid comparison ignores case, unlike the one in Action_Edit_Add.
                if (model.F_Guid.ToString().ToLower() != MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "").ToLower())
                {
                    return Json(ReturnInfo.field("管理员自身信息编辑唯一标识异常，请联系管理员！"));
                }
            }

            try
            {


                // The same password rule as Action_Edit_Add: blank keeps the stored hash.
                if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Password"], "").Trim() != "")
                {
                    model.F_Password = FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["F_Password"].ToString(), "MD5");
                }

                // Only profile fields are written here. Admin flags, department, post and status
                // stay as stored.
                model.F_Name = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_Logo = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");


                model.F_PasswordQuestion = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PasswordQuestion"], "");
                model.F_PasswordAnswer = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PasswordAnswer"], "");
                model.F_PasswordCode = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PasswordCode"], "");

                model.F_Phone = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Phone"], "");
                model.F_HomePhone = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_HomePhone"], "");
                model.F_PostCode = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_PostCode"], "");
                model.F_Email = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Email"], "");
                model.F_Qq = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Qq"], "");
                model.F_HomeAddress = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_HomeAddress"], "");


                



                model.F_Remark = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Remark"], "");
                model.F_UpdateDate = System.DateTime.Now;
                // Session UserId must be numeric, or the format-error reply follows.
                model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
            }
            catch (Exception e)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString() + ""));
            }


            #endregion





            if (Request.Form["Action"].ToString() == "Edit")
            {
                // The name must be unique among other users. Quotes are doubled inside the
                // literal, and the user's own id is excluded.
                if (T_User.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' and F_Id<>" + model.F_Id.ToString()).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }


                #region 编辑操作
                try
                {
                    model.Update();
                    // The forward URL reopens SelfEdit for the session user.
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/User/SelfEdit?Action=Edit&F_TypeId=" + baseTypeId + "&F_Id=" + Session["UserId"].ToString(), "User_List_Info_" + model.F_Id.ToString()));

                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
                #endregion
            }


            // Actions other than "Edit" are not saved and fall through to View().
            return View();
        }


        #region Edit页面
        public ActionResult SelfEdit()
        {

            T_User model = new T_User();
            // SelfEdit shows the session user's own record; the session must hold a numeric
            // UserId.
            model = T_User.FindByF_Id(int.Parse(Session["UserId"].ToString()));

            ViewData.Model = model;

            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Utils.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Utils.DroupInfo.Get_Sex();
            ViewData["DroupInfo_AccountType"] = MelteLio.Common.Utils.DroupInfo.Get_AccountType();

            int commodTypeId = 0;
            try
            {
                // A missing or invalid TypeId falls back to 0 before the type list is loaded.
                commodTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                commodTypeId = 0;
            }

            ViewData["DroupInfo_Type"] = T_Type.GetItemList(commodTypeId);
            return View();

        }

        #endregion


        #endregion

        [AdminAuthorize("User_Config", "", false)]
        public ActionResult UserRoleRela()
        {
            // One group with F_Id 1 that holds every role as a checkbox item.
            RelaInfo ryclzInfo = new RelaInfo();

            ryclzInfo.F_Id = 1;
            ryclzInfo.F_ModuleName = "角色名称";
            ryclzInfo.F_Items = new List<RelaInfoItem>();

            List<RelaInfo> conList = new List<RelaInfo>();
            conList.Add(ryclzInfo);

            IList<T_Role> roleList = T_Role.FindAll();

            // F_UserId must be present in the query and numeric.
            IList<T_UserRoleRela> URList = T_UserRoleRela.FindAll("Select * From T_UserRoleRela Where F_UserId=" + int.Parse(Request.QueryString["F_UserId"].ToString()));
            string URStr = "";
            for (int i = 0; i < URList.Count; i++)
            {
                URStr = URStr + "#" + URList[i].F_RoleId.ToString();
            }
            // Builds a string like "#3#7#". Searching for "#" + id + "#" then matches whole ids
            // only, so role 3 is not checked because of role 13.
            URStr = URStr + "#";


            for (int i = 0; i < roleList.Count; i++)
            {
                RelaInfoItem item = new RelaInfoItem();
                item.F_Id = roleList[i].F_Id;
                if (URStr.IndexOf("#" + item.F_Id.ToString() + "#") >= 0)
                {
                    item.F_IsCheck = true;
                }
                else
                {
                    item.F_IsCheck = false;
                }
                item.F_ItemName = roleList[i].F_Name;
                // Each role becomes an item in the single group, checked when the user already has
                // it.
                conList[0].F_Items.Add(item);
            }

            ViewData["ConfigInfo"] = conList;



            return View();

        }




        [ValidateInput(false)]
        [AdminAuthorize("User_Config", "", false)]
        public ActionResult Action_UserRoleRela_Config()
        {
            T_AnswerInfo ajaxModel = new T_AnswerInfo();
            // Without F_UserId in the query, the reply is a "300" status.
            if (Request.QueryString["F_UserId"] == null)
            {


                ajaxModel.message = "配置失败，未传入用户信息！";
                ajaxModel.statusCode = "300";
                return Json(ajaxModel, "text/html");
            }
            try
            {


                // Replace-all: every relation of the user is deleted before the posted ones are
                // inserted.
                XCode.Entity<T_UserRoleRela>.Delete(" F_UserId=" + int.Parse(Request.QueryString["F_UserId"].ToString()) + " ");

                string[] answers = Request.Form.GetValues("c1");


                // No "c1" values means the user ends with no roles, and the reply still reports
                // success.
                if (answers == null || answers.Length == 0)
                {
                    ajaxModel.message = "配置成功|";
                    ajaxModel.statusCode = "200";
                    return Json(ajaxModel, "text/html");
                }

                for (int i = 0; i < answers.Length; i++)
                {

                    T_UserRoleRela m = new T_UserRoleRela();
                    m.F_CreateDate = DateTime.Now;
                    // The creator id is always 1 here, not the session user.
                    m.F_CreateUserId = 1;
                    m.F_Name = "";
                    // Each posted "c1" value must be a numeric role id, or the catch below replies
                    // with "300".
                    m.F_RoleId = int.Parse(answers[i]);
                    m.F_UserId = int.Parse(Request.QueryString["F_UserId"].ToString());

                    XCode.Entity<T_UserRoleRela>.Save(m);

                }



                ajaxModel.message = "配置成功|";
                ajaxModel.statusCode = "200";
                return Json(ajaxModel, "text/html");
            }
            catch (Exception e)
            {


                // The reply includes the full exception text.
                ajaxModel.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                ajaxModel.statusCode = "300";
                return Json(ajaxModel, "text/html");
            }
        }
        #endregion
        #endregion


        #region Index页面
        /// <summary>
        /// 页面首页
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
           
            return View();
        }


        /// <summary>
        /// 当前登录用户的有权限的页面列表 
        /// </summary>
        /// <returns>用户的有权限的页面列表 </returns>
        public ActionResult GetUserTree()
        {

            // Without a session user, the action returns null.
            if (Session["UserId"] == null)
            {
                return null;
            }


            // Cached per user. Once a tree is cached, it is returned until it expires, so role
            // changes show up only after cacheTime_UserCenter_Permit.
            string cacheKey = "T_User_Controller_GetUserTree" + Session["UserId"].ToString();
            object objModel = CacheHelper.Get(cacheKey);
            if (objModel != null)
            {
                List<T_Tag_Tree> returnMenu = objModel as List<T_Tag_Tree>;
                return Json(returnMenu, JsonRequestBehavior.AllowGet);
            }

            //获取标签
            var taglist = T_User.GetUserTagInfo(int.Parse(Session["UserId"].ToString()));

            List<T_Tag_Tree> nodeTree = ToT_Tag_Tree.To_T_TagTreeList(taglist);

            for (int i = 0; i < nodeTree.Count; i++)
            {
                nodeTree[i].Modules = ToT_Module_Tree.To_T_Module_TreeList(T_User.GetUserModuleInfo(int.Parse(Session["UserId"].ToString()), nodeTree[i].Id));

                for (int j = 0; j < nodeTree[i].Modules.Count; j++)
                {
                    nodeTree[i].Modules[j].Functions = ToT_Function_Tree.To_T_Module_TreeList(T_User.GetUserFunctionInfo(int.Parse(Session["UserId"].ToString()), nodeTree[i].Modules[j].Id));
                }
            }
            CacheHelper.Insert(cacheKey, nodeTree, ConfigHelper.cacheTime_UserCenter_Permit);


            return Json(nodeTree, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 当前登录用户的有权限的页面列表 
        /// </summary>
        /// <returns>用户的有权限的页面列表 </returns>
        public ActionResult GetUserPermit()
        {

            if (Session["UserId"] == null)
            {
                return null;
            }

            // Cached under its own key, separate from GetUserTree, with the same lifetime.
            string cacheKey = "User_Permit" + Session["UserId"].ToString();
            object objModel = CacheHelper.Get(cacheKey);
            if (objModel != null)
            {
                List<Menu> returnMenu = objModel as List<Menu>;
                return Json(returnMenu, JsonRequestBehavior.AllowGet);
            }
            List<Menu> menus = new List<Menu>();
            // First-level menus for the session user id, read with 0 as default.
            foreach (var first in T_Function.Get_Menu_First(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Session["UserId"], 0)))
            {
                Menu itemFirst = new Menu();
                itemFirst.id = first.F_Id;
                itemFirst.logo = first.F_Logo;
                itemFirst.name = first.F_Name;
                itemFirst.url = first.F_Url;
                menus.Add(itemFirst);
            }

            foreach (var menusItem in menus)
            {
                // Second-level entries for each first-level menu; third-level entries are then
                // attached under each second-level one.
                foreach (var second in T_Function.Get_Menu_Second(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Session["UserId"], 0), menusItem.id))
                {
                    Menu itemSecond = new Menu();
                    itemSecond.id = second.F_Id;
                    itemSecond.logo = second.F_Logo;
                    itemSecond.name = second.F_Name;
                    itemSecond.url = second.F_Url;



                    foreach (var third in T_Function.Get_Menu_Third(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Session["UserId"], 0), itemSecond.id))
                    {
                        Menu itemThird = new Menu();
                        itemThird.id = third.F_Id;
                        itemThird.logo = third.F_Logo;
                        itemThird.name = third.F_Name;
                        itemThird.url = third.F_Url;
                        itemSecond.MidList.Add(itemThird);
                    }


                    menusItem.MidList.Add(itemSecond);
                }
            }

            // The three-level menu list is cached, then returned as JSON.
            CacheHelper.Insert(cacheKey, menus, ConfigHelper.cacheTime_UserCenter_Permit);
            return Json(menus, JsonRequestBehavior.AllowGet);

        }
        #endregion

    }
}
