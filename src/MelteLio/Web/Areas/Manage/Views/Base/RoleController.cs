/*
 * Serves the admin screens for roles and for the links that give a role its functions and function
 * actions. The list, view, edit, add/update, delete and batch actions follow the same flow as
 * PostController, with a few fixed ids treated specially in the list. The configuration pages read
 * the role's current links and mark matching items as checked. The matching Config actions delete
 * all of the role's links and insert one row per checked value in the posted form, so each save
 * replaces the previous set.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using GemBox.ExcelLite;
using System.Drawing;
using System.Collections;
using System.Data;
using MelteLio.Common.Enums;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class RoleController : BaseSystemAdmin
    {
        #region 列表
        public const string sign = "Role_";
        /// <summary>
        /// Ten captions, paired by position with ListHeadEn. 功能按钮配置 is a link column with no data
        /// field, so its ListHeadEn slot repeats F_Id. Because cells are chosen with IndexOf, a
        /// caption contained in another (功能按钮 inside 功能按钮配置) is found whenever the longer one is
        /// present.
        /// </summary>
        public string ListHead = "序号#封面图#名称#功能按钮配置#状态#排序#功能点#功能按钮#更新日期#更新人";
        public string ListHeadEn = "F_Id#F_Logo#F_Name#F_Id#F_MarkStatus#F_SortOrder#F_ItemFunctionCount#F_ItemFunctionActionCount#F_UpdateDate#F_UpdateUserId";

        public RoleController()
            : base()
        {
            // Sets the inherited baseTypeId when the controller is constructed.
            this.baseTypeId = 10064;
        }

        /// <summary>
        /// Fills ViewData for the list shell: toolbar entries from GetActions plus a reset-count
        /// item, the user's action string, the search dropdowns and the status options.
        /// </summary>
        [AdminAuthorize("Role_List", "", false)]
        public ActionResult List()
        {
            Dictionary<string, string> actions = this.GetActions("Role", "[用户角色]");
            actions.Add("ResetItemCount", @"
                            <li>
                                <a class='edit' onclick='Item_ResetItemCount()'>
                                    <span>重置数量</span>
                                </a>
                            </li>
");
            ViewData["actions"] = actions;
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            return View();
        }

        /// <summary>
        /// Same flow as PostController.List_Data, with three differences. The scope loop stops at
        /// Role_AllData. TypeId is parsed with int.Parse, so a missing or non-numeric value throws.
        /// The client's strOrder is kept after SafeOrder instead of being replaced. The result is
        /// again an Excel file for isData "false" or a one-item JSON array of table HTML.
        /// </summary>
        [AdminAuthorize("Role_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_RoleParams searchInfo = new T_RoleParams();

            //权限
            string actions = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 344);
            bool isNone = true;
            // An empty scope string sets F_NoneData. Otherwise the loop stops at the first
            // Role_AllData, while a Role_Personal before it still counts. Example:
            // "Role_Personal,Role_AllData,X" gives isTrue 2, F_PersonalData set and then cleared,
            // F_AllData true, and X is never looked at.
            if (actions.ToLower().Trim() != "")
            {
                int isTrue = 0;
                bool canFor = false;
                foreach (string one in actions.Split(','))
                {
                    switch (one)
                    {
                        case "Role_AllData":
                            isTrue++;
                            searchInfo.F_AllData = true;
                            searchInfo.F_PersonalData = false;
                            canFor = true;
                            break;
                        case "Role_Personal":
                            if (!canFor)
                            {
                                isTrue++;
                                searchInfo.F_PersonalData = true;
                                searchInfo.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default:
                            break;
                    }

                    //如果已经获取的设置，且不是Manage_Role_AllData时，说明已经发现了全部，退出循环，为优化查询
                    if (canFor)
                    {
                        break;
                    }
                }
                // isTrue stays 0 when no recognised code was seen, which restricts the query to no
                // data.
                if (isTrue == 0)
                {
                    searchInfo.F_NoneData = true;
                }
            }
            else
            {
                searchInfo.F_NoneData = true;
            }
            //添加查询条件
            searchInfo.F_TypeId = int.Parse(TypeId);
            searchInfo.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            searchInfo.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // strName fills the field chosen by strSearchType; unknown types leave every field
            // unset.
            switch (searchInfo.F_SearchType.Trim().ToLower())
            {
                case "name":
                    searchInfo.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    searchInfo.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    searchInfo.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    searchInfo.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }
            // Both date types fill the same begin/end pair, and F_SearchDateType tells the pager
            // which column. A DateTime.Parse exception leaves the action.
            switch (searchInfo.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        searchInfo.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        searchInfo.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        searchInfo.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        searchInfo.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            // A range needs at least one whole day between begin and end; otherwise errorInfo
            // reports it and the action returns null.
            if (searchInfo.F_DateBegin.HasValue)
            {
                if (searchInfo.F_DateEnd.HasValue)
                {
                    if ((Convert.ToDateTime(searchInfo.F_DateEnd) - Convert.ToDateTime(searchInfo.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                // A null or non-numeric status makes int.Parse throw, and the catch substitutes
                // -100.
                searchInfo.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                searchInfo.F_MarkStatus = -100;
            }

            // Exporting all rows lifts the page size to int.MaxValue so one page holds every
            // match.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            strWhere = "";
            // Unlike the where text, the client's order text is kept after it passes through
            // SafeOrder.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            //查询列表
            T_RolePager pager = T_Role.GetPager(searchInfo, strWhere, strOrder, currentPage, pageSize);
            List<T_Role> models = pager.Data;
            //如果导出Excel，转跳导出页面
            if (isData == "false")
            {
                // Export-all and export-page are separate permissions; a refused check returns
                // null.
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("Role_ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!checkAction("Role_ExportPage", "导出当前页")) { return null; }
                }
                return this.List_Excel(models);
            }

            //循环输出列表
            string data = "";
            // isDeleteMore is set when the user has neither Role_List nor Role_DeleteMore, and
            // then the checkbox column is left out of the header and rows. Codes are matched
            // comma-wrapped and lowercased.
            bool isDeleteMore = false;
            string action = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (action.IndexOf((",Role_List,").ToLower()) < 0 && action.IndexOf((",Role_DeleteMore,").ToLower()) < 0)
            {
                isDeleteMore = true;
            }
            string header = PageUtils.TableHeader(this.ListHead.Split('#'), this.ListHeadEn.Split('#'), isDeleteMore);
            data += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + header + "<tbody>";
            // Read once before the loop and lowercased, so each lookup below lowercases its own
            // comma-wrapped code.
            string userAction = this.GetUserAcitonString().ToLower();
            for (int i = 0; i < models.Count; i++)
            {
                data += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isDeleteMore)
                {
                    // The row with id 33 gets an empty cell in place of its checkbox. Together
                    // with the skipped delete link below, that row can't be selected or deleted
                    // from this table.
                    if (models[i].F_Id == 33)
                    {
                        data += "<td></td>";
                    }
                    else
                    {
                        data += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                    }
                }
                //循环输出列表项目，按照ListHead来显示
                if (ListHead.IndexOf("序号") >= 0)
                {
                    data += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    data += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    data += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("功能按钮配置") >= 0)
                {
                    // Id 3333 shows a fixed label instead of the link. Other rows show the
                    // configuration link only with Role_ConfigFunctionAction, and a 无权限 cell
                    // otherwise.
                    if (models[i].F_Id != 3333)
                    {
                        if (userAction.IndexOf((",Role_ConfigFunctionAction,").ToLower()) >= 0)
                        {
                            string plistInfo1 = @"
<a class='btnInfo' style='float:none;margin:auto;' href='/Manage/Role/RoleFunctionActionRela?Action=Edit&F_TypeId=$F_TypeId&F_RoleId={0}' target='dialog' mask='true' title='[角色]角色功能点配置' max='true' rel='RoleFunctionActionRelaPage' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}><span>角色功能点配置</span></a>
";
                            // Single format pass: {0} role id, {2} a double quote, {3}/{4} the
                            // braces of the param value, so the link opens RoleFunctionActionRela
                            // for this role.
                            data += WebAction.GetTableTdInfo(string.Format(plistInfo1, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", models[i].F_Name), "center", "", "", 160);
                        }
                        else
                        {
                            data += "<td>无权限</td>";
                        }
                    }
                    else
                    {
                        data += "<td>管理员角色</td>";
                    }
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    data += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", 80);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    data += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("功能点") >= 0)
                {
                    data += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ItemFunctionCount, ""), "", "green", "bold", 80);
                }
                // This column therefore also appears whenever 功能按钮配置 is in ListHead.
                if (ListHead.IndexOf("功能按钮") >= 0)
                {
                    data += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ItemFunctionActionCount, ""), "", "green", "bold", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    DateTime dt = models[i].F_UpdateDate;
                    data += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Shows the updater's name through T_UpdateUser, HTML-encoded.
                    data += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", 80);
                }
                string plist_del = "";
                string plist_edit = "";
                string plist_view = "";
                if (userAction.IndexOf((",Role_Edit,").ToLower()) >= 0)
                {
                    plist_edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Role/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Role_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (userAction.IndexOf((",Role_View,").ToLower()) >= 0)
                {
                    plist_view = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Role/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Role_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                // No delete link for id 33 or for users without Role_Delete.
                if (models[i].F_Id != 33 && userAction.IndexOf((",Role_Delete,").ToLower()) >= 0)
                {
                    // The quotes are concatenated directly, but the {0} inside still waits for the
                    // second format pass below.
                    plist_del = @"
<a title='删除' href='#this' class='btnDel' onclick=" + "\"" + "Item_DelItem('{0}');" + "\"" + ">删除</a>";
                }
                string plist = @"
{0}
{1}
{2}
";
                // The first pass places the permitted templates, with empty ones for missing
                // rights. The second pass fills {0} id, {1} type id, {2} quote, {3}/{4} braces,
                // {5} encoded name and {6} guid. For id 9, Item_DelItem('{0}') becomes
                // Item_DelItem('9').
                plist = string.Format(plist, plist_del, plist_edit, plist_view);
                plist = string.Format(plist, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
                data += WebAction.GetTableTdInfo(plist, "", "", "", 160);
                data += "</tr>";
            }
            data += "</tbody></table>";
            // Paging markup follows the table, and the whole HTML is sent as the only item of a
            // JSON array.
            data += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            List<string> reInfo = new List<string>();
            reInfo.Add(data);
            return Json(reInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Writes the rows to a one-sheet .xls: row 0 holds all ten captions in white on grey, with
        /// data from row 1. Values go to fixed columns (0 id, 1 logo, 2 name, 4 status, 5 sort, 6
        /// function count, 7 action count, 8 update date, 9 updater id). Column 3 sits under the
        /// configuration caption and stays empty. The file is saved under a GUID name in the temp
        /// folder, read into memory, deleted and returned as an attachment.
        /// </summary>
        public FileResult List_Excel(List<T_Role> models)
        {
            IList<string> headers = new List<string>();
            for (int i = 0; i < MelteLio.Common.Utils.StringHelper.Split(ListHead, new string[] { "#" }).Length; i++)
            {
                headers.Add(MelteLio.Common.Utils.StringHelper.Split(ListHead, new string[] { "#" })[i]);
            }
            // The download name starts with sign and uses hh, a 12-hour clock without an AM/PM
            // marker.
            string sampleName = sign + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string localFilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            ExcelFile file = new ExcelFile();
            ExcelWorksheet ws = file.Worksheets.Add("Sheet1");
            int maxcols = headers.Count;
            int maxrows = models.Count;
            int indexrow = 1;
            if (headers != null && headers.Count > 0)
            {
                for (int i = 0; i < headers.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = headers[i];
                    ws.Cells[0, i].Style.Font.Size = 210;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[i + indexrow].Height = 360;
                ws.Rows[i + indexrow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[i + indexrow, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    ws.Cells[i + indexrow, 2].Value = (models[i].F_Name == null ? "" : models[i].F_Name.ToString());
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    ws.Cells[i + indexrow, 1].Value = (models[i].F_Logo == null ? "" : models[i].F_Logo.ToString());
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[i + indexrow, 4].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[i + indexrow, 5].Value = models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("功能点") >= 0)
                {
                    ws.Cells[i + indexrow, 6].Value = models[i].F_ItemFunctionCount.ToString();
                }
                if (ListHead.IndexOf("功能按钮") >= 0)
                {
                    ws.Cells[i + indexrow, 7].Value = models[i].F_ItemFunctionActionCount.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[i + indexrow, 8].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updater's numeric id is exported, not the name the HTML list shows.
                    ws.Cells[i + indexrow, 9].Value = models[i].F_UpdateUserId.ToString();
                }
            }
            file.SaveXls(localFilename);
            byte[] fileData = System.IO.File.ReadAllBytes(localFilename);
            System.IO.File.Delete(localFilename);
            return File(fileData, "application/ms-excel", sampleName);
        }
        #endregion

        #region 查看
        /// <summary>
        /// Needs a Guid query value equal to the stored F_Guid; a missing or different Guid returns
        /// a JSON error instead of the view.
        /// </summary>
        [AdminAuthorize("Role_View", "", false)]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            #region 信息
            T_Role model = new T_Role();
            model = T_Role.FindByF_Id(id);
            #endregion
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }
        #endregion

        #region 编辑
        /// <summary>
        /// With an F_Id query value it loads that role (needs Role_Edit). Otherwise it prepares a
        /// new role (needs Role_Add), tied to the F_TypeId type when given and stamped with the
        /// current add and update times.
        /// </summary>
        public ActionResult Edit()
        {
            T_Role model = new T_Role();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("Role_Edit", "编辑")) { return null; }
                #region 信息
                model = T_Role.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                #endregion
            }
            else
            {
                if (!checkAction("Role_Add", "添加")) { return null; }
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
                int typeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// Handles the form post for Add and Edit, chosen by the Action field. Edit starts from the
        /// stored role, so unposted fields keep their values. Unlike PostController it doesn't
        /// recompute a path, and replies use Json's default content type. ValidateInput(false) lets
        /// posted fields carry markup past ASP.NET request validation.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel jsonResult = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_Role model = new T_Role();
            #region 赋值
            if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 信息
                model = T_Role.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                #endregion
            }
            try
            {
                // Each int field goes through int.Parse after a null becomes "", so a missing or
                // non-numeric int field throws and the catch returns a format error with
                // ex.Message. The two item counts are taken from the form as posted.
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
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                model.F_ItemFunctionCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemFunctionCount"], ""));
                model.F_ItemFunctionActionCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemFunctionActionCount"], ""));
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");

                // Permission is checked after binding. Anything other than Edit is stamped as new:
                // both dates, both user ids from Session["UserId"], and a fresh Guid. Edit
                // requires the posted F_Guid to equal the stored one.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("Role_Add", "添加")) { return null; }
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("Role_Edit", "编辑")) { return null; }
                    string guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != guid)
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

            // Only the exact values Add and Edit write to the database; the Edit name check also
            // passes the role's id to ConfirmName.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_Role.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_Role.Save(model);
                    if (model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/Role/Edit?Action=Edit&F_TypeId=Role_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
                if (T_Role.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_Role.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/Role/Edit?Action=Edit&F_TypeId=Role_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
        #endregion

        #region 删除
        /// <summary>
        /// Two-step delete: a role whose F_MarkStatus isn't -1 is set to -1 and updated, and one
        /// already at -1 is removed. Several ids need Role_DeleteMore, while a single id needs
        /// either code. Any exception in the loop, such as a non-numeric id, replies ["false"], and
        /// roles handled before it stay changed.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {

            #region 权限
            List<string> reInfo = new List<string>();
            string deStatus = "false";
            if (!ControllerHelp.checkPermission(10001))//删除Function
            {
                reInfo.Add("codeError");
                return Json(reInfo, JsonRequestBehavior.AllowGet);
            }
            #endregion
            #region 删除数据
            // A trailing comma is trimmed, so "3,4," yields ids 3 and 4. An empty string yields
            // one empty id that int.Parse rejects.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] strList = ids.Split(new Char[] { ',' });
                if (strList.Length > 1)
                {
                    if (!checkAction("Role_DeleteMore", "多选删除")) { return null; }
                }
                else
                {
                    if (!checkActionMore("Role_DeleteMore,Role_Delete,", "多选删除")) { return null; }
                }
                for (int i = 0; i < strList.Length; i++)
                {
                    T_Role manageModel = T_Role.FindByF_Id(int.Parse(strList[i]));
                    if (manageModel.F_MarkStatus != -1)
                    {
                        manageModel.F_MarkStatus = -1;
                        manageModel.Update();
                    }
                    else
                    {
                        manageModel.Delete();
                    }
                }
                deStatus = "true";
            }
            catch
            {
                deStatus = "false";
            }
            #endregion
            reInfo.Add(deStatus);
            return Json(reInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 批量操作Action
        /// <summary>
        /// Applies one change to every id in the list and replies ["true"], also when ReFormatIds
        /// leaves nothing or the action name is unknown. markstatus uses the int argument, which
        /// defaults to 0.
        /// </summary>
        [AdminAuthorize("Role_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> reInfo = new List<string>();
            string deStatus = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                deStatus = "true";
                reInfo.Add(deStatus);
                return Json(reInfo, JsonRequestBehavior.AllowGet);
            }
            int iArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_Role.Change_MarkStatus(ids, iArg);
                    break;
                case "type":
                    // A type argument that comes out as 0 leaves the roles unchanged.
                    if (iArg == 0) { break; }
                    T_Role.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_Role.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // Empty entries from doubled or trailing commas are skipped; each remaining
                    // entry is converted to an int and applied to the whole id list.
                    string[] recommendArray = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < recommendArray.Length; i++)
                    {
                        string item = recommendArray[i];
                        if (string.IsNullOrEmpty(item)) { continue; }
                        T_Recommend.Recommend(ids, ModuleMarkName.Role.ToString(), StringExpand.DefaultIsNullOrEmpty(item, 0));
                    }
                    break;


                default:
                    break;
            }
            deStatus = "true";
            reInfo.Add(deStatus);
            return Json(reInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 功能配置
        /// <summary>
        /// Builds the function-assignment page. Each level-5, status-0 row of T_Function becomes a
        /// group. Its status-0 direct children, ordered by f_sortorder, become items, checked when
        /// the role already has a T_RoleFunctionRela row for them.
        /// </summary>
        [AdminAuthorize("Role_ConfigFunction", "", false)]
        public ActionResult RoleFunctionRela()
        {
            List<RelaInfo> models = new List<RelaInfo>();
            // The query runs through T_Module's DBO connection but selects from T_Function,
            // ordered by f_path.
            DataTable mdDt = T_Module.Meta.DBO.Select(" Select F_Id,F_Name From [T_Function] where f_level=5 and f_markstatus=0 order by f_path ").Tables[0];
            for (int i = 0; i < mdDt.Rows.Count; i++)
            {
                RelaInfo model = new RelaInfo();
                model.F_Id = int.Parse(mdDt.Rows[i]["F_Id"].ToString());
                model.F_ModuleName = mdDt.Rows[i]["F_Name"].ToString();
                model.F_Items = new List<RelaInfoItem>();
                models.Add(model);
            }

            // F_RoleId is read with ToString(), so the query value has to be present; it is then
            // converted to an int with 0 as default.
            int roleId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_RoleId"].ToString(), 0);
            DataTable functionDt = T_RoleFunctionRela.Meta.DBO.Select(" Select F_FunctionId From T_RoleFunctionRela Where F_RoleId=" + roleId).Tables[0];
            string functionIds = "";
            for (int i = 0; i < functionDt.Rows.Count; i++)
            {
                // Ids are stored as "#12##15#" so IndexOf("#" + id + "#") matches whole ids only:
                // looking for 1 searches "#1#", which "#12#" doesn't contain.
                functionIds = functionIds + "#" + functionDt.Rows[i]["F_FunctionId"].ToString() + "#";
            }
            for (int i = 0; i < mdDt.Rows.Count; i++)
            {
                // models[i] belongs to row i of mdDt because models was filled in the same row
                // order.
                DataTable itemDt = T_Function.Meta.DBO.Select(" Select F_Id,F_IsSystemShow,F_Name From T_Function Where f_fatherid=" + StringExpand.DefaultIsNullOrEmpty(mdDt.Rows[i]["F_Id"], 0) + " and f_markstatus=0 order by f_sortorder ").Tables[0];
                for (int j = 0; j < itemDt.Rows.Count; j++)
                {
                    RelaInfoItem item = new RelaInfoItem();
                    item.F_Id = int.Parse(itemDt.Rows[j]["F_Id"].ToString());
                    if (functionIds.IndexOf("#" + item.F_Id.ToString() + "#") >= 0)
                    {
                        item.F_IsCheck = true;
                    }
                    else
                    {
                        item.F_IsCheck = false;
                    }
                    // bool.Parse reads the F_IsSystemShow column's text; a false value adds the
                    // [子功能] prefix.
                    item.F_ItemName = (bool.Parse(itemDt.Rows[j]["F_IsSystemShow"].ToString()) ? "" : "[子功能]") + itemDt.Rows[j]["F_Name"].ToString();
                    models[i].F_Items.Add(item);
                }
            }
            ViewData["ConfigInfo"] = models;
            return View();
        }
        /// <summary>
        /// Replaces the role's function links: every T_RoleFunctionRela row for F_RoleId is
        /// deleted, then one row is saved per posted c1 value. Replies are T_AnswerInfo sent as
        /// text/html, with statusCode 200 on success and 300 on failure; the failure message
        /// includes the exception text.
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("Role_ConfigFunction", "", false)]
        public ActionResult Action_RoleFunctionRela_Config()
        {
            T_AnswerInfo reInfo = new T_AnswerInfo();
            if (Request.QueryString["F_RoleId"] == null)
            {
                reInfo.message = "配置失败，未传入角色信息！";
                reInfo.statusCode = "300";
                return Json(reInfo, "text/html");
            }
            try
            {
                T_RoleFunctionRela.Delete(" F_RoleId=" + int.Parse(Request.QueryString["F_RoleId"].ToString()) + " ");
                string[] items = Request.Form.GetValues("c1");
                // With no c1 values the earlier delete stands, so clearing every box removes all
                // of the role's function links and still reports success.
                if (items == null || items.Length == 0)
                {
                    reInfo.message = "配置成功|";
                    reInfo.statusCode = "200";
                    return Json(reInfo, "text/html");
                }
                for (int i = 0; i < items.Length; i++)
                {
                    // F_RoleId is parsed again for every saved row. A non-numeric c1 value throws
                    // and the catch reports failure, after the delete has already run.
                    T_RoleFunctionRela.Save(new T_RoleFunctionRela() { F_CreateDate = DateTime.Now, F_FunctionId = int.Parse(items[i]), F_IsView = true, F_RoleId = int.Parse(Request.QueryString["F_RoleId"].ToString()), F_UserId = 1 });
                }
                reInfo.message = "配置成功|";
                reInfo.statusCode = "200";
                return Json(reInfo, "text/html");
            }
            catch (Exception ex)
            {
                reInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                reInfo.statusCode = "300";
                return Json(reInfo, "text/html");
            }
        }


        /// <summary>
        /// Groups are the role's own functions from GetFunctionByRoleId. Items are each function's
        /// actions labelled "[markname]name", checked when the role already holds them, using the
        /// same #id# lookup as RoleFunctionRela.
        /// </summary>
        [AdminAuthorize("Role_ConfigFunctionAction", "", false)]
        public ActionResult RoleFunctionActionRela_Bak()
        {
            // F_RoleId must be present in the query, since ToString() is called on it before
            // conversion.
            int F_RoleId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_RoleId"].ToString(), 0);
            List<RelaInfo> models = new List<RelaInfo>();
            DataTable mdDt = T_Function.GetFunctionByRoleId(F_RoleId);
            for (int i = 0; i < mdDt.Rows.Count; i++)
            {
                RelaInfo model = new RelaInfo();
                model.F_Id = int.Parse(mdDt.Rows[i]["F_Id"].ToString());
                model.F_ModuleName = (bool.Parse(mdDt.Rows[i]["F_IsSystemShow"].ToString()) ? "" : "[子功能]") + mdDt.Rows[i]["F_Name"];
                model.F_Items = new List<RelaInfoItem>();
                models.Add(model);
            }

            DataTable functionDt = T_RoleFunctionActionRela.GetFunctionActionByRoleId(F_RoleId);
            string functionIds = "";
            for (int i = 0; i < functionDt.Rows.Count; i++)
            {
                // F_FunctionAcitonId is the column name as spelled in the relation data.
                functionIds = functionIds + "#" + functionDt.Rows[i]["F_FunctionAcitonId"].ToString() + "#";
            }
            for (int i = 0; i < mdDt.Rows.Count; i++)
            {
                // Actions are fetched per group with GetFunctionActionByFunctionId, one call per
                // function row.
                DataTable itemDt = T_FunctionAction.GetFunctionActionByFunctionId(int.Parse(mdDt.Rows[i]["F_Id"].ToString()));
                for (int j = 0; j < itemDt.Rows.Count; j++)
                {
                    RelaInfoItem item = new RelaInfoItem();
                    item.F_Id = int.Parse(itemDt.Rows[j]["F_Id"].ToString());
                    if (functionIds.IndexOf("#" + item.F_Id.ToString() + "#") >= 0)
                    {
                        item.F_IsCheck = true;
                    }
                    else
                    {
                        item.F_IsCheck = false;
                    }
                    item.F_ItemName = "[" + itemDt.Rows[j]["F_MarkName"].ToString() + "]" + itemDt.Rows[j]["F_Name"].ToString();
                    models[i].F_Items.Add(item);
                }
            }
            ViewData["ConfigInfo"] = models;
            return View();
        }


        /// <summary>
        /// Lists every function from T_Function.GetData_NoCache as a group, labelled with
        /// GetPath(F_Path), the [子功能] prefix when F_IsSystemShow is false, and the name. A group is
        /// checked when the role already has that function, and marked F_IsFunction at level 7.
        /// Each group's actions become items, checked when the role already holds them.
        /// Action_RoleFunctionActionRela_Config reads the checked values back as 'functions' and
        /// 'c1'.
        /// </summary>
        [AdminAuthorize("Role_ConfigFunctionAction", "", false)]
        public ActionResult RoleFunctionActionRela()
        {
            int F_RoleId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_RoleId"].ToString(), 0);
            List<RelaInfo> models = new List<RelaInfo>();
            string roleFunctionIdstring = "";
            DataTable roleFunctionDt = T_Function.GetFunctionByRoleId(F_RoleId);
            for (int i = 0; i < roleFunctionDt.Rows.Count; i++)
            {
                // #id# wrapping makes IndexOf match whole ids: "#1#" isn't found inside "#21#".
                roleFunctionIdstring = roleFunctionIdstring + "#" + roleFunctionDt.Rows[i]["F_Id"].ToString() + "#";
            }
            List<T_Function> functionModels = T_Function.GetData_NoCache();
            for (int i = 0; i < functionModels.Count; i++)
            {
                RelaInfo item = new RelaInfo();
                item.F_Id = int.Parse(functionModels[i].F_Id.ToString());
                item.F_ModuleName = T_Function.GetPath(functionModels[i].F_Path) + (functionModels[i].F_IsSystemShow ? "" : "[子功能]") + functionModels[i].F_Name;
                item.F_Items = new List<RelaInfoItem>();
                item.F_IsFunction = (functionModels[i].F_Level == 7 ? true : false);
                if ((roleFunctionIdstring.IndexOf("#" + functionModels[i].F_Id.ToString() + "#")) >= 0)
                {
                    item.F_IsCheck = true;
                }
                models.Add(item);
            }

            DataTable roleFunctionActionDt = T_RoleFunctionActionRela.GetFunctionActionByRoleId(F_RoleId);
            string roleFunctionActionIdstring = "";
            for (int i = 0; i < roleFunctionActionDt.Rows.Count; i++)
            {
                roleFunctionActionIdstring = roleFunctionActionIdstring + "#" + roleFunctionActionDt.Rows[i]["F_FunctionAcitonId"].ToString() + "#";
            }
            // models[i] matches functionModels[i] because both loops walk the same list in order.
            for (int i = 0; i < functionModels.Count; i++)
            {
                DataTable functionActionDt = T_FunctionAction.GetFunctionActionByFunctionId(int.Parse(functionModels[i].F_Id.ToString()));
                for (int j = 0; j < functionActionDt.Rows.Count; j++)
                {
                    RelaInfoItem item = new RelaInfoItem();
                    item.F_Id = int.Parse(functionActionDt.Rows[j]["F_Id"].ToString());
                    if (roleFunctionActionIdstring.IndexOf("#" + item.F_Id.ToString() + "#") >= 0)
                    {
                        item.F_IsCheck = true;
                    }
                    else
                    {
                        item.F_IsCheck = false;
                    }
                    item.F_ItemName = functionActionDt.Rows[j]["F_Name"].ToString();

                    models[i].F_Items.Add(item);
                }
            }


            ViewData["ConfigInfo"] = models;
            return View();
        }
        /// <summary>
        /// Rewrites both relation tables for the role. All T_RoleFunctionRela rows are deleted and
        /// re-saved from the 'functions' values. Then all T_RoleFunctionActionRela rows are deleted
        /// and re-inserted from 'c1'.
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("Role_ConfigFunctionAction", "", false)]
        public ActionResult Action_RoleFunctionActionRela_Config()
        {
            T_AnswerInfo reInfo = new T_AnswerInfo();
            if (Request.QueryString["F_RoleId"] == null)
            {
                reInfo.message = "配置失败，未传入角色信息！";
                reInfo.statusCode = "300";
                return Json(reInfo, "text/html");
            }
            try
            {
                // Function links are cleared first; this delete runs even when 'functions' is
                // missing, leaving the role with none.
                T_RoleFunctionRela.Delete(" F_RoleId=" + int.Parse(Request.QueryString["F_RoleId"].ToString()) + " ");
                string[] functionItems = Request.Form.GetValues("functions");
                if (functionItems != null && functionItems.Length > 0)
                {
                    for (int i = 0; i < functionItems.Length; i++)
                    {
                        T_RoleFunctionRela.Save(new T_RoleFunctionRela() { F_CreateDate = DateTime.Now, F_FunctionId = int.Parse(functionItems[i]), F_IsView = true, F_RoleId = int.Parse(Request.QueryString["F_RoleId"].ToString()), F_UserId = 1 });
                    }
                }

                // Action links are cleared the same way before the c1 values are inserted, so an
                // empty c1 leaves no action links.
                T_RoleFunctionActionRela.Delete(" F_RoleId=" + int.Parse(Request.QueryString["F_RoleId"].ToString()) + " ");
                string[] items = Request.Form.GetValues("c1");
                if (items != null && items.Length > 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        // Each action row copies its function id from T_FunctionAction.FindByF_Id
                        // of the posted value, falling back to 0 through DefaultIsNullOrEmpty. A
                        // non-numeric value makes int.Parse throw and the catch reports failure.
                        T_RoleFunctionActionRela.Insert(new T_RoleFunctionActionRela() { F_AddDate = DateTime.Now, F_FunctionId = StringExpand.DefaultIsNullOrEmpty(T_FunctionAction.FindByF_Id(StringExpand.DefaultIsNullOrEmpty(items[i],0)).F_FunctionId,0), F_Guid = Guid.NewGuid(), F_MarkName = "", F_MarkStatus = 0, F_Name = "", F_TypeId = 0, F_UpdateDate = DateTime.Now, F_RoleId = int.Parse(Request.QueryString["F_RoleId"].ToString()), F_FunctionAcitonId = int.Parse(items[i]), F_AddUserId = GetUserId(), F_UpdateUserId = GetUserId() });
                    }
                }

                reInfo.message = "配置成功|";
                reInfo.statusCode = "200";
                return Json(reInfo, "text/html");
            }
            catch (Exception ex)
            {
                reInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                reInfo.statusCode = "300";
                return Json(reInfo, "text/html");
            }
        }
        #endregion

        #region 重置统计
        /// <summary>
        /// The reply always ends with "true"; when T_Role.ResetItemCount throws, "false" comes
        /// first, giving ["false","true"].
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("Role_ResetItemCount", "", false)]
        public ActionResult Action_ResetItemCount()
        {
            List<string> reInfo = new List<string>();
            try
            {
                T_Role.ResetItemCount();
            }
            catch
            { 
                reInfo.Add("false");
            }

            reInfo.Add("true");
            return Json(reInfo, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
