/*
 * Serves the admin pages for module records. The pages cover a paged list returned as an HTML
 * fragment inside a JSON array, batch delete, an add/edit form with its save action, and a page
 * plus save action that link a module to function points. Action_GetModuleList drops the client's
 * strWhere and keeps strOrder only when it names a column in HeadEn. It then hands off to
 * Static_GetModuleList, which builds the WHERE clause, fetches one page and renders the table rows
 * and pager. Page size is remembered in the "pageItemCount" cookie, which PostController also
 * reads and writes. Edit prepares a T_Module for the form, and Action_Edit_Add takes it back with
 * an Action field of Add or Edit.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Common;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Utils;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class ModuleController : Controller
    {
        /// <summary>
        /// 此页面的列表头及排序 中文-英文
        /// 列表可配置
        /// </summary>
        public static string listHeadCn = "序号#名称#内部名称#创建日期#更新日期";
        /// <summary>
        /// Paired with listHeadCn by position: the i-th sort key belongs to the i-th label, so both
        /// strings must split into the same number of parts or HeadEn[iCount] runs out of range
        /// while the header is built.
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_Info#F_CreateDate#F_UpdateDate";
        /// <summary>
        /// Split once when the type is initialised, so assigning a new listHeadCn later does not
        /// change Head or HeadEn.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 获取记录列表
        /// </summary>
        /// <returns>返回Json</returns>
        public static string Static_GetModuleList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // listContent collects the whole returned fragment (table, then pager); pageContent
            // holds the pager template until its placeholders are filled.
            string listContent = "";
            string pageContent = "";

            //显示条数
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the remembered size": a cookie of "30" gives 30, and a
            // missing cookie gives 20. A non-numeric cookie makes int.Parse throw.
            if (pageSize == -1)
            {
                //默认显示条数为20
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItemCount);
                }
            }
            //将10,20,30,50写入到Cookie
            if (pageItemCount == "" || pageItemCount == null)
            {
                //持久化显示设置
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // Rewrites the cookie when the caller asked for a different size than the one
            // remembered, e.g. cookie "20" and pageSize 50 stores "50", so the next -1 request
            // reuses 50.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                //持久化显示设置
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //栏目ID处理
            if (TypeId.Trim() != "")
            {
                //这里根据TypeId选择该类下所有子类
                List<T_Type> fList = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                // TypeId is reused: after fetching every type whose F_Path contains the given id,
                // it is rebuilt as a comma list of those types' ids, e.g. matches 5 and 12 give
                // "5,12".
                TypeId = "";
                for (int iTypeId = 0; iTypeId < fList.Count; iTypeId++)
                {
                    TypeId = TypeId + fList[iTypeId].F_Id.ToString() + ",";
                }
                // Drops the trailing comma; when no type matched, the list stays empty.
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // " and" is added only when a condition already exists, so the first clause
                    // has no leading connector; the action always passes "", so the type clause
                    // comes first when present.
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            //名称处理
            if (strName.Trim() != "")
            {
                // Quotes are doubled so a name containing ' is matched literally inside the LIKE
                // pattern.
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
        
            //-------Table部分-------
            //初始化Table
            string tableHead = "<thead style='text-align:center;'><tr>";
            //添加Table表头CheckBox
            tableHead = tableHead + @"<th width=""22""><input type=""checkbox"" group=""ids"" class=""checkboxCtrl""></th>";
            // One sortable header per label. "$F_NameEn" must be replaced before "$F_Name",
            // because "$F_Name" is a prefix of it; in the other order the cell would end in a
            // stray "En".
            for (int iCount = 0; iCount < Head.Length; iCount++)
            {
                tableHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[iCount]).Replace("$F_Name", Head[iCount]);
            }
            tableHead += "<th width=\"90\">操作</th>";
            tableHead += "</tr></thead>";
            listContent += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tableHead + "<tbody>";


            //正文部分
            int fRowCount = 0;
            // Filled by FindAllByPage; fRowCount is the value written into the pager's total.
            int fPageCount = 0; 
            
            #region 获取分页内容
            // Fetches only the requested page with all columns; strOrder is trimmed and may be
            // empty.
            List<T_Module> fModuleList = T_Module.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out fPageCount, out fRowCount);
            for (int iList = 0; iList < fModuleList.Count; iList++)
            {
                listContent += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                //添加CheckBox
                listContent = listContent + "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", fModuleList[iList].F_Id.ToString());
                // Each cell is emitted only while its label appears in listHeadCn. "名称" is also
                // found inside "内部名称", so removing just that label would still emit the name cell.
                if (listHeadCn.IndexOf("序号") >= 0)
                {
                    listContent += "<td>$F_Item</td>".Replace("$F_Item", fModuleList[iList].F_Id.ToString());
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // Name and info text are HTML-encoded before being placed in the cell.
                    listContent += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(fModuleList[iList].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("内部名称") >= 0)
                {
                    listContent += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(fModuleList[iList].F_Info.ToString()));
                }
                if (listHeadCn.IndexOf("创建日期") >= 0)
                {
                    listContent += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", fModuleList[iList].F_CreateDate.ToString("yyyy-MM-dd hh:mm:ss"));
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    listContent += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", fModuleList[iList].F_UpdateDate.ToString("yyyy-MM-dd hh:mm:ss"));
                }
                // Action cell: delete calls Item_DelItem with the id, edit opens Edit with F_Id
                // and F_TypeId, and the third link opens ModuleFunctionRela with F_ModuleId set to
                // the same id.
                listContent += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Module/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[模块表]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a><a class=\"btnInfo\" href=\"/Module/ModuleFunctionRela?Action=Edit&F_TypeId=$F_TypeId&F_ModuleId=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[模块]模块功能点配置\" max=\"true\" rel=\"ModuleFunctionRelaPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>模块功能点配置</span></a></td>".Replace("$F_Id", fModuleList[iList].F_Id.ToString()).Replace("$F_TypeId", fModuleList[iList].F_TypeId.ToString());
                listContent += "</tr>";
            }
            #endregion

            //foot
            listContent += "</tbody></table>";

            #region 分页部分
            // Pager template: each $IsSelectNN marks whether that option is selected, and
            // $F_RowCount, $F_PageSize and $F_CurrentPage are filled in below.
            pageContent = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only sizes 10, 20, 30 and 50 have a case; each case selects its own option and
            // blanks the other three markers.
            switch (pageSize)
            {
                case 10: pageContent = pageContent.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20: pageContent = pageContent.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30: pageContent = pageContent.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50: pageContent = pageContent.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The pager is appended after the table, so the caller receives one string holding
            // both.
            listContent += pageContent.Replace("$F_RowCount", fRowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion

            return listContent;
        }

        /// <summary>
        /// 删除一组记录
        /// </summary>
        /// <returns>操作是否成功</returns>
        public static string Static_DeleteModuleByIds(string ids)
        {
            // Expects a trailing separator: "3,7," becomes "3,7". Each id goes through int.Parse,
            // so only numbers reach the filter.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // A bad id stops the loop and returns "false", but rows already deleted stay deleted,
            // e.g. "3,x," deletes 3 and then reports "false". Empty input splits to one empty id
            // and also gives "false".
            try
            {
                string[] ArrIds = ids.Split(',');
                for (int iCount = 0; iCount < ArrIds.Length; iCount++)
                {
                    T_Module.Delete("F_Id=" + int.Parse(ArrIds[iCount].Trim()).ToString());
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
        public ActionResult Edit()
        {
            //如果获得传入参数则获取，否则为新增
            T_Module fInfo = new T_Module();

            // A non-empty F_Id loads the existing record. Otherwise a new record gets the optional
            // F_TypeId, both dates set to now and the current user.
            if ((Request.QueryString["F_Id"] != null) && (Request.QueryString["F_Id"].ToString().Trim() != ""))
            {
                fInfo = T_Module.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                // 新增处理
                if ((Request.QueryString["F_TypeId"] != null) && (Request.QueryString["F_TypeId"].ToString().Trim() != ""))
                {
                    fInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                fInfo.F_CreateDate = DateTime.Now;
                fInfo.F_UpdateDate = DateTime.Now;
                fInfo.F_UserId = WebAction.GetUserId();
            }

            //默认值设定 
            ViewData.Model = fInfo;
            // Dropdown sources for the edit view, read from ViewData by the form.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();

            //栏目ID特殊处理
            int TypeId = 1000010066;
            // The TypeId query value picks the type list shown; a missing or non-numeric value
            // falls back to the fixed default.
            try { TypeId = int.Parse(Request.QueryString["TypeId"].ToString()); }
            catch { TypeId = 1000010066; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }


        /// <summary>
        /// Jquery列表页面
        /// </summary>
        public ActionResult List()
        {
            //权限检测
            if (!WebAction.CheckUserPermission(HttpContext.Request.RawUrl.ToString() ))
            {
                // Response.Redirect(url) ends the response by default, so View() is reached only
                // when the permission check passes.
                Response.Redirect("/Index/NoPermission");
            }
            return View();
        }

        #region Action部分
        /// <summary>
        /// 获取更新列表信息
        /// </summary>
        /// <returns>Json</returns>
        public ActionResult Action_GetModuleList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> txtcontent = new List<string>();
            // strWhere from the client is ignored in favour of "". strOrder is kept only if it
            // equals a HeadEn column alone or followed by " desc": "F_Name desc" is kept, while
            // "F_Name asc" becomes "" and the default order is used.
            txtcontent.Add(Static_GetModuleList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            // The fragment is wrapped in a one-element list; AllowGet lets the list be fetched
            // with GET.
            return Json(txtcontent, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 删除一条或一组记录
        /// </summary>
        /// <returns>Json</returns>
        [HttpPost]
        public ActionResult Action_DeleteModuleByIds(string ids)
        {
            List<string> txtcontent = new List<string>();
            // The client receives ["true"] or ["false"].
            txtcontent.Add(Static_DeleteModuleByIds(ids));
            return Json(txtcontent, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// 数据添加或编辑
        /// </summary>
        /// <returns>Json</returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            //返回实体初始化
            T_AnswerInfo answerInfo = new T_AnswerInfo();

            //检查上传模式
            if (Request.Form["Action"] == null)
            {
                // Status "300" marks failure and "200" success; the JSON is sent as text/html.
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            T_Module fInfo = new T_Module();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit starts from the stored record, then every posted field below overwrites it.
                fInfo = T_Module.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // Any missing form field makes ToString throw; the catch returns "300" with the
                // exception text.
                fInfo.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                fInfo.F_Name = Request.Form["F_Name"].ToString();
                fInfo.F_Logo = Request.Form["F_Logo"].ToString();
                fInfo.F_CreateDate = DateTime.Parse(Request.Form["F_CreateDate"].ToString());
                // The update date is always the server time, while the create date comes from the
                // form.
                fInfo.F_UpdateDate = DateTime.Now;
                fInfo.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                fInfo.F_Info = Request.Form["F_Info"].ToString();
                fInfo.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                // A new record starts at sort order 0; its real sort order is set after saving.
                if (Request.Form["Action"].ToString() != "Edit")
                {
                    fInfo.F_SortOrder = 0;
                }
            }
            catch (Exception ex)
            {
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    // Save assigns the id; the second write copies that id into F_SortOrder, so
                    // new modules sort in creation order.
                    T_Module.Save(fInfo);
                    //是否插入成功
                    if (fInfo != null)
                    {
                        fInfo.F_SortOrder = fInfo.F_Id;
                        fInfo.Update();

                        // The client reads the new id from after the "|" in the message.
                        answerInfo.message = "添加成功|" + fInfo.F_Id.ToString();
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
            else
            {
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    try
                    {
                        // Writes the merged record loaded above; failures are reported with status
                        // "300".
                        T_Module.Update(fInfo);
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
                else
                {
                    // Action values other than Add and Edit just render the view.
                    return View();
                }
            }
        }
        #endregion

        public ActionResult ModuleFunctionRela()
        {
            // One group with a fixed id and label holds an item for every function.
            RelaInfo fInfo = new RelaInfo();
            fInfo.F_Id = 1;
            fInfo.F_ModuleName = "功能名称";
            fInfo.F_Items = new List<RelaInfoItem>();
            List<RelaInfo> fInfoList = new List<RelaInfo>();
            fInfoList.Add(fInfo);

            IList<T_Function> fInfo_Function_List = T_Function.FindAll();
            // F_ModuleId is required and must be numeric, or int.Parse throws; parsing also keeps
            // the SQL numeric.
            IList<T_ModuleFunctionRela> fInfo_ModuleFunctionRela_List = T_ModuleFunctionRela.FindAll("Select * From T_ModuleFunctionRela Where F_ModuleId=" + int.Parse(Request.QueryString["F_ModuleId"].ToString()).ToString());

            // DelInfo is a "#"-delimited id set: links to functions 3 and 12 give "#3#12#".
            // Searching for "#1#" then does not match inside 12.
            string DelInfo = "";
            for (int iCount = 0; iCount < fInfo_ModuleFunctionRela_List.Count; iCount++)
            {
                DelInfo += "#" + fInfo_ModuleFunctionRela_List[iCount].F_FunctionId.ToString();
            }
            DelInfo += "#";

            for (int iCount = 0; iCount < fInfo_Function_List.Count; iCount++)
            {
                RelaInfoItem fInfoItem = new RelaInfoItem();
                fInfoItem.F_Id = fInfo_Function_List[iCount].F_Id;
                if (DelInfo.IndexOf("#" + fInfoItem.F_Id.ToString() + "#") >= 0)
                {
                    fInfoItem.F_IsCheck = true;
                }
                else
                {
                    fInfoItem.F_IsCheck = false;
                }
                // The checkbox label comes from the function's F_Info.
                fInfoItem.F_ItemName = fInfo_Function_List[iCount].F_Info;
                fInfoList[0].F_Items.Add(fInfoItem);
            }

            ViewData["ConfigInfo"] = fInfoList;
            return View();
        }

        #region 提交ModuleFunctionRela列表
        [ValidateInput(false)]
        public ActionResult Action_ModuleFunctionRela_Config()
        {
            T_AnswerInfo answerInfo = new T_AnswerInfo();
            // The module id comes from the query string, while the checked function ids come from
            // the form field "c1".
            if (Request.QueryString["F_ModuleId"] == null)
            {
                answerInfo.message = "配置失败，未传入模块信息！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            try
            {
                //删除该模块下记配置记录
                T_ModuleFunctionRela.Delete(" F_ModuleId=" + int.Parse(Request.QueryString["F_ModuleId"].ToString()).ToString() + " ");
                //获取InBox中数据
                string[] ArrCheckBox = Request.Form.GetValues("c1");
                // All existing links are deleted first, so submitting no boxes clears the module's
                // configuration and still reports success.
                if (ArrCheckBox == null || ArrCheckBox.Length == 0)
                {
                    answerInfo.message = "配置成功|";
                    answerInfo.statusCode = "200";
                    return Json(answerInfo, "text/html");
                }
                //将数据插入到数据库
                for (int iCount = 0; iCount < ArrCheckBox.Length; iCount++)
                {
                    // Each checked function becomes one link row with fixed values: visible, sort
                    // order 1, empty name and user 1.
                    T_ModuleFunctionRela fInfo = new T_ModuleFunctionRela();
                    fInfo.F_FunctionId = int.Parse(ArrCheckBox[iCount]);
                    fInfo.F_IsView = true;
                    fInfo.F_ModuleId = int.Parse(Request.QueryString["F_ModuleId"].ToString());
                    fInfo.F_SortOrder = 1;
                    fInfo.F_Name = "";
                    fInfo.F_UserId = 1;
                    T_ModuleFunctionRela.Save(fInfo);
                }

                answerInfo.message = "配置成功|";
                answerInfo.statusCode = "200";
                return Json(answerInfo, "text/html");
            }
            catch (Exception ex)
            {
                // A bad id partway through stops the loop; rows inserted before it remain, and the
                // earlier delete stands.
                answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

        }
        #endregion
    }
}
