/*
 * Serves the admin pages for rating records (T_BasePingJia): a list with search, date and status
 * filters, an Excel export, a view page, an add/edit form, saving, a two-step delete and batch
 * changes. List_Data builds the whole result table as an HTML string and returns it inside JSON.
 * Action names used in permission checks are built from the sign prefix, such as
 * "BasePingJia_Edit", and GetMouleName turns the same prefix into the controller segment of
 * generated URLs. When moduleMarkName is non-empty, view, edit, save and delete only touch records
 * whose F_ModuleMarkName equals it. Action_Edit_Add takes the posted form, with an Action value of
 * Add or Edit.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Enums;
using GemBox.ExcelLite;
using System.Drawing;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 基础评价   z
    /// </summary>
    public class BasePingJiaController : BaseSystemAdmin
    {
        /// <summary>
        /// 版块唯一标识
        /// </summary>
        public string sign = "BasePingJia_";
        /// <summary>
        /// 模型类别标识名
        /// </summary>
        public string moduleMarkName = "";
        /// <summary>
        /// 页面模板文件夹路径
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/BaseScore/";
        /// <summary>
        /// 列表页，表头Td信息
        /// </summary>
        public string ListHead = "序号#评分#状态#IP地址信息#添加日期#添加人";
        /// <summary>
        /// 列表页，表头Td信息[英文或者字段]
        /// </summary>
        public string ListHeadEn = "F_Id#F_Value#F_MarkStatus#F_IpCnName#F_AddDate#F_AddUserId";
        /// <summary>
        /// 获取版块名称
        /// </summary>
        /// <returns></returns>
        public string GetMouleName()
        {
            // Strips the underscore from sign, so "BasePingJia_" gives "BasePingJia", which is
            // used as the /Manage/{name}/ segment in edit, view and redirect links.
            return sign.Replace("_", "");
        }
        

        #region 加载列表=======================================
        /// <summary>
        /// 加载列表
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public ActionResult List()
        {
            // Fills only the lookup lists, the permission string and the status options for the
            // list page. It renders no rows; those come from List_Data.
            ViewData["actions"] = GetActions("BasePingJia", "[基础评价 - 点赞点踩]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }

        /// <summary>
        /// 加载列表页
        /// </summary>
        /// <param name="currentPage">当前页数</param>
        /// <param name="pageSize">每页显示条数</param>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">筛序顺序</param>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strModuleMarkName, string strModuleInfoId,string strModuleInfoGuid)
        {
            // isData "false" means an Excel export instead of the HTML table. isAll picks between
            // exporting every matching row and only the current page. A missing value defaults
            // both to "true".
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");

            pageSize = PageUtils.PageSizeCookie(pageSize);
            //重组关联查询信息
            T_BasePingJiaParams param = new T_BasePingJiaParams();

            //类别
            param.F_AllData = true;
            // TypeId is parsed with int.Parse, so it must be present and numeric; otherwise the
            // action throws before any query runs.
            param.F_TypeId = int.Parse(TypeId);

            //查询类型
            param.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            //(名称、id、guid)
            switch (param.F_SearchType.Trim().ToLower())
            {
                // The single strName box is routed to one field chosen by strSearchType (compared
                // trimmed and lower-cased). Unknown types leave all four fields unset, so no text
                // filter is applied.
                case "name":
                    param.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    param.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    // A missing id falls back to 0 through the int overload of
                    // DefaultIsNullOrEmpty.
                    param.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    param.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }

            //查询日期类型
            param.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // These module filters are applied whatever the search type is, so a list can be
            // limited to the ratings of one module item.
            param.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(strModuleMarkName, "");
            param.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid,"");
            param.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);
            //(添加日期、更新日期)
            switch (param.F_SearchDateType.Trim().ToLower())
            {
                // "addtime" and "updatedate" fill the same begin/end fields. Which date column
                // they apply to is left to the F_SearchDateType value that GetPager receives.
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

            // The check only runs when both ends are given. It uses whole days, so a range shorter
            // than 24 hours gives Days = 0 and is rejected; a range of at least one full day
            // passes.
            if (param.F_DateBegin != null && param.F_DateEnd != null)
            {
                if ((Convert.ToDateTime(param.F_DateEnd) - Convert.ToDateTime(param.F_DateBegin)).Days <=0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }

            //获取状态

            try
            {
                // A missing or non-numeric status makes int.Parse throw, and -100 is passed on
                // instead.
                param.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                param.F_MarkStatus = -100;
            }

            if (isData == "false")
            {
                if (isAll == "true")
                {
                    // For a full export the page size becomes int.MaxValue, so the first page
                    // holds every matching row.
                    pageSize = int.MaxValue;
                }
            }

            

            // Any client-sent where text is discarded, so filtering comes only from the param
            // object. The order text goes through SafeOrder before it reaches the query.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_BasePingJiaPager Pager = T_BasePingJia.GetPager(param, strWhere, strOrder, currentPage, pageSize);
            List<T_BasePingJia> List = Pager.Data;

            //判断是否是导出Excel数据
            if (isData == "false")
            {

                // Export permission is checked after the query has run. Without ExportAll or
                // ExportPage, null is returned and no file is sent.
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部"))
                        return null;
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页"))
                        return null;
                }
                return List_Excel(List);
            }


            string html = "";
            bool isNone = false;

            string funcActionStr = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // The permission string is a comma-delimited list that is matched with commas on both
            // sides. ",basepingjia_delete," therefore does not match inside
            // ",basepingjia_deletemore,". When the user has neither List nor DeleteMore, the
            // checkbox column is hidden.
            if (funcActionStr.IndexOf(("," + sign + "List,").ToLower()) < 0 && funcActionStr.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                isNone = true;
            }

            // The header cells come from the two '#' lists, matched by position, so ListHead and
            // ListHeadEn must keep the same order and count.
            string thead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isNone);
            //先拼接出表格
            html += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + thead + "<tbody>";
            for (int i = 0; i < List.Count; i++)
            {
                html += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isNone)
                {
                    // The checkbox value carries the record id, and its alt carries the
                    // HTML-encoded name, empty when the name is null.
                    html += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", List[i].F_Id.ToString()).Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(List[i].F_Name, "")));
                }

                //判断哪些需要显示出来
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Each cell is emitted only if its label still appears in ListHead, so
                    // removing a label there drops both the header and the cell.
                    html += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(List[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("评分") >= 0)
                {
                    html += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(List[i].F_Value, "")), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The numeric status is turned into display text here, while the Excel export
                    // writes the raw number.
                    html += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(List[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("IP地址信息") >= 0)
                {
                    html += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(List[i].F_IpCnName, "")), "", "", "", 80);
                }
                if (ListHead.IndexOf("添加日期") >= 0)
                {
                    html += WebAction.GetTableTdInfo(List[i].F_AddDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("添加人") >= 0)
                {
                    // The author's name is read through the T_AddUser relation. The Excel export
                    // writes F_AddUserId instead.
                    html += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(List[i].T_AddUser.F_Name, "")), "", "", "", -1);
                }

                // The three link templates hold numbered placeholders that are filled later by one
                // shared String.Format call. {2} is a double quote, {3}/{4} are braces, {5} the
                // encoded name, {6} the Guid and {7} the module name.
                string delItem =
                    @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                string editItem =
                    @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BasePingJia_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                string viewItem =
                    @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BasePingJia_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";

                // The action string is fetched again for every row, although it does not depend on
                // the row.
                String actionStr = GetUserAcitonString().ToLower();

                // A link the user has no right to is replaced by an empty string, and its
                // placeholders disappear with it.
                delItem = actionStr.IndexOf(("," + sign + "Delete,").ToLower()) >= 0 ? delItem : "";
                editItem = actionStr.IndexOf(("," + sign + "Edit,").ToLower()) >= 0 ? editItem : "";
                viewItem = actionStr.IndexOf(("," + sign + "View,").ToLower()) >= 0 ? viewItem : "";

                // The first Format only places the three templates into one string. Their own
                // {0}–{7} placeholders survive because they arrive as argument values, not as
                // format text.
                string tdInfo = string.Format(@"
{0}
{1}
{2}
", delItem, editItem, viewItem);
                // Braces and quotes are passed as arguments because literal braces in a format
                // string would be read as placeholders. For example, param={2}{3}msg:'gogo'{4}{2}
                // becomes param="{msg:'gogo'}". For id 7, the edit href becomes
                // /Manage/BasePingJia/Edit?Action=Edit&F_TypeId=…&F_Id=7.
                tdInfo = String.Format(tdInfo, List[i].F_Id.ToString(), List[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(List[i].F_Name), List[i].F_Guid.ToString(),GetMouleName());

                html += WebAction.GetTableTdInfo(tdInfo, "", "", "", 160);

                html += "</tr>";
            }
            html += "</tbody></table>";
            //拼接分页信息
            html += PageUtils.TablePager(pageSize, Pager.rowCount, Pager.currentPage, Pager.timeUse);
            // The HTML is returned as the only element of a JSON string array.
            List<string> ret = new List<string>();
            ret.Add(html);
            return Json(ret, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Excel导出
        /// </summary>
        /// <returns>Excel下载目录</returns>
        public FileResult List_Excel(List<T_BasePingJia> models)
        {
            //获取表头
            IList<string> itemHeads = new List<string>();
            // The header row follows ListHead order, so the six labels become columns 0–5.
            int TdNum = ListHead.Split('#').Length;
            for (int i = 0; i < TdNum; i++)
            {
                itemHeads.Add(ListHead.Split('#')[i]);
            }

            //创建Excel文件
            string fileName = "BasePingJia_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is saved under a random temp name so that concurrent exports do not
            // collide. The download name carries a timestamp instead.
            string filePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile Excelfile = new ExcelFile();
            ExcelWorksheet ws = Excelfile.Worksheets.Add("Sheet1");
            //输入表数据
            //表头
            int RowNum = 1;
            // Header cells get centred columns, grey fill and white text. Row 0 is reserved for
            // them.
            if (itemHeads != null && itemHeads.Count > 0)
            {
                for (int i = 0; i < itemHeads.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = itemHeads[i];
                    ws.Cells[0, i].Style.Font.Size = 210;
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Solid, Color.Gray, Color.Gray);
                }
            }
            //表内容
            for (int i = 0; i < models.Count; i++)
            {
                // RowNum = 1 shifts data below the header, so model i goes to sheet row i + 1.
                ws.Rows[i + RowNum].Height = 360;
                ws.Rows[i + RowNum].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                // Data cells are written at fixed indexes 0–5, so these indexes must stay in the
                // same order as the labels in ListHead.
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[i + RowNum, 0].Value = models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("评分") >= 0)
                {
                    ws.Cells[i + RowNum, 1].Value = models[i].F_Value == null ? "" : models[i].F_Value.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The status is exported as its stored number, unlike the text shown in the
                    // HTML list.
                    ws.Cells[i + RowNum, 2].Value = models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("IP地址信息") >= 0)
                {
                    ws.Cells[i + RowNum, 3].Value = models[i].F_IpCnName == null ? "" : models[i].F_IpCnName.ToString();
                }
                if (ListHead.IndexOf("添加日期") >= 0)
                {
                    ws.Cells[i + RowNum, 4].Value = models[i].F_AddDate.ToString();
                }
                if (ListHead.IndexOf("添加人") >= 0)
                {
                    // The author is exported as a user id, not as a name.
                    ws.Cells[i + RowNum, 5].Value = models[i].F_AddUserId.ToString();
                }

            }
            //输出表
            Excelfile.SaveXls(filePath);
            // The file is read fully into memory and then deleted, so the temp file is gone before
            // the response is sent.
            byte[] fileData = System.IO.File.ReadAllBytes(filePath);
            System.IO.File.Delete(filePath);
            return File(fileData, "application/ms-excel", fileName);
        }
        #endregion


        #region 加载单条详细======================================

        /// <summary>
        /// 获取查看内容
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize("View", "", true)]
        public ActionResult View(int id)
        {

            // A view needs both the id and the record's Guid, so a sequential id alone does not
            // open a record.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"),JsonRequestBehavior.AllowGet);
            }

            T_BasePingJia t_basepingjia = new T_BasePingJia();
            t_basepingjia = T_BasePingJia.FindByF_Id(id);
            // The Guid must match the stored one exactly as a string. A mismatch returns a JSON
            // error instead of the page.
            if (t_basepingjia.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"),JsonRequestBehavior.AllowGet);
            }
            // moduleMarkName is empty as declared here, so this check only applies once it is
            // given a value.
            if (!string.IsNullOrEmpty(moduleMarkName) && t_basepingjia.F_ModuleMarkName != moduleMarkName)
            {
                return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = t_basepingjia;
            return View(basePath + "View.cshtml");
        }


        #endregion
        #region 加载编辑页=====================================

        /// <summary>
        /// 编辑页
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            T_BasePingJia t_basepingjia = new T_BasePingJia();
            //绑定数据项
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();

            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // A non-empty F_Id query value selects edit mode and requires the Edit permission.
            // Otherwise the form is for adding and requires Add.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑"))
                    return null;

                t_basepingjia = T_BasePingJia.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && t_basepingjia.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                }

            }
            else
            {
                if (!checkAction(sign + "Add", "添加"))
                    return null;

                // For a new record, the type, the module item id, its Guid and the module name are
                // pre-filled from the query string, and the type object is loaded for display.
                // Missing module values default to 0, Guid.Empty and "".
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    t_basepingjia.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    t_basepingjia.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    t_basepingjia.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"], Guid.Empty);
                    t_basepingjia.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleMarkName"], "");
                    t_basepingjia.T_Type = T_Type.FindByF_Id(t_basepingjia.F_TypeId);
                }
                // The add date shown on a new form is the time the form was opened.
                t_basepingjia.F_AddDate = DateTime.Now;
            }
            int Get_TypeId;
            try
            {
                Get_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            ViewData.Model = t_basepingjia;
            return View(basePath + "Edit.cshtml");
        }
        #endregion

        #region 添加、编辑（调取内容页=》 添加、编辑处理页=》输出信息页）=====

        /// <summary>
        /// 验证输入的Html片段
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel result = new AjaxModel();
            // The posted Action field decides the mode. Without it, nothing is saved.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_BasePingJia t_basepingjia = new T_BasePingJia();
            // In edit mode the stored record is loaded first, so fields not set below keep their
            // saved values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                t_basepingjia = T_BasePingJia.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (!string.IsNullOrEmpty(moduleMarkName) && t_basepingjia.F_ModuleMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }

            try
            {
                // Every numeric and Guid field goes through int.Parse or Guid.Parse, so an empty
                // F_Id, F_TypeId, F_ModuleInfoId, F_ModuleInfoGuid or F_MarkStatus throws. This
                // holds even when adding, and the error is reported as a format error.
                t_basepingjia.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                t_basepingjia.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                t_basepingjia.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                t_basepingjia.F_Value = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Value"], "");
                t_basepingjia.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                t_basepingjia.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
                t_basepingjia.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                t_basepingjia.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                t_basepingjia.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                t_basepingjia.F_Ip = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Ip"], "");
                t_basepingjia.F_IpCnName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IpCnName"], "");

                // The module check runs again after the form has overwritten F_ModuleMarkName, so
                // a post cannot move a record into another module.
                if (!string.IsNullOrEmpty(moduleMarkName) && t_basepingjia.F_ModuleMarkName != moduleMarkName)
                {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"),JsonRequestBehavior.AllowGet);
                }

                // Any Action other than "Edit" takes the add path. Here the add date, the author
                // from Session["UserId"] and a new Guid are set, replacing whatever the form sent.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add","添加"))
                        return null;
                    t_basepingjia.F_AddDate = DateTime.Now;
                    t_basepingjia.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    t_basepingjia.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑"))
                        return null;
                    // In edit mode the posted F_Guid must equal the stored record's Guid, tying
                    // the update to the record that was loaded.
                    string F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (t_basepingjia.F_Guid.ToString() != F_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                }
            }
            catch (Exception e)
            {
                // Parse failures, and any other exception in the block, are returned as a JSON
                // error that includes the exception message.
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString()));
            }

            // Saving happens only for exactly "Add" or "Edit". On success, the reply points the
            // client to the edit page of the saved id.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_BasePingJia.Save(t_basepingjia);
                    if (t_basepingjia != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/"+ GetMouleName() + "/Edit?Action=Edit&F_TypeId=BasePingJia_TypeId&F_Id=" + t_basepingjia.F_Id.ToString(), "Tag_List_Info_" + t_basepingjia.F_Id.ToString()));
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
                try
                {
                    // The update uses the merged record: stored values overwritten by the form
                    // fields.
                    T_BasePingJia.Update(t_basepingjia);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/"+ GetMouleName() + "/Edit?Action=Edit&F_TypeId=BasePingJia_TypeId&F_Id=" + t_basepingjia.F_Id.ToString(), "Tag_List_Info_" + t_basepingjia.F_Id.ToString()));

                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + e.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit". The prepared record is not
            // saved in that case.
            return View(basePath + "Action_Edit_Add.cshtml");
        }

        #endregion

        #region 删除===============================================
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> ret = new List<string>();
            string retInfo = "false";

            // Without this permission the reply is "codeError", and no permission on the ids is
            // checked.
            if (!ControllerHelp.checkPermission(10001))
            {
                ret.Add("codeError");
                return Json(ret, JsonRequestBehavior.AllowGet);
            }

            // One trailing comma is dropped, so "3,5," becomes "3,5" and Split gives no empty last
            // item.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                string[] idsArr = ids.Split(',');

                // Several ids need DeleteMore. A single id is checked against a string naming both
                // DeleteMore and Delete.
                if (idsArr.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除"))
                        return null;
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除"))
                        return null;
                }


                for (int i = 0; i < idsArr.Length; i++)
                {
                    // Each id is parsed with int.Parse. A non-numeric id throws, the reply is
                    // "false", and records handled before it keep their changes.
                    T_BasePingJia t_basepingjia = T_BasePingJia.FindByF_Id(int.Parse(idsArr[i]));
                    if (!string.IsNullOrEmpty(moduleMarkName) && t_basepingjia.F_ModuleMarkName != moduleMarkName)
                    {
                        continue;
                    }
                    // Deleting works in two steps. A record whose status is not -1 is only marked
                    // -1 and updated; a record already at -1 is removed from the table. For
                    // example, status 0 becomes -1 on the first call and is deleted on the second.
                    if (t_basepingjia.F_MarkStatus != -1)
                    {
                        t_basepingjia.F_MarkStatus = -1;
                        t_basepingjia.Update();
                    }
                    else
                    {
                        //执行删除
                        t_basepingjia.Delete();
                    }
                }
                retInfo = "true";
            }
            catch
            {
                // Any exception in the loop turns the reply into "false", without saying which id
                // failed.
                retInfo = "false";
            }
            ret.Add(retInfo);
            return Json(ret, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region 批量操作===========================================
        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="ids">评论数据ID，可批量操作</param>
        /// <param name="actionName">执行操作名称</param>
        /// <param name="actionArg">执行操作参数</param>
        /// <returns></returns>
        [AdminAuthorize("BatchAction", "", true)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> ret = new List<string>();
            string retInfo = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids,"");
            // The id list is normalised by ReFormatIds. If nothing remains, the reply is "true"
            // and no action runs.
            ids = Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                retInfo = "true";
                ret.Add(retInfo);
                return Json(ret, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an int with default 0. "markstatus" and "type" use that number,
            // while "types" and "recommend" use the raw text.
            int actionArgInt = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);//int get
            switch (actionName)
            {
                case "markstatus":
                    T_BasePingJia.Change_MarkStatus(ids, actionArgInt);
                    break;
                case "type":
                    // A type change to 0, including a missing or non-numeric argument, is skipped.
                    if (actionArgInt == 0)
                        break;
                    T_BasePingJia.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_BasePingJia.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // actionArg is a comma list of recommendation ids. Each non-empty entry is
                    // applied to all selected records under the BasePingJia module name.
                    string[] recommendArr = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    foreach (var item in recommendArr)
                    {
                        if (item != "")
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.BasePingJia.ToString(), StringExpand.DefaultIsNullOrEmpty(item, 0));
                        }
                    }
                    break;
                default:
                    break;
            }
            // The reply is "true" for any non-empty id list, including unknown action names, which
            // change nothing.
            retInfo = "true";
            ret.Add(retInfo);
            return Json(ret, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
