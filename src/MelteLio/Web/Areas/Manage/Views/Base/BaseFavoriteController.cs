/*
 * Serves the admin pages for favorite records. It provides a list page, a data endpoint that
 * returns either an HTML table or an Excel download, a detail view, an add/edit form with its save
 * action, deletion and batch updates. The sign prefix is joined to action names such as Edit,
 * Delete or ExportAll to form the permission keys checked throughout, and GetMouleName strips it
 * into the route segment used in generated links. List_Data gathers filters into a
 * T_BaseFavoriteParams, fetches one page through T_BaseFavorite.GetPager, and hands the rows to
 * the table builder or to List_Excel. View, Edit, Action_Edit_Add and Delete refuse or skip
 * records whose module mark name differs from moduleMarkName whenever that field is non-empty.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class BaseFavoriteController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for permission keys and the source of the route name, e.g. sign + "Edit" gives
        /// "BaseFavorite_Edit", and GetMouleName gives "BaseFavorite".
        /// </summary>
        public String sign = "BaseFavorite_";
        /// <summary>
        /// When left empty, every module-mark comparison in this class is skipped; when set,
        /// records carrying a different F_ModuleMarkName are refused or skipped.
        /// </summary>
        public String moduleMarkName = "";
        public String basePath = "~/Areas/Manage/Views/Modules/BaseScore/";
        /// <summary>
        /// Parallel '#'-separated lists: the display heading at each position pairs with the field
        /// name at the same position in ListHeadEn, so both must keep six entries in the same
        /// order.
        /// </summary>
        public string ListHead = "序号#状态#IP#IP地址信息#收藏日期#收藏人";
        public string ListHeadEn = "F_Id#F_MarkStatus#F_Ip#F_IpCnName#F_AddDate#F_AddUserId";
        /// <summary>
        ///  获取模块名，sign删除下划线。
        /// </summary>
        /// <returns></returns>
        public string GetMouleName()
        {
            // Removes every underscore, so "BaseFavorite_" becomes "BaseFavorite", the controller
            // segment used in the /Manage/{name}/... links built below.
            return sign.Replace("_", "");
        }
        #region 内容管理-List列表
        /// <summary>
        /// 内容管理-List列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // Fills the view with the toolbar actions, the user's permission string and the
            // drop-down sources for the search, date-search and status filters; the table itself
            // is loaded afterwards through List_Data.
            ViewData["actions"] = GetActions("BaseFavorite", "[支持模块-收藏]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }
        /// <summary>
        /// 内容管理-List列表-Data
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(
            string strWhere,
            string strOrder,
            int pageSize,
            int currentPage,
            string TypeId,
            string strName,
            string strCommonId, 
            string strMarkStatus, 
            string strSearchType,
            string strSearchDateType,
            string strDateBegin,
            string strDateEnd,
            string isData,
            string isAll,
            string strModuleMarkName,
            string strModuleInfoId,
            string strModuleInfoGuid
            )
        {
            // isData "false" means the caller wants an Excel export instead of table rows; isAll
            // then chooses between all matching rows and just the current page. Both default to
            // "true".
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_BaseFavoriteParams F_Params = new T_BaseFavoriteParams();
            F_Params.F_AllData = true;
            // TypeId must be a valid integer; int.Parse throws on null or non-numeric input, and
            // nothing in this method catches that.
            F_Params.F_TypeId = int.Parse(TypeId);
            F_Params.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            F_Params.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            F_Params.F_ModuleMarkName = strModuleMarkName.DefaultIsNullOrEmpty("");
            F_Params.F_ModuleInfoGuid = strModuleInfoGuid.DefaultIsNullOrEmpty("");
            F_Params.F_ModuleInfoId = strModuleInfoId.DefaultIsNullOrEmpty(0);

            // strName is a single search box whose meaning depends on the search type; an
            // unrecognised type leaves every name, mark, id and guid filter unset.
            switch (F_Params.F_SearchType.Trim().ToLower())
            {
                case "name": F_Params.F_Name = strName.DefaultIsNullOrEmpty(""); break;
                case "markname": F_Params.F_MarkName = strName.DefaultIsNullOrEmpty(""); break;
                case "id": F_Params.F_Id = strName.DefaultIsNullOrEmpty(0); break;
                case "guid": F_Params.F_Guid = strName.DefaultIsNullOrEmpty(""); break;                
            }

            // Both date types fill the same begin/end fields; which date column they apply to is
            // carried by F_SearchDateType. A non-empty date that DateTime.Parse cannot read throws
            // here uncaught.
            switch (F_Params.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    {
                        if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                        {
                            F_Params.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                        {
                            F_Params.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }; break;
                case "updatedate":
                    {
                        if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                        {
                            F_Params.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                        {
                            F_Params.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }; break;            
            }
            // The range check runs only when both ends are given; a single bound is passed through
            // as an open-ended filter.
            if (F_Params.F_DateBegin != null && F_Params.F_DateEnd != null)
            {
                // Days counts whole days and truncates, so the end must be at least 24 hours after
                // the begin. Begin at noon and end at nine the next morning gives 21 hours, Days
                // 0, and the request is rejected.
                if ((Convert.ToDateTime(F_Params.F_DateEnd) - Convert.ToDateTime(F_Params.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }

            try
            {
                // A missing or non-numeric status falls back to -100 instead of throwing.
                F_Params.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                F_Params.F_MarkStatus = -100;
            }

            // Exporting all rows widens the page to int.MaxValue so that one GetPager call returns
            // every matching record.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_BaseFavoritePager pager = T_BaseFavorite.GetPager(F_Params, strWhere, strOrder, currentPage, pageSize);
            List<T_BaseFavorite> data = pager.Data;
            // The export permission is checked only after the query has run; without ExportAll or
            // ExportPage the method returns null and no file is produced.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (checkAction(sign + "ExportAll", "导出全部") == false)
                    {
                        return null;
                    }
                }
                else
                {
                    if (checkAction(sign + "ExportPage", "导出当前页") == false)
                    {
                        return null;
                    }
                }
                return List_Excel(data);
            }
            else
            {
                string tableData = "";
                bool isHaveAppendCol = false;
                string cUserAction = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
                // Each name is wrapped in commas so that only a whole entry in the comma-separated
                // action string matches, and both sides are lowercased, so the match ignores case.
                // isHaveAppendCol becomes true only when the user holds neither List nor
                // DeleteMore.
                if (cUserAction.IndexOf(("," + sign + "List,").ToLower()) < 0 && cUserAction.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
                {
                    isHaveAppendCol = true;
                }
                // The flag is passed to the header builder as well, so the header and the body
                // rows agree on whether the leading checkbox column exists.
                string tableHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isHaveAppendCol);
                tableData += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHead + "<tbody>";
                for (int i = 0; i < data.Count; i++)
                {
                    tableData += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                    // The checkbox column is emitted only while isHaveAppendCol is false; the name
                    // is HTML-encoded before it goes into the alt attribute.
                    if (isHaveAppendCol == false)
                    {
                        tableData += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                            .Replace("$F_Id", data[i].F_Id.ToString())
                            .Replace("$F_Name", HttpUtility.HtmlEncode(data[i].F_Name.DefaultIsNullOrEmpty("")));
                    }
                    if (ListHead.IndexOf("序号") >= 0)
                    {
                        // Every ListHead.IndexOf check tests for a substring. ListHead is fixed,
                        // so all six columns are currently emitted in heading order; the last
                        // argument of each call is a width, where -1 is used for the status and
                        // user columns.
                        tableData += WebAction.GetTableTdInfo(data[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("状态") >= 0)
                    {
                        tableData += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(data[i].F_MarkStatus), "", "", "", -1);
                    }
                    if (ListHead.IndexOf("IP") >= 0)
                    {
                        tableData += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(data[i].F_Ip.DefaultIsNullOrEmpty("")), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("IP地址信息") >= 0)
                    {
                        tableData += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(data[i].F_IpCnName.DefaultIsNullOrEmpty("")), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("收藏日期") >= 0)
                    {
                        tableData += WebAction.GetTableTdInfo(data[i].F_AddDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                    }
                    if (ListHead.IndexOf("收藏人") >= 0)
                    {
                        // This reads the related T_AddUser entity's name, so each row follows that
                        // relation while the table is built.
                        tableData += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(data[i].T_AddUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", -1);
                    }
                    // The three action links start empty, so a link appears only when the user's
                    // action string contains the matching Edit, View or Delete key.
                    string strDel = "";
                    string strEdit = "";
                    string strView = "";
                    string cUserActionLower = this.GetUserAcitonString().ToLower();
                    if (cUserActionLower.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                    {
                        // This template is filled later by string.Format: {0} id, {1} type id, {2}
                        // a double quote, {3} and {4} curly braces, {5} encoded name, {6} Guid,
                        // {7} module name. The param attribute therefore becomes
                        // param="{msg:'gogo'}".
                        strEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseFavorite_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                    }
                    if (cUserActionLower.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                    {
                        // The view link carries the record's Guid in the query string, because
                        // View refuses to show a record unless that Guid matches.
                        strView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseFavorite_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                    }
                    if (cUserActionLower.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                    {
                        strDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                    }
                    // Interpolation inserts the chosen link templates verbatim, so their {n}
                    // placeholders survive until the string.Format call below resolves them.
                    string tableTd = $@"
{strDel}
{strEdit}
{strView}
";
                    // The braces and the quote are passed in as arguments because literal { or }
                    // written in a format string would be read as placeholder syntax and break
                    // formatting.
                    tableTd = string.Format(tableTd, new string[]{ data[i].F_Id.ToString(),
                                    data[i].F_TypeId.ToString(), "\"", "{", "}",HttpUtility.HtmlEncode(data[i].F_Name.DefaultIsNullOrEmpty("")),
                                    data[i].F_Guid.ToString(),this.GetMouleName()});
                    tableData += WebAction.GetTableTdInfo((tableTd), "", "", "", 160);
                    tableData += "</tr>";
                }
                tableData += "</tbody></table>";
                // The pager footer is built from the pager's own row count, current page and time
                // used rather than from the request values, except for pageSize.
                tableData += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

                List<string> result = new List<string>();
                result.Add(tableData);
                // The markup goes back as the only element of a JSON array.
                return Json(result);
            }
        }

        #endregion
        #region 导出到Excel-List_Excel
        /// <summary>
        /// 导出到Excel底层。无权限。
        /// </summary>
        /// <param name="models">要导出的数据</param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_BaseFavorite> models)
        {
            // The Excel header row is taken straight from ListHead, in the same order as the table
            // columns.
            IList<String> heads = new List<String>();
            //填充表头-传入
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                heads.Add(ListHead.Split('#')[i]);
            }
            //创建临时本地文件
            String FileName = "BaseFavorite_"+DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // Each export writes to a uniquely named file in the system temp folder, so concurrent
            // exports never share a path; the download name is chosen separately.
            String FinalXlsPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            /*-----------GemBox控件导出表格Excel------------------*/
            ExcelFile _ExcelFile = new ExcelFile();
            var worksheet = _ExcelFile.Worksheets.Add("Sheet1");
            #region 创建表头
            int dataCount = models.Count;
            //起始行
            int startRow = 1;
            // Row 0 is the header row: each column is centred and given a fixed width, and each
            // header cell gets a white font on a solid grey fill.
            if (heads != null && heads.Count > 0)
            {
                //全局表头居中
                for (int i = 0; i < heads.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;
                    //默认行高，垂直居中
                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    //header
                    worksheet.Cells[0, i].Value = heads[i];
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    worksheet.Cells[0, i].Style.Font.Color =  System.Drawing.Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }            
            }
            //data - start
            for (int j = 0; j < dataCount; j++)
            {
                // Data starts at row 1 (startRow) so it sits under the header row; row j of the
                // models list lands on sheet row j + 1.
                worksheet.Rows[j + startRow].Height = 360;
                worksheet.Rows[j + startRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Cell column indexes are fixed at 0 to 5 and follow the order of names in
                // ListHead; reordering or removing a heading needs the matching index changed
                // here. Status and user are exported as raw values, not the display text shown in
                // the table.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    worksheet.Cells[j + startRow, 0].Value = models[j].F_Id==null?"":models[j].F_Id.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[j + startRow, 1].Value = models[j].F_MarkStatus == null ? "" : models[j].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("IP") >= 0)
                {
                    worksheet.Cells[j + startRow, 2].Value = models[j].F_Ip == null ? "" : models[j].F_Ip.ToString();
                }
                if (ListHead.IndexOf("IP地址信息") >= 0)
                {
                    worksheet.Cells[j + startRow, 3].Value = models[j].F_IpCnName == null ? "" : models[j].F_IpCnName.ToString();
                }
                if (ListHead.IndexOf("收藏日期") >= 0)
                {
                    worksheet.Cells[j + startRow, 4].Value = models[j].F_AddDate == null ? "" : models[j].F_AddDate.ToString();
                }
                if (ListHead.IndexOf("收藏人") >= 0)
                {
                    worksheet.Cells[j + startRow, 5].Value = models[j].F_AddUserId == null ? "" : models[j].F_AddUserId.ToString();
                }
            }
            // The workbook is saved to disk, read back into memory and the temp file deleted, so
            // the response carries only the byte array.
            _ExcelFile.SaveXls(FinalXlsPath);
            #endregion
            byte[] fileData = System.IO.File.ReadAllBytes(FinalXlsPath);
            System.IO.File.Delete(FinalXlsPath);
            return File(fileData, "application/ms-excel", FileName);
        }
        #endregion
        #region 内容管理-View详细
        /// <summary>
        /// 内容管理-View详细
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            /*参数安全性-判断*/
            if (Request.QueryString["Guid"] == null)
            {
                // A request without a Guid query value is refused before any database lookup.
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            /*内容实体化*/
            T_BaseFavorite model = new T_BaseFavorite();
            // The record is looked up by id, and its stored Guid must equal the query Guid, so
            // knowing the id alone is not enough to open a record.
            model = T_BaseFavorite.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            // The module-mark check runs only when moduleMarkName is set.
            if (!string.IsNullOrEmpty(moduleMarkName))
            {
                if (model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
                }
            }
            ViewData.Model = model;
            return View(basePath + "View.cshtml");
        }
        #endregion
        #region 内容管理-Edit
        /// <summary>
        /// Builds the form model for both modes: a non-empty F_Id query value loads that record for
        /// editing, requiring the Edit permission; otherwise a new record is prepared, requiring
        /// the Add permission.
        /// </summary>
        public ActionResult Edit()
        {
            /*内容实体化*/
            T_BaseFavorite model = new T_BaseFavorite();
            /*下拉框-默认项*/
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();


            /*编辑-修改初始化*/
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                // A failed permission check returns null, leaving the response to whatever
                // checkAction has already done.
                if (checkAction(sign + "Edit", "编辑") == false)
                {
                    return null;
                }
                // F_Id must parse as an integer here; non-numeric input throws.
                model = T_BaseFavorite.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (model.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"));
                    }
                }
                
            }
            else
            {
                /*参数安全性-判断*/
                if (checkAction(sign + "Add", "添加") == false)
                {
                    return null;
                }
                //限制栏目添加
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // When F_TypeId is supplied, the new record is pre-bound to that type and to
                    // the optional owning module item, with defaults 0, Guid.Empty and "" for
                    // missing module values. Its T_Type is loaded for display in the form.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.F_ModuleInfoId = Request.QueryString["F_ModuleInfoId"].DefaultIsNullOrEmpty(0);
                    model.F_ModuleInfoGuid = Request.QueryString["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(Guid.Empty);
                    model.F_ModuleMarkName = Request.QueryString["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }

                // The add date is set only to show a value on the new-record form; Action_Edit_Add
                // sets its own date when it saves.
                model.F_AddDate = DateTime.Now;

            }
            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }
            ViewData.Model = model;
            return View(basePath + "Edit.cshtml");
        }
        #endregion
        #region 内容管理-添加保存-Action_Edit_Add
        /// <summary>
        /// 内容管理-添加保存
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            /*返回操作运行状态：键0保存结果，1原因*/
            AjaxModel result = new AjaxModel();
            /*操作类型=传入的Action*/
            if (Request.Form["Action"] == null)
            {
                // The Action form field selects the mode: "Edit" loads and updates an existing
                // record, "Add" creates one.
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_BaseFavorite model = new T_BaseFavorite();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // In edit mode the record is loaded before the form values are copied onto it, so
                // its stored Guid survives for the check below.
                model = T_BaseFavorite.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }
            /*为实体类赋值*/
            /*Tag lable标签-基础信息-Start*/
            try
            {
                // Every field is overwritten from the form. A missing numeric or Guid value
                // becomes "" and makes the parse throw; the catch below turns that into a format
                // error message.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_ModuleMarkName = Request.Form["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                model.F_ModuleInfoId = int.Parse(Request.Form["F_ModuleInfoId"].DefaultIsNullOrEmpty(""));
                model.F_ModuleInfoGuid = Guid.Parse(Request.Form["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(""));
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_Ip = Request.Form["F_Ip"].DefaultIsNullOrEmpty("");
                model.F_IpCnName = Request.Form["F_IpCnName"].DefaultIsNullOrEmpty("");
                // The check is repeated after assignment because the form itself supplies
                // F_ModuleMarkName.
                if (!string.IsNullOrEmpty(moduleMarkName))
                {
                    if (model.F_ModuleMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"));
                    }
                }
                // Any Action other than "Edit" goes through the Add permission and initialisation
                // here.
                if (Request.Form["Action"].ToString() != "Edit")
                {
 
                    /*cut权限验证*/
                    if (checkAction(sign + "Add", "添加") == false)
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    // The adding user comes from Session["UserId"], and the new record gets a
                    // fresh Guid that later view and edit links must present.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (checkAction(sign + "Edit", "编辑") == false)
                    {
                        /*cut权限验证*/
                        return null;
                    }
                    // The posted F_Guid must equal the stored Guid, so an edit cannot be
                    // redirected to another record just by changing F_Id.
                    string temp_Guid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (model.F_Guid.ToString() != temp_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception message is appended to the error reply.
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            /*Tag lable标签-基础信息-End*/
            if (Request.Form["Action"].ToString() == "Add")
            {
                // Only the exact values "Add" and "Edit" reach Save or Update; any other Action
                // value falls through to the view at the end without saving.
                try
                {
                    /*添加实体类*/
                    T_BaseFavorite.Save(model);
                    if (model != null)
                    {
                        // After saving, the reply forwards to the edit form of the new record,
                        // using the F_Id now on the model.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseFavorite_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
                    /*编辑实体类*/
                    T_BaseFavorite.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseFavorite_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View(basePath + "Action_Edit_Add.cshtml");
        }
        #endregion
        #region 内容管理-删除
        /// <summary>
        /// 内容管理-删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            // The reply is a one-element JSON array: "codeError" when the permission check fails,
            // otherwise "true" or "false".
            List<string> r = new List<string>();
            string result = "false";
            /*验证权限*/
            if (ControllerHelp.checkPermission(10001) == false)
            {
                r.Add("codeError");
                return Json(r);
            }

            //删除最后				 
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                // One trailing comma is removed, so "3,5," becomes "3,5" and splits into two ids
                // instead of leaving an empty last entry.
                ids = ids.Substring(0, ids.Length - 1);
            }
            //删除最后
            try
            {
                // More than one id needs the DeleteMore permission; a single id is checked against
                // both the DeleteMore and Delete keys through checkActionMore.
                String[] _ids = ids.Split(',');
                if (_ids.Length>1)
                {
                    if (checkAction(sign + "DeleteMore",  "多选删除") == false)
                    {
                        return null;
                    }
                }
                else
                {
                    if (checkActionMore(sign + "DeleteMore" + "," + sign + "Delete" + ",", "多选删除") == false)
                    {
                        return null;
                    }
                }

                // Deletion happens in two steps: a record whose status is not -1 is only marked -1
                // and updated, and a record already at -1 is deleted for good. Deleting the same
                // id twice therefore removes it.
                for (int i = 0; i < _ids.Length; i++)
                {
                    T_BaseFavorite taskModel = T_BaseFavorite.FindByF_Id(int.Parse(_ids[i]));
                    // Records belonging to another module mark are skipped silently rather than
                    // failing the request.
                    if (!string.IsNullOrEmpty(moduleMarkName))
                    {
                        if (taskModel.F_ModuleMarkName != moduleMarkName)
                        {
                            continue;
                        }
                    }
                    if (taskModel.F_MarkStatus != -1)
                    {
                        taskModel.F_MarkStatus = -1;
                        taskModel.Update();
                    }
                    else
                    {

                        taskModel.Delete();
                    }

                }
                /*删除成功后返回页面值*/
                result = "true";
            }
            catch
            {
                // Any exception, such as an id that does not parse, makes the reply "false", but
                // records handled earlier in the loop keep their changes.
                result = "false";
            }
            r.Add(result);
            return Json(r);
        }
        #endregion
        #region 批量操作
        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="ids">1,2,3</param>
        /// <param name="actionName"></param>
        /// <param name="actionArg">操作参数</param>
        /// <returns></returns>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> r = new List<string>();
            string result = "false";
            // ids is normalised to "" and then reformatted; if nothing is left, the reply is
            // "true" and nothing changes.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                r.Add(result);
                return Json(r);
            }
            // The argument is read as an integer with default 0 for the status and type actions;
            // the types and recommend actions read it as text.
            int intActionArg = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                // markstatus applies the integer argument as the new status of every listed id.
                case "markstatus": T_BaseFavorite.Change_MarkStatus(ids, intActionArg); break;
                case "type": 
                    {
                        // A type change to 0 is ignored, so a missing or non-numeric argument
                        // never moves records.
                        if (intActionArg == 0)
                        {
                            break;
                        }
                        T_BaseFavorite.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    }; break;   
                case "types":
                    {
                        T_BaseFavorite.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    }; break; 
                case "recommend":                    
                    // recommend takes a comma-separated list and recommends all ids once per
                    // non-empty entry, each entry read as an integer with default 0.
                    foreach (string item in actionArg.DefaultIsNullOrEmpty("").Split(','))
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            T_Recommend.Recommend(ids, Common.Enums.ModuleMarkName.T_BaseFavorite.ToString(), item.DefaultIsNullOrEmpty(0));
                        }
                    }; break;  
            }
            // The reply is "true" for every actionName, including names that match no case and so
            // change nothing.
            result = "true";
            r.Add(result);
            return Json(r);
        }
        #endregion


    }
}
