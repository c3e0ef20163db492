/*
 * Serves the admin pages for product-enterprise authorization records: a list shell, an AJAX data
 * action that either renders the table HTML or exports Excel, view and edit pages, a save action,
 * two-step delete and batch updates. List renders the page, then List_Data turns the user's
 * data-scope permissions and the search fields into a T_CmsProductAuthorizationParams and fetches
 * one page through T_CmsProductAuthorization.GetPager. It then either passes the rows to
 * List_Excel or builds table rows with per-row action links. Edit shows the form and
 * Action_Edit_Add saves it, requiring the record's Guid on edits just as View does. The sign
 * prefix, the two parallel header lists and the baseTypeId set in the constructor are shared by
 * these actions.
 */
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Enums;
using System.IO;
using GemBox.ExcelLite;

namespace MelteLio.Web.Areas.Manage.Views
{
    public class CmsProductAuthorizationController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix for this module's permission entries, such as the AllData and Personal data-scope
        /// entries matched in List_Data, and the start of the exported file name.
        /// </summary>
        public const String sign = "CmsProductAuthorization_";

        #region 配置
        // 配置
        public String ListHead = "序号#企业名称#企业LOGO#企业联系人#联系电话#联系QQ#状态#排序#更新日期#更新人"; // 导出及公共式头部
        /// <summary>
        /// Field names parallel to ListHead, position for position (ten each).
        /// PageUtils.TableHeader receives both lists, so they must keep the same count and order.
        /// ListHead's order also fixes the Excel layout, where List_Excel writes each field to a
        /// hard-coded column index, so reordering labels means changing those indexes too.
        /// </summary>
        public String ListHeadEn = "F_Id#F_Name#F_Logo#F_UserName#F_Phone#F_QQ#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId"; // 导出及公共式头部
        #endregion

        #region 基础方法
        public CmsProductAuthorizationController()
        {
            // Fixed type id for this module; List passes it to the view as TypeId, and each row's
            // edit link carries it as AllTypeId.
            this.baseTypeId = 11915;
        }
        /// <summary>
        /// 内容管理页面
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsProductAuthorization_List")]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("CmsProductAuthorization", "[" + "产品企业授权" + "]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());

            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        /// <summary>
        /// 内容管理页面数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsProductAuthorization_List")]
        public ActionResult List_Data(String strWhere, String strOrder, int pageSize, int currentPage, String TypeId, String strName, String strCommonId, String strMarkStatus, String strSearchType, String strSearchDateType, String strDateBegin, String strDateEnd, String isData, String isAll, String strCmsProductId)
        {
            // Both flags default to "true", so a plain call renders the HTML table for one page;
            // isData "false" requests an Excel file instead, and isAll then chooses between all
            // rows and the current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            #region 权限判断
            T_CmsProductAuthorizationParams _params = new T_CmsProductAuthorizationParams();
            // Comma-separated data-scope entries for this user under id 505; an empty list means
            // the query is restricted with F_NoneData.
            string strViewActions = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 505);
            if (strViewActions.ToLower().Trim() != "")
            {
                int iDataCount = 0;
                Boolean isFlag = false;

                // AllData overrides Personal in either order: if Personal comes first it sets the
                // personal flags, and a later AllData turns F_PersonalData off again; if AllData
                // comes first, isFlag makes Personal a no-op. Entries are compared
                // case-sensitively and untrimmed, unlike the emptiness test above.
                foreach (string strViewData in strViewActions.Split(','))
                {
                    switch (strViewData)
                    {
                        case sign + "AllData":
                            iDataCount++;
                            _params.F_AllData = true;
                            _params.F_PersonalData = false;
                            isFlag = true;
                            break;
                        case sign + "Personal":
                            if (!isFlag)
                            {
                                iDataCount++;
                                _params.F_PersonalData = true;
                                _params.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }

                }
                // A non-empty list with no recognised entry, for example only unrelated actions,
                // restricts the query the same way as an empty list.
                if (iDataCount == 0)
                {
                    _params.F_NoneData = true;
                }
            }
            else
            {
                _params.F_NoneData = true;
            }
            #endregion
            // int.Parse throws on a missing or non-numeric TypeId, and nothing in this action
            // catches it.
            _params.F_TypeId = int.Parse(TypeId);
            _params.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            _params.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            _params.F_CmsProductId = StringExpand.DefaultIsNullOrEmpty(strCmsProductId, 0);

            // strName comes from one shared search box, and the search type decides which filter
            // it fills; with "id" it goes through the int overload with default 0, and an unknown
            // type leaves every name filter unset.
            switch (_params.F_SearchType.Trim().ToLower())
            {
                case "name":
                    _params.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    _params.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    _params.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    _params.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }
            // Dates are read only for the addtime and updatedate search types; DateTime.Parse
            // throws on text it cannot read.
            switch (_params.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        _params.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        _params.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (_params.F_DateBegin != null)
            {
                if (_params.F_DateEnd != null)
                {
                    // Days is the whole-day part of the span, so the end must be at least 24 hours
                    // after the start: begin 00:00 and end 23:00 on the same day gives Days 0 and
                    // is rejected, while an end 36 hours later gives Days 1 and passes. A single
                    // bound skips this check.
                    if ((Convert.ToDateTime(_params.F_DateEnd) - Convert.ToDateTime(_params.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            // A missing or non-numeric status does not fail the request; it becomes -100 and is
            // passed on to the pager.
            try
            {
                _params.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                _params.F_MarkStatus = -100;
            }
            // Exporting all rows is done by asking for a single page of Int32.MaxValue rows.
            if (isData == "false" && isAll == "true")
            {
                pageSize = Int32.MaxValue;
            }
            // Any caller-supplied where clause is discarded, so filtering goes only through
            // _params; the sort order passes through SafeOrder before reaching the pager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsProductAuthorizationPager _pager = T_CmsProductAuthorization.GetPager(_params, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsProductAuthorization> models = _pager.Data;
            // Export path: the export permission is checked after the query has run, and a failed
            // check returns null instead of a file.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsProductAuthorization_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsProductAuthorization_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(models);
            }

            #region 导出数据处理
            String strTableRows = "";
            // When true, the checkbox column is left out of the rows, and TableHeader receives the
            // same flag.
            bool blackCheckType = false;

            string strActions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The lowercased action list is searched for comma-bracketed names, so an entry only
            // counts with a comma before and after it; the checkbox column stays if either the
            // List or the DeleteMore action is found.
            if (strActions.IndexOf((",CmsProductAuthorization_List" + ",").ToLower()) < 0 && strActions.IndexOf((",CmsProductAuthorization_DeleteMore" + ",").ToLower()) < 0)
            {
                blackCheckType = true;
            }

            String clickTrType = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), blackCheckType);
            strTableRows += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + clickTrType + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                strTableRows += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The checkbox value is the numeric id; the name goes into the alt attribute
                // HTML-encoded.
                if (!blackCheckType)
                    strTableRows += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                // Each cell is emitted only if its label is in ListHead, so dropping a label there
                // removes both its header and its cells, provided ListHeadEn drops the matching
                // field.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    strTableRows += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("企业名称") >= 0)
                {
                    strTableRows += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold");
                }
                if (ListHead.IndexOf("企业LOGO") >= 0)
                {
                    // The logo cell is an image built by GetListImage at 50 by 50.
                    strTableRows += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("企业联系人") >= 0)
                {
                    strTableRows += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_UserName, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("联系电话") >= 0)
                {
                    strTableRows += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Phone, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("联系QQ") >= 0)
                {
                    strTableRows += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_QQ, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is shown through _MarkStatusInfo, while the Excel export writes the
                    // raw number.
                    strTableRows += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus));
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    strTableRows += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    if (models[i].F_UpdateDate != null)
                        strTableRows += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updater is a related user record and may be null, giving an empty cell;
                    // the Excel export writes F_UpdateUserId instead.
                    strTableRows += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")));
                }

                String strDeleteLink = "";
                String strEditLink = "";
                String strViewLink = "";
                // Link permissions are checked per row against the lowercased action list, with
                // the same comma-bracketed matching as the checkbox test.
                string strUserActions = GetUserAcitonString().ToLower();
                if (strUserActions.IndexOf((",CmsProductAuthorization_Edit" + ",").ToLower()) >= 0)
                {
                    // The {n} placeholders are filled by the second String.Format below;
                    // {2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                    strEditLink = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsProductAuthorization/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsProductAuthorization_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}" + "{3}msg:'gogo'{4}" + @"{2}>
<span>编辑</span>
</a>";
                }
                if (strUserActions.IndexOf((",CmsProductAuthorization_View" + ",").ToLower()) >= 0)
                {
                    strViewLink = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsProductAuthorization/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsProductAuthorization_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (strUserActions.IndexOf((",CmsProductAuthorization_Delete" + ",").ToLower()) >= 0)
                {
                    strDeleteLink = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // First pass only joins the delete, edit and view links into one template; their
                // own placeholders survive because the link strings are arguments here, not part
                // of this format string.
                String strOperate = String.Format(@"
{0}
{1}
{2}
", strDeleteLink, strEditLink, strViewLink);
                // Second pass fills the placeholders: {0} id, {1} type id, {2} a double quote, {3}
                // and {4} literal braces, {5} encoded name, {6} Guid, {7} baseTypeId. The braces
                // come in as arguments because a bare brace in the template would break
                // String.Format. For id 42 the delete link calls Item_DelItem('42') and the view
                // link points to /Manage/CmsProductAuthorization/View/42/?Guid= plus the record's
                // Guid.
                strOperate = String.Format(strOperate, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                strTableRows += WebAction.GetTableTdInfo(strOperate, "", "", "", 160);
                strTableRows += "</tr>";
            }
            strTableRows += "</tbody></table>";
            // Pager markup follows the table, built from the page size and the pager's row count,
            // current page and timing.
            strTableRows += PageUtils.TablePager(pageSize, _pager.rowCount, _pager.currentPage, _pager.timeUse);

            // The response is a JSON array holding a single string: the table and pager markup.
            List<String> list = new List<string>();
            list.Add(strTableRows);
            return Json(list, JsonRequestBehavior.AllowGet);
            #endregion
        }

        /// <summary>
        /// 各模块自己的实现
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CmsProductAuthorization> models)
        {
            // Header labels are taken straight from ListHead, so the sheet has one column per
            // label.
            IList<string> excelhead = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                excelhead.Add(ListHead.Split('#')[i]);
            }
            // The download name uses the sign prefix and the current time, while the file on disk
            // gets a random Guid name in the temp folder.
            String resultFileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            String resultFullFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            int headCount = excelhead.Count;
            int dataCount = models.Count;
            // Row offset: sheet row 0 holds the header, so model n goes to sheet row n + 1.
            int i1 = 1;
            if (excelhead != null && excelhead.Count > 0)
            {
                for (int col = 0; col < excelhead.Count; col++)
                {
                    ws.Columns[col].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[col].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, col].Value = excelhead[col];
                    ws.Cells[0, col].Style.Font.Size = 210;
                    ws.Cells[0, col].Style.Font.Color = System.Drawing.Color.White;
                    ws.Cells[0, col].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            // Column indexes below are fixed from 0 to 9 and must match ListHead's order; the
            // label checks only decide whether a cell is written.
            for (int row = 0; row < models.Count; row++)
            {
                ws.Rows[row + i1].Height = 360;
                ws.Rows[row + i1].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[row + i1, 0].Value = models[row].F_Id == null ? "" : models[row].F_Id.ToString();
                }
                if (ListHead.IndexOf("企业名称") >= 0)
                {
                    ws.Cells[row + i1, 1].Value = models[row].F_Name == null ? "" : models[row].F_Name.ToString();
                }
                if (ListHead.IndexOf("企业LOGO") >= 0)
                {
                    ws.Cells[row + i1, 2].Value = models[row].F_Logo == null ? "" : models[row].F_Logo.ToString();
                }
                if (ListHead.IndexOf("企业联系人") >= 0)
                {
                    ws.Cells[row + i1, 3].Value = models[row].F_UserName == null ? "" : models[row].F_UserName.ToString();
                }
                if (ListHead.IndexOf("联系电话") >= 0)
                {
                    ws.Cells[row + i1, 4].Value = models[row].F_Phone == null ? "" : models[row].F_Phone.ToString();
                }
                if (ListHead.IndexOf("联系QQ") >= 0)
                {
                    ws.Cells[row + i1, 5].Value = models[row].F_QQ == null ? "" : models[row].F_QQ.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[row + i1, 6].Value = models[row].F_MarkStatus == null ? "" : models[row].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[row + i1, 7].Value = models[row].F_SortOrder == null ? "" : models[row].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[row + i1, 8].Value = models[row].F_UpdateDate == null ? "" : models[row].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ws.Cells[row + i1, 9].Value = models[row].F_UpdateUserId == null ? "" : models[row].F_UpdateUserId.ToString();
                }
            }
            // The workbook is saved to the temp file, read back into memory and deleted before the
            // bytes are returned as the download.
            ef.SaveXls(resultFullFileName);
            byte[] fileData = System.IO.File.ReadAllBytes(resultFullFileName);
            System.IO.File.Delete(resultFullFileName);
            return File(fileData, "application/ms-excel", resultFileName);
        }

        /// <summary>
        /// 查看内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsProductAuthorization_View")]
        public ActionResult View(int id)
        {
            // The Guid query value works as a second key, so the id alone does not open a record;
            // a missing or mismatched Guid returns a JSON failure instead of the page.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsProductAuthorization cms = new T_CmsProductAuthorization();
            cms = T_CmsProductAuthorization.FindByF_Id(id);
            // The comparison is on exact strings, and Guid.ToString() gives lowercase hyphenated
            // text, so an uppercase or hyphen-free Guid in the query is rejected.
            if (cms.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = cms;
            return View();
        }

        /// <summary>
        /// 编辑添加页面
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A non-empty F_Id query value means edit, otherwise add; each path has its own
            // permission check, and a failed one returns null.
            T_CmsProductAuthorization model = new T_CmsProductAuthorization();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            //编辑
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsProductAuthorization_Edit", "编辑"))
                {
                    return null;
                }
                // int.Parse throws on a non-numeric F_Id.
                model = T_CmsProductAuthorization.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            //添加
            else
            {
                if (!checkAction("CmsProductAuthorization_Add", "添加"))
                {
                    return null;
                }
                // When adding under a type, F_CmsProductId must accompany F_TypeId: it is parsed
                // without a guard, and a missing value throws.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.F_CmsProductId = int.Parse(Request.QueryString["F_CmsProductId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }

                // A new record's form is prefilled with the current time for both dates.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try { int.Parse(Request.QueryString["TypeId"].ToString()); }
            catch
            { }

            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 添加编辑
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            var ajaxModel = new AjaxModel();

            // Action picks the path: "Edit" starts from the stored record, any other value starts
            // from a new model and takes the add branch for audit fields, but only "Add" is saved
            // below; other values end at View().
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsProductAuthorization model = new T_CmsProductAuthorization();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsProductAuthorization.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Every field is overwritten from the form, including F_Id. An empty numeric field
            // becomes "" and int.Parse throws, which the catch turns into a format-error reply
            // with the exception text, so an empty F_SortOrder, for example, fails the whole save.
            try
            {
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_CmsProductId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsProductId"], ""));
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_UserName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_UserName"], "");
                model.F_Phone = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Phone"], "");
                model.F_QQ = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_QQ"], "");
                model.F_WeiXin = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_WeiXin"], "");
                model.F_Email = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Email"], "");
                model.F_Address = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Address"], "");
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                // Permission is checked after the fields are read but before anything is saved.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsProductAuthorization_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    // Session UserId must be present and numeric; otherwise the exception lands in
                    // the format-error catch.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // This Guid is the value that View and later edits require.
                    model.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsProductAuthorization_Edit", "编辑"))
                    {
                        return null;
                    }
                    // The posted Guid must equal the stored one, so an edit form can only save
                    // back to the record it was loaded for.
                    String strTagType = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != strTagType)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }

                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (System.Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            #region 保存数据前校验
            // Name uniqueness is checked with ConfirmName before saving; the edit call also passes
            // the record's id.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (T_CmsProductAuthorization.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_CmsProductAuthorization.Save(model);
                    if (model != null)
                    {
                        // The success reply forwards to the edit page, with the URL built from
                        // model.F_Id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsProductAuthorization/Edit?Action=Edit&F_TypeId=CmsProductAuthorization_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                        return Json(ReturnInfo.field("添加失败"));
                }
                catch (System.Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_CmsProductAuthorization.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_CmsProductAuthorization.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsProductAuthorization/Edit?Action=Edit&F_TypeId=CmsProductAuthorization_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (System.Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            #endregion

            else
            {
                return View();
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(String ids)
        {
            // The reply is a JSON array with one string: "codeError" when the first permission
            // gate fails, otherwise "true" or "false".
            List<String> reInfos = new List<String>();
            String retInfo = "false";
            // A general permission gate by code 10001 runs before this module's own action checks.
            if (!ControllerHelp.checkPermission(10001))
            {
                reInfos.Add("codeError");
                return Json(reInfos, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma is trimmed first, so "3,5," becomes "3,5" and counts as two ids. An
            // empty string splits to one blank id, which fails int.Parse and gives "false".
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                String[] idList = ids.Split(',');
                // Several ids need the DeleteMore action; a single id passes with either
                // DeleteMore or Delete, given to checkActionMore as a comma-joined list.
                if (idList.Length > 1)
                {
                    if (!checkAction("CmsProductAuthorization_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsProductAuthorization_DeleteMore,CmsProductAuthorization_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                // Deletion is two-step: a record whose status is not -1 is only set to -1 and
                // updated, and a record already at -1 is deleted. Ids are handled in order without
                // rollback, so if a later id fails, earlier ones keep their changes and the reply
                // is "false".
                for (int i = 0; i < idList.Length; i++)
                {
                    T_CmsProductAuthorization model = T_CmsProductAuthorization.FindByF_Id(int.Parse(idList[i]));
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
                retInfo = "true";
            }
            catch
            {
                retInfo = "false";
            }
            reInfos.Add(retInfo);
            return Json(reInfos, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 批量操作
        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsProductAuthorization_BatchAction")]
        public ActionResult BatchAction(String ids, String actionName, String actionArg)
        {
            // The reply is a JSON array with one string, "true" on every path that returns
            // normally.
            List<String> reInfos = new List<String>();
            String retInfo = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Ids are normalised by ReFormatIds first; an empty result is reported as success with
            // nothing changed.
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                retInfo = "true";
                reInfos.Add(retInfo);
                return Json(reInfos, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an int with default 0; the "types" and "recommend" branches
            // read it again as text.
            int arg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus":
                    T_CmsProductAuthorization.Change_MarkStatus(ids, arg);
                    break;
                // A type of 0 is skipped and leaves the records unchanged.
                case "type":
                    if (arg == 0)
                    {
                        break;
                    }
                    T_CmsProductAuthorization.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_CmsProductAuthorization.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg is a comma list of target ids, and each non-empty one gets its own
                    // Recommend call with all selected ids; "3,,7" gives two calls, for 3 and 7.
                    String[] actionArgs = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < actionArgs.Length; i++)
                    {
                        String strRelId = actionArgs[i];
                        if (!string.IsNullOrEmpty(strRelId))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsProductAuthorization.ToString(), StringExpand.DefaultIsNullOrEmpty(strRelId, 0));
                        }
                    }
                    break;
            }
            // Any actionName, including an unknown one, ends with "true"; exceptions thrown by the
            // calls above are not caught here.
            retInfo = "true";
            reInfos.Add(retInfo);
            return Json(reInfos, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
