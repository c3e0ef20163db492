/*
 * Serves the admin screens for friend-link records: a list page, a data endpoint that returns the
 * list as an HTML table or as an Excel export, and view, edit, save, delete and batch actions.
 * List renders the page shell, and the page then calls List_Data. List_Data turns the caller's
 * data-scope permissions and search fields into a T_CmsFriendLinkParams, fetches one page through
 * T_CmsFriendLink.GetPager, and either returns the table markup inside a one-element JSON array or
 * hands the rows to List_Excel. Edit prepares the model for the form, and Action_Edit_Add reads
 * the posted form and calls Save or Update depending on the Action field. The two '#'-separated
 * header strings are shared by the table and the export, so they must stay aligned position by
 * position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;

using System.Drawing;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Entities;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Admin controller for friend links; the permission checks rely on checkAction,
    /// checkActionMore, GetUserId and baseTypeId from BaseCmsAdmin.
    /// </summary>
    public class CmsFriendLinkController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix for the download file name that List_Excel builds, followed by a timestamp and
        /// ".xls".
        /// </summary>
        public const string sign = "CmsFriendLink_";
        /// <summary>
        /// Display headers in column order; List_Data and List_Excel check each header by substring
        /// before emitting its cell, and List_Excel also writes them as the spreadsheet's first
        /// row.
        /// </summary>
        public String ListHead = "序号#名称#Logo#链接#有效期-开始时间#有效期-结束时间#状态值#排序#浏览次数#更新日期#更新人";
        /// <summary>
        /// Field names paired by position with ListHead when PageUtils.TableHeader builds the table
        /// head, so both strings need the same number of '#'-separated entries (eleven here).
        /// </summary>
        public String ListHeadEn = "F_Id#F_Name#F_Logo#F_Url#F_StartDate#F_EndDate#F_MarkStatus#F_SortOrder#F_ViewNum#F_UpdateDate#F_UpdateUserId";
        public CmsFriendLinkController()
        {
            // Set for every request through this controller; List passes it to the view as TypeId,
            // and List_Data embeds it as AllTypeId in each edit link.
            baseTypeId = 10187;
        }
        /// <summary>
        /// Renders the list page shell only; the rows come later from List_Data, so this action
        /// just fills ViewData with the action buttons, the user's permission string and the
        /// dropdown sources for search and status.
        /// </summary>
        [AdminAuthorize("CmsFriendLink_List")]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("CmsFriendLink", "[友情链接]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            ViewData["TypeId"] = baseTypeId;//获取大类信息
            //手动添加 CmsFriendLink_Controller_List页面语法内容开始
            //手动添加 CmsFriendLink_Controller_List页面语法内容结束
            return View();
        }

        /// <summary>
        /// Builds one page of the list. The result is a JSON array whose single string holds the
        /// table markup plus the pager; when isData is "false" it instead returns an Excel file
        /// through List_Excel. It returns null after a failed date check or a failed export
        /// permission check.
        /// </summary>
        [AdminAuthorize("CmsFriendLink_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            //手动添加 CmsFriendLink_Controller_List_Data 方法入参之前语法内容开始
            //手动添加 CmsFriendLink_Controller_List_Data 方法入参之前语法内容结束
            isData = isData.DefaultIsNullOrEmpty("true");//true就是查询结果集作为输出；false就是导出结果；
            // isData and isAll both default to "true", so a plain call returns table data for the
            // current page.
            isAll = isAll.DefaultIsNullOrEmpty("true");//true就是查询全部结果集；false就是查询当前页数据
            // The requested page size goes through PageUtils.PageSizeCookie, and the returned
            // value is used from here on.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_CmsFriendLinkParams mT_CmsFriendLinkParams = new T_CmsFriendLinkParams();
            // Comma-separated data-scope action names for the current user; an empty result means
            // the query is limited with F_NoneData.
            string strActionNameView = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 410);
            if (strActionNameView.ToLower().Trim() != "")
            {
                int intNum = 0;
                bool IsAllData = false;
                // AllData wins over Personal regardless of order. For
                // "CmsFriendLink_Personal,CmsFriendLink_AllData", Personal first sets
                // F_PersonalData and the user id, then AllData sets F_AllData and turns
                // F_PersonalData off again; intNum ends at 2. In the reverse order, Personal is
                // skipped because IsAllData is already true.
                foreach (string str in strActionNameView.Split(','))
                {
                    switch (str)
                    {
                        case "CmsFriendLink_AllData":
                            intNum += 1;
                            mT_CmsFriendLinkParams.F_AllData = true;
                            mT_CmsFriendLinkParams.F_PersonalData = false;
                            IsAllData = true;
                            break;
                        case "CmsFriendLink_Personal":
                            if (!IsAllData)
                            {
                                intNum += 1;
                                mT_CmsFriendLinkParams.F_PersonalData = true;
                                mT_CmsFriendLinkParams.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                    //手动添加 CmsFriendLink_Controller_List_Data 方法中 if foreach 之间的语法 开始
                    //手动添加 CmsFriendLink_Controller_List_Data 方法中 if foreach 之间的语法 结束
                }
                // Names that are not one of the two recognized scopes leave intNum at 0, which
                // restricts the query the same way as having no scope string at all.
                if (intNum == 0)
                {
                    mT_CmsFriendLinkParams.F_NoneData = true;
                }
            }
            else
            {
                mT_CmsFriendLinkParams.F_NoneData = true;
            }
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 检测权限之后语法内容开始
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 检测权限之后语法内容结束
            mT_CmsFriendLinkParams.F_TypeId = int.Parse(TypeId);
            mT_CmsFriendLinkParams.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            mT_CmsFriendLinkParams.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
            // The search type decides which single filter receives strName; an empty or
            // unrecognized type leaves every name, id and guid filter unset, so strName is
            // ignored.
            switch (mT_CmsFriendLinkParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    mT_CmsFriendLinkParams.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    mT_CmsFriendLinkParams.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // For the id search, strName goes through DefaultIsNullOrEmpty with a default
                    // of 0 instead of being copied as text.
                    mT_CmsFriendLinkParams.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    mT_CmsFriendLinkParams.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
                    //手动添加 CmsFriendLink_Controller_List_Data 方法中 switch  前后之间的语法 开始
                    //手动添加 CmsFriendLink_Controller_List_Data 方法中 switch  前后之间的语法 结束
            }
            // Both date types fill the same F_DateBegin/F_DateEnd pair; which column they apply to
            // is carried by F_SearchDateType in the params. Each bound is optional, and
            // DateTime.Parse throws on text it cannot read.
            switch (mT_CmsFriendLinkParams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        mT_CmsFriendLinkParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        mT_CmsFriendLinkParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        mT_CmsFriendLinkParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        mT_CmsFriendLinkParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                    //手动添加 CmsFriendLink_Controller_List_Data 方法中 switch  前后之间的语法 开始
                    //手动添加 CmsFriendLink_Controller_List_Data 方法中 switch  前后之间的语法 结束
            }
            // Checked only when both bounds are set. Days counts whole days, so an end 23 hours
            // after the begin gives 0 and is rejected; the end must be at least one full day
            // later.
            if (mT_CmsFriendLinkParams.F_DateBegin.HasValue && mT_CmsFriendLinkParams.F_DateEnd.HasValue)
            {
                if ((Convert.ToDateTime(mT_CmsFriendLinkParams.F_DateEnd) - Convert.ToDateTime(mT_CmsFriendLinkParams.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }

            try
            {
                // A missing or non-numeric status throws here and is replaced by -100, which
                // GetPager receives as the status filter.
                mT_CmsFriendLinkParams.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                mT_CmsFriendLinkParams.F_MarkStatus = -100;
            }
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 CmsFriendLink_TypeIds 的语法字段 开始
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 CmsFriendLink_TypeIds 的语法字段 结束
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 CmsFriendLink_TypeIdsAnd 的语法字段 开始
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 CmsFriendLink_TypeIdsAnd 的语法字段 结束
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 CmsFriendLink_TypeIdsOr 的语法字段 开始
            //手动添加 CmsFriendLink_Controller_List_Data 方法中 CmsFriendLink_TypeIdsOr 的语法字段 结束
            //如果导出的话就将显示行设置为int型最大值
            if (isData == "false" && isAll == "true")
            {
                // Exporting everything sets the page size to int.MaxValue so that a single page
                // holds all matching rows.
                pageSize = int.MaxValue;
            }

            // Whatever strWhere the caller sent is discarded; the filtering comes only from the
            // params object.
            strWhere = "";
            // The sort clause goes through StringExpand.SafeOrder before it reaches GetPager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsFriendLinkPager mT_CmsFriendLinkPager = T_CmsFriendLink.GetPager(mT_CmsFriendLinkParams, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsFriendLink> modelList = mT_CmsFriendLinkPager.Data;
            // For an export, the query has already run; the export-all or export-page permission
            // is checked now, and a failed check ends the request with null.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsFriendLink_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsFriendLink_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(modelList);
            }
            string strResult = "";
            bool IsNoneList = false;
            // The match looks for ",name," in the lower-cased action string, so it only finds
            // names that are wrapped in commas. Without List or DeleteMore, IsNoneList hides the
            // checkbox column in the header and in every row.
            string strUserAction = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (strUserAction.IndexOf(",CmsFriendLink_List,".ToLower()) < 0 && strUserAction.IndexOf(",CmsFriendLink_DeleteMore,".ToLower()) < 0)
            {
                IsNoneList = true;
            }
            // Header cells are built from the paired Chinese and English header lists.
            string strTheadList = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), IsNoneList);

            strResult = strResult + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strTheadList + "<tbody>";
            for (int intI = 0; intI < modelList.Count; intI++)
            {
                strResult += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                string strTableTdInfo = "";
                if (!IsNoneList)
                {
                    // The checkbox carries the record id as its value and the HTML-encoded name in
                    // alt, for use by the page's multi-select actions.
                    strTableTdInfo = "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", modelList[intI].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(modelList[intI].F_Name.ToString()));
                    strResult += strTableTdInfo;
                }
                //手动添加 CmsFriendLink_Controller_List_Data 方法中listHead 头内容 开始
                //手动添加 CmsFriendLink_Controller_List_Data 方法中listHead 头内容 结束
                if (((String)ListHead).IndexOf("序号") >= 0)
                {
                    // Each cell is emitted only when its header text appears in ListHead; the last
                    // argument passed to GetTableTdInfo is a column width, and -1 is used for the
                    // flexible columns.
                    strResult += WebAction.GetTableTdInfo(modelList[intI].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (((String)ListHead).IndexOf("名称") >= 0)
                {
                    strResult += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(modelList[intI].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold", -1);
                }
                if (((String)ListHead).IndexOf("Logo") >= 0)
                {
                    // The logo cell shows an image of the stored F_Logo path through
                    // WebAction.GetListImage at 50 by 50.
                    strResult += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", modelList[intI].F_Logo, 50, 50), "", "", "", 80);
                }
                if (((String)ListHead).IndexOf("链接") >= 0)
                {
                    strResult += WebAction.GetTableTdInfo(modelList[intI].F_Url.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (((String)ListHead).IndexOf("有效期-开始时间") >= 0)
                {
                    strResult += WebAction.GetTableTdInfo(modelList[intI].F_StartDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (((String)ListHead).IndexOf("有效期-结束时间") >= 0)
                {
                    strResult += WebAction.GetTableTdInfo(modelList[intI].F_EndDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (((String)ListHead).IndexOf("状态值") >= 0)
                {
                    // The numeric status is shown as its label from DataDroupInfo._MarkStatusInfo
                    // rather than as the raw number.
                    strResult += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(modelList[intI].F_MarkStatus), "", "", "", -1);
                }
                if (((String)ListHead).IndexOf("排序") >= 0)
                {
                    strResult += WebAction.GetTableTdInfo(modelList[intI].F_SortOrder.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (((String)ListHead).IndexOf("浏览次数") >= 0)
                {
                    strResult += WebAction.GetTableTdInfo(modelList[intI].F_ViewNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (((String)ListHead).IndexOf("更新日期") >= 0)
                {
                    strResult += WebAction.GetTableTdInfo(modelList[intI].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (((String)ListHead).IndexOf("更新人") >= 0)
                {
                    // The update user relation may be null, and in that case the cell is empty.
                    strResult += WebAction.GetTableTdInfo(modelList[intI].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(modelList[intI].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", -1);
                }
                string strActionDelete = "";
                string strActionEdit = "";
                string strActionView = "";
                //手动添加 CmsFriendLink_Controller_List_Data 方法中listData 数据内容 开始
                //手动添加 CmsFriendLink_Controller_List_Data 方法中listData 数据内容 结束
                string strUserActionView = GetUserAcitonString().ToLower();
                // Each button is included only when the user's action string contains its
                // permission name wrapped in commas; the templates keep {0}–{7} placeholders that
                // are filled further down.
                if (strUserActionView.IndexOf(",CmsFriendLink_Edit,".ToLower()) >= 0)
                {
                    // Placeholders: {0} id, {1} type id, {5} encoded name and {7} baseTypeId; {2},
                    // {3} and {4} stand for a double quote and the two braces, so this param
                    // attribute becomes param="{msg:'gogo'}".
                    strActionEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsFriendLink/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsFriendLink_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (strUserActionView.IndexOf(",CmsFriendLink_View,".ToLower()) >= 0)
                {
                    // The view link passes the record Guid in the query string, which View
                    // requires to match the stored Guid.
                    strActionView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsFriendLink/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsFriendLink_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }

                if (strUserActionView.IndexOf(",CmsFriendLink_Delete,".ToLower()) >= 0)
                {
                    // For F_Id 5 this becomes onclick="Item_DelItem('5');" after both format
                    // passes.
                    strActionDelete = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }


                string strFunTd1 = @"
{0}
{1}
{2}
";

                // The first pass drops the three button snippets into the slots; inserted text is
                // not re-parsed, so their own {n} placeholders survive for the second pass.
                strFunTd1 = string.Format(strFunTd1, strActionDelete, strActionEdit, strActionView);
                // The second pass fills the placeholders that came with the snippets. The quote
                // and braces are passed as arguments because literal braces in the templates would
                // break String.Format.
                strFunTd1 = String.Format(strFunTd1, modelList[intI].F_Id.ToString(), modelList[intI].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(modelList[intI].F_Name), modelList[intI].F_Guid.ToString(), baseTypeId.ToString());
                strResult += WebAction.GetTableTdInfo(strFunTd1, "", "", "", 160);
                //手动添加 CmsFriendLink_Controller_List_Data 方法中listData 操作按钮 开始
                //手动添加 CmsFriendLink_Controller_List_Data 方法中listData 操作按钮 结束
                strResult += "</tr>";
            }
            strResult += "</tbody></table>";
            // The pager markup is appended after the table, using the row count, current page and
            // timing reported by GetPager.
            strResult += PageUtils.TablePager(pageSize, mT_CmsFriendLinkPager.rowCount, mT_CmsFriendLinkPager.currentPage, mT_CmsFriendLinkPager.timeUse);
            List<string> listReturn = new List<string>();
            // The whole table is returned as the only element of a string list serialized to JSON.
            listReturn.Add(strResult);
            //手动添加 CmsFriendLink_Controller_List_Data 方法之前语法 开始
            //手动添加 CmsFriendLink_Controller_List_Data 方法之前语法 结束
            return Json(listReturn);
        }
        /// <summary>
        /// Writes the given rows to an .xls workbook, with a styled header row taken from ListHead,
        /// and returns it as a download.
        /// </summary>
        public FileResult List_Excel(List<T_CmsFriendLink> models)
        {
            //***********************excel表得头部分************************
            IList<string> names = new List<string>();

            for (int intI = 0; intI < ListHead.Split('#').Length; intI++)
            {
                names.Add(ListHead.Split('#')[intI]);
            }
            // The download name uses the sign prefix and a timestamp, while the temporary file on
            // disk gets a random GUID name so that parallel exports do not share a path.
            string fileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string url = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            //****************创建excel文档并且添加头部行*******************
            var file = new GemBox.ExcelLite.ExcelFile();
            var sheet = file.Worksheets.Add("Sheet1");

            // Row 0 holds the headers, so data row i is written to sheet row i + 1.
            int rowint = 1;
            //*****************添加数据列***********************
            if (names != null && names.Count > 0)
            {
                for (int intI = 0; intI < names.Count; intI++)
                {
                    sheet.Columns[intI].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    // The column width and row height are given in the spreadsheet library's own
                    // units; the font size is converted from 10.5 points to twips.
                    sheet.Columns[intI].Width = 6000;
                    sheet.Rows[0].Height = 360;
                    sheet.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    sheet.Cells[0, intI].Value = names[intI];
                    sheet.Cells[0, intI].Style.Font.Size = DeviceExtensions.PointToTwips(10.5);//字体大小
                    sheet.Cells[0, intI].Style.Font.Color = System.Drawing.Color.White;//字体颜色
                    //背景颜色
                    sheet.Cells[0, intI].Style.FillPattern.SetPattern(
                    GemBox.ExcelLite.FillPatternStyle.Bricks, System.Drawing.Color.Gray, System.Drawing.Color.Gray
                    );
                }
            }

            // Data cells use fixed column indexes 0–10 in the same order as ListHead. Values are
            // written as plain strings, so the dates use the default ToString format here, unlike
            // the table.
            for (int intI = 0; intI < models.Count; intI++)
            {
                sheet.Rows[intI + rowint].Height = 360;
                sheet.Rows[intI + rowint].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                if (((String)ListHead).IndexOf("序号") >= 0)
                {
                    sheet.Cells[intI + rowint, 0].Value = models[intI].F_Id == null ? "" : models[intI].F_Id.ToString();
                }
                if (((String)ListHead).IndexOf("名称") >= 0)
                {
                    sheet.Cells[intI + rowint, 1].Value = models[intI].F_Name == null ? "" : models[intI].F_Name.ToString();
                }
                if (((String)ListHead).IndexOf("Logo") >= 0)
                {
                    sheet.Cells[intI + rowint, 2].Value = models[intI].F_Logo == null ? "" : models[intI].F_Logo.ToString();
                }
                if (((String)ListHead).IndexOf("链接") >= 0)
                {
                    sheet.Cells[intI + rowint, 3].Value = models[intI].F_Url == null ? "" : models[intI].F_Url.ToString();
                }
                if (((String)ListHead).IndexOf("有效期-开始时间") >= 0)
                {
                    sheet.Cells[intI + rowint, 4].Value = models[intI].F_StartDate == null ? "" : models[intI].F_StartDate.ToString();
                }
                if (((String)ListHead).IndexOf("有效期-结束时间") >= 0)
                {
                    sheet.Cells[intI + rowint, 5].Value = models[intI].F_EndDate == null ? "" : models[intI].F_EndDate.ToString();
                }
                if (((String)ListHead).IndexOf("状态值") >= 0)
                {
                    sheet.Cells[intI + rowint, 6].Value = models[intI].F_MarkStatus == null ? "" : models[intI].F_MarkStatus.ToString();
                }
                if (((String)ListHead).IndexOf("排序") >= 0)
                {
                    sheet.Cells[intI + rowint, 7].Value = models[intI].F_SortOrder == null ? "" : models[intI].F_SortOrder.ToString();
                }
                if (((String)ListHead).IndexOf("浏览次数") >= 0)
                {
                    sheet.Cells[intI + rowint, 8].Value = models[intI].F_ViewNum == null ? "" : models[intI].F_ViewNum.ToString();
                }
                if (((String)ListHead).IndexOf("更新日期") >= 0)
                {
                    sheet.Cells[intI + rowint, 9].Value = models[intI].F_UpdateDate == null ? "" : models[intI].F_UpdateDate.ToString();
                }
                if (((String)ListHead).IndexOf("更新人") >= 0)
                {
                    // The export writes the numeric F_UpdateUserId, whereas the HTML table shows
                    // the update user's name.
                    sheet.Cells[intI + rowint, 10].Value = models[intI].F_UpdateUserId == null ? "" : models[intI].F_UpdateUserId.ToString();
                }
            }

            //***********************保存excel文档*************************
            file.SaveXls(url);
            // The workbook is saved to the temp path, read back into memory and deleted, so the
            // response carries bytes and no file is left on disk.
            byte[] fileData = System.IO.File.ReadAllBytes(url);
            System.IO.File.Delete(url);
            return File(fileData, "application/ms-excel", fileName);
        }


        /// <summary>
        /// Shows a single record only when the Guid query value equals the record's stored Guid, so
        /// an id alone is not enough to open it.
        /// </summary>
        [AdminAuthorize("CmsFriendLink_View")]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"));
            }
            T_CmsFriendLink model = new T_CmsFriendLink();
            model = T_CmsFriendLink.FindByF_Id(id);
            // The comparison uses the Guid's default string form, so the query value must match
            // that exact text.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"));
            }
            ViewData.Model = model;
            return View();
        }


        /// <summary>
        /// Serves both add and edit: a non-blank F_Id query value loads that record and needs the
        /// edit permission; otherwise a new model is built and the add permission is needed. A
        /// failed check returns null.
        /// </summary>
        public ActionResult Edit()
        {
            T_CmsFriendLink model = new T_CmsFriendLink();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsFriendLink_Edit", "编辑"))
                {
                    return null;
                }

                model = T_CmsFriendLink.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsFriendLink_Add", "添加"))
                {
                    return null;
                }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // For a new record, the type is preset from the F_TypeId query value and its
                    // T_Type is loaded so the form can show it.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }

                // New records start with both validity dates and the audit dates set to the
                // current time.
                model.F_StartDate = DateTime.Now;
                model.F_EndDate = DateTime.Now;
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            //头部扩展关联
            //手动添加【CmsFriendLink_Edit】头部Edit控制器中对scripttemplinkResult变量的操作语法开始
            //手动添加【CmsFriendLink_Edit】头部Edit控制器中对scripttemplinkResult变量的操作语法结束
            //头部扩展关联

            //最后对应页面视图可用元素
            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }

            ViewData.Model = model;

            return View();
        }
        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action, so posted
        /// fields such as F_Info may contain markup.
        /// </summary>
        [ValidateInputAttribute(false)]
        public ActionResult Action_Edit_Add()
        {
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_CmsFriendLink model = new T_CmsFriendLink();
            // For an edit, the stored record is loaded first and then every listed field is
            // overwritten from the form, including F_Id.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsFriendLink.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Empty fields become "" and int.Parse or DateTime.Parse then throws, which the
                // catch below reports as an input format error. For example, a missing F_ViewNum
                // fails the whole save, so every numeric and date field must be posted.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                model.F_Url = Request.Form["F_Url"].DefaultIsNullOrEmpty("");
                model.F_StartDate = DateTime.Parse(Request.Form["F_StartDate"].DefaultIsNullOrEmpty(""));
                model.F_EndDate = DateTime.Parse(Request.Form["F_EndDate"].DefaultIsNullOrEmpty(""));
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                //手动添加 Add_CmsFriendLink 修改值得语法字段赋值  开始
                //手动添加 Add_CmsFriendLink 修改值得语法字段赋值  结束
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    // The permission checks run only after the fields have been parsed. An add
                    // also stamps the add and update times and users from Session["UserId"] and
                    // assigns a new Guid.
                    if (!checkAction("CmsFriendLink_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsFriendLink_Edit", "编辑"))
                    {
                        return null;
                    }
                    // An edit is accepted only when the posted F_Guid equals the Guid of the
                    // loaded record.
                    var F_Guid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (model.F_Guid.ToString() != F_Guid)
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
            // Only "Add" and "Edit" are handled here; any other Action value falls through to
            // View() at the end.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //手动添加 CmsFriendLink_Action_Add 修改值得语法字段赋值  开始
                //手动添加 CmsFriendLink_Action_Add 修改值得语法字段赋值  结束
                if (T_CmsFriendLink.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                //手动添加 CmsFriendLink_Action_Add 进行值相关验证的语法  开始
                //手动添加 CmsFriendLink_Action_Add 进行值相关验证的语法  结束
                try
                {
                    model.Save();
                    //手动添加 CmsFriendLink_Action_Add 成功之后的语法  开始
                    //手动添加 CmsFriendLink_Action_Add 成功之后的语法  结束
                    if (model != null)
                    {
                        // On success, the response tells the page to open the edit form for the
                        // saved record's F_Id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsFriendLink/Edit?Action=Edit&F_TypeId=" + "CmsFriendLink_TypeId" + "&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
                //手动添加 CmsFriendLink_Action_Edit 修改值得语法字段赋值  开始
                //手动添加 CmsFriendLink_Action_Edit 修改值得语法字段赋值  结束
                if (T_CmsFriendLink.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                //手动添加 CmsFriendLink_Action_Edit 进行值相关验证的语法  开始
                //手动添加 CmsFriendLink_Action_Edit 进行值相关验证的语法  结束
                //手动添加【CmsFriendLink_Edit】添加方法 添加数据到数据库之后和Save之前语法内容开始
                //手动添加【CmsFriendLink_Edit】添加方法 添加数据到数据库之后和Save之前语法内容结束
                try
                {
                    model.Update();
                    //手动添加 CmsFriendLink_Action_Edit 成功之后的语法  开始
                    //手动添加 CmsFriendLink_Action_Edit 成功之后的语法  结束
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsFriendLink/Edit?Action=Edit&F_TypeId=" + "CmsFriendLink_TypeId" + "&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            return View();
        }

        /// <summary>
        /// Accepts a comma-separated id list, with or without a trailing comma, and returns a JSON
        /// list holding one status string: "codeError" when the general permission check fails,
        /// otherwise "true" or "false".
        /// </summary>
        [HttpPost]
        public ActionResult Delete(String ids)
        {
            //手动添加 方法最开始 前 内容 开始
            //手动添加 方法最开始 前 内容 结束
            var result = new List<string>();
            string strStatus = "false";
            if (!ControllerHelp.checkPermission(10001))
            {
                result.Add("codeError");
                return Json(result);
            }
            //手动添加 进行数据库操作之前【CmsFriendLink_Delete】删除方法语法内容开始
            //手动添加 进行数据库操作之前【CmsFriendLink_Delete】删除方法语法内容结束
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            //手动添加 方法最开始 中 CmsFriendLink_Controller_Delete 内容 开始
            //手动添加 方法最开始 中 CmsFriendLink_Controller_Delete 内容 结束
            try
            {
                string[] strIds = ids.Split(',');
                // Several ids require the multi-delete permission; a single id is accepted with
                // either the multi-delete or the single-delete permission.
                if (strIds.Length > 1)
                {
                    if (!this.checkAction("CmsFriendLink_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!this.checkActionMore("CmsFriendLink_DeleteMore,CmsFriendLink_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                // Deleting is two-step: a record whose status is not -1 is only marked -1 and
                // updated, and a record already at -1 is removed with Delete.
                for (int intI = 0; intI < strIds.Length; intI++)
                {
                    T_CmsFriendLink mT_CmsFriendLink = T_CmsFriendLink.FindByF_Id(int.Parse(strIds[intI]));
                    if (mT_CmsFriendLink.F_MarkStatus != -1)
                    {
                        mT_CmsFriendLink.F_MarkStatus = -1;
                        mT_CmsFriendLink.Update();
                    }
                    else
                    {
                        mT_CmsFriendLink.Delete();
                    }
                    //手动添加 删除多选内容循环   开始
                    //手动添加 删除多选内容循环   结束

                }
                strStatus = "true";
            }
            catch
            {
                // Any exception, including a non-numeric id, yields "false"; ids handled earlier
                // in the loop are not reverted by this method.
                strStatus = "false";
            }
            //手动添加 成功之前 CmsFriendLink_Controller_Delete 内容 开始
            //手动添加 成功之前 CmsFriendLink_Controller_Delete 内容 结束
            result.Add(strStatus);
            //手动添加 方法最后成功返回结果之前【CmsFriendLink_Delete】删除方法语法内容开始
            //手动添加 方法最后成功返回结果之前【CmsFriendLink_Delete】删除方法语法内容结束
            return Json(result);
        }
        //批量操作来自列表页面的批量操作请求
        [AdminAuthorize("CmsFriendLink_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            //手动添加 方法最开始 前 内容 开始
            //手动添加 方法最开始 前 内容 结束
            var result = new List<string>();
            string strStatus = "false";
            ids = ids.DefaultIsNullOrEmpty("");
            // The ids are normalized by StringHelper.ReFormatIds; if nothing is left, the method
            // reports success without changing anything.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                strStatus = "true";
                result.Add(strStatus);
                return Json(result);
            }
            // The argument is read as a number with a default of 0; "types" and "recommend" use
            // the raw argument text instead.
            int intActionArg = actionArg.DefaultIsNullOrEmpty(0);

            //手动添加 CmsFriendLink_Controller_BatchAction 内容 开始
            //手动添加 CmsFriendLink_Controller_BatchAction 内容 结束

            switch (actionName)
            {
                case "markstatus":
                    T_CmsFriendLink.Change_MarkStatus(ids, intActionArg);
                    break;
                case "type":
                    // A type change to 0 is skipped.
                    if (intActionArg == 0)
                    {
                        break;
                    }
                    T_CmsFriendLink.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    break;
                case "types":
                    T_CmsFriendLink.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                case "recommend":
                    // Recommend runs once for each non-empty comma-separated argument, applying
                    // the same ids under the CmsFriendLink module name each time.
                    foreach (string strOneActionArg in actionArg.DefaultIsNullOrEmpty("").Split(','))
                    {
                        if (!string.IsNullOrEmpty(strOneActionArg))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsFriendLink.ToString(), strOneActionArg.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
                    //手动添加 BatchAction 添加批量操作时候的 switch(actionName)语法开始
                    //手动添加 BatchAction 添加批量操作时候的 switch(actionName)语法结束

            }

            //手动添加 CmsFriendLink_Controller_BatchAction 内容 开始
            //手动添加 CmsFriendLink_Controller_BatchAction 内容 结束

            strStatus = "true";
            // "true" is returned whether or not actionName matched a case, so unknown action names
            // do nothing and still report success.
            result.Add(strStatus);
            return Json(result);
        }
    }
}
