/*
 * Admin back-office controller for video records: it serves the list page, renders the list rows
 * as an HTML table inside JSON or exports them to Excel, and shows, edits, deletes and
 * batch-updates single records. List renders the page shell and the page then calls List_Data,
 * which builds a T_BaseVedioParams filter, fetches a T_BaseVedioPager and either passes the rows
 * to List_Excel or renders them. Edit renders the form, whose post goes to Action_Edit_Add, which
 * saves or updates depending on the posted Action value. Most permission names are the sign prefix
 * plus an action word, and a non-empty moduleMarkName limits viewing, editing, saving and deleting
 * to records carrying that F_ModuleMarkName.
 */
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 视频模块后台控制器:BaseVedio_
    /// </summary>
    public class BaseVedioController : BaseSystemAdmin
    {
        /// <summary>
        /// 获取模块名称
        /// </summary>
        /// <returns></returns>
        public string GetMouleName()
        {
            // Strips the underscore from sign, so "BaseVedio_" gives "BaseVedio"; this result is
            // the controller segment in the generated "/Manage/{name}/..." links.
            return sign.Replace("_", "");
        }

        //----------------自有模块-----------
        public string sign = "BaseVedio_";
        /// <summary>
        /// When this is empty, every moduleMarkName check below is skipped; when it is set, records
        /// with a different F_ModuleMarkName are refused or ignored.
        /// </summary>
        public string moduleMarkName = "";

        /// <summary>
        /// Folder holding the List, View, Edit and Action_Edit_Add views that the actions return.
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/BaseImageType/";
        /// <summary>
        /// Header labels for the HTML table and the Excel sheet. They are paired by position with
        /// ListHeadEn, so both lists must keep nine '#'-separated entries in the same order. The
        /// row-building code below tests this string for each label, so removing a label drops that
        /// column.
        /// </summary>
        public string ListHead = "序号#标题#状态#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// Entity field names matching ListHead entry by entry; both arrays are handed together to
        /// PageUtils.TableHeader.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";


        /// <summary>
        /// 版本管理列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // Supplies the toolbar actions for this module, labelled with the bracketed caption.
            ViewData["actions"] = GetActions(GetMouleName(), "[支持模块-视频]");
            // The current user's permitted-action string, exposed to the view.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            // Dropdown items for the text-search field and the date-search field of the list page.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);

            // Status choices for the status filter.
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }

        /// <summary>
        /// Returns JSON whose first element is the table HTML plus pager, or a file when isData is
        /// "false". A missing isData or isAll counts as "true", so a plain list request renders
        /// HTML for a single page.
        /// </summary>
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strBasePageTypeId, string strModuleMarkName, string strModuleInfoId, string strModuleInfoGuid)
        {
            // Missing flags default to "true", which means normal data paging.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The page size goes through PageUtils.PageSizeCookie, so the size the user chose is
            // reused between requests.
            pageSize = PageUtils.PageSizeCookie(pageSize);//设置Cookie中的pageSize


            //============================赋值到需要查询的对象开始(可用数组传)===================================
            T_BaseVedioParams searchModel = new T_BaseVedioParams();

            // F_AllData is fixed to true here whatever the request sends.
            searchModel.F_AllData = true;//是否查询所有数据

            // TypeId is required and must be an integer; the remaining filters fall back to "" or
            // 0 when absent.
            searchModel.F_TypeId = int.Parse(TypeId);
            searchModel.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            searchModel.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            searchModel.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(strBasePageTypeId, 0);
            searchModel.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, "");
            searchModel.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            searchModel.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);

            // strName is one shared search box; strSearchType decides which field it fills: title,
            // mark name, numeric id or guid. An unknown or empty type applies no text filter.
            switch (searchModel.F_SearchType.Trim().ToLower())
            {
                case "name":
                    //--------------------------标题
                    searchModel.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    //------------------------------标题
                    break;
                case "markname":
                    //--------------------------名称
                    searchModel.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    //------------------------------名称
                    break;
                case "id":
                    //=========================================ID
                    searchModel.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    //-----------------------------------ID
                    break;
                case "guid":
                    //=========================================Guid
                    searchModel.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    //-----------------------------------Guid
                    break;
            }

            // Both date types fill the same F_DateBegin/F_DateEnd pair; the chosen type is kept in
            // F_SearchDateType for the pager. Each bound is optional, and a non-empty value that
            // is not a date throws from DateTime.Parse.
            switch (searchModel.F_SearchDateType.Trim().ToLower())
            {
                case "addtime"://添加时间
                    {
                        if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        {
                            searchModel.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        {
                            searchModel.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }
                    break;
                case "updatedate"://更新时间
                    {
                        if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        {
                            searchModel.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        {
                            searchModel.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }
                    break;
            }

            // The range check runs only when both bounds are set.
            if (searchModel.F_DateBegin != null)
            {
                if (searchModel.F_DateEnd != null)
                {
                    // .Days counts whole days only, so the end must be at least one full day after
                    // the start. An end twelve hours after the start gives 0 and is rejected, the
                    // same as an end before the start.
                    if ((Convert.ToDateTime(searchModel.F_DateEnd) - Convert.ToDateTime(searchModel.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }

            try
            {
                // A missing or non-numeric status becomes -100 through the catch below, and the
                // pager receives -100 as the status filter.
                searchModel.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                searchModel.F_MarkStatus = -100;
            }

            // Exporting all rows sets the page size to int.MaxValue so the whole result comes back
            // as one page. Exporting the current page keeps the normal page size.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            //============================赋值到需要查询的对象结束===================================

            strWhere = "";
            // Any strWhere sent by the client is discarded just above, and the sort text goes
            // through SafeOrder before it reaches the pager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            // 获取模型数据
            T_BaseVedioPager pager = T_BaseVedio.GetPager(searchModel, strWhere, strOrder, currentPage, pageSize);

            // Both the HTML path and the export path use this same page of rows.
            List<T_BaseVedio> models = pager.Data;



            //------------ISData表示：数据查询或文件导出，当文件导出时，=false
            if (isData == "false")
            {
                // Exporting requires a separate permission per scope: ExportAll for everything,
                // ExportPage for the current page. Without it the method returns null.
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部"))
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
                // The export path returns the Excel file and never builds the HTML.
                return List_Excel(models);
            }
            //-----------------------
            string html = "";

            // Set to true when the user has neither the List nor the DeleteMore action. The
            // checkbox column is then omitted here, and TableHeader receives the same flag so the
            // header stays aligned with the rows.
            bool isNoPermissionDoAction = false;
            string models_actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // Each name is wrapped in commas and lower-cased so it matches a whole entry of the
            // comma-separated action string rather than part of a longer name.
            if (models_actions.IndexOf(("," + sign + "List,").ToLower()) < 0 && models_actions.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                isNoPermissionDoAction = true;
            }

            // Splits both header lists on '#' and builds the thead, passing the checkbox flag.
            string theadtd = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isNoPermissionDoAction);

            // The table id and the rel/layouth attributes are written straight into the markup for
            // the client-side script.
            html += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + theadtd + "<tbody>";

            for (int i = 0; i < models.Count; i++)
            {
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                if (isNoPermissionDoAction == false)
                {
                    // Selection checkbox per row carrying the id and the HTML-encoded title; the
                    // Delete and BatchAction ids come from these.
                    html += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                                .Replace("$F_Id", models[i].F_Id.ToString())
                                .Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }

                // Each cell is emitted only if its label is still in ListHead, in the same order
                // as the header. Text taken from user-entered fields is HTML-encoded before
                // insertion.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    html += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is shown as display text from _MarkStatusInfo, not as the raw number.
                    html += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update time uses a 24-hour "yyyy-MM-dd HH:mm:ss" format.
                    html += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Shows the updater's name and leaves the cell empty when the user record is
                    // missing.
                    html += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }
                // Each link stays empty unless the user holds the matching action, so an
                // unauthorised operation has no link in the row.
                string contr_Delete = "";
                string contr_Edit = "";
                string contr_Details = "";

                // Same comma-wrapped, lower-case matching as above, this time against
                // GetUserAcitonString.
                string action = GetUserAcitonString().ToLower();
                if (action.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // Placeholders are filled later: {0} id, {1} type id, {2} a double quote, {3}
                    // and {4} the braces, {5} encoded title, {6} guid, {7} module name. Braces and
                    // quotes are passed in as arguments because literal braces in a format string
                    // would break string.Format.
                    contr_Edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseVedio_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (action.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    // The view link carries the guid because the View action refuses requests
                    // whose Guid does not match the record.
                    contr_Details = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseVedio_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (action.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    // Calls the page's Item_DelItem script with the row id; {2} turns into the
                    // quotes around the onclick value.
                    contr_Delete = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }


                // Two-stage template: the first Format puts the delete, edit and view snippets
                // into slots 0 to 2. The placeholders inside those snippets are still unfilled at
                // that point.
                string theActionHtml = @"
{0}
{1}
{2}
";
                // Text inserted by string.Format is not parsed again, so the snippets' own
                // {0}..{7} survive this call unchanged.
                theActionHtml = string.Format(theActionHtml, new string[] { contr_Delete, contr_Edit, contr_Details });
                // The second pass fills the snippet placeholders. With id 5, for example,
                // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}" and the rel becomes
                // BaseVedio_List_Item_Info_5.
                theActionHtml = string.Format(theActionHtml, new object[] { models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), GetMouleName() });

                html += WebAction.GetTableTdInfo(theActionHtml, "", "", "", 160);

                html += "</tr>";
            }

            html += "</tbody></table>";

            // Appends the pager markup, using the pager's row count, current page and timing.
            html += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            List<string> returnValue = new List<string>();//动态Html一定要在第一个
            returnValue.Add(html);

            // Returned through JsonRequestBehavior.AllowGet, so GET requests are also answered.
            return Json(returnValue, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 动态列表数据导excel
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_BaseVedio> models)
        {
            // Header labels come from ListHead, so the sheet's first row matches the table header
            // text.
            IList<string> heads = new List<string>();//表头信息

            //=============取得列表的头部信息并添加到数组里=================
            for (int i = 0; i < MelteLio.Common.Utils.StringHelper.Split(ListHead, "#").Length; i++)
            {
                heads.Add(MelteLio.Common.Utils.StringHelper.Split(ListHead, "#")[i]);
            }

            // The download name carries a timestamp. The working file in the temp folder gets a
            // random GUID name so that exports running at the same time use different files.
            string xlsname = "BaseVedio_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            #region Gembox组件生成

            // The sheet is built with GemBox ExcelLite, where row and column indices start at 0.
            ExcelFile ef = new ExcelFile();
            var worksheet = ef.Worksheets.Add("Sheet1");

            //Gembox行列从0索引

            int offline = 1;
            // Styles every header column and writes the labels into row 0, with white text on a
            // solid gray fill.
            if (heads != null && heads.Count > 0)
            {
                for (int i = 0; i < heads.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;
                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    worksheet.Cells[0, i].Value = heads[i];
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    worksheet.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }

            #region 添加一行数据
            // Data rows start at row 1, because offline skips the header row.
            for (int i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + offline].Height = 360;
                worksheet.Rows[i + offline].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                // Cell columns are fixed indices 0 to 8. They line up with the header row only
                // while ListHead keeps its nine labels in this order. Unlike the HTML table, the
                // sheet holds the raw status number, the default date text and the updater's id.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    worksheet.Cells[i + offline, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    worksheet.Cells[i + offline, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[i + offline, 2].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    worksheet.Cells[i + offline, 3].Value = models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    worksheet.Cells[i + offline, 4].Value = models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    worksheet.Cells[i + offline, 5].Value = models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    worksheet.Cells[i + offline, 6].Value = models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    worksheet.Cells[i + offline, 7].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    worksheet.Cells[i + offline, 8].Value = models[i].F_UpdateUserId.ToString();
                }
            }
            #endregion



            // Save to disk, read the bytes back and delete the temp file, so only the in-memory
            // copy is returned and the temp folder keeps no file.
            ef.SaveXls(filename);

            byte[] fileData = System.IO.File.ReadAllBytes(filename);

            System.IO.File.Delete(filename);
            return File(fileData, "application/ms-excel", xlsname);



            #endregion
        }


        /// <summary>
        /// 视频查看
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // Knowing the id is not enough: the request must also carry a Guid query value that
            // equals the record's F_Guid.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            T_BaseVedio model = new T_BaseVedio();
            model = T_BaseVedio.FindByF_Id(id);

            // Comparison uses the Guid's default string form, so the query value must be in the
            // same lower-case hyphenated form to match.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            // With moduleMarkName set, records belonging to another module are refused.
            if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
            {
                return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View(basePath + "View.cshtml");
        }

        /// <summary>
        /// 视频编辑-新增
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A fresh model is the add form; it is replaced by the stored record when F_Id is
            // given.
            T_BaseVedio model = new T_BaseVedio();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // A non-blank F_Id means editing and needs the Edit action; otherwise it is an add and
            // needs the Add action. Without the permission the method returns null.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }

                model = T_BaseVedio.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                {
                    return null;
                }

                // For a new record, F_TypeId and the related module fields come from the query so
                // that the form opens pre-linked; missing module values default to 0, Guid.Empty
                // or "".
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());

                    model.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    model.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"], Guid.Empty);
                    model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"], "");
                    model.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_BasePageTypeId"], 0);

                    // Loads the type record so the form can show it.
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }

                //默认值
                model.F_AddDate = DateTime.Now;
                // The add form opens with both timestamps set to now.
                model.F_UpdateDate = DateTime.Now;
            }



            int TypeId;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }

            // The view gets either the loaded record or the pre-filled new one.
            ViewData.Model = model;

            return View(basePath + "Edit.cshtml");
        }

        /// <summary>
        /// 视频编辑-新增
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // ValidateInput(false) lets HTML in the posted fields through, such as the F_Info body
            // text.
            AjaxModel am = new AjaxModel();
            // The posted Action field is required; "Edit" updates, "Add" inserts, and any other
            // value falls through to a view at the end.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_BaseVedio model = new T_BaseVedio();

            // When editing, the stored record is loaded first, so fields not posted here keep
            // their saved values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_BaseVedio.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            #region 赋值
            // Every int.Parse, bool.Parse and Guid.Parse below receives "" when its field is
            // missing, and the parse then throws. The catch below turns that into a "format error"
            // reply, so a missing numeric, boolean or guid field rejects the whole submission.
            // F_Id must parse even when adding.
            try
            {
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));

                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_BasePageTypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BasePageTypeId"], ""));



                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");

                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");

                // This check compares the module name of the stored record before the posted
                // F_ModuleMarkName overwrites it, so an edit cannot take over a record belonging
                // to another module.
                if (Request.Form["Action"].ToString() == "Edit" && !string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }
                model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
                model.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                model.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));


                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));

                // A second check on the posted module name, so a record cannot be added or moved
                // under another module either.
                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }

                // Every Action other than "Edit" takes the add path: Add permission, both
                // timestamps and user ids from Session["UserId"], and a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }

                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());

                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());

                    //添加Guid
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {
                        return null;
                    }

                    // The posted F_Guid must equal the stored record's guid, the same guard that
                    // View uses.
                    string F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != F_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }

                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                // Any parse or session error during assignment becomes a single failure reply that
                // includes the exception message.
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString()));
            }


            #endregion

            // Before saving, both branches run the ConfirmModuleName name check against
            // moduleMarkName and refuse the request when it reports a match. The edit overload
            // also receives the record's own id.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_BaseVedio.ConfirmModuleName(model.F_Name, moduleMarkName))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success the reply tells the client to open the record in edit mode,
                        // with the new F_Id in the URL and a tab id built from it.
                        return Json(
                            ReturnInfo.successForward(
                                "添加成功",
                            "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseVedio_TypeId&F_Id=" + model.F_Id.ToString(),
                            "Tag_List_Info_" + model.F_Id.ToString()
                            )
                        );
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("添加失败" + e.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_BaseVedio.ConfirmModuleName(model.F_Name, moduleMarkName, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    model.Update();
                    return Json(
                        ReturnInfo.successForward(
                            "更新成功",
                            "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseVedio_TypeId&F_Id=" + model.F_Id.ToString(),
                            "Tag_List_Info_" + model.F_Id.ToString()
                            )
                        );
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + e.Message.ToString()));
                }
            }
            else
            {
                // Actions other than Add or Edit are not saved and only render a view.
                return View(basePath + "Action_Edit_Add.cshtml");
            }
        }

        /// <summary>
        /// 单独删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            // The JSON reply is a one-element list: "true", "false" or "codeError" when the fixed
            // permission check fails.
            IList<string> returnValue = new List<string>();//动态Html一定要在第一个

            string res = "false";

            // Uses a numeric permission check, separate from the action-name checks below.
            if (!ControllerHelp.checkPermission(10001))
            {
                returnValue.Add("codeError");
                return Json(returnValue, JsonRequestBehavior.AllowGet);
            }
            //验证集合内是否还有;,如果有去掉
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                // Drops one trailing comma so that "3,5," splits into two ids, not three.
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] del_Id = ids.Split(',');
                // Deleting several ids needs DeleteMore. A single id is passed to checkActionMore
                // with both the DeleteMore and Delete names.
                if (del_Id.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除"))
                    {
                        return null;
                    }
                }

                // Two-step delete: the first call on a record sets F_MarkStatus to -1 and keeps
                // the row, and a call on a record already at -1 removes it. Records of another
                // module are skipped and the reply is still "true".
                for (int i = 0; i < del_Id.Length; i++)
                {
                    T_BaseVedio model = T_BaseVedio.FindByF_Id(int.Parse(del_Id[i]));
                    if (string.IsNullOrEmpty(moduleMarkName) || model.F_ModuleMarkName == moduleMarkName)
                    {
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
                }

                // Any exception, such as a non-numeric id, yields "false". Ids processed before
                // the failure keep their changes.
                res = "true";
            }
            catch
            {
                res = "false";
            }

            returnValue.Add(res);
            return Json(returnValue, JsonRequestBehavior.AllowGet);
        }



        /// <summary>
        /// 批量操作
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            IList<string> returnValue = new List<string>();//动态Html一定要在第一个

            string res = "false";

            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Ids are normalised by ReFormatIds; an empty result is treated as success with no
            // work done.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);

            if (string.IsNullOrWhiteSpace(ids))
            {
                res = "true";
                returnValue.Add(res);
                return Json(returnValue, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an integer, defaulting to 0, for markstatus and type. types and
            // recommend use it as text.
            int actionId = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus":
                    {
                        // Sets the given status on all listed ids, 0 included.
                        T_BaseVedio.Change_MarkStatus(ids, actionId);
                    }
                    break;
                case "type":
                    {
                        // Changing the type is skipped when the argument is 0 or not a number.
                        if (actionId != 0)
                        {
                            T_BaseVedio.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));//服务修改服务类别
                        }
                    }
                    break;
                case "types":
                    {
                        T_BaseVedio.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));//服务修改服务类别
                    }
                    break;
                case "recommend":
                    {
                        // actionArg may hold several comma-separated values; each non-empty piece
                        // is turned into an integer and applied to all ids under the BaseVedio
                        // module name.
                        string[] actionArgs = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');

                        for (int i = 0; i < actionArgs.Length; i++)
                        {
                            string varactionArg = actionArgs[i];
                            if (!string.IsNullOrEmpty(varactionArg))
                            {
                                T_Recommend.Recommend(ids, ModuleMarkName.BaseVedio.ToString(), StringExpand.DefaultIsNullOrEmpty(varactionArg, 0));
                            }
                        }
                    }
                    break;
                // An unknown actionName does nothing, yet the reply is still "true".
                default:

                    break;

            }

            res = "true";
            returnValue.Add(res);
            return Json(returnValue, JsonRequestBehavior.AllowGet);
        }




        #region 业务函数【自有特殊函数】
        #endregion
    }
}
