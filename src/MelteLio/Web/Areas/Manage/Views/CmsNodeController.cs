/*
 * Serves the admin pages for content nodes: a permission-filtered node list returned as an HTML
 * table inside JSON, an Excel export of the same rows, an add/edit form with its save handler, a
 * two-stage delete, a Guid-checked detail view, and two maintenance actions that rebuild counts
 * and paths. List renders the page shell and toolbar. The page then calls List_Data for the table,
 * which hands off to List_Excel when an export is asked for. The two header strings below drive
 * both the on-screen columns and the spreadsheet columns. Each node with one of a fixed set of
 * model ids is paired with a T_Type record whose id is kept in F_Type; add, edit and delete keep
 * that record's name and status in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using MelteLio.Entities;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Web;
using System.Collections;
using System.IO;
using GemBox.ExcelLite;
using System.Drawing;


namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Controller for the content-node admin area; permission names are built from the "CmsNode_"
    /// prefix held in sign.
    /// </summary>
    public class CmsNodeController : BaseCmsAdmin
    {
        #region 基础权限

        /// <summary>
        /// Display headers, separated by '#', for the list table and the Excel sheet. The eleven
        /// entries line up by position with ListHeadEn. List_Data and List_Excel test this string
        /// with IndexOf before writing each column, so removing a header here removes its column.
        /// </summary>
        public string ListHead = "序号#模型名称#名称#排序#信息编辑#链接#状态#全部子类#子类#更新日期#更新人";
        /// <summary>
        /// Field names matched one-to-one with ListHead and passed with it to
        /// PageUtils.TableHeader. F_Id appears twice because the fifth column, the edit link, is
        /// also keyed on the node id.
        /// </summary>
        public string ListHeadEn = "F_Id#F_CmsModelId#F_Name#F_SortOrder#F_Id#F_Url#F_MarkStatus#F_ItemAllCount#F_ItemCount#F_UpdateDate#F_UpdateUserId";
        /// <summary>
        /// Prefix for permission action names, e.g. sign + "AllData" gives "CmsNode_AllData", sign
        /// + "ExportAll" gives "CmsNode_ExportAll".
        /// </summary>
        public const string sign = "CmsNode_";

        #endregion


        /// <summary>
        /// Renders the list page shell only; the rows are fetched afterwards from List_Data.
        /// </summary>
        [AdminAuthorize("CmsNode_List")]
        public ActionResult List()
        {
         

            #region 操作按钮

            // Starts from the standard add/edit/delete toolbar for this module; the two extra
            // buttons below are appended to it.
            Dictionary<string, string> dict = GetActions("CmsNode", "内容节点");

            // The keys "ResetItemCount" and "ReSetPath" match the Action_ResetItemCount and
            // Action_ReSetPath endpoints. Dictionary.Add throws ArgumentException if GetActions
            // already returned either key.
            dict.Add("ResetItemCount", string.Format(@"
                            <li>
                                <a class='edit' onclick='Item_ResetItemCount()'>
                                    <span>重置数量</span>
                                </a>
                            </li>
"));

            dict.Add("ReSetPath", string.Format(@"
                            <li>
                                <a class='edit' onclick='Item_ReSetPath()'>
                                    <span>重置节点路径</span>
                                </a>
                            </li>
"));

            // The view reads the toolbar HTML from "actions"; the order it shows buttons in
            // depends on how the view walks the dictionary.
            ViewData["actions"] = dict;

            #endregion

            #region 权限判断

               // Comma-separated action names the current user may use; the view uses it to decide
               // which toolbar buttons to show.
               ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());


            #endregion

            #region 绑定查询条件
            
                        
                // Choices for the text-search type. The values "name", "markname", "id" and "guid"
                // are the ones List_Data acts on.
                ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
                // Choices for the date-search type. List_Data acts on "addtime" and "updatedate".
                ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);            

            #endregion 

                return View();
        }



        /// <summary>
        /// Returns one JSON array holding the whole table plus pager as an HTML string. If isData
        /// is "false", it returns an Excel file instead. On a bad date range or a failed permission
        /// check it returns null.
        /// </summary>
        [AdminAuthorize("CmsNode_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
        {
            // Both flags are given a default of "true", so a plain call returns table HTML rather
            // than an export.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            // Every matching row goes into one page; the pageSize argument from the client is not
            // used.
            pageSize = int.MaxValue;

            //Model：数据模型
            T_CmsNodeParams model = new T_CmsNodeParams();
            #region 管理员权限判断
            // Data-scope actions the user holds for view id 406, as a comma-separated string.
            string actionString = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 406);

            // An empty action string means the user has no data scope, so the query is limited to
            // no rows.
            if (actionString.ToLower().Trim() != "")
            {

                int authorityNumber = 0;
                bool isPersonal = false;

                // AllData wins over Personal in either order. For
                // "CmsNode_Personal,CmsNode_AllData", Personal first sets personal filtering, then
                // AllData clears it and sets F_AllData. For the reverse order, isPersonal is
                // already true, so Personal is skipped.
                foreach (var var_action in actionString.Split(','))
                {
                    switch (var_action)
                    {
                        case sign + "AllData":
                            authorityNumber++;
                            model.F_AllData = true;
                            model.F_PersonalData = false;
                            isPersonal = true;
                            break;
                        case sign + "Personal":
                            if (!isPersonal)
                            {
                                authorityNumber++;
                                model.F_PersonalData = true;
                                model.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default:
                            break;
                    }
                }
                // The user's list had entries but none of them was a known scope name, so no rows
                // are allowed.
                if (authorityNumber == 0)
                {
                    model.F_NoneData = true;
                }
            }
            else
            {
                model.F_NoneData = true;
            }
            #endregion 管理员权限判断

            #region  构建查询条件

            // TypeId is required; a missing or non-numeric value makes int.Parse throw before any
            // query runs.
            model.F_TypeId = int.Parse(TypeId);
            model.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            model.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");

            // Only one text field is filtered per request, picked by the search type; an unknown
            // type leaves all four unset.
            switch (model.F_SearchType.Trim().ToLower())
            {
                case "name": model.F_Name = strName.DefaultIsNullOrEmpty(""); break;
                case "markname": model.F_MarkName = strName.DefaultIsNullOrEmpty(""); break;
                case "id": model.F_Id = strName.DefaultIsNullOrEmpty(0); break;
                case "guid": model.F_Guid = strName.DefaultIsNullOrEmpty(""); break;

            }

            // Both date modes fill the same begin/end pair. Which column they apply to is told by
            // F_SearchDateType, which is passed on to GetPager with the model.
            switch (model.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    {
                        if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                        {
                            model.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                        {
                            model.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }
                    break;
                case "updatedate":
                    {
                        if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                        {
                            model.F_DateBegin = DateTime.Parse(strDateBegin);
                        }
                        if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                        {
                            model.F_DateEnd = DateTime.Parse(strDateEnd);
                        }
                    }
                    break;
                default: break;
            }

            // The end must fall at least one whole day after the begin. Begin and end at the same
            // midnight gives 0 days and is rejected; end 36 hours later gives 1 day and passes.
            if (model.F_DateBegin != null)
            {
                if (model.F_DateEnd != null)
                {
                    if ((Convert.ToDateTime(model.F_DateEnd) - Convert.ToDateTime(model.F_DateBegin)).Days <= 0)
                    {
                        // Reports the error to the client and stops without returning data.
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }



            // A missing or non-numeric status becomes -100. It is passed on to GetPager like any
            // other status value; this method gives it no special meaning.
            try
            {
                model.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                model.F_MarkStatus = -100;
            }
            #endregion 构建查询条件。

            //如果是导出所有数据
            if (isData == "false" && isAll == "true") { pageSize = int.MaxValue; }


            // The incoming order and where arguments are replaced. Ordering by path, then sort
            // order, is what the tree order of the rows rests on.
            strOrder = "F_Path,F_SortOrder";
            strWhere = "";
            // Pager over T_CmsNode; its Data, rowCount, currentPage and timeUse feed the table and
            // the pager bar below.
            var pager = T_CmsNode.GetPager(model, strWhere, strOrder, currentPage, pageSize);
            var models = new List<T_CmsNode>();
            // Status -1 is the value Delete gives a node on its first pass. Those rows keep the
            // pager's path order; every other status is passed through T_CmsNode.ChangeOrder
            // first.
            if (model.F_MarkStatus == -1)
            {
                models = pager.Data;
            }
            else
            {
                models = T_CmsNode.ChangeOrder(pager.Data);
            }


            // Export path. Both export kinds write the same rows loaded above, but each needs its
            // own permission; a failed check returns null.
            if (isData == "false")
            {
                if (isAll.ToLower() == "true")
                {
                    if (!this.checkAction(sign + "ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!this.checkAction(sign + "ExportPage", "导出当前页")) { return null; }
                }
                return List_Excel(models);
            }



            var dataInfo = "";


            #region 构建表格内容

            // View-only mode hides the checkbox column. It is on when the user holds neither
            // CmsNode_List nor CmsNode_DeleteMore.
            bool onlyView = false;

            string actionString1 = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();

            // The comma-wrapped names are searched in the lowercased action string, so each is
            // matched as a whole entry.
            if (actionString1.IndexOf(",CmsNode_List,".ToLower()) < 0 && actionString1.IndexOf(",CmsNode_DeleteMore,".ToLower()) < 0)
            {
                onlyView = true;
            }

            // The header HTML is built from the same ListHead/ListHeadEn pair; onlyView is passed
            // so it matches whether the rows below carry a checkbox column.
            string tableHeaderString = PageUtils.TableHeader(this.ListHead.Split('#'), this.ListHeadEn.Split('#'), onlyView);

            dataInfo += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHeaderString + "<tbody>";
            for (int i = 0; i < models.Count(); i++)
            {
                dataInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";


                #region 选择复选框。操作id


                //是否为浏览者，
                //只有非浏览模式下，才会有数据前的复选框显示
                if (!onlyView)
                {
                    // Node id 1 gets an empty cell instead of a checkbox, so it can't be picked
                    // for bulk delete.
                    if (models[i].F_Id == 1)
                    {
                        dataInfo += "<td>" + "</td>";
                    }
                    else
                    {
                        dataInfo += "<td>" + "<input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", models[i].F_Id + "");
                    }
                }


                #endregion 选择复选框。操作id  结束

                #region 数据内容显示

                // Each column is written only when its header text is found in ListHead. IndexOf
                // matches substrings, so "名称" is also found inside "模型名称" and "子类" inside "全部子类".
                if (ListHead.IndexOf("序号") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), ""); }

                if (ListHead.IndexOf("模型名称") >= 0)
                {
                    // Model id 2 is drawn gray; every other model name is green and bold.
                    if (models[i].F_CmsModelId == 2)
                    {
                        dataInfo += WebAction.GetTableTdInfo(models[i].T_CmsModel.F_Name.DefaultIsNullOrEmpty(""), "left", "gray");
                    }
                    else
                    {
                        dataInfo += WebAction.GetTableTdInfo(models[i].T_CmsModel.F_Name.DefaultIsNullOrEmpty(""), "left", "green", "bold");
                    }
                }

                // Name cell reads: path prefix from T_CmsNode.GetPath, then sort order, then the
                // HTML-encoded name. A node with sort order 3 named "A&B" shows "<prefix> 3 -
                // A&amp;B" in the markup.
                if (ListHead.IndexOf("名称") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(T_CmsNode.GetPath(models[i].F_Path) + " " + models[i].F_SortOrder + " - " + HttpUtility.HtmlEncode(models[i].F_Name.ToString()), "left"); }

                if (ListHead.IndexOf("排序") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""), ""); }

                if (ListHead.IndexOf("信息编辑") >= 0)
                {

                    string URL = "";

                    // Model ids 1, 4–8 and 11–13 link to that model's own list filtered by the
                    // node's F_Type. These are the same ids for which Action_Edit_Add creates a
                    // T_Type. Model 9 opens this node's edit form; any other id gets an empty
                    // cell.
                    switch (models[i].F_CmsModelId)
                    {
                        case 1: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 4: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 5: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 6: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 7: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 8: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 9: URL = "/Manage/CmsNode/Edit?Action=Edit&F_TypeId={0}&F_Id={1}".F(models[i].F_TypeId, models[i].F_Id); break;
                        case 11: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 12: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                        case 13: URL = "/manage/{0}/list/{1}?IsLeftTree=false".F(models[i].T_CmsModel.F_EnInfo, models[i].F_Type); break;
                    }
                    if (URL == "")
                    {
                        dataInfo += WebAction.GetTableTdInfo("", "");
                    }
                    else
                    {
                        // The link opens in a maximised dialog whose rel includes the node id, so
                        // each node gets its own dialog.
                        dataInfo += "<td style='text-align:left;'><a class='button' href='$Url' target='dialog' title='$Name' max='true' rel='ItemEditPage$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>$Name</span></a></td>".Replace("$Url", URL).Replace("$Name", "[信息编辑]").Replace("$Id", models[i].F_Id + "");
                    }

                }
                if (ListHead.IndexOf("链接") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(models[i].F_Url.DefaultIsNullOrEmpty(""), "left"); }

                // Status is shown as text from DataDroupInfo._MarkStatusInfo, while the Excel
                // export writes the raw number.
                if (ListHead.IndexOf("状态") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), ""); }

                if (ListHead.IndexOf("全部子类") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(models[i].F_ItemAllCount.DefaultIsNullOrEmpty(""), ""); }

                if (ListHead.IndexOf("子类") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(models[i].F_ItemCount.DefaultIsNullOrEmpty(""), ""); }

                if (ListHead.IndexOf("更新日期") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss"), ""); }

                if (ListHead.IndexOf("更新人") >= 0)
                { dataInfo += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty(""), ""); }

                // The user's action string is loaded again for each row and lowercased before the
                // comma-wrapped searches below.
                string actionString2 = this.GetUserAcitonString().ToLower();
                #endregion 数据内容显示

                #region 操作项

                string btnDelVar = "";
                string btnEditVar = "";
                string btnViewVar = "";

                //编辑项的HTML
                if (actionString2.IndexOf((",CmsNode_Edit,").ToLower()) >= 0)
                {
                    // Button templates are left unfilled here. Their numbered markers get values
                    // in the second call at the end of the row, where {2}, {3} and {4} line up
                    // with the double quote, "{" and "}" arguments.
                    btnEditVar = "\r\n<a class='btnEdit' href='/Manage/CmsNode/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='CmsNode_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
                }
                //查看HTML
                if (actionString2.IndexOf((",CmsNode_View,").ToLower()) >= 0)
                { btnViewVar = "\r\n<a class='btnView' href='/Manage/CmsNode/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsNode_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>查看</span>\r\n</a>"; }

                //删除HTML
                if (actionString2.IndexOf((",CmsNode_Delete,").ToLower()) >= 0)
                { btnDelVar = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>"; }

                //显示指定权限操作项。

                string operationString = "";
                // Node id 1 gets only the view button, matching the missing checkbox above, so it
                // can't be edited or deleted from this list.
                if (models[i].F_Id == 1)
                {
                    operationString = "\r\n<td>\r\n{0}\r\n</td>".F(btnViewVar);
                    dataInfo += operationString.F(models[i].F_Id, models[i].F_TypeId, "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid);
                }
                else
                {
                    // The buttons are placed in delete, edit, view order; a button the user lacks
                    // stays an empty string and leaves a blank line in the cell.
                    operationString = "\r\n<td>\r\n{0}\r\n{1}\r\n{2}\r\n</td>".F(btnDelVar, btnEditVar, btnViewVar);
                    dataInfo += operationString.F(models[i].F_Id, models[i].F_TypeId, "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid);
                }
                #endregion 操作项 结束

                dataInfo += "</tr>";
            }
            dataInfo += "</tbody></table>";


            #endregion  构建表格内容 结束。

            #region  构建分页

            // Pager bar built from the full-size page, the total row count and the query timing
            // from GetPager.
            dataInfo += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            #endregion 构建分页 结束。

            // The HTML is wrapped in a one-element list, so the client reads index 0 of the JSON
            // array.
            var Info_Data = new List<string>();
            Info_Data.Add(dataInfo);

            return Json(Info_Data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Writes the given nodes to a .xls file under /upload/ and returns it as a download. Row 0
        /// holds the headers and each node goes on the row after the one before.
        /// </summary>
        public FileResult List_Excel(List<T_CmsNode> models)
        {
            IList<string> headList = new List<string>();

            //表头。   
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                headList.Add (ListHead.Split('#')[i] );
            }


            // The name is the "CmsNode_" prefix plus a timestamp down to the second, so exports in
            // different seconds get different files.
            string fileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string filePath = Server.MapPath("/upload/") + fileName;
            ExcelFile excelFile = new ExcelFile();

            ExcelWorksheet worksheet = excelFile.Worksheets.Add("Sheet1");

            //偏移量（表示表头占用1行，接下来才是表的内容）
            int offset = 1;

            #region 构建表头
            if (headList != null)
            {
                if (headList.Count > 0)
                {
                    for (int i = 0; i < headList.Count; i++)
                    {
                        // Header styling is set again for every column; row 0 height and alignment
                        // are rewritten on each pass with the same values.
                        worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                        worksheet.Columns[i].Width = 6000;
                        worksheet.Rows[0].Height = 360;
                        worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                        worksheet.Cells[0, i].Value = headList[i];
                        // GemBox font size is in twips, so 210 is 10.5 points; row height 360 is
                        // likewise 18 points.
                        worksheet.Cells[0, i].Style.Font.Size = 210;
                        worksheet.Cells[0, i].Style.Font.Color = Color.White;
                        worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                    }
                }
            }
            #endregion 构建表头结束


            #region 构建表内容
            for (int i = 0; i < models.Count; i++)
            {
                worksheet.Rows[i + offset].Height = 360;
                worksheet.Rows[i + offset].Style.VerticalAlignment = VerticalAlignmentStyle.Center;



                //如果有数据，则遍历数据
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Cell columns are fixed indexes that follow ListHead positions: 0 id, 1 model
                    // name, 2 name, 3 sort order, 5 url, 6 status, 7 all-children count, 8 child
                    // count, 9 update date, 10 updater. Column 4, the edit link, is left empty.
                    worksheet.Cells[i + offset, 0].Value = models[i].F_Id.ToString();
                }


                if (ListHead.IndexOf("模型名称") >= 0)
                {
                    worksheet.Cells[i + offset, 1].Value = models[i].T_CmsModel.F_Name.DefaultIsNullOrEmpty("");
                }




                if (ListHead.IndexOf("名称") >= 0)
                {
                    worksheet.Cells[i + offset, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }




                if (ListHead.IndexOf("链接") >= 0)
                {
                    worksheet.Cells[i + offset, 5].Value = models[i].F_Url == null ? "" : models[i].F_Url.ToString();
                }




                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + offset, 3].Value = models[i].F_SortOrder.ToString();
                }




                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[i + offset, 6].Value = models[i].F_MarkStatus.ToString();
                }




                if (ListHead.IndexOf("子类") >= 0)
                {
                    worksheet.Cells[i + offset, 8].Value = models[i].F_ItemCount.ToString();
                }




                if (ListHead.IndexOf("全部子类") >= 0)
                {
                    worksheet.Cells[i + offset, 7].Value = models[i].F_ItemAllCount.ToString();
                }




                // ListHead holds none of the four counter headers tested from here on, so these
                // cells are not written.
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    worksheet.Cells[i + offset, 8].Value = models[i].F_ViewNum.ToString();
                }




                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    worksheet.Cells[i + offset, 9].Value = models[i].F_GuestBookNum.ToString();
                }




                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    worksheet.Cells[i + offset, 10].Value = models[i].F_GoodNum.ToString();
                }




                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    worksheet.Cells[i + offset, 11].Value = models[i].F_BadNum.ToString();
                }




                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    // The update date uses DateTime's default ToString for the current culture,
                    // not the list view's fixed format.
                    worksheet.Cells[i + offset, 9].Value = models[i].F_UpdateDate.ToString();
                }




                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The updater is written as a user id, while the list view shows the user's
                    // name.
                    worksheet.Cells[i + offset, 10].Value = models[i].F_UpdateUserId.ToString();
                }




            }

            // The file is saved to disk first; File then streams it from the same mapped path.
            excelFile.SaveXls(filePath);
            var path = Server.MapPath("/upload/" + fileName);
            return File(path, "application/ms-excel", fileName);
            #endregion 构建表内容


        }


        /// <summary>
        /// Shows the add/edit form. The presence of F_Id in the query chooses edit (needs
        /// CmsNode_Edit) or add (needs CmsNode_Add); a failed check returns null.
        /// </summary>
        public ActionResult Edit()
        {
            var model = new T_CmsNode();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            #region 绑定下拉选框的内容
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["DroupInfo_CmsModel"] = T_CmsModel.GetItemList(false);

            #endregion

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!this.checkAction("CmsNode_Edit", "编辑")) { return null; }
                // Loads the node to edit. F_Id must be numeric or int.Parse throws.
                model = T_CmsNode.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!this.checkAction("CmsNode_Add", "添加")) { return null; }

                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // A new node takes its type id from the query when it is given; its dates are
                    // set to now so the form shows them.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }

            int F_TreeId = 10177;

            // A missing TypeId makes ToString throw and a non-numeric one makes int.Parse throw;
            // both are caught and fall back to 10177 for the type dropdown tree.
            try
            {
                F_TreeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                F_TreeId = 10177;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(F_TreeId);

            // Parent choices for F_FatherId come from the full node list.
            ViewData["DroupInfo_FatherId"] = T_CmsNode.GetItemList();
            ViewData.Model = model;

            return View();
        }

        /// <summary>
        /// 前台可直接提交内容。
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Saves the form for both add and edit. Request.Form["Action"] must be "Add" or
            // "Edit". Every field is read into the model, then permissions and the Guid are
            // checked, then it is saved and the path and linked T_Type are updated.
            var ajaxModel = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            var model = new T_CmsNode();

            // For edit the stored node is loaded first; every field listed below is then
            // overwritten from the form, so a field left out of the post is not kept from the
            // stored row.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsNode.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }


            #region 赋值
            try
            {
                // The integer fields, including counters such as F_ItemCount and F_ViewNum, go
                // through int.Parse. A missing or non-numeric value throws and is caught below as
                // a format error.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_CmsModelId = int.Parse(Request.Form["F_CmsModelId"].DefaultIsNullOrEmpty(""));
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                model.F_SeoKeyword = Request.Form["F_SeoKeyword"].DefaultIsNullOrEmpty("");
                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_Url = Request.Form["F_Url"].DefaultIsNullOrEmpty("");
                model.F_FatherId = int.Parse(Request.Form["F_FatherId"].DefaultIsNullOrEmpty(""));
                model.F_Path = Request.Form["F_Path"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_Type = Request.Form["F_Type"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_ItemCount = int.Parse(Request.Form["F_ItemCount"].DefaultIsNullOrEmpty(""));
                model.F_ItemAllCount = int.Parse(Request.Form["F_ItemAllCount"].DefaultIsNullOrEmpty(""));
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));


                // The permission checks run inside the try after the fields are read, so a parse
                // error is reported before a missing permission.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!this.checkAction("CmsNode_Add", "添加")) { return null; }
                    model.F_AddDate = DateTime.Now;
                    // Add and update user ids come from Session["UserId"]; if it is missing, the
                    // throw is caught as a format error.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A fresh Guid is given only on add. View and the edit check below compare
                    // against it.
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!this.checkAction("CmsNode_Edit", "编辑")) { return null; }
                    string guidInfo = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    // An edit is refused unless the posted F_Guid equals the stored Guid's default
                    // string form (lowercase, hyphenated).
                    if (model.F_Guid.ToString() != guidInfo) { return Json(ReturnInfo.field("只允许编辑当前Guid的内容。")); }

                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {

                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            #endregion


            //添加
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // Save comes first; the path is built from the saved model by GetUpdatePath
                    // and written back with a second Update.
                    T_CmsNode.Save(model);
                    #region 更新路径并创建分类
                    model.F_Path = T_CmsNode.GetUpdatePath(model);
                    model.Update();
                    T_Type ttype = new T_Type();
                    // Nodes with model ids 1, 4–8 and 11–13 get a new type from
                    // T_Type.NewsTypeInit, named after the node with the model's F_NumInfo as a
                    // number. The new type's id is stored in F_Type and saved with a third Update.
                    // Other models keep the posted F_Type.
                    switch (model.F_CmsModelId)
                    {
                        case 1: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 4: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 5: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 6: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 7: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 8: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 11: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 12: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;

                        case 13: ttype = T_Type.NewsTypeInit(model.F_Name, MelteLio.Common.Expand.StringExpand.DefaultIsNullOrEmpty(T_CmsModel.FindByF_Id(model.F_CmsModelId).F_NumInfo, 0), "App-Cms"); model.F_Type = ttype.F_Id.ToString(); model.Update(); break;
                    }


                    #endregion

                    if (model != null)
                    {
                        // On success the client is forwarded to this node's edit form.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsNode/Edit?Action=Edit&F_TypeId=CmsNode_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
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

            //编辑
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Saved first, then the path is recomputed from the saved values and written
                    // again, so a changed parent shows in F_Path.
                    T_CmsNode.Update(model);
                    model.F_Path = T_CmsNode.GetUpdatePath(model);
                    model.Update();
                    //如果栏目绑定了分类信息，则同步更改对应属性信息
                    if (model.F_Type.DefaultIsNullOrEmpty(0) > 0)
                    {
                        T_Type type = T_Type.FindByF_Id(model.F_Type.DefaultIsNullOrEmpty(0));
                        type.F_MarkStatus = model.F_MarkStatus;
                        type.F_Name = model.F_Name;
                        type.Update();
                    }

                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsNode/Edit?Action=Edit&F_TypeId=CmsNode_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));

                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // Any other Action value renders the default view instead of saving.
                return View();
            }


        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids">要删除的数据主键，以逗号分隔。</param>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> cstrs = new List<string>();
            string result = "false";

            //判断权限
            if (!ControllerHelp.checkPermission(10001))
            {
                cstrs.Add("codeError");
                return Json(cstrs, JsonRequestBehavior.AllowGet);
            }


            //第一步将字符串转化为数组

            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                var id = ids.Split(',');
                // Deleting several ids needs CmsNode_DeleteMore; a single id is allowed with
                // either CmsNode_DeleteMore or CmsNode_Delete.
                if (id.Length > 1)
                { if (!this.checkAction("CmsNode_DeleteMore", "多选删除")) { return null; } }
                else
                {
                    if (!this.checkActionMore("CmsNode_DeleteMore,CmsNode_Delete,", "多选删除")) { return null; }
                }
                for (int i = 0; i < id.Length; i++)
                {
                    var model = T_CmsNode.FindByF_Id(int.Parse(id[i]));

                    // Two-stage delete: a node not yet at status -1 is only marked -1, and its
                    // linked type gets the same status. Deleting it again removes the linked type
                    // and then the node.
                    if (model.F_MarkStatus != -1) { model.F_MarkStatus = -1; model.Update();
                    if (model.F_Type.DefaultIsNullOrEmpty(0) > 0)
                    {
                        T_Type type = T_Type.FindByF_Id(model.F_Type.DefaultIsNullOrEmpty(0));
                        type.F_MarkStatus = model.F_MarkStatus;
                        type.Update();
                    }
                    
                    }
                    else
                    { if (model.F_Type.DefaultIsNullOrEmpty(0) > 0)
                    {
                        T_Type type = T_Type.FindByF_Id(model.F_Type.DefaultIsNullOrEmpty(0));
                        type.F_MarkStatus = model.F_MarkStatus;
                        type.Delete();
                    }
                    model.Delete();}
                }
                // Reached only if every id was handled without an exception; any throw in the loop
                // gives ["false"].
                result = "true";
            }
            catch
            {
                result = "false";
            }


            cstrs.Add(result);
            return Json(cstrs, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 查看
        /// </summary>
        /// <param name="id">要查看信息的数据主键。</param>
        [AdminAuthorize("CmsNode_View")]
        public ActionResult View(int id)
        {

            // The Guid query value is required. The list's view link supplies it, so knowing the
            // id alone does not open a node.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            var model = new T_CmsNode();
            model = T_CmsNode.FindByF_Id(id);

            // The query value must equal the stored Guid's default ToString form, lowercase with
            // hyphens; a braced or uppercase form does not match.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View();
        }


        /// <summary>
        /// Rebuilds the child counts for all nodes through T_CmsNode.ReSetCount and answers with a
        /// JSON array of strings.
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("CmsNode_ResetItemCount")]
        public ActionResult Action_ResetItemCount()
        {
            List<string> cstrs = new List<string>();
            try
            {

                T_CmsNode.ReSetCount();
            }
            catch
            {
                cstrs.Add("false");
            }


            cstrs.Add("true");
            return Json(cstrs, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Rebuilds the stored F_Path of all nodes through T_CmsNode.ReSetPath. The list's order by
        /// F_Path relies on those paths.
        /// </summary>
        [ValidateInput(false)]
        [AdminAuthorize("CmsNode_ReSetPath")]
        public ActionResult Action_ReSetPath()
        {
            List<string> cstrs = new List<string>();
            try
            {

                T_CmsNode.ReSetPath();
            }
            catch
            {
                cstrs.Add("false");
            }


            cstrs.Add("true");
            return Json(cstrs, JsonRequestBehavior.AllowGet);

        }
    }
}
