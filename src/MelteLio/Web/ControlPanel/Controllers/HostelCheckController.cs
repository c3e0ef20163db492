/*
 * Serves the admin pages for dormitory check records: List and Edit render views with dropdown
 * data, and the Action_ endpoints return JSON. The list endpoint cleans the sort text with
 * NormalizeOrder. Static_GetHostelCheckList then turns the search fields into a where clause,
 * fetches one page of T_HostelCheck rows and builds the whole table, header and pager as one HTML
 * string. Header labels and sort field names come from two '#'-separated static strings whose
 * positions must line up. Deletion takes a comma-terminated id string, and Action_Edit_Add reads
 * the posted form into a new or loaded entity, then saves or updates it according to the Action
 * field.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

using MelteLio.Common;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;

using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// T_HostelCheck控制器
    /// </summary>
    [AdminAuthorize]
    public class HostelCheckController : Controller
    {
        /// <summary>
        /// 后台列表显示头编辑
        /// </summary>
        public static string listHeadCn = "序号#宿舍楼#宿舍#入住人#是否在宿舍#检查日期#添加日期#更新日期";
        /// <summary>
        /// 后台列表显示头编辑，设置对应的字段名
        /// </summary>
        public static string listHeadEn = "F_Id#F_HostelId#F_HostelRoomId#F_HostelRoomBedId#F_IsIn#F_CheckDate#F_AddDate#F_UpdateDate";

        /// <summary>
        /// 后台列表显示头，列对应列
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');

        /// <summary>
        /// 后台列表显示头，名称对应名称
        /// </summary>
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 获取T_HostelCheck列表HTML数据
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentPage">当前页</param>
        /// <returns>HTMLStr</returns>
        public static string Static_GetHostelCheckList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strHostelId, string strHostelRoomId, string strHostelRoomBedId, string strIsIn)
        {
            #region 搜索值带入过来的条件
            // Each search value adds one clause, joined with ' and' once strWhere already holds
            // text. An empty strName or TypeId, or the exact text "0" in the id and IsIn fields,
            // means no filter.
            if (TypeId.Trim() != "")
            {
                #region 子类查询
                // Expands the type into itself and its descendants: the id is zero-padded to eight
                // digits and matched as a comma-delimited segment of F_Path, e.g. TypeId "12"
                // searches for ',00000012,'. The loop then rebuilds TypeId as a comma list of the
                // matching F_Id values, e.g. "12,40,41".
                List<T_Type> TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {
                    TypeId += TypeList[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    // Drops the trailing comma the loop leaves after the last id.
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                #endregion


                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }

            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // Only the exact text "0" skips this filter. Any other text that fails int.TryParse
            // leaves hostelId at 0, so an empty string or "abc" filters on F_HostelId=0.
            if (strHostelId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                int hostelId;
                int.TryParse(strHostelId.Trim(), out hostelId);
                strWhere += " F_HostelId=" + hostelId.ToString() + " ";
            }
            // Follows the same rule as the hostel filter: unparsable text becomes 0.
            if (strHostelRoomId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                int hostelRoomId;
                int.TryParse(strHostelRoomId.Trim(), out hostelRoomId);
                strWhere += " F_HostelRoomId=" + hostelRoomId.ToString() + " ";
            }
            if (strHostelRoomBedId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                int hostelRoomBedId;
                int.TryParse(strHostelRoomBedId.Trim(), out hostelRoomBedId);
                strWhere += " F_HostelRoomBedId=" + hostelRoomBedId.ToString() + " ";
            }
            if (strIsIn.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // bool.Parse accepts only "true" or "false" in any letter case and throws
                // otherwise; the result is written into the clause as 1 or 0.
                if (bool.Parse(strIsIn.Trim()) == true)
                {
                    strIsIn = "1";
                }
                else
                {
                    strIsIn = "0";
                }
                strWhere += " F_IsIn=" + strIsIn + " ";
            }
            #endregion 

            string HTMLStr = "";


            #region 拼接表头
            // The first header cell is a select-all checkbox whose group matches the name of the
            // row checkboxes.
            string thead = "<thead style='text-align:center;'><tr>"; //开始表头
            thead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";//表头，控制的，请勿动
            for (int i = 0; i < Head.Length; i++)
            {
                // Each header cell calls HostelCheck_OrderBy with the matching field name.
                // $F_NameEn must be replaced before $F_Name, because $F_Name is a prefix of
                // $F_NameEn and would otherwise leave 'En' after the label.
                thead += @"<th onclick=""HostelCheck_OrderBy('$F_NameEn')"">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            thead += "<th width=\"70\">操作</th>";
            thead += "</tr></thead>"; //结束表头
            #endregion

            #region table 开始拼前半部分HTML
            HTMLStr += "<table id=\"HostelCheck_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + thead + "<tbody>";
            #endregion

            #region HTMLStr拼接中间的数据行
            int F_RowCount = 0,//记录行数
                F_PageCount = 0;//页数

            // Fetches only the requested page, and F_RowCount receives the total number of
            // matching rows for the pager footer. The sort text is used as passed, so callers hand
            // it over already cleaned.
            List<T_HostelCheck> HostelCheckList = T_HostelCheck.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out F_PageCount, out F_RowCount); //调用工程提供的分页FindAllByPage 方法
            for (int i = 0; i < HostelCheckList.Count; i++)
            {
                HTMLStr += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                HTMLStr += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", HostelCheckList[i].F_Id.ToString());

                // These tests run against the fixed listHeadCn, not the row, so they give the same
                // result for every row. They match substrings: "宿舍" also occurs in "宿舍楼" and
                // "是否在宿舍", so removing only that label from listHeadCn would still write its cell.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    HTMLStr += "<td>$F_Item</td>".Replace("$F_Item", HostelCheckList[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("宿舍楼") >= 0)
                {
                    // Names come through the related hostel, room and bed-student entities and are
                    // HTML-encoded before insertion.
                    HTMLStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(HostelCheckList[i].T_Hostel.F_Name.ToString()));
                }

                if (listHeadCn.IndexOf("宿舍") >= 0)
                {
                    HTMLStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(HostelCheckList[i].T_HostelRoom.F_Name.ToString()));
                }

                if (listHeadCn.IndexOf("入住人") >= 0)
                {
                    HTMLStr += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(HostelCheckList[i].T_HostelRoomBed.T_Student.F_Name.ToString()));
                }

                if (listHeadCn.IndexOf("是否在宿舍") >= 0)
                {
                    // F_IsIn is shown as a tick or cross icon rather than text.
                    HTMLStr += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", (HostelCheckList[i].F_IsIn.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"));
                }
                if (listHeadCn.IndexOf("检查日期") >= 0)
                {
                    // The three dates use DateTime.ToString, so their format follows the server's
                    // current culture.
                    HTMLStr += "<td>$F_Item</td>".Replace("$F_Item", HostelCheckList[i].F_CheckDate.ToString());
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    HTMLStr += "<td>$F_Item</td>".Replace("$F_Item", HostelCheckList[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    HTMLStr += "<td>$F_Item</td>".Replace("$F_Item", HostelCheckList[i].F_UpdateDate.ToString());
                }

                // Adds the delete and edit links for each row; the edit link opens the Edit action
                // in a dialog and carries the record's id and type id.
                HTMLStr += @"<td><a title=""删除"" href=""#this"" class=""btnDel"" onclick=""HostelCheck_DelItem('$F_Id');"">删除</a><a class=""btnEdit"" href=""/HostelCheck/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id"" target=""dialog"" mask=""true"" title=""[宿舍查房]信息编辑"" max=""true"" rel=""HostelCheckEditPage"" resizable=""true"" drawable=""true"" close=""HostelCheck_closedialog"" param=""{msg:'gogo'}""><span>编辑</span></a></td>".Replace("$F_Id", HostelCheckList[i].F_Id.ToString()).Replace("$F_TypeId", HostelCheckList[i].F_TypeId.ToString());
                HTMLStr += "</tr>";
            }

            HTMLStr += "</tbody></table>"; //table 拼接HTML完成
            #endregion

            #region 脚部
            // The pager template holds $F_RowCount twice, and the final Replace fills both.
            string Footstr = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='HostelCheck_numPerPage' name='HostelCheck_numPerPage' onchange='HostelCheck_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='HostelCheck_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Marks the option that matches the current page size; only 10, 20, 30 and 50 have a
            // case.
            switch (pageSize)
            {
                case 10:
                    Footstr = Footstr.Replace("$IsSelect10", " Selected='Selected'")
                    .Replace("$IsSelect20", "")
                    .Replace("$IsSelect30", "")
                    .Replace("$IsSelect50", "");
                    break;
                case 20:
                    Footstr = Footstr.Replace("$IsSelect10", "")
                    .Replace("$IsSelect20", " Selected='Selected'")
                    .Replace("$IsSelect30", "")
                    .Replace("$IsSelect50", "");
                    break;
                case 30:
                    Footstr = Footstr.Replace("$IsSelect10", "")
                    .Replace("$IsSelect20", "")
                    .Replace("$IsSelect30", " Selected='Selected'")
                    .Replace("$IsSelect50", "");
                    break;
                case 50:
                    Footstr = Footstr.Replace("$IsSelect10", "")
                    .Replace("$IsSelect20", "")
                    .Replace("$IsSelect30", "")
                    .Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The pagination div reads totalcount, numperpage and currentpage from these values,
            // e.g. 45 rows at size 20 on page 2.
            HTMLStr += Footstr.Replace("$F_RowCount", F_RowCount.ToString())
            .Replace("$F_PageSize", pageSize.ToString())
            .Replace("$F_CurrentPage", currentPage.ToString());

            #endregion
            return HTMLStr;
        }

        /// <summary>
        /// 删除T_HostelCheck记录
        /// </summary>
        /// <param name="ids">数据ID字符串</param>
        /// <returns>是否删除成功</returns>
        public static string Static_DeleteHostelCheckByIds(string ids)
        {
            // Expects a comma after every id, as in "3,5,", and removes the last character before
            // splitting, which gives "3,5".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Ids are parsed one at a time and deleted immediately, so a bad entry such as
                // "3,x," ends the loop with "false" after id 3 is already deleted. An empty
                // string, or a single id with no trailing comma, becomes "" and also returns
                // "false".
                string[] idsArr = ids.Split(',');
                for (int i = 0; i < idsArr.Length; i++)
                {
                    T_HostelCheck.Delete("F_Id=" + int.Parse(idsArr[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        /// <summary>
        /// T_HostelCheck编辑视图
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // With an F_Id in the query string, the existing record is loaded and the room and bed
            // dropdowns are filled for its hostel and room; without one, a new record is prepared.
            T_HostelCheck info = new T_HostelCheck();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                info = T_HostelCheck.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                ViewData["DroupInfo_HostelRoom"] = T_HostelRoom.GetItemListByHostelId(info.F_HostelId);
                ViewData["DroupInfo_HostelRoomBed"] = T_HostelRoomBed.GetItemListByHostelRoomId(info.F_HostelRoomId);
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    info.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                // A new record starts with all three dates set to now and the user id taken from
                // the session. Its room and bed dropdowns are empty because no hostel is chosen
                // yet.
                info.F_CheckDate = DateTime.Now;
                info.F_AddDate = DateTime.Now;
                info.F_UpdateDate = DateTime.Now;
                info.F_UserId = int.Parse(Session["UserId"].ToString());

                ViewData["DroupInfo_HostelRoom"] = DroupInfo.Get_Null();
                ViewData["DroupInfo_HostelRoomBed"] = DroupInfo.Get_Null();
            }
            ViewData.Model = info;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_Hostel"] = T_Hostel.GetItemListMore();

            #region 相应栏目类型的下拉菜单列表
            // The type dropdown uses the TypeId query value. If that value is missing or not a
            // number, the parse throws and the default 10152 is used.
            int F_TypeId = 10152;
            try
            {
                F_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                F_TypeId = 10152;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(F_TypeId);
            #endregion

            return View();
        }
        /// <summary>
        /// T_HostelCheck列表视图
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // The list page starts with the hostel dropdown filled, while the room and bed
            // dropdowns hold only a placeholder prompt.
            ViewData["DroupInfo_Hostel"] = T_Hostel.GetItemListMore();
            ViewData["DroupInfo_HostelRoom"] = DroupInfo.Get_NullUserInfo("请选择宿舍");
            ViewData["DroupInfo_HostelRoomBed"] = DroupInfo.Get_NullUserInfo("请选住宿人");
            ViewData["DroupInfo_TrueOrFalseMore"] = DroupInfo.Get_TrueFalseMoreUserInfo("是否在住");
            return View();
        }
        #region Action 列表
        /// <summary>
        /// 获取列表HTML
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetHostelCheckList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strHostelId, string strHostelRoomId, string strHostelRoomBedId, string strIsIn)
        {
            // Returns the table HTML as the single element of a JSON array. The filter starts from
            // string.Empty, so the strWhere sent by the client is not used; only the named search
            // fields build the clause, and the sort text is checked first.
            List<string> jsonData = new List<string>();
            jsonData.Add(Static_GetHostelCheckList(string.Empty, NormalizeOrder(strOrder), pageSize, currentPage, TypeId, strName, strHostelId, strHostelRoomId, strHostelRoomBedId, strIsIn));
            return Json(jsonData);
        }

        /// <summary>
        /// 排序条件只允许列表头中的字段及 asc/desc
        /// </summary>
        private static string NormalizeOrder(string strOrder)
        {
            // Accepts a comma list of items in the form 'field' or 'field asc|desc', where field
            // is one of HeadEn. Blank items are skipped, and any other bad item makes the whole
            // result "". Example: " F_Id desc, ,F_AddDate" gives "F_Id desc,F_AddDate", while
            // "F_Id drop" or "Name asc" gives "".
            if (strOrder == null)
            {
                return "";
            }
            List<string> parts = new List<string>();
            foreach (string item in strOrder.Split(','))
            {
                // Splitting on spaces and tabs with empty entries removed collapses repeated
                // whitespace, so 'F_Id   desc' is rebuilt as 'F_Id desc'.
                string[] tokens = item.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0)
                {
                    continue;
                }
                if (tokens.Length > 2 || Array.IndexOf(HeadEn, tokens[0]) < 0)
                {
                    return "";
                }
                // The direction check ignores case but keeps the caller's spelling, so 'F_Id DESC'
                // stays as given.
                if (tokens.Length == 2 && !tokens[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                {
                    return "";
                }
                parts.Add(string.Join(" ", tokens));
            }
            return string.Join(",", parts.ToArray());
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="ids">ID数组字符串</param>
        /// <returns>是否删除成功</returns>
        [HttpPost]
        public ActionResult Action_DeleteHostelCheckByIds(string ids)
        {
            // Returns "true" or "false" as the single element of a JSON array.
            List<string> jsonData = new List<string>();
            jsonData.Add(Static_DeleteHostelCheckByIds(ids));
            return Json(jsonData);
        }

        /// <summary>
        /// Form新增,编辑,风格
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Every reply is a T_AnswerInfo serialized as JSON with content type text/html;
            // statusCode "300" marks a rejected or failed request and "200" a success.
            T_AnswerInfo Info = new T_AnswerInfo();

            #region 非空验证
            // A form value of "0" means nothing was chosen in that dropdown. Hostel, room and bed
            // are checked in that order, and only the first unchosen one is reported.
            if (Request.Form["F_HostelId"].ToString().Trim() == "0")
            {
                Info.message = "请先选择宿舍楼！";
                Info.statusCode = "300";
                return Json(Info, "text/html");
            }
            if (Request.Form["F_HostelRoomId"].ToString().Trim() == "0")
            {
                Info.message = "请先选择宿舍！";
                Info.statusCode = "300";
                return Json(Info, "text/html");
            }
            if (Request.Form["F_HostelRoomBedId"].ToString().Trim() == "0")
            {
                Info.message = "请先选择入住人！";
                Info.statusCode = "300";
                return Json(Info, "text/html");
            }
            // Action selects the path: "Edit" loads and overwrites an existing record, and "Add"
            // inserts a new one.
            if (Request.Form["Action"] == null)
            {
                Info.message = "添加失败，未传入执行参数！";
                Info.statusCode = "300";
                return Json(Info, "text/html");
            }
            #endregion

            T_HostelCheck modelHostelCheck = new T_HostelCheck();
            // For an edit, the stored record is loaded first, and then every field below is
            // overwritten from the form, including F_Id.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                modelHostelCheck = T_HostelCheck.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {

                #region 判断用户选择问题

                if (Request.Form["F_HostelId"].Trim() == "0")
                {
                    Info.message = "请选择宿舍楼！";
                    Info.statusCode = "300";
                    return Json(Info, "text/html");
                }
                if (Request.Form["F_HostelRoomId"].Trim() == "0")
                {
                    Info.message = "请选择宿舍！";
                    Info.statusCode = "300";
                    return Json(Info, "text/html");
                }
                if (Request.Form["F_HostelRoomBedId"].Trim() == "0")
                {
                    Info.message = "请选择入住人！";
                    Info.statusCode = "300";
                    return Json(Info, "text/html");
                }
                #endregion

                // All values are parsed from the form. A missing or malformed field throws, and
                // the catch below reports it with status 300 before anything is saved.
                modelHostelCheck.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                modelHostelCheck.F_HostelId = int.Parse(Request.Form["F_HostelId"].ToString());
                modelHostelCheck.F_HostelRoomId = int.Parse(Request.Form["F_HostelRoomId"].ToString());
                modelHostelCheck.F_HostelRoomBedId = int.Parse(Request.Form["F_HostelRoomBedId"].ToString());
                modelHostelCheck.F_IsIn = bool.Parse(Request.Form["F_IsIn"].ToString());
                modelHostelCheck.F_Info = Request.Form["F_Info"].ToString();
                modelHostelCheck.F_CheckDate = DateTime.Parse(Request.Form["F_CheckDate"].ToString());
                modelHostelCheck.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                modelHostelCheck.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                modelHostelCheck.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());

                modelHostelCheck.F_Name = Request.Form["F_Name"].ToString();
                modelHostelCheck.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch (Exception ex)
            {
                Info.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                Info.statusCode = "300";
                return Json(Info, "text/html");
            }
            //最后开始把数据内容更新或新增到数据库
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 添加数据到数据库

                try
                {
                    // Save writes the new record, and the success message appends its F_Id after a
                    // '|' separator, e.g. "添加成功|57".
                    XCode.Entity<T_HostelCheck>.Save(modelHostelCheck);
                    if (modelHostelCheck != null)
                    {
                        Info.message = "添加成功|" + modelHostelCheck.F_Id.ToString();
                        Info.statusCode = "200";
                        return Json(Info, "text/html");
                    }
                    else
                    {
                        Info.message = "添加失败";
                        Info.statusCode = "300";
                        return Json(Info, "text/html");
                    }

                }
                catch (Exception ex)
                {
                    Info.message = "添加失败" + ex.ToString();
                    Info.statusCode = "300";
                    return Json(Info, "text/html");
                }
                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 更新内容并保存到数据库
                try
                {
                    // Writes the overwritten fields back to the existing record.
                    XCode.Entity<T_HostelCheck>.Update(modelHostelCheck);
                    Info.message = "更新成功";
                    Info.statusCode = "200";
                    return Json(Info, "text/html");
                }
                catch (Exception ex)
                {
                    Info.message = "更新失败" + ex.ToString();
                    Info.statusCode = "300";
                    return Json(Info, "text/html");
                }
                #endregion
            }

            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }

        #endregion
    }
}
