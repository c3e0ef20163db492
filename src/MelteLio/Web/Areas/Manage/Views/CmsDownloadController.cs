/*
 * Serves the admin screens for download entries: listing, searching, exporting, viewing, adding,
 * editing, deleting and bulk changes. List renders the page shell. List_Data turns the user's
 * permission actions and search parameters into a T_CmsDownloadParams filter, fetches one page
 * through T_CmsDownload.GetPager, and either returns an HTML table wrapped in JSON or passes the
 * rows to List_Excel, which writes an .xls file under /upload/ and returns it. Edit prepares the
 * form and Action_Edit_Add saves it, checking the Guid and name uniqueness first. Delete works in
 * two stages through F_MarkStatus, and BatchAction applies status, type and recommend changes to
 * many ids at once. ListHead and ListHeadEn drive both the grid and the export, so their column
 * order has to stay in step with the code that fills each column.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common.Enums;
using XCode;

using MelteLio.Entities;
using MelteLio.Common;

using GemBox.ExcelLite;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// The class-level attribute passes empty arguments. Each action names its own permission,
    /// either through its own AdminAuthorize attribute or through checkAction or checkActionMore
    /// calls in its body.
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class CmsDownloadController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix for export file names, so a file is named CmsDownload_ plus a yyyyMMddhhmmss
        /// stamp plus .xls.
        /// </summary>
        public const string sign = "CmsDownload_";
        /// <summary>
        /// '#'-separated column captions, 12 in all. The grid and the Excel export each test a
        /// caption with IndexOf before writing that column. The Excel data cells use fixed column
        /// indexes 0 to 11, so captions must stay in this order.
        /// </summary>
        public string ListHead = "Id#分类#标题#封面图#排序#状态#浏览#留言#点赞#差评#更新人#更新日期";
        /// <summary>
        /// Field names paired by position with the captions in ListHead for PageUtils.TableHeader,
        /// so both lists need the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_TypeId#F_Name#F_Logo#F_SortOrder#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateUserId#F_UpdateDate";
        public CmsDownloadController()
        {
            // baseTypeId is handed to the List view as TypeId and written into each row's edit
            // link as AllTypeId.
            baseTypeId = 10181;
        }

        #region 列表与查看
        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsDownload_List", "")]
        public ActionResult List()
        {
            // Action buttons for this module; the user's function action string goes to the view
            // as permit.
            ViewData["actions"] = GetActions("CmsDownload", "[信息下载]");
            ViewData["permit"] = Entities.T_User.GetFunctionActionStringByUserId(GetUserId());

            // Choices for the search-field dropdown and the date-field dropdown; the two calls
            // pass different boolean flags.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CmsDownload_List", "")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,
            string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // With "true" as the fallback for both flags, a request that omits them gets the HTML
            // grid for the current page.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_CmsDownloadParams _where = new T_CmsDownloadParams();
            // Comma-separated view actions held by the current user. These decide how much data
            // the filter lets through.
            string userAction = Entities.T_User.GetFunctionViewActionStringByUserId(GetUserId(), 407);
            if (userAction.ToLower().Trim() != "")
            {
                int iMax = 0;
                bool isAllData = false;
                // Each recognised action raises iMax. AllData wins in either order. If Personal
                // comes first, AllData later clears F_PersonalData. If AllData comes first,
                // isAllData makes the later Personal case skip. For example,
                // "CmsDownload_Personal,CmsDownload_AllData" ends with F_AllData true and
                // F_PersonalData false.
                foreach (string mAction in userAction.Split(new char[] { ',' }))
                {
                    switch (mAction)
                    {
                        case "CmsDownload_AllData":
                            iMax++;
                            _where.F_AllData = true;
                            _where.F_PersonalData = false;
                            isAllData = true;
                            break;
                        case "CmsDownload_Personal":
                            if (isAllData == false)
                            {
                                iMax++;
                                _where.F_PersonalData = true;
                                _where.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // Actions exist but none of them is AllData or Personal, so the query is told to
                // return nothing.
                if (iMax == 0)
                {
                    _where.F_NoneData = true;
                }
            }
            else
            {
                // A user with no view actions at all also gets the NoneData filter.
                _where.F_NoneData = true;
            }
            // TypeId is parsed with no guard, so a missing or non-numeric value throws here.
            _where.F_TypeId = int.Parse(TypeId);
            _where.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            _where.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            // strSearchType decides which single field the text in strName filters on. An unknown
            // or empty type leaves every name filter unset.
            switch (_where.F_SearchType.Trim().ToLower())
            {
                case "name":
                    _where.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    _where.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // The id search uses the int overload with 0 as its fallback, unlike the
                    // string searches.
                    _where.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    _where.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }
            // Dates are read only for the addtime and updatedate search types. DateTime.Parse
            // throws on text it cannot read.
            switch (_where.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        _where.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        _where.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (_where.F_DateBegin != null && _where.F_DateEnd != null)
            {
                // TimeSpan.Days truncates, so the end must be at least one whole day after the
                // begin. An end 23 hours after the begin gives Days 0 and is rejected, the same as
                // equal dates.
                if ((Convert.ToDateTime(_where.F_DateEnd) - Convert.ToDateTime(_where.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }
            try
            {
                // A missing or non-numeric status falls back to -100 instead of failing the
                // request.
                _where.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                _where.F_MarkStatus = -100;
            }
            // Exporting all rows sets the page size to int.MaxValue, so the single page returned
            // holds every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // strWhere from the request is discarded, so filtering goes only through _where.
            // strOrder passes through SafeOrder before it reaches the query.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsDownloadPager retPager = T_CmsDownload.GetPager(_where, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsDownload> retModels = retPager.Data;
            // Export permission is checked after the query has run. If the check fails, the action
            // returns null instead of a file.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsDownload_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsDownload_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(retModels);
            }
            else
            {
                string strGrid = "";
                bool isHiddenCheckBox = false;
                // The action string is searched for ",name,", so matches rely on the list being
                // wrapped in commas. The checkbox column is hidden only when the user has neither
                // CmsDownload_List nor CmsDownload_DeleteMore.
                string tempAction = Entities.T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
                if (tempAction.IndexOf(",CmsDownload_List,".ToLower()) < 0
                    && tempAction.IndexOf(",CmsDownload_DeleteMore,".ToLower()) < 0)
                {
                    isHiddenCheckBox = true;
                }
                // The header follows the same isHiddenCheckBox flag as the rows, so header cells
                // and body cells stay aligned.
                string tableHead = PageUtils.TableHeader(ListHead.Split(new char[] { '#' }), ListHeadEn.Split(new char[] { '#' }), isHiddenCheckBox);
                strGrid = strGrid + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHead + "<tbody>";
                for (int i = 0; i < retModels.Count; i++)
                {
                    strGrid += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                    if (!isHiddenCheckBox)
                    {
                        // The $F_Id and $F_Name placeholders are replaced textually, and the name
                        // is HTML-encoded because it goes into an attribute.
                        strGrid += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", retModels[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(retModels[i].F_Name.ToString()));
                    }
                    // Each column below is written only if its caption is still present in
                    // ListHead. GetTableTdInfo takes the content, three style strings and a width,
                    // where -1 is passed for the columns that get no fixed width.
                    if (ListHead.IndexOf("Id") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo((retModels[i].F_Id.DefaultIsNullOrEmpty(""))
                         , "", "", "", 80);
                    }
                    if (ListHead.IndexOf("分类") >= 0)
                    {
                        // When a row has no related type, an empty cell is still written so later
                        // columns do not shift left.
                        if (retModels[i].T_Type == null)
                        {
                            strGrid += WebAction.GetTableTdInfo(("")
                         , "", "", "", 80);

                        }
                        else
                        {
                            strGrid += WebAction.GetTableTdInfo((retModels[i].T_Type.F_Name.DefaultIsNullOrEmpty(""))
                         , "", "", "", 80);
                        }
                    }
                    if (ListHead.IndexOf("标题") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(retModels[i].F_Name.DefaultIsNullOrEmpty(""))
                         , "left", "", "bold", -1);
                    }
                    if (ListHead.IndexOf("封面图") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", retModels[i].F_Logo, 50, 50)
                         , "", "", "", 80);
                    }
                    if (ListHead.IndexOf("排序") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo((retModels[i].F_SortOrder.DefaultIsNullOrEmpty(""))
                         , "", "", "", 80);
                    }
                    if (ListHead.IndexOf("状态") >= 0)
                    {
                        // The status cell shows the text from _MarkStatusInfo rather than the raw
                        // F_MarkStatus number.
                        strGrid += WebAction.GetTableTdInfo((DataDroupInfo._MarkStatusInfo(retModels[i].F_MarkStatus))
                         , "", "", "", -1);
                    }
                    if (ListHead.IndexOf("浏览") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo((retModels[i].F_ViewNum.DefaultIsNullOrEmpty(""))
                         , "", "", "", 80);
                    }
                    if (ListHead.IndexOf("留言") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo((retModels[i].F_GuestBookNum.DefaultIsNullOrEmpty(""))
                         , "", "", "", 80);
                    }
                    if (ListHead.IndexOf("点赞") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo((retModels[i].F_GoodNum.DefaultIsNullOrEmpty(""))
                         , "", "", "", 80);
                    }
                    if (ListHead.IndexOf("差评") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo((retModels[i].F_BadNum.DefaultIsNullOrEmpty(""))
                         , "", "", "", 80);
                    }
                    if (ListHead.IndexOf("更新人") >= 0)
                    {
                        // The updater column shows the related user's name and stays empty when
                        // the relation is null.
                        strGrid += WebAction.GetTableTdInfo(retModels[i].T_UpdateUser == null ? ""
                            : (retModels[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty(""))
                         , "", "", "", -1);
                    }
                    if (ListHead.IndexOf("更新日期") >= 0)
                    {
                        strGrid += WebAction.GetTableTdInfo(retModels[i].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss")
                         , "", "", "", 160);
                    }
                    string btnDel = "";
                    string btnEdit = "";
                    string btnView = "";
                    // The action string is read again for every row to decide which of the three
                    // buttons to show.
                    string strActionLocal = GetUserAcitonString().ToLower();
                    if (strActionLocal.IndexOf(",CmsDownload_Edit,".ToLower()) >= 0)
                    {
                        // The button templates are composite-format strings. {0} is the id, {1}
                        // the type id, {2} a double quote, {3} and {4} the braces, {5} the encoded
                        // name, {6} the Guid and {7} baseTypeId. Literal braces cannot appear in a
                        // format string, so the param attribute gets them through {3} and {4},
                        // producing param="{msg:'gogo'}".
                        btnEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsDownload/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsDownload_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                    }
                    if (strActionLocal.IndexOf(",CmsDownload_View,".ToLower()) >= 0)
                    {
                        btnView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsDownload/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsDownload_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                    }
                    if (strActionLocal.IndexOf(",CmsDownload_Delete,".ToLower()) >= 0)
                    {
                        btnDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                    }
                    // The first Format only joins the three templates, or empty strings where
                    // permission is missing. Their placeholders survive because they are
                    // arguments, not the format text.
                    string mResultTemp = string.Format(@"
{0}
{1}
{2}
", btnDel, btnEdit, btnView);
                    // The second Format treats the joined templates as the format string and fills
                    // every placeholder for this row.
                    mResultTemp = string.Format(mResultTemp
                        , retModels[i].F_Id.ToString(), retModels[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(retModels[i].F_Name), retModels[i].F_Guid.ToString(), baseTypeId.ToString());
                    strGrid += WebAction.GetTableTdInfo(mResultTemp
                         , "", "", "", 160);
                    strGrid += "</tr>";
                }
                strGrid += "</tbody></table>";

                // Pager markup follows the table. The whole grid is returned as the only element
                // of a JSON string list.
                strGrid += PageUtils.TablePager(pageSize, retPager.rowCount, retPager.currentPage, retPager.timeUse);
                List<string> list = new List<string>();
                list.Add(strGrid);
                return Json(list, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Builds the worksheet with the captions in row 0 and the models from row 1 onward, saves
        /// it under /upload/, and returns it as a download. This method carries no attribute of its
        /// own and is reached from List_Data after the export permission checks.
        /// </summary>
        public FileResult List_Excel(List<T_CmsDownload> models)
        {
            IList<string> List_Head = new List<string>();
            // The captions are split from ListHead for each index, giving one header cell per
            // caption in order.
            for (int i = 0; i < ListHead.Split(new string[] { "#" }).Length; i++)
            {
                List_Head.Add(ListHead.Split(new string[] { "#" })[i]);
            }

            // The name carries a timestamp to the second, so exports made in different seconds get
            // different files.
            string ExportFileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string ExportPath = Server.MapPath("/upload/") + ExportFileName;

            ExcelFile mExcel = new ExcelFile();
            ExcelWorksheet mSheet = mExcel.Worksheets.Add("Sheet1");
            // Data rows are offset by this count so that row 0 holds the captions.
            int head_add_row = 1;//头部新增行数
            if (List_Head != null && List_Head.Count > 0)
            {
                for (int i = 0; i < List_Head.Count; i++)
                {
                    // Column alignment and width are set inside the caption loop, so only columns
                    // that have a caption are styled.
                    mSheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    mSheet.Columns[i].Width = 6000;

                    mSheet.Rows[0].Height = 360;
                    mSheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                    mSheet.Cells[0, i].Value = List_Head[i];
                    mSheet.Cells[0, i].Style.Font.Size = 14 * 15;
                    mSheet.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    mSheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid
                        , System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }

            for (int i = 0; i < models.Count; i++)
            {
                // Row styling uses i + 1 while values use i + head_add_row; both land on the same
                // row only while head_add_row is 1.
                mSheet.Rows[i + 1].Height = 360;
                mSheet.Rows[i + 1].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("Id") >= 0)
                {
                    // Fixed column indexes 0 to 11 mirror the caption order in ListHead. Cells
                    // hold the ToString text of each field, and the updater column holds the id
                    // rather than the name.
                    mSheet.Cells[i + head_add_row, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("分类") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 1].Value = models[i].T_Type == null ? "" : models[i].T_Type.F_Name.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 3].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 4].Value = models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 5].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("浏览") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 6].Value = models[i].F_ViewNum == null ? "" : models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 7].Value = models[i].F_GuestBookNum == null ? "" : models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 8].Value = models[i].F_GoodNum == null ? "" : models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 9].Value = models[i].F_BadNum == null ? "" : models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 10].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    mSheet.Cells[i + head_add_row, 11].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                }
            }
            // The file is written to disk first; File then streams it from the same mapped path
            // under the original name.
            mExcel.SaveXls(ExportPath);
            string FilePathName = Server.MapPath("/upload/" + ExportFileName);//完整的文件名
            return File(FilePathName, "application/ms-excel", ExportFileName);
        }

        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsDownload_View", "")]
        public ActionResult View(int id)
        {
            // The Guid query value must be present and must equal the entity's F_Guid, so knowing
            // the numeric id alone does not open an entry. A mismatch returns a JSON error instead
            // of the view.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsDownload _entity = new T_CmsDownload();
            _entity = T_CmsDownload.FindByF_Id(id);
            if (_entity.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = _entity;
            return View();
        }
        #endregion

        #region 增加与编辑
        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A blank entity serves the add form. When F_Id is present it is replaced by the
            // stored entity after the Edit permission check.
            T_CmsDownload _entity = new T_CmsDownload();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                // checkAction returning false ends the request with a null result.
                if (!checkAction("CmsDownload_Edit", "编辑")) return null;
                _entity = T_CmsDownload.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsDownload_Add", "添加")) return null;
                // On add, an optional F_TypeId preselects the type, and both dates are set to now
                // so the form has values to show.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    _entity.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    _entity.T_Type = T_Type.FindByF_Id(_entity.F_TypeId);
                }
                _entity.F_AddDate = DateTime.Now;
                _entity.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            ViewData.Model = _entity;
            return View();
        }

        /// <summary>
        /// 编辑表单提交
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel mode = new AjaxModel();

            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsDownload _entity = new T_CmsDownload();
            // For Edit, the stored entity is loaded first, so fields not assigned below keep their
            // saved values. For Add, the blank entity is filled from the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                _entity = T_CmsDownload.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Every numeric field goes through int.Parse with an empty-string fallback, so any
            // missing or blank number, F_Id on add included, throws. The catch then reports the
            // format error together with the exception message.
            try
            {
                _entity.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                _entity.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                _entity.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                _entity.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                _entity.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                _entity.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                _entity.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                _entity.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                _entity.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                _entity.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                _entity.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                _entity.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                _entity.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                _entity.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                _entity.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                _entity.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                _entity.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                _entity.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                _entity.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));

                // The permission check runs after the fields are copied, but before anything is
                // saved.
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    if (!checkAction("CmsDownload_Edit", "编辑")) return null;

                    // F_Guid is never copied from the form. The posted value only has to match the
                    // stored one, which ties an edit to the record it was opened from.
                    string oldGuid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (_entity.F_Guid.ToString() != oldGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    _entity.F_UpdateDate = DateTime.Now;
                    // The updater id comes from Session["UserId"]. An empty session makes ToString
                    // or int.Parse throw, which leads to the same format-error reply.
                    _entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
                else
                {
                    if (!checkAction("CmsDownload_Add", "添加")) return null;
                    _entity.F_AddDate = DateTime.Now;
                    _entity.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _entity.F_UpdateDate = DateTime.Now;
                    _entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A new Guid is issued only on add. View and Edit later require this value.
                    _entity.F_Guid = Guid.NewGuid();
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                // ConfirmName returning true means the name is already taken, and the add is
                // refused before Save.
                if (T_CmsDownload.ConfirmName(_entity.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    _entity.Save();
                    if (_entity != null)
                    {
                        // On success the client is forwarded to the edit form of the new id, using
                        // a dialog key built from that id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsDownload/Edit?Action=Edit&F_TypeId=CmsDownload_TypeId&F_Id=" + _entity.F_Id.ToString(),
                            "Tag_List_Info_" + _entity.F_Id.ToString()));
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
                // For an edit, ConfirmName also receives the entity's own id.
                if (T_CmsDownload.ConfirmName(_entity.F_Name, _entity.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    _entity.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsDownload/Edit?Action=Edit&F_TypeId=CmsDownload_TypeId&F_Id=" + _entity.F_Id.ToString(),
                        "Tag_List_Info_" + _entity.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // An Action value other than Add or Edit falls through to rendering the view.
                return View();
            }
        }
        #endregion

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string flag = "false";
            // The numeric permission check runs before any id handling. Failure returns
            // ["codeError"] rather than ["false"].
            if (!ControllerHelp.checkPermission(10001))
            {
                list.Add("codeError");
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed, so "3,5," becomes "3,5" and Split yields no empty
            // entry.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] iids = ids.Split(new char[] { ',' });
                // Deleting several ids requires CmsDownload_DeleteMore. A single id is accepted
                // with either of the two actions listed in checkActionMore.
                if (iids.Length > 1)
                {
                    if (!checkAction("CmsDownload_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsDownload_DeleteMore,CmsDownload_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < iids.Length; i++)
                {
                    T_CmsDownload _entity = T_CmsDownload.FindByF_Id(int.Parse(iids[i]));
                    // Deletion takes two passes. An entry not yet at status -1 is only set to -1
                    // and updated. An entry already at -1 is removed, so calling Delete twice on
                    // id 3 first hides it and then deletes it.
                    if (_entity.F_MarkStatus != -1)//软删除
                    {
                        _entity.F_MarkStatus = -1;
                        _entity.Update();
                    }
                    else
                    {//真实删除
                        _entity.Delete();
                    }
                }
                flag = "true";
            }
            catch
            {
                // Any exception, such as a non-numeric id or a lookup that returns null, yields
                // "false". Entries handled before the failure keep their changes.
                flag = "false";
            }
            list.Add(flag);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsDownload_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string flag = "false";
            // Ids are normalised by ReFormatIds. If nothing remains, the reply is "true" and no
            // change is made.
            ids = ids.DefaultIsNullOrEmpty("");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (String.IsNullOrWhiteSpace(ids))
            {
                flag = "true";
                list.Add(flag);
                return Json(list, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an int for the status and type actions. The recommend action
            // splits the raw text instead.
            int iActionArg = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsDownload.Change_MarkStatus(ids, iActionArg);
                    break;
                case "type":
                    // A type argument of 0 changes nothing.
                    if (iActionArg == 0)
                    {

                    }
                    else
                    {
                        T_CmsDownload.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    }
                    break;
                case "types":
                    // Types are passed on as the raw actionArg string.
                    T_CmsDownload.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                case "recommend":
                    // actionArg is a comma-separated list. Each non-empty entry is converted to an
                    // int and recommends all ids under that entry for this module.
                    string[] arg_list1 = actionArg.DefaultIsNullOrEmpty("").Split(new char[] { ',' });
                    for (int i = 0; i < arg_list1.Length; i++)
                    {
                        string arg_ModuleMarkName = arg_list1[i];
                        if (!string.IsNullOrEmpty(arg_ModuleMarkName))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsDownload.ToString()
                                , arg_ModuleMarkName.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
                default:
                    break;
            }
            // The reply is "true" for every action name that reaches this point, including unknown
            // names, which change nothing.
            flag = "true";
            list.Add(flag);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
    }
}
