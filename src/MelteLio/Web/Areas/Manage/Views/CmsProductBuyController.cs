/*
 * Serves the admin screens for product inquiry records: a list page, an AJAX endpoint that returns
 * either an HTML table or an Excel file, an edit form with its save handler, a two-step delete and
 * a Guid-checked detail view. List_Data turns request values and the user's permission codes into
 * a T_CmsProductBuyParams filter and fetches one page through T_CmsProductBuy.GetPager. For an
 * export request it hands the page's rows to List_Excel; otherwise it builds the table markup
 * itself. ListHead drives the table header, the per-row column checks and the Excel header row, so
 * it must stay aligned with ListHeadEn and with the fixed Excel column indexes. Saving an edit and
 * opening a view both require the caller to present the record's stored F_Guid.
 */
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using GemBox.ExcelLite;
using System.Drawing;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views
{
    public class CmsProductBuyController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix joined with "ExportAll" or "ExportPage" to build the export permission codes that
        /// List_Data checks, for example "CmsProductBuy_ExportAll".
        /// </summary>
        public const string sign = "CmsProductBuy_";

        #region 字段头部

        /// <summary>
        /// 字段头部信息样式
        /// </summary>
        public string ListHead = "序号#产品#是否联系#留言标题#留言企业#留言联系人#联系电话#联系QQ#ip地址名称#状态#更新日期#更新人";

        /// <summary>
        /// Both header strings are split on '#' and paired by position in PageUtils.TableHeader.
        /// Each holds 12 entries, and both the count and the order must match, or labels end up
        /// over the wrong field names.
        /// </summary>
        public string ListHeadEn = "F_Id#F_CmsProductId#F_IsContact#F_Name#F_CompanyName#F_UserName#F_Phone#F_QQ#F_IpName#F_MarkStatus#F_UpdateDate#F_UpdateUserId";

        #endregion

        #region 控制器首页

        /// <summary>
        /// 默认首页
        /// </summary>
        [AdminAuthorize("CmsProductBuy_List")]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("CmsProductBuy", "[Cms购买意向]");
            // Comma-separated action codes of the current user, passed to the view as "permit".
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            return View();
        }

        #endregion

        #region 内容列表

        [AdminAuthorize("CmsProductBuy_List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll, string strCmsProductId)
        {
            // With no flags sent, both default to "true", so a plain request renders the HTML list
            // rather than an export.
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_CmsProductBuyParams PM = new T_CmsProductBuyParams();
            // Action codes granted to this user for function 429, as one comma-separated string.
            // The codes recognised below decide how much data the query may return.
            string PFN = (T_User.GetFunctionViewActionStringByUserId(GetUserId(), 429));
            #region 权限加入

            // An empty permission string means no data scope at all, so F_NoneData is set.
            if (PFN.ToLower().Trim() != "")
            {
                var checkTempInt = 0;
                var existAllOrPersonal = false;
                string[] PFA_Array = PFN.Split(',');
                // AllData wins whatever the order. If it comes first, existAllOrPersonal blocks
                // Personal. If Personal comes first, AllData later resets F_PersonalData to false.
                // For example, "CmsProductBuy_Personal,CmsProductBuy_AllData" ends with F_AllData
                // true and F_PersonalData false, although F_PersonalUserId stays set.
                foreach (string action in PFA_Array)
                {
                    switch (action)
                    {
                        case "CmsProductBuy_AllData":
                            checkTempInt++;
                            PM.F_AllData = true;
                            PM.F_PersonalData = false;
                            existAllOrPersonal = true;
                            break;
                        case "CmsProductBuy_Personal":
                            if (!existAllOrPersonal)
                            {
                                checkTempInt++;
                                PM.F_PersonalData = true;
                                PM.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // The string held codes, but none of the two recognised here, so the query is
                // limited to no data.
                if (checkTempInt == 0)
                {
                    PM.F_NoneData = true;
                }
            }
            else
            {
                PM.F_NoneData = true;
            }

            #endregion
            // TypeId must be an integer string, since int.Parse throws on null or other text.
            PM.F_TypeId = int.Parse(TypeId);
            //判断加入查询信息
            PM.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            PM.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");

            // A missing product id falls back to 0.
            PM.F_CmsProductId = StringExpand.DefaultIsNullOrEmpty(strCmsProductId, 0);

            // The search type decides which single filter field receives strName. An unrecognised
            // or empty type leaves strName unused.
            switch (PM.F_SearchType.Trim().ToLower())
            {
                case "name":
                    PM.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    PM.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    PM.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    PM.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;

            }
            // Both date types fill the same F_DateBegin and F_DateEnd. GetPager can tell which
            // column to filter only through F_SearchDateType, which was already stored.
            // DateTime.Parse throws on text it cannot read.
            switch (PM.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        PM.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        PM.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        PM.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        PM.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;

            }
            if (PM.F_DateBegin != null)
            {
                if (PM.F_DateEnd != null)
                {
                    // TimeSpan.Days truncates, so an end that is less than 24 hours after the
                    // begin gives 0 and is rejected. An end 23 hours later also gives Days = 0, so
                    // a range of one calendar day never passes.
                    if ((Convert.ToDateTime(PM.F_DateEnd) - Convert.ToDateTime(PM.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }

            try
            {
                // A status that is missing or not numeric becomes -100 instead of throwing.
                PM.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                PM.F_MarkStatus = -100;
            }

            // A full export needs every row on one page, so the page size is raised to
            // int.MaxValue.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            // Any where clause sent by the client is discarded, so filtering happens only through
            // the PM fields.
            strWhere = "";
            // The client's sort text goes through SafeOrder before it reaches the query.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            //获取获取数据
            T_CmsProductBuyPager pager = T_CmsProductBuy.GetPager(PM, strWhere, strOrder, currentPage, pageSize);

            //数据集
            var models = pager.Data;

            //数据导出
            if (isData == "false")
            {
                // Exporting all rows and exporting the current page need separate permission
                // codes. A missing code returns null after checkAction runs.
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部")) { return null; }
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页")) { return null; }
                }
                // The rows from this page go into the spreadsheet. With isAll "true" that is every
                // matching row, because of the page size set above.
                return List_Excel(models);
            }

            //数据列表
            string strDataList = "";

            //永久性操作权限检测
            bool power_editdelete = false;
            // The codes are lowercased and wrapped in commas so that only a whole entry matches,
            // not a prefix of a longer code.
            string PUser_List_Del = (T_User.GetFunctionActionStringByUserId(GetUserId())).ToLower();
            // power_editdelete becomes true only when neither code is present. It is passed to the
            // header builder, and while it is false each row gets a leading checkbox column.
            if (PUser_List_Del.IndexOf(",CmsProductBuy_List,".ToLower()) < 0 && PUser_List_Del.IndexOf(",CmsProductBuy_DeleteMore,".ToLower()) < 0)
            {
                power_editdelete = true;
            }


            var table_head = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), power_editdelete);
            strDataList += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + table_head + "<tbody>";

            // Every cell is guarded by ListHead.IndexOf, so removing a label from ListHead also
            // drops that column from each row.
            for (int i = 0; i < models.Count; i++)
            {
                strDataList += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                //循环数据长度
                /*序号#产品#是否联系#留言标题#留言企业#留言联系人#联系电话#联系QQ#ip地址名称#状态#更新日期#更新人*/
                if (!power_editdelete)
                {
                    // The checkbox value is the record id. Checked boxes supply the
                    // comma-separated ids that Delete receives.
                    strDataList += @"<td><input name=""Item_ids"" value=""$F_Id"" type=""checkbox""></td>".Replace("$F_Id", (models[i].F_Id.ToString()));
                }
                if (ListHead.IndexOf("序号") >= 0)
                {
                    strDataList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""));
                }
                if (ListHead.IndexOf("产品") >= 0)
                {
                    // A record with no linked product still gets an empty cell, which keeps the
                    // columns aligned.
                    if (models[i].T_CmsProduct != null)
                    {
                        strDataList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].T_CmsProduct.F_Name, ""), "left");
                    }
                    else
                    {
                        strDataList += WebAction.GetTableTdInfo("");
                    }
                }
                if (ListHead.IndexOf("是否联系") >= 0)
                {
                    // The text form of F_IsContact is compared with "true" to choose the tick icon
                    // or the cross icon.
                    strDataList += @"<td>$F_Item</td>".Replace("$F_Item", ((models[i].F_IsContact.ToString().ToLower() == "true") ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />"));
                }
                if (ListHead.IndexOf("留言标题") >= 0)
                {
                    // The title is HTML-encoded and shown left-aligned in bold.
                    strDataList += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold");
                }
                if (ListHead.IndexOf("留言企业") >= 0)
                {
                    strDataList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_CompanyName, ""));
                }
                if (ListHead.IndexOf("留言联系人") >= 0)
                {
                    strDataList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_UserName, ""));
                }
                if (ListHead.IndexOf("联系电话") >= 0)
                {
                    strDataList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Phone, ""));
                }
                if (ListHead.IndexOf("联系QQ") >= 0)
                {
                    strDataList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_QQ, ""));
                }
                if (ListHead.IndexOf("ip地址名称") >= 0)
                {
                    strDataList += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_IpName, ""));
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The numeric status is turned into display text by
                    // DataDroupInfo._MarkStatusInfo.
                    strDataList += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus));
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    var guaAddTime = models[i].F_UpdateDate;
                    strDataList += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // A record without an update user gets an empty cell, which avoids
                    // dereferencing null.
                    strDataList += WebAction.GetTableTdInfo((models[i].T_UpdateUser == null) ? "" : System.Web.HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")));
                }

                //生成表格权限操作按钮------------- start --------------
                string strDataList_Item_Del = "";
                string strDataList_Item_Edit = "";
                string strDataList_Item_View = "";

                //用户权限
                string s_user_powers = GetUserAcitonString().ToLower();

                //编辑
                if (s_user_powers.IndexOf(",CmsProductBuy_Edit,".ToLower()) >= 0)
                {
                    // The button templates are composite format strings that get filled per row:
                    // {0} is F_Id, {1} F_TypeId, {2} a double quote, {3} "{", {4} "}", {5} the
                    // encoded title and {6} F_Guid. Here the param attribute comes out as
                    // "{msg:'gogo'}".
                    strDataList_Item_Edit = @"
<a class='btnEdit' href='/Manage/CmsProductBuy/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='CmsProductBuy_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }

                //查看
                if (s_user_powers.IndexOf(",CmsProductBuy_View,".ToLower()) >= 0)
                {
                    // The view link carries the record's Guid, which View compares with the stored
                    // value before it shows anything.
                    strDataList_Item_View = @"
<a class='btnView' href='/Manage/CmsProductBuy/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsProductBuy_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>查看</span>
</a>";
                }


                //删除
                if (s_user_powers.IndexOf(",CmsProductBuy_Delete,".ToLower()) >= 0)
                {
                    // The delete link calls Item_DelItem with the record id, and that id reaches
                    // Delete.
                    strDataList_Item_Del = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }

                // {0} to {2} take the delete, edit and view snippets. A snippet left empty for
                // lack of permission simply disappears.
                var SortTdInfo = @"
<td>
{0}
{1}
{2}
</td>";

                //删除.编辑.查看
                var SortTdInfo_Item = string.Format(SortTdInfo, strDataList_Item_Del, strDataList_Item_Edit, strDataList_Item_View);

                strDataList += string.Format(SortTdInfo_Item, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());

                //生成表格权限操作按钮------------- end --------------

                strDataList += "</tr>";

            }

            strDataList += "</tbody></table>";
            // Pager markup is appended after the table, built from the page size, the total row
            // count, the current page and the elapsed time.
            strDataList += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
            var add_list = new List<string>();
            add_list.Add(strDataList);
            // The whole table is returned as the only element of a JSON string array.
            return Json(add_list, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region  导出到excel表格

        /// <summary>
        /// 返回文件
        /// </summary>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CmsProductBuy> models)
        {
            //表头内容
            IList<string> f_li = new List<string>();
            // The header row reuses the ListHead labels in the same order, so the first row lines
            // up with the fixed column indexes below.
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                f_li.Add(ListHead.Split('#')[i]);
            }

            // The download name carries a timestamp. The file written on the server gets a new
            // Guid instead, so exports running at the same time never share a temporary path.
            string filename = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string filepath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            var ef = new ExcelFile();
            var worksheet = ef.Worksheets.Add("Sheet1");
            var columns_Count = f_li.Count;
            var list_Count = models.Count;
            // Row 0 holds the header, so data row i is written to row i + 1.
            var rows_start = 1;
            //表头赋值
            if (f_li != null && f_li.Count > 0)
            {
                // Each column is centred horizontally and widened, and each header cell gets white
                // text on a grey fill.
                for (int i = 0; i < f_li.Count; i++)
                {
                    //设置列宽
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    worksheet.Columns[i].Width = 6000;
                    //设置行高
                    worksheet.Rows[0].Height = 360;

                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    worksheet.Cells[0, i].Value = f_li[i];

                    //字体相关的设置 
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;

                    //单元格的背景
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }


            //数据赋值
            for (int i = 0; i < models.Count; i++)
            {
                //设置行高
                worksheet.Rows[i + rows_start].Height = 360;
                //内容上下居中
                worksheet.Rows[i + rows_start].Style.VerticalAlignment = VerticalAlignmentStyle.Center;


                //序号#产品#是否联系#留言标题#留言企业#留言联系人#联系电话#联系QQ#ip地址名称#状态#更新日期#更新人
                if (ListHead.IndexOf("序号") >= 0)
                { worksheet.Cells[i + rows_start, 0].Value = models[i].F_Id.ToString(); }
                // The columns use fixed indexes 0 to 11. Reordering ListHead without changing
                // these indexes would put values under the wrong headers. This column holds the
                // product id, while the HTML table shows the product name.
                if (ListHead.IndexOf("产品") >= 0)
                { worksheet.Cells[i + rows_start, 1].Value = models[i].F_CmsProductId.ToString(); }
                if (ListHead.IndexOf("是否联系") >= 0)
                { worksheet.Cells[i + rows_start, 2].Value = ((models[i].F_IsContact.ToString().ToLower() == "true") ? "是" : "否"); }
                if (ListHead.IndexOf("留言标题") >= 0)
                { worksheet.Cells[i + rows_start, 3].Value = (models[i].F_Name == null) ? "" : models[i].F_Name.ToString(); }
                if (ListHead.IndexOf("留言企业") >= 0)
                { worksheet.Cells[i + rows_start, 4].Value = (models[i].F_CompanyName == null) ? "" : models[i].F_CompanyName.ToString(); }
                if (ListHead.IndexOf("留言联系人") >= 0)
                { worksheet.Cells[i + rows_start, 5].Value = (models[i].F_UserName == null) ? "" : models[i].F_UserName.ToString(); }
                if (ListHead.IndexOf("联系电话") >= 0)
                { worksheet.Cells[i + rows_start, 6].Value = (models[i].F_Phone == null) ? "" : models[i].F_Phone.ToString(); }
                if (ListHead.IndexOf("联系QQ") >= 0)
                { worksheet.Cells[i + rows_start, 7].Value = (models[i].F_QQ == null) ? "" : models[i].F_QQ.ToString(); }

                if (ListHead.IndexOf("ip地址名称") >= 0)
                { worksheet.Cells[i + rows_start, 8].Value = (models[i].F_IpName == null) ? "" : models[i].F_IpName.ToString(); }
                if (ListHead.IndexOf("状态") >= 0)
                { worksheet.Cells[i + rows_start, 9].Value = models[i].F_MarkStatus.ToString(); }
                // The update date uses DateTime.ToString() with no format, so its text follows the
                // server culture, unlike the fixed format in the HTML list.
                if (ListHead.IndexOf("更新日期") >= 0)
                { worksheet.Cells[i + rows_start, 10].Value = models[i].F_UpdateDate.ToString(); }
                // The update user is exported as the numeric id, not the name shown in the list.
                if (ListHead.IndexOf("更新人") >= 0)
                { worksheet.Cells[i + rows_start, 11].Value = models[i].F_UpdateUserId.ToString(); }
            }

            byte[] fileBytes;
            // The workbook is saved to the temporary path and read back into memory. The finally
            // block deletes the file even when saving or reading throws.
            try
            {
                ef.SaveXls(filepath);
                fileBytes = System.IO.File.ReadAllBytes(filepath);
            }
            finally
            {
                if (System.IO.File.Exists(filepath))
                {
                    System.IO.File.Delete(filepath);
                }
            }
            // The bytes are returned as an application/ms-excel download under the timestamped
            // name.
            return File(fileBytes, "application/ms-excel", filename);
        }

        #endregion

        #region 编辑内容

        public ActionResult Edit()
        {
            // This fresh entity stays the model when no F_Id is given, that is, for the add form.
            var m = new T_CmsProductBuy();


            //state//
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["DroupInfo_CmsProduct"] = T_CmsProduct.GetItemList(true);


            // The presence of a non-blank F_Id chooses edit over add, and each path checks its own
            // permission code.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("CmsProductBuy_Edit", "编辑")) { return null; }
                int keyid = int.Parse(Request.QueryString["F_Id"].ToString());
                m = T_CmsProductBuy.FindByF_Id(keyid);
            }
            else
            {
                if (!checkAction("CmsProductBuy_Add", "添加")) { return null; }
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // On add, an optional F_TypeId from the query string is copied into the new
                    // record, which must parse as an integer.
                    m.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                // Both dates are pre-set to now so the add form shows them filled.
                m.F_AddDate = DateTime.Now;
                m.F_UpdateDate = DateTime.Now;
            }

            //栏目信息
            var typeid = 10193;
            // The query key here is "TypeId", not "F_TypeId". When it is missing or not an
            // integer, int.Parse or ToString throws and the default 10193 is kept.
            try
            {
                typeid = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeid = 10193;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeid);


            ViewData.Model = m;
            return View();
        }

        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel am = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            var m = new T_CmsProductBuy();
            // Edit loads the stored record so the fields below overwrite it. Any other Action
            // value starts from a new entity.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                m = T_CmsProductBuy.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // int.Parse("") throws, so F_Id, F_TypeId, F_CmsProductId, F_IsContact and
                // F_MarkStatus must all be posted and parseable. Otherwise the catch below returns
                // a format error before anything is saved. bool.Parse accepts only "true" or
                // "false", in any letter case.
                m.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                m.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                m.F_CmsProductId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsProductId"], ""));
                m.F_IsContact = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsContact"], ""));
                m.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                m.F_CompanyName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CompanyName"], "");
                m.F_UserName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_UserName"], "");
                m.F_Phone = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Phone"], "");
                m.F_QQ = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_QQ"], "");
                m.F_Email = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Email"], "");
                m.F_Ip = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Ip"], "");
                m.F_IpName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IpName"], "");
                m.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                m.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                m.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                //添加签名及验证信息

                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("CmsProductBuy_Add", "添加")) { return null; }
                    m.F_AddDate = DateTime.Now;
                    m.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    m.F_UpdateDate = DateTime.Now;
                    m.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    m.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction("CmsProductBuy_Edit", "编辑")) { return null; }
                    var form_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    // The posted F_Guid must equal the stored Guid's default text form, which
                    // keeps an edit tied to the record that was loaded.
                    if (m.F_Guid.ToString() != form_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    m.F_UpdateDate = DateTime.Now;
                    m.F_UpdateUserId = int.Parse(Session["UserId"].ToString());

                }
            }
            catch (Exception e)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + e.Message.ToString()));
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                // Names must be unique. Single quotes are doubled before the name is placed in the
                // filter text, and any existing match stops the add.
                if (T_CmsProductBuy.FindAll(" F_Name = '" + m.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    m.Save();
                    if (m != null)
                    {
                        // The forward URL carries the literal text "CmsProductBuy_TypeId" as
                        // F_TypeId, not a number.
                        return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsProductBuy/Edit?Action=Edit&F_TypeId=CmsProductBuy_TypeId&F_Id=" + m.F_Id.ToString(), "Tag_List_Info_" + m.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("添加失败" + e.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // The uniqueness check for an edit excludes the record itself through F_Id<>, so
                // keeping the same name is allowed.
                if (T_CmsProductBuy.FindAll(" F_Name = '" + m.F_Name.Replace("'", "''") + @"' and F_Id<>" + m.F_Id, "", "*", 0, 0).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    m.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsProductBuy/Edit?Action=Edit&F_TypeId=CmsProductBuy_TypeId&F_Id=" + m.F_Id.ToString(), "Tag_List_Info_" + m.F_Id.ToString()));
                }
                catch (Exception e)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + e.Message.ToString()));
                }
            }
            // Reached only when Action is neither "Add" nor "Edit", after the add-branch field
            // setup has already run.
            return View();
        }

        #endregion

        #region 删除内容

        [HttpPost]
        public ActionResult Delete(string ids)
        {
            var alist = new List<string>();
            string success = "false";
            // When the permission check for 10001 fails, the response is ["codeError"] and no
            // record is touched.
            if (!ControllerHelp.checkPermission(10001))
            {
                alist.Add("codeError");
                return Json(alist, JsonRequestBehavior.AllowGet);
            }

            // A trailing comma is trimmed, so "3,5," becomes "3,5" and Split returns no empty last
            // entry.
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idArray = ids.Split(',');
                // Deleting several ids requires the DeleteMore code. A single id passes with
                // either DeleteMore or Delete.
                if (idArray.Length > 1)
                {
                    if (!checkAction("CmsProductBuy_DeleteMore", "多选删除")) { return null; }
                }
                else
                {
                    if (!checkActionMore("CmsProductBuy_DeleteMore,CmsProductBuy_Delete," , "多选删除")) { return null; }
                }
                for (int i = 0; i < idArray.Length; i++)
                {
                    var delid = T_CmsProductBuy.FindByF_Id(int.Parse(idArray[i]));
                    // Deletion takes two steps. The first request only sets F_MarkStatus to -1,
                    // and a later request on a record already at -1 removes the row.
                    if (delid.F_MarkStatus != -1)
                    {
                        delid.F_MarkStatus = -1;
                        delid.Update();
                    }
                    else
                    {
                        delid.Delete();
                    }
                    
                }
                // Any exception, such as a non-numeric id, makes the response ["false"]. Ids
                // earlier in the list that were already processed stay changed.
                success = "true";
            }
            catch
            {
                success = "false";
            }
            alist.Add(success);
            return Json(alist, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region 查看代码

        [AdminAuthorize("CmsProductBuy_View")]
        public ActionResult View(int id)
        {
            // Without a Guid in the query string nothing is loaded, and a JSON error is returned
            // instead.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            var m = new T_CmsProductBuy();
            m = T_CmsProductBuy.FindByF_Id(id);
            // The Guid is compared as text, so the query value must match Guid.ToString()'s
            // default lowercase, hyphenated form exactly.
            if (m.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = m;
            return View();
        }

        #endregion
    }
}
