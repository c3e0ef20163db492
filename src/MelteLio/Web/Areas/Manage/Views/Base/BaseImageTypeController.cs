/*
 * An admin controller for image-category records. It lists them as an HTML table returned in JSON,
 * or exports them to an .xls download, shows one record, renders the add/edit form and saves it,
 * soft- or hard-deletes records, and applies batch changes. Permission names are built from the
 * `sign` prefix, and page URLs use GetMouleName. The `moduleMarkName` field, when non-empty,
 * restricts every view, edit, save and delete to records carrying that module mark. Table columns
 * come from the ListHead and ListHeadEn strings, which must stay paired by position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using XCode;
using GemBox.ExcelLite;
using System.Drawing;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class BaseImageTypeController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for every permission name checked here (for example "BaseImageType_Edit"). With
        /// the underscore removed, it also gives the controller segment used in the /Manage/...
        /// URLs.
        /// </summary>
        public string sign = "BaseImageType_";
        /// <summary>
        /// Module mark used as a filter. While it is empty, as here, none of the module-match
        /// checks below run.
        /// </summary>
        public string moduleMarkName = "";

        #region basepath
        public string basePath = "~/Areas/Manage/Views/Modules/BaseImageType/";
        #endregion

        #region ListHead
        /// <summary>
        /// Column titles split on '#'. List_Data and List_Excel only output a column whose title
        /// appears here, so removing a title drops that column.
        /// </summary>
        public string ListHead = "序号#标题#封面图#状态#更新日期#更新人" ;
        /// <summary>
        /// Field keys paired by position with ListHead when the table header is built. Both strings
        /// must keep the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_UpdateDate#F_UpdateUserId" ;
        #endregion

        /// <summary>
        /// Strips every underscore from `sign`, so "BaseImageType_" becomes "BaseImageType". That
        /// result is the controller segment in the edit, view and redirect links.
        /// </summary>
        public string GetMouleName()
        {
            return sign.Replace("_", "");
        }

        #region List
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // The actions and permit strings let the list page decide which toolbar buttons to
            // show. The remaining entries fill the search, date-search and status dropdowns.
            ViewData["actions"] = GetActions(GetMouleName(), "[支持模块-相册类别]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }

        /// <summary>
        /// Serves both the paged table (isData true) and the Excel export (isData false). In the
        /// export case, isAll chooses between all rows and the current page.
        /// </summary>
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus,
            string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strModuleMarkName,string strModuleInfoId,string strModuleInfoGuid)
        {
            // A missing isData or isAll counts as "true", so the default is the HTML table.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_BaseImageTypeParams model = new T_BaseImageTypeParams();
            model.F_AllData = true;
            // TypeId is required: a missing or non-numeric value throws here, before any query
            // runs.
            model.F_TypeId = int.Parse(TypeId);
            model.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            model.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, "");
            model.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            model.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);
            // The single search box is routed to one filter field according to the chosen search
            // type. An unknown type sets no name, id or Guid filter.
            switch (model.F_SearchType.Trim().ToLower())
            {
                case "name":
                    model.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    model.F_Id = (StringExpand.DefaultIsNullOrEmpty(strName,0));
                    break;
                case "guid":
                    model.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }

            // Both date types fill the same begin and end fields. Only non-empty strings are
            // parsed, and bad text throws from DateTime.Parse.
            switch (model.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        model.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        model.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        model.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        model.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            // A range is rejected unless the end is at least one whole day after the begin. Equal
            // values give Days 0, and an end 12 hours later also truncates to 0. Both cases call
            // errorInfo and return null.
            if (model.F_DateBegin.HasValue)
            {
                if (model.F_DateEnd.HasValue)
                {
                    TimeSpan span = Convert.ToDateTime(model.F_DateEnd) - Convert.ToDateTime(model.F_DateBegin);
                    if (span.Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                // A missing or unparseable status becomes -100, and that value is passed to
                // GetPager unchanged.
                model.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                model.F_MarkStatus = -100;
            }
            // Exporting everything sets the page size to int.MaxValue, so the single requested
            // page holds every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            // Any client-supplied where text is discarded. Filtering comes only from the fields
            // set on `model`.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            MelteLio.Entities.T_BaseImageTypePager pagers = T_BaseImageType.GetPager(model, strWhere, strOrder, currentPage, pageSize);
            List<T_BaseImageType> models = pagers.Data;
            // Export is gated by a separate permission: ExportAll when isAll is true, ExportPage
            // otherwise. It returns a file instead of JSON.
            if (isData == "false")
            {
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
                return List_Excel(models);
            }
            string strHtml = "";
            bool isCheckWhere = false;
            string permit=T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The permission string is compared in lower case with commas around each name. The
            // checkbox column is hidden (isCheckWhere true) only when the user has neither the
            // List nor the DeleteMore permission.
            if (permit.IndexOf(("," + sign + "List,").ToLower())<0&&permit.IndexOf(("," + sign + "DeleteMore,").ToLower())<0)
            {
                isCheckWhere = true;
            }
            string strTHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isCheckWhere);
            strHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTHeader + "<tbody>";

            for (int i = 0; i < models.Count; i++)
            {
                strHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                if (!isCheckWhere)
                {
                    // The row checkbox carries the record id as its value and the HTML-encoded
                    // name as its alt text.
                    strHtml += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                        .Replace("$F_Id", models[i].F_Id.ToString())
                        .Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Each cell is written only if its title is in ListHead, the same string the
                // header is built from, so header and cells stay aligned.
                if (this.ListHead.IndexOf("序号") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "",80);
                }



                if (this.ListHead.IndexOf("标题") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }


                if (this.ListHead.IndexOf("封面图") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo",
models[i].F_Logo,50,50), "", "", "", 80);
               }



                if (this.ListHead.IndexOf("状态") >= 0)
                {
                    strHtml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }


                if (this.ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update date is shown to the second, in 24-hour form.
                    strHtml += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }

                if (this.ListHead.IndexOf("更新人") >= 0)
                {
                    // Shows the updater's name, or an empty cell when no user is linked.
                    strHtml += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }





                #region 操作
                string strDel = "";
                string strEdit = "";
                string strView = "";
                // Permissions are reread for every row. Each button is added only if the
                // lowercased string contains ",baseimagetype_edit,", ",...view," or ",...delete,"
                // respectively.
                string permit2 = GetUserAcitonString().ToLower();
                if (permit2.IndexOf("," + sign.ToLower() + "Edit,".ToLower()) >= 0)
                {
                    // The template uses placeholders that the second string.Format below fills.
                    // {2} becomes a double quote, and {3}/{4} become literal braces, so the param
                    // attribute renders as "{msg:'gogo'}" without the braces being read as format
                    // items.
                    strEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseImageType_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (permit2.IndexOf("," + sign.ToLower() + "View,".ToLower()) >= 0)
                {
                    strView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseImageType_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";

                }
                if (permit2.IndexOf("," + sign.ToLower() + "Delete,".ToLower()) >= 0)
                {
                    strDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only places the delete, edit and view snippets in that order.
                // Format does not reparse the inserted arguments, so their placeholders survive
                // for the next line.
                string strOperate = string.Format(@"
{0}
{1}
{2}
", strDel, strEdit, strView);
                // The second pass fills the snippets' placeholders: {0} id, {1} type id, {2}
                // quote, {3}/{4} braces, {5} encoded name, {6} record Guid, {7} controller name.
                // Any new placeholder in a snippet must match this argument order.
                strOperate = string.Format(strOperate, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), GetMouleName());
                strHtml += WebAction.GetTableTdInfo(strOperate, "", "", "", 160);
                #endregion

                strHtml += "</tr>";
            }
            strHtml += "</tbody></table>";
            // The pager markup is appended after the table. The whole HTML is sent as a
            // one-element JSON array.
            strHtml += PageUtils.TablePager(pageSize, pagers.rowCount, pagers.currentPage, pagers.timeUse);
            List<string> data = new List<string>();
            data.Add(strHtml);

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the worksheet in memory, saves it to a uniquely named temp file, reads the bytes
        /// back and deletes the file. The bytes are returned under a timestamped download name.
        /// </summary>
        public FileResult List_Excel(List<T_BaseImageType> models)
        {
            IList<string> excelHeader = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                excelHeader.Add(ListHead.Split('#')[i]);
            }
            string filename = "BaseImageType_" + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string url = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");

            // add header to worksheet
            int rowAdded = 1;
            if (excelHeader != null && excelHeader.Count > 0)
            {
                for (int j = 0; j < excelHeader.Count; j++)
                {
                    // Header styling and the column width are set column by column inside the same
                    // loop that writes each title.
                    ws.Columns[j].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[j].Width = 6000;
                    ws.Rows[0].Height = 360 * 1;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, j].Value = excelHeader[j];
                    ws.Cells[0, j].Style.Font.Size = 210;
                    ws.Cells[0, j].Style.Font.Color = System.Drawing.Color.White;
                    ws.Cells[0, j].Style.FillPattern.SetPattern(FillPatternStyle.SemiGray75, Color.Gray, Color.Gray);
                }
            }


            // add data to worksheet
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[i + rowAdded].Height = 360 * 1;
                ws.Rows[i + rowAdded].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                // Unlike the HTML table, cells use fixed column indices 0 to 5. Reordering
                // ListHead would mislabel the sheet unless these indices change with it.
                if (this.ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[i + rowAdded, 0].Value = models[i].F_Id.ToString();

                }
                if (this.ListHead.IndexOf("标题") >= 0)
                {
                    ws.Cells[i + rowAdded, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();

                }
                if (this.ListHead.IndexOf("封面图") >= 0)
                {
                    ws.Cells[i + rowAdded, 2].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();

                }
                if (this.ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[i + rowAdded, 3].Value = models[i].F_MarkStatus.ToString();

                }
                if (this.ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[i + rowAdded, 4].Value = models[i].F_UpdateDate.ToString();

                }
                if (this.ListHead.IndexOf("更新人") >= 0)
                {
                    // The export writes the updater's numeric id, not the name shown in the HTML
                    // table.
                    ws.Cells[i + rowAdded, 5].Value = models[i].F_UpdateUserId.ToString();

                }
            }
            ef.SaveXls(url);
            byte[] fileData = System.IO.File.ReadAllBytes(url);
            System.IO.File.Delete(url);
            return File(fileData, "application/ms-excel", filename);
        }
        #endregion

        #region view
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // Viewing needs both the id and the record's Guid. A missing Guid or a Guid that does
            // not match the stored one returns a JSON error instead of the page.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_BaseImageType model = new T_BaseImageType();
            model = T_BaseImageType.FindByF_Id(id);

            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            // When a module mark is configured, records of another module are refused.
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

        #region Edit_Add
        /// <summary>
        /// An F_Id in the query string means edit, which needs Edit permission and loads the
        /// record. Otherwise it is add, which needs Add permission and starts a new record.
        /// </summary>
        public ActionResult Edit()
        {
            T_BaseImageType model = new T_BaseImageType();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            if (Request.QueryString["F_Id"] != null && !Request.QueryString["F_Id"].ToString().Trim().Equals(""))
            {
                if(!checkAction(sign+"Edit","编辑"))
                {
                    return null;
                }
                model = T_BaseImageType.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if(!string.IsNullOrEmpty(moduleMarkName))
                {
                    if(model.F_ModuleMarkName!=moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }
                }
            }
            else
            {
                if(!checkAction(sign+"Add","添加"))
                {
                    return null;
                }
                // For a new record, the type, its T_Type and the module id, Guid and mark are
                // prefilled from the query string when F_TypeId is given.
                if (Request.QueryString["F_TypeId"] != null && !Request.QueryString["F_TypeId"].ToString().Trim().Equals(""))
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                    model.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"],0);
                    model.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"],Guid.Empty);
                    model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"],"");

                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }


            try
            {
                // The parsed value is not kept. A missing or non-numeric TypeId is swallowed by
                // the empty catch.
                int t = int.Parse(Request.QueryString["TypeId"].ToString());  
            }
            catch { }


            ViewData.Model = model;
            return View(basePath + "Edit.cshtml");
        }

        /// <summary>
        /// Request validation is turned off so the posted fields, F_Info included, can contain
        /// markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel messages = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_BaseImageType model = new T_BaseImageType();
            // For Edit the stored record is loaded first, so the module check just below compares
            // against its saved mark. Any other Action value starts from a fresh entity.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_BaseImageType.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                if (Request.Form["Action"].ToString() == "Edit" && !string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }
                // Every int.Parse and Guid.Parse here receives "" when the field is missing and
                // throws. The catch below turns that into a format-error reply, so F_Id, F_TypeId,
                // F_ModuleInfoId, F_ModuleInfoGuid, F_MarkStatus and F_SortOrder must all be
                // posted, even when adding.
                model.F_Id =
int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId =
int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_Name =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Logo =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_Files =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_MarkName =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
model.F_ModuleMarkName =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
model.F_ModuleInfoId =
int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
model.F_ModuleInfoGuid =
Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
model.F_MarkStatus =
int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
model.F_Info =
StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
model.F_SortOrder =
int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));

				// The module check repeats on the posted mark. Together with the earlier check on
				// the stored mark, an edit can neither take a record from another module nor move
				// it out of this one.
				if (!string.IsNullOrEmpty(moduleMarkName))
				{
					if (model.F_ModuleMarkName != moduleMarkName)
					{
						return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
					}
				}
                // Every Action other than "Edit" takes this branch. It needs Add permission and
                // sets the add/update stamps from Session["UserId"] and a new Guid. Only "Add"
                // later saves.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = System.DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                    {
                        return null;
                    }
                    // The posted Guid must match the stored one, so a forged F_Id cannot update a
                    // different record.
                    string F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != F_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            #region 添加Add
            // The name is checked with ConfirmModuleName before inserting, and a duplicate is
            // refused.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_BaseImageType.ConfirmModuleName(model.F_Name, moduleMarkName))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    Entity<T_BaseImageType>.Save(model);
                    if (model != null)
                    {
                        // After a successful save, the reply forwards to the edit page of the new
                        // record using its assigned F_Id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseImageType_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败"+ex.Message.ToString()));
                }
                
            }
            #endregion
            #region 编辑Edit
            else if (Request.Form["Action"].ToString() == "Edit")
            {

                // For edits, ConfirmModuleName also receives the record's own id.
                if (T_BaseImageType.ConfirmModuleName(model.F_Name, moduleMarkName, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    Entity<T_BaseImageType>.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseImageType_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            #endregion
            }
            else {
                // Any Action besides Add or Edit saves nothing and just renders this view.
                return View(basePath + "Action_Edit_Add.cshtml");
            }
        }
        #endregion

        #region delete
        /// <summary>
        /// Replies with a one-element array: "codeError" when the permission check fails, otherwise
        /// "true" or "false".
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> resault = new List<string>();
            string success = "false";
            if (!ControllerHelp.checkPermission(10001))
            {
                resault.Add("codeError");
                return Json(resault, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed, so "3,5," becomes "3,5" and splits into two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
                ids = ids.Substring(0, ids.Length - 1);
            try
            {
                string[] aa = ids.Split(',');
                // Several ids need the DeleteMore permission. A single id passes with either
                // DeleteMore or Delete through checkActionMore's comma-separated list.
                if (aa.Length > 1)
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
                for (int i = 0; i < aa.Length; i++)
                {
                    // Records of a different module are skipped silently, and the loop continues
                    // with the next id.
                    T_BaseImageType model = T_BaseImageType.FindByF_Id(int.Parse(aa[i]));
						if (!string.IsNullOrEmpty(moduleMarkName))
						{
							if (model.F_ModuleMarkName != moduleMarkName)
							{
								continue;
							}
						}
						// Deleting is two-step: a record whose status is not -1 is only marked -1,
						// and deleting it again removes the row. Ids earlier in the list stay
						// changed if a later one throws.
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
                success = "true";
            }
            catch
            {
                // A non-numeric id or any failure during an update or delete ends the loop and
                // reports "false".
                success = "false";
            }
            resault.Add(success);
            return Json(resault, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region BatchAction
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            
            // Replies "true" after any switch branch, including an unknown actionName or an empty
            // id list, because nothing here catches or reports a failure.
            List<string> resault = new List<string>();
            string success = "false";

            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Ids are normalised by ReFormatIds first. If nothing remains, the method replies
            // "true" without touching any record.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                success = "true";
                resault.Add(success);
                return Json(resault, JsonRequestBehavior.AllowGet);
            }
            // actionArg as an integer, 0 when missing. The "markstatus" and "type" cases use it,
            // and "type" does nothing when it is 0.
            int arg = StringExpand.DefaultIsNullOrEmpty(actionArg,0);

            switch (actionName)
            {
                case "markstatus": T_BaseImageType.Change_MarkStatus(ids, arg); break;
                case "type":
                    if (arg != 0)
                    {
                        T_BaseImageType.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0)); break;
                    }
                    else
                    {
                        break;
                    }
                case "types":
                    // "types" passes actionArg through as the raw string rather than the parsed
                    // integer.
                    T_BaseImageType.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, "")); break;
                case "recommend":
                    // For "recommend", actionArg is a comma-separated list of user ids. Each
                    // non-empty entry calls T_Recommend.Recommend once for the whole id list,
                    // using this module's mark name.
                    string[] idarry = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < idarry.Length; i++)
                    {
                        string recUserId = idarry[i];
                        if (!string.IsNullOrEmpty(recUserId))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.T_BaseImageType.ToString(), StringExpand.DefaultIsNullOrEmpty(recUserId, 0));
                        }
                    }
                    break;
            }
            success = "true";
            resault.Add(success);
            return Json(resault, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
