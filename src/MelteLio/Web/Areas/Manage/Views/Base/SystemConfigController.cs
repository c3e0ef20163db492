/*
 * Serves the admin pages for system-configuration records: a paged list returned as one HTML
 * string inside a JSON array, an Excel export of the same query, an add/edit dialog and its post
 * handler, an endpoint that changes only the map coordinates, a permission-checked bulk delete,
 * and a detail view. List_Data and List_Excel take the same data path: the where clause is
 * emptied, the sort text goes through StringExpand.SafeOrder, and T_SystemConfig.GetPager filters
 * by type id and name. The columns come from the paired ListHead/ListHeadEn strings, which must
 * stay in step with the per-row cell checks in the list and the fixed column indexes in the
 * export. The post handlers answer with ReturnInfo objects serialised as JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.Security.AntiXss;
using XCode;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    [AdminAuthorize("", "", false)]
    public class SystemConfigController : BaseSystemAdmin
    {
        #region 列表
        [HttpGet()]
        public ActionResult List()
        {
            return View();
        }
        /// <summary>
        /// Display labels in column order. Each list cell is emitted only if its label occurs in
        /// this string (a substring test with IndexOf), and the export takes its header row from
        /// here.
        /// </summary>
        public string ListHead = "序号#分类#网站名称#Seo标题#Seo关键字#Seo描述#网站链接#网站LOGO#联系人#联系邮箱#联系电话#联系移动电话#联系地址#百度经度#百度纬度#站点统计代码#站点分享代码#是否开启站点#是否记录系统日志#更新日期#更新时间";
        /// <summary>
        /// Column names matched by position to ListHead. The label at index i pairs with the name
        /// at index i when PageUtils.TableHeader builds the header, so both strings need the same
        /// number of parts.
        /// </summary>
        public string ListHeadEn = "F_Id#F_TypeId#F_Name#F_Title#F_KeyWord#F_Description#F_SiteUrl#F_Logo#F_AdminName#F_AdminEmail#F_AdminPhone#F_ContactMobilePhone#F_Address#F_BaiduJingDu#F_BaiduWeiDu#F_SiteCountCode#F_SiteShareCode#F_IsOpenSite#F_IsRecordSystemLog#F_UpdateDate#F_UpdateUserId";
        [HttpGet()]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName,string strCommonId)
        {
            // The page size passes through PageUtils.PageSizeCookie, and its result is used for
            // both the query and the pager.
            pageSize = PageUtils.PageSizeCookie(pageSize);
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            // Int32.Parse requires TypeId. A missing or non-numeric value throws before any markup
            // is built. The name is passed as a filter parameter rather than as where text.
            var dataCont = T_SystemConfig.GetPager(new T_SystemConfigParams() { F_TypeId = Int32.Parse(TypeId), F_Name = strName }, strWhere, strOrder, currentPage, pageSize);
            var rows = dataCont.Data;
            string pagestr = "";
            // The header is built from the two column lists, split on '#' at each call.
            string tblstr = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), false);
            pagestr += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tblstr;
            pagestr += "<tbody>";
            for (int i = 0; i < rows.Count; i++)
            {
                pagestr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                pagestr += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", rows[i].F_Id.ToString());
                if (ListHead.IndexOf("序号") >= 0)
                {
                    // Text columns render as an empty cell when null and are otherwise
                    // HTML-encoded. Id, date and user id are written without encoding.
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_Id == null ? "" : rows[i].F_Id.ToString());
                }
                if (ListHead.IndexOf("分类") >= 0)
                {
                    // Reads the type name through the row's related T_Type object.
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].T_Type.F_Name == null ? "" : HttpUtility.HtmlEncode(rows[i].T_Type.F_Name.ToString()));
                }
                if (ListHead.IndexOf("网站名称") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_Name == null ? "" : HttpUtility.HtmlEncode(rows[i].F_Name.ToString()));
                }
                if (ListHead.IndexOf("Seo标题") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_Title == null ? "" : HttpUtility.HtmlEncode(rows[i].F_Title.ToString()));
                }
                if (ListHead.IndexOf("Seo关键字") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_KeyWord == null ? "" : HttpUtility.HtmlEncode(rows[i].F_KeyWord.ToString()));
                }
                if (ListHead.IndexOf("Seo描述") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_Description == null ? "" : HttpUtility.HtmlEncode(rows[i].F_Description.ToString()));
                }
                if (ListHead.IndexOf("网站链接") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_SiteUrl == null ? "" : HttpUtility.HtmlEncode(rows[i].F_SiteUrl.ToString()));
                }
                if (ListHead.IndexOf("网站LOGO") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_Logo == null ? "" : HttpUtility.HtmlEncode(rows[i].F_Logo.ToString()));
                }
                if (ListHead.IndexOf("联系人") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_AdminName == null ? "" : HttpUtility.HtmlEncode(rows[i].F_AdminName.ToString()));
                }
                if (ListHead.IndexOf("联系邮箱") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_AdminEmail == null ? "" : HttpUtility.HtmlEncode(rows[i].F_AdminEmail.ToString()));
                }
                if (ListHead.IndexOf("联系电话") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_AdminPhone == null ? "" : HttpUtility.HtmlEncode(rows[i].F_AdminPhone.ToString()));
                }
                if (ListHead.IndexOf("联系移动电话") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_ContactMobilePhone == null ? "" : HttpUtility.HtmlEncode(rows[i].F_ContactMobilePhone.ToString()));
                }
                if (ListHead.IndexOf("联系地址") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_Address == null ? "" : HttpUtility.HtmlEncode(rows[i].F_Address.ToString()));
                }
                if (ListHead.IndexOf("百度经度") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_BaiduJingDu == null ? "" : HttpUtility.HtmlEncode(rows[i].F_BaiduJingDu.ToString()));
                }
                if (ListHead.IndexOf("百度纬度") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_BaiduWeiDu == null ? "" : HttpUtility.HtmlEncode(rows[i].F_BaiduWeiDu.ToString()));
                }
                if (ListHead.IndexOf("站点统计代码") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_SiteCountCode == null ? "" : HttpUtility.HtmlEncode(rows[i].F_SiteCountCode.ToString()));
                }
                if (ListHead.IndexOf("站点分享代码") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_SiteShareCode == null ? "" : HttpUtility.HtmlEncode(rows[i].F_SiteShareCode.ToString()));
                }
                if (ListHead.IndexOf("是否开启站点") >= 0)
                {
                    // Boolean columns are compared by their lowercase string form. "true" shows
                    // the tick icon, and any other value shows the cross.
                    pagestr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", rows[i].F_IsOpenSite.ToString().ToLower()=="true"?"<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />":"<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                }
                if (ListHead.IndexOf("是否记录系统日志") >= 0)
                {
                    pagestr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", rows[i].F_IsRecordSystemLog.ToString().ToLower()=="true"?"<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />":"<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_UpdateDate == null ? "" : rows[i].F_UpdateDate.ToString());
                }
                if (ListHead.IndexOf("更新时间") >= 0)
                {
                    pagestr += "<td style='text-align:left;' class='Item_Td'>$F_Item</td>".Replace("$F_Item", rows[i].F_UpdateUserId == null ? "" : rows[i].F_UpdateUserId.ToString());
                }
                // In this format string, {2} supplies a double quote, and {3}/{4} supply the
                // braces, because literal braces in string.Format text would be read as
                // placeholders. For example, id 5 with type 3 yields onclick="Item_DelItem('5');",
                // an edit link ending F_TypeId=3&F_Id=5, and param="{msg:'gogo'}". {5} puts the
                // encoded name into the dialog title.
                pagestr += string.Format(@"<td>
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>
<a class='btnEdit' href='/Manage/SystemConfig/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='SystemConfig_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>
</td>", rows[i].F_Id.ToString(),rows[i].F_TypeId.ToString(),"\"","{","}",HttpUtility.HtmlEncode(rows[i].F_Name));
                pagestr += "</tr>";
            }
            pagestr += "</tbody></table>";
            pagestr += PageUtils.TablePager(pageSize, dataCont.rowCount, dataCont.currentPage, -1);
            List<string> arr = new List<string>();
            arr.Add(pagestr);
            // The single markup string goes in a one-element list, so the response is a JSON
            // array.
            return Json(arr, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 导出
        /// <summary>
        /// When isAll is "true", page 1 is requested with Int32.MaxValue as the page size, so every
        /// matching row is exported. Otherwise the current page is exported. A null isAll throws at
        /// ToLower.
        /// </summary>
        public FileResult List_Excel(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string isAll)
        {
            if (isAll.ToLower() == "true")
            {
                currentPage = 1;
                pageSize = Int32.MaxValue;
            }
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            var dataCont = T_SystemConfig.GetPager(new T_SystemConfigParams() { F_TypeId = Int32.Parse(TypeId), F_Name = strName }, strWhere, strOrder, currentPage, pageSize);
            var rows = dataCont.Data;
            IList<string> headList = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                headList.Add(ListHead.Split('#')[i]);
            }
            // The download name carries a timestamp. The temporary file uses a fresh GUID, so
            // concurrent exports write to separate paths.
            string fileName = "SystemConfig_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string outputFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var excelFile = new GemBox.ExcelLite.ExcelFile();
            var sheet1 = excelFile.Worksheets.Add("Sheet1");
            int columnCount = headList.Count;//计算Excel表格的列数
            int rowCount = rows.Count;//计算Excel表格的行数
            // Data rows start at index 1, because row 0 holds the header.
            int fristRows = 1;
            //添加表头。注意sheet中行的索引是从0开始的
            if (headList != null && headList.Count > 0)
            {
                for (int i = 0; i < headList.Count; i++)
                {
                    // Column alignment, width and header row height are set for each header
                    // column, and every header cell gets white text on a solid gray fill.
                    sheet1.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    sheet1.Columns[i].Width = 6000;
                    sheet1.Rows[0].Height = 360;
                    sheet1.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;//纵向居中
                    sheet1.Cells[0, i].Value = headList[i];//填充列头数据
                    sheet1.Cells[0, i].Style.Font.Size = 210;
                    sheet1.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    sheet1.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            for (int i = 0; i < rows.Count;i++)
            {
                sheet1.Rows[i + fristRows].Height = 360;
                sheet1.Rows[i + fristRows].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;//纵向居中

                // Cell indexes 0 to 20 are hard-coded to follow ListHead's order. Adding, removing
                // or reordering a label there requires the same change in these indexes.
                sheet1.Cells[i + fristRows, 0].Value = rows[i].F_Id == null ? "" : rows[i].F_Id.ToString();
                sheet1.Cells[i + fristRows, 1].Value = rows[i].T_Type.F_Name == null ? "" : rows[i].T_Type.F_Name.ToString();
                sheet1.Cells[i + fristRows, 2].Value = rows[i].F_Name == null ? "" : rows[i].F_Name.ToString();
                sheet1.Cells[i + fristRows, 3].Value = rows[i].F_Title == null ? "" : rows[i].F_Title.ToString();
                sheet1.Cells[i + fristRows, 4].Value = rows[i].F_KeyWord == null ? "" : rows[i].F_KeyWord.ToString();
                sheet1.Cells[i + fristRows, 5].Value = rows[i].F_Description == null ? "" : rows[i].F_Description.ToString();
                sheet1.Cells[i + fristRows, 6].Value = rows[i].F_SiteUrl == null ? "" : rows[i].F_SiteUrl.ToString();
                sheet1.Cells[i + fristRows, 7].Value = rows[i].F_Logo == null ? "" : rows[i].F_Logo.ToString();
                sheet1.Cells[i + fristRows, 8].Value = rows[i].F_AdminName == null ? "" : rows[i].F_AdminName.ToString();
                sheet1.Cells[i + fristRows, 9].Value = rows[i].F_AdminEmail == null ? "" : rows[i].F_AdminEmail.ToString();
                sheet1.Cells[i + fristRows, 10].Value = rows[i].F_AdminPhone == null ? "" : rows[i].F_AdminPhone.ToString();
                sheet1.Cells[i + fristRows, 11].Value = rows[i].F_ContactMobilePhone == null ? "" : rows[i].F_ContactMobilePhone.ToString();
                sheet1.Cells[i + fristRows, 12].Value = rows[i].F_Address == null ? "" : rows[i].F_Address.ToString();
                sheet1.Cells[i + fristRows, 13].Value = rows[i].F_BaiduJingDu == null ? "" : rows[i].F_BaiduJingDu.ToString();
                sheet1.Cells[i + fristRows, 14].Value = rows[i].F_BaiduWeiDu == null ? "" : rows[i].F_BaiduWeiDu.ToString();
                sheet1.Cells[i + fristRows, 15].Value = rows[i].F_SiteCountCode == null ? "" : rows[i].F_SiteCountCode.ToString();
                sheet1.Cells[i + fristRows, 16].Value = rows[i].F_SiteShareCode == null ? "" : rows[i].F_SiteShareCode.ToString();
                // Boolean values are written as 是 or 否, using the same lowercase "true" test as
                // the list.
                sheet1.Cells[i + fristRows, 17].Value = rows[i].F_IsOpenSite.ToString().ToLower() == "true" ? "是" : "否";
                sheet1.Cells[i + fristRows, 18].Value = rows[i].F_IsRecordSystemLog.ToString().ToLower() == "true" ? "是" : "否";
                sheet1.Cells[i + fristRows, 19].Value = rows[i].F_UpdateDate == null ? "" : rows[i].F_UpdateDate.ToString();
                sheet1.Cells[i + fristRows, 20].Value = rows[i].F_UpdateUserId == null ? "" : rows[i].F_UpdateUserId.ToString();

            }
            // The workbook is saved to the temporary file, read back into memory, and deleted
            // before the bytes are returned as an attachment with the timestamped name.
            excelFile.SaveXls(outputFile);
            byte[] fileData = System.IO.File.ReadAllBytes(outputFile);
            System.IO.File.Delete(outputFile);
            return File(fileData, "application/ms-excel", fileName);
        }
        #endregion

        #region 编辑 添加
        // 通用编辑添加视图
        public ActionResult Edit()
        {
            // With an F_Id in the query string, the stored record is loaded. Otherwise a new
            // record gets the queried type and the current time.
            T_SystemConfig model = new T_SystemConfig();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            if (Request.QueryString["F_Id"] != null && (Request.QueryString["F_Id"].ToString().Trim()) != "")
            {
                model = T_SystemConfig.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && (Request.QueryString["F_TypeId"].ToString().Trim()) != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_UpdateDate = DateTime.Now;
            }
            // If the TypeId query value is missing or not a number, the type dropdown is built
            // with 10144.
            int typeid = 10144;
            try
            {
                typeid = Int32.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeid = 10144;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeid);
            ViewData.Model = model;
            return View();
        }
        //使用post方式接收并写入到数据库
        [ValidateInput(false)]
        [HttpPost()]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel jsonret = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                // Every failure reply goes through ReturnInfo.field.
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            T_SystemConfig model = new T_SystemConfig();
            //验证是编辑还是添加
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // An edit loads the stored record first, and the posted fields below overwrite it.
                // A null result makes the first assignment throw, which is answered with the
                // input-format message.
                model = T_SystemConfig.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                //基本信息
                model.F_Id = Int32.Parse(Request.Form["F_Id"].ToString());
                // Every listed form field must be present, because ToString on a missing field
                // throws and ends in the catch.
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_Title = Request.Form["F_Title"].ToString();
                model.F_KeyWord = Request.Form["F_KeyWord"].ToString();
                model.F_Description = Request.Form["F_Description"].ToString();
                model.F_SiteUrl = Request.Form["F_SiteUrl"].ToString();
                model.F_Logo = Request.Form["F_Logo"].ToString();
                model.F_AdminName = Request.Form["F_AdminName"].ToString();
                model.F_AdminEmail = Request.Form["F_AdminEmail"].ToString();
                model.F_AdminPhone = Request.Form["F_AdminPhone"].ToString();
                model.F_ContactMobilePhone = Request.Form["F_ContactMobilePhone"].ToString();
                model.F_Address = Request.Form["F_Address"].ToString();
                model.F_SiteCountCode = Request.Form["F_SiteCountCode"].ToString();
                model.F_SiteShareCode = Request.Form["F_SiteShareCode"].ToString();
                // bool.Parse accepts only "true" or "false", ignoring case and surrounding spaces.
                // Any other text throws.
                model.F_IsOpenSite = bool.Parse(Request.Form["F_IsOpenSite"].ToString());
                model.F_IsRecordSystemLog = bool.Parse(Request.Form["F_IsRecordSystemLog"].ToString());
                model.F_UpdateDate = DateTime.Now;
                // The editor id comes from the "Userid" session value. If that value is missing or
                // not a number, the request fails with the input-format reply.
                model.F_UpdateUserId = Int32.Parse(Session["Userid"].ToString());
                // F_TypeId is taken from the form only when adding, so an edit keeps the stored
                // type. The map coordinates are never read here and change only through
                // Action_Edit_UpdateBaiduMap.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    model.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended to the reply message.
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            //验证是编辑还是添加
            if (Request.Form["Action"].ToString() == "Add")
            {
                //检测是否已经存在
                if (T_SystemConfig.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' ").Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                // F_Id in the success reply is read after Save, and the forward URL opens the edit
                // dialog for that record.
                try
                {
                    model.Save();
                    return Json(ReturnInfo.successForward("添加成功", "/Manage/SystemConfig/Edit?Action=Edit&F_TypeId=SystemConfig_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // An edit checks for the same name on any other row, excluding the record's own
                // id.
                if (T_SystemConfig.FindAll(" F_Name = '" + model.F_Name.Replace("'", "''") + "' and F_Id<>" + model.F_Id.ToString()).Count > 0)
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                try
                {
                    model.Update();
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/SystemConfig/Edit?Action=Edit&F_TypeId=SystemConfig_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                // Any other Action value renders the default view.
                return View();
            }
        }

        [HttpPost()]
        public ActionResult Action_Edit_UpdateBaiduMap(string configId,string jingdu,string weidu)
        {
            AjaxModel jsonret = new AjaxModel();
            // Only the two coordinate fields change, stored exactly as posted. A non-numeric
            // configId throws at Int32.Parse, and an unknown id returns a failure reply.
            var model = T_SystemConfig.FindByF_Id(Int32.Parse(configId));
            if (model == null)
            {
                return Json(ReturnInfo.field("更新失败，失败原因:未找到配置信息。"));
            }
            model.F_BaiduJingDu = jingdu;
            model.F_BaiduWeiDu = weidu;
            try
            {
                model.Update();
                return Json(ReturnInfo.success("更新成功"));
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
            }
        }
        #endregion

        #region 删除
        //删除
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> jsonret = new List<string>();
            string strmsg = "false";
            // Without this permission, the reply is ["codeError"] and nothing is deleted.
            if (ControllerHelp.checkPermission(10001) == false)
            {
                jsonret.Add("codeError");
                return Json(jsonret, JsonRequestBehavior.AllowGet);
            }
            // A trailing comma is removed only if present. Parts that are not numbers are skipped
            // by TryParse rather than failing the request. For example, "4,x,9," deletes ids 4 and
            // 9 and replies ["true"].
            if ((ids).Length > 0 && (ids).EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] strids = ids.Split(',');
                for (int i = 0; i < strids.Length; i++)
                {
                    int delId;
                    if (Int32.TryParse(strids[i], out delId))
                    {
                        T_SystemConfig.Delete("F_Id=" + delId.ToString());
                    }
                }
                strmsg = "true";
            }
            catch
            {
                // A database error stops the loop, so ids earlier in the list may already be
                // deleted when "false" is returned.
                strmsg = "false";
            }
            jsonret.Add(strmsg);
            return Json(jsonret, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 查看
        //查看
        public ActionResult View(int id)
        {
            T_SystemConfig model = new T_SystemConfig();
            // The record is loaded by id and passed to the view as its model.
            model = T_SystemConfig.FindByF_Id(id);
            ViewData.Model = model;
            return View();
        }
        #endregion
    }
}
