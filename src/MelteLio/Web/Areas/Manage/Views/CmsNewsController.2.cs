/*
 * Serves the admin pages for news records of one category, built on T_CmsNews. List renders the
 * page shell with dropdown and permission data. List_Data filters and pages the records, then
 * either builds an HTML table returned as a one-element JSON string list or hands the page to
 * List_Excel for an .xls download. Edit and Action_Edit_Add prepare and save a new or loaded
 * record, Delete first marks records with status -1 and removes them on a second call, and
 * BatchAction applies bulk status, category or recommendation changes. ListHead drives the columns
 * of both the table and the spreadsheet, and baseTypeId, set in the constructor, reaches the list
 * view and every edit link.
 */
using MelteLio.Common.Config;
using MelteLio.Common.Enums;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Collections;
using GemBox.ExcelLite;
using System.Drawing;
using System.IO;
using MelteLio.Common.Mathematics;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    ///     名称：资讯管理
    ///     contrller方法列表
    ///     List                资讯列表页面
    ///     List_Data           资讯列表页面 数据
    ///     List_Excel          资讯列表页面 excel表格「public」
    ///     View                查看某一资讯详情页
    ///     Edit                资讯编辑页
    ///     Action_Edit_Add     添加/更新资讯
    /// </summary>
    ///
    [AdminAuthorize("", "", false)]
    public class CmsNewsController : Views.BaseCmsAdmin
    {
        /// <summary>
        /// Prefix of exported file names; List_Excel appends a timestamp and ".xls" to it, so
        /// downloads read as "CmsNews_" followed by digits.
        /// </summary>
        public const string sign = "CmsNews_";
        /// <summary>
        /// The category id set here is the value List hands to its view as TypeId and the value
        /// List_Data writes into every edit link as AllTypeId.
        /// </summary>
        public CmsNewsController()
        {
            //设置分类
            baseTypeId = 10172;
        }
        /// <summary>
        /// Thirteen '#'-separated captions, paired by position with ListHeadEn. List_Data and
        /// List_Excel test this string with IndexOf before writing each column, so the test is a
        /// substring match on the whole string and not a match on a single caption.
        /// </summary>
        public String ListHead = "ID#分类#标题#LOGO#图片新闻#状态#排序#浏览#留言#点赞#差评#更新日期#更新人";
        /// <summary>
        /// Field names in the same order as ListHead's captions; both arrays go to
        /// PageUtils.TableHeader together, so adding or removing a column means editing both
        /// strings at the same position.
        /// </summary>
        public String ListHeadEn = "F_Id#F_TypeId#F_Name#F_Logo#F_IsImg#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";
        /// <summary>
        /// 显示资讯列表页面
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize(ActionMark = "CmsNews_List")]
        public ActionResult List()
        {
            // Only the page frame is prepared here: action buttons, the user's permission string,
            // the two search dropdowns and the status list. The rows arrive later from List_Data.
            ViewData["actions"] = GetActions("CmsNews", "[资讯]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = Entities.T_KeyValueItem.GetItemList(Entities.T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = Entities.T_KeyValueItem.GetItemList(Entities.T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = Common.Utils.DataDroupInfo._MarkStatus();
            // The view receives the fixed category id from the constructor, so its data requests
            // go back to List_Data as the TypeId argument.
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        /// <summary>
        /// 显示资讯列表数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        [AdminAuthorize(ActionMark = "CmsNews_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,
            string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // isData "false" turns the call into an export, and isAll chooses between every
            // matching row and the current page only; both count as "true" when they are not
            // supplied.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            //设置查询参数
            Entities.T_CmsNewsParams p = new T_CmsNewsParams();
            //设置数据权限
            string actionlist = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 400);
            // Data scope comes from the comma-separated view marks. CmsNews_AllData turns on
            // all-data and clears personal data, while CmsNews_Personal only applies when AllData
            // has not been seen earlier in the list. For "CmsNews_Personal,CmsNews_AllData" the
            // loop first sets personal data with this user's id, then switches to all-data,
            // leaving i = 2.
            if (actionlist.ToLower().Trim() != "")
            {
                int i = 0;
                bool isall = false;
                foreach (string item in actionlist.Split(','))
                {
                    switch (item)
                    {
                        case "CmsNews_AllData"://全部数据
                            i++;
                            p.F_AllData = true;
                            p.F_PersonalData = false;
                            isall = true;
                            break;
                        case "CmsNews_Personal"://个人数据
                            if (!isall)
                            {
                                i++;
                                p.F_PersonalData = true;
                                p.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default:
                            break;
                    }
                }
                // i counts the marks that matched, so a user whose marks contain neither of the
                // two scope marks gets F_NoneData, the same as a user with no marks at all.
                if (i == 0)
                {
                    p.F_NoneData = true;
                }
            }
            else
            {
                p.F_NoneData = true;
            }
            //设置基本参数
            p.F_TypeId = Int32.Parse(TypeId);
            //查询类型与值参数
            p.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            // Each search type feeds strName into exactly one field of p. An unrecognised or empty
            // type leaves all four fields unset, so only the category, status and date filters
            // apply.
            p.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            //查询类型赋值
            switch (p.F_SearchType.Trim().ToLower())
            {
                case "name":
                    p.F_Name = strName.DefaultIsNullOrEmpty();
                    break;
                case "markname":
                    p.F_MarkName = strName.DefaultIsNullOrEmpty();
                    break;
                case "id":
                    p.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    p.F_Guid = strName.DefaultIsNullOrEmpty();
                    break;
            }
            switch (p.F_SearchDateType.Trim().ToLower())
            {
                // Both date types fill the same F_DateBegin/F_DateEnd pair; which date column they
                // apply to travels in p.F_SearchDateType. A non-empty string that DateTime.Parse
                // cannot read throws out of the action, because these lines are outside any try.
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty().ToString() != "")
                    {
                        p.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty().ToString() != "")
                    {
                        p.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty().ToString() != "")
                    {
                        p.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty().ToString() != "")
                    {
                        p.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            //增强数据验证
            if (p.F_DateBegin != null)
            {
                if (p.F_DateEnd != null)
                {
                    // TimeSpan.Days counts whole days only, so a begin at 08:00 and an end at
                    // 20:00 on the same day give 0 and are rejected, while an end one calendar day
                    // later gives 1 and passes.
                    if ((Convert.ToDateTime(p.F_DateEnd) - Convert.ToDateTime(p.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                // A missing or non-numeric status makes Int32.Parse throw, and the catch replaces
                // it with -100 instead of failing the request.
                p.F_MarkStatus = Int32.Parse(strMarkStatus);
            }
            catch
            {
                p.F_MarkStatus = -100;
            }
            // For a full export the page size becomes Int32.MaxValue, while a current-page export
            // keeps the size returned by PageSizeCookie.
            if (isData == "false" && isAll == "true")
            {
                pageSize = Int32.MaxValue;
            }
            // The incoming strWhere is discarded, so filtering comes only from the fields of p;
            // the sort text passes through SafeOrder before it reaches GetPager.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var catalog = Entities.T_CmsNews.GetPager(p, strWhere, strOrder, currentPage, pageSize);
            var list = catalog.Data;
            string msg = "";
            // Export branch. Each scope needs its own permission mark, and when checkAction
            // reports false the action returns null with no file. Otherwise the rows already
            // fetched go straight to List_Excel.
            if (isData == "false")
            {
                //验证
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsNews_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsNews_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(list);
            }
            else
            {
                // IsCheckBox is true when the checkbox column should be left out: neither
                // ",cmsnews_list," nor ",cmsnews_deletemore," occurs in the lowercased permission
                // string. The surrounding commas make a mark match only as a whole comma-delimited
                // entry.
                bool IsCheckBox = false;
                string csa = Entities.T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
                if (csa.IndexOf((",CmsNews_List," as string).ToLower()) < 0 && csa.IndexOf((",CmsNews_DeleteMore," as string).ToLower()) < 0)
                {
                    IsCheckBox = true;
                }
                // The header receives the same IsCheckBox flag as the rows below, so the header
                // and body stay the same width.
                string Head = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), IsCheckBox);
                msg += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">"
                       + Head
                       + "<tbody>";
                // Cells are appended in ListHead order, one row per record, and the action buttons
                // form the last cell of each row.
                for (int i = 0; i < list.Count; i++)
                {
                    msg += ("<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>" as string);
                    if (!IsCheckBox)
                    {
                        // The checkbox carries the record id as its value and the HTML-encoded
                        // title as alt, which lets client-side code name the selected items.
                        msg += ("<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>" as string)
                       .Replace("$F_Id", list[i].F_Id.ToString())
                       .Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                    }
                    if (ListHead.IndexOf("ID") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(list[i].F_Id.DefaultIsNullOrEmpty(), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("分类") >= 0)
                    {
                        if (list[i].T_Type == null)
                        {
                            msg += WebAction.GetTableTdInfo("", "", "", "", 80);
                        }
                        else
                        {
                            msg += WebAction.GetTableTdInfo(list[i].T_Type.F_Name.DefaultIsNullOrEmpty(), "", "", "", 80);
                        }
                    }
                    if (ListHead.IndexOf("标题") >= 0)
                    {
                        // The title is HTML-encoded before it goes into markup because it is free
                        // text from the edit form.
                        msg += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(list[i].F_Name.DefaultIsNullOrEmpty()), "left", "", "bold", -1);
                    }
                    if (ListHead.IndexOf("LOGO") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", list[i].F_Logo, 50, 50), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("图片新闻") >= 0)
                    {
                        // The picture-news flag is compared through its string form and shown as a
                        // tick or cross icon instead of text.
                        msg += ("<td>$F_Item</td>" as string).Replace("$F_Item", list[i].F_IsImg.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                    }
                    if (ListHead.IndexOf("状态") >= 0)
                    {
                        // Status is shown as the text from _MarkStatusInfo, while the Excel export
                        // writes the raw number.
                        msg += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(list[i].F_MarkStatus), "", "", "", -1);
                    }
                    if (ListHead.IndexOf("排序") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(list[i].F_SortOrder.DefaultIsNullOrEmpty(), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("浏览") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(list[i].F_ViewNum.DefaultIsNullOrEmpty(), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("留言") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(list[i].F_GuestBookNum.DefaultIsNullOrEmpty(), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("点赞") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(list[i].F_GoodNum.DefaultIsNullOrEmpty(), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("差评") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(list[i].F_BadNum.DefaultIsNullOrEmpty(), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("更新日期") >= 0)
                    {
                        var a = list[i].F_UpdateDate;
                        msg += WebAction.GetTableTdInfo(list[i].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss"), "", "", "", 160);
                    }
                    if (ListHead.IndexOf("更新人") >= 0)
                    {
                        msg += WebAction.GetTableTdInfo(list[i].T_UpdateUser == null ? "" : list[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty(), "", "", "", -1);
                    }
                    string txtDel = "";
                    string txtEdit = "";
                    string txtView = "";

                    // Each button is included only when the user's action string contains the
                    // comma-wrapped mark. A missing mark leaves that snippet empty, and the cell
                    // still renders with whatever buttons remain.
                    string a1 = GetUserAcitonString().ToLower();
                    if (a1.IndexOf((",CmsNews_Edit,".ToLower() as string)) >= 0)
                    {
                        // Literal braces cannot sit in a string.Format template, so {3} and {4}
                        // supply them as arguments and {2} supplies the double quote. After
                        // formatting, param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                        // {0} is the id, {1} the record's type, {5} the encoded title, {6} the
                        // Guid and {7} baseTypeId.
                        txtEdit = (@"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsNews/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsNews_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>");
                    }
                    if (a1.IndexOf((",CmsNews_View,".ToLower() as string)) >= 0)
                    {
                        txtView = (@"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsNews/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsNews_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>");
                    }
                    if (a1.IndexOf((",CmsNews_Delete,".ToLower() as string)) >= 0)
                    {
                        txtDel = (@"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>");
                    }
                    // Formatting runs in two passes. The first pass only places the three
                    // snippets, some possibly empty. The second pass fills their placeholders,
                    // which works because the snippets hold no literal braces other than
                    // placeholders.
                    string txtHandle = string.Format(@"
{0}
{1}
{2}
", txtDel, txtEdit, txtView);
                    // The argument order here must match the numbered placeholders in all three
                    // snippets; a snippet that uses a higher index than the arguments supplied
                    // would make Format throw.
                    txtHandle = string.Format(txtHandle, list[i].F_Id.ToString(), list[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(list[i].F_Name), list[i].F_Guid.ToString(), baseTypeId.ToString());
                    msg += WebAction.GetTableTdInfo(txtHandle, "", "", "", 160);//处理相关按钮


                    msg += "</tr>";
                }
                msg += "</tbody></table>";
                // The pager markup is appended after the table, using the row count, current page
                // and timing that GetPager reported.
                msg += PageUtils.TablePager(pageSize, catalog.rowCount, catalog.currentPage, catalog.timeUse);
                // The whole HTML is sent as a one-element JSON array, and AllowGet lets the list
                // be loaded with a GET request.
                List<String> str = new List<string>();
                str.Add(msg);
                return Json(str, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// 生成Execl表格
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<Entities.T_CmsNews> models)
        {
            // The spreadsheet header uses the same captions as the HTML table.
            IList<string> headiItems = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                headiItems.Add(ListHead.Split('#')[i]);
            }

            // The workbook is written to the server's /upload/ folder under a name taken from the
            // timestamp, and the same name is reused below as the download name.
            string FileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string FileUrl = Server.MapPath("/upload/") + FileName;
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet sheet = ef.Worksheets.Add("Sheet1");
            int x = headiItems.Count;
            int y = models.Count;
            int row_head = 1; //表头
            // Header styling is applied on row 0: every column is centred and set to width 6000,
            // with white text on a gray Gray6 fill. The font size is 14 * 15 = 210 in the
            // library's font-size unit.
            if (headiItems != null && headiItems.Count > 0)
            {
                for (int i = 0; i < headiItems.Count; i++)
                {
                    sheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    sheet.Columns[i].Width = 6000;
                    sheet.Rows[0].Height = 360;
                    sheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    sheet.Cells[0, i].Value = headiItems[i];
                    sheet.Cells[0, i].Style.Font.Size = 14 * 15;
                    sheet.Cells[0, i].Style.Font.Color = Color.White;
                    sheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
            // row_head = 1 keeps row 0 for the header, so record i lands on row i + 1. Column
            // indices are fixed at 0 to 12 in ListHead order, and the IndexOf guards only decide
            // whether a cell is written.
            for (int i = 0; i < models.Count; i++)
            {
                sheet.Rows[i + row_head].Height = 360;
                sheet.Rows[i + row_head].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("ID") >= 0)
                {
                    sheet.Cells[i + row_head, 0].Value = (models[i].F_Id).ToString();
                }
                if (ListHead.IndexOf("分类") >= 0)
                {
                    sheet.Cells[i + row_head, 1].Value = models[i].T_Type == null ? "" : models[i].T_Type.F_Name.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    sheet.Cells[i + row_head, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("LOGO") >= 0)
                {
                    sheet.Cells[i + row_head, 3].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                }
                if (ListHead.IndexOf("图片新闻") >= 0)
                {
                    sheet.Cells[i + row_head, 4].Value = models[i].F_IsImg.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status goes out as its number, unlike the text shown in the HTML table.
                    sheet.Cells[i + row_head, 5].Value = (models[i].F_MarkStatus).ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    sheet.Cells[i + row_head, 6].Value = (models[i].F_SortOrder).ToString();
                }
                if (ListHead.IndexOf("浏览") >= 0)
                {
                    sheet.Cells[i + row_head, 7].Value = (models[i].F_ViewNum).ToString();
                }
                if (ListHead.IndexOf("留言") >= 0)
                {
                    sheet.Cells[i + row_head, 8].Value = (models[i].F_GuestBookNum).ToString();
                }
                if (ListHead.IndexOf("点赞") >= 0)
                {
                    sheet.Cells[i + row_head, 9].Value = (models[i].F_GoodNum).ToString();
                }
                if (ListHead.IndexOf("差评") >= 0)
                {
                    sheet.Cells[i + row_head, 10].Value = (models[i].F_BadNum).ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    sheet.Cells[i + row_head, 11].Value = (models[i].F_UpdateDate).ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updater is written as a user id, while the HTML table shows the user's
                    // name.
                    sheet.Cells[i + row_head, 12].Value = (models[i].F_UpdateUserId).ToString();
                }
            }
            // The file is saved first and then served from the same mapped path, with FileName as
            // the name the browser sees.
            ef.SaveXls(FileUrl);
            string path = Server.MapPath("/upload/" + FileName);
            return File(path, "application/ms-excel", FileName);
        }
        /// <summary>
        /// 资讯详细
        /// </summary>
        /// <param name="id">资讯编号</param>
        /// <returns></returns>
        [AdminAuthorize(ActionMark = "CmsNews_View")]
        public ActionResult View(int id)
        {
            // Both the id and the record's Guid are needed to open a record. A missing Guid
            // parameter returns a JSON error instead of the view.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            Entities.T_CmsNews model = new Entities.T_CmsNews();
            model = T_CmsNews.FindByF_Id(id);
            // The check compares strings: Guid.ToString() gives the lowercase hyphenated form, so
            // the query value has to be sent in that exact form to match.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 展示资讯编辑页面「添加或更新资讯时展示」
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A fresh model serves the add case. The edit case replaces it with the stored record,
            // and each case checks its own permission mark and returns null on failure.
            Entities.T_CmsNews model = new T_CmsNews();
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Utils.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Utils.DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = Common.Utils.DataDroupInfo._MarkStatus();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsNews_Edit", "编辑"))
                {
                    return null;
                }
                model = T_CmsNews.FindByF_Id(Int32.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsNews_Add", "添加"))
                {
                    return null;
                }
                // For a new record, an optional F_TypeId preselects the category and loads its
                // T_Type, so the form can show the category name. Both dates start at the current
                // time.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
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
            ViewData.Model = model;//传入资料
            return View();
        }
        /// <summary>
        /// 资讯更新(修改/添加操作-编辑页面操作)
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();//操作返回状态数据包
            // Every save needs the Action form value. "Edit" loads the stored record first, so
            // fields that are not assigned below keep their saved values, such as the add date,
            // adding user and Guid.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            Entities.T_CmsNews model = new T_CmsNews();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsNews.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));//传入编辑ID
            }
            try
            {
                #region 数据预处理--预处理过程
                // A missing or non-numeric value makes Int32.Parse throw. The catch at the end of
                // this block turns that into the format-error reply, before any permission check
                // or save runs.
                model.F_Id = Int32.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty());//ID
                model.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty());//分类
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty();//副分类
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty();//Seo标题
                model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty();//key标题
                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty();//描述
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty();//标题
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty();//副标题
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty();//首图
                // F_Imgs is '|'-separated. "a.jpg|b.jpg|" splits into 3 pieces, giving picture
                // news with a count of 2, while "a.jpg" splits into 1 piece, giving no picture
                // news and a count of 0.
                model.F_IsImg = Request.Form["F_Imgs"].DefaultIsNullOrEmpty().Split('|').Length > 1 ? true : false;//是否图片新闻
                model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty();//图片集合
                model.F_ImgsCount = Request.Form["F_Imgs"].DefaultIsNullOrEmpty().Split('|').Length - 1;//图片数量
                model.F_ImgsRGBList = Request.Form["F_ImgsRGBList"].DefaultIsNullOrEmpty();//图片集合rgb
                model.F_ImgsHtmlColorList = Request.Form["F_ImgsHtmlColorList"].DefaultIsNullOrEmpty();//图片集合HtmlColor
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty();//标识
                model.F_MarkStatus = Int32.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty());//发布状态
                model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty();//附件
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty();//详细
                model.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty();//标签
                model.F_SortOrder = Int32.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty());//排序
                model.F_ViewNum = Int32.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty());//浏览
                model.F_GuestBookNum = Int32.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty());//留言
                model.F_GoodNum = Int32.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty());//点赞
                model.F_BadNum = Int32.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty());//差评           
                // The permission check comes after parsing but before any save. Any Action other
                // than "Edit" takes this add branch, which stamps both dates, both user ids from
                // Session["UserId"] and a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    //添加操作
                    if (!checkAction("CmsNews_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;//添加时间
                    model.F_AddUserId = Int32.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;//更新日期
                    model.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //编辑操作
                    if (!checkAction("CmsNews_Edit", "编辑"))
                    {
                        return null;
                    }
                    // An edit is accepted only when the posted F_Guid equals the stored record's
                    // Guid string. Together with the id this binds the form to one record.
                    string newguid = Request.Form["F_Guid"].DefaultIsNullOrEmpty();
                    if (model.F_Guid.ToString() != newguid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;//更新日期
                    model.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                }

                #endregion
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Only the exact value "Add" saves a new record. A name that ConfirmName reports as
            // taken is rejected before Save runs.
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 添加操作
                if (Entities.T_CmsNews.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    Entities.T_CmsNews.Save(model);
                    if (model != null)
                    {
                        // The forward URL carries the literal text CmsNews_TypeId as F_TypeId and
                        // points the dialog at the edit page of the saved id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsNews/Edit?Action=Edit&F_TypeId=CmsNews_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    return Json(ReturnInfo.field("添加失败"));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 编辑操作
                // For an edit, the record's id is passed to ConfirmName along with the name.
                if (Entities.T_CmsNews.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    Entities.T_CmsNews.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsNews/Edit?Action=Edit&F_TypeId=CmsNews_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
                #endregion
            }
            else
            {
                // Any Action value other than "Add" or "Edit" that got past parsing ends here with
                // the default view.
                return View();//当指定值不通过以上判断时给认定为意外情况
            }
        }
        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> str = new List<string>();
            string a = "false";
            // A failed checkPermission call replies with ["codeError"] and changes nothing.
            if (!ControllerHelp.checkPermission(10001))
            {
                str.Add("codeError");
                return Json(str, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is dropped. "5,7," becomes two ids and needs CmsNews_DeleteMore,
            // while "5," becomes one id and is accepted with either CmsNews_DeleteMore or
            // CmsNews_Delete.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idss = ids.Split(',');
                if (idss.Length > 1)
                {
                    if (!checkAction("CmsNews_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsNews_DeleteMore,CmsNews_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < idss.Length; i++)
                {
                    //删除操作
                    Entities.T_CmsNews temp = MelteLio.Entities.T_CmsNews.FindByF_Id(Int32.Parse(idss[i]));
                    // Deletion takes two calls. The first call on a record whose status is, say, 1
                    // sets the status to -1 and updates it, and only a later call on a record
                    // already at -1 removes it.
                    if (temp.F_MarkStatus != -1)
                    {
                        temp.F_MarkStatus = -1;
                        temp.Update();
                    }
                    else
                    {
                        temp.Delete();
                    }
                }
                // "true" is only reached when every id was processed. An exception from a bad id
                // or a failed lookup reports "false", but records handled before it keep their
                // changes.
                a = "true";
            }
            catch
            {
                a = "false";
            }
            str.Add(a);

            return Json(str, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 批量处理操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize(ActionMark = "CmsNews_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> str = new List<string>();//返回数据的存储
            String a = "false";
            #region 验证
            // The ids are normalised by ReFormatIds. An empty result counts as success, and
            // nothing is changed.
            ids = ids.DefaultIsNullOrEmpty();
            ids = Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                a = "true";
                str.Add(a);
                return Json(str, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an integer once. "markstatus" uses it as the new status and
            // "type" skips a zero category, while "types" passes the raw string.
            int intarg = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsNews.Change_MarkStatus(ids, intarg);
                    break;
                case "type":
                    if (intarg != 0)
                    {
                        T_CmsNews.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    }
                    break;
                case "types":
                    T_CmsNews.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                case "recommend":
                    // Recommend runs once per non-empty comma-separated entry, so "3,,5"
                    // recommends the ids under 3 and 5 and skips the empty piece.
                    string[] ss = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < ss.Length; i++)
                    {
                        string v = ss[i];
                        if (!string.IsNullOrEmpty(v))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsNews.ToString(), v.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
            }
            // An unrecognised actionName changes nothing but still replies "true".
            a = "true";
            str.Add(a);

            return Json(str, JsonRequestBehavior.AllowGet);
            #endregion
        }
    }
}
