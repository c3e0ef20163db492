/*
 * Serves the department admin pages: a list page shell, an HTML table of departments returned
 * inside JSON, an Excel export of the same rows, view and edit forms, a save endpoint, deletion
 * and batch updates, two maintenance endpoints for counts and paths, and a lazy tree of child
 * departments. List_Data turns the caller's view permissions and search fields into a
 * T_DepartmentParams filter and reads one page from T_Department.GetPager. That list is then
 * either exported through List_Excel or rendered as table rows with per-row edit, view and delete
 * links. Permission names are built from the sign prefix. When checkAction or checkActionMore
 * reports a missing permission, the action returns null instead of a result.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Mvc;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using XCode;

#endregion

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    ///     部门管理
    /// </summary>
    public class DepartmentController : BaseSystemAdmin
    {
        #region Constructor

        public DepartmentController()
        {
            // The same type id is written into F_TypeId on every save in Action_Edit_Add.
            baseTypeId = 10174;
        }

        #endregion

        #region 默认参数

        /// <summary>
        /// Prefix for every permission name checked here, so sign + "List" is "Department_List".
        /// The switch in List_Data also compares against literal "Department_" names, so changing
        /// this constant would not change those cases.
        /// </summary>
        public const string sign = "Department_";
        /// <summary>
        /// Column captions separated by '#', kept position for position with ListHeadEn. List_Data
        /// and List_Excel search this text with IndexOf to decide which cells to write, so dropping
        /// a caption here removes that column from both the HTML table and the export.
        /// </summary>
        public string ListHead = "序号#封面图#名称#状态#排序#下级子类数量#所有子类数量#更新日期#更新人";
        /// <summary>
        /// Field names that PageUtils.TableHeader pairs with the ListHead captions. The two strings
        /// must split into the same number of parts in the same order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Logo#F_Name#F_MarkStatus#F_SortOrder#F_ItemCount#F_ItemAllCount#F_UpdateDate#F_UpdateUserId";

        #endregion

        #region 列表

        /// <summary>
        ///     列表视图
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List()
        {
            // Starts from the standard toolbar actions for this module, then appends two custom
            // buttons whose onclick handlers are client-side script functions.
            Dictionary<string, string> actions = GetActions("Department", "[部门]");
            actions.Add("ResetItemCount", @"
                            <li>
                                <a class='edit' onclick='Item_ResetItemCount()'>
                                    <span>重置数量</span>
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
            ViewData["actions"] = actions;
            // The view gets the caller's full action string so it can show or hide controls per
            // permission.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View();
        }

        /// <summary>
        ///     列表页数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strMarkStatus"></param>
        /// <param name="strSearchType"></param>
        /// <param name="strSearchDateType"></param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="isData"> 是否页面请求数据，false则视为为导出excel，默认为true</param>
        /// <param name="isAll"> 是否导出全部，默认为true，false则视为导出当前页</param>
        /// <returns></returns>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData,
            string isAll)
        {
            // Both flags are compared as the strings "true" and "false", not parsed. A missing
            // value counts as a normal data request that covers all rows.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true"); //传入请求是否请求数据，默认为true，false则视为导出excel
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true"); //是否导出全部，默认为true，false则视为导出当前页
            pageSize = PageUtils.PageSizeCookie(pageSize); //列表分页，Cookie缓存应用。
            T_DepartmentParams model = new T_DepartmentParams();
            //根据登陆账号查明用户基础权限
            string permit_Action = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 403);
            // An empty permission string leaves the filter with F_NoneData set, so the caller sees
            // no rows.
            if (permit_Action.ToLower().Trim() != "")
            {
                // viewCount records whether any recognised view permission was found. hasAllView
                // keeps a later Department_Personal entry from narrowing the scope once AllData is
                // granted. If the order is "Department_Personal,Department_AllData", Personal
                // first sets F_PersonalData and F_PersonalUserId, then AllData sets F_AllData and
                // clears F_PersonalData. F_PersonalUserId keeps the user id in that case.
                var viewCount = 0; //用于判断是否拥有权限
                var hasAllView = false; //是否已拥有全部查看权限
                foreach (var action in permit_Action.Split(','))
                {
                    switch (action)
                    {
                        case "Department_AllData": //可管理所有数据
                            viewCount = viewCount + 1;
                            model.F_AllData = true;
                            model.F_PersonalData = false;
                            hasAllView = true;
                            break;
                        case "Department_Personal": //仅能管理个人数据

                            if (!hasAllView)
                            {
                                viewCount = viewCount + 1;
                                model.F_PersonalData = true;
                                model.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // The string held permissions, but none of them is one of the two Department_
                // scopes, so no data is visible.
                if (viewCount == 0)
                {
                    model.F_NoneData = true;
                }
            }
            else //没有查看权限
            {
                model.F_NoneData = true;
            }
            // The same TypeId argument fills both the type filter and the parent filter. A missing
            // value becomes 0 for both.
            model.F_TypeId = StringExpand.DefaultIsNullOrEmpty(TypeId, 0);
            model.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            model.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            model.F_FatherId = StringExpand.DefaultIsNullOrEmpty(TypeId, 0);
            //根据搜索类型赋值
            switch (model.F_SearchType.Trim().ToLower())
            {
                case "name":
                    model.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    model.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    model.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            //根据搜索日期类型赋值
            switch (model.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        model.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        model.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        model.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        model.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
            }
            //日期判断 结束日期必须大于开始日期
            if (model.F_DateBegin != null)
                if (model.F_DateEnd != null)
                    if ((Convert.ToDateTime(model.F_DateEnd) - Convert.ToDateTime(model.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
            // A null, empty or non-numeric status cannot be parsed, so -100 is stored as the
            // status filter instead.
            try
            {
                model.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                model.F_MarkStatus = -100;
            }
            if (isData == "false")
            {
                if (isAll == "true") pageSize = int.MaxValue; //全部导出
            }
            // From here on every request uses int.MaxValue, a null where clause and F_Path
            // ordering. One page therefore holds every matching row, with rows grouped by their
            // stored path, whatever page size the client sent.
            pageSize = int.MaxValue;
            strWhere = null;
            strOrder = " F_Path ";
            T_DepartmentPager models = T_Department.GetPager(model, strWhere, strOrder, currentPage, pageSize);
            List<T_Department> itemList = models.Data;

            // An export request stops here and never builds HTML. Exporting all rows needs
            // ExportAll, and exporting the current page needs ExportPage. A missing permission
            // yields null.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部"))
                        return null;
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页"))
                        return null;
                }
                return List_Excel(itemList);
            }

            string body = "";
            bool ischeckbox = false;
            string actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The action string is lowercased and each permission is wrapped in commas, so only a
            // whole entry matches. ischeckbox ends true only when the caller holds neither List
            // nor DeleteMore. Rows get a checkbox cell only while it is false, and the same flag
            // is passed to TableHeader for the header.
            if (actions.IndexOf(("," + sign + "List,").ToLower()) < 0 && actions.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
                ischeckbox = true;
            string head = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), ischeckbox);
            body = body + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + head + "<tbody>";
            for (int i = 0; i < itemList.Count; i++)
            {
                body += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The id and the HTML-encoded name are placed into the checkbox template by plain
                // text replacement.
                if (!ischeckbox)
                    body += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".
                            Replace("$F_Id", itemList[i].F_Id.ToString()).Replace("$F_Name",
                                System.Web.HttpUtility.HtmlEncode(itemList[i].F_Name.ToString()));
                // Each cell below is written only when its caption appears in ListHead, in the
                // same order as the captions, so the header and body stay aligned. The numeric
                // arguments to GetTableTdInfo are cell widths, with -1 used for the name column.
                if (ListHead.IndexOf("序号") >= 0)
                    body += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(itemList[i].F_Id, ""), "", "", "", 40);
                if (ListHead.IndexOf("封面图") >= 0)
                    body += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", itemList[i].F_Logo, 50, 50), "", "", "", 80);
                // The prefix returned by T_Department.GetPath for this row's F_Path is placed in
                // front of the encoded name, so the row's position in the tree shows in the name
                // cell.
                if (ListHead.IndexOf("名称") >= 0)
                    body += WebAction.GetTableTdInfo(T_Department.GetPath(itemList[i].F_Path) + System.Web.HttpUtility.HtmlEncode(itemList[i].F_Name), "left", "", "bold", -1);
                if (ListHead.IndexOf("状态") >= 0)
                    body += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(itemList[i].F_MarkStatus), "", "", "", 80);
                if (ListHead.IndexOf("排序") >= 0)
                    body += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(itemList[i].F_SortOrder, ""), "", "green", "bold", 80);
                if (ListHead.IndexOf("下级子类数量") >= 0)
                    body += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(itemList[i].F_ItemCount, ""), "", "green", "bold", 80);
                if (ListHead.IndexOf("所有子类数量") >= 0)
                    body += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(itemList[i].F_ItemAllCount, ""), "", "green", "bold", 80);
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    body += WebAction.GetTableTdInfo(itemList[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                    body += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(itemList[i].T_UpdateUser.F_Name, "")), "", "", "", 80);
                string action = "";
                string edit = "";
                string view = "";

                // The action string is fetched again for each row and searched for comma-wrapped
                // lowercase permission names. A link template stays empty unless the caller holds
                // the matching Edit, View or Delete permission.
                string actionString = GetUserAcitonString().ToLower();
                if (actionString.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                    edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Department/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Department_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                if (actionString.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                    view = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Department/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Department_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                if (actionString.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                    action = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                // The first Format only places the three templates into one string. The second
                // Format then fills the templates' own placeholders: {0} id, {1} type id, {2} a
                // double quote, {3} and {4} literal braces, {5} the encoded name and {6} the Guid.
                // Literal braces must go in as {3} and {4}, because bare braces in the combined
                // string would make the second Format throw. For example,
                // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                var action_html = string.Format(@"
{0}
{1}
{2}
", action, edit, view);
                action_html = string.Format(action_html, itemList[i].F_Id.ToString(), itemList[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(itemList[i].F_Name), itemList[i].F_Guid.ToString());

                body += WebAction.GetTableTdInfo(action_html, "", "", "", 160);
                body += "</tr>";
            }
            body += "</tbody></table>";
            // The pager footer receives the int.MaxValue page size along with the row count,
            // current page and timing returned by GetPager.
            body += PageUtils.TablePager(pageSize, models.rowCount, models.currentPage, models.timeUse);
            // The whole table and pager HTML is sent as the single element of a JSON array.
            var retList = new List<string> {body};
            return Json(retList, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        ///     导出EXCEL
        /// </summary>
        /// <returns></returns>
        public FileResult List_Excel(List<T_Department> models)
        {
            // Header captions come straight from ListHead, so the sheet gets one column for each
            // caption, nine in all.
            var propertyName = new List<string>();
            int i;
            for (i = 0; i < ListHead.Split('#').Length; i++)
                propertyName.Add(ListHead.Split('#')[i]);
            // The download name and the temporary file name differ. The temp name uses a fresh
            // Guid, so two concurrent exports do not write the same file.
            var filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            var urlexl = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            var unit = 1;
            if (propertyName != null && propertyName.Count > 0)
            {
                // Row 0 holds the styled header row, and each column is centred with a fixed
                // width.
                for (i = 0; i < propertyName.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;
                    ws.Rows[0].Height = 360;
                    //垂直居中显示
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = propertyName[i];
                    ws.Cells[0, i].Style.Font.Size = 210;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }

            // Data starts at row 1 because unit offsets each model past the header. Column indexes
            // are fixed numbers matched to caption positions in ListHead. Captions that ListHead
            // does not contain, such as 浏览次数 or 差评数量, fail their IndexOf test, so nothing is
            // written for them. Column 1 receives the logo value as text rather than an image.
            for (i = 0; i < models.Count; i++)
            {   //行高360
                ws.Rows[i + unit].Height = 360;
                //垂直居中显示
                ws.Rows[i + unit].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                if (ListHead.IndexOf("序号") >= 0)
                    ws.Cells[i + unit, 0].Value = models[i].F_Id.ToString();
                if (ListHead.IndexOf("名称") >= 0)
                    ws.Cells[i + unit, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                if (ListHead.IndexOf("封面图") >= 0)
                    ws.Cells[i + unit, 1].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                if (ListHead.IndexOf("状态") >= 0)
                    ws.Cells[i + unit, 3].Value = models[i].F_MarkStatus.ToString();
                if (ListHead.IndexOf("排序") >= 0)
                    ws.Cells[i + unit, 4].Value = models[i].F_SortOrder.ToString();
                if (ListHead.IndexOf("下级子类数量") >= 0)
                    ws.Cells[i + unit, 5].Value = models[i].F_ItemCount.ToString();
                if (ListHead.IndexOf("所有子类数量") >= 0)
                    ws.Cells[i + unit, 6].Value = models[i].F_ItemAllCount.ToString();
                if (ListHead.IndexOf("浏览次数") >= 0)
                    ws.Cells[i + unit, 7].Value = models[i].F_ViewNum.ToString();
                if (ListHead.IndexOf("留言次数") >= 0)
                    ws.Cells[i + unit, 8].Value = models[i].F_GuestBookNum.ToString();
                if (ListHead.IndexOf("点赞数量") >= 0)
                    ws.Cells[i + unit, 9].Value = models[i].F_GoodNum.ToString();
                if (ListHead.IndexOf("差评数量") >= 0)
                    ws.Cells[i + unit, 10].Value = models[i].F_BadNum.ToString();
                if (ListHead.IndexOf("更新日期") >= 0)
                    ws.Cells[i + unit, 7].Value = models[i].F_UpdateDate.ToString();
                if (ListHead.IndexOf("更新人") >= 0)
                    ws.Cells[i + unit, 8].Value = models[i].F_UpdateUserId.ToString();

            }
            // The workbook is written to the temp path, read back into memory and deleted before
            // the bytes are returned. The response therefore does not depend on the file still
            // existing.
            ef.SaveXls(urlexl);
            byte[] fileData = System.IO.File.ReadAllBytes(urlexl);
            System.IO.File.Delete(urlexl);
            return File(fileData, "application/ms-excel", filename);
        }

        #endregion

        #region CRUD操作

        [AdminAuthorize(sign + "View", "", false)]
        public ActionResult View(int id)
        {
            // Viewing requires the record's Guid in the query string as well as the id. A missing
            // or different Guid returns a JSON error instead of the view.
            if (Request.QueryString["Guid"] == null)
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            var model = new T_Department();
            // The record is read through FindByF_Id, and the Guid comparison that follows uses the
            // returned object directly.
            model = T_Department.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            ViewData.Model = model;
            return View();
        }

        public ActionResult Edit()
        {
            var model = new T_Department();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A non-blank F_Id in the query string selects edit mode and needs the Edit
            // permission. Otherwise the form opens for a new record, which needs the Add
            // permission.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                    return null;
                // int.Parse throws on an F_Id that is not numeric, and nothing here catches it.
                model = T_Department.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                    return null;
                // A new record takes its type from the query string when one is given, and the
                // related T_Type is loaded so the form can show it.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            ViewData.Model = model;
            return View();
        }


        #endregion

        #region 操作

        /// <summary>
        /// Request validation is switched off so form fields may contain markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            if (Request.Form["Action"] == null)
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            var model = new T_Department();
            // For Edit, the stored record is loaded first, but every field listed below is then
            // overwritten from the form. Fields not listed keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
                model = T_Department.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            try
            {
                // Each numeric field runs through Int32.Parse. A missing value becomes "" and
                // throws a FormatException, which the catch below returns as a format error that
                // includes the exception message. The form must post every one of these numeric
                // fields, F_Id included, even for Add.
                model.F_Id = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                // The type is forced to 10174 whatever the form sends, which matches baseTypeId
                // set in the constructor.
                model.F_TypeId = 10174;
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_MarkStatus = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_FatherId = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_FatherId"], ""));
                model.F_Path = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Path"], "");
                model.F_SortOrder = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_ItemCount = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemCount"], ""));
                model.F_ItemAllCount = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemAllCount"], ""));
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_ViewNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                // Any Action value other than "Edit" takes this branch. That means it is checked
                // against the Add permission and gets new timestamps, the current session user and
                // a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                        return null;
                    model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be present and numeric. Otherwise the parse throws
                    // and the catch returns a format error.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                        return null;
                    // An edit is accepted only when the posted Guid equals the stored Guid of the
                    // record loaded by F_Id.
                    var F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != F_Guid)
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            // The duplicate-name check runs before the path is rebuilt and the record saved. Edit
            // passes the record's id as well. The path is always recomputed by GetUpdatePath, so
            // the posted F_Path is replaced.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_Department.ConfirmName(model.F_Name))
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                try
                {
                    model.F_Path = T_Department.GetUpdatePath(model);
                    model.Save();
                    // The success response forwards to the edit dialog of the saved record, using
                    // the F_Id it now holds.
                    if (model != null)
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/Department/Edit?Action=Edit&F_TypeId=Department_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    return Json(ReturnInfo.field("添加失败"));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_Department.ConfirmName(model.F_Name, model.F_Id))
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                try
                {
                    model.F_Path = T_Department.GetUpdatePath(model);
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/Department/Edit?Action=Edit&F_TypeId=Department_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit". The fields have been read and
            // checked by then, but nothing is stored.
            return View();
        }
        #endregion

        #region ListAction

        /// <summary>
        ///     批量删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            var retList = new List<string>();
            var re_result = "false";

            // Numeric permission 10001 is checked first. Without it the response is ["codeError"].
            if (!ControllerHelp.checkPermission(10001))
            {
                retList.Add("codeError");
                return Json(retList, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed so that "3,5," splits into two ids rather than three.
            if (ids.Length > 0 && ids.EndsWith(","))
                ids = ids.Substring(0, ids.Length - 1);
            try
            {
                string[] idlist = ids.Split(',');
                // Deleting several ids needs DeleteMore. A single id passes with either DeleteMore
                // or Delete, which checkActionMore receives as a comma-separated list.
                if (idlist.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除"))
                        return null;
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore" + "," + sign + "Delete" + ",", "多选删除"))
                        return null;
                }
                // Deletion takes two steps. A record whose status is not -1 is only marked -1. A
                // record already at -1 is removed with Delete. Sending the same id twice in one
                // call therefore marks it, then deletes it.
                for (int i = 0; i < idlist.Length; i++)
                {
                    var model = T_Department.FindByF_Id(int.Parse(idlist[i]));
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
                re_result = "true";
            }
            catch
            {
                re_result = "false";
            }
            retList.Add(re_result);
            return Json(retList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        ///     批量操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            var retList = new List<string>();
            var re_result = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The ids are normalised by ReFormatIds. An empty result counts as success with
            // nothing changed.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                re_result = "true";
                retList.Add(re_result);
                return Json(retList, JsonRequestBehavior.AllowGet);
            }

            //批量处理自定义操作
            var intArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus":
                    T_Department.Change_MarkStatus(ids, intArg);
                    break;
                case "type":
                    // A type change runs only for a non-zero argument. A missing or unparsable
                    // argument does nothing.
                    if (intArg != 0) T_Department.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_Department.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                // actionArg may list several recommendation ids separated by commas. Each
                // non-empty entry is applied to every selected department under the Department
                // module name.
                case "recommend":
                    var recommends = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    foreach (var recommend in recommends)
                    {
                        //赋值推荐
                        if (!string.IsNullOrEmpty(recommend))
                            T_Recommend.Recommend(ids, ModuleMarkName.Department.ToString(),
                                StringExpand.DefaultIsNullOrEmpty(recommend, 0));
                    }
                    break;
            }

            // "true" is returned for any actionName, including names the switch does not handle.
            re_result = "true";
            retList.Add(re_result);
            return Json(retList, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 自定义功能
        /// <summary>
        ///     重置数量
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        [AdminAuthorize(sign + "ResetItemCount", "", false)]
        public ActionResult Action_ResetItemCount()
        {
            var retList = new List<string>();

            // On success the response is ["true"]. After an exception "false" is added and then
            // "true" as well, so the client receives ["false","true"].
            try
            {
                T_Department.ReSetCount();
            }
            catch
            {
                retList.Add("false");
            }
            retList.Add("true");
            return Json(retList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        ///     重置节点路径
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        [AdminAuthorize(sign + "ReSetPath", "", false)]
        public ActionResult Action_ReSetPath()
        {
            var retList = new List<string>();

            // Uses the same response shape as Action_ResetItemCount: ["true"] on success, and
            // ["false","true"] after an exception.
            try
            {
                T_Department.ReSetPath();
            }
            catch
            {
                retList.Add("false");
            }
            retList.Add("true");
            return Json(retList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 获取子项
        /// </summary>
        /// <param name="id"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public ActionResult Action_GetDepartmentTree(int id = 0, int typeid = 0)
        {
            // typeid sets the starting node, and a non-zero id replaces it. That makes parentId
            // the node whose children are wanted.
            int parentId = 0;
            if (StringExpand.DefaultIsNullOrEmpty(typeid,0)!=0)
            {
                //初始化加载typeid
                parentId = StringExpand.DefaultIsNullOrEmpty(typeid, 0);
            }
            if (StringExpand.DefaultIsNullOrEmpty(id, 0) != 0)
            {
                parentId = StringExpand.DefaultIsNullOrEmpty(id, 0);
            }
            var thisModel = T_Department.FindByF_Id(parentId);
            // With id 0 the response is only the starting node itself, returned as a one-element
            // list. isParent is true when F_ItemCount is above 0, so the tree can offer to expand
            // it.
            if (id == 0)
            {
                var retModelp = new List<classItem>();
                var modelp = new classItem();
                modelp.id = thisModel.F_Id;
                modelp.name = thisModel.F_Name;
                modelp.isParent = thisModel.F_ItemCount > 0 ? true : false;
                retModelp.Add(modelp);
                return Json(retModelp, JsonRequestBehavior.AllowGet);
            }
            if (thisModel == null)
                return null;
            // A request for children is answered only when the node's F_Path contains typeid as
            // text. Otherwise the result is null.
            if (thisModel.F_Path.IndexOf(typeid.ToString()) < 0)
                return null;
            // Only the direct children of parentId are returned, with no limit on count, each as
            // an id, a name and an isParent flag based on its own F_ItemCount.
            var models1 = T_Department.GetListByDirectFatherCode(parentId, int.MaxValue, "");
            var model = new List<classItem>();
            foreach (T_Department model1 in models1)
            {

                var modelTemp = new classItem();
                modelTemp.id = model1.F_Id;
                modelTemp.name = model1.F_Name;
                modelTemp.isParent = model1.F_ItemCount > 0 ? true : false;

                model.Add(modelTemp);

            }

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
