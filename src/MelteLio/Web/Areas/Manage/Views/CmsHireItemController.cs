/*
 * Serves the admin pages for application records. It provides a list page and an AJAX endpoint
 * that filters and pages the records, then returns either an HTML table fragment or an Excel
 * download. It also provides a view page that requires a matching Guid, a combined add/edit form
 * with its save handler, two-stage deletion, and batch updates. List_Data turns the user's
 * data-view rights and the search inputs into a T_CmsHireItemParams and passes it to
 * T_CmsHireItem.GetPager. The resulting rows go either to List_Excel or to inline HTML building.
 * ListHead and ListHeadEn drive the table header, the per-cell checks and the Excel header, so
 * their order must match the hard-coded Excel column indexes.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System.IO;
using GemBox.ExcelLite;
using System.Drawing;

#endregion

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Actions without their own named attribute, such as Edit, Action_Edit_Add and Delete, rely on
    /// this class-level attribute plus the checkAction calls inside their bodies.
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class CmsHireItemController : BaseCmsAdmin
    {
        /// <summary>
        ///     模块[应聘记录]
        /// </summary>
        public const string sign = "CmsHireItem_";

        public CmsHireItemController()
        {
            // baseTypeId is passed to the list view as TypeId and substituted as AllTypeId into
            // each row's edit link in List_Data.
            baseTypeId = 11430;
        }

        /// <summary>
        /// Display labels joined by '#', giving 12 columns once split. List_Data and List_Excel
        /// test each label with IndexOf, which is a substring match, so 联系 is also found inside
        /// 联系电话. Because every label is present, every such check is currently true.
        /// </summary>
        public string ListHead = "Id" + "#" + "应聘人" + "#" + "联系电话" + "#" + "联系邮箱" + "#" + "QQ" + "#" + "微信" + "#" + "联系" + "#" + "面试" + "#" + "录用" + "#" + "状态" + "#" + "更新日期" + "#" + "更新人";
        /// <summary>
        /// Field names in the same order and count (12) as ListHead. PageUtils.TableHeader receives
        /// both split arrays, so an entry added to one must be added at the same position in the
        /// other.
        /// </summary>
        public string ListHeadEn = "F_Id" + "#" + "F_Name" + "#" + "F_Phone" + "#" + "F_Email" + "#" + "F_QQ" + "#" + "F_WeiXIn" + "#" + "F_IsContact" + "#" + "F_IsFace" + "#" + "F_IsIn" + "#" + "F_MarkStatus" + "#" + "F_UpdateDate" + "#" + "F_UpdateUserId";

        [AdminAuthorize("CmsHireItem_List", "", false)]
        public ActionResult List()
        {
            // Only prepares the page shell: action buttons, the permission string, search dropdown
            // sources and mark-status options. No records are loaded here.
            ViewData["actions"] = GetActions("CmsHireItem", "[应聘记录]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId((int)GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;

            return View();
        }

        [AdminAuthorize("CmsHireItem_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strCmsHireId)
        {
            // With both flags defaulting to "true", a plain request returns the HTML list of one
            // page. Sending isData=false turns the same call into an Excel export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);

            //数据权限
            T_CmsHireItemParams P = new T_CmsHireItemParams();
            // The user's view rights come back as a comma-separated action list. An empty string
            // falls to the else branch and sets F_NoneData.
            string userFunctionView = T_User.GetFunctionViewActionStringByUserId((int)GetUserId(), 444);
            if (userFunctionView.ToLower().Trim() != "")
            {
                int IsView = 0;
                bool IsViewByStatic = false;
                // AllData always wins over Personal, whatever the order. For example, with
                // "CmsHireItem_Personal,CmsHireItem_AllData", Personal first sets F_PersonalData,
                // then AllData sets F_AllData and clears F_PersonalData again. In the reverse
                // order, IsViewByStatic makes the Personal case do nothing.
                foreach (string action in userFunctionView.Split(','))
                {
                    switch (action)
                    {
                        case "CmsHireItem_AllData":
                            IsView += 1;
                            P.F_AllData = true;
                            P.F_PersonalData = false;
                            IsViewByStatic = true;
                            break;
                        case "CmsHireItem_Personal":
                            if (IsViewByStatic == false)
                            {
                                IsView += 1;
                                P.F_PersonalData = true;
                                P.F_PersonalUserId = (int)GetUserId();
                            }
                            break;
                        default:
                            break;
                    }
                }
                // Rights exist but none is recognised, for example only "Other_Action", so IsView
                // stays 0 and no data is shown.
                if (IsView == 0)
                {
                    P.F_NoneData = true;
                }
            }
            else
            {
                P.F_NoneData = true;
            }

            //params Add sql.sections
            P.F_TypeId = int.Parse(TypeId);
            // The line above parses TypeId with int.Parse, so a missing or non-numeric TypeId
            // throws. strSearchType decides which single filter field receives strName in the
            // switch below.
            P.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            P.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            P.F_CmsHireId = StringExpand.DefaultIsNullOrEmpty(strCmsHireId, 0);
            // strName goes into exactly one field. For "id" it is converted to an int with default
            // 0; for an unknown search type all name filters stay unset.
            switch (P.F_SearchType.Trim().ToLower())
            {
                case "name":
                    P.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    P.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    P.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    P.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }

            // Both cases fill the same F_DateBegin and F_DateEnd. Only F_SearchDateType, already
            // stored in P, tells them apart. DateTime.Parse throws on text it cannot read, and
            // nothing here catches that.
            switch (P.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        P.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        P.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        P.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        P.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            // The check applies only when both dates are set, and it needs at least one whole day
            // between them. The same date for begin and end gives 0 days and is rejected; a
            // 23-hour gap also gives 0. errorInfo runs and the action returns null instead of
            // JSON.
            if (P.F_DateBegin != null && P.F_DateEnd != null)
            {
                if ((Convert.ToDateTime(P.F_DateEnd) - Convert.ToDateTime(P.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }
            try
            {
                // A null or non-numeric strMarkStatus makes int.Parse throw, and the catch passes
                // -100 to the pager instead.
                P.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                P.F_MarkStatus = -100;
            }

            // Export-all asks the pager for int.MaxValue rows per page, so one page holds every
            // matching record.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }
            // Any strWhere from the request is discarded, so filtering happens only through P. The
            // requested order first passes through SafeOrder.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            //数据
            var pager = T_CmsHireItem.GetPager(P, strWhere, strOrder, currentPage, pageSize);
            var models = pager.Data;

            //导出
            if (isData == "false")
            {
                // Export permissions are checked only after the query has run. A failed check
                // returns null rather than a file.
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsHireItem_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsHireItem_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                // The current page's rows, or all rows when export-all enlarged the page, are
                // returned as a file instead of JSON.
                return List_Excel(models);
            }
            //列表
            var sbList = "";

            //表头权限
            bool ishide = false;
            // The lowercase permission string is searched for ",name,". The checkbox column shows
            // if the user holds List or DeleteMore, and ishide also goes to TableHeader so the
            // header and rows stay aligned.
            string userFunction = T_User.GetFunctionActionStringByUserId((int)GetUserId()).ToLower();
            if (userFunction.IndexOf((",CmsHireItem_List" + ",").ToLower()) < 0 && userFunction.IndexOf((",CmsHireItem_DeleteMore" + ",").ToLower()) < 0)
            {
                ishide = true;
            }
            var HeaderTitle = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), ishide);

            sbList = sbList + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + HeaderTitle + "<tbody>";

            // The row HTML is built by string concatenation, one row per model, in pager order.
            for (int i = 0; i < models.Count; i++)
            {
                sbList = sbList + "<tr target=\"sid_obj\" rel=\"1\"" + " style='text-align:center;'>";
                if (!ishide)
                {
                    // Each checkbox carries the record id as its value and the HTML-encoded name
                    // in alt.
                    sbList = sbList + "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }

                if (ListHead.IndexOf("Id") >= 0)
                {
                    // Cell widths are passed as the last argument to GetTableTdInfo; -1 is used
                    // for the name, status and updater cells.
                    sbList = sbList + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("应聘人") >= 0)
                {
                    sbList = sbList + WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("联系电话") >= 0)
                {
                    sbList = sbList + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Phone, ""), "", "", "", 160);
                }
                if (ListHead.IndexOf("联系邮箱") >= 0)
                {
                    sbList = sbList + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Email, ""), "", "", "", 160);
                }
                if (ListHead.IndexOf("QQ") >= 0)
                {
                    sbList = sbList + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_QQ, ""), "", "", "", 160);
                }
                if (ListHead.IndexOf("微信") >= 0)
                {
                    sbList = sbList + WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_WeiXIn, ""), "", "", "", 160);
                }
                // Each boolean column is rendered as a tick or cross image by comparing its
                // lowercase ToString with "true".
                if (ListHead.IndexOf("联系") >= 0)
                {
                    sbList = sbList + @"<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsContact.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                }
                if (ListHead.IndexOf("面试") >= 0)
                {
                    sbList = sbList + @"<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsFace.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                }
                if (ListHead.IndexOf("录用") >= 0)
                {
                    sbList = sbList + @"<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsIn.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is shown as the text from _MarkStatusInfo, not as the raw number; the
                    // Excel export writes the number instead.
                    sbList = sbList + WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    sbList = sbList + WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // A record with no loaded T_UpdateUser gets an empty updater cell.
                    sbList = sbList + WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }

                string htmlDel = "";
                string htmlEdit = "";
                string htmlView = "";
                // Permissions are read again for each row. Each link is included only when the
                // comma-wrapped action name is found.
                var action = GetUserAcitonString().ToLower();
                if (action.IndexOf((",CmsHireItem_Edit" + ",").ToLower()) >= 0)
                {
                    // Placeholders in these templates are filled later by string.Format: {0} is
                    // the id, {1} the type id, {2} a double quote, {3} and {4} the braces, {5} the
                    // encoded name, {6} the Guid and {7} baseTypeId. Braces are passed as
                    // arguments because literal braces would break Format. For example,
                    // param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                    htmlEdit = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsHireItem/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsHireItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                if (action.IndexOf((",CmsHireItem_View" + ",").ToLower()) >= 0)
                {
                    htmlView = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/CmsHireItem/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsHireItem_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                }
                if (action.IndexOf((",CmsHireItem_Delete" + ",").ToLower()) >= 0)
                {
                    htmlDel = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // The first Format only joins the three snippets. Because they are inserted as
                // arguments, their own placeholders survive for the second Format on the next
                // line. A snippet left empty just produces a blank line.
                string templateActions = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n", htmlDel, htmlEdit, htmlView);
                templateActions = string.Format(templateActions, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                sbList = sbList + WebAction.GetTableTdInfo(templateActions, "", "", "", 160);
                sbList = sbList + "</tr>";
            }
            sbList = sbList + "</tbody></table>";
            // The pager footer uses the pager's row count, current page and time, not the request
            // values, except for pageSize.
            sbList = sbList + PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            var result = new List<string>();
            result.Add(sbList);
            // The client receives a JSON array with a single string holding the table and pager
            // HTML.
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        //导出
        public FileResult List_Excel(List<T_CmsHireItem> models)
        {
            //excel定义
            IList<string> List = new List<string>();
            // Excel headers are the same ListHead labels, so column i here is column i in the HTML
            // list.
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                List.Add(ListHead.Split('#')[i]);
            }

            //导出操作存储目录
            string UploadFileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The download name built above uses hh, a 12-hour clock without AM/PM. The file
            // written to disk gets a random Guid name in the temp folder, so concurrent exports
            // write to different paths.
            string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            //创建新Excel文档
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");

            // Row 0 holds the headers, so model i is written to row i + 1.
            int cont = 1;

            //设置表头样式
            if (List != null && List.Count > 0)
            {
                // Style and width are set once per header column. Row 0's height and alignment are
                // set again on every pass, with the same result.
                for (int i = 0; i < List.Count; i++)
                {
                    ////设置每列样式
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;

                    ////设置行样式
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                    //设置表头字体样式
                    ws.Cells[0, i].Value = List[i];
                    ws.Cells[0, i].Style.Font.Size = 10 * 21;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }
            //写入表body内容
            for (int i = 0; i < models.Count; i++)
            {
                ////设置行样式
                ws.Rows[i + cont].Height = 360;
                ws.Rows[i + cont].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                // Column indexes 0 to 11 are hard-coded and must follow the order of ListHead.
                // Inserting a label there without moving these indexes shifts the headers away
                // from the data.
                if (ListHead.IndexOf("Id") >= 0)
                {
                    ws.Cells[i + cont, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("应聘人") >= 0)
                {
                    // Null text fields become empty cells rather than throwing on ToString.
                    ws.Cells[i + cont, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("联系电话") >= 0)
                {
                    ws.Cells[i + cont, 2].Value = models[i].F_Phone == null ? "" : models[i].F_Phone.ToString();
                }
                if (ListHead.IndexOf("联系邮箱") >= 0)
                {
                    ws.Cells[i + cont, 3].Value = models[i].F_Email == null ? "" : models[i].F_Email.ToString();
                }
                if (ListHead.IndexOf("QQ") >= 0)
                {
                    ws.Cells[i + cont, 4].Value = models[i].F_QQ == null ? "" : models[i].F_QQ.ToString();
                }
                if (ListHead.IndexOf("微信") >= 0)
                {
                    ws.Cells[i + cont, 5].Value = models[i].F_WeiXIn == null ? "" : models[i].F_WeiXIn.ToString();
                }
                if (ListHead.IndexOf("联系") >= 0)
                {
                    // Booleans are exported as 是 or 否, not as images.
                    ws.Cells[i + cont, 6].Value = models[i].F_IsContact.ToString().ToLower() == "true" ? "是" :"否";
                }
                if (ListHead.IndexOf("面试") >= 0)
                {
                    ws.Cells[i + cont, 7].Value = models[i].F_IsFace.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("录用") >= 0)
                {
                    ws.Cells[i + cont, 8].Value = models[i].F_IsIn.ToString().ToLower() == "true" ? "是" : "否";
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is exported as its number, and the updater as a user id, unlike the
                    // HTML list, which shows the status text and the user name.
                    ws.Cells[i + cont, 9].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The date uses the default DateTime.ToString, which depends on the server
                    // culture, not the fixed format used in the HTML list.
                    ws.Cells[i + cont, 10].Value = models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    ws.Cells[i + cont, 11].Value = models[i].F_UpdateUserId.ToString();
                }

            }
            // The workbook is saved to the temp path and read back as bytes. The finally block
            // deletes the temp file whether the save succeeds or throws; if it throws, the
            // exception still propagates after cleanup.
            byte[] fileBytes;
            try
            {
                ef.SaveXls(Path);
                fileBytes = System.IO.File.ReadAllBytes(Path);
            }
            finally
            {
                if (System.IO.File.Exists(Path))
                {
                    System.IO.File.Delete(Path);
                }
            }

            // The bytes are served with the application/ms-excel content type under the
            // timestamped download name.
            return File(fileBytes, "application/ms-excel", UploadFileName);
        }

        [AdminAuthorize("CmsHireItem_View", "", false)]
        public ActionResult View(int id)
        {
            // The numeric id alone is not enough to view a record. The Guid query value must also
            // be present and must match the record.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsHireItem model = new T_CmsHireItem();

            model = T_CmsHireItem.FindByF_Id(id);
            // Guid.ToString gives lowercase hyphenated text, so the query value must match that
            // exact form. The list's view link passes F_Guid.ToString, which produces it.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;

            return View();
        }

        /// <summary>
        /// One form serves both cases. A non-empty F_Id means edit, checked against
        /// CmsHireItem_Edit; otherwise it is an add, checked against CmsHireItem_Add, with the new
        /// model prefilled from the query string.
        /// </summary>
        public ActionResult Edit()
        {
            var model = new T_CmsHireItem();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsHireItem_Edit", "编辑"))
                {
                    return null;
                }
                model = T_CmsHireItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsHireItem_Add", "添加"))
                {
                    return null;
                }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // The query type id and its T_Type are preset on the new model.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }

                // A non-zero F_CmsHireId copies that parent's Guid into the model; otherwise
                // Guid.Empty is used. Action_Edit_Add later Guid.Parses the posted F_CmsHireGuid,
                // so this value needs to round-trip through the form.
                model.F_CmsHireId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_CmsHireId"], 0);
                if (model.F_CmsHireId != 0)
                {
                    model.F_CmsHireGuid = T_CmsHire.FindByF_Id(model.F_CmsHireId).F_Guid;
                }
                else
                {
                    model.F_CmsHireGuid = Guid.Empty;
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                // The parsed TypeId is discarded and any failure is swallowed, so a missing or bad
                // TypeId does not affect the result.
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            { }
            ViewData.Model = model;

            return View();
        }

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action, so posted
        /// fields may contain markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
            // The posted Action decides the path. "Edit" loads the stored record before
            // overwriting its fields; any other value starts from a new model.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            var model = new T_CmsHireItem();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsHireItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // Every field is parsed inside one try. An empty value turns into int.Parse(""),
                // Guid.Parse("") or bool.Parse(""), which throw, and the catch returns the format
                // error with the exception message. So F_Id, the booleans and F_CmsHireGuid must
                // be posted even for an add.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_CmsHireId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsHireId"], ""));
                model.F_CmsHireGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsHireGuid"], ""));
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_Phone = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Phone"], "");
                model.F_Email = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Email"], "");
                model.F_QQ = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_QQ"], "");
                model.F_WeiXIn = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_WeiXIn"], "");
                model.F_IsContact = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsContact"], ""));
                model.F_IsFace = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsFace"], ""));
                model.F_IsIn = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsIn"], ""));
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");

                // Permissions are checked only after parsing. Every non-Edit action, not just
                // "Add", goes through the add check and gets new add and update stamps from
                // Session["UserId"] plus a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsHireItem_Add", "添加"))
                    {
                        return null;
                    }

                    model.F_AddDate = System.DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsHireItem_Edit", "编辑"))
                    {
                        return null;
                    }

                    // An edit must post the stored record's Guid, or nothing is saved.
                    string model_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != model_Guid)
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

            // Only "Add" saves and only "Edit" updates. Any other Action value passes parsing and
            // the add permission check, then falls through to return View() without storing
            // anything.
            if (Request.Form["Action"].ToString() == "Add")
            {
                // The name must not already exist for an add. For an edit, ConfirmName also
                // receives the record's own id.
                if (T_CmsHireItem.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // The forward URL reopens the Edit form for model.F_Id as read after Save.
                        // The literal text CmsHireItem_TypeId is sent as F_TypeId.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsHireItem/Edit?Action=Edit&F_TypeId=CmsHireItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
                if (T_CmsHireItem.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsHireItem/Edit?Action=Edit&F_TypeId=CmsHireItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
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
            List<string> List = new List<string>();
            string success = "false";

            //超级管理员验证
            if (!ControllerHelp.checkPermission(10001))
            {
                List.Add("codeError");
                return Json(List, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is trimmed, so "3,5," becomes "3,5" before splitting. A null ids
            // throws here, outside the try.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idsIndex = ids.Split(',');
                // Several ids need CmsHireItem_DeleteMore. A single id is accepted with either
                // DeleteMore or Delete through checkActionMore.
                if (idsIndex.Length > 1)
                {
                    if (!checkAction("CmsHireItem_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CmsHireItem_DeleteMore" + "," + "CmsHireItem_Delete" + ",", "多选删除"))
                    {
                        return null;
                    }
                }
                // Deletion works in two stages. A record whose status is not -1 is only marked -1
                // and updated; one already at -1 is removed. For example, deleting id 7 with
                // status 0 marks it -1, and deleting id 7 again removes it.
                for (int i = 0; i < idsIndex.Length; i++)
                {
                    var thisModel = T_CmsHireItem.FindByF_Id(int.Parse(idsIndex[i]));
                    if (thisModel.F_MarkStatus != -1)
                    {
                        thisModel.F_MarkStatus = -1;
                        thisModel.Update();
                    }
                    else
                    {
                        thisModel.Delete();
                    }
                }
                success = "true";
            }
            catch
            {
                // Any exception, such as a non-numeric id or a lookup failure, reports "false".
                // Records handled before the failure keep their changes.
                success = "false";
            }

            List.Add(success);
            return Json(List, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [AdminAuthorize("CmsHireItem_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> List = new List<string>();
            string success = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // After ReFormatIds, an id list that is empty or whitespace reports success without
            // changing anything.
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                success = "true";
                List.Add(success);
                return Json(List, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an int with default 0. The "types" and "recommend" cases read
            // it again as text.
            int tmpId = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsHireItem.Change_MarkStatus(ids, tmpId);
                    break;
                case "type":
                    // A zero or non-numeric type id skips the type change, but the response is
                    // still "true".
                    if (tmpId != 0)
                    {
                        T_CmsHireItem.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    break;
                case "types":
                    T_CmsHireItem.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg is a comma list for "recommend". Each non-empty item is converted
                    // to an int (default 0) and passed to T_Recommend.Recommend with the
                    // CmsHireItem module name.
                    foreach (var item in StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(','))
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsHireItem.ToString(), StringExpand.DefaultIsNullOrEmpty(item, 0));
                        }
                    }
                    break;
                default:
                    break;
            }

            // Success is reported for every path that reaches here, including an unknown
            // actionName that changed nothing.
            success = "true";
            List.Add(success);
            return Json(List, JsonRequestBehavior.AllowGet);
        }
    }
}
