/*
 * Serves admin pages for post records scoped to a company taken from Session["Admin"]: the literal
 * "admin" maps to company 0, and any other value is used as the company id. Two builders render
 * list fragments: a read-only table, and an edit table with checkboxes and action links. Both
 * share the same filter steps and the "pageItemCount" cookie used by ModuleController. The JSON
 * actions ignore the client's strWhere and pass strOrder through SafeOrder. Edit prepares a T_Post
 * for the form, Action_Edit_Add saves it after a same-name check within the company, and
 * GetItemInfoByDepartmentId feeds a post dropdown for one department.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using XCode;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class PostController : Controller
    {
        /// <summary>
        /// Labels for the read-only table; each position pairs with the same position in
        /// listHeadEn.
        /// </summary>
        public static string listHeadCn = "所属部门#岗位名称#更新日期#添加人";//显示列名称
        public static string listHeadEn = "F_DepartmentId#F_Name#F_UpdateDate#F_UserId";//显示列英文名称
        /// <summary>
        /// Split once at type initialisation; later changes to the strings are not re-split.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        /// <summary>
        /// Column set for the edit table; it is kept separate so the two tables can show different
        /// columns.
        /// </summary>
        public static string listHeadCn_ListForEdit = "所属部门#岗位名称#更新日期#添加人";//显示列名称
        public static string listHeadEn_ListForEdit = "F_DepartmentId#F_Name#F_UpdateDate#F_UserId";//显示列英文名称
        public static string[] Head_ListForEdit = listHeadCn_ListForEdit.Split('#');
        public static string[] HeadEn_ListForEdit = listHeadEn_ListForEdit.Split('#');
        /// <summary>
        /// 获取岗位列表
        /// </summary>
        /// <returns></returns>
        public static string Static_GetPostList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentid)
        {
            // Same page-size rule as the module list: -1 reads the cookie or falls back to 20, and
            // any differing explicit size is written back for a year.
            string temp = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (temp == "" || temp == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(temp);
                }
            }
            if (temp == "" || temp == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if(CookieHelper.GetCookieValue("pageItemCount")!=pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //类别ID的相关处理
            List<T_Type> x;
            if (TypeId.Trim() != "")
            {
                // Every type whose F_Path contains TypeId is collected into a comma list of ids
                // for an IN filter, e.g. matches 5 and 12 give "5,12".
                x = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < x.Count; i++)
                {
                    TypeId=TypeId+x[i].F_Id.ToString()+",";
                }
                if (TypeId.Length>0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " " + " F_TypeId in(" + TypeId + ") " + "";
                }
                catch { }
            }
            //处理所属公司ID
            if (HttpContext.Current.Session["Admin"].ToString().Trim()== "admin")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " "+"F_CompanyId=0"+"";
            }
            else
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " " + "F_CompanyId=" + HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }
            if (strName.Trim()!="")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " " + "F_Name like '%"+strName.Replace("'", "''")+"%' " + "";
            }
            // The department filter is skipped for "" and "0". A non-numeric value leaves TryParse
            // at 0, so "abc" filters on F_Departmentid=0.
            if (strDepartmentid.Trim() != ""&&strDepartmentid.Trim()!="0")
            {
                int departmentIdValue;
                int.TryParse(strDepartmentid.Trim(), out departmentIdValue);
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " " + "F_Departmentid=" + departmentIdValue.ToString() + "" + "";
            }
            //处理头部信息
            string resultValue = "";
            // The read-only table has no checkbox or action columns, only the sortable labels.
            string headResult = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head.Length; i++)
            {
                headResult += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]); 
            }
            headResult += "</tr></thead>";
            //内容
            resultValue += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + headResult + "<tbody>";
            int pageCount = 0;
            int totalCount = 0;
            // totalCount is the value written into the pager's total.
            List<T_Post> objs = T_Post.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out totalCount, out pageCount);
            for (int i = 0; i < objs.Count; i++)
            {
                resultValue += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                if (listHeadCn.IndexOf("所属部门") >= 0)
                {
                    // Department and user names come from records related to each post; a null
                    // name gives an empty cell.
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].T_Department.F_Name == null ? "" : objs[i].T_Department.F_Name.ToString());
                }
                if (listHeadCn.IndexOf("岗位名称") >= 0)
                {
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].F_Name == null ? "" : HttpUtility.HtmlEncode(objs[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // Only the date part is shown.
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(objs[i].T_User.F_Name.ToString()));
                }
                resultValue += "</tr>";
            }
            resultValue += "</tbody></table>";
            string strPage = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>" +
"\r\n<option value='10' $IsSelect10>10</option>" +
"\r\n<option value='20' $IsSelect20>20</option>" +
"\r\n<option value='30' $IsSelect30>30</option>" +
"\r\n<option value='50' $IsSelect50>50</option>" +
"\r\n</select>" +
"\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only 10, 20, 30 and 50 have a case; each case selects its own option and blanks the
            // other three markers.
            switch (pageSize)
            {
                case 10:
                    strPage = strPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            // Table and pager are returned as one fragment.
            resultValue += strPage.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return resultValue;
        }
        /// <summary>
        /// 获取岗位列表
        /// </summary>
        /// <returns></returns>
        public static string Static_GetPostList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId)
        {
            // Same cookie handling as the read-only list.
            string temp = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (temp == "" || temp == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(temp);
                }
            }
            if (temp == "" || temp == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //类别ID的相关处理
            List<T_Type> x;
            if (TypeId.Trim() != "")
            {
                // Type ids are collected into an IN list in the same way as in the read-only
                // builder.
                x = T_Type.FindAll(" F_Path like '%"+TypeId.Replace("'", "''")+"%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < x.Count; i++)
                {
                    TypeId = TypeId + x[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";
                    strWhere += " " + " F_TypeId in(" + TypeId + ") " + "";
                }
                catch { }
            }
            //处理所属公司ID
            if (HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " " + "F_CompanyId=0" + "";
            }
            else
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " " + "F_CompanyId=" + HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " " + "F_Name like '%" + strName.Replace("'", "''") + "%' " + "";
            }
            // Unlike the read-only list, "0" is not skipped here, so it filters on
            // F_DepartmentId=0.
            if (strDepartmentId.Trim() != "")
            {
                int departmentIdValue;
                int.TryParse(strDepartmentId.Trim(), out departmentIdValue);
                if (strWhere.Trim() != "")
                    strWhere += " and";
                strWhere += " " + "F_DepartmentId=" + departmentIdValue.ToString() + "" + "";
            }
            //处理头部信息
            string resultValue = "";
            string headResult = "<thead style='text-align:center;'><tr>";
            // A select-all checkbox heads the column of row checkboxes named "ids".
            headResult += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head_ListForEdit.Length; i++)
            {
                headResult += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForEdit[i]).Replace("$F_Name", Head_ListForEdit[i]);
            }
            headResult += "<th width=\"70\">操作</th>";
            headResult += "</tr></thead>";
            //内容
            resultValue += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + headResult + "<tbody>";
            int pageCount = 0;
            int totalCount = 0;
            List<T_Post> objs = T_Post.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out totalCount, out pageCount);
            for (int i = 0; i < objs.Count; i++)
            {
                resultValue += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // A row whose name is exactly "管理员" gets an empty checkbox cell and, further on,
                // an empty action cell, so it cannot be selected for batch delete or edited from
                // this table.
                if(objs[i].F_Name=="管理员")
                {
                    resultValue += "<td></td>".Replace("$F_Id", objs[i].F_Id.ToString());
                }
                else
                {
                    resultValue += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", objs[i].F_Id.ToString());
                }
                if (listHeadCn_ListForEdit.IndexOf("所属部门") >= 0)
                {
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].T_Department.F_Name == null ? "" : objs[i].T_Department.F_Name.ToString());
                }
                if (listHeadCn_ListForEdit.IndexOf("岗位名称") >= 0)
                {
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].F_Name == null ? "" : objs[i].F_Name.ToString());
                }
                if (listHeadCn_ListForEdit.IndexOf("更新日期") >= 0)
                {
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn_ListForEdit.IndexOf("添加人") >= 0)
                {
                    resultValue += "<td>$F_Item</td>".Replace("$F_Item", objs[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(objs[i].T_User.F_Name.ToString()));
                }
                if (objs[i].F_Name == "管理员")
                {
                    resultValue += "<td></td>".Replace("$F_Id", objs[i].F_Id.ToString()).Replace("$F_TypeId", objs[i].F_TypeId.ToString());
                }
                else
                {
                    // Delete calls Item_DelItem with the id; edit opens Edit with the post's type
                    // and id.
                    resultValue += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Post/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[岗位]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", objs[i].F_Id.ToString()).Replace("$F_TypeId", objs[i].F_TypeId.ToString());
                }
                resultValue += "</tr>";
            }
            resultValue += "</tbody></table>";
            string strPage = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>" +
"\r\n<option value='10' $IsSelect10>10</option>" +
"\r\n<option value='20' $IsSelect20>20</option>" +
"\r\n<option value='30' $IsSelect30>30</option>" +
"\r\n<option value='50' $IsSelect50>50</option>" +
"\r\n</select>" +
"\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10:
                    strPage = strPage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPage = strPage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            resultValue += strPage.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return resultValue;
        }
        /// <summary>
        /// 按Id数组删除项目
        /// </summary>
        /// <param name="ids"></param>
        public static string Static_DeletePostByIds(string ids)
        {
            // Expects a trailing separator ("3,7," becomes "3,7"). Every delete also requires the
            // session's company, so an id that belongs to another company matches no row.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] idss = ids.Split(',');
                // A non-admin session value that is not numeric throws here and returns "false"
                // before anything is deleted.
                string companyId = HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : int.Parse(HttpContext.Current.Session["Admin"].ToString().Trim()).ToString();
                for (int i = 0; i < idss.Length; i++)
                {
                    T_Post.Delete("F_Id=" + int.Parse(idss[i]).ToString() + " and F_CompanyId=" + companyId + "");
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        /// <summary>
        /// A non-empty F_Id loads the record. Otherwise a new post gets the optional type and
        /// department from the query string, dates set to now and the current user.
        /// </summary>
        public ActionResult Edit()
        {
            // 数据对象
            T_Post obj = new T_Post();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                obj = T_Post.FindByF_Id(Int32.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    obj.F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                obj.F_AddDate = DateTime.Now;
                obj.F_UpdateDate = DateTime.Now;
                obj.F_UserId = WebAction.GetUserId();
                if (Request.QueryString["F_DepartmentId"] != null && Request.QueryString["F_DepartmentId"].ToString().Trim() != "")
                {
                    obj.F_DepartmentId = Int32.Parse(Request.QueryString["F_DepartmentId"].ToString().Trim());
                }
            }
            ViewData.Model = obj;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // Company id as text: "0" for "admin", otherwise the raw session value.
            string CompanyId = HttpContext.Current.Session["Admin"].ToString().Trim()=="admin"?"0":HttpContext.Current.Session["Admin"].ToString().Trim();//获取所属公司ID
            int DefaultVaue = 1000010001;//默认值
            try
            {
                // The default department is the first one found for the company; an empty result
                // throws on [0], is caught, and leaves the fixed default.
                DefaultVaue = ((List<T_Department>)T_Department.FindAll("select * from t_department where f_companyid=" + CompanyId + ""))[0].F_Id;
            }
            catch { }
            ViewData["DroupInfo_Department"] = T_Department.GetItemList(DefaultVaue);
            int DefaultVaue1 = 1000010177;//默认值
            try
            {
                // A missing or non-numeric TypeId falls back to the fixed default.
                DefaultVaue1 = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { DefaultVaue1 = 1000010177; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemListCommonType(DefaultVaue1);
            return View();
        }
        ///列表
        public ActionResult List()
        {
            ////部门
            string CompanyId = HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : HttpContext.Current.Session["Admin"].ToString().Trim();//获取所属公司ID
            // Same first-department default as Edit, but with a different fallback and a list that
            // starts with a choose-one entry.
            int DefaultVaue = 10001;//默认值
            try
            {
                DefaultVaue = ((List<T_Department>)T_Department.FindAll("select * from t_department where f_companyid=" + CompanyId + ""))[0].F_Id;
            }
            catch { }
            ViewData["DroupInfo_Department"] = T_Department.GetItemListWithPleaseChoose(DefaultVaue);
            return View();
        }
        ///列表ForEdit
        public ActionResult ListForEdit()
        {
            return View();
        }
    
    /// <summary>
    /// 回复获取岗位列表
    /// </summary>
    /// <returns></returns>
    public ActionResult Action_GetPostList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentid)
    {
        List<string> CbInfo = new List<string>();
        // The client's strWhere is replaced by "". Json without AllowGet makes the framework
        // reject GET requests, so these actions answer only POST.
        CbInfo.Add(PostController.Static_GetPostList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strDepartmentid));
        return Json(CbInfo);
    }

    /// <summary>
    /// 回复获取岗位列表
    /// </summary>
    /// <returns></returns>
    public ActionResult Action_GetPostList_ListForEdit(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId)
    {
        List<string> CbInfo = new List<string>();
        // Same as the read-only list action, but renders the edit table.
        CbInfo.Add(PostController.Static_GetPostList_ListForEdit("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strDepartmentId));
        return Json(CbInfo);
    }

    /// <summary>
    /// 回复按Id数组删除结果
    /// </summary>
    /// <returns></returns>
    [HttpPost]
    public ActionResult Action_DeletePostByIds(string ids)
    {
        List<string> CbInfo = new List<string>();
        // The client receives ["true"] or ["false"].
        CbInfo.Add(PostController.Static_DeletePostByIds(ids));
        return Json(CbInfo);
    }

    /// <summary>
    /// Accepts only a comma list of word tokens, each optionally followed by asc or desc in any
    /// case, e.g. "F_Name desc, F_Id". Anything else, such as "F_Name)", becomes "", and null also
    /// gives "". Any column name passes, not only those in HeadEn.
    /// </summary>
    private static string SafeOrder(string strOrder)
    {
        if (strOrder == null) return "";
        return Regex.IsMatch(strOrder, @"^\s*\w+(\s+(asc|desc))?(\s*,\s*\w+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase) ? strOrder : "";
    }
        /// <summary>
        /// 编辑时Submit值操作 添加编辑公用
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo ai = new T_AnswerInfo();
            // Status "300" marks failure and "200" success, sent as text/html.
            if (Request.Form["Action"] == null)
            {
                ai.message = "添加失败，未传入执行参数！";
                ai.statusCode = "300";
                return Json(ai, "text/html");
            }
            // 数据对象
            T_Post obj = new T_Post();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                obj = T_Post.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));
                // Edit is refused when the record is missing or belongs to a different company
                // than the session's.
                int companyId = HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? 0 : int.Parse(HttpContext.Current.Session["Admin"].ToString().Trim());
                if (obj == null || obj.F_CompanyId != companyId)
                {
                    ai.message = "更新失败";
                    ai.statusCode = "300";
                    return Json(ai, "text/html");
                }
            }
            // The company is always taken from the session, never from the form. A missing form
            // field or a failed parse lands in the catch with status "300".
            try
            {
                //如果是管理员，默认ID值为0
                if (HttpContext.Current.Session["Admin"].ToString().Trim()== "admin")
                {
                    obj.F_CompanyId = 0;
                }
                else
                {
                    obj.F_CompanyId = int.Parse(HttpContext.Current.Session["Admin"].ToString().Trim());
                }
                obj.F_Id = Int32.Parse(Request.Form["F_Id"].ToString());
                obj.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].ToString());
                obj.F_DepartmentId = Int32.Parse(Request.Form["F_DepartmentId"].ToString());
                obj.F_Name = Request.Form["F_Name"].ToString();
                obj.F_Logo = Request.Form["F_Logo"].ToString();
                obj.F_Info = Request.Form["F_Info"].ToString();
                obj.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                // Unlike ModuleController, the update date comes from the form.
                obj.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                obj.F_UserId = Int32.Parse(Request.Form["F_UserId"].ToString());
                obj.F_Bak1 = Int32.Parse(Request.Form["F_Bak1"].ToString());
                obj.F_Bak2 = Int32.Parse(Request.Form["F_Bak2"].ToString());
                obj.F_Bak3 = Request.Form["F_Bak3"].ToString();
                obj.F_Bak4 = Request.Form["F_Bak4"].ToString();
                obj.F_Bak5 = Request.Form["F_Bak5"].ToString();
                obj.F_Bak6 = Request.Form["F_Bak6"].ToString();
            }
            catch (Exception ex)
            {
                ai.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                ai.statusCode = "300";
                return Json(ai, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                //查询是否已经存在，不存在则可以添加
                List<T_Post> objs = T_Post.FindAll(" F_Name = '" + obj.F_Name.Replace("'", "''") + "' and F_CompanyId=" + WebAction.GetCompanyId().ToString() + "", "", "*", 0, 0);
                if (objs.Count > 0)
                {
                    ai.message = "名称已经存在，请修改后再提交！";
                    ai.statusCode = "300";
                    return Json(ai, "text/html");
                }
                //动作
                try
                {
                    T_Post.Save(obj);
                    if (obj != null)
                    {
                        // The client reads the new id from after the "|" in the message.
                        ai.message = "添加成功|" + obj.F_Id.ToString();
                        ai.statusCode = "200";
                        return Json(ai, "text/html");
                    }
                    else
                    {
                        ai.message = "添加失败";
                        ai.statusCode = "300";
                        return Json(ai, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    ai.message = "添加失败" + ex.ToString();
                    ai.statusCode = "300";
                    return Json(ai, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                //查询是否已经存在，不存在则可以添加
                List<T_Post> objs = T_Post.FindAll(" F_Name = '" + obj.F_Name.Replace("'", "''") + "' and F_Id<>" + obj.F_Id.ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString() + "", "", "*", 0, 0);
                if (objs.Count > 0)
                {
                    ai.message = "名称已经存在，请修改后再提交！";
                    ai.statusCode = "300";
                    return Json(ai, "text/html");
                }
                //动作
                try
                {
                    T_Post.Update(obj);
                    ai.message = "更新成功";
                    ai.statusCode = "200";
                    return Json(ai, "text/html");
                }
                catch (System.Exception ex)
                {
                    ai.message = "更新失败" + ex.ToString();
                    ai.statusCode = "300";
                    return Json(ai, "text/html");
                }
            }
            else
            {
                // Action values other than Add and Edit just render the view.
                return View();
            }
        }
        /// <summary>
        /// 通过部门ID查询岗位信息
        /// </summary>
        /// <returns></returns>
        public ActionResult GetItemInfoByDepartmentId(string departmentId)
        {
            List<SelectListItem> slis = new List<SelectListItem>();
            // "0" returns a single placeholder entry. Any other value must parse as an int, and a
            // null departmentId throws at Trim.
            if (departmentId.Trim().ToLower() == "0") {
                slis = DroupInfoNoUse.Get_NullInfoNew("请选择岗位");
            }
            else {
                slis = T_Post.GetItemListByF_DepartmentId(int.Parse(departmentId));
            }
            //生成ids
            List<string[]> ids = new List<string[]>();
            for (int i = 0; i < slis.Count; i++)
            {
                string[] id = { slis[i].Value.ToString(), slis[i].Text.ToString() };
                ids.Add(id);
            }
            return Json(ids);
        }
    }
}
