/*
 * Manages customer-service type records for the admin area: List opens the page, List_Data returns
 * a paged HTML table or, when isData is "false", an .xls download built by List_Excel. View, Edit
 * and Action_Edit_Add show, prepare and save a single record, with the record's Guid acting as a
 * guard. Delete and BatchAction work on comma-separated id lists. Permission names are built by
 * prefixing action names with sign, and the ListHead and ListHeadEn strings decide which columns
 * the table and the export produce.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Web;

using System.Web.Mvc;
using System.Web.Security;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using System.IO;

using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;

using MelteLio.Common.Enums;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using XCode;
using XCode.DataAccessLayer;

namespace MelteLio.Web.Areas.Manage.Views
{
	///<summary>
	///客服[客服类型]控制器
	///</summary>
    public class CmsCustomerServiceController : BaseCmsAdmin
    {

        /// <summary>
        /// Prefix for every permission name checked here, so sign + "List" gives
        /// "CmsCustomerService_List"; it also starts the export file name.
        /// </summary>
        public const string sign = "CmsCustomerService_";
        /// <summary>
        /// Column captions separated by '#'. The HTML and Excel builders test each caption with
        /// IndexOf, and List_Excel writes them at fixed indexes 0 to 10, so the order here must
        /// match those indexes.
        /// </summary>
        public string ListHead = "序号#LOGO#客户类型#是否启用#状态#浏览次数#留言次数#点赞数量#差评数量#更新日期#更新人";
        /// <summary>
        /// English field keys paired by position with ListHead in PageUtils.TableHeader, so both
        /// strings must hold the same number of '#'-separated entries.
        /// </summary>
        public string ListHeadEn = "F_Id#F_Logo#F_Name#F_IsUse#F_MarkStatus#F_ViewNum#F_GuestBookNum#F_GoodNum#F_BadNum#F_UpdateDate#F_UpdateUserId";


		
		///<summary>
		///构造函数
		///</summary>
        public CmsCustomerServiceController()
        {
            // baseTypeId is the 客服 enum value; List passes it to the page as TypeId and List_Data
            // puts it into each edit link as AllTypeId.
            this.baseTypeId = (int)BaseTypeModelTag.客服;
        }



        #region =========普通切入变量(进入页面都加入)=========

        
        ///<summary>
        ///进入列表
        ///</summary>
        [AdminAuthorize(sign + "List")]
        public ActionResult List()
        {
            

            // The action buttons and the user's permission string are handed to the page so it can
            // show only the allowed operations.
            ViewData["actions"] = GetActions("CmsCustomerService", "[客服类型]");
            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());

            // Dropdown sources for choosing the text search field and the date search field, plus
            // the mark-status options.
            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            ViewData["TypeId"] = baseTypeId;
            return View();

        }

        ///<summary>
        ///进入列表_数据源
        ///</summary>
        [AdminAuthorize(sign + "List")]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId,
            string strName,
            string strCommonId,
            string strMarkStatus,
            string strSearchType,
            string strSearchDateType,
            string strDateBegin,
            string strDateEnd,

            string isData, string isAll
            )

        {
            // Both flags default to "true", so a plain request returns the HTML table; isData
            // "false" switches to the Excel export, and isAll then picks all rows or only the
            // current page.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");
            pageSize = PageUtils.PageSizeCookie(pageSize);
			

			
            
            T_CmsCustomerServiceParams queryParam = new T_CmsCustomerServiceParams();

            #region 固定查询项处理

            // The view-action string for function 426 is a comma-separated list that sets the data
            // scope; if it is empty, F_NoneData is set.
            string strUseFunctionViewActions = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 426);
            if (strUseFunctionViewActions.ToLower().Trim() != "")
            {
                int iIsDataControl = 0;
                bool bIsAllData = false;
                string[] strUseFunctionViewActionArry = strUseFunctionViewActions.Split(',');
                foreach (string str in strUseFunctionViewActionArry)
                {
                    switch (str)
                    {
                        // AllData wins over Personal whatever the order: with
                        // "CmsCustomerService_Personal,CmsCustomerService_AllData", Personal sets
                        // the personal flag and user id first, then AllData clears F_PersonalData
                        // and marks all data.
                        case "CmsCustomerService_AllData":
                            iIsDataControl++;
                            queryParam.F_AllData = true;
                            queryParam.F_PersonalData = false;
                            bIsAllData = true;
                            break;

                        case "CmsCustomerService_Personal":
                            // Once AllData has been seen, a later Personal entry is ignored.
                            if (!bIsAllData)
                            {
                                iIsDataControl++;
                                queryParam.F_PersonalData = true;
								queryParam.F_PersonalUserId = GetUserId();
                            }
                            break;

                        default:
                            break;
                    }
                }
                // iIsDataControl counts recognised scope entries; if the user has view actions but
                // none of these two, no data is returned.
                if (iIsDataControl == 0)
                {
                    queryParam.F_NoneData = true;
                }
            }
            else
            {
                queryParam.F_NoneData = true;
            }
            #endregion 固定查询项处理

 

            // TypeId is parsed with no fallback, so a missing or non-numeric value throws here.
            queryParam.F_TypeId = int.Parse(TypeId);
            queryParam.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
            queryParam.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");

            // The search type decides which single filter strName fills; "id" converts it to a
            // number, defaulting to 0. Unknown types leave every name filter unset.
            switch (queryParam.F_SearchType.Trim().ToLower())
            {
                case "name":
                    queryParam.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;

                case "markname":
                    queryParam.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;

                case "id":
                    queryParam.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;

                case "guid":
                    queryParam.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
            }
            // Dates apply only for the addtime or updatedate search types; DateTime.Parse throws
            // on text it cannot read.
            switch (queryParam.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "") queryParam.F_DateBegin = DateTime.Parse(strDateBegin);
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "") queryParam.F_DateEnd = DateTime.Parse(strDateEnd);
                    break;

                default:
                    break;
            }


            // The range must span at least one whole day. With begin at 10:00 and end at 23:00 on
            // the same day, Days is 0 and the request is rejected with a null result; with end at
            // 10:00 the next day, Days is 1 and it passes.
            if (queryParam.F_DateBegin != null)
            {
                if (queryParam.F_DateEnd != null)
                {
                    if ((Convert.ToDateTime(queryParam.F_DateEnd) - Convert.ToDateTime(queryParam.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }

            // A missing or non-numeric status, including null, becomes -100.
            try
            {
                queryParam.F_MarkStatus = int.Parse(strMarkStatus);
            }
            catch
            {
                queryParam.F_MarkStatus = -100;
            }
            

            // When exporting all rows, the page size becomes int.MaxValue so that one page holds
            // every matching row.
            if(isData == "false"&&isAll == "true"){pageSize = int.MaxValue;}
            
            // The client's strWhere is replaced by an empty string, and the sort text passes
            // through SafeOrder before the query.
            strWhere = "";
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
                    var Tpager = T_CmsCustomerService.GetPager(queryParam, strWhere, strOrder, currentPage, pageSize);
                    var models = Tpager.Data;
                    // Export branch: ExportAll or ExportPage permission is required, and a failed
                    // check returns null instead of a file.
                    if (isData == "false")
                    {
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

            string m_Con = "";
            bool ifHeadOnlyView = false;
            // A name matches only as a whole comma-delimited entry, because it is searched with
            // commas on both sides. Without both List and DeleteMore, the header and rows drop the
            // checkbox column.
            string userAcitonString = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            if ((userAcitonString.IndexOf(("," + sign + "List,").ToLower()) < 0) && (userAcitonString.IndexOf(("," + sign + "DeleteMore,").ToLower()) < 0))
            {
                ifHeadOnlyView = true;
            }
            string tableHeader = PageUtils.TableHeader(ListHead.Split('#'),ListHeadEn.Split('#'), ifHeadOnlyView);
            m_Con += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHeader + "<tbody>";
            for (int i = 0; i < models.Count; i++)
            {
                m_Con += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                if (!ifHeadOnlyView)
                {
                    // The checkbox carries the id and the HTML-encoded name, which the page uses
                    // for multi-select actions.
                    string strHTML = "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>"
                        .Replace("$F_Id", models[i].F_Id.ToString())
                        .Replace("$F_Name", HttpUtility.HtmlEncode(models[i].F_Name.ToString()))
                        ;
                        m_Con += strHTML;
                }
                

					// Each cell is emitted only when its caption appears in ListHead, so removing
					// a caption there removes both the header and the cell.
					if (ListHead.IndexOf("序号") >= 0)
					{
						m_Con += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
					}
					if (ListHead.IndexOf("LOGO") >= 0)
					{
                        m_Con += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 50, 50), "", "", "", 80);
					}
					if (ListHead.IndexOf("客户类型") >= 0)
					{
                        m_Con += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold");
					}
					if (ListHead.IndexOf("是否启用") >= 0)
					{
                        // F_IsUse is compared through its lowercase string form and shown as a
                        // tick or a cross image.
                        string strF_IsUse = models[i].F_IsUse.ToString().ToLower() == "true" ?
                            "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/Resource/App_Themes/icons/cross.png' title='否' />";
                            
                                m_Con += "<td>$F_Item</td>"
                                .Replace("$F_Item", strF_IsUse);
					}
					if (ListHead.IndexOf("状态") >= 0)
					{
                        m_Con += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus), "", "", "");
					}
					if (ListHead.IndexOf("浏览次数") >= 0)
					{
						m_Con += WebAction.GetTableTdInfo(models[i].F_ViewNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
					}
					if (ListHead.IndexOf("留言次数") >= 0)
					{
						m_Con += WebAction.GetTableTdInfo(models[i].F_GuestBookNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
					}
					if (ListHead.IndexOf("点赞数量") >= 0)
					{
						m_Con += WebAction.GetTableTdInfo(models[i].F_GoodNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
					}
					if (ListHead.IndexOf("差评数量") >= 0)
					{
						m_Con += WebAction.GetTableTdInfo(models[i].F_BadNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
					}
					if (ListHead.IndexOf("更新日期") >= 0)
					{
                        string strF_UpdateDate = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss");
                        m_Con += WebAction.GetTableTdInfo(strF_UpdateDate, "", "", "", 160);
					}
					if (ListHead.IndexOf("更新人") >= 0)
					{
                        m_Con += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "");
					}

           

				string temp_Edit = "";
                string temp_Delete = "";
                string temp_View = "";

                // The action string is fetched once per row and searched for Edit, View and
                // Delete, each padded with commas.
                string strAction = GetUserAcitonString().ToLower();

                // The link templates are string.Format patterns filled later: {0} id, {1} type id,
                // {2} a double quote, {3} and {4} the braces, {5} encoded name, {6} Guid, {7}
                // baseTypeId. The edit link's param therefore becomes "{msg:'gogo'}".
                if (strAction.IndexOf(("," + sign + "Edit,").ToLower()) >= 0)
                    temp_Edit = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/CmsCustomerService/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='CmsCustomerService_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";

                    if (strAction.IndexOf(("," + sign + "View,").ToLower()) >= 0)
                    temp_View =
                        @"
<a class='btnView' width='1200' height='600'  href='/Manage/CmsCustomerService/View/{0}/?Guid={6}&F_Id={0}' target='dialog' title='[查看]{5}' max='true' rel='CmsCustomerService_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                    
                    if (strAction.IndexOf(("," + sign + "Delete,").ToLower()) >= 0)
                    temp_Delete =
    @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";


                // Formatting happens in two stages: first the delete, edit and view links are
                // joined in that order, then their placeholders are filled. Because of this, the
                // templates must not contain literal braces.
                string strRe = string.Format(@"
{0}
{1}
{2}
", temp_Delete, temp_Edit, temp_View);

                strRe = string.Format(strRe, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"", "{", "}", HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString(),baseTypeId.ToString());

				m_Con += WebAction.GetTableTdInfo(strRe, "", "", "", 160);

				m_Con += "</tr>";
            }
            m_Con += "</tbody></table>";
            
            {
                // The pager markup follows the table and uses the row count, current page and
                // timing returned by GetPager.
                m_Con += PageUtils.TablePager(pageSize, Tpager.rowCount, Tpager.currentPage, Tpager.timeUse);
            }
            // The client receives a one-element JSON list whose only entry is the full table and
            // pager HTML.
            List<string> result = new List<string>();
            result.Add(m_Con);
            return Json(result, JsonRequestBehavior.AllowGet);

        }



        /// <summary>
        /// Builds an .xls with the ListHead captions in row 0 and one model per row from row 1. It
        /// saves the workbook to a temporary file, reads the bytes back, deletes the file and
        /// returns the bytes as a download.
        /// </summary>
        public FileResult List_Excel(List<T_CmsCustomerService> models)
        {

                IList<string> colList = new List<string>();

                for (int i = 0; i < ListHead.Split('#').Length; i++)
                {
                    colList.Add(ListHead.Split('#')[i]);
                }

            // The download name is sign plus a timestamp, for example "CmsCustomerService_"
            // followed by fourteen digits and ".xls".
            string strColName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            // A random GUID in "N" format keeps concurrent exports from writing to the same
            // temporary file.
            string saveFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls"); //文件保存路径

            GemBox.ExcelLite.ExcelFile ef = new GemBox.ExcelLite.ExcelFile();
            var ws = ef.Worksheets.Add("Sheet1");

            int iColumnCount = colList.Count;
            int iRowCount = models.Count;
            int iStartRow = 1;

            // Header styling: every column is centred, and each header cell gets white text on a
            // gray fill.
            if (colList != null && colList.Count > 0)
            {
                for (int i = 0; i < colList.Count; i++)
                {
                    ws.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    ws.Columns[i].Width = 100 * 60;
                    ws.Rows[0].Height = 24 * 15;
                    ws.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    ws.Cells[0, i].Value = colList[i];
                    ws.Cells[0, i].Style.Font.Size = 10 * 21;                    
                    ws.Cells[0, i].Style.Font.Color = Color.White;
                    ws.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Gray6, Color.Gray, Color.Gray);
                }
            }

            // Model i goes to row i + 1. The status column holds the raw number, unlike the HTML
            // table, which shows text from _MarkStatusInfo.
            for (int i = 0; i < models.Count; i++)
            {
                ws.Rows[i + iStartRow].Height = 24 * 15;
                ws.Rows[i + iStartRow].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center; 

                if (ListHead.IndexOf("序号") >= 0)
                    ws.Cells[i + iStartRow, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString();
                if (ListHead.IndexOf("LOGO") >= 0)
                    ws.Cells[i + iStartRow, 1].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                if (ListHead.IndexOf("客户类型") >= 0)
                    ws.Cells[i + iStartRow, 2].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                if (ListHead.IndexOf("是否启用") >= 0)
                    ws.Cells[i + iStartRow, 3].Value = models[i].F_IsUse.ToString().ToLower() == "true" ? "是" : "否";
                if (ListHead.IndexOf("状态") >= 0)
                    ws.Cells[i + iStartRow, 4].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString();
                if (ListHead.IndexOf("浏览次数") >= 0)
                    ws.Cells[i + iStartRow, 5].Value = models[i].F_ViewNum == null ? "" : models[i].F_ViewNum.ToString();
                if (ListHead.IndexOf("留言次数") >= 0)
                    ws.Cells[i + iStartRow, 6].Value = models[i].F_GuestBookNum == null ? "" : models[i].F_GuestBookNum.ToString();
                if (ListHead.IndexOf("点赞数量") >= 0)
                    ws.Cells[i + iStartRow, 7].Value = models[i].F_GoodNum == null ? "" : models[i].F_GoodNum.ToString();
                if (ListHead.IndexOf("差评数量") >= 0)
                    ws.Cells[i + iStartRow, 8].Value = models[i].F_BadNum == null ? "" : models[i].F_BadNum.ToString();
                if (ListHead.IndexOf("更新日期") >= 0)
                    ws.Cells[i + iStartRow, 9].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                if (ListHead.IndexOf("更新人") >= 0)
                    ws.Cells[i + iStartRow, 10].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString();

            }

            // The bytes are read before the temporary file is deleted, so the response does not
            // depend on the file still existing.
            ef.SaveXls(saveFile);
	        byte[] fileData = System.IO.File.ReadAllBytes(saveFile);
	        System.IO.File.Delete(saveFile);
	        return File(fileData, "application/ms-excel", strColName);
        }




        ///<summary>
        ///View详细
        ///</summary>
        [AdminAuthorize(sign + "View")]
        public ActionResult View(int id)
        {

            // Viewing needs a Guid query value equal to the record's F_Guid; a missing or
            // different value returns a JSON failure instead of the page.
            if (Request.QueryString["Guid"] == null)
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            T_CmsCustomerService model = new T_CmsCustomerService();
            model = T_CmsCustomerService.FindByF_Id(id);
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            ViewData.Model = model;
            return View();

        }




        ///<summary>
        ///Edit
        ///</summary>
        public ActionResult Edit()
        {

            // With an F_Id query value the Edit permission is checked and the record is loaded;
            // otherwise Add is checked and a new model gets an optional type and current
            // timestamps. A failed check returns null.
            T_CmsCustomerService model = new T_CmsCustomerService();
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction(sign + "Edit", "编辑")) return null;
                model = T_CmsCustomerService.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction(sign + "Add", "添加")) return null;

                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;


            }



            try
            {
                int iTypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }


            ViewData.Model = model;
            return View();

        }

        
        ///<summary>
        ///添加、编辑打开添加界面 Action
        ///</summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // When Action is "Edit" the stored record is loaded; otherwise a new model is filled.
            // ValidateInput(false) lets posted fields such as F_Info contain HTML.
            AjaxModel jsonData = new AjaxModel();
            if (Request.Form["Action"] == null)
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            T_CmsCustomerService model = new T_CmsCustomerService();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CmsCustomerService.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }


            // Every numeric and bool field goes through int.Parse or bool.Parse, so an empty value
            // throws and the catch returns the format error. This means add requests must also
            // post F_Id and the counters.
            try
            {
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                model.F_IsUse = bool.Parse(Request.Form["F_IsUse"].DefaultIsNullOrEmpty(""));
                model.F_Code = Request.Form["F_Code"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));

                // Permission checks come after parsing. On add, the audit fields come from
                // Session["UserId"] and a new Guid is generated; on edit, the posted F_Guid must
                // equal the stored one.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction(sign + "Add", "添加")) return null;
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    if (!checkAction(sign + "Edit", "编辑")) return null;
                    string strGuid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
                    if (model.F_Guid.ToString() != strGuid)
                    {
                        return Json(MelteLio.Common.Utils.ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());

                }

            }
            catch (Exception ex)
            {
                return Json(MelteLio.Common.Utils.ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }



            // Only "Add" saves a new row and "Edit" updates one; any other Action value passes the
            // add checks above and then just renders the view.
            if (Request.Form["Action"].ToString() == "Add")
            {

                // A true result from ConfirmName rejects the name as taken; the edit call also
                // passes the record's own id.
                if (T_CmsCustomerService.ConfirmName(model.F_Name))
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }

                try
                {
                    model.Save();
                    if (model != null)
                    {
                        // The forward URL's F_TypeId is the literal text
                        // "CmsCustomerService_TypeId", made from sign plus "TypeId", followed by
                        // the new id.
                        return Json(MelteLio.Common.Utils.ReturnInfo.successForward("添加成功", "/Manage/CmsCustomerService/Edit?Action=Edit&F_TypeId=" + sign + "TypeId" + "&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("添加失败"));
                }
                catch (Exception ex)
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("添加失败" + ex.Message.ToString()));
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                if (T_CmsCustomerService.ConfirmName(model.F_Name, model.F_Id))
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("名称已经存在，请修改后再提交！"));
                }


                try
                {

                    model.Update();


                    return Json(MelteLio.Common.Utils.ReturnInfo.successForward("更新成功","/Manage/CmsCustomerService/Edit?Action=Edit&F_TypeId=" + sign + "TypeId" + "&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                }
                catch (Exception ex)
                {
                    return Json(MelteLio.Common.Utils.ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                }


            }
            else
            {
                return View();
            }

        }




        ///<summary>
		///删除
		///</summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            // Permission 10001 is checked first, and a failure returns ["codeError"]. The trailing
            // comma is then removed, so "5,7," becomes two ids.
            List<string> result = new List<string>();
            string returnstr = "false";
            if (!ControllerHelp.checkPermission(10001)) { result.Add("codeError"); return Json(result, JsonRequestBehavior.AllowGet); }

            if (ids.Length > 0 && ids.EndsWith(",")) ids = ids.Substring(0, ids.Length - 1);
            try
            {
                string[] arrId = ids.Split(',');

                // More than one id needs DeleteMore; a single id accepts either DeleteMore or
                // Delete.
                if (arrId.Length > 1)
                {
                    if (!checkAction(sign + "DeleteMore", "多选删除")) return null;
                }
                else
                {
                    if (!checkActionMore(sign + "DeleteMore,"+sign+"Delete,","多选删除")) return null;
                }
                
                for (int i = 0; i < arrId.Length; i++)
                {

                    var model = T_CmsCustomerService.FindByF_Id(int.Parse(arrId[i]));
                    // Deletion has two stages: a visible record is first set to the hidden status,
                    // and only a record that is already hidden is removed.
                    if (model.F_MarkStatus != (int)MarkStatus.隐藏数据)
                    {
                        model.F_MarkStatus = (int)MarkStatus.隐藏数据;
                        model.Update();
                    }
                    else
                    {
                        model.Delete();
                    }
                }
            }
            catch
            {
                returnstr = "false";
                result.Add(returnstr);
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            returnstr = "true";
            result.Add(returnstr);
            return Json(result, JsonRequestBehavior.AllowGet);

        }
        #endregion =========普通切入变量(进入页面都加入)=========




        #region =========切入变量===========

        ///<summary>
        ///批量操作
        ///</summary>
        [AdminAuthorize(sign + "BatchAction")]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> result = new List<string>();
            string returnstr = "false";
            ids = ids.DefaultIsNullOrEmpty("");
            // Ids are normalised by ReFormatIds, and an empty result reports success without doing
            // anything.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                returnstr = "true";
                result.Add(returnstr);
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            // The argument defaults to 0 when missing or non-numeric; the "type" case skips 0.
            int iActionArg = actionArg.DefaultIsNullOrEmpty(0);
            switch (actionName)
            {
                case "markstatus":
                    T_CmsCustomerService.Change_MarkStatus(ids, iActionArg);
                    break;

                case "type":

                    if(iActionArg == 0)break;
                    T_CmsCustomerService.Change_Type(ids,actionArg.DefaultIsNullOrEmpty(0));
                    break;

                // "types" passes the argument text unchanged, while "markstatus" and "type" use
                // its numeric form.
                case "types":

                    T_CmsCustomerService.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;

                // The argument is a comma-separated list of recommend ids; each non-empty entry is
                // applied to all selected ids under the Cms_CustomerService module name.
                case "recommend":
                    string[] strRecommends = actionArg.DefaultIsNullOrEmpty("").Split(',');

                    for (int i = 0; i < strRecommends.Length; i++)
                    {
                        string strRecommend = strRecommends[i];
                        if(!string.IsNullOrEmpty(strRecommend))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.Cms_CustomerService.ToString(), strRecommend.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;

                default:
                    break;
            }
            // Unknown action names change nothing but still report "true".
            returnstr = "true";
            result.Add(returnstr);
            return Json(result, JsonRequestBehavior.AllowGet);

        }

        #endregion =========切入变量===========


    }
}
