/*
 * Serves the admin pages for score records: a searchable, paged list, Excel export, a view page,
 * an add/edit form and its submit, two-stage delete and batch actions. List_Data turns the
 * request's filters into a T_BaseScoreParams and fetches one page through T_BaseScore.GetPager. It
 * then either passes the rows to List_Excel or renders them as an HTML table, returned as the
 * single element of a JSON array. Action permissions are action names that start with sign, and
 * sign without its underscore is the route segment in generated links. When moduleMarkName is
 * non-empty, View, Edit, Action_Edit_Add and Delete reject or skip records whose module mark name
 * differs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using XCode.Configuration;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class BaseScoreController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for the action names used in permission checks, such as "BaseScore_Edit". With
        /// the underscore removed, it becomes the controller segment of generated URLs.
        /// </summary>
        public string sign = "BaseScore_";
        /// <summary>
        /// When non-empty, View, Edit, Action_Edit_Add and Delete compare it with each record's
        /// F_ModuleMarkName. It is empty by default, so those checks do not run.
        /// </summary>
        public string moduleMarkName = "";
        public string basePath = "~/Areas/Manage/Views/Modules/BaseScore/";
        /// <summary>
        /// Column captions separated by '#'. Each caption is paired by position with the field name
        /// at the same position in ListHeadEn. The row code tests captions by substring to decide
        /// which cells to emit.
        /// </summary>
        public string ListHead = "序号#评分#状态#IP#IP地址信息#添加日期#添加人";
        public string ListHeadEn = "F_Id#F_Score#F_MarkStatus#F_Ip#F_IpCnName#F_AddDate#F_AddUserId";

        /// <summary>
        /// Strips underscores from sign, so "BaseScore_" becomes "BaseScore", the segment used in
        /// /Manage/{name}/ links.
        /// </summary>
        public string GetMouleName()
        {
            return sign.Replace("_","");
        }

        #region 列表页面
        //展示列表
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // Passes the module key and a caption to GetActions for the page's action bar. The
            // user's permitted-actions string also goes to the view.
            ViewData["actions"] = GetActions("BaseScore", "[支持模块评分]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());

            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            
            // Status options for the list filter. List_Data parses the selected value as an
            // integer into F_MarkStatus.
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }
        //列表获取数据
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,
            string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType,
            string strDateBegin, string strDateEnd, string isData, string isAll,
            string strModuleMarkName, string strModuleInfoId, string strModuleInfoGuid)
        {
            
            // Both flags default to "true", which asks for the HTML table of the current page.
            // isData "false" switches to Excel export, and isAll then chooses all rows or only the
            // current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // The value returned by PageUtils.PageSizeCookie replaces the requested page size
            // before paging.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            //参数与查询
            T_BaseScoreParams parameters = new T_BaseScoreParams();
            parameters.F_AllData = true;
            // TypeId is required: a null or non-numeric value makes int.Parse throw here, before
            // any query runs.
            parameters.F_TypeId = int.Parse(TypeId);
            parameters.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            parameters.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            parameters.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, "");
            parameters.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            // The int overload of DefaultIsNullOrEmpty yields 0 when strModuleInfoId is empty.
            parameters.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);

            // strName is a single search box whose meaning depends on strSearchType: "name",
            // "markname", "id" or "guid", matched after trimming and lower-casing. Any other type
            // leaves all four filters unset. For "id", a strName of "42" sets F_Id to 42.
            switch (parameters.F_SearchType.Trim().ToLower())
            {
                case "name":
                    parameters.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    parameters.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    parameters.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    parameters.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }

            // "addtime" and "updatedate" both fill the same F_DateBegin/F_DateEnd pair, and
            // F_SearchDateType travels with them in the parameters. An empty date string leaves
            // its bound unset, while a non-date string makes DateTime.Parse throw.
            switch (parameters.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        parameters.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        parameters.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        parameters.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        parameters.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }

            // When both bounds are present, their whole-day difference must be at least 1. An end
            // 23 hours after the begin gives Days 0 and is rejected, as is an end before the
            // begin. On rejection, errorInfo gets the message and the action returns null instead
            // of JSON.
            if (parameters.F_DateBegin.HasValue)
            {
                if (parameters.F_DateEnd.HasValue)
                {
                    if ((Convert.ToDateTime(parameters.F_DateEnd) - Convert.ToDateTime(parameters.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            
            // A missing or non-numeric status falls back to -100, which is passed to GetPager as
            // the status filter.
            try
            {
                parameters.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                parameters.F_MarkStatus = -100;
            }

            // Exporting all rows requests one page of int.MaxValue rows, so GetPager returns every
            // match on a single page.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // Any client-supplied strWhere is discarded, so filtering comes only from the
            // parameters. strOrder passes through StringExpand.SafeOrder before it reaches the
            // query.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            //查询出数据
            T_BaseScorePager page = T_BaseScore.GetPager(parameters, strWhere, strOrder, currentPage, pageSize);
            var models = page.Data;

            //判断是否导出
            if (isData == "false")
            {
                //导出操作，并判断是否有权限
                if (isAll.ToLower() == "true")
                {
                    // The export right depends on scope: "ExportAll" for all rows, "ExportPage"
                    // for the current page. A failed check returns null.
                    if (!checkAction(sign + "ExportAll", "导出全部")) return null;
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页")) return null;
                }
                // The export reuses the rows already fetched, so the same filters and sort order
                // apply to the spreadsheet.
                return List_Excel(models);
            }

            string strHtml = "";
            bool isForever = false;
            // The action string is lower-cased and searched for a name wrapped in commas, such as
            // ",basescore_list,". Every action in the stored string, including the first and last,
            // must therefore be set off by commas.
            string str = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // isForever becomes true only when the user has neither the List action nor the
            // DeleteMore action. It removes the checkbox column from both the header and the rows,
            // so the two stay aligned.
            if (str.IndexOf(("," + sign + "List,").ToLower()) < 0 && str.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                //无权删除与编辑
                isForever = true;
            }

            // The two '#'-split arrays are paired by index to build the header cells.
            string head1 = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isForever);
            strHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + head1 + "<tbody>";

            // Each row emits its cells in ListHead order. Text values from the record are
            // HTML-encoded before insertion, while ids, scores and dates are inserted as produced.
            for (int i = 0; i < models.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isForever)
                {
                    strHtml += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                        .Replace("$F_Id", models[i].F_Id.ToString())
                        .Replace("$F_Name", HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")));
                }
                 
                if (ListHead.IndexOf("序号") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                 
                if (ListHead.IndexOf("评分") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Score, ""), "", "", "", 80);
                }
                
                

                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The numeric status is displayed through DataDroupInfo._MarkStatusInfo, while
                    // the Excel export writes the raw number.
                    strHtml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                 


                // "IP" is also a substring of "IP地址信息", so this cell appears whenever either
                // caption is in ListHead.
                if (ListHead.IndexOf("IP") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Ip, "")), "", "", "", 80);
                }



                if (ListHead.IndexOf("IP地址信息") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_IpCnName, "")), "", "", "", 80);
                }
                 
                if (ListHead.IndexOf("添加日期") >= 0)
                {
                    DateTime val = models[i].F_AddDate;
                    // Uses a 24-hour pattern down to the second, while the Excel export uses the
                    // default DateTime.ToString.
                    strHtml += WebAction.GetTableTdInfo(models[i].F_AddDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                 
                if (ListHead.IndexOf("添加人") >= 0)
                {
                     // Shows the adding user's name through T_AddUser, while the Excel export
                     // writes F_AddUserId.
                     strHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_AddUser.F_Name,"")), "", "", "", -1);
                } 


                //操作加载模块
                string strBtnDel = "", strBtnEdit = "", strBtnView = "";
                // Button rights come from GetUserAcitonString with the same comma-wrapped test as
                // above. Each button is included only when its action is present.
                string str1 = GetUserAcitonString().ToLower();
                //可编辑
                if (str1.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // The placeholders are filled by the second string.Format below: {0} id, {1}
                    // type id, {2} a double quote, {3} and {4} literal braces, {5} encoded name,
                    // {7} module route name.
                    strBtnEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseScore_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                //可查看
                if (str1.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    // {6} is the record's Guid; View refuses to render unless it matches the
                    // stored F_Guid.
                    strBtnView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseScore_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                //可删除
                if (str1.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    // {2} supplies the double quotes around the onclick handler, so the id can sit
                    // in single quotes inside it.
                    strBtnDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // This first Format only places the three snippets. Their placeholders are inside
                // the arguments, so they are not parsed yet, and an empty snippet leaves a blank
                // line.
                string strBtn = string.Format(@"
{0}
{1}
{2}
", strBtnDel, strBtnEdit, strBtnView);
                // This second Format fills the placeholders. Braces meant for the HTML must come
                // in as arguments {3} and {4}, because a literal brace in a format string is read
                // as a placeholder. For id 5, the edit link's param becomes "{msg:'gogo'}" in
                // double quotes and its href ends in F_Id=5.
                strBtn = string.Format(strBtn,
                    models[i].F_Id.ToString(),
                    models[i].F_TypeId.ToString(),
                    "\"",
                    "{",
                    "}",
                    HttpUtility.HtmlEncode(models[i].F_Name),
                    models[i].F_Guid.ToString(),
                    GetMouleName());
                // The buttons fill the last cell, which is added for every row even when no button
                // is permitted.
                strHtml += WebAction.GetTableTdInfo(strBtn, "", "", "", 160);
                strHtml += "</tr>";
            }
            strHtml += "</tbody></table>";
            // Pager markup is appended after the table, built from the page size, row count,
            // current page and timing.
            strHtml += PageUtils.TablePager(pageSize, page.rowCount, page.currentPage, page.timeUse);

            // The response is a JSON array whose only element is the whole HTML string.
            var JsonDate = new List<string>();
            JsonDate.Add(strHtml);
            return Json(JsonDate, JsonRequestBehavior.AllowGet);
        }

        #region “导出列表” 的动作响应：Excel 格式
        /// <summary>
        /// “导出列表” 的动作响应：Excel 格式
        /// </summary>
        public FileResult List_Excel(List<T_BaseScore> models)
        {

            // Column captions come from ListHead in order. The header goes in row 0, with one
            // column per caption.
            IList<string> appIds = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                appIds.Add(ListHead.Split('#')[i]);
            }

            // The download name carries a timestamp. The file on disk gets a random Guid name in
            // the temp folder, so parallel exports do not overwrite each other.
            string xlsFileName = "BaseScore_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string xlsFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");


            var xlsFile = new GemBox.ExcelLite.ExcelFile();


            var 数据名 = xlsFile.Worksheets.Add("Sheet1");


            int nHeaderRowsCount = appIds.Count;
            int nDataRowsCount = models.Count;

            // Row 0 holds the headers, so record j goes to row j + 1.
            int DataTbaleTop = 1; //数据从第几行开始


            if (appIds != null && appIds.Count > 0)
            {
                for (int i = 0; i < appIds.Count; i++)
                {
                    数据名.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    数据名.Columns[i].Width = 6000;
                    数据名.Rows[0].Height = 360;
                    数据名.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    数据名.Cells[0, i].Value = appIds[i];
                    数据名.Cells[0, i].Style.Font.Size = 210;
                    数据名.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    数据名.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }




            // Each data cell uses a fixed column index from 0 to 6 that matches the caption order
            // in ListHead. Reordering captions without changing these indexes puts values under
            // the wrong headers. A null IP or IP description becomes an empty cell.
            for (int j = 0; j < models.Count; j++)
            {
                数据名.Rows[j + DataTbaleTop].Height = 360;
                数据名.Rows[j + DataTbaleTop].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                if (ListHead.IndexOf("序号") >= 0)
                    数据名.Cells[j + DataTbaleTop, 0].Value = models[j].F_Id.ToString();

                if (ListHead.IndexOf("评分") >= 0)
                    数据名.Cells[j + DataTbaleTop, 1].Value = models[j].F_Score.ToString();

                if (ListHead.IndexOf("状态") >= 0)
                    数据名.Cells[j + DataTbaleTop, 2].Value = models[j].F_MarkStatus.ToString();

                if (ListHead.IndexOf("IP") >= 0)
                    数据名.Cells[j + DataTbaleTop, 3].Value = (models[j].F_Ip == null ? "" : models[j].F_Ip.ToString());

                if (ListHead.IndexOf("IP地址信息") >= 0)
                    数据名.Cells[j + DataTbaleTop, 4].Value = (models[j].F_IpCnName == null ? "" : models[j].F_IpCnName.ToString());
                
                if (ListHead.IndexOf("添加日期") >= 0)
                    数据名.Cells[j + DataTbaleTop, 5].Value = models[j].F_AddDate.ToString();

                if (ListHead.IndexOf("添加人") >= 0)
                    数据名.Cells[j + DataTbaleTop, 6].Value = models[j].F_AddUserId.ToString();
                
            }

            // The workbook is written to the temp file, read back into memory and then deleted, so
            // the response carries bytes rather than a path.
            xlsFile.SaveXls(xlsFilePath);
            byte[] fileData = System.IO.File.ReadAllBytes(xlsFilePath);
            System.IO.File.Delete(xlsFilePath);
            // Sent with MIME type application/ms-excel under the timestamped file name.
            return File(fileData, "application/ms-excel", xlsFileName);

        }
        #endregion

        #endregion

        #region 预览页面
        /// <summary>
        /// Viewing needs both the numeric id and a Guid query value equal to the record's F_Guid. A
        /// missing or different Guid returns a JSON error instead of the page, as does a module
        /// mark name mismatch when moduleMarkName is set.
        /// </summary>
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            T_BaseScore models = new T_BaseScore();
            // The lookup result replaces the empty instance, and the Guid comparison below reads
            // F_Guid from it.
            models = T_BaseScore.FindByF_Id(id);
            if (models.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            if (!string.IsNullOrEmpty(moduleMarkName))
            {
                if (models.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
                }
            }
            ViewData.Model = models;
            return View(basePath + "View.cshtml");
        }
        #endregion

        #region 与编辑前端页面有关的动作
        /// <summary>
        /// Serves the add/edit form. A non-empty F_Id query value loads that record after the Edit
        /// permission check; otherwise a new record is prefilled after the Add permission check. A
        /// failed check returns null.
        /// </summary>
        public ActionResult Edit()
        {
            T_BaseScore models = new T_BaseScore();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            //编辑
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                {
                    return null;
                }
                // F_Id must be an integer here, otherwise int.Parse throws.
                models = T_BaseScore.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (models.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }
                }
                
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                {
                    return null;
                } 
                // For a new record, F_TypeId sets the type. The module id, Guid and mark name are
                // copied from the query, defaulting to 0, Guid.Empty and an empty string.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    models.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    models.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    models.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"],Guid.Empty);
                    models.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"], "");

                    models.T_Type = T_Type.FindByF_Id(models.F_TypeId);
                }
                // Action_Edit_Add assigns F_AddDate again when it adds the record, so this value
                // only reaches the form.
                models.F_AddDate = DateTime.Now;

            }
            try
            {
                int BaseScore_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            ViewData.Model = models;
            return View(basePath + "Edit.cshtml");
        }

        /// <summary>
        /// ASP.NET request validation is turned off for this action, so posted fields containing
        /// markup are accepted.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajax = new AjaxModel();
            // The Action form field decides the path. "Edit" loads and updates an existing record
            // and "Add" creates one. Any other value passes the Add permission check and then
            // renders Action_Edit_Add.cshtml without saving.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_BaseScore models = new T_BaseScore();
            //操作有关的赋值
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Because the record is loaded first, fields not assigned below keep their stored
                // values, such as F_Guid, F_AddDate and F_AddUserId.
                models = T_BaseScore.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && models.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }

             
            // Numeric and Guid fields are parsed with an empty-string default. A missing F_Id,
            // F_TypeId, F_Score, F_ModuleInfoId, F_ModuleInfoGuid or F_MarkStatus therefore throws
            // and returns the format error below. F_Id must be sent as an integer even when
            // adding.
            try
            {
                models.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                models.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                models.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                models.F_Score = decimal.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Score"], ""));
                models.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                models.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
                models.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                models.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                models.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                models.F_Ip = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Ip"], "");
                models.F_IpCnName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IpCnName"], "");
                 

                // This check runs after the form overwrites F_ModuleMarkName, so on edit both the
                // stored value and the posted value must match moduleMarkName.
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (models.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }
                }

                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }
                    // A new record gets the current time, the session user id and a fresh Guid. If
                    // Session["UserId"] is missing, the exception is caught and reported as a
                    // format error.
                    models.F_AddDate = DateTime.Now;
                    models.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    models.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {
                        return null;
                    }
                    // An edit is accepted only when the posted F_Guid matches the stored one, so
                    // the id alone is not enough to change a record.
                    string Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (models.F_Guid.ToString() != Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the block above, including parse failures, returns this error
                // with the exception message appended.
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }


            // On success, the response forwards to the edit page of the saved record, using the
            // F_Id read from models after Save.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    //开始添加
                    T_BaseScore.Save(models);
                    if (models != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功",
                            "/Manage/" + GetMouleName() + "/Edit?Action=Edit&" +
                            "F_TypeId=BaseScore_TypeId&" +
                            "F_Id=" + models.F_Id.ToString(),
                            "Tag_List_Info_" + models.F_Id.ToString()
                        ));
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

                try
                {
                    // Writes every field assigned above back to the loaded record. On an
                    // exception, the failure text includes its message.
                    T_BaseScore.Update(models);
                    return Json(ReturnInfo.successForward("更新成功",
                            "/Manage/" + GetMouleName() + "/Edit?Action=Edit&" +
                            "F_TypeId=BaseScore_TypeId&" +
                            "F_Id=" + models.F_Id.ToString(),
                            "Tag_List_Info_" + models.F_Id.ToString()
                        ));

                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                return View(basePath + "Action_Edit_Add.cshtml");
            }
        }
        #endregion
         
        #region 删除操作
        /// <summary>
        /// Deletion works in two stages per record. A record whose F_MarkStatus is not -1 is set to
        /// -1 and updated, while a record already at -1 is deleted, so deleting the same id twice
        /// removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string strReturn = "false";
            // ControllerHelp.checkPermission must pass first; otherwise the action returns the
            // array ["codeError"].
            if (!ControllerHelp.checkPermission(10001))
            {
                list.Add("codeError");
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is stripped, so "3,7," becomes "3,7" and yields two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idArr = ids.Split(',');
                // Two or more ids need the DeleteMore action. A single id passes both the
                // DeleteMore and Delete names to checkActionMore. A failed check returns null.
                if (idArr.Length > 1)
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
                // Ids are processed in order. An unparseable id or other exception ends the loop
                // with "false", but the records before it have already been updated or deleted.
                // When moduleMarkName is set, records from another module are skipped without
                // error.
                for (int i = 0; i < idArr.Length; i++)
                {
                    T_BaseScore model = T_BaseScore.FindByF_Id(int.Parse(idArr[i]));
                    if (!string.IsNullOrEmpty(moduleMarkName))
                    {
                        if (model.F_ModuleMarkName != moduleMarkName)
                        {
                            continue;
                        }
                    }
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
                strReturn = "true";
            }
            catch
            {
                strReturn = "false";
            }
            // The client receives a one-element JSON array holding "true" or "false".
            list.Add(strReturn);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 批处理操作动作
        /// <summary>
        /// Applies one batch action to a comma list of ids. If the list is empty after ReFormatIds,
        /// the action returns "true" without changing anything.
        /// </summary>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string strReturn = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                strReturn = "true";
                list.Add(strReturn);
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an integer, 0 when empty. "markstatus" uses it as the new
            // status, so an empty argument sets the status to 0.
            int targetId = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_BaseScore.Change_MarkStatus(ids, targetId);
                    break;
                case "type":
                    // "type" changes nothing when the argument is empty or zero.
                    if (targetId != 0)
                    {
                        T_BaseScore.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    break;
                case "types":
                    // "types" passes actionArg on as a string, without parsing it.
                    T_BaseScore.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // "recommend" takes a comma list of target ids. Each non-empty entry calls
                    // T_Recommend.Recommend once for all the ids with the BaseScore module mark
                    // name, so an actionArg of "2,,5" makes two calls, with 2 and with 5.
                    var targetIdArr = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < targetIdArr.Length; i++)
                    {
                        var temp = targetIdArr[i];
                        if (!string.IsNullOrEmpty(temp))
                        {
                            T_Recommend.Recommend(ids, Common.Enums.ModuleMarkName.BaseScore.ToString(), StringExpand.DefaultIsNullOrEmpty(temp, 0));
                        }
                    }
                    break;
                // An unknown action name does nothing, and the response is still "true", as it is
                // for every case that returns normally.
                default:
                    break;
            }
            strReturn = "true";
            list.Add(strReturn);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
