/*
 * Serves the admin screens for page-type records: a list page, an AJAX table of one page of rows,
 * an Excel export, a detail view, an add/edit form, the form's save handler, a delete action and
 * batch actions. List renders a view that requests List_Data. List_Data either returns the table
 * as HTML inside a JSON array or, when isData is "false", passes the same rows to List_Excel. Edit
 * serves the form, whose post goes to Action_Edit_Add with an Action field of "Add" or "Edit". All
 * handlers share the sign prefix for permission names, basePath for view files and the
 * ListHead/ListHeadEn column lists. When moduleMarkName is non-empty, every handler limits its
 * work to records whose F_ModelMarkName equals it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common;
using System.Collections;
using System.Web.UI.WebControls;
using System.IO;
using GemBox.ExcelLite;
using System.Drawing;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using XCode.DataAccessLayer;
using MelteLio.Common.Enums;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 支持模块页面类别
    /// </summary>
    public class BasePageTypeController : BaseSystemAdmin
    {
        /// <summary>
        /// 控制器标识
        /// </summary>
        public string sign = "BasePageType_";


        /// <summary>
        /// 支持模块页面类别，控制器模块标识
        /// </summary>
        public string moduleMarkName = "";



        /// <summary>
        /// 退回控制器名称
        /// </summary>
        /// <returns></returns>
        public string GetMouleName() { return sign.Replace("_", ""); }

        /// <summary>
        /// 项目路径
        /// </summary>
        public string basePath = "~/Areas/Manage/Views/Modules/BasePageType/";


        /// <summary>
        /// 列表头
        /// </summary>
        public string ListHead = "序号#标题#封面图#状态#排序#更新日期#更新人";
        /// <summary>
        /// 列表头英文
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Logo#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId";
       
        /// <summary>
        /// 列表页面
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public virtual ActionResult List()
        {
           //获取访问权限
            ViewData["actions"] = GetActions(GetMouleName(), "[支持模块页面类别]");
            // List_Data later searches the same permission string for ",name," tokens, so the
            // entries are expected to be comma-delimited.
            ViewData["permit"] = MelteLio.Entities.T_User.GetFunctionActionStringByUserId(GetUserId());
            //绑定查询下拉框
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search,false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch,true);



            // Status options for the list's status filter; the same source feeds the edit form.
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            return View(basePath + "List.cshtml");
        }

        //列表数据绑定
        /// <summary>
        /// 列表数据绑定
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
        /// <param name="strSearchDateType"></param>
        /// <param name="strDateBegin"></param>
        /// <param name="strDateEnd"></param>
        /// <param name="isData"></param>
        /// <param name="isAll"></param>
        /// <param name="strModelMarkName"></param>
        /// <param name="strModuleInfoId"></param>
        /// <param name="strModuleInfoGuid"></param>
        /// <returns></returns>
        [AdminAuthorize("List", "", true)]
        public virtual ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd,string isData,string isAll, string strModelMarkName, string strModuleInfoId, string strModuleInfoGuid)
        {
            // Both flags default to "true", so a request without them gets the normal HTML table;
            // isAll matters only when isData is "false", which means an export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            //1.处理分页页数
            pageSize = PageUtils.PageSizeCookie(pageSize);
            //2.获取实体队列对象
            T_BasePageTypeParams pars = new T_BasePageTypeParams();
            //3.赋值实体对象参数
            pars.F_AllData = true;
            // TypeId must be numeric; int.Parse throws on null, empty or non-numeric text and
            // nothing here catches it.
            pars.F_TypeId = int.Parse(TypeId);
            pars.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            pars.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            pars.F_ModelMarkName = StringExpand.DefaultIsNullOrEmpty(strModelMarkName, "");
            pars.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(strModuleInfoGuid, "");
            // The module id falls back to 0 and the other module filters fall back to empty text
            // when the request omits them.
            pars.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(strModuleInfoId, 0);

            // A non-empty moduleMarkName overrides whatever strModelMarkName the client sent, so
            // the query cannot reach other models' rows.
            if (!string.IsNullOrEmpty(moduleMarkName))
            {
                pars.F_ModelMarkName = moduleMarkName;
            }
           

            //查询内容
            switch (pars.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pars.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    pars.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    pars.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    pars.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }
            //查询日期
            switch (pars.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin,"") != "")
                    {
                        pars.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pars.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        pars.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        pars.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }

            // The range check runs only when both ends are set.
            if (pars.F_DateBegin != null)
            {
                if (pars.F_DateEnd != null)
                {
                   // ts.Days counts whole days, so a range under 24 hours is rejected as well;
                   // begin 08:00 and end 20:00 on the same day give Days 0.
                   TimeSpan ts= Convert.ToDateTime(pars.F_DateEnd) - Convert.ToDateTime(pars.F_DateBegin);
                   if (ts.Days <= 0) {
                       errorInfo("结束日期必须大于开始日期");
                       // After the error is reported, null is returned and no table is produced.
                       return null;
                   }
                }
            }

            try
            {
                // A missing or non-numeric status is caught and becomes -100, which is distinct
                // from -1, the value Delete uses to mark a record.
                pars.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch { pars.F_MarkStatus = -100; }
            //查询状态

            if (isData == "false" && isAll == "true")
            {
                // Exporting all rows sets the page size to int.MaxValue, so one page holds every
                // matching record.
                pageSize = int.MaxValue;
            }     
            // Any incoming strWhere is discarded; filtering goes only through pars.
            strWhere = "";
            // The client's sort text passes through SafeOrder before it reaches GetPager.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_BasePageTypePager pager = T_BasePageType.GetPager(pars, strWhere, strOrder, currentPage, pageSize);
            List<T_BasePageType> models = pager.Data;
            if (isData == "false")
            {
                //导出excel
                if (isAll.ToLower() == "true")
                {
                    // Export-all and export-page need separate permissions; without the right one
                    // the action returns null and no file is produced.
                    if (!checkAction(sign + "ExportAll", "导出全部")) return null;
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页")) return null;
                }
                return List_Excel(models);
            }
            string strList = "";
            bool isGetSelect = false;
            // The checkbox column appears only for users who hold BasePageType_List or
            // BasePageType_DeleteMore. Holding neither sets isGetSelect to true, which hides the
            // checkboxes in both the header and the rows.
            string sql1 = MelteLio.Entities.T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();

            // 查看权限特殊处理
            if (sql1.IndexOf(("," + sign + "List,").ToLower()) < 0 &&
                sql1.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0  )
            {
                isGetSelect = true;
            }

            //获取列表头部
            string strHead = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isGetSelect);
            // The table is built by string concatenation; its id, rel and target attributes are
            // what the page script looks for, so keep them when editing the markup.
            strList += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                strList += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (isGetSelect == false)
                {
                    // The checkbox carries the record id as its value and the HTML-encoded name in
                    // alt, for multi-select actions.
                    strList += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                //name:#序号#标题#封面图#状态#排序#更新日期#更新人
                //ename:F_Id#F_Name#F_Logo#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Each column is emitted only if its Chinese label appears in ListHead, so
                    // these cells must follow the order of ListHead and ListHeadEn to line up with
                    // the header. The last argument is a width: 80 or 160, with -1 passed for the
                    // other columns.
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                    // The cover image is rendered as a 50×50 thumbnail in the cell.
                    strList += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50),"","","",80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    strList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // Update dates are shown with seconds in 24-hour format; a null value gives an
                    // empty cell.
                    strList += WebAction.GetTableTdInfo(models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Shows the updating user's name via the loaded T_UpdateUser, or an empty cell
                    // when no user is loaded.
                    strList += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }
                //获操作模块部分功能按钮
                //#region 快捷操作按钮的模块权限 begin
                string btnDel = "";
                string btnEdit = "";
                string btnView = "";
                // The permission string is read for each row; a button is added only when the
                // lowered string contains ",basepagetype_edit,", ",basepagetype_view," or
                // ",basepagetype_delete,".
                string sql = GetUserAcitonString().ToLower();
                if (sql.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
                    // Button templates hold placeholders {0}–{7} that are filled by the second
                    // string.Format below. {2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}"
                    // once the placeholders become a quote and braces.
                    btnEdit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/{7}/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BasePageType_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (sql.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
                    btnView = @"
<a class='btnView' width='1200' height='600'  href='/Manage/{7}/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BasePageType_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (sql.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
                    btnDel = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // The first Format only joins the three templates. Format does not parse its
                // arguments, so their {n} placeholders survive for the next call.
                string caozuo = string.Format(@"
{0}
{1}
{2}
",btnDel,btnEdit,btnView);
                // Placeholder map: 0 record id, 1 type id, 2 a double quote, 3 "{", 4 "}", 5
                // encoded name, 6 Guid, 7 controller name "BasePageType". Literal quotes and
                // braces are passed as arguments because a brace typed into a format string would
                // be read as a placeholder.
                caozuo = string.Format(caozuo, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(),GetMouleName());
                strList += WebAction.GetTableTdInfo(caozuo, "", "", "", 160);
                strList += "</tr>";
                //#region end
            }
            strList += "</tbody></table>";
            // The pager markup goes after the closed table and uses the pager's row count, current
            // page and timing.
            strList += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            //通过Ajax返回数据列表
            List<string> listResult = new List<string>();
            listResult.Add(strList);
            // The client receives a JSON array whose single element is the whole HTML fragment;
            // AllowGet lets it be fetched with GET.
            return Json(listResult,JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 导出列表Excel
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public virtual FileResult List_Excel(List<T_BasePageType> models)
        {
            // Worksheet headings are the seven Chinese labels from ListHead, in the same order as
            // the fixed cell indexes written below.
            IList<string> heads = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                heads.Add(ListHead.Split('#')[i]);
            }
            //保存excel文档
            string excelName = "BasePageType_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The download name and the temporary file on disk differ. The Guid "N" format gives
            // 32 hex digits, so concurrent exports do not overwrite each other's temp file.
            string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");;
            ExcelFile excelfile = new ExcelFile();
            // Add a worksheet.
            ExcelWorksheet worksheet = excelfile.Worksheets.Add("Sheet1");
            // Write headings and data.
            int ColCount = heads.Count;
            int RowCount = models.Count;
            // Row 0 holds the headings, so model i is written to worksheet row i + 1.
            int MovRow = 1;
            if (heads != null && heads.Count > 0)
            {
                for (int i = 0; i < heads.Count; i++)
                {
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    // Each heading column gets the same width and is centred; the header row's
                    // height and alignment are reset on every pass of this loop.
                    worksheet.Columns[i].Width = 6000;

                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                    worksheet.Cells[0, i].Value = heads[i];
                    //设置表头加粗，字体颜色为白色
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    //设置表头背景色
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }
             //设置数据
            for (int i = 0; i < models.Count; i++)
            {
                //过滤模块
                if (!string.IsNullOrEmpty(moduleMarkName) == true)
                {

                    // A row from another model is skipped but keeps its index, so its worksheet
                    // row stays blank instead of closing the gap.
                    if (models[i].F_ModelMarkName != moduleMarkName) continue;
                }
                worksheet.Rows[i + MovRow].Height = 360;
                worksheet.Rows[i + MovRow].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                //name:#序号#标题#封面图#状态#排序#更新日期#更新人
                //ename:F_Id#F_Name#F_Logo#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Column indexes 0–6 are hard-coded to match the ListHead order; reordering
                    // ListHead means changing these indexes too.
                    worksheet.Cells[i + MovRow, 0].Value = models[i].F_Id!=null ? models[i].F_Id.ToString() : "";
                }
                if (ListHead.IndexOf("标题") >= 0)
                {
                     worksheet.Cells[i + MovRow, 1].Value = models[i].F_Name != null ? models[i].F_Name.ToString() : "";
                }
                if (ListHead.IndexOf("封面图") >= 0)
                {
                     worksheet.Cells[i + MovRow, 2].Value = models[i].F_Logo != null ? models[i].F_Logo.ToString() : "";
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[i + MovRow, 3].Value = models[i].F_MarkStatus != null ? models[i].F_MarkStatus.ToString() : "";
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + MovRow, 4].Value = models[i].F_SortOrder != null ? models[i].F_SortOrder.ToString(): "";
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The date uses the default ToString format here, unlike the fixed yyyy-MM-dd
                    // HH:mm:ss used in the HTML list.
                    worksheet.Cells[i + MovRow, 5].Value = models[i].F_UpdateDate != null ? models[i].F_UpdateDate.ToString(): "";
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The export writes the updater's numeric id, while the HTML list shows the
                    // user's name.
                    worksheet.Cells[i + MovRow, 6].Value = models[i].F_UpdateUserId!=null ? models[i].F_UpdateUserId.ToString() : "";
                }

            }
            // The workbook is saved to the temp file, read back into memory, and the file is
            // deleted before the bytes are returned as a download named excelName.
            excelfile.SaveXls(filename);
            byte[] fileData = System.IO.File.ReadAllBytes(filename);
            System.IO.File.Delete(filename);
            return File(fileData, "application/ms-excel", excelName);
        }

        /// <summary>
        /// 详情查看
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AdminAuthorize("View", "", true)]
        public virtual ActionResult View(int id)
        {
             //判断是否传入Guid参数
            if (Request.QueryString["Guid"] == null)
            {
                // Viewing needs the record's Guid in the query string, not just the numeric id
                // from the route.
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"),JsonRequestBehavior.AllowGet);
            }
            //查看实体信息
            T_BasePageType model = new T_BasePageType();
            model = T_BasePageType.FindByF_Id(id);
            // The comparison is on text, so the query value must match F_Guid.ToString() exactly,
            // with lowercase hex and hyphens.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"),JsonRequestBehavior.AllowGet);
            }
            //判断数据模型类别是否正确，静态页面模块不支持子页面模块
            if (string.IsNullOrEmpty(moduleMarkName) == false)
            {
                // With a module restriction set, a record from another model is refused even when
                // its Guid matches.
                if (model.F_ModelMarkName != moduleMarkName) {
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许查看内容！"),JsonRequestBehavior.AllowGet);
                }
            }
            ViewData.Model = model;
            return View(basePath + "View.cshtml");
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // Starts from a blank entity for the add case; the edit case replaces it with the
            // stored record.
            T_BasePageType model = new T_BasePageType();
            //绑定选项数据;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // A non-blank F_Id in the query string means edit, which needs the Edit permission;
            // otherwise the form is for adding and needs Add.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                //修改数据
                if (!checkAction(sign + "Edit", "编辑")) return null;
                model = T_BasePageType.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                //判断数据模型类别是否正确，静态页面模块不支持子页面模块
                if (string.IsNullOrEmpty(moduleMarkName) == false)
                {
                    if (model.F_ModelMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }
                }
            }
            else
            {
                //添加数据
                if (!checkAction(sign + "Add", "添加")) return null;
                // When adding from a type's context, the type id, module links and model mark name
                // are pre-filled from the query string, and the type entity is loaded for display.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoId"], 0);
                    model.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModuleInfoGuid"], Guid.Empty);
                    model.F_ModelMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_ModelMarkName"], "");
                    model.T_Type = MelteLio.Entities.T_Type.FindByF_Id(model.F_TypeId);

                }
                // Add and update timestamps are set to now only for display; Action_Edit_Add sets
                // them again on save.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int TID = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {

            }

            ViewData.Model = model;
            return View(basePath + "Edit.cshtml");
        }

        /// <summary>
        /// 添加编辑
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public virtual ActionResult Action_Edit_Add()
        {
            AjaxModel model = new AjaxModel();
            //接受处理信息
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
           //实例化实体类
            T_BasePageType model1 = new T_BasePageType();
            // Edit loads the stored record so the fields set below overwrite it; any other Action
            // starts from a new entity.
            if (Request.Form["Action"].ToString() == "Edit")
            {
               
                model1 = T_BasePageType.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                // Checks the stored record's model before any posted values are applied.
                if (!string.IsNullOrEmpty(moduleMarkName) && model1.F_ModelMarkName != moduleMarkName)
                    return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
            }
            try
            {
                
                // Every int.Parse and Guid.Parse in this block turns a missing field into "" and
                // then throws. The exception is caught below and returned as an input-format
                // error, so F_Id, F_TypeId, F_ModuleInfoId, F_ModuleInfoGuid, F_MarkStatus and
                // F_SortOrder must all be posted, even on Add (F_Id as "0", for example).
                model1.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                
                model1.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                
                model1.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                
                model1.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                
                model1.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                
                model1.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                
                model1.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                
                model1.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model1.F_ModelMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModelMarkName"], "");
                model1.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                model1.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                
                model1.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                
                model1.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                
                model1.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));

                //判断数据模型类别是否正确，静态页面模块不支持子页面模块
                if (string.IsNullOrEmpty(moduleMarkName) == false)
                {
                    // Checks the model again after the posted F_ModelMarkName is applied, so a
                    // form cannot move a record into another model.
                    if (model1.F_ModelMarkName != moduleMarkName)
                    {
                        return Json(ReturnInfo.field("模型类别信息不匹配，不允许编辑！"), JsonRequestBehavior.AllowGet);
                    }
                }

                //生成Guid编码
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    // Any Action other than "Edit" is checked against the Add permission. A new
                    // record gets add and update audit fields from Session["UserId"] and a fresh
                    // Guid; a missing session value throws and ends up in the catch below.
                    if (!checkAction(sign + "Add", "添加")) return null;
                    model1.F_AddDate = DateTime.Now;
                    model1.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model1.F_UpdateDate = DateTime.Now;
                    model1.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model1.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑")) return null;
                    // An edit is accepted only when the posted F_Guid matches the stored record's
                    // Guid as text; the update audit fields are then refreshed.
                    string F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model1.F_Guid.ToString() != F_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model1.F_UpdateDate = DateTime.Now;
                    model1.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
               
            }
            catch (Exception ex)
            {
                // The exception message is added to the returned error text.
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            // Only "Add" and "Edit" save anything. Another Action value passes the Add permission
            // check above and then reaches the view at the end without saving.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //验证重复名称数据
                if (T_BasePageType.ConfirmName(model1.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
            
                
                //添加信息
                try
                {
                    T_BasePageType.Save(model1);
                    if (model1 != null)
                    {
                        // On success the client is sent on to the edit form of the saved record,
                        // using the F_Id held by model1 after Save.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/" + GetMouleName()+"/Edit?Action=Edit&F_TypeId="+sign+"TypeId&F_Id="+model1.F_Id.ToString(), "Tag_List_Info_" + model1.F_Id.ToString()));
                    }
                    else {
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
                 //验证重复名称数据
                if (T_BasePageType.ConfirmName(model1.F_Name, model1.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
            
               
                try
                {
                    // Update writes the loaded and overwritten entity; a thrown error is returned
                    // with its message.
                    T_BasePageType.Update(model1);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/" + GetMouleName() + "/Edit?Action=Edit&F_TypeId="+sign+"TypeId&F_Id=" + model1.F_Id.ToString(), "Tag_List_Info_" + model1.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                    
                }
            
            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View(basePath + "Action_Edit_Add.cshtml");

        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public virtual ActionResult Delete(string ids)
        {
            List<string> listResult = new List<string>();
            string deleInfoResult = "false";
            // A failed permission check returns ["codeError"] before any id is examined.
            if (!ControllerHelp.checkPermission(10001))
            {
                listResult.Add("codeError");
                return Json(listResult, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is removed, so "3,5," becomes "3,5" and Split gives two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Deleting several ids needs DeleteMore. A single id is accepted with either
                // DeleteMore or Delete through checkActionMore.
                string[] idlist = ids.Split(',');
                //权限验证
                if (idlist.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除")) return null;
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore," + sign + "Delete,", "多选删除")) return null;
                }
                
                for (int i = 0; i < idlist.Length; i++)
                {
                    // A non-numeric id, or any other exception, ends the loop and returns "false".
                    // Records handled before the failure keep their changes.
                    T_BasePageType model = T_BasePageType.FindByF_Id(int.Parse(idlist[i]));
                    //判断数据模型类别是否正确，静态页面模块不支持子页面模块
                    if (string.IsNullOrEmpty(moduleMarkName) == false)
                    {
                        // Records from another model are skipped without error, and the response
                        // can still be "true".
                        if (model.F_ModelMarkName != moduleMarkName)
                        {
                            continue;
                        }
                    }
                    // Deleting happens in two steps: the first call only sets F_MarkStatus to -1,
                    // and a later delete of a record already at -1 removes it. For example,
                    // deleting id 7 twice first marks it, then removes it.
                    if (model.F_MarkStatus != -1)
                    {
                        //标记删除
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                    else
                    {
                        model.Delete();
                    }
                }
                deleInfoResult = "true";
            }
            catch
            {
                deleInfoResult = "false";
            }
            listResult.Add(deleInfoResult);
            return Json(listResult,JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="actionName"></param>
        /// <param name="actionArg"></param>
        /// <returns></returns>
        [AdminAuthorize("BatchAction", "", true)]
        public virtual ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> listResult = new List<string>();
            string deleInfoResult = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The id list is normalised by ReFormatIds; if nothing is left, "true" is returned
            // without any change.
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                deleInfoResult = "true";
                listResult.Add(deleInfoResult);
                return Json(listResult, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as an integer with 0 as the default, and is used by the markstatus
            // and type actions.
            int argValue = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                case "markstatus":
                    T_BasePageType.Change_MarkStatus(ids, argValue);
                    break;
                case "type":
                    // A type change to 0, which is also the result of a missing or non-numeric
                    // argument, is ignored.
                    if (argValue == 0) break;
                    T_BasePageType.Change_Type(ids, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    // The types action receives actionArg as raw text instead of a number.
                    T_BasePageType.Change_Types(ids, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    //栏目推荐推荐
                    string[] recomArray = MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int j = 0; j < recomArray.Length; j++)
                    {
                        string recommend = recomArray[j];
                        if (!string.IsNullOrEmpty(recommend))
                        {
                            T_Recommend.Recommend(ids,ModuleMarkName.BasePageType.ToString(), MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(recommend, 0));
                        }
                    }
                    break;
                // An unknown actionName changes nothing but still reports "true".
                default:
                    break;
            }
            // The response is "true" whenever the switch finishes; the result of the entity calls
            // is not checked.
            deleInfoResult = "true";
            listResult.Add(deleInfoResult);
            return Json(listResult, JsonRequestBehavior.AllowGet);
        }
    }
}
