/*
 * Admin back-office controller for the individual ads inside ad slots (T_CmsAdItem), following the
 * same flow as the slot controller. List renders the page, and List_Data builds a
 * T_CmsAdItemParams filter from data rights, search inputs and an optional slot id. It pages
 * through T_CmsAdItem.GetPager and returns either table markup in a JSON array or an Excel file
 * from List_Excel. Edit and Action_Edit_Add share one form for "Add" and "Edit", and viewing or
 * editing requires a matching F_Guid. Delete works in two stages and BatchAction applies bulk
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Web.Script.Serialization;

using System.Xml.Serialization;

using MelteLio.Common;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Entities;

using GemBox.ExcelLite;
using System.Drawing;
using MelteLio.Common.Enums;
namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Only List, List_Data, View and BatchAction carry AdminAuthorize. Edit, Action_Edit_Add and
    /// Delete rely on checkAction or checkActionMore inside their bodies, and return null when
    /// those checks fail.
    /// </summary>
    public class CmsAdItemController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix of the Excel download name that List_Excel builds, followed by a yyyyMMddhhmmss
        /// timestamp.
        /// </summary>
        public const string sign = "CmsAdItem_";
        public CmsAdItemController()
        {
            // baseTypeId reaches the list page as TypeId and goes into each edit link as
            // AllTypeId.
            this.baseTypeId = 11432;
        }
        /// <summary>
        /// Twelve '#'-separated titles. The fifth has a leading space, and the IndexOf tests in
        /// List_Data and List_Excel search for " 生效时间" with that space, so both must change
        /// together. The order must match ListHeadEn and the fixed Excel column indices 0 to 11.
        /// </summary>
        public string ListHead = "序号#广告位#标题#广告链接# 生效时间#失效时间#广告图#排序#状态#浏览次数#更新日期#更新人";
        /// <summary>
        /// Field keys paired by position with ListHead for PageUtils.TableHeader; both lists need
        /// the same count and order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_CmsAdId#F_Name#F_Url#F_TimeBegin#F_TimeEnd#F_Image#F_SortOrder#F_MarkStatus#F_ViewNum#F_UpdateDate#F_UpdateUserId";

        #region 列表
        [AdminAuthorize("CmsAdItem_List")]
        public ActionResult List()
        {

            // ViewData supplies the list page with its allowed actions, permission string, search
            // dropdowns, status list and TypeId.
            this.ViewData["actions"] = this.GetActions("CmsAdItem", "[广告位广告]");
            this.ViewData["permit"] = T_User.GetFunctionActionStringByUserId(this.GetUserId());
            this.ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            this.ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            this.ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            this.ViewData["TypeId"] = this.baseTypeId;

            return View();
        }

        [AdminAuthorize("CmsAdItem_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage
            , string TypeId, string strName
            , string strCommonId
            ,  string strMarkStatus
            , string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd
            , string isData, string isAll,string strCmsAdId
            )
        {
            // When isData and isAll are missing, both become "true", which means an HTML page
            // rather than an export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_CmsAdItemParams _params = new T_CmsAdItemParams();
            // Comma-separated action codes the user holds for view id 455. An empty string means
            // no data rights, so the else branch asks for no rows.
            string memberData = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 455);
            if (memberData.ToLower().Trim() != "")
            {
                int viewIndex = 0;
                bool isSetAll = false;
                // Trace: "CmsAdItem_AllData,CmsAdItem_Personal" counts 1 and ignores Personal. The
                // reverse order counts 2, with AllData clearing the personal flag. Both orders end
                // with all data and no personal filter. Codes are compared case-sensitively.
                foreach (string item in memberData.Split(','))
                {
                    switch (item)
                    {
                        case "CmsAdItem_AllData":
                            viewIndex++;
                            _params.F_AllData = true;
                            _params.F_PersonalData = false;
                            isSetAll = true;
                            break;
                        case "CmsAdItem_Personal":
                            if (!isSetAll)
                            {
                                viewIndex++;
                                _params.F_PersonalData = true;
                                _params.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Only unrecognised codes were found, so no rows are requested.
                if (viewIndex == 0)
                {
                    _params.F_NoneData = true;
                }
            }
            else
            {
                _params.F_NoneData = true;
            }
            // int.Parse throws on a null or non-numeric TypeId.
            _params.F_TypeId = int.Parse(TypeId);
            _params.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            _params.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // strCmsAdId narrows the list to one slot, with 0 as the default when it is missing.
            _params.F_CmsAdId = StringExpand.DefaultIsNullOrEmpty(strCmsAdId, 0);
            // Exactly one name-type filter is set, according to the lower-cased search type; an
            // unknown type leaves strName unused.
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
            }
            // addtime and updatedate run identical code and fill the same begin/end pair, so only
            // F_SearchDateType tells them apart. Other types skip the dates, and DateTime.Parse
            // throws on malformed input.
            switch (_params.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        _params.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        _params.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        _params.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        _params.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                default:
                    break;

            }
            if (_params.F_DateBegin != null)
            {
                if (_params.F_DateEnd != null)
                {
                    // Days is a whole-day count, so an end less than 24 hours after the begin
                    // gives 0 and is rejected. For example, 08:00 to 20:00 on one day fails, while
                    // 08:00 to 08:00 the next day gives 1 and passes.
                    var dateMath = Convert.ToDateTime(_params.F_DateEnd) - Convert.ToDateTime(_params.F_DateBegin);
                    if (dateMath.Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                _params.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                // An unparsable or missing status falls back to -100 here.
                _params.F_MarkStatus = -100;
            }
            // Exporting all rows raises pageSize to int.MaxValue, so GetPager returns every match
            // in one page.
            if (isData == "false")
            {
                if (isAll == "true")
                {
                    pageSize = int.MaxValue;
                }
            }
            // Client-supplied strWhere is replaced by "", and strOrder is passed through SafeOrder
            // before the query.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var _list = MelteLio.Entities.T_CmsAdItem.GetPager(_params, strWhere, strOrder, currentPage, pageSize);
            List<MelteLio.Entities.T_CmsAdItem> allModels = _list.Data;
            // isData "false" means Excel output, guarded by the export-all or export-page right;
            // the rows already fetched are handed to List_Excel.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsAdItem_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsAdItem_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return this.List_Excel(allModels);
            }
            string strReturn = "";
            bool isNoneView = false;
            // Codes are searched as ",code," in the lower-cased action string. Lacking both
            // CmsAdItem_List and CmsAdItem_DeleteMore hides the checkbox column in the header and
            // the rows alike.
            string actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (actions.IndexOf((",CmsAdItem_List,").ToLower()) < 0 && actions.IndexOf((",CmsAdItem_DeleteMore,").ToLower()) < 0)
            {
                isNoneView = true;
            }
            string theadstring = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isNoneView);
            strReturn += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + theadstring + "<tbody>";
            for (int i = 0; i < allModels.Count; i++)
            {
                strReturn += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isNoneView)
                {
                    // Each checkbox holds the row id and carries the HTML-encoded name as its alt
                    // text.
                    strReturn += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", allModels[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(allModels[i].F_Name.ToString()));
                }
                if (ListHead.IndexOf("序号") >= 0)
                {
                    strReturn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(allModels[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("广告位") >= 0)
                {
                    // Shows the related slot's name through T_CmsAd, whereas the Excel export
                    // writes F_CmsAdId.
                    strReturn += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(allModels[i].T_CmsAd.F_Name, "")), "", "", "", 120);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    strReturn += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(allModels[i].F_Name, ""))
                          , "left", "", "bold", 120);
                }
                if (ListHead.IndexOf("广告链接") >= 0)
                {
                    strReturn += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(allModels[i].F_Url, "")), "", "", "", 120);
                }
                // The search string keeps the leading space of the ListHead title; without the
                // space, IndexOf would still match, but the text would no longer mirror ListHead.
                if (ListHead.IndexOf(" 生效时间") >= 0)
                {

                    DateTime _F_TimeBegin = allModels[i].F_TimeBegin;
                    strReturn += WebAction.GetTableTdInfo(allModels[i].F_TimeBegin.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("失效时间") >= 0)
                {

                    DateTime _F_TimeEnd = allModels[i].F_TimeEnd;
                    strReturn += WebAction.GetTableTdInfo(allModels[i].F_TimeEnd.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("广告图") >= 0)
                {
                    // F_Image goes through WebAction.GetListImage with the arguments 50 and 50
                    // before being wrapped in the cell.
                    strReturn += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Image", allModels[i].F_Image, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    strReturn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(allModels[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {

                    strReturn += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(allModels[i].F_MarkStatus), "", "", "", 40);
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    strReturn += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(allModels[i].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {

                    DateTime _F_UpdateDate = allModels[i].F_UpdateDate;
                    strReturn += WebAction.GetTableTdInfo(allModels[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    strReturn += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(allModels[i].T_UpdateUser.F_Name, "")), "", "", "", 60);
                }
                string strDel = "";
                string strEdit = "";
                string strView = "";
                // The rights string is read for each row, and a delete, edit or view link template
                // is included only when its code is present.
                string actionS = GetUserAcitonString().ToLower();
                if (actionS.IndexOf((",CmsAdItem_Edit,").ToLower()) >= 0)
                {
                    //编辑
                    strEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsAdItem/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsAdItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";


                }
                if (actionS.IndexOf((",CmsAdItem_View,").ToLower()) >= 0)
                {
                    //查看单条
                    strView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsAdItem/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsAdItem_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";


                }
                if (actionS.IndexOf((",CmsAdItem_Delete,").ToLower()) >= 0)
                {
                    //删除
                    strDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";


                }
                // The interpolated string inserts the three templates as plain text, so their {n}
                // placeholders stay intact for the string.Format below.
                string strA = $@"
{strDel}
{strEdit}
{strView}
";
                // Literal braces can't sit inside a format string, so {3} and {4} supply them:
                // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}". {7} fills AllTypeId
                // in the edit link with baseTypeId.
                strA = string.Format(strA,
                    allModels[i].F_Id.ToString() //0
                    , allModels[i].F_TypeId.ToString()//1
                    , "\""//2
                    , "{"//3
                    , "}"//4
                    , HttpUtility.HtmlEncode(allModels[i].F_Name)//5
                    , allModels[i].F_Guid.ToString()//6
                    , this.baseTypeId.ToString()
                    );

                strReturn += WebAction.GetTableTdInfo(strA, "", "", "", 160);

                strReturn += "</tr>";
            }
            strReturn += "</tbody></table>";
            strReturn += MelteLio.Common.Utils.PageUtils.TablePager(pageSize, _list.rowCount, _list.currentPage, _list.timeUse);
            var jmodel = new List<string>();
            jmodel.Add(strReturn);
            // Json is called without JsonRequestBehavior.AllowGet, so ASP.NET MVC serves this
            // result only to non-GET requests.
            return Json(jmodel);
        }
        /// <summary>
        /// Builds a single-sheet .xls file with a gray header row 0 and one row per model starting
        /// at row 1. It saves to a uniquely named temp file, reads the bytes back, deletes the file
        /// and returns the bytes as an attachment named after sign and the timestamp.
        /// </summary>
        public FileResult List_Excel(List<MelteLio.Entities.T_CmsAdItem> models)
        {
            IList<string> listHeader = new List<string>();
            // Split with a string separator and StringSplitOptions.None keeps empty segments, so
            // the header count equals the number of '#' plus one.
            for (int h = 0; h < ListHead.Split(new string[] { "#" }, StringSplitOptions.None).Length; h++)
            {
                listHeader.Add(ListHead.Split(new string[] { "#" }, StringSplitOptions.None)[h]);
            }
            string filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // A new Guid in the temp name keeps parallel exports from overwriting each other on
            // disk.
            var filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var ef = new ExcelFile();
            var ws = ef.Worksheets.Add("Sheet1");
            int colNum = listHeader.Count;
            int rowNum = models.Count;
            int addNum = 1;
            //输出标题
            if (listHeader != null && listHeader.Count > 0)
            {
                for (var i = 0; i < listHeader.Count; ++i)
                {

                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;//列宽
                    // 20*18 and 10*21 evaluate to 360 and 210, the same row height and font size
                    // used by the slot export.
                    ws.Rows[0].Height = 20 * 18;//行高
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = listHeader[i];
                    ws.Cells[0, i].Style.Font.Size = 10 * 21;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            //输出内容
            for (int r = 0; r < models.Count; ++r)
            {

                ws.Rows[r + addNum].Height = 20 * 18;//行高
                ws.Rows[r + addNum].Style.VerticalAlignment = VerticalAlignmentStyle.Center;//行视图，垂直方向靠中
                // Data cells use fixed column indices 0 to 11 in ListHead's current order.
                // Removing a title shifts the header labels but not these cells.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[r + addNum, 0].Value = models[r].F_Id.ToString();
                }
                if (ListHead.IndexOf("广告位") >= 0)
                {
                    // Exports the numeric slot id rather than the slot name shown in the HTML
                    // list.
                    ws.Cells[r + addNum, 1].Value = models[r].F_CmsAdId.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    ws.Cells[r + addNum, 2].Value = models[r].F_Name == null ? "" : models[r].F_Name.ToString();
                }
                if (ListHead.IndexOf("广告链接") >= 0)
                {
                    ws.Cells[r + addNum, 3].Value = models[r].F_Url == null ? "" : models[r].F_Url.ToString();
                }
                if (ListHead.IndexOf(" 生效时间") >= 0)
                {
                    // Default DateTime.ToString, so the exported time text follows the server
                    // culture.
                    ws.Cells[r + addNum, 4].Value = models[r].F_TimeBegin.ToString();
                }
                if (ListHead.IndexOf("失效时间") >= 0)
                {
                    ws.Cells[r + addNum, 5].Value = models[r].F_TimeEnd.ToString();
                }
                if (ListHead.IndexOf("广告图") >= 0)
                {
                    ws.Cells[r + addNum, 6].Value = models[r].F_Image == null ? "" : models[r].F_Image.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[r + addNum, 7].Value = models[r].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[r + addNum, 8].Value = models[r].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    ws.Cells[r + addNum, 9].Value = models[r].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[r + addNum, 10].Value = models[r].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The exported updater is the numeric F_UpdateUserId, not the user name shown
                    // in the list.
                    ws.Cells[r + addNum, 11].Value = models[r].F_UpdateUserId.ToString();
                }
            }

            // The temp file is read fully into memory and then deleted before the download is
            // returned.
            ef.SaveXls(filePath);
            byte[] fileData = System.IO.File.ReadAllBytes(filePath);
            System.IO.File.Delete(filePath);
            return File(fileData, "application/ms-excel", filename);
        }
        #endregion

        #region 查看单条
        [AdminAuthorize("CmsAdItem_View")]
        public ActionResult View(int id)
        {
            // Viewing needs both the id and a Guid query value equal to the record's F_Guid;
            // either failure returns a JSON message.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"));
            }
            MelteLio.Entities.T_CmsAdItem models = new T_CmsAdItem();
            models = MelteLio.Entities.T_CmsAdItem.FindByF_Id(id);
            if (models.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"));
            }
            this.ViewData.Model = models;

            return View();
        }
        #endregion

        #region 编辑
        /// <summary>
        /// A non-empty F_Id query value means edit: CmsAdItem_Edit is checked and the record is
        /// loaded. Otherwise it is an add: CmsAdItem_Add is checked and a new model is prefilled,
        /// with every timestamp set to now.
        /// </summary>
        public ActionResult Edit()
        {
            MelteLio.Entities.T_CmsAdItem models = new T_CmsAdItem();
            this.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            this.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            this.ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsAdItem_Edit", "编辑"))
                {
                    return null;
                }
                models = MelteLio.Entities.T_CmsAdItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsAdItem_Add", "添加"))
                {
                    return null;
                }
                // F_CmsAdId is read from the query only when F_TypeId is also present; otherwise
                // the new ad starts with no slot preset.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    models.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    models.F_CmsAdId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_CmsAdId"], 0);

                    models.T_Type = MelteLio.Entities.T_Type.FindByF_Id(models.F_TypeId);

                }
                // A new ad starts with its begin and end times both at the current time; the form
                // supplies the real window.
                models.F_TimeBegin = System.DateTime.Now;
                models.F_TimeEnd = System.DateTime.Now;
                models.F_AddDate = System.DateTime.Now;
                models.F_UpdateDate = System.DateTime.Now;

            }
            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }
            this.ViewData.Model = models;
            return View();
        }

        /// <summary>
        /// 编辑或添加提交
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel _AjaxModel = new AjaxModel();
            // ValidateInput(false) on this action lets posted fields contain HTML. A post without
            // Action is refused with a JSON message.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            MelteLio.Entities.T_CmsAdItem _model = new MelteLio.Entities.T_CmsAdItem();
            // Edit loads the stored record first, so fields not assigned below, such as F_AddDate
            // and F_Guid, keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                _model = MelteLio.Entities.T_CmsAdItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));

            }
            try
            {
                // Every numeric field, including F_Id on an add, F_CmsAdId and F_SortOrder, goes
                // through int.Parse of the posted value or "". Any missing number throws
                // FormatException and returns "内容输入格式有误" with the exception text.
                _model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                _model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                _model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                _model.F_CmsAdId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsAdId"], ""));
                _model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                _model.F_Url = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Url"], "");
                _model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");

                // DateTime.Parse of "" throws, so both F_TimeBegin and F_TimeEnd must be posted.
                _model.F_TimeBegin = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TimeBegin"], ""));
                _model.F_TimeEnd = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TimeEnd"], ""));
                _model.F_ImageColor = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ImageColor"], "");
                _model.F_Image = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Image"], "");
                _model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                _model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                _model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                _model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));

                // Any Action other than "Edit" lands here, requires CmsAdItem_Add, and stamps the
                // dates, the Session["UserId"] user and a new Guid. The right is checked after the
                // fields are parsed.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsAdItem_Add", "添加"))
                    {
                        return null;
                    }
                    _model.F_AddDate = System.DateTime.Now;
                    _model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _model.F_UpdateDate = System.DateTime.Now;
                    _model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    _model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsAdItem_Edit", "编辑"))
                    {
                        return null;
                    }
                    // The hidden F_Guid must match the loaded record, so a post cannot edit a
                    // different record than the one the form was opened for.
                    string hidGuid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (_model.F_Guid.ToString() != hidGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    _model.F_UpdateDate = System.DateTime.Now;
                    _model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }



            }
            catch (Exception e)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString()));
            }
            // Only the exact values "Add" and "Edit" save. Any other Action passes the add branch
            // above and then returns View() without saving.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (MelteLio.Entities.T_CmsAdItem.ConfirmName(_model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    _model.Save();
                    if (_model != null)
                    {
                        // The forward URL carries the literal text CmsAdItem_TypeId as F_TypeId
                        // and the saved record's F_Id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsAdItem/Edit?Action=Edit&F_TypeId=CmsAdItem_TypeId&F_Id=" + _model.F_Id.ToString(), "Tag_List_Info_" + _model.F_Id.ToString()));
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
                if (MelteLio.Entities.T_CmsAdItem.ConfirmName(_model.F_Name, _model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    _model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsAdItem/Edit?Action=Edit&F_TypeId=CmsAdItem_TypeId&F_Id=" + _model.F_Id.ToString(), "Tag_List_Info_" + _model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            return View();
        }

        #endregion

        #region 删除
        /// <summary>
        /// Deletion happens in two stages, keyed on F_MarkStatus -1; the same id must be deleted
        /// twice before its row is removed.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string _return = "false";
            // The whole delete is gated on checkPermission(10001); failure returns ["codeError"].
            if (!ControllerHelp.checkPermission(10001))
            {
                list.Add("codeError");
                return Json(list);
            }
            // A single trailing comma is removed, so "4,9," becomes two ids and needs
            // CmsAdItem_DeleteMore, while "4," is one id and needs either code.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idss = ids.Split(',');

                if (idss.Length > 1)
                {
                    if (!checkAction("CmsAdItem_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsAdItem_DeleteMore,CmsAdItem_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < idss.Length; ++i)
                {
                    var model = MelteLio.Entities.T_CmsAdItem.FindByF_Id(int.Parse(idss[i]));

                    {
                        {
                            // First pass: F_MarkStatus becomes -1 and the record is updated. A
                            // record already at -1 is removed with Delete().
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
                }
                _return = "true";
            }
            catch
            {
                // Any exception, such as a non-numeric id, answers "false"; ids processed before
                // the failure keep their changes.
                _return = "false";
            }
            list.Add(_return);
            return Json(list);

        }
        #endregion

        #region 更多批量操作
        /// <summary>
        /// Applies one named bulk change to the ids after StringHelper.ReFormatIds; an empty list
        /// answers "true" without changes.
        /// </summary>
        [AdminAuthorize("CmsAdItem_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string _return = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                _return = "true";
                list.Add(_return);
                return Json(list);
            }
            // actionArg is parsed to an integer with default 0 for markstatus and type; types
            // keeps the raw string.
            int iArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    MelteLio.Entities.T_CmsAdItem.Change_MarkStatus(ids, iArg);
                    break;
                case "type":
                    // A type id of 0 is ignored rather than applied.
                    if (iArg != 0)
                    {
                        MelteLio.Entities.T_CmsAdItem.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    break;
                case "types":
                    MelteLio.Entities.T_CmsAdItem.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg is split on commas, and each non-empty entry is a target id. For
                    // example, "2,,8" calls Recommend for 2 and for 8 under the CmsAdItem module
                    // name.
                    string[] arrArg = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');

                    for (int ii = 0; ii < arrArg.Length; ii++)
                    {
                        string modelArg = arrArg[ii];
                        if (!string.IsNullOrEmpty(modelArg))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsAdItem.ToString(), StringExpand.DefaultIsNullOrEmpty(modelArg, 0));
                        }
                    }
                    break;
                // Unknown action names change nothing, and the reply is still "true".
                default:
                    break;
            }
            _return = "true";
            list.Add(_return);
            // Json is called without AllowGet, so this reply is served only to non-GET requests.
            return Json(list);
        }
        #endregion
    }
}
