/*
 * Manages content-model records in the admin area: it lists them as an HTML table, exports them to
 * Excel, and opens, saves, deletes and batch-updates them. List renders the page shell with its
 * dropdowns. The page then calls List_Data, which builds a T_CmsModelParams filter from the user's
 * data-view rights and the search inputs, fetches one page through T_CmsModel.GetPager, and
 * returns either table HTML wrapped in JSON or, for exports, the file built by List_Excel. Edit
 * prepares the form. Action_Edit_Add reads the posted form back into an entity and saves it.
 * Delete and BatchAction take comma-separated id lists, and every write path checks an action
 * permission built from the sign prefix.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.IO;
using GemBox.ExcelLite;
using System.Drawing;
using XCode;
using System.Collections;
using MelteLio.Common.Model;
using MelteLio.Common;

namespace MelteLio.Web.Areas.Manage.Views
{/// <summary>
 ///  CmsModelController.cs
 ///  名称：CmsModelController
 ///  内容模型管理（列表,添加,编辑,查看,删除,多选删除,多选操作）
 ///  </summary>
    [AdminAuthorize("", "", false)]
    public class CmsModelController : BaseCmsAdmin
    {
        /// <summary>
        /// Prefix joined to action names ("CmsModel_Edit", "CmsModel_AllData", and so on) for every
        /// permission check and lookup, and also the start of the exported file name.
        /// </summary>
        public const string sign = "CmsModel_";
        public CmsModelController()
        {
            // List hands this value to its view as TypeId, and the list row edit links insert it
            // as AllTypeId.
            baseTypeId = 10176;
        }
        #region[列表数据]

        /// <summary>
        /// Display headers separated by '#', ten entries. Their order gives the Excel column
        /// indexes hard-coded in List_Excel (Id 0, 图片 1, 名称 2 … 更新人 9), and it must stay parallel
        /// with ListHeadEn, because PageUtils.TableHeader takes both split arrays together.
        /// </summary>
        public string ListHead = "Id#图片#名称#英文名称#是否单页#模型根类别序号#排序#状态#更新日期#更新人";

        /// <summary>
        /// Field keys in the same order as ListHead: entry n here belongs to header n there.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Img#F_Name#F_EnInfo#F_IsSingle#F_NumInfo#F_SortOrder#F_MarkStatus#F_UpdateDate#F_UpdateUserId";

        #endregion

        #region[其他方法]
        /// <summary>
        /// Excel导出方法内容
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public FileResult List_Excel(List<T_CmsModel> models)
        {
            // Header texts come from ListHead, so adding a header here also needs a matching cell
            // assignment below, or that column stays empty.
            IList<string> thList = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                thList.Add(ListHead.Split('#')[i]);
            }
            //拼接Excel路径
            string fileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // The workbook is saved under a unique GUID name in the temp folder, so simultaneous
            // exports never share a file. The download name built above is separate and only names
            // the response.
            string filepath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            ExcelFile xlsFile = new ExcelFile();
            ExcelWorksheet worksheet = xlsFile.Worksheets.Add("Sheet1");
            // Row 0 holds the header, so data row i of models is written to sheet row i + 1.
            int datarowindex = 1;
            //把获取到的参数写入表头  
            if (thList != null && thList.Count > 0)
            {
                // The header styling runs inside the column loop, so the row-0 height and
                // alignment are set again on each pass. Only the per-cell values and colours
                // differ between passes.
                for (int i = 0; i < thList.Count; i++)
                {
                    #region[样式]
                    //内容和表头居中
                    worksheet.Columns[i].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
                    //设置每列的宽度  
                    worksheet.Columns[i].Width = 6000;
                    //设置每行的高度  
                    worksheet.Rows[0].Height = 6 * 60;
                    //表头文字垂直居中  
                    worksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
                    //插入到Excel相应的行列中  
                    worksheet.Cells[0, i].Value = thList[i];//添加表头  
                    //设置表头文字大小（10.5磅）  
                    worksheet.Cells[0, i].Style.Font.Size = 210;
                    //设置表头文字颜色    
                    worksheet.Cells[0, i].Style.Font.Color = Color.White;
                    //设置背景颜色  
                    worksheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Grid18Percent,
                     Color.Gray,
                     Color.Gray);
                    #endregion
                }
            }
            //把获取到的数据按行写入表格  
            #region[写入数据]
            for (int i = 0; i < models.Count; i++)
            {
                //设置每行的高度  
                worksheet.Rows[i + datarowindex].Height = 6 * 60;
                //表头文字垂直居中  
                worksheet.Rows[i + datarowindex].Style.VerticalAlignment = VerticalAlignmentStyle.Center;

                #region[判断相应数据存入表格]
				//表头F_Id
                if (ListHead.IndexOf("Id") >= 0)
                {
                    // Each branch writes to a fixed column index that must match the header's
                    // position in ListHead. The branches are not in column order (图片 is written
                    // later to column 1), so reordering ListHead means renumbering these indexes.
                    worksheet.Cells[i + datarowindex, 0].Value = (models[i].F_Id == null ? "" : models[i].F_Id.ToString());//单元格填值，所有类型
                }
                //表头F_Name
                if (ListHead.IndexOf("名称") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 2].Value = (models[i].F_Name == null ? "" : models[i].F_Name.ToString());//单元格填值，所有类型
                }
                //表头F_EnInfo
                if (ListHead.IndexOf("英文名称") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 3].Value = (models[i].F_EnInfo == null ? "" : models[i].F_EnInfo.ToString());//单元格填值，所有类型
                }
                //表头F_IsSingle
                if (ListHead.IndexOf("是否单页") >= 0)
                {
                    // The boolean is turned into text through its string form: "true" becomes 是
                    // and anything else becomes 否.
                    worksheet.Cells[i + datarowindex, 4].Value = (models[i].F_IsSingle.ToString().ToLower() == "true" ? "是" : "否");//单元格填值，所有类型
                }
                //表头F_NumInfo
                if (ListHead.IndexOf("模型根类别序号") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 5].Value = (models[i].F_NumInfo == null ? "" : models[i].F_NumInfo.ToString());//单元格填值，所有类型
                }
                //表头F_SortOrder
                if (ListHead.IndexOf("排序") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 6].Value = (models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString());//单元格填值，所有类型
                }
                //表头F_Img
                if (ListHead.IndexOf("图片") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 1].Value = (models[i].F_Img == null ? "" : models[i].F_Img.ToString());//单元格填值，所有类型
                }
                //表头F_MarkStatus
                if (ListHead.IndexOf("状态") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 7].Value = (models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString());//单元格填值，所有类型
                }
                //表头F_UpdateDate
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 8].Value = (models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString());//单元格填值，所有类型
                }
                //表头F_UpdateUserId
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    worksheet.Cells[i + datarowindex, 9].Value = (models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString());//单元格填值，所有类型
                }

                #endregion
            }
            #endregion
            // The file is saved to disk, read back into memory and then removed, so the temp file
            // exists only for the length of this call and the response carries the bytes.
            xlsFile.SaveXls(filepath); // Save to XLS file.   
            byte[] fileData = System.IO.File.ReadAllBytes(filepath);
            System.IO.File.Delete(filepath);
            return File(fileData, "application/ms-excel", fileName);//返回文件 
        }
        #endregion

        #region[基础功能]
        /// <summary>
        /// Renders only the list shell. The rows arrive later through List_Data, which the page
        /// calls with the TypeId and the search dropdown values set here.
        /// </summary>
        [AdminAuthorize("CmsModel_List", "", false)]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions("CmsModel", "[内容模型]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
            #region[字典]
            //DroupInfo_SearchDataControl
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            //DroupInfo_SearchDateControl
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            #endregion
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            //iframe依据KeyValue设置
            ViewData["TypeId"] = baseTypeId;
            return View();
        }
        /// <summary>
        /// Returns one page of the list as table HTML inside a one-element JSON array. With isData
        /// "false" it returns an Excel file instead. Both defaults are "true", so a call that omits
        /// them gets ordinary paged HTML.
        /// </summary>
        [AdminAuthorize("CmsModel_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder,
            int pageSize, int currentPage,
            string TypeId,
            string strName, string strCommonId,
            string strMarkStatus, string strSearchType,
            string strSearchDateType, string strDateBegin, string strDateEnd,
            string isData, string isAll)
        {
            //数据过滤
            isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
            // The two flags together choose the output. isData "true" renders HTML. isData "false"
            // with isAll "true" exports every matching row. isData "false" with isAll "false"
            // exports the current page.
            isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
            //缓存
            pageSize = PageUtils.PageSizeCookie(pageSize);
            //获取XCode搜索信息
            T_CmsModelParams strMap = new T_CmsModelParams();

            #region[数据浏览权限判断]
            // Returns the user's data-view actions as a comma-separated string. An empty result
            // leaves strMap.F_NoneData set in the else branch below.
            string funs = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 405);
            //可以浏览全部数据，自己的数据，区域管理员数据，用户组数据
            if (funs.ToLower().Trim() != "")
            {
                //最多只能存在一个，出现多个，默认最小
                int i = 0;
                // Once AllData has been seen, a later Personal entry is ignored. If Personal comes
                // first, its flag is cleared when AllData follows. For example,
                // "CmsModel_Personal,CmsModel_AllData" ends with F_AllData true and F_PersonalData
                // false.
                bool isoaldata = false;
                //分割权限信息
                foreach (var item in funs.Split(','))
                {
                    switch (item)
                    {
                        case sign + "AllData":
                            i += 1;
                            strMap.F_AllData = true;
                            strMap.F_PersonalData = false;
                            isoaldata = true;
                            break;
                        case sign + "Personal":
                            if (!isoaldata)
                            {
                                i += 1;
                                strMap.F_PersonalData = true;
                                strMap.F_PersonalUserId = GetUserId();
                            }
                            break;
                    }
                }
                // The counter stays 0 when the string contains only actions this switch does not
                // recognise. That is treated like having no view right, and F_NoneData is set.
                if (i == 0)
                {
                    strMap.F_NoneData = true;
                }
            }
            else
            {
                strMap.F_NoneData = true;
            }
            #endregion

            // TypeId has to be an integer string. Unlike strMarkStatus below, there is no fallback
            // here, so a missing or non-numeric value throws out of the action.
            strMap.F_TypeId = int.Parse(TypeId);
            #region[查询]
            strMap.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
            strMap.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
            // strName carries the search text for every search type. Only the field picked by
            // strSearchType gets it. The "id" case uses the overload with an integer default, and
            // an unknown type adds no text filter.
            switch (strMap.F_SearchType.Trim().ToLower())
            {
                case "name":
                    strMap.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "markname":
                    strMap.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                case "id":
                    strMap.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
                    break;
                case "guid":
                    strMap.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
                    break;
                default:
                    break;
            }

            // Both date search types fill the same begin and end fields. Empty strings leave a
            // bound unset, while a non-empty unparsable date makes DateTime.Parse throw.
            switch (strMap.F_SearchDateType.Trim().ToLower())
            {

                case "addtime":
                case "updatedate":
                    if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
                    {
                        //Convert.ToDateTime 不能转DataTime
                        strMap.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
                    {
                        strMap.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;

                default:
                    break;
            }
            if (strMap.F_DateBegin != null)
            {
                if (strMap.F_DateEnd != null)
                {
                    // The check uses whole days, so an end value less than 24 hours after the
                    // begin value gives 0 days and is rejected. A range that starts and ends on
                    // the same day can't be submitted.
                    if ((Convert.ToDateTime(strMap.F_DateEnd) - Convert.ToDateTime(strMap.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }
            try
            {
                // Any value that doesn't parse, null included, lands in the catch and becomes
                // -100, which is the value sent on when no status filter is given.
                strMap.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch (Exception)
            {
                strMap.F_MarkStatus = -100;
            }
            #endregion
            #region[导出筛选]
            if (isData == "false" && isAll == "true")
            {
                // Exporting everything fetches all rows as one page by making the page size as
                // large as an int allows.
                pageSize = int.MaxValue;
            }
            #endregion
            // Any strWhere sent by the client is discarded, so filters reach the query only
            // through strMap.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_CmsModelPager model = T_CmsModel.GetPager(strMap, strWhere, strOrder, currentPage, pageSize);
            List<T_CmsModel> models = model.Data;
            #region[Excel导出]
            // Exports return here, before any HTML is built. The export permission is checked
            // after the query has run, and a failed check returns null instead of a file.
            if (isData == "false")
            {
                //判断操作权限
                if (isAll.ToLower() == "true")
                {
                    if (!checkAction(sign + "ExportAll", "导出全部")) return null;
                }
                else
                {
                    if (!checkAction(sign + "ExportPage", "导出当前页")) return null;
                }
                return List_Excel(models);
            }
            #endregion

            string getHtml = "";

            #region[Excel权限配置]
            //多选打钩
            bool IsPermitExcel = false;
            //标记去获取多选打勾的标记
            string funsexcel = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            // IsPermitExcel is true only when the user has neither CmsModel_List nor
            // CmsModel_DeleteMore. In every other case it stays false, and each row gets the
            // selection checkbox below. The same flag is passed to TableHeader so the header
            // matches.
            if (funsexcel.IndexOf(("," + sign + "List,").ToLower()) < 0 && funsexcel.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0)
            {
                IsPermitExcel = true;
            }
            #endregion
            string thtml = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), IsPermitExcel);
            getHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + thtml + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                getHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (!IsPermitExcel)
                {
                    // The checkbox value is the record id and its alt text is the HTML-encoded
                    // name. Item_ids is the field name the page's multi-select actions read.
                    getHtml += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[i].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()));
                }
				//表头F_Id
                if (ListHead.IndexOf("Id") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_Id, ""), "", "", "", 80);
                }
                //表头F_Img
                if (ListHead.IndexOf("图片") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Img", models[i].F_Img, 50, 50), "", "", "", 80);
                }
                //表头F_Name
                if (ListHead.IndexOf("名称") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].F_Name, "")), "left", "", "bold", -1);
                }
                //表头F_EnInfo
                if (ListHead.IndexOf("英文名称") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_EnInfo, ""), "left", "", "", 120);
                }
                //表头F_IsSingle
                if (ListHead.IndexOf("是否单页") >= 0)
                {
                    // Instead of text, the boolean is shown as a tick or cross icon, chosen by
                    // comparing its lower-cased string form with "true".
                    getHtml += "<td>$F_Item</td>".Replace("$F_Item", models[i].F_IsSingle.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />");
                 }
                //表头F_NumInfo
                if (ListHead.IndexOf("模型根类别序号") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_NumInfo, ""), "", "", "", 160);
                }
                //表头F_SortOrder
                if (ListHead.IndexOf("排序") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[i].F_SortOrder, ""), "", "", "", 80);
                }
                //表头F_MarkStatus
                if (ListHead.IndexOf("状态") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "", -1);
                }
                //表头F_UpdateDate
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                //表头F_UpdateUserId
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    getHtml += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[i].T_UpdateUser.F_Name, "")), "", "", "", -1);
                }

                string getinfotag = "";
                string getinfotagedit = "";
                string getinfotagview = "";

                // The action string is fetched once per row. Each lookup wraps the action in
                // commas, so only a whole entry such as ",cmsmodel_edit," matches, not a longer
                // name that starts with it.
                string funcitonsign = GetUserAcitonString().ToLower();
                if (funcitonsign.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                {
// These templates go through string.Format twice. Their {n} markers survive the first pass,
// because they arrive as arguments and are not part of that pass's format string. They are filled
// in the second pass. Literal braces are written as {3} and {4}, since bare braces would break
// that second pass.
getinfotagedit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsModel/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsModel_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                if (funcitonsign.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                {
    getinfotagview = @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsModel/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='CmsModel_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                if (funcitonsign.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                {
    getinfotag = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                // First pass: places the delete, edit and view templates, in that order. The ones
                // the user lacks permission for stay empty.
                string links = string.Format(@"
{0}
{1}
{2}
", getinfotag, getinfotagedit, getinfotagview);

                // Second pass. Placeholder values: {0} id, {1} TypeId, {2} a double quote, {3} and
                // {4} braces, {5} the encoded name, {6} the Guid and {7} baseTypeId. For example,
                // the edit link's param={2}{3}msg:'gogo'{4}{2} becomes param="{msg:'gogo'}".
                links = string.Format(links, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(), baseTypeId.ToString());

                getHtml += WebAction.GetTableTdInfo(links, "", "", "", 160);




                getHtml += "</tr>";
            }
            getHtml += "</tbody></table>";
            // The pager uses the total row count and current page that GetPager returned, not the
            // number of rows rendered.
            getHtml += PageUtils.TablePager(pageSize, model.rowCount, model.currentPage, model.timeUse);

            List<string> menuList = new List<string>();
            menuList.Add(getHtml);
            return Json(menuList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Opening a record needs its Guid in the query string as well as the id in the route. A
        /// missing or different Guid returns a JSON error instead of the view.
        /// </summary>
        [AdminAuthorize("CmsModel_View", "", false)]
        public ActionResult View(int id)
        {
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            T_CmsModel getmodel = new T_CmsModel();
            getmodel = T_CmsModel.FindByF_Id(id);
            if (getmodel.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            ViewData.Model = getmodel;
            return View();
        }
        /// <summary>
        /// A non-blank F_Id query value opens the record for editing and needs the Edit right.
        /// Otherwise a new record is prepared and needs the Add right, with its type and T_Type
        /// pre-filled when F_TypeId is supplied. A failed check returns null.
        /// </summary>
        public ActionResult Edit()
        {
            T_CmsModel T_CmsModel_ = new T_CmsModel();
            #region[字典]
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            #endregion

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑")) return null;//验证编辑权限是否修改
                T_CmsModel_ = T_CmsModel.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction(sign + "Add", "添加")) return null;//验证编辑权限是否修改
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    T_CmsModel_.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    T_CmsModel_.T_Type = T_Type.FindByF_Id(T_CmsModel_.F_TypeId);
                }
                T_CmsModel_.F_AddDate = DateTime.Now;
                T_CmsModel_.F_UpdateDate = DateTime.Now;
            }
            try
            {
                int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch (Exception)
            {
            }
            ViewData.Model = T_CmsModel_;
            return View();
        }
        /// <summary>
        /// Input validation is off for this action, so posted form values may contain HTML, for
        /// example in F_Info.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            AjaxModel ajaxModel = new AjaxModel();
			#region[验证执行参数]
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }
            #endregion
            #region[实体赋值]
            T_CmsModel T_CmsModel_ = new T_CmsModel();
            // For "Edit" the stored record is loaded first. For any other Action value a new
            // entity is used. In both cases every field below is then overwritten from the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                T_CmsModel_ = T_CmsModel.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            // Every numeric and boolean field goes through int.Parse or bool.Parse on the posted
            // value, with "" as the default. So a field that is missing or empty, including F_Id
            // on an add (which needs "0" or another number), lands in the catch below. The form
            // must post "true" or "false" for each flag.
            try
            {
                T_CmsModel_.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                T_CmsModel_.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                T_CmsModel_.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                T_CmsModel_.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                T_CmsModel_.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                T_CmsModel_.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                T_CmsModel_.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                T_CmsModel_.F_EnInfo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_EnInfo"], "");
                T_CmsModel_.F_IsSingle = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsSingle"], ""));
                T_CmsModel_.F_NumInfo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_NumInfo"], "");
                T_CmsModel_.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                T_CmsModel_.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                T_CmsModel_.F_Img = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Img"], "");
                T_CmsModel_.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                T_CmsModel_.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                T_CmsModel_.F_IsComment = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsComment"], ""));
                T_CmsModel_.F_IsShowCommentList = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsShowCommentList"], ""));
                T_CmsModel_.F_IsGood = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsGood"], ""));
                T_CmsModel_.F_IsBad = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsBad"], ""));
                T_CmsModel_.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");


                // The permission checks run after the fields are parsed but before anything is
                // saved. Add and update user ids come from Session["UserId"], which also has to
                // parse as an integer.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加")) return null;//验证编辑权限是否修改
                    T_CmsModel_.F_AddDate = DateTime.Now;
                    T_CmsModel_.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    T_CmsModel_.F_UpdateDate = DateTime.Now;
                    T_CmsModel_.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    T_CmsModel_.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //确保权限安全，防止客户端修改
                    if (!checkAction(sign + "Edit", "编辑")) return null;//验证编辑权限是否修改
                    // Besides the edit right, the posted Guid must equal the Guid of the record
                    // loaded by F_Id. A form that sends one record's id with another record's Guid
                    // is rejected.
                    var F_Guid = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "");
                    if (T_CmsModel_.F_Guid.ToString() != F_Guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    T_CmsModel_.F_UpdateDate = DateTime.Now;
                    T_CmsModel_.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }
            #endregion

            #region[验证唯一性判断]
            // Only the exact values "Add" and "Edit" save anything. Any other Action value gets
            // the new-record stamps above, but falls through to return View() without saving.
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region[唯一性判断]
                if (T_CmsModel.ConfirmName(T_CmsModel_.F_Name))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                #endregion
                try
                {
                    T_CmsModel.Save(T_CmsModel_);
                    if (T_CmsModel_ != null)
                    {
                       return Json(ReturnInfo.successForward("添加成功", "/Manage/CmsModel/Edit?Action=Edit&F_TypeId=CmsModel_TypeId&F_Id=" + T_CmsModel_.F_Id.ToString(), "Tag_List_Info_" + T_CmsModel_.F_Id.ToString()));
                    }
                    else
                    {
                        return Json(ReturnInfo.field("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("添加失败" + ex.Message.ToString())); ;
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
				#region[唯一性判断]
                // The edit-time name check also passes the record's own id to ConfirmName, unlike
                // the add-time check.
                if (T_CmsModel.ConfirmName(T_CmsModel_.F_Name, T_CmsModel_.F_Id))
                {
                    return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }
                #endregion
                try
                {
                    T_CmsModel.Update(T_CmsModel_);
                    return Json(ReturnInfo.successForward("更新成功", "/Manage/CmsModel/Edit?Action=Edit&F_TypeId=CmsModel_TypeId&F_Id=" + T_CmsModel_.F_Id.ToString(), "Tag_List_Info_" + T_CmsModel_.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }
            }
            else
            {
                return View();
            }
            #endregion
        }
        /// <summary>
        /// Deleting happens in two stages. An id whose status isn't -1 is first marked -1 and
        /// updated, and only a record already at -1 is removed. Deleting the same id twice removes
        /// it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            #region[权限判断]
            List<string> jsString = new List<string>();
			string isok = "false";
            // If this permission check fails, the client gets ["codeError"] instead of "true" or
            // "false".
            if (!ControllerHelp.checkPermission(10001))
            {
                jsString.Add("codeError");
                return Json(jsString, JsonRequestBehavior.AllowGet);
            }
            #endregion
            #region[删除]
            // One trailing comma is dropped first. For example, "3,5," becomes "3,5" and splits
            // into two ids, which needs the DeleteMore right. An empty ids value splits into one
            // empty entry, and int.Parse fails on it, so the result is "false".
            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] getids = ids.Split(',');
                if (getids.Length > 1)
                {
                    // A list of several ids needs only DeleteMore. A single id goes through
                    // checkActionMore with both DeleteMore and Delete joined as one
                    // comma-separated string.
                    if (!checkAction(sign + "DeleteMore", "多选删除")) return null;
                }
                else
                {
                    //是否同时具有多选删除和删除权限
                    if (!checkActionMore(sign + "DeleteMore," + (sign + "Delete" + ","), "多选删除")) return null;
                }
                // Ids are handled in order, and each change is written as soon as it is made. If a
                // later id fails to parse, the result is "false", but the ids handled before it
                // keep their changes.
                for (int i = 0; i < getids.Length; i++)
                {
                    T_CmsModel model = T_CmsModel.FindByF_Id(int.Parse(getids[i]));
                    if (model.F_MarkStatus != -1)
                    {
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                    else
                    {
                        model.Delete();
                    }

                }
                isok = "true";
            }
            catch (Exception)
            {
                isok = "false";
            }
            #endregion
            jsString.Add(isok);
            return Json(jsString, JsonRequestBehavior.AllowGet);
        }
		
		/// <summary>
		/// Applies one named change to every id in the list. An empty or blank list reports success
		/// without doing anything. An unknown actionName also reports "true".
		/// </summary>
		[AdminAuthorize("CmsModel_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            var result = new List<string>();
            var success = "false";
            ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
            // The ids are normalised before the empty check, so a value that ReFormatIds reduces
            // to blank also takes the early success return.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);

            if (string.IsNullOrWhiteSpace(ids))
            {
                success = "true";
                result.Add(success);
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // actionArg is read as an integer with a default of 0. The markstatus case uses that
            // number as the new status.
            var flag = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            switch (actionName)
            {
                case "markstatus":
                    T_CmsModel.Change_MarkStatus(ids, flag);
                    break;
                case "type":
                    // A type id of 0, including a non-numeric actionArg that fell back to 0, is
                    // skipped rather than applied.
                    if (flag != 0) T_CmsModel.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                    break;
                case "types":
                    T_CmsModel.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    break;
                case "recommend":
                    // For recommend, actionArg is a comma list of recommendation ids. Each
                    // non-empty entry triggers one T_Recommend.Recommend call for the whole id
                    // list under the CmsModel module name. For example, "2,,7" makes two calls,
                    // with 2 and 7.
                    string[] arr = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < arr.Length; i++)
                    {
                        var str = arr[i];
                        if (!string.IsNullOrEmpty(str))
                        {
                            T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.CmsModel.ToString(), StringExpand.DefaultIsNullOrEmpty(str, 0));
                        }
                    }


                    break;
                default:
                    break;
            }

            success = "true";
            result.Add(success);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
		#endregion
		
    }
}
