/*
 * Serves the back-office pages for OA workflow records. It can open the add/edit form and the
 * detail page, build the HTML tables for a personal list and a company-wide search list, delete
 * records, and save a posted form. The list pages load their tables through the Action_ endpoints,
 * which return the HTML built by the static builders wrapped in JSON. Each builder composes a SQL
 * where clause from its filters and always scopes it to the current company. It pages the result
 * with FindAllByPage and remembers the page size in the pageItemCount cookie. The shared static
 * header arrays drive the column headers and the column checks, and they also serve as the
 * whitelist that Static_SafeOrder applies to sort orders. Adding a workflow also inserts its first
 * workflow item, assigned to the checker chosen on the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using System.Data;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using XCode.DataAccessLayer;
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// ControlPanel功能说明☆OA工作流 控制器部分
    /// </summary>
    [AdminAuthorize]
    public class OaWorkFlowController : Controller
    {
        #region 初始化方法

        /// <summary>
        /// The Chinese column labels and the English column names are kept as '#'-joined strings
        /// and split into parallel arrays. Index i of Head labels the column named at index i of
        /// HeadEn. Static_GetOaWorkFlowList reads these shared statics.
        /// </summary>
        public static string listHeadCn;
        public static string listHeadEn;
        public static string[] Head;
        public static string[] HeadEn;

        /// <summary>
        /// This is a separate header set for the search list. Its English names are that list's
        /// sort whitelist, so a column added here also becomes sortable there.
        /// </summary>
        public static string listHeadCn_ListForSearch;
        public static string listHeadEn_ListForSearch;
        public static string[] Head_ListForSearch;
        public static string[] HeadEn_ListForSearch;


        /// <summary>
        /// Each string is split on '#'. The label string and the name string must keep the same
        /// count and order, because header cells pair them by position. For example, label 0 '申请人'
        /// sorts by 'F_UserId' and label 6 '更新日期' sorts by 'F_UpdateDate'.
        /// </summary>
        static OaWorkFlowController()
        {
            listHeadCn = "申请人#是否自由流程#工作流模版#是否完成#是否归档#审核流程#更新日期";
            listHeadEn = "F_UserId#F_IsFreeWorkFlow#F_OaWorkFlowTemplateId#F_IsEnd#F_IsBak#F_Id#F_UpdateDate";
            Head = listHeadCn.Split('#');
            HeadEn = listHeadEn.Split('#');

            listHeadCn_ListForSearch = "申请人#是否自由流程#工作流模版#是否完成#是否归档#审核流程#更新日期";
            listHeadEn_ListForSearch = "F_UserId#F_IsFreeWorkFlow#F_OaWorkFlowTemplateId#F_IsEnd#F_IsBak#F_Id#F_UpdateDate";
            Head_ListForSearch = listHeadCn_ListForSearch.Split('#');
            HeadEn_ListForSearch = listHeadEn_ListForSearch.Split('#');
        }
        #endregion

        #region ActionResult 视图
        /// <summary>
        ///  视图添加和修改
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // A blank entity backs the add form. The edit branch below replaces it, so the same
            // view serves both adding and editing.
            T_OaWorkFlow model = new T_OaWorkFlow();

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_Company"] = T_Company.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullUserInfo("请选择用户");
            // The workflow templates offered are limited to the current company via
            // WebAction.GetCompanyId.
            ViewData["DroupInfo_OaWorkFlowTemplate"] = T_OaWorkFlowTemplate.GetItemListUsePart(true, WebAction.GetCompanyId());

            // The department dropdown starts as a placeholder-only list. Only the edit branch
            // swaps in the full department list.
            ViewData["DroupInfo_Department"] = DroupInfoNoUse.Get_NullUserInfo("请选择部门");
           
            // A present, non-blank F_Id selects edit mode. Because of int.Parse, a non-numeric
            // F_Id throws instead of falling back to add mode.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_OaWorkFlow.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
                ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                // A new record defaults the applicant to the session user and both dates to now.
                // F_TypeId is copied only when the query string supplies a non-blank value.
                model.F_UserId = int.Parse(Session["UserId"].ToString());
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }

            // This default type root is kept whenever the query string has no usable TypeId.
            int TypeId = 1000010632;

            try
            {
                // A missing TypeId makes ToString throw on null, and a non-numeric one makes
                // int.Parse throw. In both cases the catch keeps the default.
                TypeId =  int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010632; ;
            }


            // The type dropdown is filled from whichever root TypeId ended up holding.
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 详细信息页
        /// </summary>
        /// <param name="id">对应的id</param>
        /// <returns></returns>
        public ActionResult View(int id)
        {
            T_OaWorkFlow model = new T_OaWorkFlow();
            // The blank instance is overwritten, so the view model is whatever FindByF_Id returns
            // for the route id.
            model = T_OaWorkFlow.FindByF_Id(id);
            ViewData.Model = model;
            return View();
        }

        /// <summary>
        /// 最开始加载的页面  
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            // The permission check is keyed on the raw request URL, query string included. On
            // failure the response is redirected, but the method still returns the view
            // afterwards.
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }

        /// <summary>
        /// 最开始加载的页面  
        /// </summary>
        /// <returns></returns>
        public ActionResult ListForSearch()
        {
            // This is the same URL-keyed permission check as List.
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }

            // These dropdowns feed the filters that the search list receives back as
            // strDepartmentId, strUserId, strIsEnd and strIsBak.
            ViewData["DroupInfo_Department"] = T_Department.GetItemList();
            ViewData["DroupInfo_User"] = DroupInfoNoUse.Get_NullInfoNew("请选择用户");
            ViewData["DroupInfo_IsEnd"] = DroupInfoNoUse.Get_TrueFalseWithName("是否完成");
            ViewData["DroupInfo_IsBak"] = DroupInfoNoUse.Get_TrueFalseWithName("是否归档");
            return View();
        }
        #endregion

        #region ListStatic数据Ajax返回方法

        /// <summary>
        /// 获取列表信息 2013-06-28
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="TypeId">类型id</param>
        /// <param name="strName">名称</param>
        /// <returns></returns>
        public static string Static_GetOaWorkFlowList(
            string strWhere
            , string strOrder
            , int pageSize
            , int currentPage
            , string TypeId
            , string strName
            )
        {
            // The incoming strWhere is replaced with an empty clause. Only TypeId, strName and the
            // user and company scoping below shape the query.
            strWhere = "";
            // The sort order is kept only if it is one of HeadEn's column names, optionally
            // followed by asc or desc. Anything else becomes an empty order.
            strOrder = Static_SafeOrder(strOrder, HeadEn);

            #region 整理pageSize数据
            // A pageSize of -1 means use the remembered size: the pageItemCount cookie if it is
            // set, otherwise 20. For example, a cookie value of '30' gives a pageSize of 30.
            if (pageSize == -1)
            {

                string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }

            }
            #endregion

            #region 添加Cookie
            // The cookie is written when it is absent and rewritten when it differs from pageSize.
            // A later request with -1 therefore reuses the size just shown. The cookie lasts one
            // year.
            if (CookieHelper.GetCookieValue("pageItemCount") == "" || CookieHelper.GetCookieValue("pageItemCount") == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            #endregion

            #region 整理TypeId

            if (TypeId.Trim() != "")
            {
                // Finds every type whose comma-delimited F_Path contains the id padded to eight
                // digits. For example, '42' is searched as '%,00000042,%'. Single quotes are
                // doubled for the SQL literal.
                List<T_Type> ListT_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);

                TypeId = "";

                for (int k = 0; k < ListT_Type.Count; k++)
                {
                    // The matching F_Id values are joined with commas and the last comma is
                    // trimmed. For example, ids 5 and 9 give '5,9' for the IN list.
                    TypeId = TypeId + ListT_Type[k].F_Id.ToString() + ",";
                }

                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // Each filter adds ' and' only when the clause already has content, so
                    // conditions chain without a leading 'and'.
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

            #endregion

            #region 整理Name

            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                // The name filter is a substring LIKE match, with single quotes doubled inside the
                // literal.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            #endregion

            #region 自动判断限制自己权限数据
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }

            // This list shows only the logged-in user's own workflows. The search list does not
            // add this condition.
            strWhere += " F_UserId=" + WebAction.GetUserId().ToString();
            #endregion

            #region 加入限制公司条件
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }

            // The company restriction is appended last, so every query from this list is limited
            // to the current company.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            #endregion
            StringBuilder strData = new StringBuilder();

            #region  列表
            string listHeader =
@"<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head.Length; i++)
            {
                // Each header cell calls Item_OrderBy with its English column name. That name
                // returns as strOrder and is checked against HeadEn.
                listHeader += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".
                  Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);

            }
            listHeader += @"</tr></thead>";

            strData.Append(@"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""83"" rel=""jbsxBox"">" + listHeader + @"<tbody>");

            int RowCount = 0;

            int TotalCount = 0;
            #region 数据体

            // FindAllByPage pages by currentPage and pageSize and reports two counts. The pager
            // below displays RowCount, not TotalCount.
            List<T_OaWorkFlow> ListItem = T_OaWorkFlow.FindAllByPage(strWhere, strOrder.Trim(),
                "*"

                , currentPage, pageSize, out TotalCount, out RowCount);

            for (int m = 0; m < ListItem.Count; m++)
            {
                strData.Append(@"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>");

                // Each cell is emitted only when its label appears in listHeadCn. Cells are
                // appended in Head's order so that each one sits under its matching header.
                if (listHeadCn.IndexOf("申请人") >= 0)
                {
                    // The applicant name is HTML-encoded. The T_User relation is dereferenced
                    // without a check, so the record's user must resolve.
                    strData.Append(@"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item",
                    ListItem[m].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(ListItem[m].T_User.F_Name.ToString())
                ));
                }
                if (listHeadCn.IndexOf("是否自由流程") >= 0)
                {
                    // Booleans are compared through their lowercase string form and shown as a
                    // tick or cross icon.
                    strData.Append(@"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",
                   ListItem[m].F_IsFreeWorkFlow.ToString().ToLower() == "true" ? @"<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : @"<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"
                    ));
                }
                if (listHeadCn.IndexOf("工作流模版") >= 0)
                {
                    // A null template renders as '自由流程' instead of a template name.
                    strData.Append(@"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item",
                   (ListItem[m].T_OaWorkFlowTemplate == null ? "自由流程" : HttpUtility.HtmlEncode(ListItem[m].T_OaWorkFlowTemplate.F_Name.ToString()))
                    ));
                }
                if (listHeadCn.IndexOf("是否完成") >= 0)
                {
                    strData.Append(@"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",
                   ListItem[m].F_IsEnd.ToString().ToLower() == "true" ? @"<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : @"<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"
                    ));
                }
                if (listHeadCn.IndexOf("是否归档") >= 0)
                {
                    strData.Append(@"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",
                  ListItem[m].F_IsBak.ToString().ToLower() == "true" ? @"<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : @"<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"
                    ));
                }
                if (listHeadCn.IndexOf("审核流程") >= 0)
                {
                    // This runs one extra count query per row against the 'MelteLio' connection.
                    // The result goes into the button text; for example, three items show
                    // '审核流程（3）'.
                    string ProcessNum = DAL.Create("MelteLio").Select("select count(f_id) from t_OaWorkFlowItem where f_OaWorkFlowid=" + ListItem[m].F_Id.ToString()).Tables[0].Rows[0][0].ToString();

                    // The template is written with single quotes, and every single quote becomes a
                    // double quote before the placeholders are filled. The button opens this
                    // workflow's item list in a dialog whose rel joins the type id and the record
                    // id.
                    strData.Append(@"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$TypeId$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:|gogo|}'>
<span>$F_Item</span>
</a>
</td>".Replace("'","\"").Replace("|","|").Replace("$F_Item", "审核流程（" + ProcessNum.ToString() + "）")
    .Replace("$TypeId", ListItem[m].F_TypeId.ToString()).Replace("$Id", ListItem[m].F_Id.ToString()).Replace("$Name", ListItem[m].F_Id.ToString()).Replace("$Url", "/OaWorkFlowItem/ListForEdit/1000010633/" + ListItem[m].F_Id.ToString()

    ));
                }

                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // The update date uses the default DateTime string format of the server
                    // culture.
                    strData.Append(@"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item",
                    ListItem[m].F_UpdateDate.ToString()
                ));
                }

                strData.Append(@"</tr>");

                // Each record gets a second row that holds its HTML-encoded F_Info, spanning seven
                // columns, one per header column.
                strData.Append(@"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>");

                strData.Append(@"<td style='text-align:left;' colspan='7'>$F_Item</td>".Replace("$F_Item",
                   ListItem[m].F_Info == null ? "" : HttpUtility.HtmlEncode(ListItem[m].F_Info.ToString())
               ));

                strData.Append(@"</tr>");
            }
            #endregion

            strData.Append("</tbody></table>");


            #region 加入分页
            // This is the pager footer. Its page-size select calls Item_changePageSize on the
            // client, and the $ placeholders are filled below.
            string tpage = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only 10, 20, 30 and 50 have options, so only those sizes mark an option as selected.
            switch (pageSize)
            {
                case 10:
                    tpage = tpage.Replace("$IsSelect10", " Selected='Selected'")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    tpage = tpage.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    tpage = tpage.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    tpage = tpage.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            // The count, page size and current page are written into the pagination div's
            // attributes, which the client-side pager reads.
            strData.Append(tpage
                .Replace("$F_RowCount", RowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString()));
            #endregion
            #endregion

            return strData.ToString();

        }
        #endregion



        #region Search列表

        /// <summary>
        /// 获取列表信息  2013-06-28
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="TypeId">类型id</param>
        /// <param name="strName">名称</param>
        /// <param name="strDepartmentId">部门id</param>
        /// <param name="strUserId">用户id</param>
        /// <param name="strIsEnd">是否完成</param>
        /// <param name="strIsBak">是否归档</param>
        /// <returns></returns>
        public static string Static_GetOaWorkFlowList_ListForSearch(
            string strWhere
            , string strOrder
            , int pageSize
            , int currentPage
            , string TypeId
            , string strName
            , string strDepartmentId
            , string strUserId
            , string strIsEnd
            , string strIsBak
            )
        {
            // As in the personal list, the caller's strWhere is discarded and the clause is
            // rebuilt from the named filters.
            strWhere = "";
            // The search list's sort order is checked against HeadEn_ListForSearch.
            strOrder = Static_SafeOrder(strOrder, HeadEn_ListForSearch);

            #region 整理pageSize数据
            // The page size is resolved as in the personal list: -1 takes the cookie value, or 20
            // when there is none.
            if (pageSize == -1)
            {

                string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }

            }
            #endregion

            #region 添加Cookie
            // This keeps the shared pageItemCount cookie in step with the size shown, so both
            // lists remember the same page size.
            if (CookieHelper.GetCookieValue("pageItemCount") == "" || CookieHelper.GetCookieValue("pageItemCount") == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            #endregion

            #region 整理TypeId

            if (TypeId.Trim() != "")
            {
                // Type matching works by path segment, as in the personal list. For example, '7'
                // is searched as '%,00000007,%'.
                List<T_Type> ListT_Type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);

                TypeId = "";

                for (int k = 0; k < ListT_Type.Count; k++)
                {
                    TypeId = TypeId + ListT_Type[k].F_Id.ToString() + ",";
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

            #endregion

            #region 整理DepartmentId

            // An empty department or '0' skips this filter. int.Parse lets only an integer reach
            // the SQL, and a non-number throws out of the method.
            if (strDepartmentId.Trim() != "" && strDepartmentId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " F_DepartmentId=" + int.Parse(strDepartmentId.Trim()).ToString();
            }

            #endregion

            #region 整理UserId

            // The user filter is optional here, so workflows from any user in the company can
            // appear. Empty or '0' means all users.
            if (strUserId.Trim() != "" && strUserId.Trim() != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " F_UserId=" + int.Parse(strUserId.Trim()).ToString();
            }

            #endregion

            #region 整理IsEnd

            // Any non-empty value other than '0' applies the filter. 'true' in any letter case
            // maps to 1 and every other value maps to 0, so 'False' gives 'F_IsEnd = 0'. The '0'
            // check uses the untrimmed value.
            if (strIsEnd.Trim() != "" && strIsEnd != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " F_IsEnd = " + (strIsEnd.Trim().ToLower() == "true" ? "1" : "0");
            }

            #endregion

            #region 整理IsBak

            // The archive flag uses the same mapping as the completion flag: 'true' gives 'F_IsBak
            // = 1', and any other non-empty value except '0' gives 0.
            if (strIsBak.Trim() != "" && strIsBak != "0")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }

                strWhere += " F_IsBak = " + (strIsBak.Trim().ToLower() == "true" ? "1" : "0");
            }

            #endregion

            #region 加入限制公司条件
            if (strWhere.Trim() != "")
            {
                strWhere += " and";
            }

            // The company condition is the only scoping this search applies.
            strWhere += " F_CompanyId=" + WebAction.GetCompanyId().ToString();
            #endregion
            StringBuilder strData = new StringBuilder();

            #region  列表
            string listHeader =
@"<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head_ListForSearch.Length; i++)
            {
                listHeader += @"<th onclick=""Item_OrderBy('$F_NameEn')"">$F_Name</th>".
                  Replace("$F_NameEn", HeadEn_ListForSearch[i]).Replace("$F_Name", Head_ListForSearch[i]);

            }
            // An extra header without an Item_OrderBy handler holds the delete link in each row.
            listHeader += "<th width=\"70\">操作</th>";
            listHeader += @"</tr></thead>";

            strData.Append(@"<table id=""Item_TableView"" class=""table"" width=""99%"" layouth=""83"" rel=""jbsxBox"">" + listHeader + @"<tbody>");

            int RowCount = 0;

            int TotalCount = 0;
            #region 数据体

            List<T_OaWorkFlow> ListItem = T_OaWorkFlow.FindAllByPage(strWhere, strOrder.Trim(),
                "*"

                , currentPage, pageSize, out TotalCount, out RowCount);

            for (int m = 0; m < ListItem.Count; m++)
            {
                strData.Append(@"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>");

                if (listHeadCn_ListForSearch.IndexOf("申请人") >= 0)
                {
                    strData.Append(@"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item",
                    ListItem[m].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(ListItem[m].T_User.F_Name.ToString())
                ));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否自由流程") >= 0)
                {
                    strData.Append(@"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",
                   ListItem[m].F_IsFreeWorkFlow.ToString().ToLower() == "true" ? @"<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : @"<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"
                    ));
                }
                if (listHeadCn_ListForSearch.IndexOf("工作流模版") >= 0)
                {
                    strData.Append(@"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item",
                   (ListItem[m].T_OaWorkFlowTemplate == null ? "自由流程" : HttpUtility.HtmlEncode(ListItem[m].T_OaWorkFlowTemplate.F_Name.ToString()))
                    ));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否完成") >= 0)
                {
                    strData.Append(@"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",
                   ListItem[m].F_IsEnd.ToString().ToLower() == "true" ? @"<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : @"<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"
                    ));
                }
                if (listHeadCn_ListForSearch.IndexOf("是否归档") >= 0)
                {
                    strData.Append(@"<td style='text-align:center'>$F_Item</td>".Replace("$F_Item",
                  ListItem[m].F_IsBak.ToString().ToLower() == "true" ? @"<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : @"<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"
                    ));
                }
                if (listHeadCn_ListForSearch.IndexOf("审核流程") >= 0)
                {
                    string ProcessNum = DAL.Create("MelteLio").Select("select count(f_id) from t_OaWorkFlowItem where f_OaWorkFlowid=" + ListItem[m].F_Id.ToString()).Tables[0].Rows[0][0].ToString();

                    strData.Append(@"
<td style='text-align:center'>
<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$TypeId$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:|gogo|}'>
<span>$F_Item</span>
</a>
</td>".Replace("'", "\"").Replace("|", "|").Replace("$F_Item", "审核流程（" + ProcessNum.ToString() + "）")
    .Replace("$TypeId", ListItem[m].F_TypeId.ToString()).Replace("$Id", ListItem[m].F_Id.ToString()).Replace("$Name", ListItem[m].F_Id.ToString()).Replace("$Url", "/OaWorkFlowItem/ListForEdit/1000010633/" + ListItem[m].F_Id.ToString()

    ));
                }

                if (listHeadCn_ListForSearch.IndexOf("更新日期") >= 0)
                {
                    strData.Append(@"<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item",
                    ListItem[m].F_UpdateDate.ToString()
                ));
                }

                // The delete link passes the record id to the client-side Item_DelItem.
                strData.Append(@"<td><a title=""删除"" href=""#this"" class=""btnDel"" onclick=""Item_DelItem('$F_Id');"">删除</a></td>"
                .Replace("$F_Id", ListItem[m].F_Id.ToString()).Replace("$F_TypeId", ListItem[m].F_TypeId.ToString())
                );

                strData.Append(@"</tr>");

                strData.Append(@"<tr target=""sid_obj"" rel=""1"" style='text-align:center;'>");

                // As in the personal list, a second row per record carries the encoded F_Info.
                strData.Append(@"<td style='text-align:left;' colspan='7'>$F_Item</td>".Replace("$F_Item",
                   ListItem[m].F_Info == null ? "" : HttpUtility.HtmlEncode(ListItem[m].F_Info.ToString())
               ));

                strData.Append(@"</tr>");
            }
            #endregion

            strData.Append("</tbody></table>");


            #region 加入分页
            string tpage = @"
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
                    tpage = tpage.Replace("$IsSelect10", " Selected='Selected'")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    tpage = tpage.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    tpage = tpage.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    tpage = tpage.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            strData.Append(tpage
                .Replace("$F_RowCount", RowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString()));
            #endregion
            #endregion

            return strData.ToString();
        }



        #endregion


        #region Action操作

        /// <summary>
        /// 获取列表信息 2013-06-28
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentPage">当前页</param>
        /// <returns></returns>
        public ActionResult Action_GetOaWorkFlowList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> newRet = new List<string>();

            // The table HTML is wrapped in a one-element list and serialized as JSON. AllowGet
            // permits the list page to fetch it with a GET request.
            newRet.Add(Static_GetOaWorkFlowList(strWhere, strOrder, pageSize, currentPage, TypeId, strName));

            return Json(newRet, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 搜索 2013-10-28
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentPage">当前页</param>
        /// <param name="TypeId">类型id</param>
        /// <param name="strName">名称</param>
        /// <param name="strDepartmentId">部门Id</param>
        /// <param name="strUserId">用户id</param>
        /// <param name="strIsEnd">是否完成</param>
        /// <param name="strIsBak">是否归档</param>
        /// <returns></returns>
        public ActionResult Action_GetOaWorkFlowList_ListForSearch(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strDepartmentId, string strUserId, string strIsEnd, string strIsBak)
        {
            List<string> newRet = new List<string>();

            // The search table is returned the same way, as a one-element JSON list fetchable by
            // GET.
            newRet.Add(Static_GetOaWorkFlowList_ListForSearch(strWhere, strOrder, pageSize, currentPage, TypeId, strName, strDepartmentId, strUserId, strIsEnd, strIsBak));

            return Json(newRet, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除 2013-06-28
        /// </summary>
        /// <param name="Ids">单据id,以","分割</param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteOaWorkFlowByIds(string ids)
        {
            List<string> newRet = new List<string>();

            // This endpoint accepts POST only. It returns the builder's 'true' or 'false' string
            // inside a one-element JSON list.
            newRet.Add(Static_DeleteOaWorkFlowByIds(ids));

            return Json(newRet, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除 2013-06-28
        /// </summary>
        /// <param name="Ids">单据id,以","分割</param>
        /// <returns></returns>
        public static string Static_DeleteOaWorkFlowByIds(string ids)
        {
            // The id list is expected to end in a separator, so its last character is dropped
            // before splitting. For example, '3,7,' becomes '3,7', which yields ids 3 and 7.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {

                string[] arrayIds = ids.Split(',');

                for (int i = 0; i < arrayIds.Length; i++)
                {
                    // A non-integer id throws, and the catch turns that into 'false'. Ids
                    // processed earlier in the loop stay deleted.
                    int itemId = int.Parse(arrayIds[i].Trim());

                    T_OaWorkFlow flow = T_OaWorkFlow.FindByF_Id(itemId);
                    // Missing ids and records from another company are skipped silently and do not
                    // turn the result into 'false'.
                    if (flow == null || flow.F_CompanyId != WebAction.GetCompanyId())
                    {
                        continue;
                    }

                    //删除之前构造中的数据
                    XCode.Entity<T_OaWorkFlowItem>.Delete(" f_oaworkflowid=" + itemId.ToString());

                    //删除具体的流程
                    XCode.Entity<T_OaWorkFlow>.Delete("F_Id=" + itemId.ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        private static string Static_SafeOrder(string strOrder, string[] columns)
        {
            // The order string is split on spaces with empty entries dropped. It is accepted only
            // as one or two words: a column from columns (case-insensitive), optionally followed
            // by asc or desc. For example, 'F_Id;drop' returns ''.
            string[] parts = (strOrder ?? "").Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2 || !columns.Contains(parts[0], StringComparer.OrdinalIgnoreCase))
            {
                return "";
            }
            if (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
            {
                return "";
            }
            // The accepted words are rejoined with single spaces. For example, 'F_UpdateDate
            // desc' becomes 'F_UpdateDate desc', and the caller's casing is kept.
            return string.Join(" ", parts);
        }

        #endregion

        #region 添加和修改

        /// <summary>
        /// 添加或者修改 2013-6-28
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            //响应处理 关键代码 必须按照这个格式写 不然不能实现框架更新
            T_AnswerInfo answerInfo = new T_AnswerInfo();

            // The form's Action field chooses between add and edit. Without it nothing is saved
            // and status 300 is returned.
            if (Request.Form["Action"] == null)
            {
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }
 
            if (Request.Form["F_Info"].Trim() == "0")
            {
                if (!StringUtils.Check_IsEmail(Request.Form["F_Info"].Trim()))
                {
                    answerInfo.message = "您必须输入流程说明！";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html"); 
                }

            }

            // '0' is the unselected checker value. A checker is required because adding assigns
            // the first workflow item to that user.
            if (Request.Form["F_CheckUserId"].Trim() == "0")
            {
                answerInfo.message = "您必须选择审核人！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html"); 
            }

            T_OaWorkFlow model = new T_OaWorkFlow();

            // Edit loads the stored record first and refuses one that is missing or belongs to
            // another company. The form values below then overwrite that row's fields.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                //根据条件去查找数据 如果不确定条件那么不要添加本段语句  注意，判断的代码不要放在这里
                model = T_OaWorkFlow.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                if (model == null || model.F_CompanyId != WebAction.GetCompanyId())
                {
                    answerInfo.message = "更新失败";
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }

            try
            {
                // Every field is read from the form. A missing field throws on ToString, and a
                // malformed number, bool or date throws in Parse. The catch reports status 300
                // with the exception text.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_CompanyId = int.Parse(Request.Form["F_CompanyId"].ToString());
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                // The applicant's department is looked up from the user record, not read from the
                // form.
                model.F_DepartmentId = T_User.FindByF_Id(model.F_UserId).F_DepartmentId;

                model.F_IsFreeWorkFlow = bool.Parse(Request.Form["F_IsFreeWorkFlow"].ToString());
                model.F_OaWorkFlowTemplateId = int.Parse(Request.Form["F_OaWorkFlowTemplateId"].ToString());
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_Files = Request.Form["F_Files"].ToString();
                model.F_UserFiles = Request.Form["F_UserFiles"].ToString();
                model.F_IsEnd = bool.Parse(Request.Form["F_IsEnd"].ToString());
                model.F_IsBak = bool.Parse(Request.Form["F_IsBak"].ToString());
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();

                // This overwrites the company id parsed from the form with the session company, so
                // a saved record always belongs to the current company.
                model.F_CompanyId = WebAction.GetCompanyId();
            }
            catch (Exception e)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // The item built below reads model.F_Id after this save, which links it to the
                    // workflow just stored.
                    XCode.Entity<T_OaWorkFlow>.Save(model);

                    if (model != null)
                    {
                        T_OaWorkFlowItem newModel = new T_OaWorkFlowItem();

                        if (model.F_OaWorkFlowTemplateId == 0) //自由流程不存在模版
                        {
                            newModel.F_OaWorkFlowTemplateItemId = 0;
                        }
                        else
                        {
                            // For a workflow with a template, the first item points at the
                            // template item that GetTop1ByOaWorkFlowTemplateId returns for that
                            // template.
                            newModel.F_OaWorkFlowTemplateItemId = T_OaWorkFlowTemplateItem.GetTop1ByOaWorkFlowTemplateId(model.T_OaWorkFlowTemplate.F_Id).F_Id;
                        }

                        newModel.F_AddDate = DateTime.Now;
                        newModel.F_Bak1 = "";
                        newModel.F_Bak2 = "";
                        newModel.F_Bak3 = "";
                        newModel.F_Bak4 = "";
                        newModel.F_Bak5 = "";
                        newModel.F_CompanyId = WebAction.GetCompanyId();
                        // The first item is assigned to the checker picked on the form and carries
                        // that user's department. F_UserId and F_DepartmentId start at 0, and
                        // F_IsPass starts false.
                        newModel.F_DoUserId = int.Parse(Request.Form["F_CheckUserId"].ToString());
                        newModel.F_DoDepartmentId = T_User.FindByF_Id(newModel.F_DoUserId).F_DepartmentId;
                        newModel.F_DepartmentId = 0;
                        newModel.F_UserId = 0;
                        newModel.F_IsPass = false;
                        newModel.F_OaWorkFlowId = model.F_Id;
                        newModel.F_Opinion = "";
                        newModel.F_ReOaWorkFlowItemId = 0;
                        newModel.F_TypeId = 1000010633;
                        newModel.F_UpdateDate = DateTime.Now;

                        newModel.Insert();
                        // The success message carries the new workflow id after a '|'; for
                        // example, '添加成功|15'.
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
                catch (Exception e)
                {
                    answerInfo.message = "添加失败" + e.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // Edit writes the merged model back to the database. Status 200 reports
                    // success and 300 reports failure with the exception text.
                    XCode.Entity<T_OaWorkFlow>.Update(model);

                    answerInfo.message = "更新成功";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                catch (Exception e)
                {
                    answerInfo.message = "更新失败" + e.ToString();
                    answerInfo.statusCode = "300";
                    return Json(answerInfo, "text/html");
                }
            }
            // This is reached only when Action is neither 'Add' nor 'Edit'.
            return View();
        }

        #endregion
    }
}
