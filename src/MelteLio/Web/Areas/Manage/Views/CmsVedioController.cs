/*
 * Serves the admin screens for video records: a list page, an AJAX data endpoint that filters,
 * pages and renders rows as an HTML table string, an Excel export, view and edit forms, one
 * add/update handler, delete and batch changes. List_Data turns request parameters and the user's
 * view permissions into a T_CmsVedioParams query and fetches a page through T_CmsVedio.GetPager.
 * It then either passes the rows to List_Excel or builds table markup. Permission names, button
 * links and dialog targets are all built from the sign prefix. View and edit updates both require
 * the record's Guid to match the stored one.
 */
using GemBox.ExcelLite;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Class-level authorization; each action adds its own AdminAuthorize or checkAction call
    /// naming a sign-prefixed action such as "CmsVedio_List".
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class CmsVedioController : BaseCmsAdmin
    {
        #region 
        /// <summary>
        /// Prefix for every permission action name of this controller; with the underscore trimmed
        /// ("CmsVedio") it is also the route segment used in button and redirect links.
        /// </summary>
        public const string sign = "CmsVedio_";
        //全部显示的列表字段名称
        public string ListHead = "Id#分类#名称#封面图#状态#排序#留言次数#留言次数#点赞次数#差评次数#更新日期#更新人";
        //全部显示的列表字段
        public string ListHeadEn = "F_Id#F_TypeId#F_Name#F_Logo#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";
        //依赖模型的基Id栏目Id
        public CmsVedioController()
        {
            // Column id used by this controller; List hands it to the view as TypeId, and row edit
            // links carry it as AllTypeId.
            baseTypeId = 10183;
        }
        #endregion

        #region 公共
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List()
        {
            // Passes the trimmed prefix "CmsVedio" and the display label to GetActions for the
            // toolbar.
            ViewData["actions"] = GetActions(sign.Trim('_'), "[视频]");
            // The user's full action string lets the view decide which controls to show.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(base.GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            // Status dropdown options, the same source Edit uses.
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // Missing flags default to "true", so a plain call returns HTML data rather than an
            // export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            // PageSizeCookie can replace the requested page size before it is used for the query
            // and the pager.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_CmsVedioParams _para = new T_CmsVedioParams();
            #region 获取视图权限
            // Fetches the user's view-level actions for function 408; an empty result skips the
            // loop and forces F_NoneData.
            string permitAction = T_User.GetFunctionViewActionStringByUserId(base.GetUserId(), 408);
            if (permitAction.ToLower().Trim() != "")
            {
                int _nextAction = 0;
                bool _isAll = false;
                // AllData wins regardless of order: seen first it sets _isAll so a later Personal
                // is ignored; seen after Personal it still sets F_PersonalData back to false.
                // Example: "CmsVedio_Personal,CmsVedio_AllData" ends with F_AllData true and
                // F_PersonalData false.
                foreach (string _action in permitAction.Split(',')) { 
                    switch(_action){
                        case "" + sign + "AllData":
                            _nextAction++;
                            _para.F_AllData = true;
                            _para.F_PersonalData = false;
                            _isAll = true;
                            break;
                        case "" + sign + "Personal":
                            if(!_isAll){
                                _nextAction++;
                                _para.F_PersonalData = true;
                                _para.F_PersonalUserId = base.GetUserId();
                            }
                            break;
                    }
                }
                //没有任何权限的情况
                if(_nextAction == 0){
                    // No matching view action was found, so the query is flagged to return
                    // nothing.
                    _para.F_NoneData = true;
                }
            }
            else
            { 
                //新建一个用来展现结果的表，没有任何东西在里面，用来做只允许编辑权限，不允许查看理由
                _para.F_NoneData = true;
            }
            #endregion
            #region 条件筛选
            //归属栏目
            _para.F_TypeId = int.Parse(TypeId);
            //查询方式及内容
            _para.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            // The search type selects which single field strName fills; unknown types leave every
            // text filter unset.
            _para.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            switch (_para.F_SearchType.Trim().ToLower())
            {
                //精确查询
                case "name": _para.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                case "markname": _para.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                // The int overload of DefaultIsNullOrEmpty gives 0 for an empty strName on an id
                // search.
                case "id": _para.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0); break;
                case "guid": _para.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                default: break;
            }
            //时间条件搜索
            switch (_para.F_SearchDateType.Trim().ToLower())
            {
                // Both date types fill the same F_DateBegin/F_DateEnd pair; only F_SearchDateType
                // tells the query which column to compare. An empty bound stays unset, and a
                // non-date string throws from DateTime.Parse.
                case "addtime": if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "") { _para.F_DateBegin = DateTime.Parse(strDateBegin); } if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "") { _para.F_DateEnd = DateTime.Parse(strDateEnd); } break;
                case "updatedate": if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "") { _para.F_DateBegin = DateTime.Parse(strDateBegin); } if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "") { _para.F_DateEnd = DateTime.Parse(strDateEnd); } break;
                default: break;
            }
            // Rejects the range unless the end is at least one whole day after the begin. For
            // example, an end 23 hours after the begin gives Days = 0 and returns the error.
            if (_para.F_DateBegin != null && _para.F_DateEnd != null)
            { if ((Convert.ToDateTime(_para.F_DateEnd) - Convert.ToDateTime(_para.F_DateBegin)).Days <= 0) { errorInfo("结束日期必须大于开始日期"); return null; } }
            // A missing or non-numeric status becomes -100 instead of throwing.
            try { _para.F_MarkStatus = int.Parse(strMarkStatus); }
            catch { _para.F_MarkStatus = -100; }
            #endregion
            // A full export (isData "false", isAll "true") lifts the page size to int.MaxValue, so
            // the whole filtered set comes back as one page.
            if (isData == "false" && isAll == "true")
            { pageSize = int.MaxValue; }
            // The incoming strWhere is discarded; all filtering travels in _para.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            // GetPager returns the rows plus rowCount, currentPage and timeUse, which the pager
            // footer uses later.
            var _pager = T_CmsVedio.GetPager(_para, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsVedio> list = _pager.Data;
            #region Excel导出
            // In export mode the endpoint returns a file instead of JSON, after a separate
            // permission check for the whole set or the current page. A failed check returns null.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsVedio_ExportAll", "导出全部"))
                    { return null; }
                }
                else
                {
                    if (!checkAction("CmsVedio_ExportPage", "导出当前页"))
                    { return null; }
                }
                return List_Excel(list);
            }
            #endregion
            #region 列表输出
            string _result = "";
            #region 表头
            bool _isEdit = false;
            // Lower-cased action string; each lookup wraps the name in commas, so it only matches
            // entries the string itself bounds with commas. This keeps ",cmsvedio_delete," from
            // matching inside "cmsvedio_deletemore".
            string _actions = T_User.GetFunctionActionStringByUserId(base.GetUserId()).ToLower();
            // _isEdit becomes true only when the user has neither List nor DeleteMore. While it
            // stays false, rows get a selection checkbox, and the same flag goes to TableHeader so
            // the header matches.
            if (_actions.IndexOf(("," + sign + "List" + ",").ToLower()) < 0 && _actions.IndexOf(("," + sign + "DeleteMore" + ",").ToLower()) < 0)
            { _isEdit = true; }
            string ListHeadShow = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), _isEdit);
            // The whole table is built as one string and returned inside a JSON array.
            _result += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + ListHeadShow + "<tbody>";
            #endregion
            #region 列表输出
            for (int i = 0; i < list.Count; i++)
            {
                // One row per record; the cells follow the ListHead order so they line up under
                // TableHeader's columns.
                _result += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                //选择框
                if (!_isEdit) { _result += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(list[i].F_Name.ToString())); }
                // Each presence test searches the whole ListHead string for a substring. With the
                // current header every test passes, so every cell is written.
                if (ListHead.IndexOf("Id") >= 0) { _result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(list[i].F_Id,""), "", "", "", 80); }
                if (ListHead.IndexOf("分类") >= 0) { _result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(list[i].F_TypeId,""), "", "", "", 80); }
                if (ListHead.IndexOf("名称") >= 0) { _result += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(list[i].F_Name,"")), "left", "", "bold", -1); }
                // The cover image is rendered through GetListImage at 50×50 rather than as raw
                // text.
                if (ListHead.IndexOf("封面图") >= 0) { _result += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", list[i].F_Logo,50,50), "", "", "", 80); }
                if (ListHead.IndexOf("状态") >= 0) { _result += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(list[i].F_MarkStatus), "", "", "", -1); }
                if (ListHead.IndexOf("排序") >= 0) { _result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(list[i].F_SortOrder,""), "", "", "", 80); }
                if (ListHead.IndexOf("留言次数") >= 0) { _result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(list[i].F_ViewNum,""), "", "", "", 80); }
                if (ListHead.IndexOf("留言次数") >= 0) { _result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(list[i].F_GuestBookNum,""), "", "", "", 80); }
                if (ListHead.IndexOf("点赞次数") >= 0) { _result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(list[i].F_GoodNum,""), "", "", "", 80); }
                if (ListHead.IndexOf("差评次数") >= 0) { _result += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(list[i].F_BadNum,""), "", "", "", 80); }
                if (ListHead.IndexOf("更新日期") >= 0) { _result += WebAction.GetTableTdInfo(list[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160); }
                // T_UpdateUser may be null, which yields an empty cell instead of an exception.
                if (ListHead.IndexOf("更新人") >= 0) { _result += WebAction.GetTableTdInfo(list[i].T_UpdateUser == null ? "" : StringExpand.DefaultIsNullOrEmpty(list[i].T_UpdateUser.F_Name,""), "", "", "", -1); }
                #region 操作
                string deleteButton = "";
                string editButton = "";
                string viewButton = "";
                #region 权限控制
                // Each button template is set only if the user's action string contains the
                // matching comma-bounded action name; otherwise it stays empty.
                string actionString = base.GetUserAcitonString().ToLower();
                //这种控制是限制其他人要不要进行操作
                if (actionString.IndexOf(("," + sign + "Edit" + ",").ToLower()) >= 0) { editButton = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/" + sign.Trim('_') + "/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsVedio_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>"; }
                if (actionString.IndexOf(("," + sign + "View" + ",").ToLower()) >= 0) { viewButton = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/" + sign.Trim('_') + "/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsVedio_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>"; }
                if (actionString.IndexOf(("," + sign + "Delete" + ",").ToLower()) >= 0) { deleteButton = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>"; }
                #endregion
                // This first Format only joins the three templates; their own {n} placeholders
                // pass through untouched because they are inserted as arguments.
                string otherButton = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n", deleteButton, editButton, viewButton);
                // Arguments: {0} id, {1} type id, {2} double quote, {3} "{", {4} "}", {5}
                // HTML-encoded name, {6} Guid, {7} baseTypeId. Both the view and edit links carry
                // the row's Guid or id here.
                otherButton = string.Format(otherButton, list[i].F_Id.ToString(), list[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(list[i].F_Name),list[i].F_Guid.ToString(),baseTypeId.ToString());
                _result += WebAction.GetTableTdInfo(otherButton, "", "", "", 160);
                #endregion
                //结尾
                _result += "</tr>";
            }
            #endregion
            _result += "</tbody></table>";
            #region 分页控件
            // The pager footer uses the pager's own row count and current page, so it reflects
            // what GetPager actually returned.
            _result += PageUtils.TablePager(pageSize, _pager.rowCount, _pager.currentPage, _pager.timeUse);
            #endregion
            #endregion
            List<string> _r = new List<string>();
            _r.Add(_result);
            // The client receives a one-element JSON array whose only entry is the table markup.
            return Json(_r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Writes the given rows to an .xls file under /upload/ and returns it as a download.
        /// Column positions are fixed 0–11 in ListHead order.
        /// </summary>
        public FileResult List_Excel(List<T_CmsVedio> models)
        {
            #region 对导出的表头进行预处理
            IList<string> ListHead = new List<string>();
            // The local ListHead shadows the field; the field string is split on "#" into one list
            // entry per header.
            for (int i = 0; i < System.StringHelper.Split(this.ListHead, new string[] { "#" }).Length; i++)
            {
                ListHead.Add(System.StringHelper.Split(this.ListHead, new string[] { "#" })[i]);
            }
            #endregion
            #region 生成Excel并向浏览器输出下载地址
            // Names the file with the sign prefix plus a timestamp; the format uses hh, the
            // 12-hour clock.
            string _file = sign + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string _path = Server.MapPath("/upload/") + _file;
            ExcelFile _ef = new ExcelFile();
            var _sheet_sheet1 = _ef.Worksheets.Add("Sheet1");
            // Row 0 holds the header, so data rows start at index 1.
            int _rowIndex = 1;
            if (ListHead != null && ListHead.Count > 0)
            {
                // Styles each header column: centered, fixed width, white text on a gray fill. The
                // height and alignment of row 0 are set on every pass.
                for (int hi = 0; hi < ListHead.Count; hi++)
                {
                    _sheet_sheet1.Columns[hi].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    _sheet_sheet1.Columns[hi].Width = 6000;
                    _sheet_sheet1.Rows[0].Height = 360;
                    _sheet_sheet1.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    _sheet_sheet1.Cells[0, hi].Value = ListHead[hi];
                    _sheet_sheet1.Cells[0, hi].Style.Font.Size = 14 * 15;
                    _sheet_sheet1.Cells[0, hi].Style.Font.Color = Color.White;
                    _sheet_sheet1.Cells[0, hi].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            // Unlike the HTML list, IndexOf here matches whole list entries, and each column index
            // is hard-coded to its header's position.
            for (int ri = 0; ri < models.Count; ri++)
            {
                _sheet_sheet1.Rows[ri + _rowIndex].Height = 360;
                _sheet_sheet1.Rows[ri + _rowIndex].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Cells are written as strings, including numbers and dates.
                if (ListHead.IndexOf("Id") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 0].Value = models[ri].F_Id.ToString(); }
                if (ListHead.IndexOf("分类") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 1].Value = models[ri].F_TypeId.ToString(); }
                // Null name or logo is written as an empty string; value-type fields are converted
                // directly.
                if (ListHead.IndexOf("名称") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 2].Value = models[ri].F_Name == null ? "" : models[ri].F_Name.ToString(); }
                if (ListHead.IndexOf("封面图") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 3].Value = models[ri].F_Logo == null ? "" : models[ri].F_Logo.ToString(); }
                if (ListHead.IndexOf("状态") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 4].Value = models[ri].F_MarkStatus.ToString(); }
                if (ListHead.IndexOf("排序") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 5].Value = models[ri].F_SortOrder.ToString(); }
                if (ListHead.IndexOf("留言次数") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 6].Value = models[ri].F_ViewNum.ToString(); }
                if (ListHead.IndexOf("留言次数") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 7].Value = models[ri].F_GuestBookNum.ToString(); }
                if (ListHead.IndexOf("点赞次数") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 8].Value = models[ri].F_GoodNum.ToString(); }
                if (ListHead.IndexOf("差评次数") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 9].Value = models[ri].F_BadNum.ToString(); }
                if (ListHead.IndexOf("更新日期") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 10].Value = models[ri].F_UpdateDate.ToString(); }
                // The export writes the updater's numeric id, while the HTML list shows the
                // updater's name.
                if (ListHead.IndexOf("更新人") >= 0) { _sheet_sheet1.Cells[ri + _rowIndex, 11].Value = models[ri].F_UpdateUserId.ToString(); }
            }
            // The file is saved to disk first, then served from the same mapped path.
            _ef.SaveXls(_path);
            string filename = Server.MapPath("/upload/" + _file);
            return File(filename, "application/ms-excel", _file);
            #endregion
        }
        #endregion

        #region 显示、编辑、获取信息等处理
        //显示
        [AdminAuthorize(sign + "View", "", false)]
        public ActionResult View(int id)
        {
            // A Guid query value is required, so knowing the numeric id alone does not display a
            // record.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsVedio _model = new T_CmsVedio();
            _model = T_CmsVedio.FindByF_Id(id);
            // The Guid is compared as a string with the record's Guid; any difference returns a
            // JSON error instead of the view.
            if (_model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = _model;
            return View();
        }
        //编辑
        public ActionResult Edit()
        {
            // A non-empty F_Id means edit and requires the Edit action; otherwise it is an add,
            // which requires the Add action and starts from a new model.
            T_CmsVedio _model = new T_CmsVedio();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // Whitespace-only F_Id counts as empty and leads to the add path.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            { 
                //编辑栏目权限判断
                if (!checkAction(sign + "Edit", "编辑")) { return null; }
                // A non-numeric F_Id throws from int.Parse here.
                _model = T_CmsVedio.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            { 
                //添加栏目权限判断
                if (!checkAction(sign + "Add", "添加")) { return null; }
                #region 初始化部分可手动更改的字段
                // For a new record, an F_TypeId in the query string preselects the column and
                // loads its T_Type for the form.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    _model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    _model.T_Type = T_Type.FindByF_Id(_model.F_TypeId);
                }
                // A new record starts with add and update dates set to now.
                _model.F_AddDate = DateTime.Now;
                _model.F_UpdateDate = DateTime.Now;
                #endregion
            }
            #region 其他权限判断
            try
            {
                int TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }
            #endregion
            ViewData.Model = _model;
            return View();
        }
        //添加/编辑
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel _tag = new AjaxModel();
            // The Action form field ("Add" or "Edit") drives every branch below; without it
            // nothing is saved.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsVedio _model = new T_CmsVedio();
            //编辑
            #region 编辑
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit starts from the stored record so that fields this form does not post, such
                // as the add date, keep their values.
                _model = T_CmsVedio.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            #endregion
            // Every numeric field goes through int.Parse, so an empty or non-numeric value for
            // F_Id, F_TypeId, F_MarkStatus, F_SortOrder or any counter throws. The catch below
            // then returns the format error with the exception message.
            try
            {
                #region 需要后台操作的字段
                // F_Id is required even for an add, since "" fails int.Parse.
                _model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"],""));
                _model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"],""));
                _model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"],"");
                _model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"],"");
                _model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"],"");
                _model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"],"");
                _model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"],"");
                _model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"],"");
                _model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"],"");
                _model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"],"");
                _model.F_Url = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Url"],"");
                _model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"],""));
                _model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"],"");
                _model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"],""));
                _model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"],"");
                _model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"],""));
                _model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"],""));
                _model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"],""));
                _model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"],""));
                // Any Action other than "Edit" takes this branch, including values that are
                // neither Add nor Edit.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加")) { return null; }
                    _model.F_AddDate = System.DateTime.Now;
                    // Add and update user ids come from Session["UserId"]; a missing session value
                    // throws and lands in the catch.
                    _model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _model.F_UpdateDate = System.DateTime.Now;                    
                    #region 生成一个guid
                    // Each new record gets a fresh Guid, which View and later edits must present.
                    _model.F_Guid = Guid.NewGuid();
                    #endregion
                    _model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
                else
                {   
                    //编辑栏目权限判断
                    if (!checkAction(sign + "Edit", "编辑")) { return null; }
                    // An edit is refused unless the posted F_Guid equals the stored record's Guid.
                    string ModelGuid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"],"");
                    if (_model.F_Guid.ToString() != ModelGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    _model.F_UpdateDate = System.DateTime.Now;
                    _model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
                #endregion
            }
            catch (Exception err)
            {
                return Json(ReturnInfo.field("内容输入格式有误。"+err.Message.ToString()));
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                // Add rejects a name that ConfirmName reports as already in use.
                if (T_CmsVedio.ConfirmName(_model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                
                //执行添加
                try
                {
                    // After Save the response points to the record's edit page, built with its
                    // F_Id.
                    _model.Save();
                    if (_model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + sign.Trim('_').Trim() + "/Edit?Action=Edit&F_TypeId=CmsVedio_TypeId&F_Id=" + _model.F_Id, "Tag_List_Info_" + _model.F_Id));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception err)
                {
                    return Json(ReturnInfo.field("添加失败"+err.Message.ToString()));
                }
                
            }
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit passes the record's own id along with the name to ConfirmName.
                if (T_CmsVedio.ConfirmName(_model.F_Name, _model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                //执行更新
                try
                {
                    // Update writes the merged model; any exception is returned with its message.
                    _model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + sign.Trim('_').Trim() + "/Edit?Action=Edit&F_TypeId=CmsVedio_TypeId&F_Id=" + _model.F_Id, "Tag_List_Info_" + _model.F_Id));
                }
                catch (Exception err)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + err.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }
        #endregion

        #region 删除、批量处理
        //删除
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> _result = new List<string>();
            string returnValue = "false";
            // A failed check on permission 10001 returns ["codeError"] instead of the usual
            // "true"/"false".
            if (!ControllerHelp.checkPermission(10001))
            {
                _result.Add("codeError");
                return Json(_result, JsonRequestBehavior.AllowGet);
            }
            // Drops one trailing comma, so "3,5," becomes "3,5" before splitting.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                var _ids = ids.Split(',');
                // Several ids need the DeleteMore action; a single id passes with either
                // DeleteMore or Delete. A failed check returns null.
                if (_ids.Length > 1)//多条记录删除权限判断
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除")) { return null; }
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除")) { return null; }
                }
                for (int i = 0; i < _ids.Length; i++)
                {
                    #region 回收站处理
                    #region 采取此步骤，认为此系统点击删除的原则是先保证完全从系统中移除，如果点击多次，表示穿透回收站，一直删除
                    //标识状态处理
                    T_CmsVedio _model = T_CmsVedio.FindByF_Id(int.Parse(_ids[i]));
                    // Deleting is two-stage. A record whose status is not -1 is only marked -1;
                    // deleting it again, once it is already -1, removes it.
                    if (_model.F_MarkStatus != -1)
                    {
                        _model.F_MarkStatus = -1;
                        _model.Update();
                    }
                    else
                    {
                        _model.Delete();
                    }
                    #endregion
                    #endregion
                }
                // "true" is reported only if every id was processed. Ids handled before an
                // exception keep their changes, but the result is "false".
                returnValue = "true";
            }
            catch
            {
                returnValue = "false";
            }
            _result.Add(returnValue);
            return Json(_result, JsonRequestBehavior.AllowGet);
        }
        //批量状态处理
        [AdminAuthorize(sign + "BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> _result = new List<string>();
            string returnValue = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // ReFormatIds normalizes the list; if nothing remains, the call reports success
            // without touching any record.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                returnValue = "true";
                _result.Add(returnValue);
                return Json(_result, JsonRequestBehavior.AllowGet);
            };
            // actionArg parsed as an int, with 0 if empty, used by markstatus and type.
            int ta = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                // The whole id list goes to one static call per action rather than a per-record
                // loop.
                case "markstatus":
                    {
                        //批量执行用ids传递，不用循环传递，2016-01-19之后
                        T_CmsVedio.Change_MarkStatus(ids, ta);break;
                    }
                case "type":
                    {
                        // A column change to 0 (including an empty or unparsable actionArg) is
                        // skipped, but the call still reports "true".
                        if (ta != 0)
                        {
                            //批量执行用ids传递，不用循环传递，2016-01-19之后
                            T_CmsVedio.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                        }
                        break;
                    }
                case "types":
                    {
                        //批量执行用ids传递，不用循环传递，2016-01-19之后
                        T_CmsVedio.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                        break;
                    }
                // actionArg may hold several comma-separated recommendation ids; each non-empty
                // one applies to all selected records under the CmsVedio module name.
                case "recommend":
                    {
                        //方案1推荐
                        string[] _ta = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                        for (int i = 0; i < _ta.Length; i++)
                        {
                            var item = _ta[i];
                            if (!String.IsNullOrEmpty(item))
                            {
                                //批量执行用ids传递，不用循环传递，2016-01-19之后
                                T_Recommend.Recommend(ids, Enums.ModuleMarkName.CmsVedio.ToString(), StringExpand.DefaultIsNullOrEmpty(item, 0));
                            }
                        }
                        break;
                    }
            }
            // An unknown actionName matches no case and still returns "true".
            returnValue = "true";
            _result.Add(returnValue);
            return Json(_result, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
