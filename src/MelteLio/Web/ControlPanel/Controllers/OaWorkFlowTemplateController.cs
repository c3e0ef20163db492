/*
 * Builds the admin screens for OA workflow templates. Two static methods render paged HTML tables:
 * an editable list and a read-only search list. Each builds a SQL filter from a type id, a name
 * fragment and the current company id. The JSON actions wrap each HTML string in a one-element
 * list. Page size carries between requests in the "pageItemCount" cookie. SafeOrder checks sort
 * text against the header column lists before it reaches the query. Deletion and enabling both
 * depend on node and in-use checks, and Action_Edit_Add requires template names to be unique
 * within a company.
 */
using System;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities.Model;
using System.Collections.Generic;
using XCode.DataAccessLayer;
using XCode;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize()]
    public class OaWorkFlowTemplateController : System.Web.Mvc.Controller
    {

        /// <summary>
        /// 获取列表展示所需的数据
        /// </summary>
        public static string listHeadCn = "工作流模版名称#OA工作流模版节点#是否启用#更新日期#添加人"; //必须，#号分隔
        public static string listHeadEn = "F_Name#F_Id#F_IsUse#F_UpdateDate#F_UserId"; //必须，#号分隔
        /// <summary>
        /// Static fields initialize in textual order, so the header strings must stay above the
        /// arrays that split them, or Split would run on null. Head and HeadEn are read in parallel
        /// by index when header cells are built, so both strings need the same number of entries in
        /// the same order. HeadEn is also one of the column lists SafeOrder accepts.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');//必须
        public static string[] HeadEn = listHeadEn.Split('#');//必须

        public static string listHeadCn_ListForSearch = "工作流模版名称#更新日期#添加人"; //必须，#号分隔
        public static string listHeadEn_ListForSearch = "F_Name#F_UpdateDate#F_UserId"; //必须，#号分隔
        /// <summary>
        /// The search-list counterpart of Head/HeadEn, with the same parallel-index rule. Its
        /// columns are also accepted by SafeOrder.
        /// </summary>
        public static string[] Head_ListForSearch = listHeadCn_ListForSearch.Split('#');//必须
        public static string[] HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');//必须
        
        /// <summary>
        /// 特殊列表方法，TOP或其他格式，但任然是查询语句（最内层的功能单一化的方法）
        /// </summary>
        public static string Static_GetOaWorkFlowTemplateList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // A page size of -1 means "reuse the cookie value, or 20 when there is no cookie"; any
            // other value is used as given. For example, cookie "30" with -1 gives 30, while an
            // explicit 50 gives 50.
            string strCookiePageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookiePageItemCount == "" || strCookiePageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strCookiePageItemCount);
                }
            }
            // Writes the cookie for a year when none existed, so the first request fixes a
            // remembered size.
            if (strCookiePageItemCount == "" || strCookiePageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // Keeps the stored size in step with an explicitly passed size, so a later call with
            // -1 picks it up.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // The type id is zero-padded to eight characters and matched as a ",id," segment
            // anywhere in F_Path. For example, "123" becomes the pattern '%,00000123,%'. If the
            // matching types have ids 5 and 9, the list becomes "5,9," and then "5,9" after the
            // trailing comma is cut.
            if (TypeId.Trim() != "")
            {
                List<T_Type> types = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int i = 0; i < types.Count; i++)
                {
                    TypeId += types[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Each clause gets a leading " and" only when earlier text exists, so the
                    // first clause never starts with "and".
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
            // Single quotes are doubled so a name such as a'b stays inside the SQL string literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // The company restriction is always appended last. The actions pass an empty strWhere,
            // so this clause alone filters the results when neither type nor name is given.
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            
            
            
            
            string resultData = "";
            // In each header cell, $F_NameEn is replaced before $F_Name. This order matters
            // because "$F_Name" is a prefix of "$F_NameEn": reversing it would turn the sort token
            // into the label followed by "En".
            string strHead = "<thead style='text-align:center;'><tr>";

            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                strHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);

            }

            strHead += "<th width=\"70\">操作</th>";
            strHead += "</tr></thead>";

            resultData += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""83"" rel=""jbsxBox"">" + strHead + "<tbody>";//不允许去除ID
            int RowCounts = 0;
            int PageCounts = 0;
            // Returns page currentPage of pageSize rows in strOrder order. RowCounts receives the
            // total number of matches, which the pager below reports.
            List<T_OaWorkFlowTemplate> list = T_OaWorkFlowTemplate.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCounts, out RowCounts);

            // A cell is emitted only while its label appears in the header string. This keeps body
            // cells aligned with the header cells, which follow the same label order.
            for (int i = 0; i < list.Count; i++)
            {
                resultData += @"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>";

                //工作流模版名称
                if (listHeadCn_ListForSearch.IndexOf("工作流模版名称") >= 0)
                {
                    // A null name becomes an empty cell; other names are HTML-encoded before
                    // insertion.
                    resultData += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_Name == null ? "" : HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                //更新日期
                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    resultData += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate != null ? list[i].F_UpdateDate.ToString() : "");
                }
                //添加人
                if (listHeadCn_ListForSearch.IndexOf("添加人") >= 0)
                {
                    // The adding user's name is read through the T_User relation, and null names
                    // render empty.
                    resultData += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
                

                // Each row's view button opens /OaWorkFlowTemplate/View/{id} as a dialog. The rel
                // value includes the id, so each template gets its own dialog.
                resultData += "\r\n<td style='text-align:center'>\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>\r\n</td>".Replace("$F_Item", "查看").Replace("$Id", list[i].F_Id.ToString()).Replace("$Name", list[i].F_Name).Replace("$Url", "/OaWorkFlowTemplate/View/" + list[i].F_Id.ToString());

                resultData += "</tr>";
            }
            resultData += "</tbody></table>";
            string strPageStyle = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 mark an option as selected. Any other size matches no
            // case, and no option is marked.
            switch (pageSize)
            {
                case 10:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The pagination attributes come from the query results. For example, 45 matches, size
            // 20 and page 3 give totalcount='45' numperpage='20' currentpage='3'.
            resultData += strPageStyle.Replace("$F_RowCount", RowCounts.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return resultData;
        }

        
        /// <summary>
        /// 获取列表展示的方法
        /// </summary>
        public static string Static_GetOaWorkFlowTemplateList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // Resolves page size and builds the filter exactly as the search list does. The
            // differences are in the table: a selection checkbox, the node-count button, the
            // enabled icon and per-row delete/edit actions.
            string strCookiePageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (strCookiePageItemCount == "" || strCookiePageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(strCookiePageItemCount);
                }
            }
            if (strCookiePageItemCount == "" || strCookiePageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (TypeId.Trim() != "")
            {
                List<T_Type> types = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int i = 0; i < types.Count; i++)
                {
                    TypeId += types[i].F_Id.ToString() + ",";
                }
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
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();

            
            string resultData = "";
            string strHead = "<thead style='text-align:center;'><tr>";
            // The select-all box controls group "ids", which matches the row checkboxes named
            // "ids". A row therefore has a checkbox cell, one cell per Head entry and one action
            // cell.
            strHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                strHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);

            }

            strHead += "<th width=\"70\">操作</th>";
            strHead += "</tr></thead>";

            resultData += @"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""110"" rel=""jbsxBox"">" + strHead + "<tbody>";//不允许去除ID
            int RowCounts = 0;
            int PageCounts = 0;
            List<T_OaWorkFlowTemplate> list = T_OaWorkFlowTemplate.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCounts, out RowCounts);

            for (int i = 0; i < list.Count; i++)
            {
                // The in-use result is read once per row. It decides both whether the row gets a
                // selectable checkbox and whether a delete link is offered.
                bool UseOaWorkFlowTemplateItem = T_OaWorkFlowTemplate.checkOaWorkFlowTemplateIsUse(list[i].F_Id);
                resultData += @"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>";
                if (UseOaWorkFlowTemplateItem)
                {
                    resultData += "<td></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                else
                {
                    resultData += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                
                //工作流模版名称
                if (listHeadCn.IndexOf("工作流模版名称") >= 0)
                {
                    resultData += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_Name == null ? "" : HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                //OA工作流模版节点
                if (listHeadCn.IndexOf("OA工作流模版节点") >= 0)
                {
                    // Counts this template's nodes with one extra query per listed row. A count of
                    // 3, for example, labels the button with "（3）" after the node caption.
                    string oaWorkFlowTemplateItemCount = DAL.Create("MelteLio").Select("select count(f_id) from T_OaWorkFlowTemplateItem where f_OaWorkFlowtemplateid=" + list[i].F_Id.ToString()).Tables[0].Rows[0][0].ToString();
                    // Single quotes in the template become double quotes before any values are
                    // inserted. Apostrophes inside the template name therefore stay unchanged.
                    resultData += @"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$TypeId$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:|gogo|}'>
<span>$F_Item</span>
</a>
</td>".Replace("'", "\"").Replace("|", "|").Replace("$F_Item", "OA工作流模版节点（" + oaWorkFlowTemplateItemCount.ToString() + "）").Replace("$TypeId", list[i].F_TypeId.ToString()).Replace("$Id", list[i].F_Id.ToString()).Replace("$Name", list[i].F_Name).Replace("$Url", "/OaWorkFlowTemplateItem/ListForEdit/1000010635/" + list[i].F_Id.ToString());
                }
                
                //是否启用
                if (listHeadCn.IndexOf("是否启用") >= 0)
                {
                    // F_IsUse is compared through its lowercase string form: "true" shows the tick
                    // icon, anything else shows the cross.
                    resultData += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", list[i].F_IsUse.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                //更新日期
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    resultData += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate != null ? list[i].F_UpdateDate.ToString() : "");
                }
                //添加人
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    resultData += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", list[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
                
                // In-use templates get only the edit link. Other rows also get a delete link that
                // calls Item_DelItem with the row id.
                if (UseOaWorkFlowTemplateItem)
                {
                    resultData += "<td><a class=\"btnEdit\" href=\"/OaWorkFlowTemplate/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA工作流模版]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                }
                else
                {
                    resultData += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/OaWorkFlowTemplate/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[OA工作流模版]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                }
                resultData += "</tr>";
            }
            resultData += "</tbody></table>";
            string strPageStyle = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            switch (pageSize)
            {
                case 10:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPageStyle = strPageStyle.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            resultData += strPageStyle.Replace("$F_RowCount", RowCounts.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return resultData;
        }


        /// <summary>
        /// 批量删除方法
        /// </summary>
        public static string Static_DeleteOaWorkFlowTemplateByIds(string ids)
        {
            // The caller's list is expected to end with a comma, and the last character is always
            // removed: "4,7," becomes "4,7".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // Any entry that int.Parse rejects, including an empty list that splits to one
                // empty entry, returns "false". Entries before the failing one have already been
                // processed. In-use templates are skipped silently, and the result is still
                // "true". Deletes are limited to the current company.
                string[] arrayids = ids.Split(',');
                for (int i = 0; i < arrayids.Length; i++)
                {
                    int delId = int.Parse(arrayids[i]);
                    if (!T_OaWorkFlowTemplate.checkOaWorkFlowTemplateIsUse(delId))
                    {
                        T_OaWorkFlowTemplate.Delete("F_Id=" + delId.ToString() + " and F_CompanyId=" + WebAction.GetCompanyId().ToString());
                    }
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }


        /// <summary>
        /// 编辑页面
        /// </summary>
        public System.Web.Mvc.ActionResult Edit()
        {
            // Fills the view's dropdown sources first. It then either loads the template named by
            // F_Id or prepares a new one with the optional F_TypeId, the current time for both
            // dates and the session user as adder.
            T_OaWorkFlowTemplate item = new T_OaWorkFlowTemplate();
            
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                item = T_OaWorkFlowTemplate.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")//选类别添加
                {
                    item.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                item.F_AddDate = DateTime.Now;
                item.F_UpdateDate = DateTime.Now;
                item.F_UserId=int.Parse(Session["UserId"].ToString());
            }

            // When TypeId is missing or not a number, the parse throws and the fixed default root
            // is used for the type dropdown.
            int TypeId = 1000010634;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010634;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

                ViewData.Model = (T_OaWorkFlowTemplate)item;
                return View();
        }

        /// <summary>
        /// 查看页面
        /// </summary>
        public System.Web.Mvc.ActionResult View(int id)
        {
            T_OaWorkFlowTemplate item = new T_OaWorkFlowTemplate();
            item = T_OaWorkFlowTemplate.FindByF_Id(id);
            ViewData.Model = (T_OaWorkFlowTemplate)item;
            return View();
        }


        /// <summary>
        /// 列表界面
        /// </summary>
        public System.Web.Mvc.ActionResult List()
        {
            // Response.Redirect with only a URL ends the response, so View() is returned only when
            // the permission check passes.
            if (!WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }

        /// <summary>
        /// 查看型列表界面
        /// </summary>
        public System.Web.Mvc.ActionResult ListForSearch()
        {
            return View();
        }

        /// <summary>
        /// 列表方法
        /// </summary>
        public System.Web.Mvc.ActionResult Action_GetOaWorkFlowTemplateList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            // The client's strWhere is not used; an empty filter is passed, so filtering comes
            // only from TypeId, strName and the company. The HTML is returned as a one-element
            // JSON array, and GET is allowed.
            list.Add(Static_GetOaWorkFlowTemplateList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
            return Json((System.Object)list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 列表方法
        /// </summary>
        public System.Web.Mvc.ActionResult Action_GetOaWorkFlowTemplateList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            list.Add(Static_GetOaWorkFlowTemplateList_ListForSearch("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
            return Json((System.Object)list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Accepts only comma-separated parts of the form "column" or "column asc|desc". The column
        /// is matched case-insensitively against either header column list, and any other part
        /// makes the whole order empty. For example, "F_Name desc, F_Id" is returned unchanged,
        /// while "F_Name down", "" and null all give "".
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            if (strOrder == null) return "";
            List<string> cols = new List<string>(HeadEn);
            cols.AddRange(HeadEn_ListForSearch);
            foreach (string part in strOrder.Split(','))
            {
                string[] t = part.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0 || t.Length > 2 || !cols.Exists(c => c.Equals(t[0], StringComparison.OrdinalIgnoreCase))) return "";
                if (t.Length == 2 && t[1].ToLower() != "asc" && t[1].ToLower() != "desc") return "";
            }
            return strOrder;
        }
        
        /// <summary>
        /// 删除方法
        /// </summary>
        public System.Web.Mvc.ActionResult Action_DeleteOaWorkFlowTemplateByIds(string ids)
        {
            List<string> list = new List<string>();
            // Returns "true" or "false" from the batch delete, wrapped in a one-element JSON
            // array.
            list.Add(Static_DeleteOaWorkFlowTemplateByIds(ids));
            return Json((System.Object)list, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 编辑验证方法
        /// </summary>
        [ValidateInput(false)]
        public System.Web.Mvc.ActionResult Action_Edit_Add()
        {
            // Every reply is a T_AnswerInfo sent as text/html JSON: statusCode "200" on success,
            // "300" with a message otherwise. An Edit first loads the stored template and rejects
            // it if it is missing or belongs to another company.
            T_AnswerInfo result = new T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                result.message = "添加失败，未传入执行参数！";
                result.statusCode = "300";
                return Json(result, "text/html");
            }
            T_OaWorkFlowTemplate item = new T_OaWorkFlowTemplate();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                item = T_OaWorkFlowTemplate.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (item == null || item.F_CompanyId != WebAction.GetCompanyId())
                {
                    result.message = "更新失败";
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
            }
            try
            {
                // Every field is overwritten from the form. A missing field makes ToString throw,
                // and a malformed value makes its Parse throw. Both land in the catch below, which
                // replies "300" with the exception text.
                item.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                item.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                item.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                item.F_Name = Request.Form["F_Name"].ToString();
                item.F_IsUse = bool.Parse(Request.Form["F_IsUse"].ToString());
                item.F_Info = Request.Form["F_Info"].ToString();
                item.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                item.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                item.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                item.F_Bak1 = Request.Form["F_Bak1"].ToString();
                item.F_Bak2 = Request.Form["F_Bak2"].ToString();
                item.F_Bak3 = Request.Form["F_Bak3"].ToString();
                item.F_Bak4 = Request.Form["F_Bak4"].ToString();
                item.F_Bak5 = Request.Form["F_Bak5"].ToString();

                // The posted company id must still parse, but the current company then replaces
                // it, so saved templates always carry the session company.
                item.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception ex)
            {
                result.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                result.statusCode = "300";
                return Json(result, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
              // A new template cannot start enabled, because it has no flow nodes yet.
              if(item.F_IsUse)
              {
                result.message = "新增加模版，请先添加模版流程节点后再修改为启用！";
                result.statusCode = "300";
                return Json(result, "text/html");
              }
              // The company filter for name checks comes from Session["Admin"]: the value "admin"
              // maps to "0", and any other value is used as trimmed.
              string strCompany = (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim());
              // Names must be unique within that company filter. Single quotes are doubled as in
              // the list filters.
              List<T_OaWorkFlowTemplate> l = T_OaWorkFlowTemplate.FindAll(" F_Name = '" + (item.F_Name == null ? null : item.F_Name.Replace("'", "''")) + "' and f_companyid=" + strCompany + " ");
              if (l.Count > 0)
              {
                result.message = "名称已经存在，请修改后再提交！";
                result.statusCode = "300";
                return Json(result, "text/html");
              }
                try
                {
                    T_OaWorkFlowTemplate.Save(item);
                    if (item != null)
                    {
                        // On success the message carries the new id after a "|", for example
                        // "添加成功|42".
                        result.message = "添加成功|" + item.F_Id.ToString();//添加成功后返回ID
                        result.statusCode = "200";
                        return Json(result, "text/html");
                    }
                    else
                    {
                        result.message = "添加失败";
                        result.statusCode = "300";
                        return Json(result, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    result.message = "添加失败" + ex.ToString();
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
            }
            if (Request.Form["Action"].ToString() == "Edit")
            {
                if (item.F_IsUse)
                {
                    // Enabling an existing template requires at least one row in
                    // T_OaWorkFlowTemplateItem that references it.
                    int oaWorkFlowTemplateItemCount=int.Parse(DAL.Create("MelteLio").Select("select count(f_id) from T_OaWorkFlowTemplateItem where f_OaWorkFlowtemplateid=" + item.F_Id.ToString()).Tables[0].Rows[0][0].ToString());
                    if (oaWorkFlowTemplateItemCount==0)
                    {
                        result.message = "请先添加模版流程节点后再修改为启用！";
                        result.statusCode = "300";
                        return Json(result, "text/html");
                    }
                }
                string strCompany = (System.Web.HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : System.Web.HttpContext.Current.Session["Admin"].ToString().Trim());
                // Excludes the template's own id, so saving under an unchanged name does not count
                // as a duplicate.
                List<T_OaWorkFlowTemplate> l = T_OaWorkFlowTemplate.FindAll(" F_Name = '" + (item.F_Name == null ? null : item.F_Name.Replace("'", "''")) + "' and f_companyid=" + strCompany + " and F_Id<>" + item.F_Id.ToString());
                if (l.Count > 0)
              {
                result.message = "名称已经存在，请修改后再提交！";
                result.statusCode = "300";
                return Json(result, "text/html");
              }
                try
                {
                    T_OaWorkFlowTemplate.Update(item);
                    result.message = "更新成功";
                    result.statusCode = "200";
                    return Json(result, "text/html");
                }
                catch (Exception ex)
                {
                    result.message = "更新失败" + ex.ToString();
                    result.statusCode = "300";
                    return Json(result, "text/html");
                }
            }
            
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }

        /// <summary>
        /// 获取工作流模版节点
        /// </summary>
        public System.Web.Mvc.ActionResult GetItemInfoByOaWorkFlowTemplateItem(string oaWorkFlowTemplateFlow)
        {
            // "0" yields the placeholder list. Any other value is parsed as a template id, and its
            // first node's user list is returned; a non-numeric value throws FormatException.
            List<SelectListItem> items = new List<SelectListItem>();
            if (oaWorkFlowTemplateFlow.Trim().ToLower() == "0")
            {
                items = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            }
            else
            {
                items = T_OaWorkFlowTemplateItem.GetUserListByOaWorkFlowTemplateItem(T_OaWorkFlowTemplateItem.GetTop1ByOaWorkFlowTemplateId(int.Parse(oaWorkFlowTemplateFlow)));
            }
            // Each item becomes a [value, text] pair, so a user item with value "12" serializes as
            // ["12", name] in the JSON array.
            List<string[]> itemsArray = new List<string[]>();
            for (int i = 0; i < items.Count; i++)
            {
                string[] itemArray={items[i].Value.ToString(),items[i].Text.ToString()};
                itemsArray.Add(itemArray);
            }
            
            return Json((System.Object)itemsArray, JsonRequestBehavior.AllowGet);
            
            
        }
        
    }
}
