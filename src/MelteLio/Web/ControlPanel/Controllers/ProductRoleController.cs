/*
 * Serves the control-panel pages and AJAX endpoints for product roles. Static_GetProductRoleList
 * builds the whole paged list table and pager as one HTML string, which Action_GetProductRoleList
 * wraps in JSON. Edit, View and Action_Edit_Add load, show and save a single role, with
 * Action_Edit_Add reading every field from the posted form. ProductRoleFunctionRela shows a role's
 * functions grouped by module. Action_ProductRoleFunctionRela_Config replaces that role's function
 * set, then rebuilds role-function relations in every company linked to the role.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Helper;
using XCode.DataAccessLayer;
using XCode;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class ProductRoleController : Controller
    {
        /// <summary>
        /// Header labels and sort keys are parallel '#'-separated lists, so position i in Head must
        /// match position i in HeadEn; both boolean columns sort by F_Id.
        /// </summary>
        public static string listHeadCn = "产品角色名称#是否对外服务#是否研发完成#更新日期#添加人";
        public static string listHeadEn = "F_Name#F_Id#F_Id#F_UpdateDate#F_UserId";
        /// <summary>
        /// Split once when the type is initialised, so editing listHeadCn or listHeadEn later at
        /// run time does not change these arrays.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');
        #region 公用方法
        /// <summary>
        /// Returns one HTML fragment: a table of the requested page of product roles followed by
        /// the pager bar. strWhere is extended with AND-joined filters for type and name, and
        /// strOrder is passed to the paged query as given.
        /// </summary>
        public static string Static_GetProductRoleList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName)
        {

            #region 条件过滤
            
            // The cookie value is read once up front and is used both for the -1 default and to
            // decide whether the cookie needs writing.
            string pageItemCountStr = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
            //如果没传入参数则获取cookies中保存的pageItemCount
            if (pageSize == -1)
            {
                // A pageSize of -1 means the caller did not choose one, so the cookie value is
                // used, or 20 if the cookie is empty.
                if (pageItemCountStr == "" || pageItemCountStr == null)
                {
                    pageSize = 20;
                }
                else
                {
                    // A cookie value that is not a number makes Int32.Parse throw here, and the
                    // exception leaves this method.
                    pageSize = Int32.Parse(pageItemCountStr);
                }
            }
            //将传入的pageItemCount保存到cookies中
            if (pageItemCountStr == "" || pageItemCountStr == null)
            {
                // Both writes store the effective page size for a year; together they keep the
                // cookie equal to the size just used.
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //传入的参数和cookies中保存的参数不一致
            if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 类型信息

            //类型
            if(TypeId.Trim()!=""){
                // Finds every type whose comma-delimited path contains the given id padded to
                // eight digits, so the filter covers the type and all its descendants. For
                // example, TypeId "12" matches paths containing ",00000012,".
                System.Collections.Generic.List<MelteLio.Entities.T_Type> Type = XCode.Entity<MelteLio.Entities.T_Type>.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to hold the comma list of matching type ids, for example
                // "12,40,41".
                TypeId = "";
                for(int TypeIndex=0;TypeIndex<Type.Count;TypeIndex++){
    TypeId = TypeId + Type[TypeIndex].F_Id.ToString() + ",";
                }
                if(TypeId.Length>0){
                // Drops the trailing comma added by the loop; the length check avoids calling
                // Substring(0, -1) when no types matched.
                TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                  try
                  {
                // Adds "and" only when a condition already exists, so the first filter is not
                // preceded by a dangling AND.
                if(strWhere.Trim()!=""){
                    strWhere += " and";
                }
            strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                  }
                  catch{}
            }

            //姓名
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // Name filter is a substring match; single quotes are doubled so the name stays
                // inside the SQL string literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }


            #endregion

            #region 拼返回的HTML
            string result = "";
            // Header row: a select-all checkbox, one sortable column per Head entry, and a final
            // operations column.
            string strHead = "<thead style='text-align:center;'><tr>";
            strHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // Clicking a header passes the matching HeadEn key to the client-side
                // Item_OrderBy, which is the key SafeOrder later accepts.
                strHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn",HeadEn[i]).Replace("$F_Name",Head[i]);
            }
            strHead += "<th>操作</th>";
            strHead += "</tr></thead>";
            result += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            int RowAmount = 0;
            int RowCount = 0;
            // RowAmount receives the total number of matching rows and feeds the pager; lstCheck
            // holds only the current page.
            System.Collections.Generic.List<T_ProductRole> lstCheck = MelteLio.Entities.T_ProductRole.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out RowCount, out RowAmount);
            for (int i = 0; i < lstCheck.Count;i++ )
            {
                result += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each row's checkbox carries the role id in the "ids" group, which the client can
                // join for the delete call.
                result += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", lstCheck[i].F_Id.ToString());

                // Each cell is emitted only when its label is in listHeadCn, so cells follow the
                // same order as the header columns.
                if (listHeadCn.IndexOf("产品角色名称")>=0)
                {
                    // A null name becomes an empty cell; other names are HTML-encoded before
                    // insertion.
                    result += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", lstCheck[i].F_Name==null?"":HttpUtility.HtmlEncode(lstCheck[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("是否对外服务") >= 0)
                {
                    // Boolean fields are compared as lower-case strings, so "true" shows the tick
                    // icon and anything else shows the cross.
                    result += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", lstCheck[i].F_IsOpen.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("是否研发完成") >= 0)
                {
                    result += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", lstCheck[i].F_IsFinish.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    result += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", lstCheck[i].F_UpdateDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {

                    // The creator's name comes from the related T_User record and is encoded the
                    // same way as the role name.
                    result += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", lstCheck[i].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(lstCheck[i].T_User.F_Name));
                }

                result += "<td>";
                // The delete, edit and function-configuration links share the row's role id and
                // type id; the edit link's Action=Edit makes Edit load the existing record.
                result += "<a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/ProductRole/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[产品角色]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a><a class=\"btnInfo\" href=\"/ProductRole/ProductRoleFunctionRela?Action=Edit&F_TypeId=$F_TypeId&F_ProductRoleId=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[产品角色]产品角色功能点配置\" max=\"true\" rel=\"ProductRoleFunctionRelaPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>角色功能点配置</span></a>"
                    .Replace("$F_Id", lstCheck[i].F_Id.ToString()).Replace("$F_TypeId", lstCheck[i].F_TypeId.ToString());
                // The view link opens /ProductRole/View/{id} in a dialog; its rel value includes
                // the id so each row gets its own dialog.
                result += "\r\n<a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPagePost$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'>\r\n<span>$F_Item</span>\r\n</a>"
                    .Replace("$F_Item", "查看").Replace("$Id", lstCheck[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(lstCheck[i].T_User.F_Name)).Replace("$Url", "/ProductRole/View/" + lstCheck[i].F_Id.ToString());
                result += "</td>";
                result += "</tr>";
            }


            result += "</tbody></table>";



            // Pager template: $IsSelect placeholders mark the current page-size option, and
            // $F_RowCount, $F_PageSize and $F_CurrentPage are filled in below.
            string strPageInfo = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 have a case; for any other size no case matches and the
            // $IsSelect placeholders stay in the output.
            switch (pageSize)
            {
                case 10:
                    strPageInfo = strPageInfo.Replace("$IsSelect10"," Selected='Selected'").Replace("$IsSelect20","").Replace("$IsSelect30","").Replace("$IsSelect50","");
                    break;
                case 20:
                    strPageInfo = strPageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPageInfo = strPageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPageInfo = strPageInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The total count is substituted twice, once for the visible total and once for the
            // pagination element's totalcount attribute.
            result += strPageInfo.Replace("$F_RowCount", RowAmount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            #endregion
            return result;
        }
        //删除产品角色信息根据Id
        public static string Static_DeleteProductRoleByIds(string ids)
        {
            #region
            // Removes the last character, expecting a trailing comma: for example "3,7," becomes
            // "3,7".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            string[] aryIds;
            try
            {
                // Ids are deleted one at a time in order. If a piece does not parse, "false" is
                // returned, but rows already deleted stay deleted. An empty string splits to one
                // empty piece, fails to parse and returns "false".
                aryIds = ids.Split(',');
                for (int i = 0; i < aryIds.Length; i++)
                {
                    MelteLio.Entities.T_ProductRole.Delete(@"F_Id=" + Int32.Parse(aryIds[i]));
                }
            }
            catch
            {
                return "false";
            }
            return "true";
            #endregion
        }

        #endregion
        // GET: /ProductRole/Edit

        public ActionResult Edit()
        {
            #region
            // A new entity is the default; it is replaced by the stored record when F_Id is given.
            MelteLio.Entities.T_ProductRole Model = new MelteLio.Entities.T_ProductRole();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                Model = MelteLio.Entities.T_ProductRole.FindByF_Id(Int32.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                // For a new role, the type comes from the query string and the dates and creator
                // are preset to now and the current user.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    Model.F_TypeId = Int32.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                Model.F_AddDate = System.DateTime.Now;
Model.F_UpdateDate = System.DateTime.Now;
Model.F_UserId=MelteLio.Common.Helper.WebAction.GetUserId();
            }
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemList();
                        // Type list root defaults to this fixed id when the TypeId query value is
                        // missing or not a number; the catch covers both cases.
                        int _IdInner=1000010198;
            try{
                _IdInner = Int32.Parse(Request.QueryString["TypeId"].ToString());
            }catch{ _IdInner=1000010198; }
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(_IdInner);
            ViewData.Model = Model;
            return View();
            #endregion
        }
        //
        // GET: /ProductRole/List
        public ActionResult List()
        {
            #region
            // Users without permission for the current URL are redirected; the View() result is
            // still returned after the redirect call.
            if (!MelteLio.Common.Helper.WebAction.CheckUserPermission(System.Web.HttpContext.Current.Request.RawUrl.ToString()))
            {
                Response.Redirect("/Index/NoPermission");
            }
            return View();
            #endregion
        }
        //
        // GET: /ProductRole/View
        public ActionResult View(int id)
        {
            MelteLio.Entities.T_ProductRole rModel = new MelteLio.Entities.T_ProductRole();
            // The id comes from the route, as in the /ProductRole/View/{id} links built in the
            // list.
            rModel = MelteLio.Entities.T_ProductRole.FindByF_Id(id);
            ViewData.Model = rModel;
            return View();
        }

        #region Ajax纯数据返回数据方法
        /// <summary>
        /// Accepts only "column" or "column asc|desc", where column must be one of the HeadEn keys;
        /// any other input yields an empty order. For example, "F_Name DESC" is kept, and "F_Name
        /// up" becomes "".
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            if (strOrder == null) return "";
            string[] parts = strOrder.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2 || Array.IndexOf(HeadEn, parts[0]) < 0) return "";
            if (parts.Length == 2 && parts[1].ToLower() != "asc" && parts[1].ToLower() != "desc") return "";
            return parts[0] + (parts.Length == 2 ? " " + parts[1] : "");
        }
        public ActionResult Action_GetProductRoleList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            #region
            System.Collections.Generic.List<string> strResult = new System.Collections.Generic.List<string>();
            // The client's strWhere is replaced with an empty string, so only TypeId and strName
            // filters reach the query, and the order is limited by SafeOrder.
            strResult.Add(Static_GetProductRoleList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName));
            return Json(strResult, JsonRequestBehavior.DenyGet);
            #endregion
        }
        [HttpPost]
        public ActionResult Action_DeleteProductRoleByIds(string ids)
        {
            #region
            System.Collections.Generic.List<string> strResult = new System.Collections.Generic.List<string>();
            // Returns a one-element JSON array holding "true" or "false".
            strResult.Add(Static_DeleteProductRoleByIds(ids));
            return Json(strResult, JsonRequestBehavior.DenyGet);
            #endregion
        }
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            #region
            // Replies use statusCode "200" for success and "300" for failure, serialised with a
            // text/html content type.
            MelteLio.Entities.Model.Common.T_AnswerInfo rInfo = new MelteLio.Entities.Model.Common.T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                rInfo.message = "添加失败，未传入执行参数！";
                rInfo.statusCode = "300";
                return Json(rInfo, "text/html");

            }


            MelteLio.Entities.T_ProductRole Model = new MelteLio.Entities.T_ProductRole();

            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit, the stored record is loaded first. If none is found, Model is null and
                // the first assignment below throws into the catch.
                Model = MelteLio.Entities.T_ProductRole.FindByF_Id(Int32.Parse(Request.Form["F_Id"].ToString()));
            }
            #region
            try
            {
        // Every field must be present and parseable: a missing form key throws on ToString, bad
        // numbers, booleans or dates throw on Parse, and any of these returns a "300" reply naming
        // the exception.
        Model.F_Id = Int32.Parse(Request.Form["F_Id"].ToString());
        Model.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].ToString());
        Model.F_Name= Request.Form["F_Name"].ToString();
        Model.F_IsFinish = Boolean.Parse(Request.Form["F_IsFinish"].ToString());
        Model.F_IsOpen = Boolean.Parse(Request.Form["F_IsOpen"].ToString());
        Model.F_Info = Request.Form["F_Info"].ToString();
        Model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
        Model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
        Model.F_UserId = Int32.Parse(Request.Form["F_UserId"].ToString());
        Model.F_Bak1= Request.Form["F_Bak1"].ToString();
        Model.F_Bak2= Request.Form["F_Bak2"].ToString();
        Model.F_Bak3= Request.Form["F_Bak3"].ToString();
        Model.F_Bak4= Request.Form["F_Bak4"].ToString();
        Model.F_Bak5= Request.Form["F_Bak5"].ToString();
            }
            catch (Exception ex)
            {
                rInfo.message = "配置失败，系统遇到未知错误，请联系管理员！"+ex.ToString();
                rInfo.statusCode = "300";
                return Json(rInfo, "text/html");
            }
            #endregion
            // Add saves the filled entity and reports its id after "|", for example "添加成功|57".
            if (Request.Form["Action"].ToString() == "Add")
            {
                #region
                try
                {
                    Entity<MelteLio.Entities.T_ProductRole>.Save(Model);
                    if (Model != null)
                    {
                        rInfo.message = "添加成功|" + Model.F_Id;
                        rInfo.statusCode = "200";
                        return Json(rInfo, "text/html");
                    }
                    else
                    {
                        rInfo.message = "添加失败";
                        rInfo.statusCode = "300";
                        return Json(rInfo, "text/html");
                    }
                }
                catch (Exception ex)
                {
                    rInfo.message = "添加失败" + ex.ToString();
                    rInfo.statusCode = "300";
                    return Json(rInfo, "text/html");
                }
                #endregion
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                #region
                try
                {
                    // Edit writes the form values, including F_Id, over the loaded record.
                    Entity<MelteLio.Entities.T_ProductRole>.Update(Model);

                    rInfo.message = "更新成功";
                    rInfo.statusCode = "200";
                    return Json(rInfo, "text/html");
                }
                catch (Exception ex)
                {
                    rInfo.message = "更新失败" + ex.ToString();
                    rInfo.statusCode = "300";
                    return Json(rInfo, "text/html");
                }
                #endregion
            }
            else
            {
                #region
                // Any Action value other than Add or Edit returns the view instead of a JSON
                // reply.
                return View();
                #endregion
            }
            #endregion
        }


        #endregion

        #region 产品角色功能点配置
        public ActionResult ProductRoleFunctionRela()
        {
            // One RelaInfo per module, in module order, so index i here lines up with lstModle[i]
            // in the second loop.
            System.Collections.Generic.List<RelaInfo> lstRelaInfo_Config = new System.Collections.Generic.List<RelaInfo>();
            System.Collections.Generic.IList<T_Module> lstModle = XCode.Entity<T_Module>.FindAll();
            for (int i = 0; i < lstModle.Count; i++)
            {
                RelaInfo infoTemp = new  RelaInfo();
                infoTemp.F_Id = lstModle[i].F_Id;
                infoTemp.F_ModuleName = lstModle[i].F_Name;
                infoTemp.F_Items = new System.Collections.Generic.List<RelaInfoItem>();
                lstRelaInfo_Config.Add(infoTemp);
            }
            // F_ProductRoleId is required; if it is missing or not a number, this line throws.
            System.Collections.Generic.IList<T_ProductRoleFunctionRela> lstProductRoleFunctionRela = T_ProductRoleFunctionRela.GetProductRoleFunctionRelaByProductRoleId(Int32.Parse(Request.QueryString["F_ProductRoleId"].ToString()));
            string strProductRoleFunctionId = "";
            for (int i = 0; i < lstProductRoleFunctionRela.Count; i++)
            {
                // Builds a '#'-led id list such as "#5#9" for membership checks.
                strProductRoleFunctionId =strProductRoleFunctionId + "#" +lstProductRoleFunctionRela[i].F_FunctionId;
            }
            for (int i = 0; i < lstModle.Count; i++)
            {
                System.Collections.Generic.IList<T_Function> lstFunction = T_Function.GetFunctionByModuleId(lstModle[i].F_Id);
                for (int j = 0; j < lstFunction.Count; j++)
                {
                    RelaInfoItem itemTemp = new RelaInfoItem();
                    itemTemp.F_Id = lstFunction[j].F_Id;
                    // Appending '#' and searching for "#id#" matches whole ids only. For example,
                    // with "#5#9#", id 5 matches but id 15 does not.
                    if ((strProductRoleFunctionId + "#").IndexOf("#" + itemTemp.F_Id.ToString() + "#")>=0)
                    {
                        itemTemp.F_IsCheck = true;
                    }
                    else
                    {
                        itemTemp.F_IsCheck = false;
                    }
                    
                    itemTemp.F_ItemName = lstFunction[j].F_Name;
                    lstRelaInfo_Config[i].F_Items.Add(itemTemp);
                }
            }
            ViewData["ConfigInfo"] = lstRelaInfo_Config;
            return View();
        }
        [ValidateInput(false)]
        public ActionResult Action_ProductRoleFunctionRela_Config()
        {
            MelteLio.Entities.Model.Common.T_AnswerInfo rInfo = new MelteLio.Entities.Model.Common.T_AnswerInfo();
            // The role id is read from the query string, while the chosen function ids come from
            // the posted "c1" checkbox values.
            if (Request.QueryString["F_ProductRoleId"] == null)
            {
                rInfo.message = "配置失败，未传入角色信息！";
                rInfo.statusCode = "300";
                return Json(rInfo, "text/html");

            }
            try
            {
                //先清空角色原有功能点
                MelteLio.Entities.T_ProductRoleFunctionRela.DelProductRoleFunctionRelaByProductRoleId(Int32.Parse(Request.QueryString["F_ProductRoleId"].ToString()));

                //添加角色新的功能点到ProductRoleFunctionRela
                string[] FunctionId = Request.Form.GetValues("c1");
                // With no functions checked the role ends up with none, and the method returns
                // success before the company loop, so company role relations are not rebuilt on
                // this path.
                if (FunctionId == null || FunctionId.Length == 0)
                {
                    rInfo.message = "配置成功|";
                    rInfo.statusCode = "200";
                    return Json(rInfo, "text/html");
                }
                for (int i = 0; i < FunctionId.Length; i++)
                {
                    // Each checked function is inserted individually; a non-numeric value throws
                    // and is reported through the catch below.
                    MelteLio.Entities.T_ProductRoleFunctionRela.InsertByProductRoleIdFunctionId(Int32.Parse(Request.QueryString["F_ProductRoleId"].ToString()), Int32.Parse(FunctionId[i]));
                }

                //现在该功能点下的所有公司节点
                System.Collections.Generic.List<MelteLio.Entities.T_Company> lstCompanyId = MelteLio.Entities.T_Company.GetCompanyByProductRoleId(Int32.Parse(Request.QueryString["F_ProductRoleId"].ToString()));
                // For each company linked to this product role, clears the function relations of
                // every ordinary role and of the admin role, then reinitialises them from the
                // admin role.
                for (int i = 0; i < lstCompanyId.Count; i++)
                {
                    //批量修改RoleFunctionRela
                    //普通角色
                    //先清空该功能点现有配置
                    System.Collections.Generic.List<MelteLio.Entities.T_Role> lstRole=MelteLio.Entities.T_Role.GetRoleByCompanyId(lstCompanyId[i].F_Id);
                    for (int j = 0; j < lstRole.Count; j++)
                    {
                        MelteLio.Entities.T_RoleFunctionRela.DelRoleFunctionRelaByCompanyIdRoleId(lstCompanyId[i].F_Id, lstRole[j].F_Id);
                    }
                    //权限管理员角色
                    MelteLio.Entities.T_RoleFunctionRela.DelAdminRoleFunctionRelaByCompanyId(lstCompanyId[i].F_Id);

                    // The admin role is looked up per company; its id seeds RoleFunctionRelaInit.
                    MelteLio.Entities.T_Role TemAdminRolemodel = MelteLio.Entities.T_Role.GetAdminRoleByCompanyId(lstCompanyId[i].F_Id);
                    //继续执行初始化操作
                    MelteLio.Entities.T_RoleFunctionRela.RoleFunctionRelaInit(lstCompanyId[i].F_Id, TemAdminRolemodel.F_Id);
                }

                rInfo.message = "配置成功|";
                rInfo.statusCode = "200";
                return Json(rInfo, "text/html");
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is reported as "300" with the exception text
                // appended.
                rInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                rInfo.statusCode = "300";
                return Json(rInfo, "text/html");
            }


        }
        #endregion

    }
}
