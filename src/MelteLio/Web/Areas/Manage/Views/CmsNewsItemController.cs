/*
 * Runs the admin screens for CmsNewsItem records. List sets up the grid page, and List_Data
 * applies the user's data scope and search filters, pages the records and returns either an HTML
 * table inside a JSON array or, for exports, an Excel file built by List_Excel. Edit prepares the
 * form model, and Action_Edit_Add reads the posted form, checks add or edit rights and the stored
 * Guid, then saves or updates. Delete, BatchAction and View act on ids sent from the grid. The
 * '#'-separated ListHead labels decide which columns both the HTML table and the Excel sheet fill.
 */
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

namespace MelteLio.Web.Areas.Manage.Views
{
    public class CmsNewsItemController : BaseCmsAdmin
    {
        //基础ViewFolder信息
        public const string sign = "CmsNewsItem_";
        /// <summary>
        /// Column labels separated by '#'. List_Data and List_Excel test each label with IndexOf to
        /// decide whether to emit that column, and TableHeader pairs them by position with
        /// ListHeadEn, so both strings must keep the same count and order. The Excel export file
        /// name is the sign prefix plus a timestamp.
        /// </summary>
        public string ListHead = "ID#标题#图片路径#状态#文件大小#排序#更新日期#更新人";
        /// <summary>
        /// Field names that pair by position with the ListHead labels for the table header.
        /// List_Excel writes columns 0 to 7 in this same order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Img#F_MarkStatus#F_FileSize#F_SortOrder#F_UpdateDate#F_UpdateUserId";


        /// <summary>
        /// List hands baseTypeId to the view as TypeId, and List_Data writes it into each edit link
        /// as AllTypeId.
        /// </summary>
        public CmsNewsItemController() { baseTypeId = 10430; }
        #region 清单信息

        /// <summary>
        /// Renders the empty grid page. It fills ViewData with the user's action strings, the
        /// search selector lists and the status list, and the rows come later from List_Data.
        /// </summary>
        [AdminAuthorize("CmsNewsItem_List")]
        public ActionResult List()
        {
            //权限循环
            ViewData["actions"] = GetActions("CmsNewsItem", "[木工资讯附件]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());

            //数据字典
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        /// <summary>
        /// Serves both the grid and the exports. When isData is "false" it returns List_Excel's
        /// file, with isAll choosing every row or the current page. Otherwise it returns the HTML
        /// rows and pager as a one-element JSON array. Both values default to "true" when empty, so
        /// a bare request returns the HTML page.
        /// </summary>
        [AdminAuthorize("CmsNewsItem_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll,string strCmsNewsId)
        {
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            //数据查询参数
            T_CmsNewsItemParams qp = new T_CmsNewsItemParams();
            #region 权限设置
            // The scope is a comma-separated list of action keys for view function 1515. An empty
            // scope means the query is flagged F_NoneData.
            string userscope = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 1515);
            if (userscope.ToLower().Trim() != "")
            {
                int haslow = 0;
                // AllData always wins over Personal. In "CmsNewsItem_Personal,CmsNewsItem_AllData"
                // Personal first sets PersonalData, and then AllData clears it. In the reverse
                // order falg is already true, so Personal is skipped.
                bool falg = false;
                foreach (var itemtype in userscope.Split(','))
                {
                    switch (itemtype)
                    {
                        case "CmsNewsItem_AllData":
                            haslow++;
                            qp.F_AllData = true;
                            qp.F_PersonalData = false;
                            falg = true;
                            break;
                        case "CmsNewsItem_Personal":
                            if (falg == false)
                            {
                                haslow++;
                                qp.F_PersonalData = true;
                                qp.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default: break;
                    }
                }
                // haslow counts the recognised keys. A scope such as "Other_Key" matches none and
                // falls back to F_NoneData.
                if (haslow == 0) { qp.F_NoneData = true; }
            }
            else
                qp.F_NoneData = true;
            #endregion

            // TypeId must be an integer string, because int.Parse throws on empty or non-numeric
            // input.
            qp.F_TypeId = int.Parse(TypeId);
            qp.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            qp.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            // An empty strCmsNewsId becomes 0.
            qp.F_CmsNewsId = StringExpand.DefaultIsNullOrEmpty(strCmsNewsId, 0);

            // strName is one search box whose meaning depends on strSearchType. For example, type
            // "id" with "25" sets F_Id to 25. An unknown type ignores the text.
            switch (qp.F_SearchType.Trim().ToLower())
            {
                case "name": qp.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                case "markname": qp.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                case "id": qp.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0); break;
                case "guid": qp.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, ""); break;
                
                default: break;
            }
            // Both date types fill the same F_DateBegin and F_DateEnd. Only F_SearchDateType tells
            // them apart. A blank bound stays null, so a range can be open on one side.
            switch (qp.F_SearchDateType.Trim().ToLower())
            {
                
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        qp.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        qp.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        qp.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        qp.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;
                default: break;
            }

            //系统功能特有
            if (qp.F_DateBegin != null && qp.F_DateEnd != null)
            {
                // Days counts whole days only, so the end must be at least one full day after the
                // start. A start of 09:00 and an end of 20:00 on the same day give 11 hours, Days
                // is 0, and the request is rejected with errorInfo and a null result.
                DateTime dt1 = Convert.ToDateTime(qp.F_DateEnd);
                DateTime dt2 = Convert.ToDateTime(qp.F_DateBegin);
                TimeSpan sp = dt1.Subtract(dt2);
                if (sp.Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }

            // A missing or non-numeric status falls back to -100.
            try { qp.F_MarkStatus = int.Parse(strMarkStatus); } catch { qp.F_MarkStatus = -100; }

            // A full export sets pageSize to int.MaxValue so that one page holds every matching
            // row.
            if (isData == "false" && isAll == "true")//是否导出全部
            {
                pageSize = int.MaxValue;
            }

            // Any client strWhere is dropped, so only qp filters the query. strOrder goes through
            // SafeOrder before it reaches GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var data = T_CmsNewsItem.GetPager(qp, strWhere, strOrder, currentPage, pageSize);
            var models = data.Data;


            // Each export mode needs its own right. A failed check returns null, and no file is
            // built.
            if (isData == "false")//是否导出
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsNewsItem_ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!checkAction("CmsNewsItem_ExportPage", "导出当前页")) { return null; }
                }
                return List_Excel(models);
            }
            //字符串输出
            string returndata = "";
            bool twoheadflag = false;
            // The lower-cased action string is searched for comma-wrapped keys, and the keys are
            // lowered too, so the match ignores case. Users with neither List nor DeleteMore get
            // twoheadflag. That drops the checkbox column here and tells TableHeader to build the
            // matching header.
            string ac = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (ac.IndexOf(",CmsNewsItem_List,".ToLower()) < 0 && ac.IndexOf(",CmsNewsItem_DeleteMore,".ToLower()) < 0)
            {
                twoheadflag = true;
            }
            string tablehead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), twoheadflag);
            returndata += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tablehead + "<tbody>";
            // Each row's cells follow the ListHead order. Name, updater and title text are
            // HtmlEncoded because they are placed inside markup.
            for (int i = 0; i < models.Count; i++)
            {
                returndata += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The checkbox carries the id as its value and the encoded name in alt.
                if (!twoheadflag)
                {
                    //多选框
                    returndata += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                // Removing a label from ListHead drops both this cell and its header, because both
                // are keyed on the same string.
                if (ListHead.IndexOf("ID") >= 0)
                {
                    returndata += WebAction.GetTableTdInfo(models[i].F_Id == null ? "" : StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    returndata += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("图片路径") >= 0)
                {
                    returndata += WebAction.GetTableTdInfo(@"" + WebAction.GetListImage("F_Img", models[i].F_Img, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The status cell shows the label from _MarkStatusInfo, not the raw number
                    // that the Excel export writes.
                    returndata += WebAction.GetTableTdInfo(models[i].F_MarkStatus == null ? "" : DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("文件大小") >= 0)
                {
                    returndata += WebAction.GetTableTdInfo(models[i].F_FileSize == null ? "" : StringExpand.DefaultIsNullOrEmpty(models[i].F_FileSize, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    returndata += WebAction.GetTableTdInfo(models[i].F_SortOrder == null ? "" : StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    returndata += WebAction.GetTableTdInfo(models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    returndata += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }

                //功能按钮
                string s_delete = "";
                string s_edit = "";
                string s_view = "";
                // The action string is read again on every row and lower-cased, like ac above, so
                // each comma-wrapped key check ignores case.
                string ac_ = GetUserAcitonString().ToLower();
                if (ac_.IndexOf(",CmsNewsItem_Edit,".ToLower()) >= 0)
                {
                    // The link templates use numbered placeholders: {0} id, {1} type id, {2} a
                    // double quote, {3} and {4} literal braces, {5} encoded name, {6} Guid and {7}
                    // baseTypeId. For example, param={2}{3}msg:'gogo'{4}{2} becomes
                    // param="{msg:'gogo'}".
                    s_edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsNewsItem/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsNewsItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (ac_.IndexOf(",CmsNewsItem_View,".ToLower()) >= 0)
                {
                    // The view link passes the record's Guid, which View then requires to match
                    // before it shows the record.
                    s_view = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsNewsItem/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsNewsItem_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (ac_.IndexOf(",CmsNewsItem_Delete,".ToLower()) >= 0)
                {
                    // The delete link calls the client-side Item_DelItem with the id, and {2}
                    // supplies the quotes around the onclick body.
                    s_delete = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only joins the three snippets. Their own placeholders pass
                // through untouched, because they sit inside the arguments rather than the format
                // string. A permission the user lacks leaves an empty line.
                string actionString = string.Format(
@"
{0}
{1}
{2}
", s_delete, s_edit, s_view);

                // The second Format fills the joined placeholders. Literal braces inside the
                // templates would break string.Format, which is why they arrive as the {3} and {4}
                // arguments.
                actionString = string.Format(actionString, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(),baseTypeId.ToString());

                returndata += WebAction.GetTableTdInfo(actionString, "", "", "", 160);
                returndata += @"</tr>";
            }
            returndata += "</tbody></table>";
            //分页
            returndata += PageUtils.TablePager(pageSize, data.rowCount, data.currentPage, data.timeUse);

            // The whole table plus pager travels as the single element of a JSON string array.
            List<string> returnstr = new List<string>();
            returnstr.Add(returndata);
            return Json(returnstr, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds a sheet with a header row from ListHead and one row per model, starting at row 1.
        /// It saves the sheet to a random temp file, reads the bytes back, deletes the file and
        /// returns the bytes as an .xls download.
        /// </summary>
        public FileResult List_Excel(List<T_CmsNewsItem> models)
        {
            #region 权限设置
            IList<string> headName = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            { headName.Add(ListHead.Split('#')[i]); }
            #endregion

            #region //导出模式二（EXCEL模式）
            //文件名
            string filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss")+ ".xls";
            //文件路径
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            //建立EXCEL
            ExcelFile Excel = new ExcelFile();
            // The header loop sets column widths, alignment, the header row height and white text
            // on a gray pattern fill for each label.
            ExcelWorksheet excelWS = Excel.Worksheets.Add("Sheet1");

            // headrownum shifts every data row below the single header row.
            int headrownum = 1;

            //EXCEL头信息
            if (headName != null && headName.Count > 0)
            {
                for (int i = 0; i < headName.Count; i++)
                {
                    excelWS.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    excelWS.Columns[i].Width = 30 * 200;
                    excelWS.Rows[0].Height = 30 * 12;
                    excelWS.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    excelWS.Cells[0, i].Value = headName[i];
                    excelWS.Cells[0, i].Style.Font.Size = 14 * 15;
                    excelWS.Cells[0, i].Style.Font.Color = Color.White;
                    excelWS.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.DarkUpwardDiagonal, Color.Gray, Color.Gray);
                }
            }
            //EXCEL中间信息
            for (int i = 0; i < models.Count; i++)
            {
                // Data rows take the same height and vertical centring as the header row.
                excelWS.Rows[i + headrownum].Height = 30 * 12;
                excelWS.Rows[i + headrownum].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Column indexes are fixed from 0 to 7. If a label is removed from ListHead, its
                // column stays blank instead of the later columns shifting left.
                if (ListHead.IndexOf("ID") >= 0)
                { excelWS.Cells[i + headrownum, 0].Value = models[i].F_Id.ToString(); }
                if (ListHead.IndexOf("标题") >= 0)
                { excelWS.Cells[i + headrownum, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString(); }
                if (ListHead.IndexOf("图片路径") >= 0)
                { excelWS.Cells[i + headrownum, 2].Value = models[i].F_Img == null ? "" : models[i].F_Img.ToString(); }
                if (ListHead.IndexOf("状态") >= 0)
                { excelWS.Cells[i + headrownum, 3].Value = models[i].F_MarkStatus.ToString(); }
                if (ListHead.IndexOf("文件大小") >= 0)
                { excelWS.Cells[i + headrownum, 4].Value = models[i].F_FileSize.ToString(); }
                if (ListHead.IndexOf("排序") >= 0)
                { excelWS.Cells[i + headrownum, 5].Value = models[i].F_SortOrder.ToString(); }
                if (ListHead.IndexOf("更新日期") >= 0)
                { excelWS.Cells[i + headrownum, 6].Value = models[i].F_UpdateDate.ToString(); }
                // The updater column holds F_UpdateUserId, while the HTML grid shows the updater's
                // name.
                if (ListHead.IndexOf("更新人") >= 0)
                { excelWS.Cells[i + headrownum, 7].Value = models[i].F_UpdateUserId.ToString(); }
            }
            // The temp file is deleted right after its bytes are read, so only the in-memory copy
            // reaches the response.
            Excel.SaveXls(path);

            byte[] bytes = System.IO.File.ReadAllBytes(path);
            System.IO.File.Delete(path);
            FileResult rtn = File(bytes, "application/ms-excel", filename);

            return rtn;
            #endregion
        }

        #endregion
        #region 查看详情
        /// <summary>
        /// A record is shown only when the Guid query value matches its stored Guid, so an id alone
        /// is not enough.
        /// </summary>
        [AdminAuthorize("CmsNewsItem_View")]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field( "未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsNewsItem model = new T_CmsNewsItem();
            model = T_CmsNewsItem.FindByF_Id(id);
            // The comparison uses Guid.ToString(), the lower-case hyphenated form, so the query
            // value must be in that exact form.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field( "Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View();
        }
        #endregion
        #region 内容编辑+CmsNewsItem_Edit_Add()
        /// <summary>
        /// 内容编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {

            // A non-blank F_Id query means edit and needs the CmsNewsItem_Edit right. Otherwise
            // the request is an add, which needs CmsNewsItem_Add and gets a fresh model with type,
            // dates and parent news filled in.
            MelteLio.Entities.T_CmsNewsItem model = new T_CmsNewsItem();
            //数据字典
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsNewsItem_Edit", "编辑")) { return null; }
                model = T_CmsNewsItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsNewsItem_Add", "添加")) { return null; }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;

                // When the parent news record exists, its Guid is copied into F_CmsNewsGuid.
                // Action_Edit_Add later parses that field with Guid.Parse, so the form must carry
                // a valid value.
                model.F_CmsNewsId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_CmsNewsId"], 0);
                if (model.F_CmsNewsId != 0)
                {
                    T_CmsNews mm = T_CmsNews.FindByF_Id(model.F_CmsNewsId);
                    if (mm != null)
                    {
                        model.F_CmsNewsGuid = mm.F_Guid;
                    }
                }
            }
            try
            {
                int type_id = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// Request validation is switched off so that markup in fields such as F_Info is accepted.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            //返回消息
            Common.Model.AjaxModel dengji = new AjaxModel();

            // Action is expected to be "Add" or "Edit". Any other value still goes through parsing
            // and ends at the closing View().
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_CmsNewsItem model = new T_CmsNewsItem();
            // On edit the stored record is loaded, and every field below is overwritten from the
            // form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsNewsItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Numeric fields fall back to "", and int.Parse or decimal.Parse throw on that, which
            // the catch below reports as a format error. So every numeric field, including F_Id on
            // add and a valid F_CmsNewsGuid, must be posted. For example, a blank F_Width makes
            // decimal.Parse("") throw.
            try
            {
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_CmsNewsId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsNewsId"], ""));
                model.F_CmsNewsGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsNewsGuid"], ""));
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Img = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Img"], "");
                model.F_File = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_File"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_SourceUrl = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SourceUrl"], "");
                model.F_Width = decimal.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Width"], ""));
                model.F_Height = decimal.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Height"], ""));
                model.F_FileSize = decimal.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_FileSize"], ""));
                model.F_ShapeRate = decimal.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ShapeRate"], ""));
                model.F_RGBColor = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_RGBColor"], "");
                model.F_HtmlColor = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_HtmlColor"], "");
                model.F_Shape = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Shape"], "");
                model.F_FenBianLvSize = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_FenBianLvSize"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                // Rights are checked only after parsing, so a malformed form reports a format
                // error before any rights failure. An add stamps both audit users from
                // Session["UserId"] and gets a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsNewsItem_Add", "添加")) { return null; }
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsNewsItem_Edit", "编辑")) { return null; }
                    // An edit is refused unless the posted F_Guid equals the stored Guid in string
                    // form.
                    string guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }

            }
            catch (Exception ex) { return Json(ReturnInfo.field("内容输入格式有误。"+ex.Message.ToString())); }


            // Name uniqueness is checked only for non-empty names. Add passes just the name, while
            // Edit at 475 also passes the record's id.
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (StringExpand.DefaultIsNullOrEmpty(model.F_Name, "").Length > 0 && T_CmsNewsItem.ConfirmName(model.F_Name) == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsNewsItem/Edit?Action=Edit&F_TypeId=CmsNewsItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    return Json(ReturnInfo.field( "添加失败"));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field( "添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // The same duplicate-name rule applies on update, with model.F_Id passed to
                // ConfirmName.
                if (StringExpand.DefaultIsNullOrEmpty(model.F_Name, "").Length > 0 && T_CmsNewsItem.ConfirmName(model.F_Name, model.F_Id) == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsNewsItem/Edit?Action=Edit&F_TypeId=CmsNewsItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            return View();
        }
        #endregion

        #region 删除信息
        /// <summary>
        /// Removal is soft first. A record whose status is not -1 is set to -1, and one already at
        /// -1 is deleted. Deleting id 7 twice therefore marks it on the first call and removes it
        /// on the second.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> returnstr = new List<string>();
            // Without edit permission the response is ["codeError"], not "false".
            if (!ControllerHelp.checkPermission(UserScope.Edit))
            {
                returnstr.Add("codeError");
                return Json(returnstr, JsonRequestBehavior.AllowGet);
            }

            // A trailing comma is trimmed so that Split does not yield an empty last id.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            string result = "false";
            try
            {
                string[] array = ids.Split(',');
                // More than one id needs DeleteMore. A single id is accepted with either
                // DeleteMore or Delete.
                if (array.Length > 1) { if (!checkAction("CmsNewsItem_DeleteMore", "多选删除")) { return null; } }
                else if (!checkActionMore("CmsNewsItem_DeleteMore,CmsNewsItem_Delete,", "多选删除")) { return null; }
                for (int i = 0; i < array.Length; i++)
                {
                    // A bad id or a missing record throws and ends the loop with "false". Records
                    // already processed keep their changes.
                    T_CmsNewsItem db = T_CmsNewsItem.FindByF_Id(int.Parse(array[i]));
                    if (db.F_MarkStatus != -1) { db.F_MarkStatus = -1; db.Update(); }
                    else { db.Delete(); }
                }
                result = "true";
            }
            catch
            {
                result = "false";
            }
            returnstr.Add(result);
            return Json(returnstr, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region 同一界面多操作

        [AdminAuthorize("CmsNewsItem_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> returnstr = new List<string>();
            string result = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The ids are normalised by ReFormatIds. A list that is empty after that returns
            // "true" without changing anything.
            ids = Common.Utils.StringHelper.ReFormatIds(ids); 

            if (string.IsNullOrWhiteSpace(ids))
            {
                result = "true";
                returnstr.Add(result);
                return Json(returnstr, JsonRequestBehavior.AllowGet);
            }

            //特殊扩展功能 T_CmsNewsItem
            switch (actionName)
            {
                // actionArg carries the new status. A missing or non-numeric value becomes 0.
                case "markstatus":
                    {
                        int status = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
                        T_CmsNewsItem.Change_MarkStatus(ids, status);
                        break;
                    }
                case "type":
                    {
                        int typeid = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
                        // A type id of 0, whether from a missing or a non-numeric argument, is
                        // skipped and nothing changes.
                        if (typeid != 0)
                        {
                            T_CmsNewsItem.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                        }
                        break;
                    }
                case "types":
                    {
                        T_CmsNewsItem.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, string.Empty));
                        break;
                    }
                case "recommend":
                    {
                        // actionArg is a comma list of recommend ids. Empty entries, such as those
                        // from "3,,5,", are skipped, and each remaining one is applied to all ids
                        // under the CmsNewsItem module name.
                        string[] types = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                        for (int i = 0; i < types.Length; i++)
                        {
                            string _t = types[i];
                            if (!string.IsNullOrEmpty(_t))
                            {
                                T_Recommend.Recommend(ids, Common.Enums.ModuleMarkName.CmsNewsItem.ToString(), StringExpand.DefaultIsNullOrEmpty(_t, 0));
                            }
                        }
                    }
                    break;
                default: break;
            }
            // Every path that reaches the end, including an unknown actionName or a skipped type
            // change, reports "true".
            result = "true";
            returnstr.Add(result);
            return Json(returnstr, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
