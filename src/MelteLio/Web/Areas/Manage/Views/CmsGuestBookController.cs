/*
 * Runs the admin screens for guest-book messages: a list page whose rows arrive by AJAX as
 * ready-made HTML, an Excel export of the same rows, a view page, an add/edit form with its submit
 * handler, delete, and batch actions. List_Data turns the query string into a T_CmsGuestBookParams
 * filter and asks T_CmsGuestBook.GetPager for one page. It then either passes the rows to
 * List_Excel or builds table markup, returned inside a one-element JSON list. View and the edit
 * submit both require the record's Guid to match the stored one. Delete first marks a record with
 * status -1, and only a second delete of a marked record removes it.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Entities;
using XCode;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Enums;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// The class-level check passes empty keys. Most actions add their own key built from sign.
    /// Edit, Action_Edit_Add and Delete have no key of their own and instead call checkAction in
    /// their bodies.
    /// </summary>
    [AdminAuthorize("", "", false)]
    /// <summary>
    /// 留言表的处理
    /// </summary>
    public class CmsGuestBookController : BaseCmsAdmin
    {
        //页面标识符，用于权限验证
        public const string sign = "CmsGuestBook_";
        //列表
        public string ListHead = "Id#标题#qq#联系电话#标题#是否查看#状态#更新人#更新日期";
        /// <summary>
        /// Paired by position with ListHead, nine entries each, and both are split on '#'. Cells
        /// below are shown when their caption occurs anywhere in the joined ListHead string, so the
        /// captions, the cell blocks and the fixed Excel column indexes must be kept in the same
        /// order and count by hand.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Qq#F_Phone#F_Title#F_IsView#F_MarkStatus#F_UpdateUserId#F_UpdateDate";
        /// <summary>
        /// baseTypeId is passed to the list view as TypeId and written into every edit link as
        /// AllTypeId.
        /// </summary>
        public CmsGuestBookController()
        {
            baseTypeId = 11446;
        }
        /// <summary>
        /// 列表页面
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List()
        {
            // Builds the list page shell only; the rows are loaded separately through List_Data.
            ViewData["actions"] = GetActions("CmsGuestBook", "[留言]");
            // The user's comma-joined action keys, which the page uses to decide which toolbar
            // buttons to show.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }
        /// <summary>
        /// 列表页面数据
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // isData "true" asks for the HTML table and "false" asks for an Excel export; isAll
            // then picks whole result versus current page. Both default to "true" when missing.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            // 导出功能的附加入口参数，为普通cs页面使用
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");

            // The requested size goes through PageUtils.PageSizeCookie before use, so the value
            // sent by the client may not be the one applied.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            // All filtering is carried by this object; the client's strWhere is discarded further
            // down.
            T_CmsGuestBookParams arg = new T_CmsGuestBookParams();
            //数据范围权限判断
            string str = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 445);
            // An empty scope string means the user has no data range at all, so the query is told
            // to return nothing.
            if (str.ToLower().Trim() != "")
            {
                int iPermit = 0;
                bool hasAllData = false;
                // Order of keys does not change the outcome. With
                // "CmsGuestBook_Personal,CmsGuestBook_AllData", Personal sets the personal flag,
                // then AllData clears it. With the reverse order, AllData sets hasAllData and
                // Personal is skipped. Either way the user sees all data.
                foreach (string item in str.Split(','))
                {
                    switch (item)
                    {
                        case "CmsGuestBook_AllData"://获得全部所有授权
                            {
                                iPermit++;
                                arg.F_AllData = true;
                                arg.F_PersonalData = false;

                                hasAllData = true;
                                break;
                            }
                        default:
                            break;
                    }
                    if (!hasAllData)
                    {
                        switch (item)
                        {
                            case "CmsGuestBook_Personal"://获得当前用户添加的
                                {
                                    iPermit++;
                                    arg.F_PersonalData = true;
                                    arg.F_PersonalUserId = GetUserId();
                                    break;
                                }
                        }
                    }
                }
                // A scope string holding only unrelated keys leaves iPermit at 0 and is treated
                // like an empty one.
                if (iPermit == 0)
                {
                    arg.F_NoneData = true;
                }
            }
            else
            {
                arg.F_NoneData = true;
            }

            // TypeId must be numeric text; int.Parse throws on null or letters, and nothing here
            // catches it.
            arg.F_TypeId = int.Parse(TypeId);
            arg.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            arg.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            // strName is one shared search box, and the search type decides which field receives
            // it. An unknown or empty type applies no text filter. For "id", non-empty input that
            // is not a number is not caught here.
            switch (arg.F_SearchType.Trim().ToLower())
            {
                case "name":
                    arg.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    arg.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    arg.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    arg.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
            }
            // Dates apply only to these two search types. For any other type, strDateBegin and
            // strDateEnd are ignored even when filled. DateTime.Parse throws on unreadable text.
            switch (arg.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        arg.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        arg.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            //验证日期的合法性
            if (arg.F_DateBegin != null && arg.F_DateEnd != null && ((Convert.ToDateTime(arg.F_DateEnd) - Convert.ToDateTime(arg.F_DateBegin)).Days <= 0))
            {
                // TimeSpan.Days truncates, so the end must be at least one whole day after the
                // begin. Equal dates, or an end 23 hours later, give 0 and are rejected. The
                // action then returns null after reporting the error.
                errorInfo("结束日期必须大于开始日期");
                return null;
            }
            //标记状态
            try
            {
                // int.Parse throws on null, empty or non-numeric status text, so a missing filter
                // ends up in the catch.
                arg.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                arg.F_MarkStatus = -100;//如果出现错误，就把值设置为-100(当前没有的状态码)
            }
            // 导出功能
            if (isData == "false" && isAll == "true")// 导出全部的情况
            {
                // Lifting the page size to int.MaxValue makes GetPager return every matching row
                // in one page for the export.
                pageSize = int.MaxValue;
            }
            // Discarding the client's strWhere means rows can only be narrowed through arg, which
            // already carries the permission scope.
            strWhere = "";
            // The sort text passes through SafeOrder before it reaches GetPager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            //全局排序问题处理[在strOrder前不要添加 表名.  类似错误表达：strOrder="T_UserInfo.F_Id"]
            var datas = T_CmsGuestBook.GetPager(arg, strWhere, strOrder, currentPage, pageSize);
            var models = datas.Data;
            // 导出功能
            if (isData == "false")
            {
                // The export right is checked only after the query has run. A failed check returns
                // null and nothing is sent back.
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsGuestBook_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsGuestBook_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                // Only the fetched page (or everything, for export-all) is written; the HTML table
                // is not built in this case.
                return List_Excel(models);
            }
            #region 页面表格
            string strInfo = "";
            bool admin = false;
            // The action string is searched with commas on both sides of the key, so a key that
            // only starts with "CmsGuestBook_List" does not count. admin ends up true only when
            // the user has neither List nor DeleteMore, and in that case the checkbox column is
            // left out.
            string actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (actions.IndexOf(("," + sign + "List,").ToLower()) < 0 && actions.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                admin = true;
            }
            // The same admin flag is passed to the header so the header and body agree on whether
            // the checkbox column exists.
            string strTableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), admin);
            //开始设置头部导航
            strInfo += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""110"" rel=""jbsxBox"">" + strTableHeader + "<tbody>";
            // Rows are appended by string concatenation. Free-text fields are HTML-encoded before
            // they go into the markup.
            for (int i = 0; i < models.Count; i++)
            {
                strInfo += @"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>";
                    if (!admin)
                    {
                        // The checkbox carries the row Id as its value; the client collects these
                        // for multi-delete and batch actions.
                        strInfo += @"<td><input name=""Item_ids"" value=""$F_Id"" type=""checkbox"" alt=""$F_Name""></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(models[i].F_Name ?? ""));
                    }
                    // IndexOf("Id") is a substring test, so any caption containing "Id" keeps this
                    // cell.
                    if (ListHead.IndexOf("Id") >= 0)
                    {
                        strInfo += WebAction.GetTableTdInfo(models[i].F_Id.ToString(), "", "", "", 60);
                    }
                    // "标题" appears twice in ListHead, so this test and the later one both pass:
                    // the first shows F_Name, the second F_Title.
                    if (ListHead.IndexOf("标题") >= 0)
                    {
                        strInfo += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode((models[i].F_Name ?? "").ToString()), "left", "", "bold", -1);
                    }
                    if (ListHead.IndexOf("qq") >= 0)
                    {
                        strInfo += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode((models[i].F_Qq ?? "").ToString()), "", "", "", 100);
                    }
                    if (ListHead.IndexOf("联系电话") >= 0)
                    {
                        strInfo += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode((models[i].F_Phone ?? "").ToString()), "", "", "", 100);
                    }
                    if (ListHead.IndexOf("标题") >= 0)
                    {
                        strInfo += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode((models[i].F_Title ?? "").ToString()), "", "", "", 80);
                    }
                    if (ListHead.IndexOf("是否查看") >= 0)
                    {
                        // A true F_IsView shows a tick image and anything else shows a cross.
                        strInfo += @"<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsView.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                    }
                    if (ListHead.IndexOf("状态") >= 0)
                    {
                        // Status text comes from DataDroupInfo._MarkStatusInfo and is inserted
                        // without encoding.
                        strInfo += WebAction.GetTableTdInfo((MelteLio.Common.Utils.DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus)), "", "", "", -1);
                    }
                    if (ListHead.IndexOf("更新人") >= 0)
                    {
                        // A record with no loaded update user shows an empty cell rather than
                        // failing on null.
                        strInfo += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode((models[i].T_UpdateUser == null) ? "" : (models[i].T_UpdateUser.F_Name ?? "").ToString()), "", "", "", -1);
                    }
                    if (ListHead.IndexOf("更新日期") >= 0)
                    {
                        strInfo += WebAction.GetTableTdInfo((models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss")), "", "", "", 160);
                    }
                    string editbutton = "", showbutton = "", delbutton = "";
                    // The action string is read again for every row, and its keys are matched with
                    // the same comma-wrapped rule as above.
                    string actionList = GetUserAcitonString().ToLower();
                    if (actionList.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                    {
                        // This is a template for the second string.Format below: {0} is the Id,
                        // {1} the type, {2} a double quote, {3} and {4} braces, {5} the encoded
                        // name, {6} the Guid and {7} baseTypeId. The param attribute therefore
                        // ends up as "{msg:'gogo'}".
                        editbutton = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsGuestBook/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='" + sign + @"List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                    }
                    if (actionList.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                    {
                        // The view link carries the Guid ({6}), which View requires and compares
                        // with the stored value.
                        showbutton = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsGuestBook/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='" + sign + @"List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                    }
                    if (actionList.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                    {
                        // For Id 5 the second format produces onclick="Item_DelItem('5');".
                        delbutton = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                    }
                    // Formatting happens in two passes. The first pass places the three button
                    // templates, as plain text, into the slots in delete, edit, view order. The
                    // second pass parses that combined text, so every brace in a template must be
                    // a valid placeholder or the call throws FormatException.
                    string strTemp = @"
{0}
{1}
{2}
";
                    strTemp = string.Format(strTemp, delbutton, editbutton, showbutton);
                    // Values from the record are arguments here and are not parsed again, so
                    // braces in a record's name cannot break the format.
                    strTemp = string.Format(strTemp, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(models[i].F_Name ?? ""),models[i].F_Guid.ToString(),baseTypeId.ToString());
                    // An empty button string just leaves a blank line, so a user with no rights
                    // still gets an empty action cell.
                    strInfo += WebAction.GetTableTdInfo(strTemp, "", "", "", 160);
                    strInfo += "</tr>";
            }
            strInfo += "</tbody></table>";
            // The pager markup uses the totals returned by GetPager, not the size of the current
            // page.
            strInfo += PageUtils.TablePager(pageSize, datas.rowCount, datas.currentPage, datas.timeUse);
            #endregion
            var result = new List<string>();
            result.Add(strInfo);
            // The client expects a list whose single element is the whole HTML fragment.
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 列表导出excel
        /// </summary>
        /// <returns></returns>
        public FileResult List_Excel(List<MelteLio.Entities.T_CmsGuestBook> models)
        {
            // Excel titles are the same nine captions as the HTML header, including the duplicated
            // "标题".
            IList<string> lsTitle = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                lsTitle.Add(ListHead.Split('#')[i]);
            }

            // "hh" is the 12-hour clock, so the download name does not tell morning from evening.
            string strSaveFileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // A Guid in "N" form gives each export its own temp file, so concurrent exports do not
            // overwrite each other.
            string _pathPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            GemBox.ExcelLite.ExcelFile ef = new GemBox.ExcelLite.ExcelFile();
            // 创建工作薄,添加工作表    
            GemBox.ExcelLite.ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");

            // Row 0 holds the titles, so data row i is written to sheet row i + 1.
            int _intIndex = 1;

            // 写标题
            if (lsTitle != null && lsTitle.Count > 0)
            {
                // Row 0's height and alignment are set again on every pass of this loop; the
                // column style and header cell are set per column.
                for (int j = 0; j < lsTitle.Count; j++)
                {
                    ws.Columns[j].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    ws.Columns[j].Width = (6000); //设置表头的宽度   
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    ws.Cells[0, j].Value = lsTitle[j];
                    ws.Cells[0, j].Style.Font.Size = 210;
                    ws.Cells[0, j].Style.Font.Color = System.Drawing.Color.White;
                    ws.Cells[0, j].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }


            // Column indexes are fixed, 0 to 8, in ListHead order. Unlike the HTML table, status
            // is written as its raw number and the update user as an id, not a name.
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[(i + _intIndex)].Height = 360;
                ws.Rows[(i + _intIndex)].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("Id") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 0]).Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 1]).Value = ((models[i].F_Name ?? "") == null ? "" : (models[i].F_Name ?? "").ToString());
                }
                if (ListHead.IndexOf("qq") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 2]).Value = ((models[i].F_Qq ?? "") == null ? "" : (models[i].F_Qq ?? "").ToString());
                }
                if (ListHead.IndexOf("联系电话") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 3]).Value = ((models[i].F_Phone ?? "") == null ? "" : (models[i].F_Phone ?? "").ToString());
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 4]).Value = ((models[i].F_Title ?? "") == null ? "" : (models[i].F_Title ?? "").ToString());
                }
                if (ListHead.IndexOf("是否查看") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 5]).Value = ((models[i].F_IsView.ToString().ToLower() == "true") ? "是" : "否");
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 6]).Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 7]).Value = models[i].F_UpdateUserId.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    (ws.Cells[(i + _intIndex), 8]).Value = models[i].F_UpdateDate.ToString();
                }
            }

            // The library writes to a path, so the file is saved, read fully into memory and
            // deleted before the bytes are returned.
            ef.SaveXls(_pathPath);
            byte[] fileData = System.IO.File.ReadAllBytes(_pathPath);
            System.IO.File.Delete(_pathPath);
            return File(fileData, "application/ms-excel", strSaveFileName);
        }
        /// <summary>
        /// 查看留言
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "View", "", false)]
        public ActionResult View(int id)
        {
            // 验证guid
            if (Request.QueryString["Guid"] == null)
            {
                // Without a Guid the id alone is not enough to open a record.
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            MelteLio.Entities.T_CmsGuestBook model = new MelteLio.Entities.T_CmsGuestBook();
            model = MelteLio.Entities.T_CmsGuestBook.FindByF_Id(id);
            // Guid.ToString() gives the lower-case, hyphenated form, so a Guid sent in upper case
            // or without hyphens does not match. The list's view link uses the same ToString form,
            // so links built there pass.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// 编辑或添加的页面
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // This blank record is the one used for the add case; in the edit case it is replaced.
            MelteLio.Entities.T_CmsGuestBook model = new MelteLio.Entities.T_CmsGuestBook();
            //初始化下拉列表
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Utils.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Utils.DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = MelteLio.Common.Utils.DataDroupInfo._MarkStatus();
            //加载数据
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {//编辑时打开页面
                // Rights are checked per branch because this action has no key of its own.
                if (!checkAction("CmsGuestBook_Edit", "编辑"))
                {
                    return null;
                }
                // F_Id must be an integer here; other text makes int.Parse throw.
                model = MelteLio.Entities.T_CmsGuestBook.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {//添加对象时打开页面
                if (!checkAction("CmsGuestBook_Add", "添加"))
                {
                    return null;
                }
                //默认类型的问题
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // A preset type from the link is copied onto the new record, and its T_Type is
                    // loaded so the form can show it.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = MelteLio.Entities.T_Type.FindByF_Id(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// 编辑或添加的提交页面
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
            // Action is needed to choose between loading an existing record and starting from a
            // blank one.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            MelteLio.Entities.T_CmsGuestBook model = new MelteLio.Entities.T_CmsGuestBook();
            // For "Edit" the stored record is loaded first, so fields the form does not send, such
            // as F_Guid and the add date and user, keep their saved values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = MelteLio.Entities.T_CmsGuestBook.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every numeric and boolean field must be present and valid, including F_Id on
                // add. A missing value becomes "", which int.Parse and bool.Parse reject. For
                // example, a missing F_Sex ends in the catch below with the format error message.
                // bool.Parse accepts only "True" or "False" in any letter case.
                model.F_Id = int.Parse(Request.Form["F_Id"] ?? "");
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"] ?? "");
                model.F_TypeIds = Request.Form["F_TypeIds"] ?? "";
                model.F_Name = Request.Form["F_Name"] ?? "";
                model.F_Sex = int.Parse(Request.Form["F_Sex"] ?? "");
                model.F_Qq = Request.Form["F_Qq"] ?? "";
                model.F_Email = Request.Form["F_Email"] ?? "";
                model.F_Phone = Request.Form["F_Phone"] ?? "";
                model.F_Title = Request.Form["F_Title"] ?? "";
                model.F_Info = Request.Form["F_Info"] ?? "";
                model.F_IsView = bool.Parse(Request.Form["F_IsView"] ?? "");
                model.F_ViewPassword = Request.Form["F_ViewPassword"] ?? "";
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"] ?? "");
                model.F_MarkName = Request.Form["F_MarkName"] ?? "";
                model.F_ReInfo = Request.Form["F_ReInfo"] ?? "";
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"] ?? "");
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"] ?? "");
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"] ?? "");
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"] ?? "");
                // Every Action other than "Edit" takes the add path here. Only the exact text
                // "Add" reaches the save branch below; any other value falls through to View().
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsGuestBook_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be set; otherwise ToString on null throws, and the
                    // catch reports it as a format error.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A fresh Guid is what later view and edit requests must present.
                    model.F_Guid = Guid.NewGuid();
                }
                else//编辑
                {
                    if (!checkAction("CmsGuestBook_Edit", "编辑"))
                    {
                        return null;
                    }
                    // 验证guid
                    string _guid = Request.Form["F_Guid"] ?? "";
                    // model.F_Guid is still the stored value, because the form fields copied above
                    // do not include it. The form's F_Guid therefore has to match the record being
                    // edited.
                    if (model.F_Guid.ToString() != _guid)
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
            if (Request.Form["Action"].ToString() == "Add")//添加
            {
                // A name already in use blocks the add.
                if (MelteLio.Entities.T_CmsGuestBook.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    // Save is expected to fill in F_Id, which the forward link below uses.
                    Entity<MelteLio.Entities.T_CmsGuestBook>.Save(model);
                    if (model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsGuestBook/Edit?Action=Edit&F_TypeId=CmsGuestBook_TypeId&F_Id=" + model.F_Id.ToString(),
                        "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    {
                        return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                    }
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")//编辑更新
            {
                // The record's own id is passed along with the name, so a record keeping its
                // current name is not counted as a duplicate.
                if (MelteLio.Entities.T_CmsGuestBook.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    // Update writes the loaded-then-overwritten record back. An exception is
                    // returned as an update failure.
                    Entity<MelteLio.Entities.T_CmsGuestBook>.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsGuestBook/Edit?Action=Edit&F_TypeId=CmsGuestBook_TypeId&F_Id=" + model.F_Id.ToString(),
                    "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            return View();
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> result = new List<string>();
            string strResult = "false";
            //验证当前的删除权限
            if (!ControllerHelp.checkPermission(10001))
            {
                // A failed permission check answers "codeError" instead of "true" or "false", so
                // the client can tell the two apart.
                result.Add("codeError");
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is dropped, so "3,5," becomes "3,5".
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] Idlist = ids.Split(',');
                // Deleting several ids needs the multi-delete right. A single id is allowed with
                // either the single or the multi right.
                if (Idlist.Length > 1)//多选删除
                {
                    if (!checkAction("CmsGuestBook_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsGuestBook_DeleteMore,CmsGuestBook_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                for (int i = 0; i < Idlist.Length; i++)
                {
                    // Ids are handled one by one. For "3,x", record 3 is changed, then
                    // int.Parse("x") throws and the result is "false", while the change to 3
                    // stays. An empty ids string also ends up in the catch.
                    T_CmsGuestBook model = T_CmsGuestBook.FindByF_Id(int.Parse(Idlist[i]));
                    // First delete moves a record to status -1; only a record already at -1 is
                    // removed from the table.
                    if (model.F_MarkStatus != -1)//增加删除前的验证，只有回收站的数据能直接删除
                    {
                        model.F_MarkStatus = -1;//标记为删除
                        model.Update();
                    }
                    else
                    {
                        model.Delete();
                    }
                }
                // "true" is reported only when every id was handled without an exception.
                strResult = "true";
            }
            catch
            {
                strResult = "false";
            }
            result.Add(strResult);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize(sign + "BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> result = new List<string>();
            string strResult = "false";
            // ids is normalised by ReFormatIds. When nothing is left, the call reports success
            // without doing anything.
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                strResult = "true";
                result.Add(strResult);
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an integer with 0 as the default; the "types" and "recommend"
            // cases read it again as text.
            int _actionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus"://状态信息批量操作
                    {
                        // Sets every listed record to the status given in actionArg.
                        MelteLio.Entities.T_CmsGuestBook.Change_MarkStatus(ids, _actionArg);
                        break;
                    }
                case "type"://类别相关
                    {
                        // A type of 0, or a non-numeric actionArg, leaves the records unchanged.
                        if (_actionArg == 0)
                        {
                            break;
                        }
                        MelteLio.Entities.T_CmsGuestBook.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                        break;
                    }
                case "types"://多类信息
                    {
                        // Here actionArg is passed through as text rather than a number.
                        MelteLio.Entities.T_CmsGuestBook.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                        break;
                    }
                case "recommend"://推荐相关
                    {
                        // actionArg is a comma list of numbers, and each one gets its own
                        // Recommend call for all ids. For "2,,5" the empty middle entry is
                        // skipped, so Recommend runs twice, with 2 and with 5.
                        string[] ss = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                        for (int i = 0; i < ss.Length; i++)
                        {
                            string rarg = ss[i];
                            if (!string.IsNullOrEmpty(rarg))
                            {
                                MelteLio.Entities.T_Recommend.Recommend(ids, ModuleMarkName._CmsGuestBook.ToString(), StringExpand.DefaultIsNullOrEmpty(rarg, 0));
                            }
                        }
                        break;
                    }
                // An unknown actionName changes nothing but still reports "true".
                default:
                    {
                        break;
                    }
            }

            // Success is reported whatever the entity methods did, because none of their results
            // are checked here.
            strResult = "true";
            result.Add(strResult);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
