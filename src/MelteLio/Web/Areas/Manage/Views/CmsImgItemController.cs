/*
 * Admin MVC controller for the pictures that belong to an image album (CmsImgItem records). List
 * renders the page shell, and the page then calls List_Data, which builds a T_CmsImgItemParams
 * filter from the query and from the user's data-scope permissions and fetches one page through
 * T_CmsImgItem.GetPager. List_Data then either returns an HTML table fragment inside JSON or
 * passes the rows to List_Excel for a spreadsheet download. Edit prepares a new or existing model
 * for the form, and Action_Edit_Add parses the posted form, checks permission and Guid, and saves
 * or updates the record. Delete does a two-stage soft-then-hard delete, and BatchAction applies
 * bulk changes. ListHead and ListHeadEn are parallel '#'-separated lists that the table header,
 * the table cells and the Excel export all rely on.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Enums;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using XCode;
using MelteLio.Common.Model;
using GemBox.ExcelLite;
using System.Drawing;

namespace MelteLio.Web.Areas.Manage.Views
{
    #region 用户登录判断,管理员权限判断

    [AdminAuthorize]//需要用户登录的判断,判断用户是否有权限暂时不启用

    #endregion

    public class CmsImgItemController : BaseCmsAdmin
    {
        public CmsImgItemController()
        {
            // baseTypeId comes from BaseCmsAdmin. The value set here is handed to the List view as
            // TypeId and is substituted as AllTypeId into every row's edit link.
            baseTypeId = 10190;
        }


        /// <summary>
        /// Prefix of the Excel download file name built in List_Excel.
        /// </summary>
        public const string sign = "CmsImgItem_";
        /// <summary>
        /// Column captions, in display order. Cells are written only when their caption is found by
        /// substring search, so captions can't be reordered without also changing the cell order in
        /// List_Data and the hard-coded Excel column indexes 0–10 in List_Excel.
        /// </summary>
        public string ListHead = "Id#标题#图片#状态#排序#浏览#留言#点赞#差评#更新日期#更新人";
        /// <summary>
        /// Field names paired by position with ListHead. Both are split on '#' and passed together
        /// to PageUtils.TableHeader, so both must keep the same number of entries.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Img#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";
        #region 列表页面
        [AdminAuthorize(ModuleSign = "CmsImgItem_List", HasAttribute = false)]
        public ActionResult List()
        {
            // Toolbar actions for the list page, labelled with the caption given here.
            ViewData["actions"] = GetActions("CmsImgItem", "[相册图片]");

            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            //下拉组件参数
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            // Drop-down options for the date search box. It uses a different key list and flag
            // than the data search box above.
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // The view posts this back to List_Data as TypeId. There it goes through int.Parse, so
            // it must stay numeric.
            ViewData["TypeId"] = baseTypeId;
            return View();
        }

        [AdminAuthorize(ModuleSign = "CmsImgItem_List", HasAttribute = false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId
    , string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd
    , string isData, string isAll, string strCmsImgId)
        {
            #region 导出、列表参数确认
            // isData "true" (the default) means render the HTML table. "false" means export to
            // Excel, and isAll then chooses between all rows and the current page.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            #endregion
            #region 查询条件
            T_CmsImgItemParams param = new T_CmsImgItemParams();

            // Comma-separated list of the data-scope action signs granted to the current user. It
            // decides which rows the user may see.
            string strAction = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 457);
            // An empty permission string leaves the user with no visible data at all.
            if (strAction.ToLower().Trim() != "")
            {
                int iActionCount = 0;
                // Each recognised sign adds a scope, and both may be set together. Unrecognised
                // signs are ignored. For example, "CmsImgItem_Personal,Other" gives iActionCount 1
                // and a filter restricted to the current user's id.
                foreach (string substr in strAction.Split(new char[] { ',' }))
                {
                    switch (substr)
                    {
                        case "CmsImgItem_AllData":
                            iActionCount = iActionCount + 1;
                            param.F_AllData = true;
                            break;
                        case "CmsImgItem_Personal":
                            iActionCount = iActionCount + 1;
                            param.F_PersonalData = true;
                            param.F_PersonalUserId = GetUserId();
                            break;
                        default:
                            break;
                    }
                }
                // The user has permission strings, but none of them grants a CmsImgItem scope, so
                // the query is forced to return nothing.
                if (iActionCount == 0)
                {
                    param.F_NoneData = true;
                }
            }
            else
            {
                param.F_NoneData = true;
            }
            // int.Parse throws on a missing or non-numeric TypeId. Nothing in this method catches
            // that exception.
            param.F_TypeId = int.Parse(TypeId);
            param.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            param.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            // With no album id given, 0 is passed on to the filter.
            param.F_CmsImgId = StringExpand.DefaultIsNullOrEmpty(strCmsImgId, 0);
            // The single strName search box feeds exactly one filter field, chosen by the search
            // type. Any other search type leaves all four text/id filters unset.
            switch (param.F_SearchType.Trim().ToLower())
            {
                case "name":
                    param.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    param.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    param.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    param.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }

            // Both date search types fill the same F_DateBegin/F_DateEnd pair. Which column they
            // apply to is carried by F_SearchDateType. DateTime.Parse throws on text it can't
            // read.
            switch (param.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        param.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        param.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        param.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        param.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            #region 日期参数合法性判断
            if (param.F_DateBegin != null)
            {
                if (param.F_DateEnd != null)
                {
                    // TimeSpan.Days truncates. The end must therefore be at least one whole day
                    // after the start: an end 23 hours after the begin gives Days 0 and is
                    // rejected, just like an equal pair.
                    if ((Convert.ToDateTime(param.F_DateEnd) - Convert.ToDateTime(param.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        // The error goes out through errorInfo, and null is returned so that no
                        // table is produced.
                        return null;
                    }
                }
            }
            #endregion
            try
            {
                // A missing or non-numeric status falls back to -100, and that value is handed to
                // the filter unchanged.
                param.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                param.F_MarkStatus = -100;
            }
            // An "export all" request puts every matching row on one page by making the page size
            // int.MaxValue.
            if (isData == "false" && isAll == "true")
            { pageSize = int.MaxValue; }
            // Any client-supplied where clause is discarded, so filtering comes only from the
            // param object. The sort order is passed through SafeOrder before use.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsImgItemPager pager = T_CmsImgItem.GetPager(param, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsImgItem> models = pager.Data;
            #endregion
            // Export path. The matching export permission is checked before the file is built, and
            // null is returned when it is denied.
            if (isData == "false")
            {
                #region 导出
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsImgItem_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsImgItem_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                return List_Excel(models);
                #endregion
            }

            #region 列表
            string strHtmlInfo = "";
            bool bIsList = false;
            // Both sides are lower-cased, and the signs are matched with surrounding commas, so
            // the permission string is expected to be comma-wrapped. bIsList becomes true
            // (checkboxes hidden) only when the user has neither the List nor the DeleteMore sign.
            string permit = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if (permit.IndexOf(",CmsImgItem_List,".ToLower()) < 0 && (permit.IndexOf(",CmsImgItem_DeleteMore,".ToLower()) < 0))
            {
                bIsList = true;
            }
            // The same bIsList flag is passed to the header, so the header's checkbox column lines
            // up with the per-row checkbox cells.
            string strHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), bIsList);
            strHtmlInfo += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            for (int iRow = 0; iRow < models.Count; iRow++)
            {
                strHtmlInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                #region 根据权限输出CheckBox
                if (bIsList == false)
                {
                    // The id and the HTML-encoded name are substituted into the $F_Id/$F_Name
                    // placeholders. The checkbox value is what the delete-many action sends as
                    // ids.
                    strHtmlInfo += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[iRow].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[iRow].F_Name.ToString()));
                }
                #endregion
                #region 数据信息输出
                //输出Id标题
                if (ListHead.IndexOf("Id") >= 0)
                {
                    // The cells below must be appended in the same order as the ListHead captions,
                    // otherwise they drift away from the header columns.
                    strHtmlInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[iRow].F_Id, ""), "", "", "", 80);
                }
                //输出栏目标题
                if (ListHead.IndexOf("标题") >= 0)
                {
                    // The title is HTML-encoded, left-aligned and bold. A width of -1 is passed
                    // where the other cells pass a fixed width.
                    strHtmlInfo += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[iRow].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("图片") >= 0)
                {
                    // The image column shows a 50×50 thumbnail of F_Img.
                    strHtmlInfo += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Img", models[iRow].F_Img, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The numeric status is turned into its display label.
                    strHtmlInfo += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[iRow].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    strHtmlInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[iRow].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("浏览") >= 0)
                {
                    strHtmlInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[iRow].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("留言") >= 0)
                {
                    strHtmlInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[iRow].F_GuestBookNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("点赞") >= 0)
                {
                    strHtmlInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[iRow].F_GoodNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("差评") >= 0)
                {
                    strHtmlInfo += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[iRow].F_BadNum, ""), "", "", "", 80);
                }
                //输出更新日期
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update time is shown in a fixed 24-hour format, regardless of culture.
                    strHtmlInfo += WebAction.GetTableTdInfo(models[iRow].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                //输出更新人
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // When there is no related update user the cell is empty. Otherwise the user's
                    // name is shown, HTML-encoded.
                    strHtmlInfo += WebAction.GetTableTdInfo((models[iRow].T_UpdateUser == null) ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[iRow].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }
                #endregion
                #region 操作权限确认，输出信息
                string strActionDel = "";
                string strActionEdit = "";
                string strActionView = "";
                // Each action link is emitted only when its sign appears, comma-wrapped, in the
                // user's lower-cased action string.
                string actionString = GetUserAcitonString().ToLower();
                if (actionString.IndexOf(",CmsImgItem_Edit,".ToLower()) >= 0)
                {
                    strActionEdit += "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsImgItem/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsImgItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                if (actionString.IndexOf(",CmsImgItem_View,".ToLower()) >= 0)
                {
                    // The view link carries the record Guid, which View requires and checks
                    // against the stored record.
                    strActionView += "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/CmsImgItem/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsImgItem_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                }                
                if (actionString.IndexOf(",CmsImgItem_Delete,".ToLower()) >= 0)
                {
                    // Clicking the link calls the page's Item_DelItem script with the record id.
                    // The quotes around the onclick value come from {2}.
                    strActionDel += "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only joins the three snippets. Their own {n} placeholders are
                // inserted as argument text and are not parsed yet. The second Format then fills
                // them, so for id 12 every link gets F_Id=12 and rel CmsImgItem_List_Item_Info_12.
                string strActionInfo = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n",strActionDel, strActionEdit, strActionView);
                strActionInfo = string.Format(strActionInfo, models[iRow].F_Id.ToString(), models[iRow].F_TypeId.ToString(), "\"", "{", "}",HttpUtility.HtmlEncode(models[iRow].F_Name),models[iRow].F_Guid.ToString(),baseTypeId.ToString());
                strHtmlInfo += WebAction.GetTableTdInfo(strActionInfo, "", "", "", 160);
                #endregion
                strHtmlInfo += "</tr>";
            }
            strHtmlInfo += "</tbody></table>";
            // The pager footer is built from the rowCount and currentPage that the pager actually
            // returned.
            strHtmlInfo += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            List<string> data = new List<string>();
            data.Add(strHtmlInfo);
            // The page receives a JSON array whose single element is the whole HTML fragment.
            return Json(data, JsonRequestBehavior.AllowGet);
            #endregion
        }

        /// <summary>
        /// 导出数据的方法
        /// </summary>
        /// <param name="models">数据源</param>
        public FileResult List_Excel(List<T_CmsImgItem> models)
        {
            IList<string> head = new List<string>();
            // The header row is rebuilt from ListHead, and RemoveEmptyEntries drops blank items
            // caused by doubled or trailing '#'.
            for (int i = 0; i < ListHead.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries).Length; i++)
            {
                head.Add(ListHead.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries)[i]);
            }
            // The download name is the sign prefix plus a local timestamp. It is separate from the
            // temporary file name on disk.
            string fname = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // A random GUID name in the temp folder keeps concurrent exports from overwriting each
            // other. The file is deleted once its bytes have been read.
            string fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            // Row 0 holds the headers, so data row i is written to sheet row i + 1.
            int startrows = 1;
            if (head != null && head.Count > 0)
            {
                for (int g1 = 0; g1 < head.Count; g1++)
                {
                    // Column width and alignment are set on every column that has a header. Row 0
                    // is styled as the header band with white text on gray.
                    ws.Columns[g1].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[g1].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, g1].Value = head[g1];
                    ws.Cells[0, g1].Style.Font.Size = 210;
                    ws.Cells[0, g1].Style.Font.Color = Color.White;
                    ws.Cells[0, g1].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }

            }
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[i + startrows].Height = 360;
                ws.Rows[i + startrows].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
 
                // Column indexes are hard-coded: Id 0, 标题 1, 图片 2, 状态 3, 排序 4, 浏览 5, 留言 6, 点赞 7,
                // 差评 8, 更新日期 9, 更新人 10. They must follow the ListHead order.
                if (ListHead.IndexOf("Id") >= 0)
                {
                    ws.Cells[i + startrows, 0].Value = (models[i].F_Id == null ? "" : models[i].F_Id.ToString());
                }
                if (ListHead.IndexOf("案例ID") >= 0)
                {
                    ws.Cells[i + startrows, 1].Value = (models[i].F_CmsImgId == null ? "" : models[i].F_CmsImgId.ToString());
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    ws.Cells[i + startrows, 1].Value = (models[i].F_Name == null ? "" : models[i].F_Name.ToString());
                }
                if (ListHead.IndexOf("图片") >= 0)
                {
                    ws.Cells[i + startrows, 2].Value = (models[i].F_Img == null ? "" : models[i].F_Img.ToString());
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is exported as its raw number, unlike the HTML table, which shows its
                    // label.
                    ws.Cells[i + startrows, 3].Value = (models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString());
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[i + startrows, 4].Value = (models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString());
                }
                if (ListHead.IndexOf("浏览") >= 0)
                {
                    ws.Cells[i + startrows, 5].Value = (models[i].F_ViewNum == null ? "" : models[i].F_ViewNum.ToString());
                }
                if (ListHead.IndexOf("留言") >= 0)
                {
                    ws.Cells[i + startrows, 6].Value = (models[i].F_GuestBookNum == null ? "" : models[i].F_GuestBookNum.ToString());
                }
                if (ListHead.IndexOf("点赞") >= 0)
                {
                    ws.Cells[i + startrows, 7].Value = (models[i].F_GoodNum == null ? "" : models[i].F_GoodNum.ToString());
                }
                if (ListHead.IndexOf("差评") >= 0)
                {
                    ws.Cells[i + startrows, 8].Value = (models[i].F_BadNum == null ? "" : models[i].F_BadNum.ToString());
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The default DateTime.ToString is used here, so the format follows the server
                    // culture, unlike the fixed format in the HTML list.
                    ws.Cells[i + startrows, 9].Value = (models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString());
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updater is exported as a user id, not the user name shown in the HTML
                    // list.
                    ws.Cells[i + startrows, 10].Value = (models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString());
                }
            }
            // The workbook is saved to the temp file, read back into memory and deleted before the
            // bytes are returned with the Excel MIME type.
            ef.SaveXls(fileName);
            byte[] fileData = System.IO.File.ReadAllBytes(fileName);
            System.IO.File.Delete(fileName);
            return File(fileData, "application/ms-excel", fname);
        }

        #endregion

        #region 详情页面
        [AdminAuthorize(ModuleSign = "CmsImgItem_View", HasAttribute = false)]
        public ActionResult View(int id)
        {
            // An id alone is not enough to view a record. The caller must also supply the record's
            // Guid.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            //判定信息是否正确输出，不正确的话直接跳过。
            T_CmsImgItem model = new T_CmsImgItem();
            model = T_CmsImgItem.FindByF_Id(id);
            // The stored Guid is compared in its default string form (lower-case, hyphenated), so
            // the query value must match that exact text.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            // Only a record whose Guid matched reaches the view.
            ViewData.Model = model;
            return View();
        }
        #endregion

        #region 编辑添加--页面
        public ActionResult Edit()
        {
            T_CmsImgItem model = new T_CmsImgItem();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            //下拉组件参数

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A non-blank F_Id in the query means edit mode and needs the Edit permission.
            // Otherwise the form is for a new record and needs the Add permission.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsImgItem_Edit", "编辑"))
                {
                    return null;
                }
                // Edit mode loads the stored record by id, so the form shows its current values.
                model = T_CmsImgItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsImgItem_Add", "添加"))
                {
                    return null;
                }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // For a new record, the type is preselected from the query and its T_Type is
                    // attached for display.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                // The new picture is linked to an album from the query, with 0 when none is given.
                model.F_CmsImgId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_CmsImgId"], 0);
                if (model.F_CmsImgId!= 0)
                {
                    // The album's Guid is copied onto the model so the form can post F_CmsImgGuid.
                    // Action_Edit_Add runs Guid.Parse on that field and fails without it.
                    var cmsimg = T_CmsImg.FindByF_Id(model.F_CmsImgId);
                    if (cmsimg != null)
                    {
                        model.F_CmsImgGuid = cmsimg.F_Guid;
                    }
                }
            }
            #region 关联父级栏目
            try
            {
                int typeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { }
            #endregion
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// Request validation is switched off so fields containing HTML, such as F_Info, are
        /// accepted.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel aj = new AjaxModel();
            // Without an Action field the request is rejected before anything is parsed.
            if (Request.Form["Action"] == null) { return Json(ReturnInfo.field("添加失败，未传入执行参数！")); }
            T_CmsImgItem model = new T_CmsImgItem();
            // In edit mode the existing record is loaded first, so values not set from the form
            // (add date, add user, Guid) keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsImgItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every numeric and Guid field is parsed strictly: a missing field becomes "" and
                // throws. The exception is caught below and reported as a format error, so the
                // form must post all of these fields, including F_Id.
                model.F_Id = int.Parse((Request.Form["F_Id"] == null ? "" : Request.Form["F_Id"].ToString()));
                model.F_TypeId = int.Parse((Request.Form["F_TypeId"] == null ? "" : Request.Form["F_TypeId"].ToString()));
                model.F_TypeIds = (Request.Form["F_TypeIds"] == null ? "" : Request.Form["F_TypeIds"].ToString());
                model.F_CmsImgId = int.Parse((Request.Form["F_CmsImgId"] == null ? "" : Request.Form["F_CmsImgId"].ToString()));
                model.F_CmsImgGuid = Guid.Parse((Request.Form["F_CmsImgGuid"] == null ? "" : Request.Form["F_CmsImgGuid"].ToString()));
                model.F_SeoTitle = (Request.Form["F_SeoTitle"] == null ? "" : Request.Form["F_SeoTitle"].ToString());
                model.F_SeoKeyWord = (Request.Form["F_SeoKeyWord"] == null ? "" : Request.Form["F_SeoKeyWord"].ToString());
                model.F_SeoDescription = (Request.Form["F_SeoDescription"] == null ? "" : Request.Form["F_SeoDescription"].ToString());
                model.F_Name = (Request.Form["F_Name"] == null ? "" : Request.Form["F_Name"].ToString());
                model.F_SubTitle = (Request.Form["F_SubTitle"] == null ? "" : Request.Form["F_SubTitle"].ToString());
                model.F_Img = (Request.Form["F_Img"] == null ? "" : Request.Form["F_Img"].ToString());
                model.F_File = (Request.Form["F_File"] == null ? "" : Request.Form["F_File"].ToString());
                model.F_Width = decimal.Parse((Request.Form["F_Width"] == null ? "" : Request.Form["F_Width"].ToString()));
                model.F_Height = decimal.Parse((Request.Form["F_Height"] == null ? "" : Request.Form["F_Height"].ToString()));
                model.F_FileSize = decimal.Parse((Request.Form["F_FileSize"] == null ? "" : Request.Form["F_FileSize"].ToString()));
                model.F_RegColor = (Request.Form["F_RegColor"] == null ? "" : Request.Form["F_RegColor"].ToString());
                model.F_HtmlColor = (Request.Form["F_HtmlColor"] == null ? "" : Request.Form["F_HtmlColor"].ToString());
                model.F_MarkStatus = int.Parse((Request.Form["F_MarkStatus"] == null ? "" : Request.Form["F_MarkStatus"].ToString()));
                model.F_MarkName = (Request.Form["F_MarkName"] == null ? "" : Request.Form["F_MarkName"].ToString());
                model.F_SortOrder = int.Parse((Request.Form["F_SortOrder"] == null ? "" : Request.Form["F_SortOrder"].ToString()));
                model.F_Info = (Request.Form["F_Info"] == null ? "" : Request.Form["F_Info"].ToString());
                model.F_ViewNum = int.Parse((Request.Form["F_ViewNum"] == null ? "" : Request.Form["F_ViewNum"].ToString()));
                model.F_GuestBookNum = int.Parse((Request.Form["F_GuestBookNum"] == null ? "" : Request.Form["F_GuestBookNum"].ToString()));
                model.F_GoodNum = int.Parse((Request.Form["F_GoodNum"] == null ? "" : Request.Form["F_GoodNum"].ToString()));
                model.F_BadNum = int.Parse((Request.Form["F_BadNum"] == null ? "" : Request.Form["F_BadNum"].ToString()));
                // Any Action other than "Edit" is treated as an add in this block. The permission
                // check runs only after all fields have parsed successfully.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsImgItem_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    // The user id comes from Session. If it is missing or non-numeric the
                    // exception ends in the same format-error reply.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A new record gets a fresh Guid. View and later edits require this value.
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsImgItem_Edit", "编辑"))
                    {
                        return null;
                    }
                    // The posted Guid must equal the stored one in its default string form. An id
                    // alone can't redirect an edit to a different record.
                    string info = (Request.Form["F_Guid"] == null ? "" : Request.Form["F_Guid"].ToString());
                    if (model.F_Guid.ToString() != info)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message));
            }
            #region 数据写入、更新、返回结果
            if (Request.Form["Action"].ToString() == "Add")
            {
                // ConfirmName returning true means another record already uses this name.
                if (T_CmsImgItem.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_CmsImgItem.Save(model);
                    if (model != null)
                    {
                       // On success the client is sent to the edit page for the new id, and the
                       // tab key is Tag_List_Info_ plus the id.
                       return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsImgItem/Edit?Action=Edit&F_TypeId=CmsImgItem_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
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
                // This overload is given the record's own id, so keeping an unchanged name passes
                // the check.
                if (T_CmsImgItem.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    T_CmsImgItem.Update(model);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsImgItem/Edit?Action=Edit&F_TypeId=CmsImgItem_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // An Action that is neither "Add" nor "Edit" saves nothing and just renders the
                // view.
                return View();
            }
            #endregion
        }
        #endregion

        #region 删除
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> data = new List<string>();
            string strResult = "false";
            // A global permission check runs before anything else, and failing it returns
            // ["codeError"].
            if (!ControllerHelp.checkPermission(10001))
            {
                data.Add("codeError");
                return Json(data, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is trimmed so that Split gives no empty entry. For example "3,5,"
            // becomes "3,5", which splits into two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] strIdsArr = ids.Split(',');
                #region 存在多个Id则删除多个
                // Several ids need the DeleteMore permission. A single id is accepted with either
                // DeleteMore or Delete.
                if (strIdsArr.Length > 1)
                {
                    if (!checkAction("CmsImgItem_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else//单个Id删除权限为Delete和MoreDelete任一的时候即可删除
                {
                    if (!checkActionMore("CmsImgItem_DeleteMore,CmsImgItem_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }
                #endregion
                // Deletion has two stages. A record not yet marked Deleted is only marked (recycle
                // bin), and deleting it again removes it physically. Ids are handled in order, so
                // an exception part-way through keeps the earlier changes and reports "false".
                for (int i = 0; i < strIdsArr.Length; i++)
                {
                    T_CmsImgItem model = T_CmsImgItem.FindByF_Id(int.Parse(strIdsArr[i]));
                    #region 数据已经放入回收站区域，物理删除数据.
                    if (model.F_MarkStatus != (int)MarkStatus.Deleted)
                    {
                        model.F_MarkStatus = (int)MarkStatus.Deleted;
                        model.Update();
                    }
                    else
                    {
                        model.Delete();
                    }
                    #endregion
                }
                strResult = "true";
            }
            catch
            {
                // Any failure, including an unparsable id, is reported to the page as "false".
                strResult = "false";
            }
            data.Add(strResult);
            return Json(data, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 批量操作

        [AdminAuthorize(ModuleSign = "CmsImgItem_BatchAction", HasAttribute = false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> data = new List<string>();

            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            ids = StringHelper.ReFormatIds(ids);

            // When no ids remain, the reply is "true" and nothing is changed.
            if (string.IsNullOrWhiteSpace(ids))
            {
                data.Add("true");
                return Json(data, JsonRequestBehavior.AllowGet);
            }

            // The action argument is read as an integer, defaulting to 0. It is used as the new
            // status or as the target type id.
            int act = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus":
                    T_CmsImgItem.Change_MarkStatus(ids, act);
                    break;
                case "type":
                    // A target type of 0 is ignored, so the type is left unchanged.
                    if (act != 0) T_CmsImgItem.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    // The multi-type change takes the raw argument string rather than a number.
                    T_CmsImgItem.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // For "recommend", actionArg is a comma list of recommend ids. Each non-empty
                    // entry is applied to the whole id list under the module mark given in the
                    // call.
                    string[] recommendIds = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    foreach (string rid in recommendIds)
                    {
                        if (!string.IsNullOrEmpty(rid))
                            T_Recommend.Recommend(ids, ModuleMarkName.cmsVideoItem.ToString(), StringExpand.DefaultIsNullOrEmpty(rid, 0));
                    }
                    break;
            }



            // Unknown action names fall through the switch, and the reply is still "true".
            data.Add("true");
            return Json(data, JsonRequestBehavior.AllowGet);
        }

        #endregion

    }
}
