/*
 * Admin back-office controller for CMS ad slots (T_CmsAd). List renders the list page, which then
 * calls List_Data. List_Data builds a T_CmsAdParams filter from the user's data rights and search
 * inputs, fetches one page through T_CmsAd.GetPager, and returns either table markup in a JSON
 * array or an Excel file from List_Excel. Edit prepares the shared form and Action_Edit_Add
 * receives its post, with Action set to "Add" or "Edit". View and saved edits both require the
 * record's F_Guid to match the request, Delete works in two stages, and BatchAction applies bulk
 * changes.
 */
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Drawing;
using System.IO;
using GemBox.ExcelLite;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// The class-level AdminAuthorize covers every action, and List, List_Data, View and
    /// BatchAction add a specific permission code on top. Edit, Action_Edit_Add and Delete check
    /// their rights in the body with checkAction or checkActionMore, and return null when the check
    /// fails.
    /// </summary>
    [AdminAuthorize]
    public class CmsAdController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix of the Excel download name built in List_Excel; a yyyyMMddhhmmss timestamp and
        /// ".xls" follow it.
        /// </summary>
        public const string sign = "CmsAd_";
        /// <summary>
        /// Eight '#'-separated column titles. List_Data and List_Excel test each title with IndexOf
        /// to decide whether to emit that column, so removing a title here drops its cell. The
        /// order must match ListHeadEn and the fixed column indices 0 to 7 used in List_Excel.
        /// </summary>
        public string ListHead = "Id#标题#状态#宽度#高度#广告数量#更新日期#更新人";
        /// <summary>
        /// Field keys paired by position with ListHead and passed with it to PageUtils.TableHeader;
        /// both lists must keep the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_MarkStatus#F_Width#F_Height#F_ItemCount#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// 构造函数
        /// </summary>
        public CmsAdController()
        {
            baseTypeId = 10405;//CmsAd基础类别ID，同CmsAdTypeController
        }

        /// <summary>
        /// 列表展示
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsAd_List")]
        public ActionResult List()
        {
            // Values placed in ViewData here are what View() hands to the rendered list page: the
            // allowed actions, the user's permission string, the search and date-search dropdown
            // items and the status list.
            ViewData["actions"] = GetActions("CmsAd", "[广告位]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // The page receives baseTypeId as TypeId. List_Data later parses its own TypeId
            // argument with int.Parse, so that value must come back as a number.
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="strWhere">查询参数</param>
        /// <param name="strOrder">排序参数</param>
        /// <param name="pageSize">分页容量</param>
        /// <param name="currentPage">当前页码</param>
        /// <returns></returns>
        [AdminAuthorize("CmsAd_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // When isData and isAll are missing, both default to "true", which means an HTML page
            // of data rather than an export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The requested size passes through PageUtils.PageSizeCookie, and its return value
            // replaces pageSize for the rest of the method.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_CmsAdParams myParams = new T_CmsAdParams();

            #region 权限处理
            // Comma-separated action codes the user holds for view id 425. An empty string means
            // no data rights and falls to the else branch, which asks for no rows.
            string actionString = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 425);//该栏目权限
            if (actionString.ToLower().Trim() != "")
            {
                int i = 0;
                bool All = false;
                // Trace: "CmsAd_AllData,CmsAd_Personal" gives i=1 and skips Personal.
                // "CmsAd_Personal,CmsAd_AllData" gives i=2: Personal sets F_PersonalData, then
                // AllData clears it. Both orders end with F_AllData true and F_PersonalData false.
                // The switch matches codes case-sensitively.
                foreach (string actionStr in actionString.Split(','))
                {
                    switch (actionStr)
                    {
                        case "CmsAd_AllData"://全部(没有权限的时候才显示我的)
                            i++;
                            myParams.F_AllData = true;
                            myParams.F_PersonalData = false;
                            All = true;
                            break;
                        case "CmsAd_Personal"://自己发布的(除非没有全部的权限，否则需过滤)
                            if (All != true)
                            {
                                i++;
                                myParams.F_PersonalData = true;
                                myParams.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // Only unrecognised codes were present, so the filter is told to return no rows.
                if (i == 0)//没有权限
                {
                    myParams.F_NoneData = true;
                }
            }
            else
            {
                myParams.F_NoneData = true;
            }

            #endregion

            // int.Parse throws when TypeId is null or not numeric, and there is no fallback value.
            myParams.F_TypeId = int.Parse(TypeId);

            // Only one name-type filter is set, chosen by the trimmed, lower-cased search type; an
            // unknown or empty type sets none, so strName is then ignored. For "id", strName is
            // converted to an int with 0 as the default.
            myParams.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");//搜索类型

            myParams.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");//搜索日期类型
            //搜索条件判断
            switch (myParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    myParams.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    myParams.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    myParams.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    myParams.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            //时间
            switch (myParams.F_SearchDateType.Trim().ToLower())
            {
                // Both date types fill the same F_DateBegin/F_DateEnd pair. Any other type leaves
                // them unset, so the range check below is skipped. DateTime.Parse throws on a
                // malformed date string.
                case "addtime":
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        myParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        myParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (myParams.F_DateBegin != null)
            {
                if (myParams.F_DateEnd != null)
                {
                    // TimeSpan.Days counts whole days, so an end equal to the begin, or less than
                    // 24 hours after it, yields 0 and is rejected. For example, begin 00:00 and
                    // end 23:00 on the same day give 0, while 00:00 the next day gives 1 and
                    // passes. The action returns null after errorInfo.
                    if ((Convert.ToDateTime(myParams.F_DateEnd) - Convert.ToDateTime(myParams.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }

            // A missing or non-numeric status makes int.Parse throw, whether on null or on text,
            // and the catch falls back to MarkStatus.未设置.
            try
            {
                myParams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                myParams.F_MarkStatus = (int)MarkStatus.未设置;
            }

            // Exporting all rows lifts the page size to int.MaxValue, so GetPager returns every
            // matching row in one page.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // Any client-supplied strWhere is discarded, so filtering comes only from myParams.
            // strOrder passes through SafeOrder before it reaches GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsAdPager pager = T_CmsAd.GetPager(myParams, strWhere, strOrder, currentPage, pageSize);

            List<T_CmsAd> models = pager.Data;

            // isData "false" selects Excel output. The export-all or export-page right is checked
            // against the rows already fetched, and those rows are returned as a file instead of
            // JSON.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsAd_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsAd_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(models);
            }

            string info = "";
            //列表显示项
            bool ListHeadNoCheck = false;
            // The lower-cased action string is searched for ",code,", so matching relies on each
            // code being wrapped in commas. Without CmsAd_List or CmsAd_DeleteMore, both the
            // header and the rows leave out the checkbox column.
            string actions_ = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (actions_.IndexOf((",CmsAd_List,").ToLower()) < 0
                && actions_.IndexOf((",CmsAd_DeleteMore,").ToLower()) < 0)
            { ListHeadNoCheck = true; }

            string ReturnListHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), ListHeadNoCheck);

            string tableName = "Item";
            info += "<table id=\"" + tableName + "_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + ReturnListHead + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                info += "<tr target=\"sid_obj\" rel=\"1\" style='" + "text-align:" + "center" + ";'>";

                if (!ListHeadNoCheck)
                {
                    // The checkbox, named Item_ids, holds the row id; its alt text is the
                    // HTML-encoded name.
                    info += ("<td>" + "<input name=\"" + tableName + "_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\">" + "</td>")
                        .Replace("$F_Id", models[i].F_Id.ToString())
                        .Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // ListHead contains every title tested here, so each cell is emitted. These tests
                // only take effect when a title is removed from ListHead.
                if (ListHead.IndexOf(("Id")) >= 0)
                {
                    info += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf(("标题")) >= 0)
                {
                    info += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf(("状态")) >= 0)
                {
                    info += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                
                
                if (ListHead.IndexOf(("宽度")) >= 0)
                {
                    info += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Width, ""), "", "", "", 80);
                }
                
                
                if (ListHead.IndexOf(("高度")) >= 0)
                {
                    info += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Height, ""), "", "", "", 80);
                }
                
                
                if (ListHead.IndexOf(("广告数量")) >= 0)
                {
                    info += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ItemCount, ""), "", "", "", 80);
                }
                
                
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    var value = models[i].F_UpdateDate;
                    info += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                
                if (ListHead.IndexOf(("更新人")) >= 0)
                {
                    // A row whose update user is not loaded gets an empty cell instead of reading
                    // F_Name from null.
                    info += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }
                
                string info2 = "";
                string info3 = "";
                string info4 = "";

                // Rights are read again for each row, and each link template is added only when
                // the lower-cased string holds its code.
                string userActions = GetUserAcitonString().ToLower();
                if (userActions.IndexOf((",CmsAd_Edit,").ToLower()) >= 0)
                {
                    info3 = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsAd/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsAd_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (userActions.IndexOf((",CmsAd_View,").ToLower()) >= 0)
                {
                    info4 = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsAd/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsAd_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (userActions.IndexOf((",CmsAd_Delete,").ToLower()) >= 0)
                {
                    info2 = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // This first Format only joins the delete, edit and view templates. Their {n}
                // placeholders are inserted as argument text, not parsed, so they survive for the
                // second Format.
                string info_ = string.Format(@"
{0}
{1}
{2}
", info2, info3, info4);
                // The second Format fills the templates: {0} id, {1} F_TypeId, {2} a double quote,
                // {3} and {4} literal braces, {5} the encoded name, {6} F_Guid and {7} baseTypeId.
                // Literal braces written inside a template would break Format, hence {3}/{4}. For
                // example, param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                info_ = string.Format(info_, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                info += WebAction.GetTableTdInfo(info_, "", "", "", 160);
                
                info += "</tr>";
            }
            info += "</tbody></table>";
            // The pager markup follows the table and uses the pager's row count, current page and
            // timing.
            info += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            List<string> list = new List<string>();
            list.Add(info);
            // The whole markup is sent as one string inside a JSON array; AllowGet lets the page
            // fetch it with a GET request.
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Writes the models into a single-sheet .xls file. Row 0 is the gray header from ListHead,
        /// and row i+1 holds models[i]. The workbook is saved to a temp file, read back into
        /// memory, and the temp file is deleted before the bytes are returned as the download.
        /// </summary>
        public FileResult List_Excel(List<T_CmsAd> models)
        {
            IList<string> excelValue = new List<string>();
            for (var i = 0; i < ListHead.Split('#').Length; i++)
            {
                excelValue.Add(ListHead.Split('#')[i]);
            }

            string filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // A new Guid per call keeps concurrent exports from writing the same temp file; the
            // name the user sees comes from filename instead.
            string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            ExcelFile excelfile = new ExcelFile();
            ExcelWorksheet worksheet = excelfile.Worksheets.Add("Sheet1");

            int count = excelValue.Count;
            int modelCount = models.Count;

            int moveRows = 1;
            if (excelValue != null && excelValue.Count > 0)
            {

                for (var i = 0; i < excelValue.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;

                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                    // Header cells take ListHead's text in order, so header position i labels
                    // column i.
                    worksheet.Cells[0, i].Value = excelValue[i];
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }

            for (var i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + moveRows].Height = 360;
                worksheet.Rows[i + moveRows].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                // Column indices are fixed, from Id at 0 to 更新人 at 7, and do not follow ListHead.
                // Removing a title shifts the header labels but not the data cells.
                if (ListHead.IndexOf(("Id")) >= 0)
                {
                    ExcelCell cell = worksheet.Cells[i + moveRows, 0];
                    var value = models[i].F_Id;
                    cell.Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf(("标题")) >= 0)
                {
                    worksheet.Cells[i + moveRows, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf(("状态")) >= 0)
                {
                    ExcelCell cell = worksheet.Cells[i + moveRows, 2];
                    var value = models[i].F_MarkStatus;
                    cell.Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf(("宽度")) >= 0)
                {
                    ExcelCell cell = worksheet.Cells[i + moveRows, 3];
                    var value = models[i].F_Width;
                    cell.Value = models[i].F_Width.ToString();
                }
                if (ListHead.IndexOf(("高度")) >= 0)
                {
                    ExcelCell cell = worksheet.Cells[i + moveRows, 4];
                    var value = models[i].F_Height;
                    cell.Value = models[i].F_Height.ToString();
                }
                if (ListHead.IndexOf(("广告数量")) >= 0)
                {
                    ExcelCell cell = worksheet.Cells[i + moveRows, 5];
                    var value = models[i].F_ItemCount;
                    cell.Value = models[i].F_ItemCount.ToString();
                }
                if (ListHead.IndexOf(("更新日期")) >= 0)
                {
                    ExcelCell cell = worksheet.Cells[i + moveRows, 6];
                    var value = models[i].F_UpdateDate;
                    // The default DateTime.ToString is used here, so the cell format follows the
                    // server culture rather than the yyyy-MM-dd HH:mm:ss format of the HTML list.
                    cell.Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf(("更新人")) >= 0)
                {
                    ExcelCell cell = worksheet.Cells[i + moveRows, 7];
                    var value = models[i].F_UpdateUserId;
                    // The export writes the updater's numeric id, whereas the HTML list shows the
                    // user's name.
                    cell.Value = models[i].F_UpdateUserId.ToString();
                }
            }

            // The file is read fully into memory and then deleted, so a normal return leaves
            // nothing on disk.
            excelfile.SaveXls(filePath);

            byte[] fileData = System.IO.File.ReadAllBytes(filePath);
            System.IO.File.Delete(filePath);
            return File(fileData, "application/ms-excel", filename);
        }

        /// <summary>
        /// 内容展示
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsAd_View")]
        public ActionResult View(int id)
        {
            // The Guid query value must equal the stored F_Guid, so the id alone is not enough to
            // view a record. Both failures return a JSON message instead of the page.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            else
            {
                T_CmsAd model = new T_CmsAd();
                model = T_CmsAd.FindByF_Id(id);
                if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
                {
                    return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
                }
                else
                {
                    ViewData.Model = model;
                    return View();
                }
            }
        }

        /// <summary>
        /// One form serves both add and edit. A non-empty F_Id query value selects edit, which
        /// needs CmsAd_Edit and loads the record. Otherwise it is an add, which needs CmsAd_Add and
        /// builds a new model with its type taken from F_TypeId and its add and update dates set to
        /// now.
        /// </summary>
        public ActionResult Edit()
        {
            T_CmsAd model = new T_CmsAd();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsAd_Edit", "编辑"))
                {
                    return null;
                }
                model = T_CmsAd.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsAd_Add", "添加"))
                {
                    return null;
                }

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
                int AllTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation, so fields such as F_Info can
        /// carry HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();

            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_CmsAd model = new T_CmsAd();
            // For Edit the stored record is loaded first, so fields not assigned below, such as
            // F_AddDate and F_Guid, keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsAd.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            //赋值
            try
            {
                // Every int field goes through int.Parse of the posted value or "". A missing or
                // empty number, including F_Id on an add, therefore throws FormatException and
                // returns "内容输入格式有误" with the exception text.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                
                model.F_Width = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Width"], ""));
                
                model.F_Height = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Height"], ""));
                
                model.F_ItemCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemCount"], ""));
                
                model.F_ItemImageCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ItemImageCount"], ""));
                
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                

                // Any Action other than "Edit" takes this branch. It requires CmsAd_Add, stamps
                // both dates and both user ids from Session["UserId"], and assigns a new Guid. The
                // right is checked only after the form values are parsed.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsAd_Add", "添加"))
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
                    if (!checkAction("CmsAd_Edit", "编辑"))
                    {
                        return null;
                    }

                    // The posted F_Guid must match the loaded record, which ties an edit to the
                    // record the form was opened for.
                    string F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != F_Guid)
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

            // Only the exact values "Add" and "Edit" save anything. For example, Action="Copy"
            // passes the add branch above, then matches neither branch here and falls through to
            // return View() without saving.
            if (Request.Form["Action"].ToString() == "Add")
            {
                // A true result from ConfirmName blocks the add with the duplicate-name message.
                if (T_CmsAd.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    model.Save();

                    if (model != null)
                    {
                        // The forward URL carries the literal text CmsAd_TypeId as F_TypeId, plus
                        // the saved record's F_Id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsAd/Edit?Action=Edit&F_TypeId=CmsAd_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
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
                // On edit, the name check also receives the record's F_Id.
                if (T_CmsAd.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsAd/Edit?Action=Edit&F_TypeId=CmsAd_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            return View();
        }

        /// <summary>
        /// Deletion happens in two stages. A record not yet in MarkStatus.删除 is moved to that
        /// status and updated; a record already in it is removed with Delete(). Deleting the same
        /// id twice therefore removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> returnInfo = new List<string>();
            string info = "false";

            // When checkPermission fails for PermissionKey.Fx, the reply is ["codeError"] and no
            // action right is checked.
            if (!ControllerHelp.checkPermission((int)MelteLio.Common.Enums.PermissionKey.Fx))
            {
                returnInfo.Add("codeError");
                return Json(returnInfo, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is stripped, so "3,5," becomes "3,5": two ids, which needs
            // CmsAd_DeleteMore. A single id is allowed with either CmsAd_DeleteMore or
            // CmsAd_Delete.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // Any exception, such as a non-numeric id, makes the reply "false". Records handled
            // before the failing id stay changed, because each one is updated on its own.
            try
            {
                string[] idList = ids.Split(',');
                if (idList.Length > 1)
                {
                    if (!checkAction("CmsAd_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsAd_DeleteMore,CmsAd_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < idList.Length; i++)
                {
                    T_CmsAd c = T_CmsAd.FindByF_Id(int.Parse(idList[i]));
                    if (c.F_MarkStatus != (int)MarkStatus.删除)
                    {
                        c.F_MarkStatus = (int)MarkStatus.删除;
                        c.Update();
                    }
                    else
                    {
                        c.Delete();
                    }
                }
                info = "true";
            }
            catch
            {
                info = "false";
            }
            returnInfo.Add(info);
            return Json(returnInfo, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Applies one named change to the id list after StringHelper.ReFormatIds. An empty list
        /// returns "true" without changing anything.
        /// </summary>
        [AdminAuthorize("CmsAd_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string result = "false";

            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                list.Add(result);
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an integer with default 0 for markstatus and type; types passes
            // the raw string, and recommend splits it.
            int i_ActionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus":
                    T_CmsAd.Change_MarkStatus(ids, i_ActionArg);
                    break;
                case "type":
                    // A type id of 0 is skipped rather than applied.
                    if (i_ActionArg == 0)
                    {
                        break;
                    }
                    T_CmsAd.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_CmsAd.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // Each non-empty entry of the comma list is a target id. For example, "3,,7"
                    // recommends the ids to 3 and to 7 under the CmsAd module name.
                    string[] actionArgArray = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < actionArgArray.Length; i++)
                    {
                        string typeId = actionArgArray[i];
                        if (!string.IsNullOrEmpty(typeId))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsAd.ToString(), StringExpand.DefaultIsNullOrEmpty(typeId, 0));
                        }
                    }
                    break;
                // Unknown action names change nothing, yet the reply is still "true".
                default:
                    break;
            }

            result = "true";
            list.Add(result);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
    }
}
