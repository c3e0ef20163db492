/*
 * Serves the admin control panel's department pages: it builds the department list as a ready-made
 * HTML table with a pager, builds indented option lists for picking a parent, deletes departments,
 * and saves new or edited ones. The list, option and delete helpers are static, and the JSON
 * actions wrap their string results in one-element arrays. Each helper scopes its queries to a
 * company taken from Session["Admin"], where "admin" maps to company 0 and any other value is used
 * as the company id. The hierarchy lives in F_Path, a comma-joined chain of ancestor ids;
 * SetPathForUpdate recomputes it after every save, and the tree indentation and ordering are
 * derived from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Collections;
using System.Data;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class DepartmentController : Controller
    {
        /// <summary>
        /// Parallel lists of column labels and column names, split on '#' into Head and HeadEn so
        /// that index n in one matches index n in the other. HeadEn also serves as the list of
        /// columns SafeOrder accepts for sorting.
        /// </summary>
        public static string listHeadCn = "部门名称#岗位管理#人员管理#更新日期#添加人";
        public static string listHeadEn = "F_Name#F_Department#F_User#F_UpdateDate#F_UserId";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="strWhere">页面内容库PageData_DepartmentShow</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="TypeId">分类ID</param>
        /// <param name="strName">查询的内容</param>
        /// <returns></returns>
        public static string Static_GetDepartmentList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            //判断pageSize
            string Cookies_pageSize = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means the caller did not choose one, so the size is taken from the
            // "pageItemCount" cookie, or 20 when that cookie is empty or absent.
            if (pageSize == -1)
            {
                if (Cookies_pageSize == "" || Cookies_pageSize == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(Cookies_pageSize);
                }
            }
            // The chosen size is written back to the cookie for one year whenever the cookie is
            // missing or differs, so the next request with -1 reuses it.
            if (Cookies_pageSize == "" || Cookies_pageSize == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), System.DateTime.Now.AddYears(1));
            }
            //分类条件改造
            if (TypeId.Trim() != "")
            {
                // Selects every type whose F_Path text contains the given id, which covers that
                // type and the types below it. Their ids are joined as "a,b,c" and the filter
                // becomes an F_TypeId in(...) clause.
                List<T_Type> fatherTypes = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < fatherTypes.Count; i++)
                {
                    TypeId = TypeId + fatherTypes[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0) { TypeId = TypeId.Substring(0, TypeId.Length - 1); }
                try
                {
                    if (strWhere.Trim() != "") { strWhere = strWhere + " and"; } strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            // Scopes the list to the caller's company: the "admin" session maps to company 0, and
            // any other session value is used directly as the company id.
            if (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; } strWhere = strWhere + " F_CompanyId=0";
            }
            else
            {
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; } strWhere = strWhere + " F_CompanyId=" + System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }
            //模糊查询
            if (strName.Trim() != "")
            {
                // The name search is a substring match, with single quotes doubled before the text
                // goes into the like pattern.
                if (strWhere.Trim() != "") { strWhere = strWhere + " and"; } strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            string Static_HTML = "";
            //表头
            string listHTML_head = "<thead style='text-align:center;'><tr>";
            // The header checkbox uses group "ids", which matches the name of the per-row
            // checkboxes, so it can toggle all of them.
            listHTML_head = listHTML_head + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            // Columns for post and user management get no Item_OrderBy click handler because they
            // are computed counts, not table columns. Every other header sorts by its HeadEn name.
            for (int R_i = 0; R_i < Head.Length; R_i++)
            {
                if (HeadEn[R_i] == "F_Department" || HeadEn[R_i] == "F_User")
                {
                    // "$F_NameEn" is replaced before "$F_Name" because the second is a prefix of
                    // the first. In the other order, "$F_NameEn" would turn into the label
                    // followed by "En".
                    listHTML_head = listHTML_head + "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[R_i]).Replace("$F_Name", Head[R_i]);
                }
                else
                {
                    listHTML_head = listHTML_head + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[R_i]).Replace("$F_Name", Head[R_i]);
                }
            }
            listHTML_head = listHTML_head + "<th width=\"70\">操作</th>";
            listHTML_head = listHTML_head + "</tr></thead>";
            Static_HTML = Static_HTML + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + listHTML_head + "<tbody>";
            int F_RowCount = 0;
            int F_Generate = 0;
            //递归顺序
            IList<T_Department> _viewList;
            // SafeOrder returns either "" or a list ending in a comma, so the tree order can be
            // appended directly. For example, "F_Name desc," becomes "F_Name desc, F_Path Asc,F_Id
            // Asc". Sorting on F_Path keeps each child right after its parent.
            _viewList = T_Department.FindAllByPage(strWhere, strOrder.Trim() + " F_Path Asc,F_Id Asc", "*", currentPage, pageSize, out F_Generate, out F_RowCount);
            for (int i = 0; i < _viewList.Count; i++)
            {
                Static_HTML = Static_HTML + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // The row whose F_Id is 10001 gets an empty cell in place of a checkbox, so it
                // cannot be picked for bulk delete.
                if (_viewList[i].F_Id == 10001)
                {
                    Static_HTML = Static_HTML + "<td></td>";
                }
                else
                {
                    string listHTML_body = "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>";
                    listHTML_body = listHTML_body.Replace("$F_Id", _viewList[i].F_Id.ToString());
                    Static_HTML = Static_HTML + listHTML_body;
                }
                //部门名称
                if (listHeadCn.IndexOf("部门名称") >= 0)
                {
                    // getTreeString adds the indentation for the row's depth, and the result is
                    // HTML-encoded before it goes into the cell.
                    Static_HTML = Static_HTML + "<td style='text-align:left;margin-left:5px;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(getTreeString(_viewList, i)));
                }
                //岗位管理
                if (listHeadCn.IndexOf("岗位管理") >= 0)
                {
                    // Counts the department's posts within the caller's company; the count is
                    // shown on the button that opens the post list for that department.
                    string strCompany = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                    string Post_Num = XCode.DataAccessLayer.DAL.Create("MelteLio").Select("select count(f_id) from t_post where f_departmentid=" + _viewList[i].F_Id.ToString() + " and f_companyid=" + strCompany + " ").Tables[0].Rows[0][0].ToString();
                    Static_HTML = Static_HTML + @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "岗位管理（" + Post_Num + "个）").Replace("$Id", _viewList[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(_viewList[i].F_Name)).Replace("$Url", "/Post/ListForEdit/1000010177/" + _viewList[i].F_Id.ToString());
                }
                //人员管理
                if (listHeadCn.IndexOf("人员管理") >= 0)
                {
                    // Same pattern as the post column, but counting the department's users and
                    // linking to the user list.
                    string strCompany = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                    string User_Num = XCode.DataAccessLayer.DAL.Create("MelteLio").Select("select count(f_id) from t_user where f_departmentid=" + _viewList[i].F_Id.ToString() + " and f_companyid=" + strCompany + " ").Tables[0].Rows[0][0].ToString();
                    Static_HTML = Static_HTML + @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>
<span>$F_Item</span>
</a>
</td>".Replace("$F_Item", "人员管理（" + User_Num + "个）").Replace("$Id", _viewList[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(_viewList[i].F_Name)).Replace("$Url", "/User/ListForEdit/1000010063/" + _viewList[i].F_Id.ToString());
                }
                //更新日期
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // Each column is emitted only when its label appears in listHeadCn, which
                    // keeps the body cells aligned with the header built from Head.
                    Static_HTML = Static_HTML + "<td>$F_Item</td>".Replace("$F_Item", _viewList[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                //添加人
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    Static_HTML = Static_HTML + "<td>$F_Item</td>".Replace("$F_Item", _viewList[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(_viewList[i].T_User.F_Name.ToString()));
                }

                #region 操作
                /*
                 * 当父节点属性为0时，只允许添加子节点！
                 * 当子节点属性为0时，不允许删除！
                 */
                if (_viewList[i].F_FatherId == 0)
                {
                    Static_HTML = Static_HTML + "<td></td>";
                }
                else
                {
                    // The edit link carries F_TypeId and F_Id, which Edit reads from the query
                    // string to load the existing record.
                    Static_HTML = Static_HTML + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Department/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[部门]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", _viewList[i].F_Id.ToString()).Replace("$F_TypeId", _viewList[i].F_TypeId.ToString());
                }
                #endregion
                Static_HTML = Static_HTML + @"</tr>";
            }
            Static_HTML = Static_HTML + @"</tbody></table>";
            string Static_PageStyle = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the page-size option that matches pageSize as selected and clears the other
            // placeholders; for example, 30 selects the third option.
            switch (pageSize)
            {
                case 10:
                    Static_PageStyle = Static_PageStyle.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    Static_PageStyle = Static_PageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    Static_PageStyle = Static_PageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    Static_PageStyle = Static_PageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            // The pager's totalcount, numperpage and currentpage attributes are filled from the
            // row count that FindAllByPage returned, so the client-side pager can draw its page
            // links.
            Static_HTML = Static_HTML + Static_PageStyle.Replace("$F_RowCount", F_RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return Static_HTML;
        }
        /// <summary>
        /// 获取树结构集合
        /// </summary>
        /// <param name="models"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        public static string getTreeString(IList<T_Department> models, int i)
        {
            // Builds a row label indented by depth relative to the first model. num is the number
            // of segments in models[0]'s path; a row with L path segments gets L - num extra
            // pieces after the leading "┊┈".
            string xStr = "";
            string yStr = "";
            string zStr = "";
            //获取第一层的深度
            string indexStr = models[0].F_Path.ToString();
            int num = indexStr.Split(',').Length;
            //end
            yStr = models[i].F_Path.ToString();
            zStr = models[i].F_Name.ToString();
            xStr = "┊┈";
            string[] levelStr = yStr.ToString().Split(',');
            //len值
            for (int j = 1; j < levelStr.Length - num + 1; j++)
            {
                if (j == levelStr.Length - 1)
                {
                    xStr = xStr + "┈┊┈";
                }
                else
                {
                    xStr = xStr + "┈┈┈";
                }
            }
            xStr = xStr + zStr.ToString();
            return xStr;
        }
        /// <summary>
        /// 获得列表
        /// </summary>
        /// <param name="F_TypeId"></param>
        /// <returns></returns>
        public static string Static_GetTypeItemList(int F_TypeId)
        {
            // Returns <option> tags for every department in the caller's company whose f_path text
            // contains F_TypeId and whose F_SortOrder is at least 0. It reads up to 10000 rows in
            // one page and returns "" when none match.
            int pageRecordCount = 0;
            int generate=0;
            string strWhere = " F_SortOrder>=0 ";
            string strCompany = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
            strWhere = strWhere + " and f_path like '%" + F_TypeId.ToString() + "%' and f_companyid=" + strCompany + " ";
            string Item = "<option value=\"$F_Value\">$F_Name</option>";
            string Item_Static = "";
            IList<T_Department> _viewList = T_Department.FindAllByPage(strWhere, " F_Path Asc,F_Id Asc", "*", 0, 10000, out generate, out pageRecordCount);
            if (_viewList.Count != 0)
            {
                string Item_Static_1 = "";
                string xStr = "";
                string yStr = "";
                string zStr = "";
                //获取第一层的深度
                string indexStr = _viewList[0].F_Path.ToString();
                // Depth is again measured against the first row in F_Path order, so the shallowest
                // department gets no extra indentation.
                int num = indexStr.Split(',').Length;
                //end
                for (int i = 0; i < _viewList.Count; i++)
                {
                    yStr = _viewList[i].F_Path.ToString();
                    zStr = _viewList[i].F_Name.ToString();
                    xStr = "┊┈";
                    string[] levelStr = yStr.ToString().Split(',');
                    //len值
                    for (int j = 1; j < levelStr.Length - num + 1; j++)
                    {
                        if (j == levelStr.Length - num)
                        {
                            xStr = xStr + "┈┊┈";
                        }
                        else
                        {
                            xStr = xStr + "┈┈";
                        }
                    }
                    xStr = xStr + zStr.ToString();

                    Item_Static_1 = Item_Static_1 + Item.Replace("$F_Value", _viewList[i].F_Id.ToString())
                                    .Replace("$F_Name", xStr);

                }
                Item_Static = Item_Static + Item_Static_1;
            }
            return Item_Static;
        }
        /// <summary>
        /// 描述：删除
        /// </summary>
        /// <param Id="Id"></param>
        /// <returns></returns>
        public static string Static_DeleteDepartmentByIds(string ids)
        {
            // Drops the final character, so ids is expected to end with a separator; for example,
            // "12,15," becomes "12,15".
            if (ids.Length > 0) { ids = ids.Substring(0, ids.Length - 1); }
            try
            {
                string strCompany = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                string[] idsItem = ids.Split(',');
                for (int i = 0; i < idsItem.Length; i++)
                {
                    // A department is deleted only when it has no users and no posts; otherwise it
                    // is skipped, and the method still returns "true".
                    int sumNum = 0;
                    sumNum = sumNum + T_User.GetUserNumByDepartmentId(int.Parse(idsItem[i]));
                    sumNum = sumNum + T_Post.GetPostNumByDepartmentId(int.Parse(idsItem[i]));
                    if (sumNum <= 0)
                    {
                        // The delete is also limited to the caller's company, so ids from another
                        // company match no rows.
                        T_Department.Delete("F_Id=" + int.Parse(idsItem[i]).ToString() + " and F_CompanyId=" + strCompany);
                    }

                }
            }
            catch { return "false"; }
            // Any exception, such as an id that does not parse, returns "false", but departments
            // already deleted earlier in the loop stay deleted.
            return "true";
        }

        public ActionResult Edit()
        {
            T_Department m_Model = new T_Department();
            // F_Id starts from a fixed default and is replaced by the first department of the
            // caller's company when that query returns a row. It is the root passed to GetItemList
            // for the parent dropdown.
            int F_Id = 1000010001;
            string strCompany = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
            try
            {
                F_Id = T_Department.FindAll("select * from t_department where f_companyid=" + strCompany)[0].F_Id;
            }
            catch { }
            // With an F_Id in the query string, the existing record is loaded for editing.
            // Otherwise a new model is prepared with the optional F_TypeId, both dates set to now,
            // and the current user as its owner.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "") { m_Model = T_Department.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));  }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "") { m_Model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim()); }
                m_Model.F_AddDate = System.DateTime.Now;
                m_Model.F_UpdateDate = System.DateTime.Now;
                m_Model.F_UserId = WebAction.GetUserId();            
            }
            ViewData.Model = m_Model;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Father"] = T_Department.GetItemList(F_Id);
            int TypeId = 1000010176;//默认类别ID
            // A missing or non-numeric TypeId falls back to the same default type id.
            try { TypeId = int.Parse(Request.QueryString["TypeId"].ToString()); }
            catch { TypeId = 1000010176; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemListCommonType(TypeId);
            return View();
        }
        public ActionResult List()
        {
            // The permission check is made against the full raw URL, including the query string,
            // and a failing user is redirected.
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="strWhere">页面内容库PageData_DepartmentShow</param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        public ActionResult Action_GetDepartmentList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> jsonList = new List<string>();
            // The client's strWhere is ignored and "" is passed instead, so the filter comes only
            // from TypeId, strName and the session company. The sort text is reduced by SafeOrder
            // first.
            jsonList.Add(Static_GetDepartmentList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
            return Json(jsonList, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Accepts a comma list of "column" or "column asc|desc" parts whose column is in HeadEn,
        /// and returns them with a comma after each part. A single bad part empties the whole
        /// result; for example, "F_Name desc" becomes "F_Name desc,", while "F_Name desc,Foo"
        /// becomes "".
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            if (strOrder == null) return "";
            string result = "";
            foreach (string part in strOrder.Split(','))
            {
                string[] words = part.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words.Length > 2 || Array.IndexOf(HeadEn, words[0]) < 0) return "";
                if (words.Length == 2 && words[1].ToLower() != "asc" && words[1].ToLower() != "desc") return "";
                result = result + words[0] + (words.Length == 2 ? " " + words[1] : "") + ",";
            }
            return result;
        }
        /// <summary>
        /// 描述：删除
        /// </summary>
        /// <param Id="Id"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteDepartmentByIds(string ids)
        {
            List<string> jsonList = new List<string>();
            // The result is the string "true" or "false" wrapped in a one-element JSON array.
            jsonList.Add(Static_DeleteDepartmentByIds(ids));
            return Json(jsonList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo myReport = new T_AnswerInfo();
            // The form's Action field selects the branch: "Add" inserts, "Edit" updates, and any
            // other present value falls through to View(). A missing Action is rejected with
            // statusCode 300.
            if (Request.Form["Action"] == null)
            {
                myReport.message = "添加失败，未传入执行参数！";
                myReport.statusCode = "300";
                return Json(myReport, "text/html");
            }
            T_Department m_Model = new T_Department();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // In Edit mode the stored record is loaded first, but every field below is then
                // overwritten from the form.
                m_Model = T_Department.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Any missing or malformed form field, such as a non-numeric F_Bak1 or an unparsable
            // date, lands in the catch block and returns statusCode 300 with the exception text.
            try
            {
                #region  取值
                // F_CompanyId comes from the session rather than the form, with "admin" stored as
                // 0.
                if (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
                {
                    m_Model.F_CompanyId = 0;
                }
                else
                {
                    m_Model.F_CompanyId = int.Parse(System.Web.HttpContext.Current.Session["Admin"].ToString().Trim());
                }
                m_Model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                m_Model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                m_Model.F_FatherId = int.Parse(Request.Form["F_FatherId"].ToString());
                m_Model.F_Path = Request.Form["F_Path"].ToString();
                m_Model.F_Name = Request.Form["F_Name"].ToString();
                m_Model.F_Img = Request.Form["F_Img"].ToString();
                m_Model.F_Info = Request.Form["F_Info"].ToString();
                m_Model.F_AddDate = System.DateTime.Parse(Request.Form["F_AddDate"].ToString());
                m_Model.F_UpdateDate = System.DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                m_Model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                m_Model.F_Bak1 = int.Parse(Request.Form["F_Bak1"].ToString());
                m_Model.F_Bak2 = int.Parse(Request.Form["F_Bak2"].ToString());
                m_Model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                m_Model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                m_Model.F_Bak5 = Request.Form["F_Bak5"].ToString();
                m_Model.F_Bak6 = Request.Form["F_Bak6"].ToString();
                #endregion
            }
            catch (Exception er)
            {
                myReport.message = "配置失败，系统遇到未知错误，请联系管理员！" + er.ToString();
                myReport.statusCode = "300";
                return Json(myReport, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region  添加
                //插入数据，同时需要更新F_Path字段
                //检查重名
                string strCompany = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                // Names must be unique within a company; a match on the same name in the caller's
                // company rejects the insert.
                IList<T_Department> dateList = T_Department.FindAll(" F_Name = '" + m_Model.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompany + " ", "", "*", 0, 0);
                if (dateList.Count > 0)
                {
                    myReport.message = "名称已经存在，请修改后再提交！";
                    myReport.statusCode = "300";
                    return Json(myReport, "text/html");
                }

                try
                {
                    T_Department.Save(m_Model);
                    // After the save, the path is rebuilt from the saved F_Id and its father, so
                    // the posted F_Path is replaced.
                    SetPathForUpdate(m_Model.F_Id);
                    if (m_Model != null)
                    {
                        myReport.message = "添加成功|" + m_Model.F_Id.ToString();
                        myReport.statusCode = "200";
                        return Json(myReport, "text/html");
                    }
                    else
                    {
                        myReport.message = "添加失败";
                        myReport.statusCode = "300";
                        return Json(myReport, "text/html");
                    }
                }
                catch (Exception e)
                {
                    myReport.message = "添加失败" + e.ToString();
                    myReport.statusCode = "300";
                    return Json(myReport, "text/html");
                }
                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region  编辑
                //更新数据
                //检重
                string strCompany = System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim();
                // The duplicate check for an edit excludes the record's own F_Id, so saving
                // without renaming passes.
                IList<T_Department> dateList = T_Department.FindAll(" F_Name = '" + m_Model.F_Name.Replace("'", "''") + "' and f_companyid=" + strCompany + " and F_Id<>" + m_Model.F_Id.ToString(), "", "*", 0, 0);
                if (dateList.Count > 0)
                {
                    myReport.message = "名称已经存在，请修改后再提交！";
                    myReport.statusCode = "300";
                    return Json(myReport, "text/html");
                }
                try
                {
                    T_Department.Update(m_Model);
                    // The path is rebuilt for this node and, through recursion, for its whole
                    // subtree, so moving a department under a new father also updates the paths of
                    // its descendants.
                    SetPathForUpdate(m_Model.F_Id);
                    myReport.message = "更新成功";
                    myReport.statusCode = "200";
                    return Json(myReport, "text/html");
                }
                catch (Exception e)
                {
                    myReport.message = "更新失败" + e.ToString();
                    myReport.statusCode = "300";
                    return Json(myReport, "text/html");
                }
                #endregion
            }
            else
                return View();
        }
        /// <summary>
        ///  设置Path
        /// </summary>
        /// <param name="F_Name"></param>
        /// <param name="F_FatherId"></param>
        private void SetPath(string F_Name, int F_FatherId)
        {
            //重新查询，避免重复插入数据
            T_Department upModel = T_Department.Find(" F_Name=" + F_Name + " and F_FatherId=" + F_FatherId.ToString() + " and F_Path=''");
            T_Department _Model = T_Department.FindByF_Id(upModel.F_FatherId);
            if (_Model.F_Id > 0)
            {
                upModel.F_Path = _Model.F_Path + "," + upModel.F_Id.ToString();
            }
            else
            {
                upModel.F_Path = upModel.F_Id.ToString();
            }
            T_Department.Update(upModel);
        }
        /// <summary>
        ///  修改子节点Path关联
        /// </summary>
        /// <param name="F_Id"></param>
        private void SetPathForUpdate(int F_Id)
        {
            // The path becomes the father's path plus this id, or just this id when the father
            // lookup yields an F_Id of 0 or less. For example, a father with path "1,5" and an
            // F_Id of 9 give "1,5,9".
            T_Department upModel = T_Department.FindByF_Id(F_Id);
            T_Department _Model = T_Department.FindByF_Id(upModel.F_FatherId);
            if (_Model.F_Id > 0)
            {
                upModel.F_Path = _Model.F_Path + "," + upModel.F_Id.ToString();
            }
            else
            {
                upModel.F_Path = upModel.F_Id.ToString();
            }
            // The node is updated before its children are read, because each child's path is built
            // from the stored path of its father.
            T_Department.Update(upModel);
            IList<T_Department> children = T_Department.FindAll(" F_FatherId=" + F_Id.ToString(), "", "*", 0, 0);
            foreach (T_Department child in children)
            {
                // a father picked under the node itself would loop: its path already holds the child
                if (("," + upModel.F_Path + ",").Contains("," + child.F_Id.ToString() + ",")) continue;
                // Recursion goes depth first; each child repeats the same path rebuild and then
                // descends into its own children.
                SetPathForUpdate(child.F_Id);
            }
        }

        /// <summary>
        /// 根据公司ID获取岗位列表
        /// </summary>
        /// <returns></returns>
        public ActionResult GetItemInfoByCompanyId()
        {
            List<SelectListItem> Item = new List<SelectListItem>();
            // Turns the company's department list into [value, text] pairs so the client receives
            // plain JSON arrays.
            Item = T_Department.GetCompanyDepartmentByCompanyId(WebAction.GetCompanyId());
            List<string[]> allList = new List<string[]>();
            for (int i = 0; i < Item.Count; i++)
            {
                string[] iList = new string[2] { Item[i].Value.ToString(), Item[i].Text.ToString() };
                allList.Add(iList);
            }
            return Json(allList, JsonRequestBehavior.AllowGet);
        }
        public ActionResult GetNullInfo()
        {
            List<SelectListItem> Item = new List<SelectListItem>();
            // Returns the placeholder list labelled "请选择部门" in the same [value, text] shape as
            // GetItemInfoByCompanyId.
            Item = DroupInfoNoUse.Get_NullInfoNew("请选择部门");
            List<string[]> allList = new List<string[]>();
            for (int i = 0; i < Item.Count; i++)
            {
                string[] iList = new string[2] { Item[i].Value.ToString(), Item[i].Text.ToString() };
                allList.Add(iList);
            }
            return Json(allList, JsonRequestBehavior.AllowGet);
        }


    }
}
