/*
 * Runs the admin panel's tag screens. It builds a paged, filterable HTML table of tags as one
 * string, deletes tags from a comma-separated id list, loads and saves single tags from form
 * posts, and sets which modules a tag is linked to. The static helpers do the work, and the
 * Action_ methods wrap their string results in JSON for the page scripts. The page size carries
 * over between requests in the "pageItemCount" cookie, which Static_GetTagList reads and may
 * rewrite on each call. The add/edit and module-link actions report through a T_AnswerInfo whose
 * statusCode is "200" on success and "300" on failure.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;

using MelteLio.Common.Charts;
using MelteLio.Common.Helper;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;


namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// 标签
    /// </summary>
    [AdminAuthorize]
    public class TagController : Controller
    {
        /// <summary>
        /// The Chinese header names and English column names are paired by position: Head[i] is the
        /// header text and HeadEn[i] is the sort key sent when that header is clicked.
        /// Action_GetTagList also uses HeadEn to decide which sort orders it accepts.
        /// </summary>
        public static string listHeadCn = "序号#名称#创建日期#修改日期#排序";
        public static string listHeadEn = "F_Id#F_Name#F_CreateDate#F_UpdateDate#F_SortOrder";
        /// <summary>
        /// These arrays are split once, when the type is initialised, so assigning a new value to
        /// listHeadCn or listHeadEn later does not change Head or HeadEn.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 静态 根据条件读取标签列表
        /// </summary>
        /// <param name="pageSize">每页数量</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="strWhere">查询字符串</param>
        /// <param name="strOrder">排序 例如：Id Asc</param>
        /// <param name="TypeId">类别Id</param>
        /// <param name="strName">名称</param>
        /// <param name="strIsSystemItem">是否系统组件</param>
        /// <param name="strIsView">是否可见</param>
        /// <returns>返回HTML表格内容</returns>
        public static string Static_GetTagList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsSystemItem, string strIsView)
        {
            // The cookie is read before the page size is settled so that a pageSize of -1 can be
            // filled in from it.
            string cokitemCount = CookieHelper.GetCookieValue("pageItemCount");
            // -1 asks for the remembered size. With a cookie of "30" the size becomes 30, and with
            // no cookie it becomes 20. A cookie that is not an integer makes int.Parse throw.
            if (pageSize == -1)
            {
                if (cokitemCount == "" || cokitemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(cokitemCount);
                }
            }
            // The size is stored for one year, both when no cookie exists and when the cookie
            // holds a different size. A size chosen explicitly therefore becomes the one a later
            // -1 request uses.
            if (cokitemCount == "" || cokitemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            List<T_Type> akgds;
            int i;

            // The type filter is text matched against each type's F_Path. The ids of all matching
            // types are joined with commas, so if types 5 and 9 match, the clause added is "
            // F_TypeId in(5,9) ".
            if (TypeId.Trim() != "")
            {
                // Single quotes are doubled so that the filter text stays inside the quoted SQL
                // literal.
                akgds = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (i = 0; i < akgds.Count; i++)
                {
                    TypeId += akgds[i].F_Id.ToString() + ",";
                }
                // This drops the trailing comma left by the loop above.
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }

            // Each filter prepends " and" only when a condition is already present. The first
            // condition added therefore starts the clause, and later ones are joined to it.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            // A blank value or "0" means no filter. "true" in any letter case filters on 1, and
            // any other value filters on 0.
            if (strIsSystemItem.Trim() != "" && strIsSystemItem.Trim()!="0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsSystemItem=" + (strIsSystemItem.Trim().ToLower() == "true" ? "1" : "0");
            }

            if (strIsView.Trim() != "" && strIsView.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_IsView=" + (strIsView.Trim().ToLower() == "true" ? "1" : "0");
            }
            
            // ljaoi collects the whole HTML result. rwdwDestringanvxq holds only the header row
            // until it is spliced into the table.
            string ljaoi = "";
            string rwdwDestringanvxq = "<thead style='text-align:center;'><tr>";
            rwdwDestringanvxq += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (i = 0; i < Head.Length; i++)
            {
                // $F_NameEn must be replaced before $F_Name because $F_Name is a prefix of
                // $F_NameEn. In the other order, the first pair would become "F_Id" and "序号En"
                // instead of "F_Id" and "序号".
                rwdwDestringanvxq += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            rwdwDestringanvxq += "<th width=\"90\">操作</th>";
            rwdwDestringanvxq += "</tr></thead>";


            ljaoi += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + rwdwDestringanvxq + "<tbody>";
            int RowCount = 0;
            int PageCount = 0;

            // FindAllByPage returns only the rows for the requested page. It also reports the
            // total number of matching rows through RowCount, which feeds the pager below.
            IList<T_Tag> TagList = T_Tag.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out RowCount);
            for (i = 0; i < TagList.Count; i++)
            {
                ljaoi += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                ljaoi += ("<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", TagList[i].F_Id.ToString()));
                // A cell is written only when its Chinese header name appears in listHeadCn. With
                // the current list the "系统节点" and "显示" cells are skipped, so each row has the same
                // five data cells as the header.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    ljaoi += ("<td>$F_Item</td>".Replace("$F_Item", TagList[i].F_Id.ToString()));
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // Only the name is HTML-encoded, because it is free text; the other cells hold
                    // numbers or formatted dates.
                    ljaoi += ("<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(TagList[i].F_Name.ToString())));
                }
                if (listHeadCn.IndexOf("创建日期") >= 0)
                {
                    ljaoi += ("<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TagList[i].F_CreateDate.ToString("yyyy-MM-dd HH:mm:ss")));
                }
                if (listHeadCn.IndexOf("修改日期") >= 0)
                {
                    ljaoi += ("<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", TagList[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss")));
                }
                if (listHeadCn.IndexOf("系统节点") >= 0)
                {
                    ljaoi += ("<td style='text-align:center'>$F_Item</td>").Replace("$F_Item", TagList[i].F_IsSystemItem.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("显示") >= 0)
                {
                    ljaoi += ("<td style='text-align:center'>$F_Item</td>").Replace("$F_Item", TagList[i].F_IsView.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("排序") >= 0)
                {
                    ljaoi += ("<td>$F_Item</td>".Replace("$F_Item", TagList[i].F_SortOrder.ToString()));
                }
                // Replace substitutes every occurrence, so both $F_Id uses are filled. The edit
                // link sends Action=Edit and F_Id, which Edit reads. The module link sends
                // F_TagId, which TagModuleRela requires.
                ljaoi += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Tag/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[标签表]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a><a class=\"btnInfo\" href=\"/Tag/TagModuleRela?Action=Edit&F_TypeId=$F_TypeId&F_TagId=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[标签]标签模块配置\" max=\"true\" rel=\"TagModuleRelaPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>标签模块配置</span></a></td>".Replace("$F_Id", TagList[i].F_Id.ToString()).Replace("$F_TypeId", TagList[i].F_TypeId.ToString());
                ljaoi += "</tr>";
            }
            ljaoi += "</tbody></table>";
            // This is the pager template. The $IsSelect tokens mark the chosen page size, and the
            // $F_ tokens take the totals and paging position.
            string wdwDestring = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";

            // Only sizes 10, 20, 30 and 50 are handled. For any other size no case runs, so the
            // $IsSelect tokens stay in the output text.
            switch (pageSize)
            {
                case 10:
                    wdwDestring = wdwDestring.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    wdwDestring = wdwDestring.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    wdwDestring = wdwDestring.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    wdwDestring = wdwDestring.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // RowCount appears twice in the template, as the visible total and as the pager's
            // totalcount attribute, and Replace fills both.
            ljaoi += wdwDestring.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return ljaoi;
        }

        /// <summary>
        /// 静态 根据ID删除
        /// </summary>
        /// <param name="ids">一串ID</param>
        /// <returns>返回true/false</returns>
        public static string Static_DeleteTagByIds(string ids)
        {
            //多项删除
            if (ids.Length > 0)
            {
                // The id list is expected to end with a separator, which is cut off. For "3,7,"
                // this gives "3,7", and tags 3 and then 7 are deleted.
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Any part that is not an integer, including the empty part produced by an empty
                // ids string, throws. The method then returns "false", but tags deleted before
                // that part stay deleted.
                string[] j = ids.Split(',');
                for (int i = 0; i < j.Length; i++)
                {
                    // Each id is parsed and reformatted, so only integer text reaches the delete
                    // filter.
                    T_Tag.Delete("F_Id=" + int.Parse(j[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        /// <summary>
        /// With F_Id given, the existing tag is loaded for editing. Otherwise a new tag is prepared
        /// with the requested type, the current time for both dates and the current user id.
        /// </summary>
        public ActionResult Edit()
        {
            T_Tag CurrentModle = new T_Tag();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                CurrentModle = T_Tag.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    CurrentModle.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }                
                CurrentModle.F_CreateDate = DateTime.Now;
                CurrentModle.F_UpdateDate = DateTime.Now;
                CurrentModle.F_UserId = Common.Helper.WebAction.GetUserId();
            }
            ViewData.Model = CurrentModle;
            ViewData["DroupInfo_TrueOrFalse"] = Common.Helper.DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = Common.Helper.DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            // This type id is used when the TypeId query value is missing or not an integer. A
            // missing value makes ToString throw, and the catch below supplies the default.
            int F_TypeId = 1000010067;

            try
            {
                F_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                F_TypeId = 1000010067;
            }

            // The type dropdown is filled from the chosen type id.
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(F_TypeId);
            return View();
        }

        public ActionResult TestChart()
        {
            T_Tag CurrentModle = new T_Tag();
            ViewData.Model = CurrentModle;
            return View();
        }

        public ActionResult TestChart1()
        {
            T_Tag CurrentModle = new T_Tag();
            ViewData.Model = CurrentModle;
            return View();
        }

        /// <summary>
        /// Returns fixed sample chart data as JSON. The element value names the page element the
        /// chart is drawn in, and xkey/ykeys name the fields of each data point.
        /// </summary>
        public ActionResult Action_TestChart()
        {
            Charts BCharts = new Charts();
            BCharts.element = "Item_color-bar";
            BCharts.data = "[\r\n{ x: '2011 Q1', y: 0 },\r\n{ x: '2011 Q2', y: 1 },\r\n{ x: '2011 Q3', y: 2 },\r\n{ x: '2011 Q4', y: 3 },\r\n{ x: '2012 Q1', y: 4 },\r\n{ x: '2012 Q2', y: 5 },\r\n{ x: '2012 Q3', y: 6 },\r\n{ x: '2012 Q4', y: 7 },\r\n{ x: '2013 Q1', y: 8 }\r\n]";
            BCharts.xkey = "x";
            BCharts.ykeys = "y";
            BCharts.labels = "Y";
            BCharts.table = "\r\n<table class='list' width='100%'>\r\n<thead><tr><th>数据项1</th><th>数据项2</th></tr></thead>\r\n<tbody>\r\n<tr><td>2011 Q1</td><td>0</td></tr>\r\n<tr class='trbg'><td>2011 Q2</td><td>1</td></tr>\r\n<tr><td>2011 Q3</td><td>2</td></tr>\r\n<tr class='trbg'><td>2011 Q1</td><td>3</td></tr>\r\n<tr><td>2011 Q1</td><td>4</td></tr>\r\n<tr class='trbg'><td>2011 Q1</td><td>5</td></tr>\r\n<tr><td>2011 Q1</td><td>6</td></tr>\r\n<tr class='trbg'><td>2011 Q1</td><td>7</td></tr>\r\n<tr><td>2011 Q1</td><td>8</td></tr>\r\n</tbody>\r\n</table>\r\n";
            return Json(BCharts, JsonRequestBehavior.AllowGet);
        }


        //
        // GET: /Tag/List
        public ActionResult List()
        {
            //验证权限
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                // Users without permission for the requested URL are sent to the no-permission
                // page.
                Response.Redirect("/Index/NoPermission");
            }

            ViewData["DroupInfo_TrueOrFalseSystemPoint"] = DroupInfoNoUse.Get_TrueFalseWithName("是否系统节点");
            ViewData["DroupInfo_TrueOrFalseIsView"] = DroupInfoNoUse.Get_TrueFalseWithName("是否显示");
            return View();
        }


        //
        // GET: /Tag/Action_GetTagList
        public ActionResult Action_GetTagList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strIsSystemItem,string strIsView)
        {
            List<string> TagList = new List<string>();
            // The page's own strWhere is not passed on; the list always starts from an empty
            // condition. A sort order is kept only when it is exactly a column name from HeadEn,
            // optionally followed by " desc". For example, "F_Name desc" is kept, but "F_Name asc"
            // or any other text is replaced by an empty order.
            TagList.Add(Static_GetTagList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strIsSystemItem,strIsView));
            return Json(TagList, JsonRequestBehavior.AllowGet);
        }


        //
        // GET: /Tag/Action_DeleteTagByIds
        [HttpPost]
        public ActionResult Action_DeleteTagByIds(string ids)
        {
            // The result string is wrapped in a one-element list, as Action_GetTagList does.
            List<string> TagList = new List<string>();
            TagList.Add(Static_DeleteTagByIds(ids));
            return Json(TagList, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Request validation is turned off so that form fields containing markup can be posted.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            /*
             * 方法步骤:
             * 1、读取所有字段数据
             * 2、Add(不能为空)：创建对象-->插入数据库-->返回序列号；Edit(不能为空)：读取对象-->保存数据-->返回完成;其他:直接输出视图.
             */
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            // Without an Action field nothing is saved, and a "300" answer is returned.
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            T_Tag CurrentRow = new T_Tag();

            // For Edit, the stored row is loaded first, and then every field below is overwritten
            // from the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                CurrentRow = T_Tag.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            // Every field must be present and parse. One missing or malformed value aborts the
            // request with a "300" answer containing the exception text. F_Id is read from the
            // form for Add as well as Edit.
            try
            {
                //读取所有字段数据
                CurrentRow.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                CurrentRow.F_Name = Request.Form["F_Name"].ToString();
                CurrentRow.F_Logo = Request.Form["F_Logo"].ToString();
                CurrentRow.F_FatherId = int.Parse(Request.Form["F_FatherId"].ToString());
                CurrentRow.F_PathCode = Request.Form["F_PathCode"].ToString();
                CurrentRow.F_CreateDate = DateTime.Parse(Request.Form["F_CreateDate"].ToString());
                // The creation date comes from the form, while the update date is always set to
                // the current time.
                CurrentRow.F_UpdateDate = DateTime.Now;
                // bool.Parse accepts only "true" or "false" in any letter case, so a value such as
                // "1" or "on" causes the "300" answer.
                CurrentRow.F_IsSystemItem = bool.Parse(Request.Form["F_IsSystemItem"].ToString());
                CurrentRow.F_IsView = bool.Parse(Request.Form["F_IsView"].ToString());
                CurrentRow.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                CurrentRow.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                CurrentRow.F_Info = Request.Form["F_Info"].ToString();
                CurrentRow.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch (Exception e)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！"+e.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            // An Action other than Add or Edit saves nothing and returns the view.
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    T_Tag.Save(CurrentRow);
                    if (CurrentRow != null)
                    {
                        // The tag's id is sent after a '|' separator in the success message.
                        answerInfo.message = "添加成功|" + CurrentRow.F_Id.ToString();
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
                catch (Exception e)
                {
                    answerInfo.message = "添加失败"+e.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    T_Tag.Update(CurrentRow);
                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch (Exception e)
                {
                    answerInfo.message = "更新失败"+e.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else
            {
                return View();
            }
        }


        /// <summary>
        /// Builds one group holding every module, each marked as checked when the tag in F_TagId is
        /// already linked to it. The view reads the result from ViewData["ConfigInfo"].
        /// </summary>
        public ActionResult TagModuleRela()
        {
            RelaInfo TagInfo = new RelaInfo();
            // The group's id and label are fixed values; only its item list depends on data.
            TagInfo.F_Id = 1;
            TagInfo.F_ModuleName = "模块名称";
            TagInfo.F_Items = new List<RelaInfoItem>();

            List<RelaInfo> fJItems = new List<RelaInfo>();
            fJItems.Add(TagInfo);

            IList<T_Module> ModuleList = T_Module.FindAll();
            // F_TagId is parsed as an integer, so non-numeric input throws before the query runs.
            IList<T_TagModuleRela> ListRela = T_TagModuleRela.FindAll("Select * From T_TagModuleRela Where F_TagId=" + int.Parse(Request.QueryString["F_TagId"].ToString()).ToString());
            string Record = "";
            int i;

            for (i = 0; i < ListRela.Count; i++)
            {
                // The linked module ids are collected as "#3#8" for modules 3 and 8.
                Record = Record + "#" + ListRela[i].F_ModuleId.ToString();
            }
            for (i = 0; i < ModuleList.Count; i++)
            {
                RelaInfoItem xxxRela = new RelaInfoItem();
                xxxRela.F_Id = ModuleList[i].F_Id;
                // A trailing '#' is appended and "#id#" is searched for, so a delimiter is needed
                // on both sides. With "#3#8#", module 3 matches but module 38 does not.
                if ((Record + "#").IndexOf("#" + xxxRela.F_Id.ToString() + "#") >= 0)
                {
                    xxxRela.F_IsCheck = true;
                }
                else
                {
                    xxxRela.F_IsCheck = false;
                }
                // The displayed item name comes from the module's F_Info.
                xxxRela.F_ItemName = ModuleList[i].F_Info;
                fJItems[0].F_Items.Add(xxxRela);
            }
            ViewData["ConfigInfo"] = fJItems;
            return View();
        }


        /// <summary>
        /// Request validation is off for the posted checkbox form.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_TagModuleRela_Config()
        {
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            //标签Id不能为空
            if (Request.QueryString["F_TagId"] == null)
            {
                answerInfo.message = "配置失败，未传入标签信息！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            try
            {
                // All existing links for the tag are deleted first, and one link is then created
                // per checked "c1" value, so the submitted set replaces the stored one. If a later
                // step throws, the deletions are not undone.
                XCode.Entity<T_TagModuleRela>.Delete(" F_TagId=" + int.Parse(Request.QueryString["F_TagId"].ToString()).ToString() + " ");
                string[] ModuleList = Request.Form.GetValues("c1");
                // When no box is checked, the tag is left with no module links, and the result is
                // still reported as success.
                if (ModuleList == null || ModuleList.Length == 0)
                {
                    answerInfo.message = "配置成功|";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }

                for (int i = 0; i < ModuleList.Length; i++)
                {
                    T_TagModuleRela ModuleRela = new T_TagModuleRela();
                    ModuleRela.F_CreateDate = DateTime.Now;
                    ModuleRela.F_IsView=true;
                    ModuleRela.F_ModuleId=int.Parse(ModuleList[i]);
                    ModuleRela.F_Name="";
                    // Sort order, user id and visibility get fixed values; only the module and tag
                    // ids come from the request.
                    ModuleRela.F_SortOrder=1;
                    ModuleRela.F_TagId = int.Parse(Request.QueryString["F_TagId"].ToString());
                    ModuleRela.F_UserId=1;
                    T_TagModuleRela.Save(ModuleRela);
                }
                answerInfo.message = "配置成功|";
                answerInfo.statusCode = "200";
                return Json(answerInfo, "text/html");
            }
            catch (Exception e)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！"+e.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

        }


    }
}
