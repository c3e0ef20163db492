/*
 * Serves the admin screens for product-version records. List renders the search page, and its
 * script calls List_Data with filter values. List_Data builds a query model limited by the user's
 * data permissions, fetches one page through T_CmsProductVersion.GetPager, and returns either an
 * HTML table wrapped in a one-item JSON list or an Excel download built by List_Excel. Edit loads
 * or prepares a record for the dialog form; Action_Edit_Add reads the posted form back, checks
 * rights, the record Guid and name uniqueness, then saves. Delete first marks records with status
 * -1 and removes them on a second delete, while BatchAction applies status, type or recommendation
 * changes to a comma-separated id list.
 */
using System;
using System.Collections.Generic;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using XCode;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common;
using System.IO;
using System.Web;
using GemBox.ExcelLite;
using System.Drawing;
namespace MelteLio.Web.Areas.Manage.Views
{
    public class CmsProductVersionController : BaseCmsAdmin
    {



        /// <summary>
        /// Prefix joined to action names in the AdminAuthorize attributes, e.g. sign + "List" gives
        /// "CmsProductVersion_List", and used to start the export file name.
        /// </summary>
        public const string sign = "CmsProductVersion_";

        /// <summary>
        /// ListHead and ListHeadEn are '#'-separated lists matched by position, so both must keep
        /// the same count and order. Each heading found in ListHead gates one cell in List_Data.
        /// List_Excel writes its data columns at fixed indices 0 to 10, so the heading order here
        /// must match those indices.
        /// </summary>
        public string ListHead = "序号#标题#封面图#状态#排序#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";  //列表头
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";  //对应实体字段

        public CmsProductVersionController()
        {
            // The controller's type id, passed to the list view as TypeId and into every edit link
            // as AllTypeId.
            baseTypeId = 11916;
        }

        #region  基本操作
        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("CmsProductVersion", "[产品版本]");

            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());  //功能权限
            //创建查询所需的数据
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        /// <summary>
        /// 列表 -- 数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <param name="TypeId"></param>
        /// <param name="strName"></param>
        /// <param name="strCommonId"></param>
        /// <param name="strMarkStatus"></param>
        /// <param name="strSearchType"></param>
        /// <param name="strDateType"></param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="isData"></param>
        /// <param name="isAll"></param> 
        /// <returns></returns>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strCmsProductId)
        {
            // Both flags default to "true", so a bare request returns the HTML table for the
            // current page. isData "false" switches to Excel export, and isAll then picks between
            // the whole result set and the current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_CmsProductVersionParams pmodel = new T_CmsProductVersionParams();
            // The user's view actions arrive as a comma-separated string and decide the data
            // scope. AllData always ends with F_PersonalData false: if AllData comes first,
            // isfinds blocks Personal; if Personal comes first, AllData later clears it. If
            // neither action is present, or the string is empty, F_NoneData is set.
            string funstr = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 506);
            if (funstr.ToLower().Trim() != "")
            {
                int nonedata = 0; bool isfinds = false;
                foreach (var item in funstr.Split(','))
                {
                    switch (item)
                    {
                        case Base_Action.CmsProductVersion_AllData:
                            nonedata = nonedata + 1;
                            pmodel.F_AllData = true;
                            pmodel.F_PersonalData = false;
                            isfinds = true;
                            break;

                        case Base_Action.CmsProductVersion_Personal:
                            if (!isfinds)
                            {
                                //如果单个人的数据权限
                                nonedata = nonedata + 1;
                                pmodel.F_PersonalData = true;
                                pmodel.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                if (nonedata == 0)
                {
                    pmodel.F_NoneData = true;
                }
            }
            else
            {
                pmodel.F_NoneData = true;
            }

            // TypeId must be a numeric string; int.Parse throws on null or other text, and nothing
            // here catches it.
            pmodel.F_TypeId = int.Parse(TypeId);
            pmodel.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            pmodel.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            pmodel.F_CmsProductId = StringExpand.DefaultIsNullOrEmpty(strCmsProductId, 0);
            // The search type decides which single field strName fills. "id" goes through the int
            // overload of DefaultIsNullOrEmpty, with 0 as its default. Any other type leaves all
            // four fields unset, so strName is ignored.
            switch (pmodel.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pmodel.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;

                case "markname":
                    pmodel.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;

                case "id":
                    pmodel.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;

                case "guid":
                    pmodel.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;

            }

            // Both date types fill the same F_DateBegin and F_DateEnd. F_SearchDateType, already
            // on the model, tells the query which column they apply to. An unknown type applies no
            // date range, and a malformed date makes DateTime.Parse throw.
            switch (pmodel.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        pmodel.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pmodel.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;

                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        pmodel.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pmodel.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;

            }
            // The check compares whole days, so the end must be at least one full day after the
            // start. An end 23 hours after the start gives Days = 0 and is rejected. In that case
            // errorInfo reports the message and the action returns null.
            if (pmodel.F_DateBegin != null && pmodel.F_DateEnd != null)
            {
                if ((Convert.ToDateTime(pmodel.F_DateEnd) - Convert.ToDateTime(pmodel.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }
            // A missing or non-numeric status falls back to -100, which is passed to the query
            // unchanged.
            try
            {
                pmodel.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                pmodel.F_MarkStatus = -100;
            }

            // Exporting everything makes the page size Int32.MaxValue so the single requested page
            // holds every matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = Int32.MaxValue;
            }
            // The posted strWhere is discarded and replaced with an empty string before GetPager.
            // Only strOrder, after passing through SafeOrder, reaches the query from the caller.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var pager = T_CmsProductVersion.GetPager(pmodel, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsProductVersion> pagelist = pager.Data;


            // Export permission is checked after the query has run. Exporting all rows needs
            // ExportAll and exporting one page needs ExportPage; failing either check returns
            // null.
            if (isData == "false")
            {

                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(Base_Action.CmsProductVersion_ExportAll, "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction(Base_Action.CmsProductVersion_ExportPage, "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(pagelist);
            }

            string html = "";

            bool isView = false;

            //判断是否显示，多选，编辑，删除
            string userperms = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The action string is lowercased, and each name is wrapped in commas so only a whole
            // entry matches. When the user has neither List nor DeleteMore, isView hides the
            // checkbox column, and TableHeader is told the same so the header lines up.
            if ((userperms.IndexOf(("," + Base_Action.CmsProductVersion_List + ",").ToLower()) < 0) && (userperms.IndexOf(("," + Base_Action.CmsProductVersion_DeleteMore + ",").ToLower()) < 0))
            {
                isView = true;
            }
            string TableHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isView);
            html += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + TableHead + "<tbody>";
            for (int i = 0; i < pagelist.Count; i++)
            {
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                if (!isView)
                {
                    // The checkbox carries the id as its value and the HTML-encoded name in alt.
                    html += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", pagelist[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(pagelist[i].F_Name.ToString()));
                }

                // Each cell is emitted only when its heading is present in ListHead, so dropping a
                // heading there removes that column from the table.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(pagelist[i].F_Id, ""), "", "", "", 80);
                }

                if (ListHead.IndexOf("标题") >= 0)
                {
                    html += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(pagelist[i].F_Name, "")), "left", "", "bold", -1);
                }

                if (ListHead.IndexOf("封面图") >= 0)
                {
                    // The logo cell shows the stored image path as a 50x50 list image.
                    html += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo",pagelist[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    html += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(pagelist[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(pagelist[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(pagelist[i].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(pagelist[i].F_GuestBookNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(pagelist[i].F_GoodNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(pagelist[i].F_BadNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update date is always shown with seconds in 24-hour form; the Excel
                    // export uses the default ToString instead.
                    html += WebAction.GetTableTdInfo(pagelist[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Shows the updater's name, or an empty cell when the related user isn't
                    // loaded.
                    html += WebAction.GetTableTdInfo((pagelist[i].T_UpdateUser == null) ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(pagelist[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }

                //工具栏
                var deleteBtn = "";
                var editBtn = "";
                var viewBtn = "";
                // Permissions are read again for each row, and each button appears only if its
                // action is in the list.
                string userperm = GetUserAcitonString().ToLower();
                if (userperm.IndexOf(("," + Base_Action.CmsProductVersion_Edit + ",").ToLower()) >= 0)
                {
                    // The button markup is a string.Format template: {0} id, {1} type id, {2} a
                    // double quote, {3} and {4} literal braces, {5} encoded name, {6} Guid, {7}
                    // baseTypeId. Braces come in as arguments so the template needs no escaping.
                    // For example, param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                    editBtn = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsProductVersion/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsProductVersion_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                if (userperm.IndexOf(("," + Base_Action.CmsProductVersion_View + ",").ToLower()) >= 0)
                {
                    viewBtn = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/CmsProductVersion/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsProductVersion_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                }

                if (userperm.IndexOf(("," + Base_Action.CmsProductVersion_Delete + ",").ToLower()) >= 0)
                {
                    deleteBtn = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // Interpolation only inserts the three templates. Their {n} placeholders are left
                // intact and are filled by the string.Format on the next line, so a missing button
                // just leaves a blank line.
                var ButtomTotal = $"\r\n{deleteBtn}\r\n{editBtn}\r\n{viewBtn}\r\n";

                ButtomTotal = string.Format(ButtomTotal, pagelist[i].F_Id.ToString(), pagelist[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(pagelist[i].F_Name), pagelist[i].F_Guid.ToString(), baseTypeId.ToString());
                html += WebAction.GetTableTdInfo(ButtomTotal, "", "", "", 160);
                html += "</tr>";
            }
            html += "</tbody></table>";
            // The pager footer is appended after the table, using the counts and timing returned
            // by GetPager.
            html += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            // The whole table goes back as the single element of a JSON string list.
            List<string> jsonlist = new List<string>();
            jsonlist.Add(html);

            return Json(jsonlist, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 列表 -- Excel
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CmsProductVersion> models)
        {
            // Headings are copied in ListHead order to form the header row.
            IList<string> ToTableHead = new List<string>();
            for (int j = 0; j < ListHead.Split('#').Length; j++)
            {
                ToTableHead.Add(ListHead.Split('#')[j]);
            }
            // fileName is the name the browser receives. The workbook itself is written to a
            // uniquely named temp file, read back into memory, and deleted before the response is
            // returned.
            string fileName = sign + System.DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string filepath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            //添加Excel文档
            ExcelFile workbook = new ExcelFile();
            //添加工作表
            ExcelWorksheet worksheet = workbook.Worksheets.Add("Sheet1");

            // Row 0 holds the headings, so model i is written to row i + 1.
            int startRows = 1;

            if (ToTableHead != null && ToTableHead.Count > 0)
            {
                for (int i = 0; i < ToTableHead.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;
                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;   //垂直居中
                    worksheet.Cells[0, i].Value = ToTableHead[i];  //写入标题头
                    worksheet.Cells[0, i].Style.Font.Size = (21 * 10);
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);    //背景颜色
                }
            }

            // Data cells use fixed column indices 0 to 10, and a null value becomes an empty
            // string.
            for (int i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + startRows].Height = 360; //设置行高
                worksheet.Rows[i + startRows].Style.VerticalAlignment = VerticalAlignmentStyle.Center;//垂直居中

                if (ListHead.IndexOf("序号") >= 0)
                {
                    worksheet.Cells[i + startRows, 0].Value = ((models[i].F_Id == null) ? "" : models[i].F_Id.ToString());
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    worksheet.Cells[i + startRows, 1].Value = ((models[i].F_Name == null) ? "" : models[i].F_Name.ToString());
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    worksheet.Cells[i + startRows, 2].Value = ((models[i].F_Logo == null) ? "" : models[i].F_Logo.ToString());
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[i + startRows, 3].Value = ((models[i].F_MarkStatus == null) ? "" : models[i].F_MarkStatus.ToString());
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + startRows, 4].Value = ((models[i].F_SortOrder == null) ? "" : models[i].F_SortOrder.ToString());
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    worksheet.Cells[i + startRows, 5].Value = ((models[i].F_ViewNum == null) ? "" : models[i].F_ViewNum.ToString());
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    worksheet.Cells[i + startRows, 6].Value = ((models[i].F_GuestBookNum == null) ? "" : models[i].F_GuestBookNum.ToString());
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    worksheet.Cells[i + startRows, 7].Value = ((models[i].F_GoodNum == null) ? "" : models[i].F_GoodNum.ToString());
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    worksheet.Cells[i + startRows, 8].Value = ((models[i].F_BadNum == null) ? "" : models[i].F_BadNum.ToString());
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The date uses the default ToString format, unlike the fixed format in the
                    // HTML table.
                    worksheet.Cells[i + startRows, 9].Value = ((models[i].F_UpdateDate == null) ? "" : models[i].F_UpdateDate.ToString());

                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The export writes the updater's numeric id, where the HTML table shows the
                    // user's name.
                    worksheet.Cells[i + startRows, 10].Value = ((models[i].F_UpdateUserId == null) ? "" : models[i].F_UpdateUserId.ToString());

                }

            }

            workbook.SaveXls(filepath);

            byte[] fileData = System.IO.File.ReadAllBytes(filepath);
            System.IO.File.Delete(filepath);
            // The file is sent with the application/ms-excel content type.
            return File(fileData, "application/ms-excel", fileName);
        }

        /// <summary>
        /// 查看信息(弹出框)
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize(sign + "View", "", false)]
        public ActionResult View(int id)
        {
            // Viewing needs a Guid query parameter in addition to the id. The record's Guid is
            // compared as a string, so a correct id with a missing or different Guid returns an
            // error JSON instead of the page.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            var model = new T_CmsProductVersion();
            model = T_CmsProductVersion.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        ///  编辑(弹出框)  视图页
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            var model = new T_CmsProductVersion();

            //创建所需的数据
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();


            // A non-empty F_Id in the query means edit mode, which needs Edit permission and loads
            // the stored record. Otherwise the dialog is in add mode, which needs Add permission
            // and starts from a new model.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                //编辑
                if (!checkAction(Base_Action.CmsProductVersion_Edit, "编辑"))
                {
                    return null;
                }
                model = T_CmsProductVersion.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));


            }
            else
            {
                //添加                    
                if (!checkAction(Base_Action.CmsProductVersion_Add, "添加"))
                {
                    return null;
                }

                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // When F_TypeId is given, F_CmsProductId must also be present and numeric;
                    // int.Parse throws otherwise. The type is looked up so the form can show it.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.F_CmsProductId= int.Parse(Request.QueryString["F_CmsProductId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // New records start with add and update dates set to now.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                Int32.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 操作(删除模式) -- 编辑，添加
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel model1 = new AjaxModel();
            // The form must post Action; "Edit" loads the stored record and every other value
            // builds a new one.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            var model = new T_CmsProductVersion();

            //如果是编辑，则原模型
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Editing starts from the stored record, so values the form doesn't set — F_Guid,
                // F_AddDate and F_AddUserId — keep their stored values.
                model = T_CmsProductVersion.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));


            }

            // Each numeric and boolean field uses int.Parse or bool.Parse on a default of "", so
            // any missing field throws. The catch below turns that into a format error carrying
            // the exception message. This means every such field, including F_Id on add, must be
            // posted.
            try
            {
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_CmsProductId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsProductId"], ""));
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                model.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                model.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                model.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                model.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                model.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));

                // Permission is checked only after parsing, inside the same try block. Add fills
                // both dates, both user ids from Session["UserId"], and a fresh Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(Base_Action.CmsProductVersion_Add, "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    //编辑
                    if (!checkAction(Base_Action.CmsProductVersion_Edit, "编辑"))
                    {
                        return null;
                    }
                    // Editing is refused unless the posted F_Guid equals the Guid stored on the
                    // record, so a changed F_Id alone can't redirect the edit.
                    var postGuid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != postGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }

                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());

                }

            }
            catch (Exception e)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString()));
            }

            // Only "Add" and "Edit" save anything. Any other Action value passes the add-path
            // checks above, then falls through to View() without saving.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //判断名字是否重复
                if (T_CmsProductVersion.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    model.Save(); //添加成功
                    if (model != null)
                    {
                        // On success, the response forwards to the edit dialog of the saved
                        // record.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsProductVersion/Edit?Action=Edit&F_TypeId=CmsProductVersion_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    return Json(ReturnInfo.field("添加失败"));

                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("添加失败" + e.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                //判断名字是否重复
                if (T_CmsProductVersion.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update(); //更新成功
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsProductVersion/Edit?Action=Edit&F_TypeId=CmsProductVersion_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));

                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + e.Message.ToString()));
                }
            }
            return View();
        }

        /// <summary>
        /// 操作(彻底删除(物理删除)或修改状态为-1) --- 单个删除(全部)，多选删除(可单个)
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> jsonlist = new List<string>();

            string flag = "false";
            // Without permission 10001, the reply is ["codeError"] and nothing is deleted.
            if (!ControllerHelp.checkPermission(10001))
            {
                jsonlist.Add("codeError");
                return Json(jsonlist, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma is trimmed, so "3,5," becomes "3,5" before splitting.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] id = ids.Split(',');
                // Deleting several ids requires DeleteMore. A single id is accepted with either
                // DeleteMore or Delete through checkActionMore.
                if (id.Length > 1)
                {
                    if (!checkAction(Base_Action.CmsProductVersion_DeleteMore, "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore(Base_Action.CmsProductVersion_DeleteMore + "," + Base_Action.CmsProductVersion_Delete + ",", "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < id.Length; i++)
                {
                    var model = T_CmsProductVersion.FindByF_Id(int.Parse(id[i]));

                    //添加逻辑判断
                    if (model.F_MarkStatus == -1)
                    {
                        //已经删除，该执行彻底删除(物理删除)
                        model.Delete();
                    }
                    else
                    {
                        //未删除的，执行状态修改
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                }
                flag = "true";
            }
            catch
            {
                flag = "false";
            }
            jsonlist.Add(flag);
            return Json(jsonlist, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量处理（状态/类型）
        /// </summary>
        [AdminAuthorize(sign + "BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> jsonlist = new List<string>();
            string flag = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Ids are normalised by ReFormatIds. If nothing remains, the action replies "true"
            // without changing anything.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                flag = "true";
                jsonlist.Add(flag);
                return Json(jsonlist, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an int with 0 as the default, for the status and type cases.
            int actionArg_X = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);


            switch (actionName)
            {
                case "markstatus":      //状态
                    T_CmsProductVersion.Change_MarkStatus(ids, actionArg_X);
                    break;
                case "type":            //类型
                    // A type argument of 0 is skipped, so no record is moved to type 0.
                    if (actionArg_X == 0) break;
                    T_CmsProductVersion.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":            //多选类型
                    // Multi-type changes take actionArg as the raw string rather than a number.
                    T_CmsProductVersion.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                //扩展内容的处理：包括特荐、热门
                case "recommend":       //特荐
                    // actionArg is a comma-separated list of recommendation ids. Empty entries are
                    // skipped, and each remaining id is applied to every selected record under the
                    // CmsProductVersion module name.
                    string[] recommends = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < recommends.Length; i++)
                    {
                        string recommend = recommends[i];
                        if (string.IsNullOrEmpty(recommend)) continue;
                        T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.CmsProductVersion.ToString(), StringExpand.DefaultIsNullOrEmpty(recommend, 0));
                    }
                    break;

            }
            // Any action name, including one not listed, is reported as success.
            flag = "true";
            jsonlist.Add(flag);
            return Json(jsonlist, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
