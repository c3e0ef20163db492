/*
 * Runs the admin pages for product records: a filtered, paged list that comes back as an HTML
 * table inside JSON or as an .xls download, a detail view, an add/edit form with its post handler,
 * a two-step delete and batch actions. List_Data builds a T_CmsProductParams from the user's data
 * permissions and search fields, fetches one page through T_CmsProduct.GetPager, then either
 * passes the rows to List_Excel or renders them with per-user action links. ListHead and
 * ListHeadEn are shared by the HTML table and the export, so their '#'-separated titles decide
 * which columns appear. Each row link carries the record's Guid, and View and Action_Edit_Add
 * compare it with the stored one before showing or saving anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System.Web.Mvc;
using MelteLio.Common.Model;
using MelteLio.Common;
using MelteLio.Common.Enums;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Calls members such as GetUserId, checkAction, errorInfo, GetActions and baseTypeId that this
    /// class does not declare, so they come from BaseCmsAdmin or above. The eleven ListHead titles
    /// pair by position with the eleven ListHeadEn field names, and with the fixed column indexes 0
    /// to 10 in List_Excel.
    /// </summary>
    public class CmsProductController : BaseCmsAdmin
    {
        #region 产品

        /// <summary>
        /// Prefix for permission names and export file names: sign + "List" gives
        /// "CmsProduct_List", and an export is named "CmsProduct_" plus a timestamp plus ".xls".
        /// </summary>
        public const string sign = "CmsProduct_";
        /// <summary>
        /// 表头定义
        /// </summary>
        public string ListHead = "序号#名称#Logo#状态#排序#浏览数量#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// 对应表头数据
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";


        /// <summary>
        /// Sets baseTypeId for every request. List passes it to the view as TypeId, and each row's
        /// edit link carries it as AllTypeId.
        /// </summary>
        public CmsProductController()
        {
            this.baseTypeId = 10191;
        }

        #region #CmsProduct_List@t_cms_product列表
        /// <summary>
        /// #CmsProduct_List@t_cms_product列表Html
        /// </summary>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List()
        {
            //显示功能按钮
            ViewData["actions"] = this.GetActions("CmsProduct", "[产品]");
            // The view receives the user's whole function-action string, separately from the
            // button set that GetActions builds.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            //初始化搜索
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);         //搜索控制
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);      //时间控制
            // Supplies the status options for the list's status filter. List_Data receives the
            // chosen value as strMarkStatus.
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();
        }
        /// <summary>
        /// #CmsProduct_List_Data@t_cms_product列表数据
        /// </summary>
        [AdminAuthorize(sign + "List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // A request without these flags gets HTML data. isData "false" switches to export, and
            // in that case isAll decides between all rows and the current page.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_CmsProductParams wp = new T_CmsProductParams();
            #region 权限(数据权限)
            // Reads the comma-separated data-permission names for this user. A string that is
            // empty or only whitespace after trimming grants no rows, which the else branch below
            // marks with F_NoneData.
            var actionString = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 412);
            if (actionString.ToLower().Trim() != "")
            {
                int avSum = 0;
                bool isAllOpen = false;
                // Each token is compared exactly as split, with case and surrounding spaces kept,
                // so " CmsProduct_AllData" would not match any case.
                foreach (var avSingle in actionString.Split(','))
                {
                    switch (avSingle)
                    {
                        // All-data always wins whatever the order. With
                        // "CmsProduct_Personal,CmsProduct_AllData", the first token sets personal
                        // data and the user id, and the second clears F_PersonalData, leaving
                        // avSum 2 and F_AllData true. In the reverse order, isAllOpen makes the
                        // personal token skip its branch.
                        case "CmsProduct_AllData":
                            avSum++;
                            wp.F_AllData = true;
                            wp.F_PersonalData = false;
                            isAllOpen = true;
                            break;
                        case "CmsProduct_Personal":
                            if (!isAllOpen)
                            {
                                avSum++;
                                wp.F_PersonalData = true;
                                wp.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // The string was non-empty but held neither recognised name, so the pager is told
                // to return nothing.
                if (avSum == 0) wp.F_NoneData = true;
            }
            else
            {
                wp.F_NoneData = true;
            }
            #endregion
            // TypeId must be an integer string. int.Parse throws on null or non-numeric text, and
            // nothing here catches it.
            wp.F_TypeId = int.Parse(TypeId);
            wp.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            wp.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            // The search type decides which single field receives strName. An unknown or empty
            // type leaves every one of those fields unset, so the name box filters nothing.
            switch (wp.F_SearchType.Trim().ToLower())
            {
                case "name":
                    wp.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    wp.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // The id search uses the integer-default overload of DefaultIsNullOrEmpty,
                    // unlike the string fields above and below it.
                    wp.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    wp.F_Guid = strName.DefaultIsNullOrEmpty(""); ;
                    break;
            }
            // Both date types fill the same F_DateBegin and F_DateEnd. Which column they filter is
            // left to F_SearchDateType, which travels inside wp. DateTime.Parse throws on text it
            // cannot read.
            switch (wp.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        wp.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        wp.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        wp.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        wp.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
            }
            if (wp.F_DateBegin.HasValue && wp.F_DateEnd.HasValue)
            {
                // The end must be at least one whole day after the begin. Begin 10:00 and end
                // 09:00 the next day is 23 hours, so Days is 0 and the request is rejected, as is
                // any same-day range. errorInfo reports the error, and null is returned instead of
                // a result.
                if ((Convert.ToDateTime(wp.F_DateEnd) - Convert.ToDateTime(wp.F_DateBegin)).Days <= 0)
                {
                    this.errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }
            // When strMarkStatus is missing or not an integer, -100 is stored in its place.
            try { wp.F_MarkStatus = int.Parse(strMarkStatus); }
            catch { wp.F_MarkStatus = -100; }
            if (isData == "false" && isAll == "true")
            {
                // An export of everything raises the page size to int.MaxValue, so one page can
                // hold every matching row.
                pageSize = int.MaxValue;
            }
            // Whatever strWhere the client sent is discarded. Filtering comes only from wp.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            // The pager result supplies the rows, and later rowCount, currentPage and timeUse for
            // the pager bar.
            T_CmsProductPager pager = T_CmsProduct.GetPager(wp, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsProduct> models = pager.Data;
            //是否导出操作
            if (isData == "false")
            {
                // Export permission is checked only after the data has been fetched. A denied
                // check returns null rather than a file.
                if (isAll.ToLower() == "true")
                {
                    if (!this.checkAction("CmsProduct_ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!this.checkAction("CmsProduct_ExportPage", "导出当前页")) { return null; }
                }
                // Returns a FileResult in place of the JSON that the HTML branch returns.
                return this.List_Excel(models);
            }
            else
            {
                //html
                //表格
                string retHrml = "";
                #region 表格
                //当选不包含多项删除权限，则隐藏checkbox框字段
                bool b_noDelMore = false;
                // Both sides are lowercased and matched with surrounding commas, so a name counts
                // only as a whole comma-bounded entry. The checkbox column is hidden only when the
                // string contains neither ",cmsproduct_list," nor ",cmsproduct_deletemore,".
                string actionString1 = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
                if (actionString1.IndexOf(",CmsProduct_List,".ToLower()) < 0 && actionString1.IndexOf(",CmsProduct_DeleteMore,".ToLower()) < 0)
                {
                    b_noDelMore = true;
                }
                //表头
                string head = PageUtils.TableHeader(this.ListHead.Split('#'), this.ListHeadEn.Split('#'), b_noDelMore);
                // TableHeader receives b_noDelMore, so its header can leave out the checkbox
                // column exactly when the rows below do.
                retHrml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + head + "<tbody>";
                //数据
                for (int i = 0; i < models.Count; i++)
                {
                    retHrml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                    //多选框
                    if (!b_noDelMore)
                    {
                        // The checkbox value is the raw id, and its alt holds the HTML-encoded
                        // name.
                        retHrml += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                    }
                    //序号
                    if (this.ListHead.IndexOf("序号") >= 0)
                    {
                        // Every cell below is guarded by ListHead.IndexOf on its title. Removing a
                        // title from ListHead therefore drops that cell, and the blocks must stay
                        // in the same order as the header titles.
                        retHrml += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                    }
                    //名称
                    if (this.ListHead.IndexOf("名称") >= 0)
                    {
                        // Only the name and the updater name are HTML-encoded. The numeric and
                        // date cells are written as they come.
                        retHrml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold", -1);
                    }
                    //Logo
                    if (this.ListHead.IndexOf("Logo") >= 0)
                    {
                        // The logo cell holds a 50 by 50 preview built by GetListImage rather than
                        // the raw path.
                        retHrml += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
                    }
                    //状态
                    if (this.ListHead.IndexOf("状态") >= 0)
                    {
                        // Status is shown as the text from _MarkStatusInfo, whereas the export
                        // writes the raw number.
                        retHrml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                    }
                    //排序
                    if (this.ListHead.IndexOf("排序") >= 0)
                    {
                        retHrml += WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "", "", 80);
                    }
                    //浏览数量
                    if (this.ListHead.IndexOf("浏览数量") >= 0)
                    {
                        retHrml += WebAction.GetTableTdInfo(models[i].F_ViewNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
                    }
                    //留言次数
                    if (this.ListHead.IndexOf("留言次数") >= 0)
                    {
                        retHrml += WebAction.GetTableTdInfo(models[i].F_GuestBookNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
                    }
                    //点赞数量
                    if (this.ListHead.IndexOf("点赞数量") >= 0)
                    {
                        retHrml += WebAction.GetTableTdInfo(models[i].F_GoodNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
                    }
                    //差评数量
                    if (this.ListHead.IndexOf("差评数量") >= 0)
                    {
                        retHrml += WebAction.GetTableTdInfo(models[i].F_BadNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
                    }
                    //更新日期
                    if (this.ListHead.IndexOf("更新日期") >= 0)
                    {
                        // Fixed 24-hour format, for example "2000-01-02 13:04:05".
                        retHrml += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                    }
                    //更新人
                    if (this.ListHead.IndexOf("更新人") >= 0)
                    {
                        // When a row has no linked update user, the cell is left empty instead of
                        // throwing.
                        retHrml += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", -1);
                    }


                    string strDel = "";
                    string strEdit = "";
                    string strView = "";
                    // The action string is fetched again for every row and lowercased. Each link
                    // then appears only if the string contains that exact comma-bounded
                    // permission.
                    string userAction = this.GetUserAcitonString().ToLower();
                    if (userAction.IndexOf(",CmsProduct_Edit,".ToLower()) >= 0)
                    {
                        // This is a format template filled at the second string.Format below. {0}
                        // is the id, {1} the row type, {5} the encoded name and {7} baseTypeId.
                        // Index 2 is a double quote, 3 is "{" and 4 is "}", so
                        // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                        strEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsProduct/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsProduct_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                    }
                    if (userAction.IndexOf(",CmsProduct_View,".ToLower()) >= 0)
                    {
                        // The view link passes the Guid ({6}) in the query string, which View
                        // requires and compares with the stored Guid.
                        strView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsProduct/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsProduct_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                    }
                    if (userAction.IndexOf(",CmsProduct_Delete,".ToLower()) >= 0)
                    {
                        // {2} wraps the onclick handler in double quotes, giving
                        // onclick="Item_DelItem('12');" for id 12.
                        strDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                    }
                    // The first Format only joins the three snippets, and an unpermitted snippet
                    // is an empty string. Arguments are inserted without parsing, so their
                    // placeholders survive for the second pass.
                    string strUserDefine = string.Format(@"
{0}
{1}
{2}
",
        strDel,
        strEdit,
        strView);
                    // The second Format fills the placeholders. Every literal brace or quote must
                    // come from indexes 2 to 4, because a raw "{" in a snippet would make this
                    // call throw a FormatException.
                    strUserDefine = string.Format(strUserDefine, new object[] { models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString() });
                    retHrml += WebAction.GetTableTdInfo(strUserDefine, "", "", "", 160);
                    retHrml += "</tr>";
                }
                retHrml += "</tbody></table>";
                //分页
                retHrml += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

                //JavaScript数组定义
                List<string> jsonReturn = new List<string>();
                jsonReturn.Add(retHrml);
                // The whole table and pager go back as a one-element JSON string array, and GET is
                // allowed.
                return Json(jsonReturn, JsonRequestBehavior.AllowGet);
                #endregion
            }
        }
        /// <summary>
        /// #CmsProduct_List_Export@t_cms_product列表导出
        /// </summary>
        public FileResult List_Excel(List<T_CmsProduct> models)
        {
            // The header cells come straight from ListHead, in the same order as the fixed column
            // indexes used further down.
            IList<string> headerList = new List<string>();
            for (int i = 0; i < this.ListHead.Split('#').Length; i++)
            {
                headerList.Add(this.ListHead.Split('#')[i]);
            }
            // "hh" is the 12-hour clock, so exports made at the same minute and second twelve
            // hours apart get the same download name.
            string getfile_name = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is written to a uniquely named temporary file, because SaveXls saves to
            // a path. The bytes are read back from that file.
            string filepath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var ef = new GemBox.ExcelLite.ExcelFile();
            var sheet = ef.Worksheets.Add("Sheet1");

            int rowlength = models.Count;
            // Row 0 holds the header, so model index 0 goes to sheet row 1.
            int flagRow = 1;

            #region 表头
            // Each pass styles one whole column and the header row, then writes that column's
            // title with white text on a gray fill.
            if (headerList != null && headerList.Count > 0)
            {
                for (int scol = 0; scol < headerList.Count; scol++)
                {
                    sheet.Columns[scol].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    sheet.Columns[scol].Width = 6000;
                    sheet.Rows[0].Height = 360;
                    sheet.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                    sheet.Cells[0, scol].Value = headerList[scol];
                    sheet.Cells[0, scol].Style.Font.Size = 210;
                    sheet.Cells[0, scol].Style.Font.Color = System.Drawing.Color.White;
                    sheet.Cells[0, scol].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray16, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            #endregion

            #region 表的内容
            for (int index = 0; index < rowlength; index++)
            {
                sheet.Rows[index + flagRow].Height = 360;
                sheet.Rows[index + flagRow].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                // Column indexes are fixed at 0 to 10, so they line up with the header only while
                // ListHead keeps these eleven titles in this order. Unlike the HTML table, status
                // is the raw number and the last column is the updater's id, not a name.
                if (this.ListHead.IndexOf("序号") >= 0) sheet.Cells[index + flagRow, 0].Value = models[index].F_Id.ToString();
                if (this.ListHead.IndexOf("名称") >= 0) sheet.Cells[index + flagRow, 1].Value = models[index].F_Name == null ? "" : models[index].F_Name.ToString();
                if (this.ListHead.IndexOf("Logo") >= 0) sheet.Cells[index + flagRow, 2].Value = models[index].F_Logo == null ? "" : models[index].F_Logo.ToString();
                if (this.ListHead.IndexOf("状态") >= 0) sheet.Cells[index + flagRow, 3].Value = models[index].F_MarkStatus.ToString();
                if (this.ListHead.IndexOf("排序") >= 0) sheet.Cells[index + flagRow, 4].Value = models[index].F_SortOrder.ToString();
                if (this.ListHead.IndexOf("浏览数量") >= 0) sheet.Cells[index + flagRow, 5].Value = models[index].F_ViewNum.ToString();
                if (this.ListHead.IndexOf("留言次数") >= 0) sheet.Cells[index + flagRow, 6].Value = models[index].F_GuestBookNum.ToString();
                if (this.ListHead.IndexOf("点赞数量") >= 0) sheet.Cells[index + flagRow, 7].Value = models[index].F_GoodNum.ToString();
                if (this.ListHead.IndexOf("差评数量") >= 0) sheet.Cells[index + flagRow, 8].Value = models[index].F_BadNum.ToString();
                if (this.ListHead.IndexOf("更新日期") >= 0) sheet.Cells[index + flagRow, 9].Value = models[index].F_UpdateDate.ToString();
                if (this.ListHead.IndexOf("更新人") >= 0) sheet.Cells[index + flagRow, 10].Value = models[index].F_UpdateUserId.ToString();

            }
            #endregion

            // The temporary file is deleted once its bytes are in memory. If the save or read
            // throws, the delete is never reached.
            ef.SaveXls(filepath);
            byte[] fileData = System.IO.File.ReadAllBytes(filepath);
            System.IO.File.Delete(filepath);
            return File(fileData, "application/ms-excel", getfile_name);
        }
        #endregion
        #region #CmsProduct_View@t_cms_product详情
        /// <summary>
        /// #CmsProduct_View@t_cms_product详情Html
        /// </summary>
        [AdminAuthorize(sign + "View", "", false)]
        public ActionResult View(int id)
        {
            // The Guid query value is required before any lookup is made.
            if (Request.QueryString["Guid"] == null) return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            T_CmsProduct model = new T_CmsProduct();
            model = T_CmsProduct.FindByF_Id(id);
            // Guid.ToString() gives the hyphenated lowercase form, so the query value must match
            // that text exactly. The list's view link builds it the same way from
            // F_Guid.ToString().
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString()) return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            this.ViewData.Model = model;
            return View();
        }
        #endregion
        #region #CmsProduct_Edit@t_cms_product编辑
        /// <summary>
        /// #CmsProduct_Edit@t_cms_product编辑Html
        /// </summary>
        public ActionResult Edit()
        {
            T_CmsProduct model = new T_CmsProduct();
            //初始化控件
            this.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            this.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            this.ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // A non-blank F_Id means edit and requires the Edit permission. Anything else means
            // add and requires Add. A denied check returns null.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!this.checkAction(sign + "Edit", "编辑")) { return null; }
                //修改
                model = T_CmsProduct.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!this.checkAction(sign + "Add", "添加")) { return null; }
                //添加
                #region 添加默认信息
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // A new record takes its type from the query, and T_Type is loaded so the form
                    // can show it.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // New records start with both dates set to now. Action_Edit_Add sets them again
                // when it saves.
                model.F_AddDate = System.DateTime.Now;
                model.F_UpdateDate = System.DateTime.Now;
                #endregion
            }
            this.ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// #t_cms_product表添加修改方法[返回操作成功与否]
        /// </summary> 
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Every request needs an Action field. Only "Add" and "Edit" lead to a save, and any
            // other value ends at View() at the bottom.
            if (Request.Form["Action"] == null) { return Json(ReturnInfo.field("添加失败，未传入执行参数！")); }
            T_CmsProduct model = new T_CmsProduct();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit starts from the stored record, so form fields that are not listed below
                // keep their stored values.
                model = T_CmsProduct.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every int field must be present and numeric, F_Id included when adding.
                // int.Parse("") throws, and the catch below turns that into a format-error reply
                // that includes the exception message.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_BBS_Help = Request.Form["F_BBS_Help"].DefaultIsNullOrEmpty("");
                model.F_BBS_Needs = Request.Form["F_BBS_Needs"].DefaultIsNullOrEmpty("");
                model.F_BBS_Question = Request.Form["F_BBS_Question"].DefaultIsNullOrEmpty("");
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_SQInfo = Request.Form["F_SQInfo"].DefaultIsNullOrEmpty("");
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                // Any Action other than "Edit" takes this branch. Permission is checked only after
                // the form fields have been parsed.
                if (Request.Form["Action"].ToString() != "Edit")
                {					//新建时重置
                    if (!this.checkAction(sign + "Add", "添加")) { return null; }
                    model.F_AddDate = System.DateTime.Now;
                    // The add and update user ids come from the session value "UserId", not from
                    // the form.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // Each new record gets a fresh Guid. Later View and Edit calls compare against
                    // it.
                    model.F_Guid = System.Guid.NewGuid();
                }
                else
                {					//修改时重置
                    if (!this.checkAction(sign + "Edit", "编辑")) { return null; }
                    string Request_Guid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    // The posted F_Guid must equal the stored Guid's text, so a form edited
                    // against a different record is refused.
                    if (model.F_Guid.ToString() != Request_Guid) return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                // A name that ConfirmName reports as existing is refused before Save is called.
                if (T_CmsProduct.ConfirmName(model.F_Name)) { return Json(ReturnInfo.field("名称已经存在，请修改后再提交！")); }
                #region 添加
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // The forward link contains the literal text CmsProduct_TypeId as
                        // F_TypeId, not a number.
                        return this.Json(ReturnInfo.successForward("添加成功", @"/Manage/CmsProduct/Edit?Action=Edit&F_TypeId=CmsProduct_TypeId&F_Id=" + model.F_Id.ToString(), @"Tag_List_Info_" + model.F_Id.ToString()));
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
                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // The overload that also takes the record's id is used when editing.
                if (T_CmsProduct.ConfirmName(model.F_Name, model.F_Id)) { return Json(ReturnInfo.field("名称已经存在，请修改后再提交！")); }
                #region 修改
                try
                {
                    model.Update();
                    return this.Json(ReturnInfo.successForward("更新成功", @"/Manage/CmsProduct/Edit?Action=Edit&F_TypeId=CmsProduct_TypeId&F_Id=" + model.F_Id.ToString(), @"Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
                #endregion
            }
            return View();
        }
        #endregion
        #region #CmsProduct_Delete@t_cms_product删除
        /// <summary>
        /// #t_cms_product表删除方法[多个Id以,分割]
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> jsonReturn = new List<string>();
            // The reply defaults to "false" and becomes "true" only if every id is processed.
            string userActionString = "false";
            // Failing this check returns "codeError" instead of "true" or "false".
            if (!ControllerHelp.checkPermission(10001))
            {
                jsonReturn.Add("codeError");
                return Json(jsonReturn, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed, so "3,5," becomes "3,5". An empty ids string stays
            // empty, splits to a single empty token, and int.Parse then throws, giving "false".
            if (ids.Length > 0 && ids.EndsWith(",")) { ids = ids.Substring(0, ids.Length - 1); }
            try
            {
                string[] idsArr = ids.Split(',');
                // More than one id requires DeleteMore. A single id is accepted with either
                // DeleteMore or Delete, passed as one comma-joined list of names.
                if (idsArr.Length > 1)//批量删除
                {
                    if (!this.checkAction(sign + "DeleteMore", "多选删除")) { return null; }
                }
                else//单条删除
                {
                    if (!this.checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除") ) { return null; }
                }
                for (int i = 0; i < idsArr.Length; i++)
                {
                    T_CmsProduct model = T_CmsProduct.FindByF_Id(int.Parse(idsArr[i]));
                    // Deletion takes two steps. The first call on a record sets its status to -1
                    // and updates it, and a second call on a record already at -1 deletes it.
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
                userActionString = "true";
            }
            catch (Exception)
            {
                userActionString = "false";
            }
            jsonReturn.Add(userActionString);
            return Json(jsonReturn, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region #CmsProduct_BatchAction@t_cms_product批量操作
        /// <summary>
        /// #CmsProduct_BatchAction@t_cms_product批量操作
        /// </summary>
        [AdminAuthorize(sign + "BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> jsonReturn = new List<string>();
            string userActionString = "false";
            ids = ids.DefaultIsNullOrEmpty("");
            // Ids are normalised by ReFormatIds. If nothing is left, the reply is "true" and no
            // action runs.
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                userActionString = "true";
                jsonReturn.Add(userActionString);
                return Json(jsonReturn, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an integer with 0 as the default. The "types" and "recommend"
            // cases read it as text instead.
            int intActionArg = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsProduct.Change_MarkStatus(ids, intActionArg);
                    break;
                case "type":
                    // A type argument of 0 changes nothing, but the reply is still "true".
                    if (intActionArg != 0) { T_CmsProduct.Change_Type(ids,actionArg.DefaultIsNullOrEmpty(0)); }
                    break;
                case "types":
                    T_CmsProduct.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                case "recommend":
                    // actionArg lists recommendation ids separated by commas, and empty entries
                    // are skipped. "4,,7" makes two Recommend calls, each applied to all selected
                    // ids under the Product module name.
                    string[] str = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < str.Length; i++) {
                        string item = str[i];
                        if (!string.IsNullOrEmpty(item)) {
                            T_Recommend.Recommend(ids, (ModuleMarkName.Product).ToString(), item.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
            }
            // An unknown actionName also reports "true". Exceptions thrown by the calls above are
            // not caught in this method.
            userActionString = "true";
            jsonReturn.Add(userActionString);
            return Json(jsonReturn, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #endregion
    }
}
