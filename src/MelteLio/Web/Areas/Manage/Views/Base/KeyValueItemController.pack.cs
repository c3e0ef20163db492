/*
 * Runs the admin screens for key-value items: a paged list, Excel export, a view page, an add/edit
 * form and its save, deletion, batch changes and a map-coordinate update. List_Data turns the
 * user's data-scope actions and search inputs into a T_KeyValueItemParams and gets one page from
 * T_KeyValueItem.GetPager. It then either builds an HTML table, returned as a one-element JSON
 * array, or passes the rows to List_Excel for download. Edit renders the form and Action_Edit_Add
 * takes its post. View and the edit save both require the record's stored Guid to match the one
 * the client sends. Permissions are checked through AdminAuthorize attributes and also through
 * checkAction calls inside the methods.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Expand;
using GemBox.ExcelLite;
using System.IO;
using System.Drawing;
using XCode;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Common.Enums;


namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 键值项
    /// </summary>
    public class KeyValueItemController : BaseSystemAdmin
    {

        //==============================
        public const string sign = "KeyValueItem_";//标识符
        /// <summary>
        /// The header list holds 11 '#'-separated entries in display order. List_Data passes it,
        /// split, to PageUtils.TableHeader together with ListHeadEn, so the two lists are kept in
        /// the same order. List_Excel writes cells at fixed column indexes 0 to 10 that follow this
        /// order, so reordering entries here also means changing those indexes.
        /// </summary>
        public string ListHead = "序号#字典#副标题#键值名称#键值#状态#归类#控件类型#排序#更新日期#更新人";//导出列名,中文,用#隔开
        /// <summary>
        /// These entity field names line up one for one with the Chinese headers above, from F_Id
        /// to F_UpdateUserId.
        /// </summary>
        public string ListHeadEn = "F_Id#F_KeyValueId#F_SubTitle#F_Name#F_Value#F_MarkStatus#F_MarkName#F_ControlType#F_SortOrder#F_UpdateDate#F_UpdateUserId";//导出对应实体列,英文,用#隔开



        /// <summary>
        /// 控制器 - 键值项 构造方法
        /// </summary>
        public KeyValueItemController()
        {
            this.baseTypeId = 11448;

        }

        //==============================


        #region - List 列表
        /// <summary>
        /// 列表 - 键值项
        /// </summary>
        /// <returns>视图</returns>
        [AdminAuthorize("KeyValueItem_List", "", false)]
        public ActionResult List()
        {
            // Gives the list view the action toolbar and the user's permitted function string,
            // which the view uses to decide which controls to show.
            ViewData["actions"] = GetActions("KeyValueItem", "[字典项]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());

            // These two dropdowns fill the text-search and date-search type selectors. List_Data
            // later reads the chosen values as strSearchType and strSearchDateType.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View();
        }


        /// <summary>
        /// Returns one page of items as an HTML table wrapped in a JSON array, or an Excel file
        /// when isData is "false". Both isData and isAll default to "true" when they are missing.
        /// </summary>
        [AdminAuthorize("KeyValueItem_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId, string strName, string strCommonId, string strMarkStatus
            , string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd
            , string isData, string isAll
            , string strKeyValueId
            )
        {
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");

            // The page size goes through PageUtils.PageSizeCookie before it is used.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_KeyValueItemParams _params = new T_KeyValueItemParams();

            string actions = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 454);

            // This block sets the data scope from the view actions the user holds. If the string
            // holds neither scope action, or is empty, F_NoneData is set. AllData always wins over
            // Personal, whatever order they come in. For
            // "KeyValueItem_Personal,KeyValueItem_AllData", Personal first sets F_PersonalData,
            // then AllData clears it. For the reverse order, the `all` flag skips the Personal
            // case.
            if (actions.ToLower().Trim() != "")
            {
                int item = 0;
                bool all = false;
                foreach (string action in actions.Split(','))
                {
                    switch (action)
                    {
                        case "KeyValueItem_AllData":
                            item++;
                            _params.F_AllData = true;
                            _params.F_PersonalData = false;
                            all = true;
                            break;
                        case "KeyValueItem_Personal":
                            if (!all)
                            {
                                item++;
                                _params.F_PersonalData = true;
                                _params.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // The item counter counts only the recognised scope actions. A non-empty action
                // string with neither of them still leaves the user with no data.
                if (item == 0)
                {
                    _params.F_NoneData = true;
                }
            }
            else
            {
                _params.F_NoneData = true;
            }
            #region 参数

            // TypeId has no default, so a missing or non-numeric value makes int.Parse throw
            // before any query runs.
            _params.F_TypeId = int.Parse(TypeId);
            //================
            _params.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            _params.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            // strKeyValueId becomes 0 when it is empty, and that 0 goes to the pager's
            // F_KeyValueId filter.
            _params.F_KeyValueId = strKeyValueId.DefaultIsNullOrEmpty(0);
            //________________________________
            switch (_params.F_SearchType.Trim().ToLower())
            {
                //==============
                case "name":
                    // strName is the single search box. Its text goes to name, mark name, id or
                    // guid depending on the search type. For "id" it is converted to an int with a
                    // default of 0, and for any other search type it is ignored.
                    _params.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    _params.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    _params.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    _params.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }
            switch (_params.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    // Dates are parsed only when the date search type is addtime or updatedate. A
                    // non-empty string that is not a date makes DateTime.Parse throw.
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "") { _params.F_DateBegin = DateTime.Parse(strDateBegin); }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "") { _params.F_DateEnd = DateTime.Parse(strDateEnd); }

                    break;
                default:
                    break;
            }
            if (_params.F_DateBegin != null)
            {
                if (_params.F_DateEnd != null)
                {
                    // The check compares whole days, so an end less than 24 hours after the begin
                    // still gives Days = 0 and is rejected. For example, a begin and end on the
                    // same day, or an end 23 hours later, both fail. An end 24 hours later passes.
                    if ((Convert.ToDateTime(_params.F_DateEnd) - Convert.ToDateTime(_params.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期"); return null;
                    }
                }
            }
            //________________________________
            try { _params.F_MarkStatus = int.Parse(strMarkStatus); }
            catch { _params.F_MarkStatus = -100; }

            if (isData == "false" && isAll == "true")
            {
                // When exporting all rows, the page size becomes int.MaxValue so the single page
                // returned by GetPager holds every matching row.
                pageSize = int.MaxValue;
            }

            #endregion

            // Any client-supplied strWhere is discarded. Filtering comes only from _params, and
            // strOrder is passed through StringExpand.SafeOrder before it reaches the pager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_KeyValueItemPager pager = T_KeyValueItem.GetPager(_params, strWhere, strOrder, currentPage, pageSize);
            List<T_KeyValueItem> models = pager.Data;

            // The export path checks a different permission for all rows than for the current
            // page. If the check fails it returns null, and no HTML is built.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("KeyValueItem_ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!checkAction("KeyValueItem_ExportPage", "导出当前页")) { return null; }
                }

                return List_Excel(models);//导出excel
            }

            //================================================
            string r = "";

            // 动作列头

            bool isHeaderWithCheckbox = false;

            string _permit = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (_permit.IndexOf(",KeyValueItem_List,".ToLower()) < 0 && _permit.IndexOf(",KeyValueItem_DeleteMore,".ToLower()) < 0)
            {
                isHeaderWithCheckbox = true;
            }

            // TableHeader takes the split Chinese and English header lists and a flag for the
            // checkbox column. The body rows below add that checkbox cell only when the flag is
            // false, so header and body stay aligned.
            string tableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isHeaderWithCheckbox);

            r += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">";
            r += tableHeader;

            r += "<tbody>";

            for (int i = 0; i < models.Count; i++)
            {
                r += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The row checkbox carries the id as its value and the HTML-encoded name as its
                // alt text.
                if (!isHeaderWithCheckbox)
                    r += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));

                // Each cell is added only if its header text occurs in ListHead, so dropping an
                // entry from ListHead drops the cell too. This is a substring test: "键值" also
                // occurs inside "键值名称", so removing only "键值" would still keep its cell.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    r += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("字典") >= 0)
                {
                    // Items without a linked T_KeyValue get an empty cell at width 100 instead of
                    // 160.
                    if (models[i].T_KeyValue == null)
                    { r += WebAction.GetTableTdInfo("", "left", "", "", 100); }
                    else
                    { r += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].T_KeyValue.F_Name.DefaultIsNullOrEmpty("")), "left", "", "", 160); }

                }
                if (ListHead.IndexOf("副标题") >= 0)
                {
                    r += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_SubTitle.DefaultIsNullOrEmpty("")), "left", "", "", 160);
                }
                if (ListHead.IndexOf("键值名称") >= 0)
                {
                    r += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "green", "bold", 160);
                }
                if (ListHead.IndexOf("键值") >= 0)
                {
                    r += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Value.DefaultIsNullOrEmpty("")), "left", "", "", -1);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    r += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", 80);
                }
                if (ListHead.IndexOf("归类") >= 0)
                {
                    r += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_MarkName.DefaultIsNullOrEmpty("")), "", "", "", 80);
                }
                if (ListHead.IndexOf("控件类型") >= 0)
                {
                    string ControlTypeMark = "";
                    // The stored control type codes are mapped to Chinese labels for display. An
                    // unknown or empty code shows as a blank cell. The Excel export writes the raw
                    // code instead.
                    switch (models[i].F_ControlType.DefaultIsNullOrEmpty(""))
                    {
                        case "trueorfalse": ControlTypeMark = "是否下拉框"; break;
                        case "date": ControlTypeMark = "日期选择"; break;
                        case "time": ControlTypeMark = "时间选择"; break;
                        case "datetime": ControlTypeMark = "日期时间选择"; break;

                        case "textinput": ControlTypeMark = "文本框"; break;
                        case "textarea": ControlTypeMark = "多行文本框"; break;
                        case "htmleditor": ControlTypeMark = "富文本编辑器"; break;

                        case "image": ControlTypeMark = "图片上传"; break;
                        case "file": ControlTypeMark = "文件上传"; break;

                        case "baidumap": ControlTypeMark = "百度地图"; break;

                        default: ControlTypeMark = ""; break;
                    }
                    r += WebAction.GetTableTdInfo(ControlTypeMark, "", "", "", 80);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    r += WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "green", "bold", 80);
                }

                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    r += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    r += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", 80);
                }
                //===================动作列
                string deleteInfo = "";
                string editInfo = "";
                string viewInfo = "";
                // The user's action string is lowercased and searched for each comma-wrapped
                // action name. Only the matching links are filled, so a user with no edit, view or
                // delete action gets an empty action cell.
                string actionString = GetUserAcitonString().ToLower();
                if (actionString.IndexOf(",KeyValueItem_Edit,".ToLower()) >= 0)
                {
                    // This template and the ones below are later filled by string.Format. {0} is
                    // the id, {1} the type id, {5} the encoded name and {6} the Guid. {2} becomes
                    // a double quote, while {3} and {4} become literal braces, since raw braces
                    // would break Format. The edit link's param therefore renders as
                    // "{msg:'gogo'}".
                    editInfo = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/KeyValueItem/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='KeyValueItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (actionString.IndexOf(",KeyValueItem_View,".ToLower()) >= 0)
                {
                    // The view link sends both id and Guid, which is what View() needs before it
                    // shows a record.
                    viewInfo = @"
<a class='btnView' width='1200' height='600'  href='/Manage/KeyValueItem/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='KeyValueItem_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (actionString.IndexOf(",KeyValueItem_Delete,".ToLower()) >= 0)
                {
                    deleteInfo = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";

                }

                // The interpolation only joins the three chosen templates. Their {n} placeholders
                // survive it because they come from the inserted text, not from this literal, and
                // are resolved by the Format call that follows.
                string actionsHtml = $@"
{deleteInfo}
{editInfo}
{viewInfo}
";
                actionsHtml = string.Format(actionsHtml, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());

                r += WebAction.GetTableTdInfo(actionsHtml, "", "", "", 160);
                //====================
                r += "</tr>";
            }
            r += "</tbody></table>";

            // The pager markup is appended after the table, so the client gets the table and pager
            // in one string.
            r += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> li = new List<string>();
            li.Add(r);
            return Json((object)li, JsonRequestBehavior.AllowGet);


        }

        /// <summary>
        /// 列表 - 键值项  - excel
        /// </summary>
        /// <param name="models">数据信息</param>
        /// <returns>导出</returns>
        public FileResult List_Excel(List<T_KeyValueItem> models)
        {
            // ListHead is split into the header cells of row 0. Data rows then start at row 1 (see
            // `row`).
            IList<string> ListHeadList = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                ListHeadList.Add(ListHead.Split('#')[i]);
            }
            //========================
            string excelFileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is saved to a uniquely named temp file, read back into memory and
            // deleted before the response is returned, so nothing is left on disk after a
            // successful save. The download name comes separately from `sign` and the current
            // time.
            string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            //验证和功能实现====================
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");


            int Row_Max = ListHeadList.Count;
            int row_Count = models.Count;
            int row = 1;

            //===========列设置
            if ((ListHeadList != null) && (ListHeadList.Count > 0))
            {

                // The column styling and the row-0 settings repeat for every header column. This
                // has no extra effect, because row 0 is only styled and not moved.
                for (int i = 0; i < ListHeadList.Count; i++)
                {
                    // 单元格居中
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    //列宽
                    ws.Columns[i].Width = 6000;
                    //行高
                    ws.Rows[0].Height = 20 * 18;//切记单位是1/20个点
                    //垂直居中
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;


                    //表头设置
                    ws.Cells[0, i].Value = ListHeadList[i].ToString();
                    // Sizes here are in twentieths of a point. The row height of 20*18 = 360 gives
                    // 18 points, and the font of 15*14 = 210 gives 10.5 points.
                    ws.Cells[0, i].Style.Font.Size = 15 * 14;//切记单位是1/20个点
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6
                           , System.Drawing.Color.Gray, System.Drawing.Color.Gray
                        );
                }
            }
            //============数据填充
            for (int rowIndex = 0; rowIndex < models.Count; rowIndex++)
            {
                // Each model goes to sheet row rowIndex + 1, below the header. The fixed column
                // numbers follow ListHead order, which is why 副标题 goes to column 2 even though it
                // is written after 键值名称 in column 3.
                ws.Rows[rowIndex + row].Height = 20 * 18;
                ws.Rows[rowIndex + row].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[rowIndex + row, 0].Value = models[rowIndex].F_Id.ToString();
                }

                if (ListHead.IndexOf("字典") >= 0)
                {
                    ws.Cells[rowIndex + row, 1].Value = models[rowIndex].T_KeyValue == null ? "" : models[rowIndex].T_KeyValue.F_Name.ToString();
                }

                if (ListHead.IndexOf("键值名称") >= 0)
                {
                    ws.Cells[rowIndex + row, 3].Value = models[rowIndex].F_Name == null ? "" : models[rowIndex].F_Name.ToString();
                }
                if (ListHead.IndexOf("副标题") >= 0)
                {
                    ws.Cells[rowIndex + row, 2].Value = models[rowIndex].F_SubTitle == null ? "" : models[rowIndex].F_SubTitle.ToString();
                }
                if (ListHead.IndexOf("键值") >= 0)
                {
                    ws.Cells[rowIndex + row, 4].Value = models[rowIndex].F_Value == null ? "" : models[rowIndex].F_Value.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status and updater are written as raw numbers, the status code and the user
                    // id. The HTML list shows a status label and the user's name instead.
                    ws.Cells[rowIndex + row, 5].Value = models[rowIndex].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("归类") >= 0)
                {
                    ws.Cells[rowIndex + row, 6].Value = models[rowIndex].F_MarkName == null ? "" : models[rowIndex].F_MarkName.ToString();
                }
                if (ListHead.IndexOf("控件类型") >= 0)
                {
                    ws.Cells[rowIndex + row, 7].Value = models[rowIndex].F_ControlType == null ? "" : models[rowIndex].F_ControlType.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[rowIndex + row, 8].Value = models[rowIndex].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[rowIndex + row, 9].Value = models[rowIndex].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ws.Cells[rowIndex + row, 10].Value = models[rowIndex].F_UpdateUserId.ToString();
                }

            }
            //========================
            ef.SaveXls(Path);
            byte[] fileData = System.IO.File.ReadAllBytes(Path);
            System.IO.File.Delete(Path);
            return File(fileData, "application/ms-excel", excelFileName);
        }
        #endregion

        #region - View 浏览
        /// <summary>
        /// 浏览 - 键值项
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>数据</returns>
        [AdminAuthorize("KeyValueItem_View", "", false)]
        public ActionResult View(int id)
        {
            // Viewing needs both the numeric id in the route and a Guid query value equal to the
            // record's stored Guid. The id alone is not enough.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            //===================
            T_KeyValueItem model = new T_KeyValueItem();
            model = T_KeyValueItem.FindByF_Id(id);

            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            //============
            return View();
        }
        #endregion

        #region - Action 编辑内容 Edit Add Ajax

        /// <summary>
        /// 添加 - 键值项
        /// </summary>
        /// <returns>数据</returns>
        public ActionResult Edit()
        {
            // Edit() serves both forms. A non-empty F_Id loads that record under the Edit
            // permission. Otherwise a new model is prepared under the Add permission, with the add
            // and update times set to now.
            T_KeyValueItem model = new T_KeyValueItem();
            //========组合
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // These fill the dropdowns for the parent key-value list and the control type. The
            // control type chosen here decides, in Action_Edit_Add, whether F_Value is taken from
            // the form.
            ViewData["DroupInfo_KeyValue"] = T_KeyValue.GetItemList(true);
            ViewData["DroupInfo_ControlType"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_ControlType, true);
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("KeyValueItem_Edit", "编辑")) { return null; }
                model = T_KeyValueItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("KeyValueItem_Add", "添加")) { return null; }
                //关键参数               
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // An F_TypeId in the query presets the type and loads its T_Type for the new
                    // item. F_KeyValueId defaults to 0 when it is missing.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                //对象赋值
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_KeyValueId = Request.QueryString["F_KeyValueId"].DefaultIsNullOrEmpty(0);
            }

            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }

            ViewData.Model = model;
            return View();
        }


        /// <summary>
        /// 执行编辑 - 键值项
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {

            AjaxModel jsonModel = new AjaxModel();
            // The posted Action field chooses the path. "Edit" reloads the stored record and
            // overwrites it with the form values. "Add" starts from a new model. Any other value
            // falls through to returning the view after the fields are assigned.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_KeyValueItem model = new T_KeyValueItem();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_KeyValueItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            //数据赋值
            try
            {


                // Number fields fall back to an empty string, so an empty or missing F_Id,
                // F_TypeId, F_KeyValueId, F_MarkStatus or F_SortOrder makes int.Parse throw. The
                // catch below returns that exception's message as a format error.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                //===========================
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_KeyValueId = int.Parse(Request.Form["F_KeyValueId"].DefaultIsNullOrEmpty(""));
                //基础属性
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");

                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                //================
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                //-------------
                model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");

                //---------------
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                //==============
                model.F_ControlType = Request.Form["F_ControlType"].DefaultIsNullOrEmpty("");
                // For the "baidumap" control type, F_Value is not taken from the form. It keeps
                // its stored value, which Action_Edit_UpdateBaiduMap sets separately.
                if (model.F_ControlType != "baidumap")
                {
                    model.F_Value = Request.Form["F_Value"].DefaultIsNullOrEmpty("");
                }
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                //----------
                model.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                // A new item gets its add and update stamps, the session user as both adder and
                // updater, and a new Guid. Session["UserId"] must be present and numeric, or the
                // catch below reports a format error.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    //操作判断
                    if (!checkAction("KeyValueItem_Add", "添加")) { return null; }
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("KeyValueItem_Edit", "编辑")) { return null; }
                    // An edit is accepted only when the posted F_Guid equals the Guid of the
                    // stored record that was loaded by F_Id.
                    string openGuid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (model.F_Guid.ToString() != openGuid)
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



            if (Request.Form["Action"].ToString() == "Add")
            {
                //根据项目实际情况进行判断
                if (T_KeyValueItem.ConfirmName_KeyValue(model.F_Name, model.F_KeyValueId))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                //保存记录
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/KeyValueItem/Edit?Action=Edit&F_TypeId=KeyValueItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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


                //根据项目实际情况进行判断
                if (T_KeyValueItem.ConfirmName_KeyValue(model.F_Name, model.F_Id, model.F_KeyValueId))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                //编辑记录
                try
                {
                    // Failures in Update are caught and returned as a JSON message rather than
                    // raised.
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/KeyValueItem/Edit?Action=Edit&F_TypeId=KeyValueItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                return View();
            }
        }
        #endregion

        #region - Action  批量 Batch  删除表中的记录 成功后返回true 不成功则返回false

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ids">编号集合</param>
        /// <returns>操作结果</returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            // The result is a one-element JSON array. It holds "codeError" when the permission
            // check fails, "true" when all ids were processed, and "false" when any step threw.
            List<string> li = new List<string>();
            string codeResult = "false";
            //=======================
            if (!ControllerHelp.checkPermission(10001))
            {
                li.Add("codeError");
                return Json((object)li, JsonRequestBehavior.AllowGet);
            }
            //=======================

            if (ids.Length > 0 && ids.EndsWith(","))
            {
                // One trailing comma is removed before splitting. For example, "3,5," becomes
                // "3,5", which gives two ids and needs the multi-delete action. A single id is
                // allowed with either the multi-delete or the single-delete action.
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] section = ids.Split(',');
                if (section.Length > 1)
                {
                    //多条 过滤
                    if (!checkAction("KeyValueItem_DeleteMore", "多选删除")) { return null; }
                }
                else
                {
                    if (!checkActionMore("KeyValueItem_DeleteMore,KeyValueItem_Delete,", "多选删除")) { return null; }
                }
                foreach (string id in section)
                {
                    T_KeyValueItem model = T_KeyValueItem.FindByF_Id(int.Parse(id));

                    // Deletion takes two steps. An item whose status is not -1 is only marked -1
                    // and updated. Deleting it again, once it is already -1, removes the row. Ids
                    // processed before a failing id, such as a non-numeric one, keep their changes
                    // even though the result is "false".
                    if (model.F_MarkStatus != -1)
                    {
                        //假删除
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                    else
                    {
                        model.Delete();
                    }

                }
                codeResult = "true";
            }
            catch
            {
                codeResult = "false";
            }
            //
            li.Add(codeResult);
            return Json((object)li, JsonRequestBehavior.AllowGet);

        }
        #endregion

        /// <summary>
        /// 批量执行
        /// </summary>
        /// <param name="ids">编号集合</param>
        /// <param name="actionName">动作名称</param>
        /// <param name="actionArg">动作值</param>
        /// <returns>操作结果</returns>
        [AdminAuthorize("KeyValueItem_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> li = new List<string>();
            string codeResult = "false";
            //====================
            ids = ids.DefaultIsNullOrEmpty("");
            // The ids are normalised by StringHelper.ReFormatIds. An empty result returns "true"
            // without changing anything.
            ids = StringHelper.ReFormatIds(ids);

            if (string.IsNullOrWhiteSpace(ids))
            {
                codeResult = "true";
                li.Add(codeResult);
                return Json((object)li, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an int with a default of 0. For "type", a 0 skips the change,
            // while "markstatus" applies the value as is, including 0.
            int recommendValue = actionArg.DefaultIsNullOrEmpty(0);

            switch (actionName)
            {
                case "markstatus":
                    T_KeyValueItem.Change_MarkStatus(ids, recommendValue);
                    break;
                case "type":
                    if (recommendValue != 0)
                        T_KeyValueItem.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    break;
                #region 多选扩展分类 types
                //==============
                case "types":
                    //类型扩展变
                    T_KeyValueItem.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                #endregion
                #region 推荐 recommend
                case "recommend":
                    //推荐 recommend
                    //actionArg  1000,100
                    string[] RecommendNames = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    foreach (string RecommendName in RecommendNames)
                    {
                        if (!string.IsNullOrEmpty(RecommendName))
                            T_Recommend.Recommend(ids, ModuleMarkName.EntityTableName_KeyValueItem.ToString(), RecommendName.DefaultIsNullOrEmpty(0));
                    }
                    break;
                #endregion
                default:
                    break;
            }
            // "true" is returned after the switch for any actionName, including unknown ones that
            // change nothing.
            codeResult = "true";
            //
            li.Add(codeResult);
            return Json((object)li, JsonRequestBehavior.AllowGet);

        }



        #region - Ajax 方法

        /// <summary>
        /// 修改百度地图坐标
        /// </summary>
        [HttpPost]
        public ActionResult Action_Edit_UpdateBaiduMap(string id, string jingdu, string weidu)
        {
            // Updating the map coordinates needs the Edit action. An unknown id, which defaults to
            // 0 when it is empty, returns a "not found" JSON message.
            if (!checkAction("KeyValueItem_Edit", "编辑")) { return null; }

            AjaxModel jsonModel = new AjaxModel();

            T_KeyValueItem model = new T_KeyValueItem();
            model = T_KeyValueItem.FindByF_Id(id.DefaultIsNullOrEmpty(0));
            if (model == null)
            {
                return Json(ReturnInfo.field("更新失败，失败原因:未找到配置信息。"));
            }

            // The two values are joined with a comma and stored as F_Value, so jingdu "120.1" and
            // weidu "30.2" become "120.1,30.2". This is the only place in this controller that
            // writes F_Value for baidumap items.
            string xy = jingdu + "," + weidu;

            model.F_Value = xy;
            try
            {
                model.Update();
                return Json(ReturnInfo.success("更新成功"));
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
            }
        }
        #endregion

    }
}
