/*
 * Serves the admin pages for customer-service account records. List sets up the page, and
 * List_Data turns query arguments plus the user's data permissions into a
 * T_CmsCustomerServiceItemParams filter, fetches one page through
 * T_CmsCustomerServiceItem.GetPager, and either returns the rows as an HTML table string wrapped
 * in JSON or passes them to List_Excel for an .xls download. View and Edit load one record for
 * display or for the form, and Action_Edit_Add writes the posted fields into a new or loaded
 * record after a name-uniqueness check. Delete takes records through a two-step removal, and
 * BatchAction applies status, type or recommendation changes to a list of ids. ListHead and
 * ListHeadEn drive both the HTML table and the export, so their order matters to both.
 */
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Each action guards itself, either with an AdminAuthorize attribute or with
    /// checkAction/checkActionMore calls inside the method, and Edit and Action_Edit_Add rely only
    /// on the inner calls.
    /// </summary>
    public class CmsCustomerServiceItemController : BaseCmsAdmin
    {
        /// <summary>
        /// Used as the prefix of the download file name built in List_Excel.
        /// </summary>
        public const string sign = "CmsCustomerServiceItem_";

        // 客服账户管理
        // ----------------------------------------------------------------

        //设置列表项
        // F_Id,F_TypeId,F_CmsCustomerServiceId,F_Guid,F_Name,F_Account,F_Link,F_MarkStatus,F_MarkName,F_SortOrder,F_ViewNum,F_GuestBookNum,F_GoodNum,F_BadNum,F_AddDate,F_AddUserId,F_UpdateDate,F_UpdateUserId,F_Attribute,F_Property
        public string ListHead = "序号#客服名称#账户#状态#排序#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// Field names paired by position with the labels in ListHead; both split on '#' into 11
        /// entries, and PageUtils.TableHeader receives the two arrays together, so adding or
        /// reordering a column means editing both strings in the same way.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Name#F_Account#F_MarkStatus#F_SortOrder#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";

        public CmsCustomerServiceItemController()
        {
            // Set for every instance; List hands it to the view as TypeId, and List_Data puts it
            // into the edit link as AllTypeId.
            this.baseTypeId = 11433;//系统设置  

        }



        #region List 页面列表

        [AdminAuthorize("CmsCustomerServiceItem_List")]
        public ActionResult List()
        {
            // The action buttons and the user's permission string go to the view, along with
            // option lists for the search field, the date search and the status filter.
            ViewData["actions"] = GetActions("CmsCustomerServiceItem", "[客服账户]");
            ViewData["permit"] = MelteLio.Entities.T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = MelteLio.Entities.T_KeyValueItem.GetItemList(MelteLio.Entities.T_KeyValueItem.Name_List_Search);
            ViewData["DroupInfo_SearchDateControl"] = MelteLio.Entities.T_KeyValueItem.GetItemList(MelteLio.Entities.T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            ViewData["TypeId"] = baseTypeId;//系统设置
            return View();
        }

        /// <summary>
        /// Called by the list page's script; apart from the early null returns, it answers with a
        /// one-element JSON array holding the table and pager HTML, or with an Excel file when
        /// isData is "false".
        /// </summary>
        [AdminAuthorize("CmsCustomerServiceItem_List")]
        public ActionResult List_Data(
         string strWhere, string strOrder, int pageSize, int currentPage, string TypeId //类别Id
        , string strName, string strCommonId, string strMarkStatus
        , string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd
        , string isData, string isAll
        , string strCmsCustomerServiceId
        )
        {
            //是否导出Excel
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            // isData "false" means export instead of display; isAll then picks the whole result
            // set ("true") or just the current page.
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");

            pageSize = PageUtils.PageSizeCookie(pageSize);
            var model = new T_CmsCustomerServiceItemParams();

            #region dataPermit，处理是否可以查询全部数据。

            // Comma-separated action names this user holds in permission group 456; an empty
            // string leaves the user with no data at all.
            string userPermitItem = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 456);
            //换成系统类别设置456
            if (userPermitItem.ToLower().Trim() != "")
            {
                int dataPermittingCounts = 0;
                bool isAllData = false;
                // A matching AllData entry wins over Personal: Personal is ignored once AllData
                // has been seen, and AllData clears F_PersonalData if Personal came first. For
                // "CmsCustomerServiceItem_Personal,CmsCustomerServiceItem_AllData" the count ends
                // at 2, F_AllData is true and F_PersonalData is false, while F_PersonalUserId
                // keeps the value Personal set.
                foreach (var item in userPermitItem.Split(','))
                {
                    switch (item)
                    {
                        case "CmsCustomerServiceItem_AllData":
                            dataPermittingCounts++;
                            model.F_AllData = true;
                            model.F_PersonalData = false;
                            isAllData = true;
                            break;
                        case "CmsCustomerServiceItem_Personal":
                            if (!isAllData)
                            {
                                dataPermittingCounts++;
                                model.F_PersonalData = true;
                                model.F_PersonalUserId = GetUserId();
                            }
                            break;

                    }
                }
                // Entries that are neither of the two names are not counted, so a user who holds
                // other actions but neither of these gets F_NoneData.
                if (dataPermittingCounts == 0)
                {
                    model.F_NoneData = true;
                }
            }
            else
            {
                model.F_NoneData = true;
            }

            #endregion
            // TypeId is required; a missing or non-numeric value throws here, before any query
            // runs.
            model.F_TypeId = Int32.Parse(TypeId);//类别Id
            model.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");  // 查询类型
            model.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");  // 查询类型

            model.F_CmsCustomerServiceId = StringExpand.DefaultIsNullOrEmpty(strCmsCustomerServiceId, 0);


            // strName is the single search box, and F_SearchType decides which model field it
            // filters. For "id" a non-numeric entry falls back to 0, and unknown types add no text
            // filter.
            switch (model.F_SearchType.ToLower().Trim())
            {

                case "name":
                    model.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    model.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    model.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    model.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;


                default:
                    break;

            }

            #region 处理日期范围
            // Both date types fill the same F_DateBegin/F_DateEnd pair; the F_SearchDateType
            // already on the model is what tells them apart. Any other date type ignores the date
            // inputs. A malformed date makes DateTime.Parse throw.
            switch (model.F_SearchDateType.ToLower().Trim())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        model.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        model.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        model.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        model.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;

            }

            if (model.F_DateBegin != null && model.F_DateEnd != null)
            {
                // TimeSpan.Days truncates, so an end on the same day as the begin, or less than 24
                // hours after it, gives 0 and is rejected; the range must span at least one whole
                // day.
                if ((Convert.ToDateTime(model.F_DateEnd) - Convert.ToDateTime(model.F_DateBegin)).Days <= 0)
                {
                    errorInfo("结束日期必须大于开始日期");
                    return null;
                }
            }


            #endregion

            try
            {
                // A missing or non-numeric status is caught, and -100 is passed to GetPager in its
                // place.
                model.F_MarkStatus = Int32.Parse(strMarkStatus);
            }
            catch
            {


                model.F_MarkStatus = -100;
            }


            if (isData == "false" && isAll == "true")
            {
                // An export of all rows asks the pager for one page as large as an int allows, so
                // the whole filtered result arrives in a single page.
                pageSize = int.MaxValue;//进行全部导出时，将页面大小设置到系统中支持的最大值
            }
            // Any strWhere sent by the client is discarded, so every filter reaches the query only
            // through the model fields set above; the sort text goes through SafeOrder before use.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            MelteLio.Entities.T_CmsCustomerServiceItemPager pager = MelteLio.Entities.T_CmsCustomerServiceItem.GetPager(model, strWhere, strOrder, currentPage, pageSize);

            List<MelteLio.Entities.T_CmsCustomerServiceItem> BBS_Items = pager.Data;
            // Export permissions are checked here, after the query has already run; a refused
            // check ends the request with a null result.
            if (isData == "false")//导出Excel
            {
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction("CmsCustomerServiceItem_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else
                {
                    if (!checkAction("CmsCustomerServiceItem_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }


                return List_Excel(BBS_Items);

            }

            string str = "";

            #region 根据表格javascript创建脚本
            // The user's action string is lowercased and searched for names framed by commas, so
            // only whole entries match. isbatchMode becomes true only when the user holds neither
            // List nor DeleteMore, and in that case TableHeader and the rows both leave out the
            // checkbox column.
            bool isbatchMode = false;
            string actions_ = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();

            if (actions_.IndexOf(",CmsCustomerServiceItem_List,".ToLower()) < 0
                && actions_.IndexOf(",CmsCustomerServiceItem_DeleteMore,".ToLower()) < 0
                )
            {
                isbatchMode = true;
            }

            string thead_ = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), isbatchMode);



            str += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">"
                 + thead_
                + "<tbody>";


            for (int i = 0; i < BBS_Items.Count; i++)
            {
                str += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!isbatchMode)
                {
                    // The row checkbox carries the record id as its value and the HTML-encoded
                    // name as alt, for use by batch actions on the page.
                    str += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                        .Replace("$F_Id", BBS_Items[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(BBS_Items[i].F_Name.ToString()));
                }

                // Each cell is written only if its label occurs in ListHead, the same test the
                // header relies on, so removing a label from ListHead drops both its header and
                // its cells.
                if (ListHead.IndexOf("序号") >= 0)//序号 
                {

                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_Id, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("客服名称") >= 0)//客服名称
                {

                    str += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_Name, "")), "left", "", "bold");
                }
                if (ListHead.IndexOf("账户") >= 0)//账户 
                {

                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_Account, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("状态") >= 0)//状态 
                {

                    str += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(BBS_Items[i].F_MarkStatus), "");
                }
                if (ListHead.IndexOf("排序") >= 0)//排序 
                {

                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_SortOrder, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("浏览次数") >= 0)//浏览次数 
                {

                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_ViewNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("留言次数") >= 0)//留言次数
                {

                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_GuestBookNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("点赞数量") >= 0)//点赞数量 
                {

                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_GoodNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("差评数量") >= 0)//差评数量 
                {

                    str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].F_BadNum, ""), "", "", "", 80);
                }
                if (ListHead.IndexOf("更新日期") >= 0)//更新日期
                {

                    // Shown to the second with a 24-hour clock, in a wider 160 cell.
                    str += WebAction.GetTableTdInfo(BBS_Items[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)//更新人
                {
                    // The joined update user may be absent; the cell is then empty instead of
                    // throwing.
                    str += WebAction.GetTableTdInfo((BBS_Items[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(BBS_Items[i].T_UpdateUser.F_Name, ""))));
                }

                string action_del = "";
                string action_edit = "";
                string action_view = "";
                // Read again for every row; only the Edit, View and Delete actions the user holds
                // produce links.
                string actions = GetUserAcitonString().ToLower();
                if (actions.IndexOf(",CmsCustomerServiceItem_Edit,".ToLower()) >= 0)
                {
                    // The snippets contain numbered placeholders filled below: {0} id, {1} type
                    // id, {2} a double quote, {3} and {4} the braces, {5} encoded name, {6} Guid,
                    // {7} baseTypeId. With them the param attribute becomes param="{msg:'gogo'}".
                    action_edit = "\r\n<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsCustomerServiceItem/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsCustomerServiceItem_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";

                }
                if (actions.IndexOf(",CmsCustomerServiceItem_View,".ToLower()) >= 0)//查看
                {
                    action_view = "\r\n<a class='btnView' width='1200' height='600'  href='/Manage/CmsCustomerServiceItem/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsCustomerServiceItem_List_Item_Info_{0}' resizable='true' drawable='true'>\r\n<span>查看</span>\r\n</a>";

                }
                if (actions.IndexOf(",CmsCustomerServiceItem_Delete,".ToLower()) >= 0)//删除
                {
                    // The delete link calls the page script's Item_DelItem with the row id, which
                    // posts to Delete.
                    action_del = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // The first Format only joins the three snippets, with empty ones leaving blank
                // lines. The second fills the placeholders. Literal braces cannot sit in the
                // snippets, because Format would read them as placeholders, so they enter as
                // arguments {3} and {4}.
                string actionAll = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n", action_del, action_edit, action_view);
                actionAll = string.Format(actionAll, BBS_Items[i].F_Id.ToString(), BBS_Items[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(BBS_Items[i].F_Name), BBS_Items[i].F_Guid.ToString(), baseTypeId.ToString());
                str += WebAction.GetTableTdInfo(actionAll, "", "", "", 160);

                str += "</tr>";
            }



            str += "</tbody></table>";

            #endregion


            // The pager footer is built from the pager's row count, current page and timing, with
            // the page size used for the query.
            str += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);


            // The client expects the HTML as the only element of a JSON array.
            var returnVal = new List<string>();

            returnVal.Add(str);


            return Json(returnVal, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 当前查询转换为Excel并返回客户端
        /// </summary>
        /// <param name="models">模型集合</param>
        /// <returns>返回客户端Excel文件下载连接</returns>
        public FileResult List_Excel(List<MelteLio.Entities.T_CmsCustomerServiceItem> models)
        {

            // The sheet's header labels are the Chinese captions from ListHead, in the same order
            // as the data columns written below.
            IList<string> column_names = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                column_names.Add(ListHead.Split('#')[i]);
            }

            //使用GemBox.ExcelLite.dll组件导出Excel
            string filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is written to a uniquely named file in the temp directory, while the
            // name the browser sees is sign plus a timestamp.
            string file_name = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            GemBox.ExcelLite.ExcelFile excelDocument = new GemBox.ExcelLite.ExcelFile();//新建文件
            GemBox.ExcelLite.ExcelWorksheet worksheet = excelDocument.Worksheets.Add("Sheet1");//新建表
            int totalColums = column_names.Count;
            int totalRows = models.Count;
            // Row 0 holds the header, so data rows start one lower: model index 0 goes to sheet
            // row 1, and index 4 goes to row 5.
            int col_base = 1;

            //创建带名称的头部,为进行字段分析，此模块必不可省。  
            if (column_names != null && column_names.Count > 0)
            {
                for (int i = 0; i < column_names.Count; i++)
                {
                    // Every header column gets the same centering and width, and row 0 gets a
                    // fixed height and vertical centering, repeated on each pass of the loop.
                    worksheet.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;
                    worksheet.Rows[0].Height = 360;
                    worksheet.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                    worksheet.Cells[0, i].Value = column_names[i];
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }

            for (int i = 0; i < models.Count; i++)
            {

                worksheet.Rows[i + col_base].Height = 360;
                worksheet.Rows[i + col_base].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Column numbers are fixed from 0 to 10 and follow ListHead order; removing a
                    // label from ListHead leaves its column index here unchanged, so the indexes
                    // have to be updated by hand to stay under the right header.
                    worksheet.Cells[i + col_base, 0].Value = models[i].F_Id == null ? "0" : models[i].F_Id.ToString();
                }
                if (ListHead.IndexOf("客服名称") >= 0)
                {
                    worksheet.Cells[i + col_base, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                }
                if (ListHead.IndexOf("账户") >= 0)
                {
                    worksheet.Cells[i + col_base, 2].Value = models[i].F_Account == null ? "" : models[i].F_Account.ToString();
                }
                //F_Link,F_MarkStatus,F_MarkName 
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // Status is exported as its raw number, unlike the HTML table, which shows it
                    // through _MarkStatusInfo.
                    worksheet.Cells[i + col_base, 3].Value = models[i].F_MarkStatus == null ? "0" : models[i].F_MarkStatus.ToString();
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + col_base, 4].Value = models[i].F_SortOrder == null ? "0" : models[i].F_SortOrder.ToString();
                }
                if (ListHead.IndexOf("浏览次数") >= 0)
                {
                    worksheet.Cells[i + col_base, 5].Value = models[i].F_ViewNum == null ? "0" : models[i].F_ViewNum.ToString();
                }
                if (ListHead.IndexOf("留言次数") >= 0)
                {
                    worksheet.Cells[i + col_base, 6].Value = models[i].F_GuestBookNum == null ? "0" : models[i].F_GuestBookNum.ToString();
                }
                if (ListHead.IndexOf("点赞数量") >= 0)
                {
                    worksheet.Cells[i + col_base, 7].Value = models[i].F_GoodNum == null ? "0" : models[i].F_GoodNum.ToString();
                }
                if (ListHead.IndexOf("差评数量") >= 0)
                {
                    worksheet.Cells[i + col_base, 8].Value = models[i].F_BadNum == null ? "0" : models[i].F_BadNum.ToString();
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    worksheet.Cells[i + col_base, 9].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // The export writes the updater's user id, while the HTML table shows the
                    // updater's name.
                    worksheet.Cells[i + col_base, 10].Value = models[i].F_UpdateUserId == null ? "0" : models[i].F_UpdateUserId.ToString();
                }




            }
            // Save, read back and delete: the bytes are held in memory so the temp file can be
            // removed before the response is sent.
            excelDocument.SaveXls(file_name);
            //导出结束  

            byte[] fileData = System.IO.File.ReadAllBytes(file_name);
            System.IO.File.Delete(file_name);


            return File(fileData, "application/ms-excel", filename);
        }
        #endregion

        #region View 查看内容

        /// <summary>
        /// 查看内容
        /// </summary>
        /// <returns>返回视图</returns>
        [AdminAuthorize("CmsCustomerServiceItem_View")]
        public ActionResult View(int id)
        {
            // Viewing needs both the id in the route and the record's Guid in the query string; an
            // id alone is refused.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            MelteLio.Entities.T_CmsCustomerServiceItem model = new MelteLio.Entities.T_CmsCustomerServiceItem();
            model = MelteLio.Entities.T_CmsCustomerServiceItem.FindByF_Id(id);
            // Returns a JSON error instead of the view when the stored Guid differs from the one
            // in the query string.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;


            return View();
        }
        #endregion

        #region Edit 添加或编辑页面

        /// <summary>
        /// 添加或编辑页面
        /// </summary>
        /// <returns>返回视图</returns>
        public ActionResult Edit()
        {
            MelteLio.Entities.T_CmsCustomerServiceItem model = new MelteLio.Entities.T_CmsCustomerServiceItem();
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Utils.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Utils.DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            // A non-empty F_Id in the query selects edit mode, which needs Edit permission and
            // loads that record. Otherwise it is add mode, which needs Add permission and starts
            // from a blank record.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsCustomerServiceItem_Edit", "编辑"))
                {
                    return null;
                }

                model = MelteLio.Entities.T_CmsCustomerServiceItem.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("CmsCustomerServiceItem_Add", "添加"))
                {
                    return null;
                }
                //添加页时设置默认值

                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // In add mode the type and the parent service id are taken from the query; the
                    // parent id defaults to 0, and a non-numeric F_TypeId throws.
                    model.F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString().Trim());

                    model.T_Type = MelteLio.Entities.T_Type.FindByF_Id(model.F_TypeId);
                    model.F_CmsCustomerServiceId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_CmsCustomerServiceId"], 0);//父ID
                }
                // New records start with both dates set to now for display; Action_Edit_Add sets
                // the stored dates again when saving.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch (Exception)
            {
            }
            ViewData.Model = model;
            return View();
        }
        /// <summary>
        /// 添加或编辑动作处理函数
        /// </summary>
        /// <returns>返回操作信息</returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            MelteLio.Common.Model.AjaxModel resultMsg = new MelteLio.Common.Model.AjaxModel();
            // The posted Action field picks the path: "Edit" loads the existing record, "Add"
            // creates one, and any other value reaches the final return View() without saving
            // anything.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            MelteLio.Entities.T_CmsCustomerServiceItem model = new MelteLio.Entities.T_CmsCustomerServiceItem();
            // For edits the record is loaded first, so fields not assigned below, such as dates,
            // Guid and add user, keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = MelteLio.Entities.T_CmsCustomerServiceItem.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            // An empty numeric field becomes "" and makes Int32.Parse throw. The catch at the end
            // turns that, or a missing session user id, into a "format error" message, so every
            // numeric field, F_Id included, must be posted even when adding.
            try
            {
                //设置内容属性
                model.F_Id = Int32.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_CmsCustomerServiceId = Int32.Parse(Request.Form["F_CmsCustomerServiceId"].DefaultIsNullOrEmpty(""));
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_Account = Request.Form["F_Account"].DefaultIsNullOrEmpty("");
                model.F_Link = Request.Form["F_Link"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = Int32.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = Int32.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_ViewNum = Int32.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = Int32.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = Int32.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = Int32.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));

                // Permissions are checked only after the fields have been parsed; a refusal
                // returns null and nothing is saved.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsCustomerServiceItem_Add", "添加"))
                    {
                        return null;
                    }
                    //添加

                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = Int32.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                    // The Guid set here is the one that View and later edits compare against.
                    model.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsCustomerServiceItem_Edit", "编辑"))
                    {
                        return null;
                    }
                    // An edit is accepted only when the posted Guid matches the stored one for
                    // that F_Id, which ties the form to the record it was opened for.
                    string F_Guid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (model.F_Guid.ToString() != F_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }

                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Names must be unique. On edit the record's own id is also passed to ConfirmName.
            if (Request.Form["Action"].ToString() == "Add")
            {
                //检测名称是否存在
                if (MelteLio.Entities.T_CmsCustomerServiceItem.ConfirmName(model.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // On success the client is forwarded to the edit form for the saved id,
                        // with a tab key built from that id.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsCustomerServiceItem/Edit?Action=Edit&F_TypeId=CmsCustomerServiceItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));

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
                //检测名称是否存在
                if (MelteLio.Entities.T_CmsCustomerServiceItem.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {

                    // Update writes the record loaded above, now carrying the posted values and
                    // the new update stamp.
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsCustomerServiceItem/Edit?Action=Edit&F_TypeId=CmsCustomerServiceItem_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }

            }
            // Only reached when Action is neither "Add" nor "Edit".
            return View();
        }
        #endregion

        #region  默认动作 删除,批量修改记录状态等
        /// <summary>
        /// 根据ID删除表里记录
        /// </summary>
        /// <returns>返回操作信息</returns>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> returnVal = new List<string>();
            string strVal = "false";

            // The permission check with code 10001 comes first, and a refusal returns "codeError"
            // instead of "true" or "false".
            if (!ControllerHelp.checkPermission(10001))
            {
                returnVal.Add("codeError");
                return Json(returnVal, JsonRequestBehavior.AllowGet);
            }


            //输入判断
            if (ids.Length > 0)
            {
                // A single trailing comma is removed so "3,5," splits into "3" and "5"; an empty
                // string still yields one empty entry, whose int.Parse fails and produces "false".
                if (ids.EndsWith(","))
                    ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] list = ids.Split(',');

                //判断权限
                if (list.Length > 1)//多选
                {
                    if (!checkAction("CmsCustomerServiceItem_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else//单个删除权限过滤
                {
                    if (!checkActionMore("CmsCustomerServiceItem_DeleteMore,CmsCustomerServiceItem_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }


                for (int i = 0; i < list.Length; i++)
                {
                    // Deletion takes two steps: the first call only sets status -1, and a second
                    // call on a record already at -1 removes it. Ids are handled in order, so a
                    // failure partway through leaves earlier ids changed and returns "false".
                    MelteLio.Entities.T_CmsCustomerServiceItem model = MelteLio.Entities.T_CmsCustomerServiceItem.FindByF_Id(int.Parse(list[i]));
                    if (model.F_MarkStatus != -1)//软删除,防止套接
                    {
                        model.F_MarkStatus = -1;//设为删除状态
                        model.Update();
                    }
                    else
                    { model.Delete(); }

                }
                strVal = "true";
            }
            catch
            {
                strVal = "false";
            }



            returnVal.Add(strVal);


            return Json(returnVal, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 批量设置状态，推荐管理
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <param name="actionName">动作名称</param>
        /// <param name="actionArg">动作参数</param>
        /// <returns>json信息</returns>
        [AdminAuthorize("CmsCustomerServiceItem_BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> returnVal = new List<string>();
            string strVal = "false";
            ids = ids.DefaultIsNullOrEmpty("");
            // The ids are passed through StringHelper.ReFormatIds, and if nothing is left the call
            // reports "true" without changing any record.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                strVal = "true";

                returnVal.Add(strVal);
                return Json(returnVal, JsonRequestBehavior.AllowGet);
            }
            // actionArg is read as a number defaulting to 0, used by the status and type actions.
            int value = actionArg.DefaultIsNullOrEmpty(0); ;
            switch (actionName)
            {
                case "markstatus":
                    MelteLio.Entities.T_CmsCustomerServiceItem.Change_MarkStatus(ids, value);
                    break;
                case "type":
                    // A type id of 0, or a non-numeric argument, leaves types unchanged.
                    if (value != 0)
                    {
                        MelteLio.Entities.T_CmsCustomerServiceItem.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    }
                    break;
                case "types":
                    MelteLio.Entities.T_CmsCustomerServiceItem.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;

                case "recommend":
                    // For recommend, actionArg is a comma-separated list of recommendation ids,
                    // each applied to all the selected records, and empty entries are skipped:
                    // "2,,5" calls Recommend for 2 and for 5.
                    string[] arrArg = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < arrArg.Length; i++)
                    {
                        string recommendId = arrArg[i];
                        if (!string.IsNullOrEmpty(recommendId))
                        {
                            MelteLio.Entities.T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.CmsCustomerServiceItem.ToString(), recommendId.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
                default:
                    break;
            }

            // "true" is returned for every actionName, unknown ones included, so the client cannot
            // tell whether anything changed.
            strVal = "true";

            returnVal.Add(strVal);


            return Json(returnVal, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
