/*
 * Serves the admin pages for image-set records: listing, Excel export, viewing, editing, saving,
 * deleting and bulk updates. List renders the page shell and its dropdowns, and the page then
 * calls List_Data. List_Data turns the request into a T_BaseImageParams query and loads one page
 * through T_BaseImage.GetPager. It then either hands the rows to List_Excel for a download or
 * builds an HTML table string returned as a one-element JSON array. The fields sign,
 * moduleMarkName, ListHead and ListHeadEn are shared by every action: they set the permission
 * action names, the module filter and the list and export columns.
 */
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.Mvc;
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 图集
    /// 新加模型注意修改
    /// 1.sign 模型标记
    /// 2.moduleMarkName 模型类别名称
    /// 3.ListHead 列表字段(前台形式)
    /// 4.ListHeadEn 列表字段(后台数据库字段名)
    /// 7.Action_Edit_Add 与添加编辑事件
    /// </summary>
    public class BaseImageController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefixed to every permission action name checked below, e.g. "BaseImage_Edit",
        /// "BaseImage_DeleteMore", and turned into the route segment by GetMouleName.
        /// </summary>
        public string sign = "BaseImage_";
        /// <summary>
        /// While empty, the module checks in View, Edit, Action_Edit_Add and Delete are all
        /// skipped; once set, records whose F_ModuleMarkName differs are refused or skipped, and
        /// the value is also passed to ConfirmModuleName for name-duplicate checks.
        /// </summary>
        public string moduleMarkName = "";
        /// <summary>
        /// All views of this controller are resolved under this folder by appending the file name,
        /// e.g. basePath + "List.cshtml".
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/BaseImage/";
        /// <summary>
        /// '#'-separated column headers. Besides feeding the table header and the Excel title row,
        /// each label is searched with IndexOf to decide whether its cell is emitted, so a label
        /// left out here drops its column in both outputs.
        /// </summary>
        public string ListHead = "序号#标题#封面图#状态#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// Database field names paired by position with ListHead and passed together to
        /// PageUtils.TableHeader, so both strings must keep the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";

        /// <summary>
        /// 返回模型ModuleName
        /// </summary>
        /// <returns></returns>
        public string GetMouleName()
        {
            // Removes every underscore, so "BaseImage_" gives "BaseImage", which is used as the
            // controller segment in the /Manage/{name}/... links built in List_Data and
            // Action_Edit_Add.
            return sign.Replace("_", "");
        }

        /// <summary>
        /// 相册列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {

            // Gives the list view the action buttons, the user's permission string and the
            // dropdown contents for search field, date search and status filter.
            ViewData["actions"] = GetActions("BaseImage", "[支持模块-相册]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(this.GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }
        ///列表页数据( 模型 strTable不含树形 )
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus,
            string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd,
            string isData, string isAll, string strModuleMarkName, string strModuleInfoId, string strModuleInfoGuid, string strBasePageTypeId)
        {
            // isData "false" switches to Excel export. isAll then picks all rows ("true") or only
            // the current page. A missing value counts as "true" in both.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_BaseImageParams query = new T_BaseImageParams();
            query.F_AllData = true;
            // TypeId is required: a null or non-numeric value makes int.Parse throw, since nothing
            // around this line catches it.
            query.F_TypeId = int.Parse(TypeId);
            query.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            query.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // Optional numeric filters use a 0 default, and text filters use an empty string.
            query.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(strBasePageTypeId, 0);
            query.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, "");
            query.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            query.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);

            // The search type picks which one field receives the search text; any other type
            // leaves all four unset, so strName is ignored. Example: strSearchType "Id" with
            // strName "42" sets F_Id to 42.
            switch (query.F_SearchType.Trim().ToLower())
            {
                case "name": query.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                case "markname": query.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                case "id": query.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0); break;
                case "guid": query.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
            }
            // Both date branches fill the same F_DateBegin/F_DateEnd; which column they apply to
            // travels in F_SearchDateType. For other date types the dates are ignored, and a
            // malformed date makes DateTime.Parse throw.
            switch (query.F_SearchDateType.Trim().ToLower())
            {

                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "") query.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "") query.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "") query.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "") query.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
            }
            // Days counts whole days, truncated, so the end must be at least 24 hours after the
            // begin: 08:00 to 20:00 on the same day gives 0 and is refused, and the action returns
            // null after errorInfo.
            if (query.F_DateBegin.HasValue && query.F_DateEnd.HasValue)
            {
                if ((Convert.ToDateTime(query.F_DateEnd) - Convert.ToDateTime(query.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }
            // A missing or non-numeric status falls back to -100, the value passed to the pager
            // when no valid status was given.
            try
            {
                query.F_MarkStatus = Int32.Parse(strMarkStatus);
            }
            catch
            {
                query.F_MarkStatus = -100;
            }
            // Export of all rows: a page size of Int32.MaxValue makes the first page hold every
            // matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = Int32.MaxValue;
            }

            // The caller's strWhere is discarded, so only the query fields filter rows; strOrder
            // is passed through SafeOrder before reaching the pager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_BaseImagePager pager = T_BaseImage.GetPager(query, strWhere, strOrder, currentPage, pageSize);
            List<T_BaseImage> models = pager.Data;


            // Export needs ExportAll or ExportPage permission depending on isAll; without it the
            // action returns null.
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
                return List_Excel(models);
            }

            string result = "";
            bool isView = false;
            // isView is true when the user holds neither List nor DeleteMore; the name is wrapped
            // in commas so only a whole entry matches. In view mode the checkbox column is
            // omitted.
            string permit = T_User.GetFunctionActionStringByUserId(this.GetUserId()).ToLower();
            if (permit.IndexOf(("," + sign + "List,").ToLower()) < 0 && permit.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
                isView = true;
            string TableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isView);
            // The whole table is assembled as one string, with a header from TableHeader and one
            // row per record.
            result += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\"" + " layouth=\"110\" rel=\"jbsxBox\">" + TableHeader + "<tbody>";
            for (var i = 0; i < models.Count; i++)
            {
                result += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Checkbox carrying the record id as value and its name as alt, used by the page
                // for multi-select actions.
                if (!isView)
                    result += ("<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>").Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", models[i].F_Name.ToString());
                // Each cell is emitted only if its label is present in ListHead; the numeric
                // argument passed to GetTableTdInfo differs per column (80, 160 or -1).
                if (ListHead.IndexOf("序号") >= 0)
                    result += WebAction.GetTableTdInfo("" + StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                if (ListHead.IndexOf("标题") >= 0)
                    result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, ""), "left", "", "bold", -1);
                if (ListHead.IndexOf("封面图") >= 0)
                    result += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                if (ListHead.IndexOf("状态") >= 0)
                    result += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                if (ListHead.IndexOf("浏览次数") >= 0)
                    result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_ViewNum, ""), "", "", "", 80);
                if (ListHead.IndexOf("留言次数") >= 0)
                    result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GuestBookNum, ""), "", "", "", 80);
                if (ListHead.IndexOf("点赞数量") >= 0)
                    result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GoodNum, ""), "", "", "", 80);
                if (ListHead.IndexOf("差评数量") >= 0)
                    result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_BadNum, ""), "", "", "", 80);
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    if (models[i].F_UpdateDate != null)
                        result += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                    result += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                // strTds1, strTds2 and strTds3 hold the delete, edit and view links; each stays
                // empty unless the user's action string contains the matching permission.
                string strTds1 = "", strTds2 = "", strTds3 = "";
                string useraction = GetUserAcitonString().ToLower();
                if (useraction.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                    strTds2 = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseImage_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                if (useraction.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                    strTds3 = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseImage_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                if (useraction.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                    strTds1 = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";

                // The first Format only joins the three fragments; because they are arguments,
                // their placeholders survive and are filled by the second Format. Example: id 7,
                // type 3 gives href /Manage/BaseImage/Edit?Action=Edit&F_TypeId=3&F_Id=7.
                string strTds = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n", strTds1, strTds2, strTds3);
                strTds = string.Format(strTds, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}",models[i].F_Name,models[i].F_Guid.ToString(),GetMouleName());
                result += WebAction.GetTableTdInfo(strTds, "", "", "", 160);
                result += "</tr>";
            }
            result += "</tbody></table>";
            // The pager footer is appended to the same string, and the result is wrapped in a
            // one-element list for the JSON response.
            result += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<String> strArry = new List<String>();
            strArry.Add(result);
            return Json(strArry, JsonRequestBehavior.AllowGet);
        }
        /// 导出
        public FileResult List_Excel(List<T_BaseImage> models)
        {

            // The title row comes from the same ListHead labels as the on-screen table.
            IList<string> strTitle = new List<string>();

            //折分EXCEL标题
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                strTitle.Add(ListHead.Split('#')[i]);
            }
            //定义文件名
            string fileName = "BaseImage_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            //定义物理路径
            String filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            // GemBox ExcelLite workbook with a single sheet. Row 0 holds the titles and data
            // starts at rowBegin.
            ExcelFile excelfile = new ExcelFile();
            ExcelWorksheet worksheet = excelfile.Worksheets.Add("Sheet1");

            int rowBegin = 1;

            /// STEP 3: 获得标题栏
            if (strTitle != null && strTitle.Count > 0)
            {

                for (int i = 0; i < strTitle.Count; i++)
                {
                    // Each title column gets centred alignment, a fixed width and a gray solid
                    // fill with white text.
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;
                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    worksheet.Cells[0, i].Value = strTitle[i];
                    worksheet.Cells[0, i].Style.Font.Size = 10 * 21;
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }

            /// STEP 4: 读取数据
            for (int j = 0; j < models.Count; j++)
            {
                // Record j is written to sheet row j + 1, directly under the title row.
                worksheet.Rows[j + rowBegin].Height = 360;
                worksheet.Rows[j + rowBegin].Style.VerticalAlignment = VerticalAlignmentStyle.Center;



                // Column indexes 0 to 9 are fixed to the ListHead order, so reordering or removing
                // a label needs these indexes changed too. Cells hold raw values: status as its
                // number, updater as user id, logo as its stored path.
                if (ListHead.IndexOf("序号") >= 0)
                    worksheet.Cells[j + rowBegin, 0].Value = models[j].F_Id != null ? models[j].F_Id.ToString() : "";
                if (ListHead.IndexOf("标题") >= 0)
                    worksheet.Cells[j + rowBegin, 1].Value = models[j].F_Name != null ? models[j].F_Name.ToString() : "";
                if (ListHead.IndexOf("封面图") >= 0)
                    worksheet.Cells[j + rowBegin, 2].Value = models[j].F_Logo != null ? models[j].F_Logo.ToString() : "";
                if (ListHead.IndexOf("状态") >= 0)
                    worksheet.Cells[j + rowBegin, 3].Value = models[j].F_MarkStatus != null ? models[j].F_MarkStatus.ToString() : "";
                if (ListHead.IndexOf("浏览次数") >= 0)
                    worksheet.Cells[j + rowBegin, 4].Value = models[j].F_ViewNum != null ? models[j].F_ViewNum.ToString() : "";
                if (ListHead.IndexOf("留言次数") >= 0)
                    worksheet.Cells[j + rowBegin, 5].Value = models[j].F_GuestBookNum != null ? models[j].F_GuestBookNum.ToString() : "";
                if (ListHead.IndexOf("点赞数量") >= 0)
                    worksheet.Cells[j + rowBegin, 6].Value = models[j].F_GoodNum != null ? models[j].F_GoodNum.ToString() : "";
                if (ListHead.IndexOf("差评数量") >= 0)
                    worksheet.Cells[j + rowBegin, 7].Value = models[j].F_BadNum != null ? models[j].F_BadNum.ToString() : "";
                // The date uses the default ToString format, not the yyyy-MM-dd HH:mm:ss used in
                // the HTML list.
                if (ListHead.IndexOf("更新日期") >= 0)
                    worksheet.Cells[j + rowBegin, 8].Value = models[j].F_UpdateDate != null ? models[j].F_UpdateDate.ToString() : "";
                if (ListHead.IndexOf("更新人") >= 0)
                    worksheet.Cells[j + rowBegin, 9].Value = models[j].F_UpdateUserId != null ? models[j].F_UpdateUserId.ToString() : "";
            }

            // The workbook is saved to disk, read back into memory and deleted before the bytes
            // are returned, so nothing is left in the temp folder after a normal export.
            excelfile.SaveXls(filePath);
            byte[] fileData = System.IO.File.ReadAllBytes(filePath);
            System.IO.File.Delete(filePath);
            return File(fileData, "application/ms-excel", fileName);
        }

        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {
            // Viewing needs both the id and the record's Guid in the query string; an id alone is
            // refused with a JSON error.
            if (Request.QueryString["Guid"] == null)
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            T_BaseImage model = new T_BaseImage();
            model = T_BaseImage.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            // With moduleMarkName set, records of other modules cannot be viewed through this
            // controller.
            if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            ViewData.Model = model;
            return View(basePath + "View.cshtml");
        }
        /// <summary>
        /// 编辑页面实体
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // The presence of a non-blank F_Id query value selects edit mode; otherwise the form
            // opens in add mode. Each mode checks its own permission and returns null when it is
            // denied.
            T_BaseImage model = new T_BaseImage();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                    return null;
                model = T_BaseImage.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                    return null;
                // In add mode a non-blank F_TypeId pre-fills the type and the module links from
                // the query string, so a new record starts attached to the caller's context.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                    model.F_BasePageTypeId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_BasePageTypeId"], 0);
                    model.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    model.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"], Guid.Empty);
                    model.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"], "");
                }
                // Both dates are preset to now so the add form shows them filled.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int SelectedId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }

            ViewData.Model = model;
            return View(basePath + "Edit.cshtml");
        }

        /// <summary>
        /// 编辑添加处理
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajm = new AjaxModel();
            // The posted Action field decides the mode; without it nothing is read or saved.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_BaseImage model = new T_BaseImage();
            string actionType = Request.Form["Action"].ToString();
            // Edit loads the stored record first, so fields not set below (add date, add user,
            // Guid) keep their stored values. Add starts from an empty entity.
            if (actionType == "Edit")
            {
                model = T_BaseImage.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }
            // Every listed field must be posted: Int32.Parse, Boolean.Parse and Guid.Parse throw
            // on the empty default, and any failure is caught below and returned as a format error
            // with the exception message. Even Add must post F_Id, for example "0". Text fields
            // are HTML-encoded except F_Imgs, F_Files and F_Info, which keep raw markup that
            // ValidateInput(false) lets through.
            try
            {
                model.F_Id = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_BasePageTypeId = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BasePageTypeId"], ""));
                model.F_SeoTitle =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "").HtmlEncoding();
                model.F_SeoKeyWord =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "").HtmlEncoding();
                model.F_SeoDescription =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "").HtmlEncoding();
                model.F_Name =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "").HtmlEncoding();
                model.F_SubTitle =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "").HtmlEncoding();
                model.F_IsImg = Boolean.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                model.F_Logo =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "").HtmlEncoding();
                model.F_Imgs =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_MarkName =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "").HtmlEncoding();
                model.F_ModuleMarkName =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "").HtmlEncoding();
                model.F_ModuleInfoId = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                model.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                model.F_MarkStatus = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Files =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_Info =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_Tags =  StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "").HtmlEncoding();
                model.F_SortOrder = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_ViewNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));

                // Checked again after the form is read, so a posted F_ModuleMarkName cannot move a
                // record out of this controller's module.
                if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                // Any Action other than "Edit" goes through the add steps: the Add permission
                // check, audit fields from Session["UserId"] and a fresh Guid.
                if (actionType != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加"))
                        return null;
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = Int32.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                        return null;
                    // The posted F_Guid must equal the stored Guid of the record named by F_Id, or
                    // the edit is refused.
                    string Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != Guid)
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString()));
            }
            // A new name already used in the module is rejected before saving; the Edit branch
            // passes its own id so the record does not clash with itself.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_BaseImage.ConfirmModuleName(model.F_Name, moduleMarkName))
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                try
                {
                    model.Save();
                    if (model != null)
                        return Json(ReturnInfo.successForward("添加成功",
    "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseImage_TypeId&F_Id=" + model.F_Id.ToString(),
"Tag_List_Info_" + model.F_Id.ToString()));
                    else
                        return Json(ReturnInfo.field("添加失败"));
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("添加失败" + e.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_BaseImage.ConfirmModuleName(model.F_Name, moduleMarkName, model.F_Id))
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功",
"/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId=BaseImage_TypeId&F_Id=" + model.F_Id.ToString(),
"Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + e.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit": such a request passes the add
            // steps above but saves nothing.
            return View(basePath + "Action_Edit_Add.cshtml");
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            // Answers with a one-element array: "true", "false", or "codeError" when
            // ControllerHelp.checkPermission fails before any id is read.
            List<string> strArry = new List<string>();
            string result = "false";
            if (!ControllerHelp.checkPermission(10001))
            {
                strArry.Add("codeError");
                return Json(strArry, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is removed, so "3,5," becomes "3,5" and Split gives no empty last
            // entry.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                var idsArray = ids.Split(',');
                // Several ids need the DeleteMore permission; a single id passes with either
                // DeleteMore or Delete through checkActionMore.
                if (idsArray.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除"))
                        return null;
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除"))
                        return null;
                }
                // Two-stage delete: a record with status other than -1 is only marked -1; a record
                // already at -1 is physically deleted, so deleting the same id twice removes it.
                // Records from another module are skipped silently. An exception stops the loop
                // with "false", but ids already handled stay changed.
                for (int i = 0; i < idsArray.Length; i++)
                {
                    T_BaseImage model = T_BaseImage.FindByF_Id(int.Parse(idsArray[i]));
                    if (!string.IsNullOrEmpty(moduleMarkName) && model.F_ModuleMarkName != moduleMarkName)
                        continue;
                    if (model.F_MarkStatus != -1)
                    {
                        model.F_MarkStatus = -1;
                        model.Update();//假删除
                    }
                    else
                    {
                        model.Delete();
                    }
                }
                result = "true";
            }
            catch
            {
                result = "false";
            }

            strArry.Add(result);
            return Json(strArry, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 批量操作
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> strArry = new List<string>();
            string result = "false";
            // Ids are normalized by StringHelper.ReFormatIds; if nothing is left, the answer is
            // "true" without any change.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                strArry.Add(result);
                return Json(strArry, JsonRequestBehavior.AllowGet);
            }
            // The argument is read once as an int with a 0 default for the actions that need a
            // number.
            int actionArg_int = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_BaseImage.Change_MarkStatus(ids, actionArg_int);
                    break;
                // A type change is skipped when the argument resolves to 0.
                case "type":
                    if (actionArg_int != 0)
                        T_BaseImage.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    // Unlike "type", this passes the argument on unchanged as a string.
                    T_BaseImage.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":

                    // actionArg holds a comma list of recommendation ids, and every selected
                    // record is recommended under each one. Example: "2,5," calls
                    // T_Recommend.Recommend for 2 and 5, and the empty trailing entry is skipped.
                    string[] rIds = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < rIds.Length; i++)
                    {
                        string rId = rIds[i];
                        if (!string.IsNullOrEmpty(rId))
                            T_Recommend.Recommend(ids, ModuleMarkName.T_BaseImage.ToString(), StringExpand.DefaultIsNullOrEmpty(rId, 0));
                    }
                    break;
            }

            // Reports "true" after any actionName, including one that matched no case.
            result = "true";
            strArry.Add(result);
            return Json(strArry, JsonRequestBehavior.AllowGet);
        }
    }
}
