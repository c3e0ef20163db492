/*
 * Serves the admin pages for album records: a paged list rendered as HTML inside JSON, Excel
 * export, view, add/edit forms with their save handler, deletion and batch changes. List_Data
 * turns the user's data-view rights and search fields into a T_CmsImgParams filter and runs
 * T_CmsImg.GetPager once. It then hands the same page of rows either to List_Excel or to the HTML
 * table builder. Permission names are all formed from the `sign` prefix plus an action, and the
 * column labels in ListHead control which table and Excel cells are written. Edit shows the form,
 * and Action_Edit_Add saves what it posts back, checking the record's Guid on edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Web.Configuration;
using MelteLio.Entities;
using MelteLio.Common.Model;
using GemBox.ExcelLite;
using System.Drawing;
using MelteLio.Common.Enums;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Class-level rule with empty arguments; each action adds its own rule or calls checkAction
    /// for a named permission such as "CmsImg_Edit".
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class CmsImgController : BaseCmsAdmin
    {
            /// <summary>
            /// Prefix for every permission name in this controller, e.g. sign + "List" gives
            /// "CmsImg_List" and sign + "DeleteMore" gives "CmsImg_DeleteMore".
            /// </summary>
            public const string sign = "CmsImg_";
            /// <summary>
            /// '#'-separated column labels for the table header and the Excel header row; the label
            /// text is also searched by IndexOf to decide whether each column is written.
            /// </summary>
            public string ListHead = "Id#分类#案例名称#封面图#图片数量#排序#状态#浏览#留言#点赞#差评#更新日期#更新人";
            /// <summary>
            /// Field names paired by position with ListHead (13 entries each);
            /// PageUtils.TableHeader receives both lists, so adding or removing a column means
            /// changing both strings in step.
            /// </summary>
            public string ListHeadEn = "F_Id#F_TypeId#F_Name#F_Logo#F_ImgsCount#F_SortOrder#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";
        public CmsImgController()
        {
            // Exposed to the List view as ViewData["TypeId"] and inserted as AllTypeId in each
            // row's edit link.
            baseTypeId = 10188; 
        }
        #region 基本操作
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List()
        {
            // Toolbar actions and the user's permission string let the view show only the buttons
            // the user may use.
            ViewData["actions"] = GetActions("CmsImg", "[相册]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }
        /// <summary>
        /// Returns either the JSON-wrapped HTML table (isData "true") or an Excel file (isData
        /// "false"); null is returned after errorInfo or a failed checkAction.
        /// </summary>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus,string strSearchType, string strSearchDateType,string strDateBegin,string strDateEnd, string isData, string isAll)
        {
            // Missing isData or isAll defaults to "true", so a plain call gives a normal on-screen
            // table.
            isData = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll= MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            // Filter object for GetPager; the blocks below set its data-scope flags, search field,
            // date range and status.
            T_CmsImgParams p = new T_CmsImgParams(); 
            //过滤用户权限
            string funDataView = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 411); 
            // funDataView is a comma list of data-view rights; an empty list sets F_NoneData
            // instead of any scope.
            if (funDataView.ToLower().Trim() != "")
            {
                int CountNum = 0;
                bool isTrue = false;
                // CmsImg_AllData overrides CmsImg_Personal in any order: if Personal comes first,
                // AllData later clears F_PersonalData; if AllData comes first, isTrue makes
                // Personal skip.
                foreach (string _x in funDataView.Split(','))
                {
                    string x = _x;
                    switch (x)
                    {
                        case "CmsImg_AllData":
                            CountNum++;
                            p.F_AllData = true;
                            p.F_PersonalData = false;
                            isTrue = true;
                            break;
                        case "CmsImg_Personal":
                            if (!isTrue)
                            {
                                CountNum++;
                                p.F_PersonalData = true;
                                p.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // Rights were present but none of the two recognised tokens matched, so the query
                // is limited the same way as with no rights.
                if (CountNum == 0) 
                {
                    p.F_NoneData = true; 
                }
            }
            else
            {
                p.F_NoneData = true;
            }
            // TypeId is required; a missing or non-numeric value makes int.Parse throw.
            p.F_TypeId = int.Parse(TypeId); //基类类型     

            p.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, ""); 
            p.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // strName is one search box whose meaning depends on strSearchType: name, mark name,
            // numeric id or Guid; an unknown type leaves all four unset.
            switch (p.F_SearchType.Trim().ToLower())
            {
                case "name": 
                    p.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    p.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    // A non-numeric id falls back to 0 through DefaultIsNullOrEmpty.
                    p.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    p.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            // Both addtime and updatedate fill the same F_DateBegin/F_DateEnd pair, so the date
            // column searched is told apart only by F_SearchDateType.
            switch (p.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        p.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        p.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        p.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        p.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (p.F_DateBegin!=null)
            {
                if (p.F_DateEnd!=null)
                {
                    // TimeSpan.Days counts whole days, so the end must be at least 24 hours after
                    // the begin; begin at midnight with end 23 hours later gives Days 0 and is
                    // rejected.
                    if ((Convert.ToDateTime(p.F_DateEnd) - Convert.ToDateTime(p.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            // An empty or non-numeric status is passed to GetPager as -100 instead of a parsed
            // value.
            try
            {
                p.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                p.F_MarkStatus = -100;
            }
            //Excel导出
            if (isData == "false" && isAll == "true")
            {
                // Export of all rows: one page of int.MaxValue rows fetches every matching record
                // in a single call.
                pageSize = int.MaxValue;
            }
            // Any client-supplied where clause is discarded; filtering comes only from the params
            // object, and the order text is passed through SafeOrder first.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsImgPager Pager_list = T_CmsImg.GetPager(p, strWhere, strOrder, currentPage, pageSize);
            var models = Pager_list.Data;
            // Export rights are checked only here, after the query, with ExportAll for the full
            // set and ExportPage for the current page.
            if (isData == "false")//Excel导出
            {
                if (isAll.ToLower() == "true")
                {
                    if(!checkAction(sign + "ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(models);
            }
            //表格拼接
            string result = "";
            //判断是否开启了导出操作
            bool isOpenExportFun = false;
            // Surrounding commas make the match exact, e.g. ",cmsimg_list," cannot match a longer
            // action name that starts the same way.
            string funAction = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The flag is true only when the user has neither CmsImg_List nor CmsImg_DeleteMore;
            // while it is false, TableHeader gets false and each row begins with a selection
            // checkbox.
            if (funAction.IndexOf(string.Format(",{0}List,", sign).ToLower()) < 0 && funAction.IndexOf(string.Format(",{0}DeleteMore,", sign).ToLower()) < 0)
            {
                isOpenExportFun = true;
            }
            string headHtml = PageUtils.TableHeader(ListHead.Split(new char[] { '#' }), ListHeadEn.Split(new char[] { '#' }), isOpenExportFun);
            result += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headHtml + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                result += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isOpenExportFun)
                {
                    // The name is HTML-encoded before going into the alt attribute; the id is
                    // numeric and inserted as is.
                    result += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each cell is written only if its label occurs in ListHead; "Id" is a plain
                // substring match, so it is true whenever any label contains it.
                if (ListHead.IndexOf("Id") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80); }
                if (ListHead.IndexOf("分类") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].T_Type.F_Name, ""), "", "", "", 80); }
                if (ListHead.IndexOf("案例名称") >= 0) { result += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1); }
                // The cover image is rendered as a 50x50 thumbnail through GetListImage.
                if (ListHead.IndexOf("封面图") >= 0) { result += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80); }
                if (ListHead.IndexOf("图片数量") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ImgsCount, ""), "", "", "", 80); }
                if (ListHead.IndexOf("排序") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80); }
                if (ListHead.IndexOf("状态") >= 0) { result += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1); }
                if (ListHead.IndexOf("浏览") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80); }
                if (ListHead.IndexOf("留言") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80); }
                if (ListHead.IndexOf("点赞") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80); }
                if (ListHead.IndexOf("差评") >= 0) { result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80); }
                // The "hh" pattern writes the hour on a 12-hour clock with no AM/PM marker.
                if (ListHead.IndexOf("更新日期") >= 0) { if (models[i].F_UpdateDate == null) { result += WebAction.GetTableTdInfo(""); } else { result += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss"), "", "", "", 160); } }
                if (ListHead.IndexOf("更新人") >= 0) { result += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, ""), "", "", "", -1); }
                string btnDel = "";
                string btnEdit = "";
                string btnView = "";
                // The action string is fetched again for every row; each button below is built
                // only if the user holds the matching permission.
                string itemAction = GetUserAcitonString().ToLower();
                if (itemAction.IndexOf(string.Format(",{0}Edit,",sign).ToLower()) >= 0)
                {
                    btnEdit = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsImg/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsImg_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                if (itemAction.IndexOf(string.Format(",{0}View,", sign).ToLower()) >= 0)
                {
                    // The view link carries the record Guid ({6}), which View requires to match
                    // the stored one.
                    btnView = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/CmsImg/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsImg_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                }
                if (itemAction.IndexOf(",CmsImg_Delete,".ToLower()) >= 0)
                {
                    btnDel = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only concatenates: the button strings are arguments, so their
                // own {n} placeholders stay untouched here.
                string btnActionSum = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n", btnDel, btnEdit, btnView);
                // The second Format fills those placeholders; braces needed in the param attribute
                // come in as arguments {3} and {4}, since literal '{' in the template would break
                // Format. For id 7, param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                btnActionSum = String.Format(btnActionSum, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                result += WebAction.GetTableTdInfo(btnActionSum, "", "", "", 160);
                result += "</tr>";
            }
            result += "</tbody></table>";
            // The pager footer uses the row count, page number and time reported by GetPager, not
            // the count of rows shown.
            result += PageUtils.TablePager(pageSize, Pager_list.rowCount, Pager_list.currentPage, Pager_list.timeUse);
            List<string> returnInfo = new List<string>();
            returnInfo.Add(result);
            // The client receives a one-element JSON array holding the full table HTML.
            return Json(returnInfo, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Writes the rows to an .xls file under /upload/ on the server, then returns that file for
        /// download with the same name.
        /// </summary>
        public FileResult List_Excel(List<T_CmsImg> models)
        {
            IList<string> headActionList = new List<string>();
            // The label list is split again on every pass of the loop; empty segments are dropped.
            for (int i = 0; i < ListHead.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries).Length; i++)
            {
                headActionList.Add(ListHead.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries)[i]);
            }
            // The file name is the prefix plus a timestamp to the second, so a second export in
            // the same second writes to the same path.
            string fileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string serverFullPath = Server.MapPath("/upload/") + fileName;
            ExcelFile excelFile = new ExcelFile();
            ExcelWorksheet excelWorksheet = excelFile.Worksheets.Add("Sheet1");
            int totalCols = headActionList.Count;
            int totalRows = models.Count;
            // Row 0 holds the header, so record r goes to row r + 1.
            int defRow = 1;
            // Header cells take the labels as text; every column gets the same centered style and
            // width.
            if (headActionList != null && headActionList.Count > 0)
            {
                for (int c = 0; c < headActionList.Count; c++)
                {
                    excelWorksheet.Columns[c].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    excelWorksheet.Columns[c].Width = 6000;
                    excelWorksheet.Rows[0].Height = 360;
                    excelWorksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    excelWorksheet.Cells[0, c].Value = headActionList[c];
                    excelWorksheet.Cells[0, c].Style.Font.Size = 210;
                    excelWorksheet.Cells[0, c].Style.Font.Color = Color.White;
                    excelWorksheet.Cells[0, c].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }
            for (int r = 0; r < models.Count; r++)
            {
                excelWorksheet.Rows[r + defRow].Height = 360;
                excelWorksheet.Rows[r + defRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Cells are addressed by fixed column indexes (0 to 12) that must follow
                // ListHead's order; unlike the HTML table, this writes raw ids such as F_TypeId
                // and F_UpdateUserId, not names.
                if (ListHead.IndexOf("Id") >= 0) { excelWorksheet.Cells[r + defRow, 0].Value = models[r].F_Id== null ? "" : models[r].F_Id.ToString(); }
                if (ListHead.IndexOf("分类") >= 0) { excelWorksheet.Cells[r + defRow, 1].Value = models[r].F_TypeId == null ? "" : models[r].F_TypeId.ToString(); }
                if (ListHead.IndexOf("案例名称") >= 0) { excelWorksheet.Cells[r + defRow, 2].Value = models[r].F_Name == null ? "" : models[r].F_Name.ToString(); }
                if (ListHead.IndexOf("封面") >= 0) { excelWorksheet.Cells[r + defRow, 3].Value = models[r].F_Logo == null ? "" : models[r].F_Logo.ToString(); }
                // "图片列表" is not in ListHead, so this branch is skipped and column 4 gets
                // F_ImgsCount from the next line.
                if (ListHead.IndexOf("图片列表") >= 0) { excelWorksheet.Cells[r + defRow, 4].Value = models[r].F_Imgs == null ? "" : models[r].F_Imgs.ToString(); }
                if (ListHead.IndexOf("图片数量") >= 0) { excelWorksheet.Cells[r + defRow, 4].Value = models[r].F_ImgsCount == null ? "" : models[r].F_ImgsCount.ToString(); }
                if (ListHead.IndexOf("排序") >= 0) { excelWorksheet.Cells[r + defRow, 5].Value = models[r].F_SortOrder == null ? "" : models[r].F_SortOrder.ToString(); }
                if (ListHead.IndexOf("状态") >= 0) { excelWorksheet.Cells[r + defRow, 6].Value = models[r].F_MarkStatus == null ? "" : models[r].F_MarkStatus.ToString(); }
                if (ListHead.IndexOf("浏览") >= 0) { excelWorksheet.Cells[r + defRow, 7].Value = models[r].F_ViewNum == null ? "" : models[r].F_ViewNum.ToString(); }
                if (ListHead.IndexOf("留言") >= 0) { excelWorksheet.Cells[r + defRow, 8].Value = models[r].F_GuestBookNum == null ? "" : models[r].F_GuestBookNum.ToString(); }
                if (ListHead.IndexOf("点赞") >= 0) { excelWorksheet.Cells[r + defRow, 9].Value = models[r].F_GoodNum == null ? "" : models[r].F_GoodNum.ToString(); }
                if (ListHead.IndexOf("差评") >= 0) { excelWorksheet.Cells[r + defRow, 10].Value = models[r].F_BadNum == null ? "" : models[r].F_BadNum.ToString(); }
                if (ListHead.IndexOf("更新日期") >= 0) { excelWorksheet.Cells[r + defRow, 11].Value = models[r].F_UpdateDate == null ? "" : models[r].F_UpdateDate.ToString(); }
                if (ListHead.IndexOf("更新人") >= 0) { excelWorksheet.Cells[r + defRow, 12].Value = models[r].F_UpdateUserId == null ? "" : models[r].F_UpdateUserId.ToString(); }
            }
            // SaveXls writes to disk first; the returned FileResult then streams it from the same
            // path.
            excelFile.SaveXls(serverFullPath);
            string filepath = Server.MapPath("/upload/" + fileName);
            return File(filepath, "application/ms-excel", fileName);
        }
        [AdminAuthorize(sign + "View", "", false)]
        public ActionResult View(int id)
        {
            // Viewing requires the record's Guid in the query string besides the id in the route.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsImg model = new T_CmsImg();
            // The new T_CmsImg made above is replaced by the lookup result before use.
            model = T_CmsImg.FindByF_Id(id);
            // Guid comparison is an exact string match of the Guid's default ToString form.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// One form for both cases: a non-empty F_Id in the query means edit, and its absence means
        /// add.
        /// </summary>
        public ActionResult Edit()
        {
            T_CmsImg model = new T_CmsImg();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                // Edit and Add permissions are checked here, not by attribute, because the needed
                // right depends on which query string was sent.
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }
                model = T_CmsImg.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else //新增绑定
            {
                if (!checkAction(sign + "Add", "添加"))
                {
                    return null;
                }
                // For a new record the type is preset from F_TypeId and its T_Type loaded so the
                // form can show it.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // Dates are filled only for display on the new form; Action_Edit_Add sets them
                // again when saving.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int h = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            { }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// Validation is off because fields such as F_Info can carry HTML.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsImg model = new T_CmsImg();
            // On edit the stored record is loaded first, so fields not set below keep their stored
            // values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsImg.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            #region 参数赋值
            try
            {
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"],""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"],""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"],"");
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"],"");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"],"");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"],"");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"],"");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"],"");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"],"");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"],"");
                // Counts the '|' separators: "a.jpg|b.jpg|" splits into three parts, giving 2, and
                // an empty value gives 1 - 1 = 0.
                model.F_ImgsCount = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "").Split('|').Length-1;
                model.F_ImgsRGBList = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ImgsRGBList"],"");
                model.F_ImgsHtmlColorList = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ImgsHtmlColorList"],"");
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"],"");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"],""));
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"],"");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"],""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"],"");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"],"");
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"],""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"],""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"],""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                // Permissions are checked only after all fields are parsed, so a format error
                // comes back before any permission refusal.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be set; if missing, ToString throws and the catch
                    // returns the format error.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A new Guid is issued only on add; View and later edits check against it.
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {
                        return null;
                    }
                    string guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    // The posted F_Guid must equal the stored record's Guid before an edit is
                    // saved.
                    if (model.F_Guid.ToString() != guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch(Exception err)
            {
                return Json(ReturnInfo.field("内容输入格式有误。"+err.Message.ToString()));
            }
            #endregion
            #region 参数验证
            // ConfirmName checks the name is already in use; on edit the record's own id is passed
            // as well.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_CmsImg.ConfirmName(model.F_Name))
                { return Json(ReturnInfo.field("名称已经存在，请修改后再提交！")); }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_CmsImg.ConfirmName(model.F_Name, model.F_Id))
                { return Json(ReturnInfo.field("名称已经存在，请修改后再提交！")); }
            }
            #endregion
            // Any Action other than "Add" or "Edit" reaches neither save branch and returns the
            // view.
            if (Request.Form["Action"].ToString() == "Add")
            {   
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success the client is sent to the edit form of the saved record,
                        // using the F_Id that Save leaves on the model.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsImg/Edit?Action=Edit&F_TypeId=CmsImg_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    { return Json(ReturnInfo.field("添加失败")); }
                }
                catch (Exception err) { return Json(ReturnInfo.field("添加失败" + err.Message.ToString())); }
            }
            else if(Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsImg/Edit?Action=Edit&F_TypeId=CmsImg_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception err) { return Json(ReturnInfo.field("更新失败，失败原因"+err.Message.ToString())); }
            }
            else
                return View();
        }
        /// <summary>
        /// 删除相册信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            // The reply is a one-element JSON list: "true", "false" or "codeError" when
            // checkPermission(10001) fails.
            List<string> newlist = new List<string>();
            string n = "false";
            if (!ControllerHelp.checkPermission(10001))
            {
                newlist.Add("codeError");
                return Json(newlist, JsonRequestBehavior.AllowGet);
            }
            //去掉最后一个逗号(如果有)   
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] arryId = (ids).Split(',');
                // Several ids need CmsImg_DeleteMore; a single id is accepted with either
                // DeleteMore or Delete.
                if (arryId.Length > 1)//多选删除
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore(string.Format("{0}DeleteMore,{0}Delete,", sign), "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < arryId.Length; i++)
                {
                    // Deletion takes two steps: a record not yet at status -1 is only marked -1;
                    // one already at -1 is removed for good.
                    T_CmsImg m = T_CmsImg.FindByF_Id(int.Parse(arryId[i]));
                    if (m.F_MarkStatus != -1) {
                        m.F_MarkStatus = -1;
                        m.Update();
                    }
                    else { m.Delete(); }
                }
                n = "true";
            }
            catch
            {
                n = "false";
            }
            newlist.Add(n);
            return Json(newlist, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 批量处理
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> newlist = new List<string>();
            string n = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // ids are normalised by ReFormatIds; an empty result skips every action and still
            // reports "true".
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                n = "true";
                newlist.Add(n);
                return Json(newlist, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as a number for status and type; a missing or non-numeric value
            // becomes 0.
            int newTypeId = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsImg.Change_MarkStatus(ids, newTypeId);
                    break;
                case "type":
                    // A type of 0 is skipped, so a missing argument cannot move records to type 0.
                    if (newTypeId != 0)
                    {
                        T_CmsImg.Change_Type(ids,StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    break;
                case "types":
                    T_CmsImg.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg,""));
                    break;
                case "recommend":
                    // actionArg is a comma list of targets; Recommend runs once per non-empty
                    // entry with all ids.
                    string[] arr_ = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    foreach (var _item in arr_)
                    {
                        if (!string.IsNullOrEmpty(_item)) 
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsImg.ToString(), StringExpand.DefaultIsNullOrEmpty(_item, 0));
                        }
                    }
                    break;
            }
            // "true" is returned for any actionName, including ones matched by no case.
            n = "true";
            newlist.Add(n);
            return Json(newlist, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
