/*
 * Serves the admin pages for site user records: a paged list sent as an HTML table inside a JSON
 * array, an Excel export of the same query, a view page, an add/edit form with its save handler,
 * and delete and batch actions. List_Data builds a T_UserWebParams from the caller's data-scope
 * actions and the request values, then fetches one page through T_UserWeb.GetPager. It either
 * hands those rows to List_Excel or turns them into table markup. The '#'-separated ListHead
 * string drives the table header and, by substring tests, which cells each HTML row and
 * spreadsheet row receives. Edit and Action_Edit_Add tell adding from editing by the F_Id query
 * value or the Action form value, and each checks the matching action permission before touching a
 * record.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Common.Enums;
using XCode;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;

/// <summary>
/// UserWeb的摘要说明
/// </summary>
namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// Every action here reads the user id and action strings through base-class helpers.
    /// baseTypeId, set in the constructor, reaches both the list page and each row's edit link.
    /// </summary>
    public class UserWebController : BaseAdmin
    {
        #region -- 前缀 --
        /// <summary>
        /// Prefix of the export download name; for example UserWeb_ followed by a timestamp and
        /// .xls.
        /// </summary>
        public const string sign = @"UserWeb_";
        #endregion

        #region -- 编辑页面列表标题 --
        /// <summary>
        /// Eleven column titles. Their order must match ListHeadEn and the fixed column indexes 0
        /// to 10 in List_Excel. Rows add a cell only when its title is found in this string, so
        /// renaming a title here drops that cell from both the table and the export.
        /// </summary>
        public string ListHead = @"ID#昵称#头像#微信logo#微信性别#状态#排序#自己浏览内容次数#最后登录日期#更新日期#更新人";
        /// <summary>
        /// Field names paired one-to-one with the titles above and passed together with them to
        /// PageUtils.TableHeader; both strings must keep the same count and order.
        /// </summary>
        public string ListHeadEn = @"F_Id#F_Name#F_Logo#F_WeiXinLogo#F_WeiXinSex#F_MarkStatus#F_SortOrder#F_ViewNum#F_LastLoginDate#F_UpdateDate#F_UpdateUserId";

        public UserWebController() {
		    // List passes this type id to its view, and each edit link carries it as AllTypeId.
		    baseTypeId = 13916;
        }
		#endregion

        #region -- 列表 --

        /// <summary>
        /// Fetches no rows. It only fills ViewData with the action buttons, the permission string,
        /// the search-field and date-search dropdown items, the status options and the type id the
        /// page needs.
        /// </summary>
        [AdminAuthorize("UserWeb_List", "", false)]
        public ActionResult List()
        {
            ViewData["actions"] = GetActions(@"UserWeb", @"[站点用户]");

            ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());

            ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
            ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);

            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();

            ViewData["TypeId"] = baseTypeId;

            return View();
        }

        /// <summary>
        /// One endpoint with three outcomes chosen by isData and isAll. By default it returns one
        /// page as HTML inside a JSON array. With isData "false" it returns an .xls file of either
        /// every matching row or only the current page. The strWhere argument is ignored, because
        /// it is reset to empty before the query.
        /// </summary>
        [AdminAuthorize("UserWeb_List", "", false)]
        public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage,
            string TypeId,
            string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd,
            string isData, string isAll
            )
        {
            #region -- 验证 --
            // Missing flags become "true", so a request without them reads one page of data rather
            // than exporting.
            isData = isData.DefaultIsNullOrEmpty("true");
            isAll = isAll.DefaultIsNullOrEmpty("true");

            pageSize = PageUtils.PageSizeCookie(pageSize);
            #endregion

            #region -- 查询 --

            T_UserWebParams searchParams = new T_UserWebParams();

            // The caller's data-scope actions for this module, as a comma-separated list; only the
            // two UserWeb_ scope names in the loop below change the search.
            string actions = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 1509);

            // An empty scope string means the caller may see nothing, so the query is limited with
            // F_NoneData.
            if (actions.ToLower().Trim() != "")
            {
                int dataCount = 0;
                bool isAllData = false;
                // Whole-data scope wins whatever the order. With
                // "UserWeb_Personal,UserWeb_AllData", Personal first sets the personal flag and
                // user id, then AllData turns the flag off again. In the reverse order, isAllData
                // makes the loop skip Personal entirely.
                foreach (string temp in actions.Split(','))
                {
                    switch (temp)
                    {
                        case "UserWeb_AllData": //全部数据
                            dataCount++;
                            searchParams.F_AllData = true;
                            searchParams.F_PersonalData = false;
                            isAllData = true;
                            break;
                        case "UserWeb_Personal": //个人数据
                            if (isAllData == false)
                            {
                                dataCount++;
                                searchParams.F_PersonalData = true;
                                searchParams.F_PersonalUserId = GetUserId();
                            }
                            break;
                        default:
                            break;
                    }
                }

                // dataCount counts matched scope entries; a list holding only other action names
                // ends up with no data rather than all data.
                if (dataCount == 0)
                {
                    searchParams.F_NoneData = true;
                }
            }
            else
            {
                searchParams.F_NoneData = true;
            }

            // int.Parse is not guarded here, so a missing or non-numeric TypeId throws out of the
            // action instead of returning an error message.
            searchParams.F_TypeId = int.Parse(TypeId);

            //搜索方式
            searchParams.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");

            //搜索日期方式
            searchParams.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");

            // The search type decides which single filter strName fills. With "id" the text is
            // converted to a number with 0 as the fallback. Unknown or empty types leave every
            // name filter unset, so strName is ignored.
            switch (searchParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    searchParams.F_Name = strName.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    searchParams.F_MarkName = strName.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    searchParams.F_Id = strName.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    searchParams.F_Guid = strName.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }

            // Both date modes fill the same begin and end fields; only F_SearchDateType, passed on
            // to the pager, tells them apart. DateTime.Parse throws on malformed date text, and
            // nothing catches it here.
            switch (searchParams.F_SearchDateType.Trim().ToLower())
            {
                case "addtime":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        searchParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        searchParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                case "updatedate":
                    if (strDateBegin.DefaultIsNullOrEmpty("") != "")
                    {
                        searchParams.F_DateBegin = DateTime.Parse(strDateBegin);
                    }
                    if (strDateEnd.DefaultIsNullOrEmpty("") != "")
                    {
                        searchParams.F_DateEnd = DateTime.Parse(strDateEnd);
                    }
                    break;
                default:
                    break;
            }

            // The check uses whole days, so the end must come at least one full day after the
            // begin. Begin at midnight and end twenty hours later gives Days 0 and is rejected.
            // Equal dates are rejected too. After errorInfo reports the message, the action
            // returns null.
            if (searchParams.F_DateBegin != null)
            {
                if (searchParams.F_DateEnd != null)
                {
                    if ((Convert.ToDateTime(searchParams.F_DateEnd) - Convert.ToDateTime(searchParams.F_DateBegin)).Days <= 0)
                    {
                        errorInfo("结束日期必须大于开始日期");
                        return null;
                    }
                }
            }

			// A missing or non-numeric status does not fail the request; it becomes -100 and is
			// passed to the pager like any other status value.
			try
			{
				searchParams.F_MarkStatus = int.Parse(strMarkStatus);
			}
			catch
			{
				searchParams.F_MarkStatus = -100;
			}

            // Exporting everything turns the page size into int.MaxValue, so page one holds every
            // matching row.
            if (isData == "false" && isAll == "true")
            {
                pageSize = int.MaxValue;
            }

            strWhere = "";
            // Sort text from the request goes through StringExpand.SafeOrder before it reaches
            // GetPager; strWhere stays empty.
            strOrder = MelteLio.Common.Expand.StringExpand.SafeOrder(strOrder);
            T_UserWebPager pager = T_UserWeb.GetPager(searchParams, strWhere, strOrder, currentPage, pageSize);

            var returnData = pager.Data;

            #endregion

            #region -- 导出 --
            // The export branch always returns before any HTML is built. A refused export
            // permission returns null and produces no file.
            if (isData == "false")   //非读取数据
            {
                if (isAll.ToLower() == "true")   //导出全部
                {
                    if (!checkAction("UserWeb_ExportAll", "导出全部"))
                    {
                        return null;
                    }
                }
                else //导出当前页
                {
                    if (!checkAction("UserWeb_ExportPage", "导出当前页"))
                    {
                        return null;
                    }
                }

                return List_Excel(returnData);
            }
            #endregion

            #region -- 整理列表信息 --
            string info = "";

            // checkA true hides the checkbox column. That happens when the lowercased action
            // string contains neither ",userweb_list," nor ",userweb_deletemore,". The search
            // strings are lowercased because code was.
            bool checkA = false;
            string code = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
            
            if (code.IndexOf(",UserWeb_List,".ToLower()) < 0 && code.IndexOf(",UserWeb_DeleteMore,".ToLower()) < 0)
            {
                checkA = true;
            }

            string ss = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), checkA);

            info += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""110"" rel=""jbsxBox"">";


            info += ss;
            info += @"<tbody>";

            // Rows are appended in pager order; an empty page leaves only the header and an empty
            // tbody.
            for (int i = 0; i < returnData.Count; i++)
            {
                info += @"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>";

                if (!checkA)
                {
                    // Each checkbox carries the record id as its value and the HTML-encoded name
                    // in alt, to pair each checked id with its record name.
                    info += @"<td><input name=""Item_ids"" value=""$F_Id"" type=""checkbox"" alt=""$F_Name""></td>"
                        .Replace("$F_Id", returnData[i].F_Id.ToString()).Replace("$F_Name", System.Web.HttpUtility.HtmlEncode(returnData[i].F_Name.ToString()));
                }

                if (ListHead.IndexOf("ID") >= 0)
                {
                    info += WebAction.GetTableTdInfo(returnData[i].F_Id.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("昵称") >= 0)
                {
                    info += WebAction.GetTableTdInfo(System.Web.HttpUtility.HtmlEncode(returnData[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold", -1);
                }
                if (ListHead.IndexOf("头像") >= 0)
                {
                    info += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", returnData[i].F_Logo, 50, 50), "", "", "", 80);
                }
                if (ListHead.IndexOf("微信logo") >= 0)
                {
                    info += WebAction.GetTableTdInfo(returnData[i].F_WeiXinLogo.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("微信性别") >= 0)
                {
                    // A F_WeiXinSex value of "1" gets the image titled 男. Any other value, empty
                    // included, gets the one titled 女.
                    info += @"<td>$F_Item</td>".Replace("$F_Item", returnData[i].F_WeiXinSex.ToString().ToLower() == "1" ? @"<img style='margin-top:2px;' src='/Resource/App_Themes/icons/user_female.png' title='男' />" : @"<img style='margin-top:2px;' src='/Resource/App_Themes/icons/user_female.png' title='女' />");
                }
                if (ListHead.IndexOf("状态") >= 0)
                {
                    // The stored status number is turned into display text by
                    // DataDroupInfo._MarkStatusInfo rather than shown raw, unlike the export,
                    // which writes the number.
                    info += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(returnData[i].F_MarkStatus), "", "", "", -1);
                }
                if (ListHead.IndexOf("排序") >= 0)
                {
                    info += WebAction.GetTableTdInfo(returnData[i].F_SortOrder.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("自己浏览内容次数") >= 0)
                {
                    info += WebAction.GetTableTdInfo(returnData[i].F_ViewNum.DefaultIsNullOrEmpty(""), "", "", "", 80);
                }
                if (ListHead.IndexOf("最后登录日期") >= 0)
                {
                    var F_LastLoginDate = returnData[i].F_LastLoginDate;
                    info += WebAction.GetTableTdInfo(returnData[i].F_LastLoginDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新日期") >= 0)
                {
                    var F_UpdateDate = returnData[i].F_UpdateDate;

                    info += WebAction.GetTableTdInfo(returnData[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
                }
                if (ListHead.IndexOf("更新人") >= 0)
                {
                    // Records without a loaded update user get an empty cell instead of a null
                    // dereference; the name is HTML-encoded like the other text cells.
                    info += WebAction.GetTableTdInfo(returnData[i].T_UpdateUser == null ? "" : System.Web.HttpUtility.HtmlEncode(returnData[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")), "", "", "", -1);
                }
                
                #region --操作
                string delInfo = "";
                string editInfo = "";
                string viewInfo = "";

                // Each link below is added only when its action name is in the caller's lowercased
                // action list; a caller with none of the three gets an empty operations cell.
                string userActions = GetUserAcitonString().ToLower();

                #region --编辑
                if (userActions.IndexOf(",UserWeb_Edit,".ToLower()) >= 0)
                {
                    // The placeholders are filled by the second string.Format below. {0} is the
                    // id, {1} the type id, {2} a double quote, {3} and {4} the braces of the param
                    // object, {5} the encoded name, {6} the guid and {7} baseTypeId.
                    editInfo = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/UserWeb/Edit?Action=Edit&F_TypeId={1}&F_Id={0}&AllTypeId={7}' target='dialog' title='[编辑]{5}' max='true' rel='UserWeb_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
                }
                #endregion

                #region --查看
                if (userActions.IndexOf(",UserWeb_View,".ToLower()) >= 0)
                {
                    viewInfo = @"
<a class='btnView' width='1200' height='600'  href='/Manage/UserWeb/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='UserWeb_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
                }
                #endregion

                #region --删除
                if (userActions.IndexOf(",UserWeb_Delete,".ToLower()) >= 0)
                {
                    delInfo = @"
<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
                }
                #endregion

                // Three slots, one for each link template; a template left empty just leaves a
                // blank line.
                string oPU = @"
{0}
{1}
{2}
";
                // First pass: the link templates are pasted in as text, so their own {n} markers
                // survive. For example, "F_Id={0}" stays "F_Id={0}" here.
                oPU = string.Format(oPU, delInfo, editInfo, viewInfo);
                // Second pass fills the markers left by the first. For id 42, "F_Id={0}" becomes
                // "F_Id=42". Braces and the double quote come in as arguments because literal
                // braces inside the template would be read as format markers and make
                // string.Format throw.
                oPU = string.Format(oPU, returnData[i].F_Id.ToString(), returnData[i].F_TypeId.ToString(), "\"", "{", "}", System.Web.HttpUtility.HtmlEncode(returnData[i].F_Name), returnData[i].F_Guid.ToString(), baseTypeId.ToString());

                info += WebAction.GetTableTdInfo(oPU, "", "", "", 160);


                #endregion

                info += "</tr>";
            }

            info += @"</tbody></table>";
            // Paging footer built from the page size actually used and the pager's row count,
            // current page and time taken.
            info += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);

            #endregion

            #region -- 保存、返回数据 --
            // The client receives a JSON array whose single element is the whole table markup.
            List<string> result = new List<string>();

            result.Add(info);

            return Json(result, JsonRequestBehavior.AllowGet);

            #endregion

        }

        #endregion

        #region -- 导出Excel --
        /// <summary>
        /// The spreadsheet is saved to a temporary file, read back into memory and deleted before
        /// the bytes are returned, so the response does not depend on the file remaining on disk.
        /// Row 0 holds the titles and data starts at row 1.
        /// </summary>
        public FileResult List_Excel(List<T_UserWeb> models)
        {

            #region -- 生成临时文件 --
            IList<string> heads = new List<string>();
            for (int i = 0; i < ListHead.Split('#').Length; i++)
            {
                heads.Add(ListHead.Split('#')[i]);
            }
			
            // The download name and the temp file name are separate. The temp file gets a fresh
            // GUID, so exports running at the same time do not overwrite each other's file.
            string fileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");

            var excelFile = new GemBox.ExcelLite.ExcelFile();

			

            var wsheet = excelFile.Worksheets.Add("Sheet1");

            int counts = heads.Count;

            int counts2 = models.Count;

            int rowStart = 0;

            int rowStart2 = rowStart + 1;

            //表头
            if (heads != null && heads.Count > 0)
            {
                // Every title cell gets the same centring, width, height and gray fill; row 0's
                // settings are simply reapplied on each pass.
                for (int i = 0; i < heads.Count; i++)
                {
                    wsheet.Columns[i].Style.HorizontalAlignment = GemBox.ExcelLite.HorizontalAlignmentStyle.Center;
                    wsheet.Columns[i].Width = 6000;
                    wsheet.Rows[0].Height = 360;
                    wsheet.Rows[0].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;
                    wsheet.Cells[0, i].Value = heads[i];
                    wsheet.Cells[0, i].Style.Font.Size = 210;
                    wsheet.Cells[0, i].Style.Font.Color = System.Drawing.Color.White;
                    wsheet.Cells[0, i].Style.FillPattern.SetPattern(GemBox.ExcelLite.FillPatternStyle.Solid, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
                }
            }
            //数据

            for (int i = 0; i < models.Count; i++)
            {
                wsheet.Rows[i + rowStart2].Height = 360;
                wsheet.Rows[i + rowStart2].Style.VerticalAlignment = GemBox.ExcelLite.VerticalAlignmentStyle.Center;

                // Column indexes are hard-coded in ListHead order. If ListHead is reordered, the
                // titles move but these values stay in their old columns.
                if (ListHead.IndexOf("ID") >= 0) wsheet.Cells[i + rowStart2, 0].Value = models[i].F_Id == null ? "" : models[i].F_Id.ToString();
                if (ListHead.IndexOf("昵称") >= 0) wsheet.Cells[i + rowStart2, 1].Value = models[i].F_Name == null ? "" : models[i].F_Name.ToString();
                if (ListHead.IndexOf("头像") >= 0) wsheet.Cells[i + rowStart2, 2].Value = models[i].F_Logo == null ? "" : models[i].F_Logo.ToString();
                if (ListHead.IndexOf("微信logo") >= 0) wsheet.Cells[i + rowStart2, 3].Value = models[i].F_WeiXinLogo == null ? "" : models[i].F_WeiXinLogo.ToString();
                // Same sex mapping as the HTML table: "1" writes 男, anything else 女.
                if (ListHead.IndexOf("微信性别") >= 0) wsheet.Cells[i + rowStart2, 4].Value = models[i].F_WeiXinSex.ToString().ToLower() == "1" ? "男" : "女";
                if (ListHead.IndexOf("状态") >= 0) wsheet.Cells[i + rowStart2, 5].Value = models[i].F_MarkStatus == null ? "" : models[i].F_MarkStatus.ToString();
                if (ListHead.IndexOf("排序") >= 0) wsheet.Cells[i + rowStart2, 6].Value = models[i].F_SortOrder == null ? "" : models[i].F_SortOrder.ToString();
                if (ListHead.IndexOf("自己浏览内容次数") >= 0) wsheet.Cells[i + rowStart2, 7].Value = models[i].F_ViewNum == null ? "" : models[i].F_ViewNum.ToString();
                if (ListHead.IndexOf("最后登录日期") >= 0) wsheet.Cells[i + rowStart2, 8].Value = models[i].F_LastLoginDate == null ? "" : models[i].F_LastLoginDate.ToString();
                if (ListHead.IndexOf("更新日期") >= 0) wsheet.Cells[i + rowStart2, 9].Value = models[i].F_UpdateDate == null ? "" : models[i].F_UpdateDate.ToString();
                // The export writes the updater's numeric id, whereas the HTML table shows the
                // updater's name.
                if (ListHead.IndexOf("更新人") >= 0) wsheet.Cells[i + rowStart2, 10].Value = models[i].F_UpdateUserId == null ? "" : models[i].F_UpdateUserId.ToString();

            }

            excelFile.SaveXls(path);

            byte[] fileData = System.IO.File.ReadAllBytes(path);
            System.IO.File.Delete(path);
            return File(fileData, "application/ms-excel", fileName);
            #endregion
        }
        #endregion

        #region -- 查看UserWeb --
        /// <summary>
        /// A record id alone is not enough to view it; the request must also carry that record's
        /// Guid.
        /// </summary>
        [AdminAuthorize("UserWeb_View", "", false)]
        public ActionResult View(int id)
        {
            #region -- Guid判断 --
            if (Request.QueryString["Guid"] == null)
            {
                return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }

            T_UserWeb model = new T_UserWeb();

            model = T_UserWeb.FindByF_Id(id);

            // The comparison is between strings. The stored value is written in Guid.ToString()'s
            // default form (lowercase with hyphens), so a Guid sent in another format or case is
            // refused.
            if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
            {
                return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
            }
            #endregion

            ViewData.Model = model;

            return View();
        }
        #endregion

        #region -- 编辑 --
        /// <summary>
        /// Permission is checked inside, per branch. A non-empty F_Id query value needs
        /// UserWeb_Edit and loads that record. Otherwise UserWeb_Add is needed and a new model is
        /// prepared. The dropdown data is filled first in both branches.
        /// </summary>
        public ActionResult Edit()
        {
            #region -- 初始化数据 --

            T_UserWeb model = new T_UserWeb();

            #region --下拉框
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();



            ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
            #endregion



            #region --区分 “编辑 / 添加”
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                if (!checkAction("UserWeb_Edit", "编辑"))
                {
                    return null;
                }

                model = T_UserWeb.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (!checkAction("UserWeb_Add", "添加"))
                {
                    return null;
                }
                // When F_TypeId is given, both the id and the loaded type object are set on the
                // new model, so the form can show the type.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    //初始化模型所属类型
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                    model.T_Type = T_Type.FindByF_Id(model.F_TypeId);
                }

                // A new record's registration, last-login, add and update times all start at the
                // moment the form is opened.
                model.F_RegDate = DateTime.Now;
				model.F_LastLoginDate = DateTime.Now;
				model.F_AddDate = DateTime.Now;
				model.F_UpdateDate = DateTime.Now;
            }
            #endregion

            #region -- 激活类型选择 --
            try
            {
                int idx = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
            }
            #endregion

            #endregion

            ViewData.Model = model;

            return View();
        }

        //保存、添加数据
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            var models = new AjaxModel();

            #region -- 验证 --
            // Without an Action value there is no way to tell add from edit, so the request stops
            // here.
            if (Request.Form["Action"] == null)
            {
                return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
            }

            #endregion

            #region -- 初始化数据 --

            T_UserWeb model = new T_UserWeb();

            #region --创建“编辑”模型
            // On edit, the stored record is loaded first so that fields not posted, such as the
            // add date and add user, keep their values. Every posted field below then overwrites
            // it.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_UserWeb.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            #endregion

            #region -- 赋值 --

            // Each numeric and date field goes through int.Parse or DateTime.Parse. Text that
            // isn't a number or a date, empty text included, throws into the catch below, which
            // returns the parse message; no partial save happens.
            try
            {
                //F_Id
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
				//实体数据类型所属小类
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
				//实体数据类型所属类型数组
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                //F_Account
                model.F_Account = Request.Form["F_Account"].DefaultIsNullOrEmpty("");
                //F_Password
                model.F_Password = Request.Form["F_Password"].DefaultIsNullOrEmpty("");
                //F_Name
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                //F_Motto
                model.F_Motto = Request.Form["F_Motto"].DefaultIsNullOrEmpty("");
                //F_Logo
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                //F_WeiXinLogo
                model.F_WeiXinLogo = Request.Form["F_WeiXinLogo"].DefaultIsNullOrEmpty("");
                //F_WeiXinSex
                model.F_WeiXinSex = Request.Form["F_WeiXinSex"].DefaultIsNullOrEmpty("");
                //F_WeiXinLanguage
                model.F_WeiXinLanguage = Request.Form["F_WeiXinLanguage"].DefaultIsNullOrEmpty("");
                //F_WeiXinCountry
                model.F_WeiXinCountry = Request.Form["F_WeiXinCountry"].DefaultIsNullOrEmpty("");
                //F_WeiXinProvince
                model.F_WeiXinProvince = Request.Form["F_WeiXinProvince"].DefaultIsNullOrEmpty("");
                //F_WeiXinCity
                model.F_WeiXinCity = Request.Form["F_WeiXinCity"].DefaultIsNullOrEmpty("");
                //F_Imgs
                model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                //F_MarkName
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                //F_MarkStatus
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                //F_Info
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                //F_SortOrder
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                //F_LoginNum
                model.F_LoginNum = int.Parse(Request.Form["F_LoginNum"].DefaultIsNullOrEmpty(""));
                //F_ViewNum
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                //F_ShareNum
                model.F_ShareNum = int.Parse(Request.Form["F_ShareNum"].DefaultIsNullOrEmpty(""));
                //F_NewsNum
                model.F_NewsNum = int.Parse(Request.Form["F_NewsNum"].DefaultIsNullOrEmpty(""));
                //F_NewsImagesNum
                model.F_NewsImagesNum = int.Parse(Request.Form["F_NewsImagesNum"].DefaultIsNullOrEmpty(""));
                //F_CasesNum
                model.F_CasesNum = int.Parse(Request.Form["F_CasesNum"].DefaultIsNullOrEmpty(""));
                //F_CasesImagesNum
                model.F_CasesImagesNum = int.Parse(Request.Form["F_CasesImagesNum"].DefaultIsNullOrEmpty(""));
                //F_AllImagesNum
                model.F_AllImagesNum = int.Parse(Request.Form["F_AllImagesNum"].DefaultIsNullOrEmpty(""));
                //F_RegDate
                model.F_RegDate = DateTime.Parse(Request.Form["F_RegDate"].DefaultIsNullOrEmpty(""));
                //F_RegIp
                model.F_RegIp = Request.Form["F_RegIp"].DefaultIsNullOrEmpty("");
                //F_RegAddress
                model.F_RegAddress = Request.Form["F_RegAddress"].DefaultIsNullOrEmpty("");
                //F_LastLoginDate
                model.F_LastLoginDate = DateTime.Parse(Request.Form["F_LastLoginDate"].DefaultIsNullOrEmpty(""));
                //F_LastLoginIp
                model.F_LastLoginIp = Request.Form["F_LastLoginIp"].DefaultIsNullOrEmpty("");
                //F_LastLoginAddress
                model.F_LastLoginAddress = Request.Form["F_LastLoginAddress"].DefaultIsNullOrEmpty("");
                //F_GuestBookNum
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                //F_GoodNum
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                //F_BadNum
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                //F_VisitNum
                model.F_VisitNum = int.Parse(Request.Form["F_VisitNum"].DefaultIsNullOrEmpty(""));
                //F_VisitPageNum
                model.F_VisitPageNum = int.Parse(Request.Form["F_VisitPageNum"].DefaultIsNullOrEmpty(""));
                //F_ContributionNum
                model.F_ContributionNum = int.Parse(Request.Form["F_ContributionNum"].DefaultIsNullOrEmpty(""));



                #region --基础参数
                // Permission is checked only after parsing, and still before any save. Any Action
                // other than "Edit" takes the add stamping path, with add and update times, the
                // session user id and a new Guid.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    if (!checkAction("UserWeb_Add", "添加"))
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
                    if (!checkAction("UserWeb_Edit", "编辑"))
                    {
                        return null;
                    }
                    // An edit is accepted only when the posted F_Guid matches the stored record's
                    // Guid as a string. A form built for one record therefore cannot overwrite
                    // another by changing F_Id alone.
                    string guid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");

                    if (model.F_Guid.ToString() != guid)
                    {
                        return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
                    }

                    model.F_UpdateDate = System.DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
                #endregion


            }
            catch (Exception ex)
            {
                return Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()));
            }

            #endregion

            #endregion

            #region -- 提交 --
            // The name must be unique before saving. Edit passes its own id too. An Action other
            // than Add or Edit falls to the default branch, which returns the view and saves
            // nothing.
            switch (Request.Form["Action"].ToString())
            {
                case "Add":

                    if (T_UserWeb.ConfirmName(model.F_Name))
                    {
                        return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                    }

                    try
                    {
                        model.Save();

                        if (model != null)
                        {
                            return Json(ReturnInfo.successForward("添加成功", @"/Manage/UserWeb/Edit?Action=Edit&F_TypeId=UserWeb_TypeId&F_Id=" + model.F_Id.ToString(), @"Tag_List_Info_" + model.F_Id.ToString()));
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

                case "Edit":

                    if (T_UserWeb.ConfirmName(model.F_Name, model.F_Id))
                    {
                        return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
                    }

                    try
                    {
                        model.Update();
                        return Json(ReturnInfo.successForward("更新成功", "/Manage/UserWeb/Edit?Action=Edit&F_TypeId=UserWeb_TypeId&F_Id=" + model.F_Id.ToString(), "Tag_List_Info_" + model.F_Id.ToString()));
                    }
                    catch (Exception ex)
                    {
                        return Json(ReturnInfo.field("更新失败，失败原因" + ex.Message.ToString()));
                    }

                default:
                    return View();
            }
            #endregion

        }
        #endregion

        #region -- 删除 --
        /// <summary>
        /// The ids arrive as a comma-separated list, and a trailing comma is trimmed first: "3,5,"
        /// becomes "3,5".
        /// </summary>
        [HttpPost]
        public ActionResult Delete(string ids)
        {
            List<string> result = new List<string>();
            string info = "false";

            // This coarse permission check returns "codeError" in the array instead of "false", so
            // the client can tell a refusal from a failure.
            if (!ControllerHelp.checkPermission(10001))
            {
                result.Add("codeError");
                return Json(result, JsonRequestBehavior.AllowGet);
            }

            if (ids.Length > 0 && ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                string[] rids = ids.Split(',');

                // Several ids need UserWeb_DeleteMore. A single id passes with either the
                // multi-delete or the single-delete action.
                if (rids.Length > 1) //删除多个
                {
                    if (!checkAction("UserWeb_DeleteMore", "多选删除"))
                    {
                        return null;
                    }
                }
                else  //删除一个
                {
                    if (!checkActionMore("UserWeb_DeleteMore,UserWeb_Delete,", "多选删除"))
                    {
                        return null;
                    }
                }

                // Deletion takes two steps. A record not yet at status -1, the Marks.Delete value,
                // is moved there and updated. A record already at -1 is removed for good, so
                // deleting the same id twice erases it.
                for (int i = 0; i < rids.Length; i++)
                {
                    T_UserWeb temp = T_UserWeb.FindByF_Id(int.Parse(rids[i]));

                    if (temp.F_MarkStatus != -1)
                    {
                        temp.F_MarkStatus = -1;
                        temp.Update();
                    }
                    else
                    {
                        temp.Delete();
                    }
                }

                info = "true";
            }
            catch
            {
                info = "false";
            }

            result.Add(info);

            return Json(result, JsonRequestBehavior.AllowGet);

        }

        #endregion

        #region -- 批量操作 --
        [AdminAuthorize("UserWeb_BatchAction", "", false)]
        public ActionResult BatchAction(string ids, string actionName, string actionArg)
        {
            List<string> result = new List<string>();
            string info = "false";

            ids = ids.DefaultIsNullOrEmpty("");
            // Ids are normalised by ReFormatIds. If nothing remains, the call reports "true"
            // without changing any record.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);

            if (string.IsNullOrWhiteSpace(ids))
            {
                info = "true";

                result.Add(info);

                return Json(result, JsonRequestBehavior.AllowGet);
            }

            // actionArg is converted to a number once, with 0 as the fallback, and used for
            // markstatus and type; "types" and "recommend" read the raw text instead.
            int idx = actionArg.DefaultIsNullOrEmpty(0);

            switch (actionName)
            {
                case "markstatus":
                    T_UserWeb.Change_MarkStatus(ids, idx);
                    break;
                case "type":
                    // A type argument of 0, including text that is not a number, is skipped, so
                    // records are never moved to type 0.
                    if (idx == 0) break;
                    T_UserWeb.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                    break;
                case "types":
                    T_UserWeb.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    break;
                case "recommend":
                    // Each non-empty entry of the comma-separated argument is one recommendation
                    // slot applied to every id. For "2,,5", slots 2 and 5 are applied and the
                    // empty entry is skipped.
                    var aids = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    foreach (var temp in aids)
                    {
                        if (!string.IsNullOrEmpty(temp))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.UserWeb.ToString(), temp.DefaultIsNullOrEmpty(0));
                        }
                    }
                    break;
                default:
                    break;
            }

            // Unknown action names also reach here and report "true", though nothing was changed.
            info = "true";

            result.Add(info);

            return Json(result, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
