/*
 * Administers a per-company tree of T_Type records: it renders a paged HTML table and indented
 * option lists, returns tree data as JSON, and saves, deletes and flags records. Each row keeps
 * its ancestry in F_Path as comma-joined ids. Queries select a subtree by matching an id as a
 * whole segment of that path, then sort by F_Path so parents come ahead of their descendants.
 * Static helpers build strings, and the MVC actions wrap each result in a one-element JSON list.
 * After a save, the saved row's path is rebuilt from its father and pushed down recursively to its
 * children, and listing and indentation depend on that step having run.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using XCode;
using MelteLio.Common.Helper;


namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Static methods below return plain strings (HTML, or "true"/"false"); the action methods call
    /// them and wrap the string in a JSON list for the client script.
    /// </summary>
    [AdminAuthorize]
    public class TypeController : Controller
    {
        /// <summary>
        /// The four labels here pair by position with the four field names in listHeadEn. Head and
        /// HeadEn are split once from these strings, so both must keep the same count and order, or
        /// the header loop will index past HeadEn or attach the wrong sort field to a label.
        /// </summary>
        public static string listHeadCn = "类别名称#系统节点#是否目录节点#添加日期";
        public static string listHeadEn = "F_Name#F_IsView#F_IsSystemPoint#F_AddDate";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        //获取列表上半部分
        public static string Static_GetTypeList(String strWhere, String strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Builds the whole table markup plus a hidden pager as one string. The filter is
            // assembled in strWhere from the optional name search, the current company (stored in
            // F_SmallPic), a non-negative F_SortOrder and the subtree of TypeId. Each piece is
            // prefixed by " and" only when something already precedes it.
            string Item_Value = "";

            //处理参数
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                // Single quotes in the search text are doubled before they go inside the LIKE
                // literal, so O'Neil becomes O''Neil.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + " and";
            }
            strWhere = strWhere + " F_SmallPic="+WebAction.GetCompanyId().ToString();
            if (strWhere.Trim() != "")
            {
                strWhere = strWhere + " and";
            }
            // TypeId also has its quotes doubled before PathLike. An empty TypeId makes PathLike
            // match every non-null path, so the list then covers the whole company.
            strWhere = strWhere + " F_SortOrder>=0 and " + PathLike(TypeId.ToString().Replace("'", "''"));

            //获取列表头                        
            string strHead = "<thead style='text-align:center;'><tr>";
            // A leading checkbox column and a trailing operations column wrap the data columns;
            // each data header calls Item_OrderBy with the matching field name from HeadEn.
            strHead = strHead + "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                strHead = strHead + "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strHead = strHead + "<th width=\"70\">操作</th>";
            strHead = strHead + "</tr></thead>";
            //拼接列表Top部分
            Item_Value = Item_Value + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"90\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            int count = 0;
            int pages = 0;
            // Rows come sorted by F_Path, then F_Id. Because a comma sorts below any digit,
            // "3,7,9" lands after "3,7" and before "3,70", so each node is followed by its own
            // descendants. The first row serves as the depth base for getTreeString. count
            // receives the total row count used by the pager.
            IList<T_Type> list = Entity<T_Type>.FindAllByPage(strWhere, " F_Path Asc,F_Id Asc", "*", currentPage, pageSize, out pages, out count);
            for (int i = 0; i < list.Count; i++)
            {
                Item_Value = Item_Value + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Rows whose F_IsView is true get no checkbox and, further down, no delete or edit
                // links, so they cannot be picked for the bulk operations from this table.
                if (!list[i].F_IsView)
                {
                    Item_Value = Item_Value + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                else
                {
                    Item_Value = Item_Value + "<td></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                // Each cell is emitted only when its label appears in listHeadCn, which keeps body
                // cells aligned with the header built from the same string.
                if (listHeadCn.IndexOf("ID") >= 0)
                {
                    Item_Value = Item_Value + "<td>$F_Item</td>".Replace("$F_Item", list[i].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("类别名称") >= 0)
                {
                    // The name cell holds tree-drawing characters plus the HTML-encoded name,
                    // indented by depth relative to the first row of this page.
                    Item_Value = Item_Value + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", getTreeString(list, i));
                }
                if (listHeadCn.IndexOf("系统节点") >= 0)
                {
                    Item_Value = Item_Value + "<td>$F_Item</td>".Replace("$F_Item", list[i].F_IsView.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("是否目录节点") >= 0)
                {
                    Item_Value = Item_Value + "<td>$F_Item</td>".Replace("$F_Item", list[i].F_IsSystemPoint.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("添加日期") >= 0)
                {
                    Item_Value = Item_Value + "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_AddDate.ToString("yyyy-MM-dd hh:mm:ss"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    Item_Value = Item_Value + "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("排序") >= 0)
                {
                    Item_Value = Item_Value + "<td>$F_Item</td>".Replace("$F_Item", list[i].F_SortOrder.ToString());
                }
                if (listHeadCn.IndexOf("语言") >= 0)
                {
                    Item_Value = Item_Value + "<td>$F_Item</td>".Replace("$F_Item", list[i].T_LanguageType.F_Name.ToString());
                }
                if (!list[i].F_IsView)
                {
                    // The edit link opens Type/Edit in a dialog, passing the row id and the
                    // URL-encoded TypeId of the current list; Edit uses that TypeId to build its
                    // type dropdown.
                    Item_Value = Item_Value + "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Type/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[类型]信息编辑\" max=\"true\" rel=\"TypeEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", HttpUtility.UrlEncode(TypeId.ToString()));
                }
                else
                {
                    Item_Value = Item_Value + "<td></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());                    
                }
                Item_Value = Item_Value + "</tr>";
            }
            Item_Value = Item_Value + "</tbody></table>";
            //拼接分页信息
            string subpage = "\r\n<div class='panelBar' style='display:none;'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the page-size option equal to pageSize as selected. The total count, page size
            // and current page are then written into the pagination div's attributes.
            switch (pageSize)
            {
                case 10:
                    subpage = subpage.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    subpage = subpage.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    subpage = subpage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    subpage = subpage.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            Item_Value = Item_Value + subpage.Replace("$F_RowCount", count.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return Item_Value;
        }
        public static string getTreeString(IList<T_Type> models, int i)
        {
            // Depth is the number of path segments beyond those of models[0]. For example, a first
            // path "5" and a row path "5,8,12" run j = 1 and 2: j = 1 appends "┈┈┈", and j = 2
            // (the last segment index) appends "┈┊┈". The result is "┊┈┈┈┈┈┊┈" followed by the
            // encoded name. The first row itself gets only "┊┈". models must be non-empty because
            // models[0] is read.
            string htmlString = "";
            string F_Path = "";
            string F_Name = "";
            string topPath = models[0].F_Path.ToString();
            int index = topPath.Split(',').Length;
            F_Path = models[i].F_Path.ToString();
            F_Name = models[i].F_Name.ToString();
            htmlString = "┊┈";
            string[] arrParentId = F_Path.ToString().Split(',');
            for (int j = 1; j < arrParentId.Length - index + 1; j++)
            {
                if (j == arrParentId.Length - 1)
                {
                    htmlString = htmlString + "┈┊┈";
                }
                else
                {
                    htmlString = htmlString + "┈┈┈";
                }
            }
            htmlString = htmlString + HttpUtility.HtmlEncode(F_Name.ToString());
            return htmlString;
        }

        private static string PathLike(string id)
        {
            // Returns a SQL fragment that selects rows whose F_Path contains id as a whole
            // comma-separated segment. For id 7 it matches "7", "7,12", "3,7,12" and "3,7", but
            // not "17" or "3,71". An empty id yields a pattern that matches any non-null path. The
            // id is placed inside the quotes exactly as given.
            if (id.Length == 0)
            {
                return "F_Path like '%%'";
            }
            return "(F_Path='" + id + "' or F_Path like '" + id + ",%' or F_Path like '%," + id + ",%' or F_Path like '%," + id + "')";
        }

        #region json
        // TypeList Json格式
        static public string Static_GetTypeItemList(int F_TypeId)
        {
            int count = 0;
            int pages = 0;

            // Produces <option> elements for every type in the company subtree under F_TypeId,
            // reading up to 10000 rows in one page; when there are no rows, the result is an empty
            // string.
            string strWhere = " F_SortOrder>=0 ";

            strWhere = strWhere + " and F_SmallPic='" + WebAction.GetCompanyId().ToString() + "' and " + PathLike(F_TypeId.ToString());

            string str = "<option value=\"$F_Value\">$F_Name</option>";
            string F_TypeList = "";
            IList<T_Type> models = Entity<T_Type>.FindAllByPage(strWhere, " F_Path Asc,F_Id Asc", "*", 0, 10000, out pages, out count);
            if (models.Count != 0)
            {
                string F_Path = "";
                string F_Name = "";
                string htmlString = "";
                string topPath = models[0].F_Path.ToString();
                //获取最顶级的路径长度
                int index = topPath.Split(',').Length;
                for (int i = 0; i < models.Count; i++)
                {
                    F_Path = models[i].F_Path.ToString();
                    F_Name = models[i].F_Name.ToString();
                    htmlString = "┊┈";
                    //得到它的逗号数，是它的级数
                    string[] arrParentId = F_Path.ToString().Split(',');
                    // Appends "┈┈" for each level below the first row's depth and "┈┊┈" for the
                    // deepest level. For example, top path "3,7" (two segments) and row "3,7,9,11"
                    // run j = 1 and 2, giving "┊┈" + "┈┈" + "┈┊┈" before the name.
                    for (int j = 1; j < arrParentId.Length - index + 1; j++)
                    {
                        if (j == arrParentId.Length - index)
                        {
                            htmlString = htmlString + "┈┊┈";
                        }
                        else
                        {
                            htmlString = htmlString + "┈┈";
                        }
                    }
                    htmlString = htmlString + HttpUtility.HtmlEncode(F_Name.ToString());
                    // The option value is the row id and its text is the indented name, which has
                    // already been HTML-encoded.
                    F_TypeList = F_TypeList + str.Replace("$F_Value", models[i].F_Id.ToString()).Replace("$F_Name", htmlString);
                }
            }
            return F_TypeList;
        }
        #endregion
        //删除选中项
        public static string Static_DeleteTypeByIds(string ids)
        {
            // ids is expected to end with one separator, which is cut off first: "3,5,9," becomes
            // "3,5,9". An empty string stays empty, then fails to parse, and the method returns
            // "false".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Ids are deleted one at a time. Any exception stops the loop and returns "false",
                // but rows already deleted stay deleted. Rows with F_IsView true are skipped
                // silently, and the call still counts as a success.
                string[] arrChildId = ids.Split(',');
                for (int i = 0; i < arrChildId.Length; i++)
                {
                    int childId = Int32.Parse(arrChildId[i]);
                    T_Type model = T_Type.FindByF_Id(childId);
                    if (!model.F_IsView)
                    {
                        Entity<T_Type>.Delete("F_Id=" + childId.ToString());
                    }
                }
            }
            catch
            {
                return "false";
            }

            return "true";

        }



        //修改为系统节点
        public static string Static_UpdateToSystemPoint(string ids)
        {
            // Uses the same trailing-separator trim and stop-on-exception handling as
            // Static_DeleteTypeByIds, but here each listed row has F_IsView set to true and is
            // saved.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] arrChildId = ids.Split(',');
                foreach (string strId in arrChildId)
                {
                    T_Type model = T_Type.FindByF_Id(Int32.Parse(strId));
                    model.F_IsView = true;
                    model.Update();
                }
            }
            catch
            {
                return "false";
            }

            return "true";
        }
        //修改为非系统节点
        public static string Static_UpdateToNoSystemPoint(string ids)
        {
            // Mirror of Static_UpdateToSystemPoint that sets F_IsView back to false, which lets
            // Static_DeleteTypeByIds remove the row and brings back its checkbox in the list.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] arrChildId = ids.Split(',');
                foreach (string strId in arrChildId)
                {
                    T_Type model = T_Type.FindByF_Id(Int32.Parse(strId));
                    model.F_IsView = false;
                    model.Update();
                }
            }
            catch
            {
                return "false";
            }

            return "true";


        }


        #region json
        //Edit界面下拉框
        public ActionResult Edit()
        {
            // When F_Id is in the query, the stored record is loaded for editing. Otherwise a new
            // record is prepared with its parent taken from F_TypeId, the current time for both
            // dates, and the id from WebAction.GetUserId.
            T_Type model = new T_Type();
            //Create等级输入路径F_TypeId
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_Type.FindByF_Id(Int32.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_UserId = WebAction.GetUserId();
            }
            ViewData.Model = model;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Site"] = T_Site.GetItemList();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_LanguageType"] = T_LanguageType.GetItemList();
            int F_TypeId = 0;
            // A missing or non-numeric F_TypeId falls back to 0 through the catch, and that value
            // decides which types T_Type.GetItemList offers in the dropdown.
            try
            {
                F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString());
            }
            catch
            {
                F_TypeId = 0;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(F_TypeId);
            return View();
        }
        #endregion

        #region json
        //Action--------------------------------------


        public ActionResult List()
        {
            // Checks the raw request URL against the user's permissions and redirects to the
            // no-permission page when the check fails.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }
        //获取类别列表
        public ActionResult Action_GetTypeList(String strWhere, String strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            // The client's strWhere is not passed on, so the list always starts from an empty
            // clause. A null TypeId or strName becomes an empty string so that Static_GetTypeList
            // can call Trim and Replace on it.
            list.Add(Static_GetTypeList("", strOrder, pageSize, currentPage, TypeId ?? "", strName ?? ""));
            return Json(list, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Delete is accepted only by POST; the result string "true" or "false" is returned as the
        /// single element of a JSON array.
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteTypeByIds(string ids)
        {
            List<string> list = new List<string>();
            list.Add(Static_DeleteTypeByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        //保存信息
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Answers are sent as JSON with content type text/html; statusCode "200" marks success
            // and "300" marks failure.
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo,"text/html");
            }
            T_Type model = new T_Type();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_Type.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));
                // An edit is refused when the row is missing or belongs to another company, judged
                // by F_SmallPic holding the company id.
                if (model == null || model.F_SmallPic != WebAction.GetCompanyId().ToString())
                {
                    answerInfo.message = "更新失败";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }

            try
            {
                // Every field is parsed from the form. A missing field or a bad number, boolean or
                // date lands in the catch, and the exception text is appended to the message.
                // F_SmallPic, F_BigPic and F_SiteId are set here no matter what the form holds.
                model.F_Id = Int32.Parse(Request.Form["F_Id"].ToString());
                model.F_FatherId = Int32.Parse(Request.Form["F_FatherId"].ToString());
                // The F_Path from the form is only provisional: SetPathForUpdate rewrites it from
                // the father after saving.
                model.F_Path = Request.Form["F_Path"].ToString();
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_SmallPic = WebAction.GetCompanyId().ToString();
                model.F_BigPic = "";
                model.F_Discribe = Request.Form["F_Discribe"].ToString();
                model.F_KeyWord = Request.Form["F_KeyWord"].ToString();
                model.F_IsView = Boolean.Parse(Request.Form["F_IsView"].ToString());
                model.F_IsSystemPoint = Boolean.Parse(Request.Form["F_IsSystemPoint"].ToString());
                model.F_SiteId = 1;
                model.F_TopNum = Int32.Parse(Request.Form["F_TopNum"].ToString());
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = Int32.Parse(Request.Form["F_UserId"].ToString());
                model.F_SortOrder = Int32.Parse(Request.Form["F_SortOrder"].ToString());
                model.F_LanguageTypeId = Int32.Parse(Request.Form["F_LanguageTypeId"].ToString());
                model.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch (Exception exp)
            {
                answerInfo.message = "添加失败，提交的数据异常，请联系管理员！" + exp.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // Save runs first so that the row exists when SetPathForUpdate looks it up by
                    // F_Id to build its path. The success message carries that F_Id after a "|".
                    model.Save();
                    SetPathForUpdate(model.F_Id);//路径
                    if (model != null)
                    {
                        answerInfo.message = "添加成功|" + model.F_Id.ToString();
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
                catch
                {
                    answerInfo.message = "添加失败";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // After updating, the path is rebuilt from the possibly new father and
                    // cascaded downward, so moving a node under another parent also rewrites its
                    // subtree's paths.
                    model.Update();
                    SetPathForUpdate(model.F_Id);//路径
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch
                {
                    answerInfo.message = "更新失败";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else
            {
                // Any Action value other than Add or Edit renders the default view.
                return View();
            }
        }
        //ZTreeAction----------------
        //初始Type
        public ActionResult GetTypeList(int F_TypeId)
        {
            int pages;
            int count;

            // Loads the company subtree under F_TypeId together with the row whose id is F_TypeId
            // and that row's father, in path order, and converts them to tree nodes for the
            // client.
            IList<T_Type> models = Entity<T_Type>.FindAllByPage(" f_smallpic='" + WebAction.GetCompanyId().ToString() + "' and " + PathLike(F_TypeId.ToString()) + " or f_id=" + F_TypeId.ToString() + "  or F_Id=(Select F_FatherId From T_Type Where F_Id='" + F_TypeId.ToString() + "')", " F_Path Asc,F_Id Asc", "*", 0, 10000, out pages, out count);

            List<T_TypeExt.T_TypeExt_Tree> model = T_TypeExt.ToT_TypeExt_Tree.To_T_TypeExt_TreeList(models);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        //只初始公司的类别
        public ActionResult GetTypeListCompany(int F_TypeId)
        {
            int pages;
            int count;

            // Works like GetTypeList but without the father row, so the tree starts at F_TypeId
            // itself.
            IList<T_Type> models = Entity<T_Type>.FindAllByPage(" f_smallpic='" + WebAction.GetCompanyId().ToString() + "' and " + PathLike(F_TypeId.ToString()) + " or f_id=" + F_TypeId.ToString() + "", " F_Path Asc,F_Id Asc", "*", 0, 10000, out pages, out count);

            List<T_TypeExt.T_TypeExt_Tree> model = T_TypeExt.ToT_TypeExt_Tree.To_T_TypeExt_TreeList(models);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        //TypeList JSON
        public ActionResult Action_GetTypeItemList(int F_TypeId)
        {
            // Returns the option markup from Static_GetTypeItemList as the single element of a
            // JSON array.
            List<string> list = new List<string>();
            list.Add(Static_GetTypeItemList(F_TypeId));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        private void SetPath(string F_Name, int F_FatherId)
        {
            T_Type model_type = T_Type.Find(" F_Name='" + (F_Name ?? "").Replace("'", "''") + "' and F_FatherId=" + F_FatherId.ToString() + " and F_Path=''");
            T_Type model_father = T_Type.FindByF_Id(model_type.F_FatherId);
            if (model_father.F_Id > 0)
            {
                model_type.F_Path = model_father.F_Path + "," + model_type.F_Id.ToString();
            }
            else
            {
                model_type.F_Path = model_type.F_Id.ToString();
            }
            model_type.Update();
            //-----处理完成
        }

        private void SetPathForUpdate(int F_Id)
        {
            // Rebuilds one row's path from its father: father path "3,7" and id 12 give "3,7,12".
            // A father whose F_Id is 0 or less makes the row a root whose path is just "12". The
            // row is saved, and then its children are updated from the new path.
            T_Type model_type = T_Type.FindByF_Id(F_Id);
            T_Type model_father = T_Type.FindByF_Id(model_type.F_FatherId);
            if (model_father.F_Id > 0)
            {
                model_type.F_Path = model_father.F_Path + "," + model_type.F_Id.ToString();
            }
            else
            {
                model_type.F_Path = model_type.F_Id.ToString();
            }
            model_type.Update();
            SetPathForChildren(model_type);
            //-----处理完成
        }

        private void SetPathForChildren(T_Type model_father)
        {
            int pages;
            int count;
            IList<T_Type> children = Entity<T_Type>.FindAllByPage(" F_FatherId=" + model_father.F_Id.ToString(), " F_Id Asc", "*", 0, 10000, out pages, out count);
            foreach (T_Type child in children)
            {
                // A child whose id already appears in the father's path would form a loop, for
                // example father path "3,7" and child 3; such a child is skipped so the recursion
                // ends.
                if (("," + model_father.F_Path + ",").Contains("," + child.F_Id.ToString() + ","))
                {
                    continue;
                }
                // Each child takes the father's fresh path plus its own id and is saved before its
                // own children are visited, depth first. One query reads up to 10000 children per
                // node.
                child.F_Path = model_father.F_Path + "," + child.F_Id.ToString();
                child.Update();
                SetPathForChildren(child);
            }
        }
        #endregion


        //修改为系统节点
        public ActionResult Action_UpdateToSystemPoint(string ids)
        {
            // Wraps the "true"/"false" from Static_UpdateToSystemPoint in a one-element JSON
            // array; ids uses the same trailing-separator format as delete.
            List<string> list = new List<string>();
            list.Add(Static_UpdateToSystemPoint(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
        //修改为非系统节点
        public ActionResult Action_UpdateToNoSystemPoint(string ids)
        {
            // Wraps the "true"/"false" from Static_UpdateToNoSystemPoint the same way, with the
            // same ids format.
            List<string> list = new List<string>();
            list.Add(Static_UpdateToNoSystemPoint(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }
    }
}
