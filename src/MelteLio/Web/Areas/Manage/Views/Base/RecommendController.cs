/*
 * Serves the admin pages for recommendation records: a list page, an AJAX endpoint that returns a
 * paged HTML table or an Excel export, a view page, an add/edit form with its save handler, a
 * two-stage delete and batch actions. List_Data turns the caller's permission string and search
 * fields into a T_RecommendParams and passes it to T_Recommend.GetPager. It then either renders
 * the rows into one HTML string, returned as a one-element JSON array, or hands the page of rows
 * to List_Excel. ListHead and ListHeadEn drive the table header, the per-column checks and the
 * Excel header row, so their order must match the fixed column indices List_Excel writes. The edit
 * form posts to Action_Edit_Add, which tells add from edit by the "Action" form field and requires
 * the stored Guid on edit.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using System.Web.UI;
using GemBox.ExcelLite;
using MelteLio.Common;


namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class RecommendController : BaseSystemAdmin
    {
        /// <summary>
        /// Prefix for the downloaded export's file name, e.g. "Recommend_" followed by the
        /// yyyyMMddhhmmss timestamp and ".xls".
        /// </summary>
        public const string sign = "Recommend_";
        /// <summary>
        /// Column headers separated by '#'. The table and export code test each header with
        /// IndexOf, so removing one here drops that column. Position i must line up with position i
        /// of ListHeadEn and with column index i in List_Excel.
        /// </summary>
        public string ListHead = "序号#类别#信息模型#标题#状态#内容ID#排序#更新日期#更新人";
        /// <summary>
        /// Field names in the same order as ListHead; both arrays go to PageUtils.TableHeader
        /// together.
        /// </summary>
        public string ListHeadEn= "F_Id#F_TypeId#F_MarkName#F_Name#F_MarkStatus#F_InfoId#F_SortOrder#F_UpdateDate#F_UpdateUserId";
        public RecommendController()
        {
            // Fixes the inherited baseTypeId for every instance of this controller.
            this.baseTypeId = 11894;
        }

        [AdminAuthorize("Recommend_List", "", false)]
        public ActionResult List()
        {
            // Fills ViewData for the list view: the module's action buttons, the user's permission
            // string, and the option lists for the search field, the date search and the mark
            // status filter.
            ViewData["actions"] = GetActions("Recommend","[推荐模块]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());//权限。
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View();
        }

        [AdminAuthorize("Recommend_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId
            , string strName, string strCommonId
            , string strMarkStatus
            , string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd
            , string isData, string isAll
            )
        {           
            // Both flags default to "true", so a request without them renders the HTML table;
            // isData == "false" switches to an Excel export.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");

            // The requested page size is routed through PageUtils.PageSizeCookie before it is used
            // for the query.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_RecommendParams pams = new T_RecommendParams();

            //用戶全部权限
            string strUserPermit = T_User.GetFunctionViewActionStringByUserId(GetUserId(),466);

            // Derives the data scope from the user's view permissions. Entries are matched exactly
            // as split, without trimming. Recommend_AllData sets all-data, clears personal and
            // blocks a later Recommend_Personal. A Personal entry seen first is overridden to
            // false by a later AllData, though F_PersonalUserId stays set. For example,
            // "Recommend_Personal,Recommend_AllData" gives pCount 2 and all data. A string with
            // neither entry, or an empty string, sets F_NoneData.
            if (strUserPermit.ToLower().Trim() != "")
            {
                int pCount = 0;
                bool isinit = false;
                foreach (string permit in strUserPermit.Split(','))
                {
                    switch (permit)
                    {
                        case "Recommend_AllData":
                            pCount++;
                            pams.F_AllData = true;
                            pams.F_PersonalData = false;
                            isinit = true;
                            break;
                        case "Recommend_Personal":
                            if (isinit== false)
                            {
                                pCount++;
                                pams.F_PersonalData = true;
                                pams.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }

                if (pCount == 0)
                {
                    pams.F_NoneData = true;
                }
            }
            else
            {
                pams.F_NoneData = true;
            }

            // TypeId must be an integer string; Int32.Parse throws on null or other text.
            pams.F_TypeId = Int32.Parse(TypeId);

            pams.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            pams.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            // strName is the single search box; the search type decides which filter it fills. An
            // empty or unrecognised type leaves every text filter unset. "id" goes through the int
            // overload of DefaultIsNullOrEmpty with default 0.
            switch (pams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pams.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    pams.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    pams.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    pams.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }

            //日期类型筛选
            switch (pams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        pams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        pams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    
                    break;
                default:
                    break;
            }

            // Checked only when both ends are set. TimeSpan.Days truncates, so an end on the same
            // day as the begin, or under 24 hours after it, gives 0 and is rejected. errorInfo is
            // called and the action returns null.
            if (pams.F_DateBegin != null && pams.F_DateEnd != null)
            {
                if ((Convert.ToDateTime(pams.F_DateEnd) - Convert.ToDateTime(pams.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }

            //审核状态
            try
            {
                // A missing or non-integer status becomes -100, which is what GetPager then
                // receives.
                pams.F_MarkStatus = Int32.Parse(strMarkStatus);
            }
            catch
            {
                pams.F_MarkStatus = -100;
            }



            //导出数据。
            if (isData == "false" && isAll == "true")
            {
                pageSize = Int32.MaxValue;
            }

            // Any client-supplied strWhere is discarded, and strOrder is passed through SafeOrder
            // before reaching GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_RecommendPager pager = T_Recommend.GetPager(pams, strWhere, strOrder, currentPage, pageSize);

            List<T_Recommend> pagerList = pager.Data;

            // The export permission is checked after the query has already run. Failing
            // checkAction returns null instead of a file. isAll is lowercased here but not in the
            // page-size check above.
            if (isData == "false")//导出Excel。
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("Recommend_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("Recommend_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(pagerList);
            }

            //一般信息表格。
            string Info = "";            

            // isshow is true only when the action string contains neither ",recommend_list," nor
            // ",recommend_deletemore,". In that case the checkbox column is left out of both the
            // header and each row.
            bool isshow = false;
            string qxinfo = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();

            if (qxinfo.IndexOf(",Recommend_List,".ToLower()) < 0
                && qxinfo.IndexOf(",Recommend_DeleteMore,".ToLower()) < 0
                )
            {
                isshow = true;
            }

            string strHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isshow);
            // The whole table is built by string concatenation into Info, which becomes the single
            // JSON element at the end.
            Info = Info + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            for (int i = 0; i < pagerList.Count; i++)
            {
                Info = Info + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isshow)
                {
                    // The checkbox carries the record id as its value and the HTML-encoded title
                    // as alt, for the page's multi-select actions.
                    Info = Info + "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".
                        Replace("$F_Id", pagerList[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(pagerList[i].F_Name.DefaultIsNullOrEmpty("")));
                }
                // Each cell is emitted only when its header text is in ListHead. The last
                // GetTableTdInfo argument is the width, with -1 for the title column.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    Info = Info + WebAction.GetTableTdInfo(pagerList[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "",80);
                }
                if (ListHead.IndexOf("类别") >= 0)
                {
                    // A record without a loaded T_Type gets an empty category cell.
                    Info = Info + WebAction.GetTableTdInfo(pagerList[i].T_Type==null?"": HttpUtility.HtmlEncode(pagerList[i].T_Type.F_Name.DefaultIsNullOrEmpty("")), "left", "", "", 120);
                }
                if (ListHead.IndexOf("信息模型") >= 0)
                {
                    Info = Info + WebAction.GetTableTdInfo(pagerList[i].F_MarkName.DefaultIsNullOrEmpty(""), "left", "", "", 120);
                } 
                if (ListHead.IndexOf("标题") >= 0)
                {
                    Info = Info + WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(pagerList[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold",-1);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    Info = Info + WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(pagerList[i].F_MarkStatus), "", "", "",80);
                }
                if (ListHead.IndexOf("内容ID") >= 0)
                {
                    Info = Info + WebAction.GetTableTdInfo(pagerList[i].F_InfoId.DefaultIsNullOrEmpty(""), "", "", "",80);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    Info = Info + WebAction.GetTableTdInfo(pagerList[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "", "",80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // Dates are shown as yyyy-MM-dd HH:mm:ss, in 24-hour form.
                    Info = Info + WebAction.GetTableTdInfo(pagerList[i].F_UpdateDate==null?"": pagerList[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    Info = Info + WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(pagerList[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "",80);
                }

                string DelInfo = "";
                string EditInfo = "";
                string ViewInfo = "";
                // The action string is fetched for every row. Each link template below is kept
                // only when the matching comma-bounded action name is present.
                string strUserAction = GetUserAcitonString().ToLower();
                if (strUserAction.IndexOf(",Recommend_Edit,".ToLower()) >= 0)
                {
                    // The templates contain composite-format placeholders filled later: {0} id,
                    // {1} type id, {2} a double quote, {3}/{4} braces, {5} encoded title and {6}
                    // Guid. {2}{3}msg:'gogo'{4}{2} therefore renders as param="{msg:'gogo'}".
                    EditInfo = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Recommend/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Recommend_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (strUserAction.IndexOf(",Recommend_View,".ToLower()) >= 0)
                {
                    ViewInfo = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Recommend/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Recommend_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (strUserAction.IndexOf(",Recommend_Delete,".ToLower()) >= 0)
                {
                    DelInfo = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only concatenates the Delete, Edit and View templates in that
                // order. They are inserted as arguments, so their placeholders survive this step
                // untouched.
                string MoreInfo = string.Format(@"
{0}
{1}
{2}
"
     , DelInfo, EditInfo, ViewInfo
     );
                // The second Format fills the placeholders. For F_Id 5 and F_TypeId 3, the edit
                // link becomes /Manage/Recommend/Edit?Action=Edit&F_TypeId=3&F_Id=5, and the view
                // link carries the record's Guid, which View requires.
                MoreInfo = string.Format(MoreInfo, pagerList[i].F_Id.ToString(), pagerList[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(pagerList[i].F_Name),pagerList[i].F_Guid.ToString());


                Info = Info + WebAction.GetTableTdInfo(MoreInfo, "", "", "", 160);
                Info = Info + "</tr>";
            }
            Info = Info + "</tbody></table>";
            //组合页码信息
            Info = Info + PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            // The HTML is wrapped in a one-element list, so the client reads index 0 of the JSON
            // array.
            List<string> list = new List<string>();
            list.Add(Info);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Writes header row 0 from ListHead and one row per model from row s = 1, using fixed
        /// column indices 0–8 that follow ListHead's order. Category and updater are written as
        /// their raw ids, and null values become empty strings. The workbook is saved to a uniquely
        /// named temp file, read back into memory and deleted before the bytes are returned as an
        /// application/ms-excel download.
        /// </summary>
        public FileResult List_Excel(List<Entities.T_Recommend> models)
        {
            IList<string> head = new List<string>();
            // Builds head from ListHead split on '#', giving one header per column, nine in total.
            for (int i = 0; i < MelteLio.Common.Utils.StringHelper.Split(ListHead, "#").Length; i++)
            {
                head.Add(MelteLio.Common.Utils.StringHelper.Split(ListHead, "#")[i]);
            }
            // The download name is separate from the temp path, so concurrent exports never share
            // a file on disk.
            String fileName =sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
           
            String path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
           
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            int d = head.Count;
            int datarows = models.Count;
            int s =1;

            if (head != null && head.Count > 0)
            {
                for (int j = 0; j < head.Count; j++)
                {
                    // Every header column is centred, and header row 0 gets a fixed height, white
                    // text on a gray fill.
                    ws.Columns[j].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[j].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, j].Value = head[j];
                    ws.Cells[0, j].Style.Font.Size = 10 * 21;
                    ws.Cells[0,j].Style.Font.Color = System.Drawing.Color.White;
                    ws.Cells[0, j].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                   
                }
            }
            for (int i = 0; i < models.Count; i++)
            {
                // Row i + s skips the header, so model 0 lands in sheet row 1.
                ws.Rows[i + s].Height = 360;
                ws.Rows[i + s].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[i + s, 0].Value = (models[i].F_Id == null ? ""  : models[i].F_Id.ToString());
                }
                if (ListHead.IndexOf("类别") >= 0)
                {
                    ws.Cells[i + s, 1].Value = (models[i].F_TypeId == null ? ""  : models[i].F_TypeId.ToString());
                }
                if (ListHead.IndexOf("信息模型") >= 0)
                {
                    ws.Cells[i + s, 2].Value = (models[i].F_MarkName == null ? ""  : models[i].F_MarkName.ToString());
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    ws.Cells[i + s, 3].Value = (models[i].F_Name == null ? ""  : models[i].F_Name.ToString());
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    ws.Cells[i + s, 4].Value = (models[i].F_MarkStatus == null ? ""  : models[i].F_MarkStatus.ToString());
                }
                if (ListHead.IndexOf("内容ID") >= 0)
                {
                    ws.Cells[i + s, 5].Value = (models[i].F_InfoId == null ? ""  : models[i].F_InfoId.ToString());
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[i + s, 6].Value = (models[i].F_SortOrder == null ? ""  : models[i].F_SortOrder.ToString());
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[i + s, 7].Value = (models[i].F_UpdateDate == null ? ""  : models[i].F_UpdateDate.ToString());
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ws.Cells[i + s, 8].Value = (models[i].F_UpdateUserId == null ? ""  : models[i].F_UpdateUserId.ToString());
                }
            }
            // Save, read and delete run in this order, so the temp file exists only for the time
            // needed to load its bytes.
            ef.SaveXls(path);
            byte[] fileData = System.IO.File.ReadAllBytes(path);
            System.IO.File.Delete(path);
            return File(fileData, "application/ms-excel", fileName);
        }

        #region View

        /// <summary>
        /// Access by id alone is refused: the Guid query value must equal the record's F_Guid, and
        /// list links supply it. A missing or mismatched Guid returns a JSON error rather than the
        /// view.
        /// </summary>
        [AdminAuthorize("Recommend_View", "", false)]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_Recommend m1 = new T_Recommend();
            m1 = T_Recommend.FindByF_Id(id);
            if (m1.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = m1;
            return View();
        }
        #endregion

        #region 编辑
        /// <summary>
        /// A non-blank F_Id query value means edit and requires Recommend_Edit, loading the record.
        /// Otherwise it is an add that requires Recommend_Add and starts a new record, with the
        /// type preloaded from F_TypeId when given and both dates set to now.
        /// </summary>
        public ActionResult Edit()
        {
            T_Recommend m1 = new T_Recommend();            
          

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            //编辑
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("Recommend_Edit", "编辑"))
                {
                    return null;
                }
                m1 = T_Recommend.FindByF_Id(Int32.Parse(Request.QueryString["F_Id"].ToString()));
                
            }//添加
            else
            {
                if (!checkAction("Recommend_Add", "添加"))
                {
                    return null;
                }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    m1.F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString()
                    .Trim());
                    m1.T_Type = T_Type.FindByF_Id(m1.F_TypeId);
                }

                m1.F_AddDate = DateTime.Now;
                m1.F_UpdateDate = DateTime.Now;
            }

            try
            {
                Int32.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }
            ViewData.Model = m1;
            return View();
        }

        /// <summary>
        /// Input validation is off so form fields may contain HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel model = new AjaxModel();

            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            else
            {
                T_Recommend m = new T_Recommend();
                // Edit loads the stored record first, so fields not assigned below keep their
                // stored values. Add starts from a new object.
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    m = T_Recommend.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));


                }
                try
                {
                    // Every Int32.Parse and Boolean.Parse turns a missing field into "" first,
                    // which throws and is reported by the catch below as a format error. F_Id,
                    // F_TypeId, F_IsImg ("true"/"false"), F_MarkStatus, F_InfoId and F_SortOrder
                    // must therefore all be posted.
                    m.F_Id = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));

                    m.F_TypeId = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                    m.F_TypeIds =StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                    m.F_Name =StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                    m.F_Logo =StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                    m.F_IsImg = Boolean.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                    m.F_MarkStatus = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                    m.F_MarkName =StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                    m.F_InfoId = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_InfoId"], ""));
                    m.F_SortOrder = Int32.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));




                    // Any Action other than "Edit" takes this branch. It needs Recommend_Add,
                    // stamps add and update times and users from Session["UserId"], and gives the
                    // record a fresh Guid.
                    if (Request.Form["Action"].ToString() != "Edit")//添加操作时的特有属性赋值。
                    {
                        if (!checkAction("Recommend_Add", "添加"))
                        {
                            return null;
                        }

                        m.F_AddDate = DateTime.Now;
                        m.F_AddUserId = Int32.Parse(Session["UserId"].ToString());


                        m.F_UpdateDate = DateTime.Now;
                        m.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                        m.F_Guid = Guid.NewGuid();
                    }
                    else//修改操作时的特有属性赋值。
                    {

                        // Edit needs Recommend_Edit, and the posted F_Guid must equal the stored
                        // Guid before the update stamp is applied.
                        if (!checkAction("Recommend_Edit", "编辑"))
                        {
                            return null;
                        }
                        string strguid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                        if (m.F_Guid.ToString() != strguid)
                        {
                            return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                        }
                        m.F_UpdateDate = DateTime.Now;
                        m.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());

                    }
                   
                    
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
                }
                // Only "Add" saves and only "Edit" updates. Any other Action value passes the
                // field assignment above but is neither saved nor updated, and returns View().
                if (Request.Form["Action"].ToString() == "Add")
                {
                    try
                    {
                        T_Recommend.Save(m);
                        if (m!=null)
                        {
                            // On success the client is forwarded to the edit form of the saved
                            // record, using the F_Id it carries after Save.
                            return Json(ReturnInfo.successForward("添加成功", "/Manage/Recommend/Edit?Action=Edit&F_TypeId=Recommend_TypeId&F_Id=" + m.F_Id.ToString(), "Tag_List_Info_" + m.F_Id.ToString()));
                        }
                        return Json(ReturnInfo.field("添加失败"));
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
                       
                        T_Recommend.Update(m);
                        return Json(ReturnInfo.successForward("更新成功", "/Manage/Recommend/Edit?Action=Edit&F_TypeId=Recommend_TypeId&F_Id=" + m.F_Id.ToString(), "Tag_List_Info_" + m.F_Id.ToString()));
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
        }

        #endregion

        #region 删除

        /// <summary>
        /// A failed ControllerHelp.checkPermission returns ["codeError"]; otherwise the response is
        /// ["true"] or ["false"].
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> list = new List<string>();
            string isdo = "false";
            if (!ControllerHelp.checkPermission(10001))
            {
                list.Add("codeError");
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma is removed, so "4,7," becomes "4,7" and yields two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idss = ids.Split(',');
                // Several ids require Recommend_DeleteMore, while one id is accepted with either
                // DeleteMore or Delete. Empty input splits into one empty id, which fails
                // Int32.Parse and gives "false".
                if (idss.Length > 1)
                {
                    if (!checkAction("Recommend_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("Recommend_DeleteMore,Recommend_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }

                // Deletion is two-stage: a record not yet marked deleted only has its status
                // changed, and deleting an already-marked record removes it. Ids are processed in
                // order, so if one fails, earlier ones stay changed and the response is still
                // "false".
                for (int i = 0; i < idss.Length; i++)
                {
                    T_Recommend m = T_Recommend.FindByF_Id(Int32.Parse(idss[i]));
                    if (m.F_MarkStatus != (int)MelteLio.Common.Enums.MarkStatus.已删除)
                    {
                        m.F_MarkStatus = (int)MelteLio.Common.Enums.MarkStatus.已删除;
                        m.Update();
                    }
                    else
                    {
                        m.Delete();
                    }
                }
                isdo = "true";
            }
            catch
            {
                isdo = "false";
            }
            list.Add(isdo);
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 批量操作
        /// <summary>
        /// ids are normalised by ReFormatIds, and an empty result returns ["true"] without touching
        /// any record. actionArg is read as an int with default 0 for the integer actions.
        /// </summary>
        [AdminAuthorize("Recommend_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> list = new List<string>();
            string isdo = "false";
            ids = ids.DefaultIsNullOrEmpty("");

            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                isdo = "true";
                list.Add(isdo);
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            int argI = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                // "markstatus" sets every listed record's status to argI, including 0 when no
                // argument is given.
                case "markstatus":
                    T_Recommend.Change_MarkStatus(ids, argI);
                    break;
                // "type" is skipped when the argument is 0 or missing.
                case "type":
                    if (argI != 0)
                    {
                        T_Recommend.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    }
                    break;
                case "types":
                    T_Recommend.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                // "recommend" treats actionArg as a comma list, skips empty entries and calls
                // Recommend once per entry. For example, "2,,5" makes two calls, with 2 and 5.
                case "recommend":
                    string[] args = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    foreach (string recType in args)
                    {
                        if (!String.IsNullOrEmpty(recType))
                        {
                            T_Recommend.Recommend(ids, Common.Enums.ModuleMarkName.Recommend.ToString(), recType.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
                // Unknown action names change nothing but still return ["true"].
                default:
                    break;
            }
            isdo = "true";
            list.Add(isdo);
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
