/*
 * Runs the admin pages for hostel log records: an edit form, a list page, a JSON endpoint that
 * returns one page of records as an HTML table, a delete endpoint and a save endpoint. A list
 * request goes from Action_GetHostelLogList, which checks the sort key, into
 * Static_GetHostelLogList. That method builds a WHERE clause from a type and a title, fetches one
 * page with FindAllByPage, and renders the rows and a pager footer as a string. The static Head
 * and HeadEn arrays are shared by both, pairing each column label with its sort key by index. Edit
 * prepares the form model and dropdown data, and Action_Edit_Add reads the posted form and then
 * saves or updates.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using XCode;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class HostelLogController : Controller
    {

        /// <summary>
        /// Two parallel '#'-separated lists: entry i of the Chinese labels heads the column whose
        /// sort key is entry i of the field names, so both must keep the same count (six) and
        /// order.
        /// </summary>
        public static string listHeadCn = "序号#标题#发生日期#添加日期#更新日期#添加人";
        public static string listHeadEn = "F_Id#F_Title#F_HappenDate#F_AddDate#F_UpdateDate#F_UserId";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// With a non-empty F_Id query value it loads that record; otherwise it builds a new one
        /// with current dates and user 1. A non-numeric F_Id or F_TypeId makes int.Parse throw.
        /// </summary>
        public ActionResult Edit()
        {
            T_HostelLog m = new T_HostelLog();
            
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                m = T_HostelLog.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));

            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    m.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                m.F_HappenDate = DateTime.Now;
                m.F_AddDate = DateTime.Now;
                m.F_UpdateDate = DateTime.Now;
                m.F_UserId = 1;
                
                
            }
            ViewData.Model = m;

            //显示信息
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // When TypeId is absent, the indexer yields null and ToString throws; the catch then
            // falls back to 10150, as it does for a non-numeric value.
            int TypeId = 10150;
            try { TypeId = int.Parse(Request.QueryString["TypeId"].ToString()); }
            catch { TypeId = 10150; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            
            return View();
        }

        public ActionResult List()
        {
            return View();
        }

        #region 一些静态函数
        /// <summary>
        /// Parameters strWhere and strName may be extended here; TypeId selects a set of type ids,
        /// and the result is the table markup followed by the pager markup.
        /// </summary>
        public static string Static_GetHostelLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            //处理类型
            if (TypeId.Trim() != "")
            {
                // TypeId is left-padded to eight digits, so "12" becomes "00000012" and matches
                // every type whose F_Path contains ",00000012,".
                List<T_Type> typelist = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                // Joins the matched ids with commas and then trims the trailing comma, e.g. ids 12
                // and 15 give "12,15".
                for (int i = 0; i < typelist.Count; i++)
                {
                    TypeId = TypeId + typelist[i].F_Id + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // The null-coalesce lets a null strWhere pass; concatenating null with a
                    // string yields just the string.
                    if ((strWhere ?? "").Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                { }
            }
            //处理名称
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Single quotes are doubled so the title text stays inside the SQL string literal.
                strWhere = strWhere + " F_Title like '%" + strName.Replace("'", "''") + "%' ";
            }
            //拼接输出表格
            String resultInfo = "";
            String ECWF_HeadInfo = "<thead style='text-align:center;'><tr>";
            ECWF_HeadInfo += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" must be replaced before "$F_Name", since the shorter token is a
                // prefix of the longer one and would otherwise consume it.
                ECWF_HeadInfo += "<th onclick=\"HostelLog_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            ECWF_HeadInfo += "<th width=\"70\">操作</th>";
            ECWF_HeadInfo += "</tr></thead>";
            resultInfo += "<table id=\"HostelLog_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + ECWF_HeadInfo + "<tbody>";
            #region 如果用AJAX则需要返回记录集数量
            int TotalCount = 0;
            int PageCount = 0;
            // Returns only the requested page; TotalCount is the full match count that the pager
            // footer shows.
            List<T_HostelLog> FormDataList = T_HostelLog.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out TotalCount);
            #endregion
            for (int i = 0; i < FormDataList.Count; i++)
            {
                resultInfo += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                resultInfo += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", FormDataList[i].F_Id.ToString());
                // Each cell is emitted only if its label is still in listHeadCn, so deleting a
                // label drops both header and column; reordering the list moves headers but not
                // these cells.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    resultInfo += "<td>$F_Item</td>".Replace("$F_Item", FormDataList[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("标题") >= 0)
                {
                    // Title and user name are HTML-encoded; ids and dates are emitted as their
                    // ToString text.
                    resultInfo += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(FormDataList[i].F_Title.ToString()));
                }
                if (listHeadCn.IndexOf("发生日期") >= 0)
                {
                    resultInfo += "<td>$F_Item</td>".Replace("$F_Item", FormDataList[i].F_HappenDate.ToString());
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    resultInfo += "<td>$F_Item</td>".Replace("$F_Item", FormDataList[i].F_AddDate.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    resultInfo += "<td>$F_Item</td>".Replace("$F_Item", FormDataList[i].F_UpdateDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    // Reads the name through the record's T_User relation.
                    resultInfo += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(FormDataList[i].T_User.F_Name.ToString()));
                }

                // Replace swaps every occurrence, so $F_Id fills both the delete call and the edit
                // link, which passes F_TypeId and F_Id to Edit.
                resultInfo += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"HostelLog_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/HostelLog/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[宿舍日常记录]信息编辑\" max=\"true\" rel=\"HostelLogEditPage\" resizable=\"true\" drawable=\"true\" close=\"HostelLog_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", FormDataList[i].F_Id.ToString()).Replace("$F_TypeId", FormDataList[i].F_TypeId.ToString());

                resultInfo += "</tr>";
            }
            resultInfo += "</tbody></table>";
            // Pager footer template; the $ tokens are filled below.
            string OtherInfo = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='HostelLog_numPerPage' name='HostelLog_numPerPage' onchange='HostelLog_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='HostelLog_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only 10, 20, 30 and 50 are handled; any other size matches no case, so the $IsSelect
            // tokens stay in the markup and no option is selected.
            switch (pageSize)
            {
                case 10:
                    OtherInfo = OtherInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    OtherInfo = OtherInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    OtherInfo = OtherInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    OtherInfo = OtherInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // $F_RowCount appears twice in the template and both are filled with TotalCount.
            resultInfo += OtherInfo.Replace("$F_RowCount", TotalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return resultInfo;
        }

        /// <summary>
        /// Expects ids with a trailing comma, e.g. "3,7," becomes "3,7" and deletes F_Id 3 and then
        /// 7. An unparsable entry returns "false", but deletions made before it stay done; an empty
        /// string splits to one empty entry and also returns "false".
        /// </summary>
        public static string Static_DeleteHostelLogByIds(string ids)
        {
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idss = ids.Split(',');
                for (int i = 0; i < idss.Length; i++)
                {
                    T_HostelLog.Delete("F_Id=" + int.Parse(idss[i]));
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        #endregion

        #region Action
        public ActionResult Action_GetHostelLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> resultS = new List<string>();
            // The sort key passes only if it equals a HeadEn entry or an entry plus " desc";
            // anything else becomes an empty order. The client's strWhere is replaced by an empty
            // string.
            resultS.Add(Static_GetHostelLogList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            // The HTML string is wrapped in a one-element list for the JSON reply.
            return Json(resultS, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult Action_DeleteHostelLogByIds(string ids)
        {
            List<string> resultS = new List<string>();
            resultS.Add(Static_DeleteHostelLogByIds(ids));
            return Json(resultS, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Request validation is switched off, so posted fields such as F_Info may contain HTML
        /// markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            // Replies use statusCode "200" for success and "300" for failure, serialized with a
            // text/html content type.
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            T_HostelLog m = new T_HostelLog();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                m = T_HostelLog.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            try
            {
                // A missing F_Title makes Trim throw; the catch below reports it as an unknown
                // error.
                if (Request.Form["F_Title"].Trim() == "")
                {
                    answerInfo.message = "名称不能为空！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }

                        // Every field, F_Id included even on Add, must be present and parsable; a
                        // missing or malformed one throws and its exception text is returned in
                        // the message.
                        m.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                        m.F_Title = Request.Form["F_Title"].ToString();
                        m.F_File = Request.Form["F_File"].ToString();
                        m.F_Info = Request.Form["F_Info"].ToString();
                        m.F_HappenDate = DateTime.Parse(Request.Form["F_HappenDate"].ToString());
                        m.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                        m.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                        m.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                        m.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch (Exception ex)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            // After Save, the reply carries the record id after a '|' separator, e.g. "添加成功|42".
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_HostelLog.Save(m);
                    if (m != null)
                    {
                        answerInfo.message = "添加成功|" + m.F_Id.ToString();
                        answerInfo.statusCode = "200";
                        return Json(answerInfo, "text/html");
                    }
                    else
                    {
                        answerInfo.message = "添加失败";
                        answerInfo.statusCode = "300";
                        return Json(answerInfo, "text/html");
                    }

                }
                catch (Exception ex)
                {

                    answerInfo.message = "添加失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
                
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    T_HostelLog.Update(m);
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                    
                }
                catch (Exception ex)
                {
                    answerInfo.message = "更新失败" + ex.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }

            // An Action value other than Add or Edit reaches this point after the fields are
            // assigned, and nothing is saved.
            return View();
        }

        #endregion
    }
}
