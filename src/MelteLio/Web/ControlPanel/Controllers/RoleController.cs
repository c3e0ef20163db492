/*
 * Builds and serves the control-panel pages for managing roles, their function assignments and
 * paged role lists, all scoped to the company stored in Session["Admin"]. The session value
 * "admin" maps to company 0, and any other value is used directly as the company id in query text
 * and on saved entities. List requests flow from Action_GetRoleList into Static_GetRoleList, which
 * composes a where-clause, pages T_Role rows and returns one HTML string of table plus pager. Edit
 * and Action_Edit_Add handle the form round trip for one role. RoleFunctionRela and
 * Action_RoleFunctionRela_Config read and rewrite the role-to-function links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using XCode;
using System.Net.Mail;
using System.Net.Mime;
using System.Web.Security;
using MelteLio.Entities.Model.Common;
using MelteLio.Common;
using MelteLio.Entities.Helper;
using MelteLio.Common.Serialize;
using MelteLio.Entities.Model;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class RoleController : Controller
    {
        #region 静态待继承字典
        /// <summary>
        /// Chinese headings and column names are parallel '#'-separated lists; position i in one
        /// matches position i in the other.
        /// </summary>
        public static string listHeadCn = "角色名称#创建日期#角色人员";
        public static string listHeadEn = "F_Name#F_CreateDate#F_UserName";
        /// <summary>
        /// Head and HeadEn are split once when the class is initialised, so the header loop can
        /// index both with the same counter.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        #endregion


        /// <summary>
        /// Returns the whole list fragment (table, rows and pager) as one HTML string. A pageSize
        /// of -1 means no size was chosen, so the size falls back to the "pageItemCount" cookie, or
        /// to 20 when that cookie is empty or absent.
        /// </summary>
        public static string Static_GetRoleList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            string Cookie_pageItemCount = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (Cookie_pageItemCount == "" || Cookie_pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(Cookie_pageItemCount);
                }
            }
            // The cookie is written when it was empty, and again whenever it differs from the size
            // in use, so the chosen size carries over to the next request for a year.
            if (Cookie_pageItemCount == "" || Cookie_pageItemCount == null)
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //获取所属类别
            List<T_Type> listType;
            // TypeId is matched as a substring of T_Type.F_Path, so it also picks up every type
            // whose path contains it. The matching type ids then become a comma list for an "in"
            // filter.
            if (TypeId.Trim() != "")
            {
                listType = Entity<T_Type>.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", strOrder.Trim(), "*", 0, 0);
                TypeId = "";
                for (int Item_iStep = 0; Item_iStep < listType.Count; Item_iStep++)
                {
                    TypeId = TypeId + listType[Item_iStep].F_Id.ToString() + ",";
                }
                // Drops the trailing comma left by the loop, e.g. "4,9," becomes "4,9".
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        strWhere = strWhere + " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            // Every list is limited to one company: company 0 for the "admin" session, otherwise
            // the numeric session value.
            if (HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_CompanyId=0";
            }
            else
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_CompanyId=" + HttpContext.Current.Session["Admin"].ToString().Trim() + " ";
            }
            // Single quotes in the typed name are doubled before it is placed inside the like
            // pattern, e.g. O'Neil becomes O''Neil.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere = strWhere + " and";
                }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            #region 生成内容

            string strList = "";

            string TabHeadInfo;
            TabHeadInfo = "<thead style='text-align:center;'><tr>";
            TabHeadInfo += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int Item_iStep = 0; Item_iStep < Head.Length; Item_iStep++)
            {
                // The role-members column gets no onclick, so it cannot be sorted. The other
                // headers call Item_OrderBy with their column name.
                if (HeadEn[Item_iStep] == "F_UserName")
                {
                    // "$F_NameEn" is replaced before "$F_Name" because the shorter token is a
                    // prefix of the longer one. Reversing the order would corrupt "$F_NameEn".
                    TabHeadInfo += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[Item_iStep]).Replace("$F_Name", Head[Item_iStep]);
                }
                else
                {
                    TabHeadInfo += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[Item_iStep]).Replace("$F_Name", Head[Item_iStep]);
                }
            }
            TabHeadInfo += "<th width=\"90\">操作</th>";
            TabHeadInfo += "</tr></thead>";

            strList += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + TabHeadInfo + "<tbody>";
            int RowCountRole = 0;
            int PageCountRole = 0;
            // The page count and row count come back through the out parameters. RowCountRole
            // feeds the pager totals below.
            IList<T_Role> ExtList = Entity<T_Role>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCountRole, out RowCountRole);
            for (int Item_iStep = 0; Item_iStep < ExtList.Count; Item_iStep++)
            {
                // Two named roles are fetched but never rendered. They still count toward
                // RowCountRole.
                if (ExtList[Item_iStep].F_Name != "家长角色" && ExtList[Item_iStep].F_Name != "学生角色")
                {
                    strList += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                    // The two built-in roles get an empty checkbox cell, so they cannot be
                    // selected for bulk delete.
                    if (ExtList[Item_iStep].F_Name == "管理员" || ExtList[Item_iStep].F_Name == "员工")
                    {
                        strList += "<td></td>";
                    }
                    else
                    {
                        strList += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", ExtList[Item_iStep].F_Id.ToString());
                    }
                    // Each data cell is emitted only when its heading text is present in
                    // listHeadCn, which keeps cells aligned with the header built from the same
                    // string.
                    if (listHeadCn.IndexOf("角色名称") >= 0)
                    {
                        strList += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ExtList[Item_iStep].F_Name.ToString());
                    }
                    if (listHeadCn.IndexOf("创建日期") >= 0)
                    {
                        strList += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", ExtList[Item_iStep].F_CreateDate.ToString("yyyy-MM-dd"));
                    }
                    if (listHeadCn.IndexOf("角色人员") >= 0)
                    {
                        // The members cell is filled by a separate lookup per row through
                        // T_User.GetUserNameByRoleId.
                        strList += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", T_User.GetUserNameByRoleId(ExtList[Item_iStep].F_Id));
                    }

                    // Built-in roles get no delete or edit links. Their function-configuration
                    // link is shown only when WebAction.GetCompanyId() returns 0.
                    if (ExtList[Item_iStep].F_Name == "管理员" || ExtList[Item_iStep].F_Name == "员工")
                    {
                        if (WebAction.GetCompanyId() == 0)
                        {
                            strList += "<td><a class=\"btnInfo\" href=\"/Role/RoleFunctionRela?Action=Edit&F_TypeId=$F_TypeId&F_RoleId=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[角色]角色功能点配置\" max=\"true\" rel=\"RoleFunctionRelaPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>角色功能点配置</span></a></td>".Replace("$F_Id", ExtList[Item_iStep].F_Id.ToString()).Replace("$F_TypeId", ExtList[Item_iStep].F_TypeId.ToString());
                        }
                        else
                        {
                            strList += "<td></td>".Replace("$F_Id", ExtList[Item_iStep].F_Id.ToString()).Replace("$F_TypeId", ExtList[Item_iStep].F_TypeId.ToString());
                        }
                    }
                    else
                    {
                        strList += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Role/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[角色]信息编辑\" max=\"true\" rel=\"RoleEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a><a class=\"btnInfo\" href=\"/Role/RoleFunctionRela?Action=Edit&F_TypeId=$F_TypeId&F_RoleId=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[角色]角色功能点配置\" max=\"true\" rel=\"RoleFunctionRelaPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>角色功能点配置</span></a></td>".Replace("$F_Id", ExtList[Item_iStep].F_Id.ToString()).Replace("$F_TypeId", ExtList[Item_iStep].F_TypeId.ToString());
                    }

                    strList += "</tr>";
                }
            }
            strList += "</tbody></table>";

            #region 分页信息

            string PageInfo = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that matches the current page size as selected. The four cases
            // cover the sizes offered in the dropdown.
            switch (pageSize)
            {
                case 10:
                    PageInfo = PageInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    PageInfo = PageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    PageInfo = PageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    PageInfo = PageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;

            }
            // The pager's totalcount, numperpage and currentpage attributes carry the values the
            // client-side pagination widget reads.
            strList += PageInfo.Replace("$F_RowCount", RowCountRole.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion

            return strList;

            #endregion

        }

        /// <summary>
        /// Takes a comma list of role ids and returns "true" or "false" as text. Each id is parsed
        /// as an int before it is used in a query, so a non-numeric entry throws and the method
        /// returns "false".
        /// </summary>
        public static string Static_DeleteRoleByIds(string ids)
        {
            // The list is expected to end with a separator, which is cut off, e.g. "3,7," becomes
            // "3,7".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                string[] AryId = ids.Split(',');
                for (int Item_istep = 0; Item_istep < AryId.Length; Item_istep++)
                {
                    string RoleId = int.Parse(AryId[Item_istep]).ToString();
                    // Only one row is fetched, since the check needs existence only.
                    IList<T_RoleFunctionRela> listR = Entity<T_RoleFunctionRela>.FindAll(" F_RoleId=" + RoleId, "", "*", 0, 1);
                    // A role that still has function links or user links ends the loop. Roles
                    // already deleted earlier in the list stay deleted, later ids are not
                    // processed, and "true" is still returned.
                    if (listR.Count > 0)
                    {
                        break;
                    }

                    IList<T_UserRoleRela> listUR = Entity<T_UserRoleRela>.FindAll(" F_RoleId=" + RoleId, "", "*", 0, 1);
                    if (listUR.Count > 0)
                    {
                        break;
                    }

                    Entity<T_Role>.Delete("F_Id=" + RoleId);
                }
            }
            catch
            {
                return "false";
            }

            return "true";
        }

        /// <summary>
        /// Prepares the edit dialog model. With F_Id it loads that role; otherwise it builds a new
        /// role with the given F_TypeId, current timestamps and the current user id.
        /// </summary>
        public ActionResult Edit()
        {
            T_Role obj = new T_Role();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                obj = T_Role.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    obj.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                obj.F_UpdateDate = DateTime.Now;
                obj.F_CreateDate = DateTime.Now;
                obj.F_UserId = WebAction.GetUserId();
            }
            ViewData.Model = obj;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            int CompanyId = 0;
            // The TypeId query value selects the company whose types fill the type dropdown. A
            // missing or non-numeric value falls back to 0.
            try
            {
                CompanyId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                CompanyId = 0;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemListCommonType(CompanyId);
            return View();
        }

        public ActionResult List()
        {
            // Permission is checked against the raw request URL. A user without permission is
            // redirected to the no-permission page.
            if (!MelteLio.Common.Helper.WebAction.CheckUserPermission(HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }

        /// <summary>
        /// Any incoming strWhere is ignored and "" is passed instead. strOrder is kept only when it
        /// equals a HeadEn column, optionally followed by " desc": "F_Name desc" passes through,
        /// while "F_Id" becomes "".
        /// </summary>
        public ActionResult Action_GetRoleList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> Item_Returnstr = new List<string>();
            Item_Returnstr.Add(Static_GetRoleList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            // The HTML is wrapped in a one-element list so the client receives a JSON array
            // holding a single string.
            return Json(Item_Returnstr, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult Action_DeleteRoleByIds(string ids)
        {
            List<string> Item_Returnstr = new List<string>();
            Item_Returnstr.Add(Static_DeleteRoleByIds(ids));
            return Json(Item_Returnstr, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Request validation is turned off so that form fields containing markup can be posted.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Replies use statusCode "200" for success and "300" for failure, sent as JSON with a
            // "text/html" content type.
            T_AnswerInfo Item_AnswerInfo = new T_AnswerInfo();

            if (Request.Form["Action"] == null)
            {
                Item_AnswerInfo.message = "添加失败，未传入执行参数！";
                Item_AnswerInfo.statusCode = "300";
                return Json(Item_AnswerInfo, "text/html");
            }

            T_Role Item_Entity1 = new T_Role();
            // For "Edit" the stored role is loaded first, so only the fields assigned below are
            // overwritten.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                Item_Entity1 = T_Role.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Any missing form field or failed parse in this block lands in the catch and produces
            // the generic data-error reply.
            try
            {
                if (Request.Form["F_Name"].Trim() == "")
                {
                    Item_AnswerInfo.message = "名称不能为空！";
                    Item_AnswerInfo.statusCode = "300";
                    return Json(Item_AnswerInfo, "text/html");
                }



                if (HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
                {
                    Item_Entity1.F_CompanyId = 0;
                }
                else
                {
                    Item_Entity1.F_CompanyId = int.Parse(HttpContext.Current.Session["Admin"].ToString().Trim());
                }
                Item_Entity1.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                Item_Entity1.F_Name = Request.Form["F_Name"].ToString();
                Item_Entity1.F_Logo = Request.Form["F_Logo"].ToString();
                Item_Entity1.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                Item_Entity1.F_IsView = bool.Parse(Request.Form["F_IsView"].ToString());
                Item_Entity1.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                // F_CreateDate is reset to the current time on both add and edit.
                Item_Entity1.F_CreateDate = DateTime.Now;
                Item_Entity1.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                Item_Entity1.F_Info = Request.Form["F_Info"].ToString();
                Item_Entity1.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch
            {
                Item_AnswerInfo.message = "添加失败，提交的数据异常，请联系管理员！";
                Item_AnswerInfo.statusCode = "300";
                return Json(Item_AnswerInfo, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {


                string companyId;
                if (HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
                { companyId = "0"; }
                else
                {
                    companyId = HttpContext.Current.Session["Admin"].ToString().Trim();
                }
                // Role names must be unique within a company. The add check looks at every role of
                // that company with the same name.
                IList<T_Role> ext1 = Entity<T_Role>.FindAll(" F_Name = '" + Item_Entity1.F_Name.Replace("'", "''") + "' and f_companyid=" + companyId + " ", "", "*", 0, 0);
                if (ext1.Count > 0)
                {
                    Item_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    Item_AnswerInfo.statusCode = "300";
                    return Json(Item_AnswerInfo, "text/html");
                }
                try
                {
                    Entity<T_Role>.Save(Item_Entity1);
                    if (Item_Entity1 != null)
                    {
                        // The new role's id follows a '|' in the message after the save.
                        Item_AnswerInfo.message = "添加成功|" + Item_Entity1.F_Id.ToString();
                        Item_AnswerInfo.statusCode = "200";
                        return Json(Item_AnswerInfo, "text/html");
                    }
                    else
                    {
                        Item_AnswerInfo.message = "添加失败";
                        Item_AnswerInfo.statusCode = "300";
                        return Json(Item_AnswerInfo, "text/html");
                    }
                }
                catch
                {
                    Item_AnswerInfo.message = "添加失败";
                    Item_AnswerInfo.statusCode = "300";
                    return Json(Item_AnswerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {

                string companyId;
                if (HttpContext.Current.Session["Admin"].ToString().Trim() == "admin")
                { companyId = "0"; }
                else
                {
                    companyId = HttpContext.Current.Session["Admin"].ToString().Trim();
                }
                // The edit check excludes the role's own id, so saving a role under its unchanged
                // name is not treated as a duplicate.
                IList<T_Role> ext1 = Entity<T_Role>.FindAll(" F_Name = '" + Item_Entity1.F_Name.Replace("'", "''") + "' and f_companyid=" + companyId + " and F_Id<>" + Item_Entity1.F_Id.ToString(), "", "*", 0, 0);
                if (ext1.Count > 0)
                {
                    Item_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    Item_AnswerInfo.statusCode = "300";
                    return Json(Item_AnswerInfo, "text/html");
                }
                try
                {
                    Entity<T_Role>.Update(Item_Entity1);
                    Item_AnswerInfo.message = "更新成功";
                    Item_AnswerInfo.statusCode = "200";
                    return Json(Item_AnswerInfo, "text/html");
                }
                catch
                {
                    Item_AnswerInfo.message = "更新失败";
                    Item_AnswerInfo.statusCode = "300";
                    return Json(Item_AnswerInfo, "text/html");
                }
            }
            // An Action value other than "Add" or "Edit" passes validation and falls through to
            // rendering the view.
            return View();
        }

        /// <summary>
        /// 角色功能点配置
        /// </summary>
        /// <returns></returns>
        public ActionResult RoleFunctionRela()
        {
            List<RelaInfo> ListRelaInfo = new List<RelaInfo>();

            IList<T_Module> Lists = new List<T_Module>();
            // The "admin" session sees every module. Other sessions see only modules that contain
            // a function granted to one of their company's product roles.
            if (Session["Admin"].ToString().Trim() == "admin")
            {
                Lists = Entity<T_Module>.FindAll();
            }
            else
            {
                string Item_moduleSql = @"
select * from t_module where f_id in(

select distinct(f_moduleid) from t_modulefunctionrela where f_functionid in(

select f_functionid 
from t_productrolefunctionrela 
where f_productroleid in(
	select f_productroleid 
	from t_companyproductrolerela 
	where f_companyid=$CompanyId)

)

)".Replace("$CompanyId", Session["Admin"].ToString().Trim());

                Lists = Entity<T_Module>.FindAll(Item_moduleSql);
            }

            // ListRelaInfo is built in the same order as Lists, so index Item_Step addresses the
            // same module in both loops below.
            for (int Item_Step = 0; Item_Step < Lists.Count; Item_Step++)
            {
                RelaInfo Item_RelaInfo = new RelaInfo();
                Item_RelaInfo.F_Id = Lists[Item_Step].F_Id;
                Item_RelaInfo.F_ModuleName = Lists[Item_Step].F_Info;
                Item_RelaInfo.F_Items = new List<RelaInfoItem>();
                ListRelaInfo.Add(Item_RelaInfo);
            }


            IList<T_RoleFunctionRela> ListsRelaInfo = Entity<T_RoleFunctionRela>.FindAll(" Select * From T_RoleFunctionRela Where F_RoleId=" + int.Parse(Request.QueryString["F_RoleId"].ToString()).ToString());
            string RelaFunId = "";
            for (int Item_Step = 0; Item_Step < ListsRelaInfo.Count; Item_Step++)
            {
                // The role's current function ids are joined as "#3#8#", with a leading '#' from
                // the loop and a trailing '#' added after it.
                RelaFunId = RelaFunId + "#" + ListsRelaInfo[Item_Step].F_FunctionId.ToString();
            }
            RelaFunId = RelaFunId + "#";



            for (int Item_Step = 0; Item_Step < Lists.Count; Item_Step++)
            {
                string Item_functionSql = "";
                // The per-module function query applies the same company restriction as the module
                // query, so a company sees only functions granted to its product roles.
                if (Session["Admin"].ToString().Trim() == "admin")
                {
                    Item_functionSql = @"
Select 
    * 
From 
    T_Function 
Where 
    F_Id in (Select F_FunctionId From T_ModuleFunctionRela Where F_ModuleId=$ModuleId)
".Replace("$ModuleId", Lists[Item_Step].F_Id.ToString());
                }
                else
                {
                    Item_functionSql = @"
Select 
    * 
From 
    T_Function 
Where 
    F_Id in (Select F_FunctionId From T_ModuleFunctionRela Where F_ModuleId=$ModuleId)
    and f_id in(
        select f_functionid 
	    from t_productrolefunctionrela 
	    where f_productroleid in(
		    select f_productroleid 
		    from t_companyproductrolerela 
		    where f_companyid=$CompanyId)
    )
".Replace("$ModuleId", Lists[Item_Step].F_Id.ToString()).Replace("$CompanyId", Session["Admin"].ToString().Trim());
                }

                IList<T_Function> Lists1 = Entity<T_Function>.FindAll(Item_functionSql);
                for (int Item_iStep = 0; Item_iStep < Lists1.Count; Item_iStep++)
                {
                    RelaInfoItem Item_RelaInfoItem = new RelaInfoItem();
                    Item_RelaInfoItem.F_Id = int.Parse(Lists1[Item_iStep].F_Id.ToString());
                    // Searching for "#8#" rather than "8" stops function 8 from matching an entry
                    // such as 18 or 80.
                    if (RelaFunId.IndexOf("#" + Item_RelaInfoItem.F_Id.ToString() + "#") >= 0)
                    {
                        Item_RelaInfoItem.F_IsCheck = true;
                    }
                    else
                    {
                        Item_RelaInfoItem.F_IsCheck = false;
                    }
                    Item_RelaInfoItem.F_ItemName = Lists1[Item_iStep].F_Name;
                    ListRelaInfo[Item_Step].F_Items.Add(Item_RelaInfoItem);
                }
            }

            ViewData["ConfigInfo"] = ListRelaInfo;
            return View();
        }

        /// <summary>
        /// Replaces the whole function set of one role: every existing link is deleted, then one
        /// link is saved for each posted "c1" value.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_RoleFunctionRela_Config()
        {
            T_AnswerInfo Item_AnswerInfo = new T_AnswerInfo();

            if (Request.QueryString["F_RoleId"] == null)
            {
                Item_AnswerInfo.message = "配置失败，未传入角色信息！";
                Item_AnswerInfo.statusCode = "300";
                return Json(Item_AnswerInfo, "text/html");
            }

            try
            {
                Entity<T_RoleFunctionRela>.Delete(" F_RoleId=" + int.Parse(Request.QueryString["F_RoleId"].ToString()).ToString() + " ");
                string[] RelaInfo = Request.Form.GetValues("c1");
                // When no boxes are posted, the delete above leaves the role with no functions,
                // and the reply still reports success.
                if (RelaInfo == null || RelaInfo.Length == 0)
                {
                    Item_AnswerInfo.message = "配置成功|";
                    Item_AnswerInfo.statusCode = "200";
                    return Json(Item_AnswerInfo, "text/html");
                }
                for (int Item_Step = 0; Item_Step < RelaInfo.Length; Item_Step++)
                {
                    T_RoleFunctionRela Item_ModelFunctionRela = new T_RoleFunctionRela();
                    Item_ModelFunctionRela.F_CreateDate = DateTime.Now;
                    Item_ModelFunctionRela.F_FunctionId = int.Parse(RelaInfo[Item_Step]);
                    Item_ModelFunctionRela.F_IsView = true;
                    Item_ModelFunctionRela.F_RoleId = int.Parse(Request.QueryString["F_RoleId"].ToString());
                    // Every new link row is saved with F_UserId set to 1.
                    Item_ModelFunctionRela.F_UserId = 1;
                    Entity<T_RoleFunctionRela>.Save(Item_ModelFunctionRela);
                }
                Item_AnswerInfo.message = "配置成功|";
                Item_AnswerInfo.statusCode = "200";
                return Json(Item_AnswerInfo, "text/html");
            }
            catch (Exception ex)
            {
                // On failure the exception text is appended to the message returned to the client.
                Item_AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                Item_AnswerInfo.statusCode = "300";
                return Json(Item_AnswerInfo, "text/html");
            }

        }

    }
}
