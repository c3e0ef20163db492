/*
 * Serves the admin screens for memoranda with the same list, edit, delete and add/edit flow as the
 * other control-panel controllers, but limited to the logged-in user through Session["UserId"].
 * The list filter always adds that user's id, deletes carry it in their condition, edits of other
 * users' records are refused, and saved records take their owner from the session instead of the
 * form. Sort keys pass through SafeOrder before they reach the paging query. The list has an extra
 * expiry column from T_IsOutDate, and the add/edit handler also requires a non-empty name and
 * content. Every method that reads Session["UserId"] needs it to be set.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MelteLio.Common.Helper;
using System.Web.UI.WebControls.WebParts;
using MelteLio.Entities;
using MelteLio.Entities.Model;
using MelteLio.Entities.Model.Common;
using MelteLio.Common;
using System.Web.Mvc;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class MemorandumController : Controller
    {
        /// <summary>
        /// Display headers separated by '#'. The entry at index i names the same column as the
        /// entry at index i of listHeadEn.
        /// </summary>
        public static string listHeadCn = "序号#名称#附件#过期日期#添加日期";
        /// <summary>
        /// Column names used as sort keys when a header is clicked, and as the allowed columns in
        /// SafeOrder.
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_File#F_EndDate#F_AddDate";
        /// <summary>
        /// Both arrays are split once, when the class is initialised, and are shared by all
        /// requests.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        #region 静态方法 - Static_GetMemorandumList - 获取信息
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序信息</param>
        /// <param name="pageSize">页码大小</param>
        /// <param name="currentPage">当前页码</param>
        /// <param name="TypeId">类别编号</param>
        /// <param name="strName">查询字符串</param>
        /// <returns>信息串</returns>
        public static string Static_GetMemorandumList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Expands a type id to that type and its descendants by looking for ",<8-digit
            // zero-padded id>," in F_Path. For example, "7" becomes '%,00000007,%'.
            if (TypeId.Trim() != "")
            {
                List<T_Type> List = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                // Reuses TypeId to collect the matching ids as a comma list.
                TypeId = "";
                for (int i = 0; i < List.Count; i++)
                    TypeId = TypeId + List[i].F_Id.ToString() + ",";

                // Drops the trailing comma, so "7,9," becomes "7,9".
                if (TypeId.Length > 0) TypeId = TypeId.Substring(0, TypeId.Length - 1);
                try
                {
                    if (strWhere.Trim() != "") strWhere = strWhere + " and";//修复 and
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            // The owner condition is always added, so the list shows only the current user's
            // memoranda. If Session["UserId"] is missing, ToString throws here.
            if (strWhere.Trim() != "") strWhere = strWhere + " and";//修复 and
            strWhere = strWhere + " F_UserId=" + System.Web.HttpContext.Current.Session["UserId"].ToString();            
            // Name search by substring, with single quotes doubled.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere = strWhere + " and";//修复 and
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            string Str_Temp = "";
            // The first header cell holds a checkbox for the "ids" group. Each data header calls
            // Memorandum_OrderBy with its English column name.
            string Thead = "<thead style='text-align:center;'><tr>";
            Thead = Thead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
                Thead = Thead + "<th onclick=\"Memorandum_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            // The expiry column is not in Head, so it has no sort key. It matches the cell written
            // after the date cells.
            Thead = Thead + "<th>是否过期</th>";
            Thead = Thead + "<th width=\"70\">操作</th>";
            Thead = Thead + "</tr></thead>";
            Str_Temp = Str_Temp + "<table id=\"Memorandum_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + Thead + "<tbody>";

            int RowCount = 0;
            int PageCount = 0;
            // strOrder reaches the query only after SafeOrder has checked it. RowCount receives
            // the total number of matches for the pager.
            List<T_Memorandum> m_M = T_Memorandum.FindAllByPage(strWhere, SafeOrder(strOrder), "*", currentPage, pageSize, out PageCount, out RowCount);
            for (int i = 0; i < m_M.Count; i++)
            {
                Str_Temp += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                Str_Temp += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", m_M[i].F_Id.ToString());
                // Each cell is written only when its header appears in listHeadCn, and these lines
                // must follow the header order.
                if (listHeadCn.IndexOf("序号") >= 0) Str_Temp += "<td>$F_Item</td>".Replace("$F_Item", m_M[i].F_Id.ToString());
                if (listHeadCn.IndexOf("名称") >= 0) Str_Temp += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(m_M[i].F_Name.ToString()));
                // A null F_File shows as empty. Every '|' is removed before encoding, so
                // "a.pdf|b.doc" shows as "a.pdfb.doc".
                if (listHeadCn.IndexOf("附件") >= 0) Str_Temp += "<td>$F_Item</td>".Replace("$F_Item", m_M[i].F_File == null ? "" : HttpUtility.HtmlEncode(m_M[i].F_File.ToString().Replace("|","")));
                if (listHeadCn.IndexOf("过期日期") >= 0) Str_Temp += "<td>$F_Item</td>".Replace("$F_Item", m_M[i].F_EndDate.ToString());                
                if (listHeadCn.IndexOf("添加日期") >= 0) Str_Temp += "<td>$F_Item</td>".Replace("$F_Item", m_M[i].F_AddDate.ToString());
                // T_IsOutDate true shows a red 是, and false shows a green 否.
                Str_Temp += "<td>$F_Item</td>".Replace("$F_Item", m_M[i].T_IsOutDate?"<span style='color:red'>是<span>":"<span style='color:green'>否<span>");

                // The edit link passes Action=Edit, F_TypeId and F_Id, which Edit and
                // Action_Edit_Add read.
                Str_Temp += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Memorandum_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Memorandum/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[备忘录]信息编辑\" max=\"true\" rel=\"MemorandumEditPage\" resizable=\"true\" drawable=\"true\" close=\"Memorandum_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", m_M[i].F_Id.ToString()).Replace("$F_TypeId", m_M[i].F_TypeId.ToString());
                Str_Temp += "</tr>";
            }
            Str_Temp += "</tbody></table>";
            
            // Pager template. The $IsSelectNN tokens mark the selected page size, and the $F_
            // tokens take the counts below.
            string toolBar = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='Memorandum_numPerPage' name='Memorandum_numPerPage' onchange='Memorandum_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Memorandum_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only 10, 20, 30 and 50 are matched. For any other pageSize, no option is marked
            // selected.
            switch (pageSize)
            {
                case 10:
                    toolBar = toolBar.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    toolBar = toolBar.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    toolBar = toolBar.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    toolBar = toolBar.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // Replace changes every occurrence, so $F_RowCount fills both the visible total and
            // the totalcount attribute.
            Str_Temp += toolBar.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString()); ;


            return Str_Temp;
        }

        /// <summary>
        /// Trims the input and compares it, ignoring case, with each HeadEn column alone or
        /// followed by " asc" or " desc". On a match it returns the trimmed text, otherwise "", so
        /// no order is applied. For example, " f_name DESC " gives "f_name DESC", while "F_Name, x"
        /// and null give "".
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            string s = (strOrder ?? "").Trim();
            foreach (string col in HeadEn)
                foreach (string dir in new[] { "", " asc", " desc" })
                    if (string.Equals(s, col + dir, StringComparison.OrdinalIgnoreCase)) return s;
            return "";
        }
        #endregion

        #region 方法 - Edit - 信息编辑页
        /// <summary>
        /// 信息编辑页
        /// </summary>
        /// <returns>result</returns>
        public ActionResult Edit()
        {
            // A non-empty F_Id loads that record. Otherwise a new record gets the optional
            // F_TypeId, the current time for its end, added and updated dates, and user 1.
            T_Memorandum m_M = new T_Memorandum();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                m_M = T_Memorandum.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                    m_M.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                m_M.F_EndDate = DateTime.Now;//默认一个时间                        
                m_M.F_AddDate = DateTime.Now;
                m_M.F_UpdateDate = DateTime.Now;
                m_M.F_UserId = 1;
            }

            ViewData.Model = m_M;

            // Option lists that the edit view binds to its dropdowns.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            // A missing or non-integer TypeId query value throws, and the catch falls back to the
            // default root for T_Type.GetItemList.
            int TypeId = 10093;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { TypeId = 10093;}
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }
        #endregion

        #region 方法 - List - 备忘录的列表
        /// <summary>
        /// 备忘录的列表
        /// </summary>
        /// <returns>result</returns>
        public ActionResult List()
        {
            // The view renders an empty shell. Its rows come from Action_GetMemorandumList.
            return View();
        }
        #endregion

        #region 方法 - Action_GetMemorandumList - 获取信息
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序信息</param>
        /// <param name="pageSize">页码大小</param>
        /// <param name="currentPage">当前页码</param>
        /// <param name="TypeId">类型编号</param>
        /// <param name="strName">查询字符串</param>
        /// <returns>result</returns>
        public ActionResult Action_GetMemorandumList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            // Any strWhere from the client is replaced by "". strOrder goes on unchanged because
            // the static method filters it through SafeOrder.
            list.Add(Static_GetMemorandumList("", strOrder, pageSize, currentPage, TypeId, strName));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region 方法 - Action_DeleteMemorandumByIds - 删除信息
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="ids">names1@names2@names3,</param>
        /// <returns>result</returns>
        [HttpPost]
        public ActionResult Action_DeleteMemorandumByIds(string ids)
        {
            // The reply is a one-item list holding "true" or "false".
            List<string> list = new List<string>();
            //删除信息
            list.Add(Static_DeleteMemorandumByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        #region 静态方法 - Static_DeleteMemorandumByIds - 删除信息
        /// <summary>
        /// 删除信息
        /// </summary>
        /// <param name="ids">names1@names2@names3,</param>
        /// <returns>result</returns>
        public static string Static_DeleteMemorandumByIds(string ids)
        {
            // ids is expected to end with a comma, for example "4,8,", which becomes "4,8".
            if (ids.Length > 0) ids = ids.Substring(0, ids.Length - 1);
            try
            {
                //得到欲删除信息
                string[] idsArr = ids.Split(',');
                for (int i = 0; i < idsArr.Length; i++)
                {
                    // The condition also requires F_UserId to be the session user. An id owned by
                    // someone else deletes nothing, yet the result can still be "true". A parse
                    // failure returns "false" and keeps any deletes already done.
                    T_Memorandum.Delete("F_Id=" + int.Parse(idsArr[i]) + " and F_UserId=" + int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString()));
                }
            }
            catch 
            {
                return "false";
            }
            return "true";
        }
        #endregion

        #endregion

        #region 方法 - Action_Edit_Add - 添加和编辑信息
        /// <summary>
        /// 添加和编辑信息
        /// </summary>
        /// <returns>result</returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            #region 提交数据
            // The posted Action field chooses "Add" or "Edit". Without it, the handler fails at
            // once with status 300.
            T_AnswerInfo m_Answer = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                m_Answer.message = "添加失败，未传入执行参数！";
                m_Answer.statusCode = "300";
                return Json(m_Answer, "text/html");
            }

            T_Memorandum m_M = new T_Memorandum();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit, the stored record must exist and belong to the session user. The ids
                // are compared as strings.
                m_M = T_Memorandum.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (m_M == null || m_M.F_UserId.ToString() != System.Web.HttpContext.Current.Session["UserId"].ToString())
                {
                    m_Answer.message = "更新失败";
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }
            }
            
            try
            {
                // A missing F_Name or F_Info field throws on Trim, and the catch turns that into
                // the generic failure. A blank value gets its own message.
                if (Request.Form["F_Name"].Trim() == "")
                {
                    m_Answer.message = "名称不能为空！";
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }
                if (Request.Form["F_Info"].Trim() == "")
                {
                    m_Answer.message = "内容不能为空！";
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }
                m_M.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                m_M.F_Name = Request.Form["F_Name"].ToString();
                m_M.F_File = Request.Form["F_File"].ToString();
                m_M.F_EndDate = DateTime.Parse(Request.Form["F_EndDate"].ToString());
                m_M.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                m_M.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                // The owner always comes from the session, and any posted F_UserId is ignored.
                m_M.F_UserId = int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString());
                m_M.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                m_M.F_Info = Request.Form["F_Info"].ToString();
            }
            catch(Exception ex)
            {
                // Any parse failure or missing field returns 300 with the exception text appended.
                m_Answer.message = "配置失败，系统遇到未知错误，请联系管理员！"+ex.ToString();
                m_Answer.statusCode = "300";
                return Json(m_Answer, "text/html");
            }
            #endregion

            if (Request.Form["Action"].ToString() == "Add")
            {
                #region 添加新项

                // On add, the name must not match any memorandum. The condition has no F_UserId,
                // so names are unique across all users.
                List<T_Memorandum> m_MList = T_Memorandum.FindAll(" F_Name = '" + m_M.F_Name.Replace("'", "''") + "' ");
                if (m_MList.Count > 0)
                {
                    m_Answer.message = "名称已经存在，请修改后再提交！";
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }
                try
                {
                    T_Memorandum.Save(m_M);
                    if (m_M != null)
                    {
                        // The success message carries F_Id after the '|' separator.
                        m_Answer.message = "添加成功|" + m_M.F_Id;
                        m_Answer.statusCode = "200";
                        return Json(m_Answer, "text/html");
                    }
                    m_Answer.message = "添加失败";
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }
                catch
                {
                    m_Answer.message = "添加失败";
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }

                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region 更新新项

                // On edit, the uniqueness check leaves out the record's own F_Id, so keeping the
                // current name is accepted.
                List<T_Memorandum> m_MList = T_Memorandum.FindAll(" F_Name = '" + m_M.F_Name.Replace("'", "''") + "' and F_Id<>" + m_M.F_Id);
                if (m_MList.Count > 0)
                {
                    m_Answer.message = "名称已经存在，请修改后再提交！";
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }
                try
                {
                    // The ownership check above has already confirmed that m_M belongs to the
                    // session user before Update runs.
                    T_Memorandum.Update(m_M);
                    m_Answer.message = "更新成功";
                    m_Answer.statusCode = "200";
                    return Json(m_Answer, "text/html");
                }
                catch (Exception ex)
                {
                    m_Answer.message = "更新失败"+ex.ToString();
                    m_Answer.statusCode = "300";
                    return Json(m_Answer, "text/html");
                }

                #endregion
            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }
        #endregion
    }
}
