/*
 * Serves the admin screens for collection keywords: a list page, an AJAX endpoint that renders the
 * list as an HTML table or exports it to Excel, a Guid-checked view page, an add/edit form with
 * its save handler, a two-step delete and batch actions. List_Data turns the user's view
 * permissions and search fields into a T_CaiJiKeyWordParams, fetches one page through
 * T_CaiJiKeyWord.GetPager, and then either passes the rows to List_Excel or returns the table
 * markup as a one-element JSON array. ListHead and ListHeadEn are shared state: the HTML header,
 * the per-column checks and the export all depend on their order. Edit renders the form, and
 * Action_Edit_Add receives it, where the posted Action value chooses between the add and update
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.IO;
using System.Web;

using GemBox.ExcelLite;
using System.Drawing;

using XCode;

using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Enums;
using MelteLio.Common.Model;
using MelteLio.Entities;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 采集关键词功能
    /// </summary>
    public class CaiJiKeyWordController : BaseSystemAdmin
    {
        /// <summary>
        /// 文件名头标志
        /// </summary>
        public const string sign = "CaiJiKeyWord_";

        /// <summary>
        /// 列表的头部信息,注意和$F_UpdateDate的顺序一致
        /// </summary>
        public string ListHead = "序号#关键词#获取数量#第几轮#状态#排序#更新日期#更新人";

        /// <summary>
        /// 后台列表的数据库字段名称（英文）,注意和ListHead的顺序一致（特殊：CaiJiKeyWord_List_Item_Info  是指多选删除的选项id对应的数据库字段）
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_GetCount#F_Round#F_MarkStatus#F_SortOrder#F_UpdateDate#F_UpdateUserId";


        /// <summary>
        /// 构造函数
        /// </summary>
        public CaiJiKeyWordController()
        {
            // This value reaches the list view as TypeId and is written into every edit link as
            // AllTypeId.
            baseTypeId = 13983;
        }

        #region 列表操作

        /// <summary>
        /// 相关数据显示
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CaiJiKeyWord_List", "", false)]
        public ActionResult List()
        {
            //权限判定
            ViewData["actions"] = GetActions("CaiJiKeyWord", "[采集关键词]");
            // This is the user's comma-separated action string, which the view uses to decide
            // which toolbar actions to show.
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            //多选
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            //日期
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            // These are the status options for the list's status filter. Their numeric values come
            // back to List_Data as strMarkStatus.
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            // The view posts this back as the TypeId argument of List_Data, which parses it with
            // int.Parse.
            ViewData["TypeId"] = baseTypeId;

            return View();
        }

        /// <summary>
        /// 数据显示
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CaiJiKeyWord_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,string strCommonId,string strMarkStatus,
            string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // A missing isData or isAll defaults to "true", so a plain request renders HTML. isAll
            // only matters when isData is "false".
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            //每页数量
            pageSize = PageUtils.PageSizeCookie(pageSize);

            //数据查询
            var queryParamModel = new T_CaiJiKeyWordParams();

            // The view permissions come back as one comma-separated string. An empty result skips
            // the loop and falls to F_NoneData, so the query returns nothing for that user.
            string SelfFunctionViewString = T_User.GetFunctionViewActionStringByUserId(this.GetUserId(), 1517);
            if (SelfFunctionViewString.ToLower().Trim() != "")
            {
                int FuncViewCount = 0;
                bool isAllData = false;
                // AllData always wins. Take "CaiJiKeyWord_Personal,CaiJiKeyWord_AllData": Personal
                // first sets the personal filter, then AllData clears F_PersonalData. In the
                // reverse order, isAllData makes the Personal case a no-op.
                foreach (string funcAction in SelfFunctionViewString.Split(','))
                {
                    switch (funcAction)
                    {
                        case "CaiJiKeyWord_AllData":
                            FuncViewCount++;
                            queryParamModel.F_AllData = true;
                            queryParamModel.F_PersonalData = false;
                            isAllData = true;
                            break;
                        case "CaiJiKeyWord_Personal":
                            if (!isAllData)
                            {
                                FuncViewCount++;
                                queryParamModel.F_PersonalData = true;
                                queryParamModel.F_PersonalUserId = this.GetUserId();
                            }
                            break;
                    }
                }
                // If the string is non-empty but holds neither recognised action, the user gets no
                // rows rather than all rows.
                if (FuncViewCount == 0)
                {
                    queryParamModel.F_NoneData = true;
                }
            }
            else
            {
                queryParamModel.F_NoneData = true;
            }

            // TypeId must be a valid integer. int.Parse throws on null or non-numeric text, and
            // nothing here catches that.
            queryParamModel.F_TypeId = int.Parse(TypeId);

            queryParamModel.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            queryParamModel.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // The search type decides which single field receives strName. An unknown or empty
            // type leaves every text filter unset.
            switch (queryParamModel.F_SearchType.Trim().ToLower())
            {
                case "name":
                    queryParamModel.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    queryParamModel.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                    case "id":
                    // This is the integer overload: an empty strName becomes 0.
                    queryParamModel.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    queryParamModel.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }
            // Both date types fill the same F_DateBegin and F_DateEnd. Only F_SearchDateType tells
            // GetPager which column to filter on.
            switch (queryParamModel.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        queryParamModel.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        queryParamModel.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        queryParamModel.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        queryParamModel.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }
            // The range check only runs when both ends are set. A single open-ended bound passes.
            if (queryParamModel.F_DateBegin != null && queryParamModel.F_DateEnd != null)
            {
                // Days counts whole days and truncates. An end 23 hours after the begin gives 0
                // and is rejected, so the range must span at least one full day.
                if ((Convert.ToDateTime(queryParamModel.F_DateEnd) - Convert.ToDateTime(queryParamModel.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    // The method returns null after the error call, so the client receives no
                    // table data.
                    return null;
                }
            }
            // int.Parse also throws on null, so a missing status falls to -100 just like
            // non-numeric text does.
            try
            {
                queryParamModel.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                //状态-100认为查询全部状态的
                queryParamModel.F_MarkStatus = -100;
            }
            if (isData == "false" && isAll == "true")
            {
                // For an export of all rows, the page size is raised to int.MaxValue so that one
                // page holds every matching row.
                pageSize = int.MaxValue;//导出xml
            }
            // Any caller-supplied strWhere is discarded. Filtering comes only from
            // queryParamModel.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            // The query runs before the export permission check. For HTML output, the pager's
            // counts feed the pager bar built further down.
            T_CaiJiKeyWordPager pager = T_CaiJiKeyWord.GetPager(queryParamModel, strWhere, strOrder, currentPage, pageSize);
            List<T_CaiJiKeyWord> models = pager.Data;

            //如果是要导出数据
            if (isData == "false")
            {
                //判定是否有导出权限
                if (isAll.ToLower() == "true")
                {
                    // Exporting all rows and exporting the current page need separate actions. A
                    // failed check returns null instead of a file.
                    if (!checkAction("CaiJiKeyWord_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CaiJiKeyWord_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }
                // List_Excel writes exactly the rows fetched for the requested page, or all rows
                // when pageSize was raised.
                return List_Excel(models);
            }
            //是否强制禁止操作权限
            string listData = "";
            // When true, the header and the rows omit both the checkbox cell and the actions cell.
            bool BanShowActionTd = false;
            string permit_ForceBan = T_User.GetFunctionActionStringByUserId(this.GetUserId()).ToLower();
            // The search looks for names wrapped in commas, so an action only matches when commas
            // stand on both sides of it. The cells are hidden only when the user has neither List
            // nor DeleteMore.
            if ((permit_ForceBan.IndexOf(",CaiJiKeyWord_List,".ToLower()) < 0) &&
                (permit_ForceBan.IndexOf(",CaiJiKeyWord_DeleteMore,".ToLower()) < 0)
                )
            {
                //强制屏蔽多选和操作项
                BanShowActionTd = true;
            }

            // Both strings are split on '#' and paired by position, so the two lists must stay the
            // same length and order.
            string tableHeader = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), BanShowActionTd);
            listData += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHeader + "<tbody>";
            /****列表判定结束********/

            for (int i = 0; i < models.Count; i++)
            {
                // The rows are built by string concatenation, one td per column in ListHead order.
                listData += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                /***单选多选开始*****/
                if (!BanShowActionTd)
                {
                    // The checkbox value carries F_Id, which becomes part of the ids string sent
                    // to Delete and BatchAction. The name is HTML-encoded before it goes into the
                    // alt attribute.
                    listData += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
                /***单选多选结束*****/
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Each column is emitted only if its title occurs in ListHead. This keeps a
                    // column out of the rows when its title is removed from the header.
                    listData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("关键词") >= 0)
                {
                    // The keyword is HTML-encoded because it is user-entered text placed straight
                    // into markup.
                    listData += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold");
                }
                if (ListHead.IndexOf("获取数量") >= 0)
                {
                    listData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_GetCount, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("第几轮") >= 0)
                {
                    listData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Round, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Unlike the Excel export, which writes the raw number, the status cell is
                    // rendered through _MarkStatusInfo.
                    listData += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus));
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    listData += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update date is formatted with a 24-hour clock and a fixed width of 160.
                    listData += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updater is shown by name. A record with no linked user gets an empty
                    // cell.
                    listData += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")));
                }

                #region 操作权限
                /*********系统默认操作权限***************/
                string del = "";
                string edit = "";
                string view = "";
                // The permission string is fetched and lowercased for every row. Each check below
                // looks for the lowercased, comma-wrapped action name.
                string permit = GetUserAcitonString().ToLower();
                if (permit.IndexOf((",CaiJiKeyWord_Edit,").ToLower()) >= 0)
                {
                    // The edit link is a string.Format template: {0} id, {1} type id, {2} a double
                    // quote, {3} and {4} literal braces, {5} encoded name, {6} Guid, {7}
                    // baseTypeId. Passing the braces as arguments yields param="{msg:'gogo'}"
                    // without confusing Format.
                    edit = "\r\n<a class='btnEdit' width='1200' height='600' "
 + " href='/Manage/CaiJiKeyWord/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog'"
 + " title='[编辑]{5}' max='true' rel='CaiJiKeyWord_List_Item_Info_{0}' resizable='true' drawable='true'"
 + " close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                if (permit.IndexOf((",CaiJiKeyWord_View,").ToLower()) >= 0)
                {
                    // The view link carries the record Guid, which View requires to match before
                    // it shows anything.
                    view = "\r\n<a class='btnView' width='1200' height='600' "
 + " href='/Manage/CaiJiKeyWord/View/{0}/?Guid={6}' target='dialog'"
 + " title='[查看]{5}' max='true' rel='CaiJiKeyWord_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";
                }
                if (permit.IndexOf((",CaiJiKeyWord_Delete,").ToLower()) >= 0)
                {
                    // {2} becomes a double quote, so this renders onclick="Item_DelItem('id');".
                    del = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                
                // A missing permission leaves its piece empty. The combined template is formatted
                // once, so every placeholder is resolved in all three links together.
                string actions = "\r\n" + del + "\r\n" + edit + "\r\n" + view + "\r\n";
                actions = string.Format(actions, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());
                listData += WebAction.GetTableTdInfo(actions, "", "", "", 160);
                /*********系统默认操作权限结束***************/
                #endregion

                listData += "</tr>";
            }
            // The table is closed before the pager bar is appended, so both travel in the same
            // string.
            listData += "</tbody></table>";

            /***分页开始**/
            listData += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            /***分页结束**/

            List<string> resultlist = new List<string>();
            resultlist.Add(listData);
            // The whole HTML fragment is the only element of the JSON array the client receives.
            return Json(resultlist, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 把数据写入excel，保存 到服务器
        /// 把服务器像指定文件名的excel提供给浏览器端
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CaiJiKeyWord> models)
        {
            // The export columns come from the same ListHead split, so their order matches the
            // cell indexes 0 to 7 used below.
            IList<string> head = new List<string>();
            for (int m = 0; m < ListHead.Split('#').Length; m++)
            {
                head.Add(ListHead.Split('#')[m]);
            }
            // This is the download name the browser sees. The "hh" format gives the hour on a
            // 12-hour clock.
            string nFileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is written to a temporary path under a random Guid, so concurrent
            // exports do not share a file.
            string nFileUrl = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile ef = new ExcelFile();
            ExcelWorksheet ws = ef.Worksheets.Add("Sheet1");
            //表头  
            int headCount = head.Count;
            int ItemCount = models.Count;
            // The offset t shifts the data down one row, leaving row 0 for the header.
            int t = 1;
            if (head != null && head.Count > 0)
            {
                for (int j = 0; j < head.Count; j++)
                {
                    // Column style, width and header row settings are applied for every header
                    // column. The row 0 settings repeat on each pass.
                    ws.Columns[j].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    ws.Columns[j].Width = 6000;
                    ws.Rows[0].Height = 360;
                    ws.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    ws.Cells[0, j].Value = head[j];
                    ws.Cells[0, j].Style.Font.Size = 210;
                    ws.Cells[0, j].Style.Font.Color = Color.White;
                    ws.Cells[0, j].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }

            // The cell indexes are hard-coded. Reordering ListHead without changing these indexes
            // would put values under the wrong headings.
            for (int i = 0; i < models.Count; i++)
            {
                //数据从第1行开始（第0行是表头）
                ws.Rows[i + t].Height = 360;
                ws.Rows[i + t].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    ws.Cells[i + t, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("关键词") >= 0)
                {
                    ws.Cells[i + t, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("获取数量") >= 0)
                {
                    ws.Cells[i + t, 2].Value = models[i].F_GetCount == null ? "" : models[i].F_GetCount.ToString();
                }
                if (ListHead.IndexOf("第几轮") >= 0)
                {
                    ws.Cells[i + t, 3].Value = models[i].F_Round == null ? "" : models[i].F_Round.ToString();
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The status is exported as its raw number, not as the label shown in the HTML
                    // list.
                    ws.Cells[i + t, 4].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    ws.Cells[i + t, 5].Value = models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    ws.Cells[i + t, 6].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The export writes the updater's user id, whereas the HTML list shows the
                    // updater's name.
                    ws.Cells[i + t, 7].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString();
                }
                
            }
            // The file is saved to disk, read back into memory, and deleted before the response is
            // built, so the returned bytes do not depend on the temporary file.
            ef.SaveXls(nFileUrl); ;

            byte[] fileData = System.IO.File.ReadAllBytes(nFileUrl);
            System.IO.File.Delete(nFileUrl);
            // The bytes go out with an Excel content type under the timestamped download name.
            return File(fileData, "application/ms-excel", nFileName);
        }

        #endregion

        #region 列表操作结束

        /// <summary>
        /// 查看功能
        /// </summary>
        /// <returns></returns>
        [AdminAuthorize("CaiJiKeyWord_View", "", false)]
        public ActionResult View(int id)
        {
            // A request without the Guid query value is answered with a JSON error instead of the
            // page.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            else
            {
                T_CaiJiKeyWord model = new T_CaiJiKeyWord();
                model = T_CaiJiKeyWord.FindByF_Id(id);
                // The Guid is compared in its default string form. The list's view link uses the
                // same ToString output, so a link from the list matches.
                if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
                {
                    return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
                }
                ViewData.Model = model;
                return View();
            }
        }
        #endregion

        #region 编辑、添加、修改

        /// <summary>
        /// 编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A new record is the default. It is replaced only on the edit path.
            T_CaiJiKeyWord model = new T_CaiJiKeyWord();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A non-blank F_Id means edit and needs the Edit action. Otherwise the form is an add
            // and needs the Add action.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CaiJiKeyWord_Edit", "编辑"))
                {
                    return null;
                }
                model = T_CaiJiKeyWord.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CaiJiKeyWord_Add", "添加"))
                {
                    return null;
                }
                // When adding, an optional F_TypeId preselects the type and loads its T_Type for
                // the form.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                // A new record shows the current time as both its add and update date.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 修改编辑页面
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel amodel = new AjaxModel();
            // Action must be posted. Its value decides between loading the existing record and
            // starting a new one.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            //创建Model
            T_CaiJiKeyWord model = new T_CaiJiKeyWord();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit starts from the stored record, so fields not posted below keep their stored
                // values.
                model = T_CaiJiKeyWord.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            //以下为添加及编辑的共有操作
            try
            {
                // Numeric and boolean fields go through Parse, so an empty value becomes "" and
                // throws. For example, an empty F_GetCount makes the reply "内容输入格式有误。" plus the
                // exception message. F_Id must be posted even when adding.
                model.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                model.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                model.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                model.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                model.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                model.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                model.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                model.F_UrlTemplate = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_UrlTemplate"], "");
                model.F_GetCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GetCount"], ""));
                model.F_Round = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Round"], ""));
                model.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                model.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                model.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                // bool.Parse accepts only "true" or "false", ignoring case. Any other value ends
                // in the same format error.
                model.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                model.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                model.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                model.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                model.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                model.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                // The Add or Edit permission is checked only after the fields are copied, but
                // before anything is saved.
                if (Request.Form["Action"].ToString() != "Edit")//添加模块
                {
                    if (!checkAction("CaiJiKeyWord_Add", "添加"))
                    {
                        return null;
                    }
                    model.F_AddDate = DateTime.Now;
                    // The user id is read from the Session. A missing or non-numeric value throws
                    // and ends in the format error reply.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // Each new record gets a fresh Guid, which View and later edits must present
                    // to be allowed in.
                    model.F_Guid = System.Guid.NewGuid();
                }
                else//编辑内容，原数据处理
                {
                    if (!checkAction("CaiJiKeyWord_Edit", "编辑"))
                    {
                        return null;
                    }
                    // An edit is accepted only if the posted F_Guid equals the stored Guid, which
                    // ties the form to the record it was opened for.
                    string clickGuid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (model.F_Guid.ToString() != clickGuid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception Ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + Ex.Message.ToString()));
            }
            //添加
            if (Request.Form["Action"].ToString() == "Add")
            {
                //判定重复性
                if (T_CaiJiKeyWord.ConfirmName( model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    // Save writes the new record. The reply then forwards to the edit form of that
                    // record by its F_Id.
                    model.Save();
                    if (model != null)
                    {
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CaiJiKeyWord/Edit?Action=Edit&F_TypeId="
                                + "CaiJiKeyWord_TypeId" + "&F_Id=" + model.F_Id.ToString(),
                                "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (System.Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }

            }
            //编辑
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                //判定重复性
                if (T_CaiJiKeyWord.ConfirmName( model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    // Update writes the changed fields of the record loaded above. A failure is
                    // returned as an error message.
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CaiJiKeyWord/Edit?Action=Edit&F_TypeId="
                                + "CaiJiKeyWord_TypeId" + "&F_Id=" + model.F_Id.ToString(),
                                "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (System.Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }

            }
            else
            {
                // Other Action values render the view without saving.
                return View();
            }

        }
        #endregion

        #region 删除功能
        /// <summary>
        /// Delete is a two-step soft delete. The first call marks a record with status -1, and a
        /// second call on a record already at -1 removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> resultlist = new List<string>();
            string data = "false";
            //获取执行的用户角色权限  
            if (!ControllerHelp.checkPermission(10001))
            {
                // A failed role check is reported with the "codeError" marker instead of "false".
                resultlist.Add("codeError");
                return Json(resultlist, JsonRequestBehavior.AllowGet);
            }
            // One trailing comma is trimmed, so "3,5," becomes "3,5" and splits into two ids.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                string[] ar = ids.Split(',');
                // Several ids need DeleteMore. A single id passes with either DeleteMore or
                // Delete.
                if (ar.Length > 1)
                {
                    if (!checkAction("CaiJiKeyWord_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkActionMore("CaiJiKeyWord_DeleteMore,CaiJiKeyWord_Delete,", "多选删除"))
                    {
                        return null;
                    }

                }

                // Ids are handled one by one without a transaction. If a later id fails to parse
                // or load, earlier ids stay changed and the reply is "false".
                for (int i = 0; i < ar.Length; i++)
                {
                    T_CaiJiKeyWord tempModel = T_CaiJiKeyWord.FindByF_Id(int.Parse(ar[i]));
                    // For example, id 7 with status 0 becomes -1 on the first call, and deleting
                    // id 7 again removes its row.
                    if (tempModel.F_MarkStatus != -1)
                    {
                        tempModel.F_MarkStatus = -1;
                        tempModel.Update();
                    }
                    else
                    {
                        tempModel.Delete();
                    }
                }
                data = "true";
            }
            catch
            {
                data = "false";
            }
            resultlist.Add(data);
            return Json(resultlist, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 批量操作功能

        [AdminAuthorize("CaiJiKeyWord_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> resultlist = new List<string>();
            string data = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // Ids are normalised before use. An empty result returns "true" without touching any
            // record.
            ids = StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                data = "true";
                resultlist.Add(data);
                return Json(resultlist, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an integer with a default of 0. For "types" and "recommend" it
            // is read again below as text.
            int ActionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            switch (actionName)
            {
                // The status change is applied to all listed ids with the integer argument.
                case "markstatus"://屏蔽开启
                    T_CaiJiKeyWord.Change_MarkStatus(ids, ActionArg);
                    break;
                case "type"://更换栏目分类
                    // When moving records to another type, an argument of 0 skips the change, yet
                    // the reply is still "true".
                    if (ActionArg == 0)//单栏目必须选，否则无法归属
                    {
                        break;
                    }
                    else
                    {
                        T_CaiJiKeyWord.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    }
                    break;
                case "types"://分类副本
                    // The secondary types are passed as the raw argument string.
                    T_CaiJiKeyWord.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend"://推荐位批量管理
                    // For recommendations, the argument is a comma-separated list of ids. For
                    // "2,,5", the empty entry is skipped, so Recommend runs for 2 and then for 5,
                    // each over all listed records.
                    string[] ac_temp = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i2 = 0; i2 < ac_temp.Length; i2++)
                    {
                        string rs = ac_temp[i2];
                        if (!string.IsNullOrEmpty(rs))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CaiJiKeyWord.ToString(), StringExpand.DefaultIsNullOrEmpty(rs, 0));
                        }
                    }
                    break;
            }
            // An unknown actionName also falls through to "true", so the reply does not confirm
            // that anything changed.
            data = "true";
            resultlist.Add(data);
            return Json(resultlist, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
