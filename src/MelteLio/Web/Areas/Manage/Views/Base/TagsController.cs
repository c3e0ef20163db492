/*
 * Serves the admin screens for T_Tags records: a paged list whose rows are filtered by the user's
 * rights, an Excel export of the same query, a detail view guarded by the record's Guid, one form
 * action that both adds and edits, a delete that first marks and then removes, and bulk status,
 * type and recommendation changes. List_Data builds a T_TagsParams filter from the user's
 * data-scope rights and the search inputs, runs T_Tags.GetPager once, and then either renders HTML
 * rows or hands the models to List_Excel. ListHead and ListHeadEn drive both the table header and
 * which cells each row gets, so those strings and the per-column blocks must stay in step. Rights
 * come from the AdminAuthorize attribute on some actions and from checkAction, checkActionMore and
 * ControllerHelp inside others.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Every action here works on T_Tags entities. baseTypeId, GetUserId, checkAction and the other
    /// helpers used without qualification are inherited, not declared in this class.
    /// </summary>
    public class TagsController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix of the exported file name: Tags_ followed by the timestamp and .xls.
        /// </summary>
        public const string sign = "Tags_";

        /// <summary>
        /// Column labels, separated by '#'. The list and Excel code test each label with IndexOf to
        /// decide whether to emit that column, so deleting a label here drops the column in both
        /// outputs.
        /// </summary>
        public string ListHead = "序号#类别#封面图#名称#状态#排序#更新日期#更新人";//表头
        /// <summary>
        /// Field names paired by position with ListHead when PageUtils.TableHeader builds the
        /// header. Both strings need the same number of entries in the same order.
        /// </summary>
        public string ListHeadEn = "F_Id#F_TypeId#F_Logo#F_Name#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId";//表头
        /// <summary>
        /// Sets the inherited baseTypeId on every instance before any action runs. The value is
        /// used as given.
        /// </summary>
        public TagsController()
        {
            baseTypeId = 11889;
        }

        /// <summary>
        /// Prepares only the page shell: toolbar actions, the user's permission string and the
        /// search dropdown items. List_Data produces the table rows separately.
        /// </summary>
        [AdminAuthorize("Tags_List")]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("Tags", "[内容标签]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View();
        }


        /// <summary>
        /// Builds the filter from the data-scope rights and the search fields, then runs one pager
        /// query. It then returns either an Excel file, when isData is 'false', or the table HTML
        /// wrapped in JSON.
        /// </summary>
        [AdminAuthorize("Tags_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // A missing isData means a normal table request, and a missing isAll means export
            // everything. Only 'false' in isData switches to the Excel path below.
            isData = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            #region 查询条件处理

            T_TagsParams p = new T_TagsParams();


            // Data-scope rights come back as a comma-separated string of view action names for
            // this user.
            string strCheckStrings = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 465);

            if (strCheckStrings.ToLower().Trim() != "")
            {
                int dataCount = 0;

                bool alldata = false;
                // Names are matched exactly and case-sensitively after a plain Split, so spaces
                // around the commas prevent a match. Tags_AllData wins in either order: if
                // Tags_Personal comes first it sets personal mode, and the later Tags_AllData
                // turns F_PersonalData back off.
                foreach (string i in strCheckStrings.Split(','))
                {
                    if (i == "Tags_AllData")
                    {
                        dataCount += 1;
                        p.F_AllData = true;
                        p.F_PersonalData = false;

                        alldata = true;
                    }
                    if (i == "Tags_Personal")
                    {
                        if (alldata == false)
                        {
                            dataCount += 1;
                            p.F_PersonalData = true;
                            p.F_PersonalUserId = GetUserId();
                        }
                    }
                }
                // When no recognised scope name is found, the filter falls back to F_NoneData, the
                // same as for an empty rights string.
                if (dataCount == 0)
                {
                    p.F_NoneData = true;
                }
            }
            else
            {
                p.F_NoneData = true;
            }




            // TypeId is required. A missing or non-numeric value makes int.Parse throw, and the
            // request fails.
            p.F_TypeId = int.Parse(TypeId);


            p.F_SearchType = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            p.F_SearchDateType = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // strName is a single search box whose meaning depends on strSearchType. An unknown or
            // empty type sets no text filter at all.
            switch (p.F_SearchType.Trim().ToLower())
            {
                case "name":
                    {
                        p.F_Name = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                        break;
                    }
                case "markname":
                    {
                        p.F_MarkName = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                        break;
                    }
                case "id":
                    {
                        p.F_Id = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, 0);
                        break;
                    }
                case "guid":
                    {
                        p.F_Guid = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strName, "");
                        break;
                    }
            }


            // Both date modes fill the same F_DateBegin and F_DateEnd fields; only
            // F_SearchDateType in p tells them apart. An empty bound is left unset, and
            // DateTime.Parse throws on text it cannot read.
            switch (p.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    {
                        if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        {
                            p.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        {
                            p.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                        break;
                    }
                case "updatedate":
                    {
                        if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                        {
                            p.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                        {
                            p.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                        break;
                    }
            }

            // The range is only checked when both ends are set. Days counts whole days, so a range
            // within one day, say 08:00 to 20:00, gives 0 and is rejected. The error goes through
            // errorInfo, and the action returns null.
            if (p.F_DateBegin != null && p.F_DateEnd != null)
            {
                if ((Convert.ToDateTime(p.F_DateEnd) - Convert.ToDateTime(p.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }



            // Any status text that int.Parse rejects, including null or empty, becomes -100. That
            // value is passed to the pager unchanged.
            try
            {
                p.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                p.F_MarkStatus = -100;
            }
            #endregion
            #region 导出数据需要加载全部数据
            // For export-all the page size becomes int.MaxValue, so the single requested page
            // holds every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            #endregion
            // The caller's strWhere is discarded, so filtering runs only through p. strOrder goes
            // through SafeOrder before it reaches GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            MelteLio.Entities.T_TagsPager pager = MelteLio.Entities.T_Tags.GetPager(p, strWhere, strOrder, currentPage, pageSize);
            List<T_Tags> models = pager.Data;
            #region 导出数据
            // On the export path, the right that matches isAll is checked only after the query has
            // run. A failed check returns null instead of a file.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("Tags_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("Tags_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }

                return List_Excel(models);
            }
            #endregion

            //表数据
            string list = "";

            // editpower turns true only when the lowercased action string contains neither
            // ',tags_list,' nor ',tags_deletemore,'; the commas are part of the match. The flag is
            // passed to TableHeader, and when it is true the row checkbox is left out.
            bool editpower = false;
            string actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (actions.IndexOf(",Tags_List,".ToLower()) < 0 && actions.IndexOf(",Tags_DeleteMore,".ToLower()) < 0)
            {
                editpower = true;
            }

            string Header = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), editpower);
            list += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + Header + "<tbody>";
            // Each row appends its cells in the same order as ListHead. Reordering these blocks
            // without also reordering ListHead and ListHeadEn puts cells under the wrong headers.
            for (int i = 0; i < models.Count; i++)
            {
                list += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!editpower)
                {
                    // The checkbox value is the record id and its alt is the HTML-encoded name.
                    list += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                if (ListHead.IndexOf("序号") >= 0)
                {
                    list += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("类别") >= 0)
                {
                    // Rows without a loaded type still get an empty cell, so the later columns
                    // stay aligned.
                    if (models[i].T_Type == null)
                    {
                        list += WebAction.GetTableTdInfo("", "", "", "", 120);
                    }
                    else
                    {
                        list += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].T_Type.F_Name.DefaultIsNullOrEmpty("")), "", "", "", 120);
                    }
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    list += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    list += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "green", "bold");
                }

                if (ListHead.IndexOf("状态") >= 0)
                {
                    list += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", 80);
                }


                if (ListHead.IndexOf("排序") >= 0)
                {
                    list += WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "green", "bold", 80);
                }

                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    DateTime AddDate = models[i].F_UpdateDate;
                    list += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    list += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "green", "bold", 80);
                }
                string btnDelete = "";
                string btnEdit = "";
                string btnView = "";

                // Button visibility is taken from the user's action string, again matched with the
                // surrounding commas.
                string useractions = GetUserAcitonString().ToLower();

                if (useractions.IndexOf(",Tags_Edit,".ToLower()) >= 0)
                {
                    // The templates keep positional placeholders that are filled per row by the
                    // second string.Format. Literal quotes and braces come in as arguments {2},
                    // {3} and {4}, so they survive formatting.
                    btnEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Tags/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Tags_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (useractions.IndexOf(",Tags_View,".ToLower()) >= 0)
                {
                    btnView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Tags/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Tags_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (useractions.IndexOf(",Tags_Delete,".ToLower()) >= 0)
                {
                    btnDelete = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // The first pass only joins the three templates. Because they are passed as
                // arguments, their braces are not parsed here.
                string action = string.Format(@"
{0}
{1}
{2}
", btnDelete, btnEdit, btnView);
                // The second pass fills the placeholders: {0} id, {1} type id, {2} a double quote,
                // {3} and {4} braces, {5} encoded name, {6} Guid. For id 12 and type 3, the edit
                // link becomes /Manage/Tags/Edit?Action=Edit&F_TypeId=3&F_Id=12 with
                // param="{msg:'gogo'}", and delete becomes onclick="Item_DelItem('12');".
                action = string.Format(action, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), '"', "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
                list += WebAction.GetTableTdInfo(action, "", "", "", 160);
                list += "</tr>";
            }
            list += "</tbody></table>";
            // Pager markup is appended after the table. The whole HTML goes back as the only
            // element of a JSON string array.
            list += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            List<string> userInfo = new List<string>();
            userInfo.Add(list);
            return Json(userInfo, JsonRequestBehavior.AllowGet);

        }


        /// <summary>
        /// Writes one header row plus one row per model into a single-sheet .xls with GemBox. It
        /// returns the sheet as a download named from sign and the current time.
        /// </summary>
        public FileResult List_Excel(List<T_Tags> models)
        {
            IList<string> list = new List<string>();
            // Header texts are the ListHead labels in their declared order.
            for (int j = 0; j < ListHead.Split('#').Length; j++)
            {
                list.Add(ListHead.Split('#')[j]);
            }

            string filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string url = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var workbook = new ExcelFile();
            var worksheet = workbook.Worksheets.Add("Sheet1");

            // Row 0 holds the headers, so data row i is written to sheet row i + 1.
            int startRow = 1;
            if (list != null && list.Count > 0)
            {
                for (int t = 0; t < list.Count; t++)
                {
                    worksheet.Columns[t].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    worksheet.Columns[t].Width = 6000;//设置栏宽  
                    worksheet.Rows[0].Height = 360;//设置行高  
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    worksheet.Cells[0, t].Value = list[t];
                    worksheet.Cells[0, t].Style.Font.Size = 210;//设置单元格文字大小  
                    worksheet.Cells[0, t].Style.Font.Color = System.Drawing.Color.White;
                    worksheet.Cells[0, t].Style.FillPattern.SetPattern(FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            for (int i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + startRow].Height = 360;//设置行高  
                worksheet.Rows[i + startRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Cell columns are fixed numbers, not looked up from ListHead: 序号 0, 类别 1, 封面图 2,
                // 名称 3, 状态 4, 排序 5, 更新日期 6, 更新人 7. This matches the header order.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    worksheet.Cells[i + startRow, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("类别") >= 0)
                {
                    worksheet.Cells[i + startRow, 1].Value = models[i].T_Type == null ? "" : models[i].T_Type.F_Name.ToString();
                }
                if (ListHead.IndexOf("名称") >= 0)
                {
                    worksheet.Cells[i + startRow, 3].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    worksheet.Cells[i + startRow, 2].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }

                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is written as its raw number, not the display text used in the HTML
                    // list.
                    worksheet.Cells[i + startRow, 4].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString();
                }

                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + startRow, 5].Value = models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString();
                }

                // 浏览次数 and the three labels after it are not in ListHead, so these four blocks
                // write nothing. Columns 6 and 7 therefore carry only the update date and the
                // update user.
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    worksheet.Cells[i + startRow, 6].Value = models[i].F_ViewNum == null ? "" : models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    worksheet.Cells[i + startRow, 7].Value = models[i].F_GuestBookNum == null ? "" : models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞次数") >= 0)
                {
                    worksheet.Cells[i + startRow, 8].Value = models[i].F_GoodNum == null ? "" : models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评次数") >= 0)
                {
                    worksheet.Cells[i + startRow, 9].Value = models[i].F_BadNum == null ? "" : models[i].F_BadNum.ToString();
                }

                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    worksheet.Cells[i + startRow, 6].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The export holds the updater's id, whereas the HTML list shows the updater's
                    // name.
                    worksheet.Cells[i + startRow, 7].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString();
                }
            }
            // The workbook is saved to a uniquely named temp file, read back into memory and
            // deleted before the bytes are returned. The response therefore does not need the file
            // to stay on disk.
            workbook.SaveXls(url);
            byte[] fileData = System.IO.File.ReadAllBytes(url);
            System.IO.File.Delete(url);
            return File(fileData, "application/ms-excel", filename);
        }

        /// <summary>
        /// Requires both the Tags_View right and a Guid query value. A missing Guid, or one that
        /// differs from the record's F_Guid, returns a JSON message instead of the view.
        /// </summary>
        [AdminAuthorize("Tags_View")]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_Tags model = new T_Tags();
            model = T_Tags.FindByF_Id(id);
            // The comparison is ordinal against Guid.ToString() in its default form (lowercase,
            // hyphenated). The query value must therefore match that form exactly.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// Opens the add/edit form and fills the dropdown data the view uses.
        /// </summary>
        public ActionResult Edit()
        {
            T_Tags model = new T_Tags();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A non-blank F_Id selects edit mode, which needs Tags_Edit. Otherwise add mode needs
            // Tags_Add and starts from a new record.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("Tags_Edit", "编辑"))
                {
                    return null;
                }
                model = T_Tags.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

            }
            else
            {

                if (!checkAction("Tags_Add", "添加"))
                {
                    return null;
                }
                // Add mode can preselect the type from F_TypeId, which must be an integer if
                // present.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }

            try
            {
                int TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// Request validation is turned off, so fields such as F_Info may carry HTML markup. The
        /// same action handles both Add and Edit, chosen by the posted Action field.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            MelteLio.Common.Model.AjaxModel am = new MelteLio.Common.Model.AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_Tags models = new T_Tags();
            // In edit mode the stored record is loaded first and the posted fields are then copied
            // over it. Fields not in this list, such as the add date, add user and Guid, keep
            // their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                models = MelteLio.Entities.T_Tags.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Each int.Parse turns a missing field into '' and throws. All numeric fields,
            // counters included, must therefore be posted as integers even when adding. The catch
            // turns any such error into a message carrying ex.Message.
            try
            {
                models.F_Id = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                models.F_TypeId = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                models.F_TypeIds = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                models.F_SeoTitle = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                models.F_SeoKeyWord = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                models.F_SeoDescription = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                models.F_Name = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                models.F_SubTitle = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                models.F_Logo = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                models.F_Imgs = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                models.F_Files = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                models.F_KeyWords = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_KeyWords"], "");
                models.F_MarkStatus = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                models.F_MarkName = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                models.F_SortOrder = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                models.F_Info = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                models.F_ViewNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                models.F_GuestBookNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                models.F_GoodNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                models.F_BadNum = int.Parse(MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));



                // Any Action other than 'Edit' goes through the add branch: add right, timestamps,
                // both user ids from Session["UserId"] and a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("Tags_Add", "添加"))
                    {
                        return null;
                    }
                    models.F_AddDate = DateTime.Now;
                    models.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    models.F_UpdateDate = DateTime.Now;
                    models.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    models.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //Edit
                    if (!checkAction("Tags_Edit", "编辑"))
                    {
                        return null;
                    }

                    // Edit is refused unless the posted F_Guid equals the stored Guid string, so
                    // an id alone cannot target a record.
                    string formGuid = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (models.F_Guid.ToString() != formGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    models.F_UpdateDate = DateTime.Now;
                    models.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Name uniqueness is checked before saving: plain ConfirmName on add, and ConfirmName
            // with the record's own id on edit. An Action value other than Add or Edit passes the
            // steps above but saves nothing and returns View().
            if (Request.Form["Action"].ToString() == "Add")
            {
                if (MelteLio.Entities.T_Tags.ConfirmName(models.F_Name) == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    MelteLio.Entities.T_Tags.Save(models);
                    if (models != null)
                    {
                        // On success the client is sent to the edit form, whose URL is built from
                        // models.F_Id after Save.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/Tags/Edit?Action=Edit&F_TypeId=Tags_TypeId&F_Id=" + models.F_Id.ToString(), "Tag_List_Info_" + models.F_Id.ToString()));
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
                if (MelteLio.Entities.T_Tags.ConfirmName(models.F_Name, models.F_Id) == true)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    MelteLio.Entities.T_Tags.Update(models);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/Tags/Edit?Action=Edit&F_TypeId=Tags_TypeId&F_Id=" + models.F_Id.ToString(), "Tag_List_Info_" + models.F_Id.ToString()));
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


        /// <summary>
        /// Deletion takes two calls per record. The first sets F_MarkStatus to -1 and updates the
        /// record; a second call on a record already at -1 removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> userInfo = new List<string>();
            string returnInfo = "false";
            // If ControllerHelp.checkPermission fails, the reply is ['codeError'] instead of
            // 'true' or 'false'.
            if (!ControllerHelp.checkPermission(10001))
            {
                userInfo.Add("codeError");
                return Json(userInfo, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed, so '5,7,' splits into two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] id = ids.Split(',');
                // Several ids need Tags_DeleteMore, while a single id accepts either
                // Tags_DeleteMore or Tags_Delete.
                if (id.Length > 1)
                {
                    if (!checkAction("Tags_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("Tags_DeleteMore,Tags_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }

                // Records are handled in order, and changes made before a failure stay in place.
                // For '5,7,x' the first two are changed, int.Parse('x') throws, and the reply is
                // 'false' even though 5 and 7 stay changed.
                for (int i = 0; i < id.Length; i++)
                {
                    T_Tags model = MelteLio.Entities.T_Tags.FindByF_Id(int.Parse(id[i]));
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
                returnInfo = "true";
            }
            catch
            {
                returnInfo = "false";
            }
            userInfo.Add(returnInfo);
            return Json(userInfo, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Applies one bulk change to a list of ids. The reply is ['true'] whenever the call
        /// completes.
        /// </summary>
        [AdminAuthorize("Tags_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> userInfo = new List<string>();
            string returnInfo = "false";

            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");

            // An id list that is blank after ReFormatIds ends the call with 'true' and no change.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                returnInfo = "true";
                userInfo.Add(returnInfo);
                return Json(userInfo, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an int with default 0. markstatus applies that number directly,
            // while type skips the change when it is 0.
            int rActionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus": //批量修改审核状态
                    {
                        MelteLio.Entities.T_Tags.Change_MarkStatus(ids, rActionArg);
                        break;
                    }
                case "type": //批量修改类别
                    {
                        if (rActionArg == 0)
                        {
                            break;
                        }
                        MelteLio.Entities.T_Tags.Change_Type(ids, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                        break;
                    }
                case "types": //批量修改类别
                    {
                        // types passes actionArg through as the raw string.
                        MelteLio.Entities.T_Tags.Change_Types(ids, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                        break;
                    }
                case "recommend": //批量推荐
                    {

                        // recommend treats actionArg as comma-separated category ids and calls
                        // T_Recommend.Recommend once per non-empty entry. For example, '3,,8'
                        // gives two calls, for 3 and 8, each with the full id list and the F_Tags
                        // module name.
                        string[] aargs = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                        for (int i = 0; i < aargs.Length; i++)
                        {

                            string cateId = aargs[i];
                            if (!string.IsNullOrEmpty(cateId))
                            {
                                MelteLio.Entities.T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.F_Tags.ToString(), MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(cateId, 0));
                            }
                        }

                        break;
                    }
            }

            // An unknown actionName changes nothing and still returns 'true'. There is no catch
            // here, so exceptions from the entity calls propagate instead of becoming 'false'.
            returnInfo = "true";
            userInfo.Add(returnInfo);
            return Json(userInfo, JsonRequestBehavior.AllowGet);
        }
    }
}
