/*
 * Serves the admin pages for T_LanguageType records: a paged list, batch delete, and an add/edit
 * form. For the list, Action_GetLanguageTypeList keeps a sort order only if it names a header
 * field. Static_GetLanguageTypeList then settles the page size from the pageItemCount cookie,
 * builds a WHERE clause from the type and name searches, loads one page, and returns table and
 * pager HTML inside a one-item JSON array. Edit prepares the form model and dropdown data.
 * Action_Edit_Add saves the posted form after rejecting a name that another row already uses.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;

using MelteLio.Common;
using MelteLio.Entities.Model.Common;
using MelteLio.Entities.Model.LanguageType;
using MelteLio.Entities;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class LanguageTypeController : Controller
    {
        /// <summary>
        /// Labels and field names pair up by position, so Head[i] titles the column sorted by
        /// HeadEn[i]. HeadEn also lists the only sort fields the list action passes on.
        /// </summary>
        public static string listHeadCn = "序号#名称#排序#添加日期";
        public static string listHeadEn = "F_Id#F_Name#F_SortOrder#F_AddDate";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        #region 静态方法，供别的模块预加载
        // 用途：LanguageType主界面 加载列表
        public static string Static_GetLanguageTypeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // 获取分页大小，如果得到-1，那么有两种情况，一种是Cookie未保存过该页面的值，一种是用户有Cookie后又清空了cookie，不管怎样，从cookie里再取一次，得到-1就设为20
            string cookie = CookieHelper.GetCookieValue("pageItemCount");
            // -1 requests the remembered size: the cookie value when one was read, else 20.
            // int.Parse throws on non-numeric cookie text.
            if (pageSize == -1)
            {
                if (cookie == "" || cookie == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(cookie);
                }
            }

            // 如果未保存该页面的的cookie则进行保存，如果有则判断是否一致，不一致则保存新数据
            if (cookie == "" || cookie == null)
            {
                // Keeps the size in use for one year when no value was read, so a later -1 request
                // reuses it.
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            // The cookie is read again and rewritten when it differs from the size in use; for
            // example, a stored 30 with a requested 10 leaves 10 stored.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            // 类别搜索
            if (TypeId.Trim() != "")
            {
                // Collects the ids of all types whose F_Path contains the text. For example,
                // matches 4 and 12 become "4,12" and the condition F_TypeId in(4,12). Quotes are
                // doubled before the text enters the fragment.
                List<T_Type> lt = T_Type.FindAll(" F_Path like '%" + TypeId.Replace("'", "''") + "%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < lt.Count; i++)
                {
                    TypeId += lt[i].F_Id.ToString() + ",";
                }

                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // " and" is added only when an earlier condition exists, so the clause never
                    // starts with it.
                    if (strWhere.Trim() != "")
                    {
                        strWhere += " and";
                    }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }

            // 其他条件搜索
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                {
                    strWhere += " and";
                }
                // The name search is a substring LIKE on F_Name, with single quotes doubled.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            #region 构造个JTable出来
            string strJson = "";

            // 表头
            string strHead = "<thead style='text-align:center;'><tr>";
            strHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            for (var i = 0; i < Head.Length; i++)
            {
                // The longer "$F_NameEn" token is replaced first because "$F_Name" is its prefix;
                // in the other order, the label would overwrite part of the field name. Clicking a
                // header passes the field to LanguageType_OrderBy.
                strHead += "<th onclick=\"LanguageType_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            strHead += "<th width=\"70\">操作</th>";
            strHead += "</tr></thead>";

            strJson += "<table id=\"LanguageType_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";

            int RowAllCount = 0;
            int RowCount = 0;// 不传入参数就为0，传入参数就是实际行数
            // Loads one page with all columns. RowCount from the out parameter becomes the total
            // shown in the pager.
            List<T_LanguageType> currentList = T_LanguageType.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out RowAllCount, out RowCount);
            for (var i = 0; i < currentList.Count; i++)
            {
                strJson += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                strJson += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", currentList[i].F_Id.ToString());
                // A cell is written only if its label appears in listHeadCn, keeping the row
                // aligned with the header. The substring test means "名称" would also match any
                // longer label containing it.
                if (LanguageTypeController.listHeadCn.IndexOf("序号") >= 0)
                    strJson += "<td>$F_Item</td>".Replace("$F_Item", currentList[i].F_Id.ToString());
                if (LanguageTypeController.listHeadCn.IndexOf("名称") >= 0)
                    strJson += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(currentList[i].F_Name.ToString()));
                if (LanguageTypeController.listHeadCn.IndexOf("排序") >= 0)
                    strJson += "<td>$F_Item</td>".Replace("$F_Item", currentList[i].F_SortOrder.ToString());
                if (LanguageTypeController.listHeadCn.IndexOf("添加日期") >= 0)
                    strJson += "<td>$F_Item</td>".Replace("$F_Item", currentList[i].F_AddDate.ToString());
                // listHeadCn contains no "类别ID", so this cell, which reads the related type's
                // name, is never written and rows keep the header's column count.
                if (LanguageTypeController.listHeadCn.IndexOf("类别ID") >= 0)
                    strJson += "<td>$F_Item</td>".Replace("$F_Item", currentList[i].T_Type.F_Name.ToString());
                // The edit link carries the row's F_TypeId and F_Id, which Edit uses to load the
                // record.
                strJson += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"LanguageType_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/LanguageType/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[语言]信息编辑\" max=\"true\" rel=\"LanguageTypeEditPage\" resizable=\"true\" drawable=\"true\" close=\"LanguageType_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", currentList[i].F_Id.ToString()).Replace("$F_TypeId", currentList[i].F_TypeId.ToString());
                strJson += "</tr>";
            }
            strJson += "</tbody></table>";

            // 分页
            string strPageData = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='LanguageType_numPerPage' name='LanguageType_numPerPage' onchange='LanguageType_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='LanguageType_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Of the four offered sizes, the matching case marks its option selected and blanks
            // the other placeholders.
            switch (pageSize)
            {
                case 10:
                    strPageData = strPageData.Replace("$IsSelect10", @" Selected='Selected'").Replace("$IsSelect20", @"").Replace("$IsSelect30", @"").Replace("$IsSelect50", @"");
                    break;
                case 20:
                    strPageData = strPageData.Replace("$IsSelect10", @"").Replace("$IsSelect20", @" Selected='Selected'").Replace("$IsSelect30", @"").Replace("$IsSelect50", @"");
                    break;
                case 30:
                    strPageData = strPageData.Replace("$IsSelect10", @"").Replace("$IsSelect20", @"").Replace("$IsSelect30", @" Selected='Selected'").Replace("$IsSelect50", @"");
                    break;
                case 50:
                    strPageData = strPageData.Replace("$IsSelect10", @"").Replace("$IsSelect20", @"").Replace("$IsSelect30", @"").Replace("$IsSelect50", @" Selected='Selected'");
                    break;
            }
            // Fills the pager's total, page size and current page attributes for client-side
            // pagination.
            strJson += strPageData.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return strJson;
            #endregion
        }

        // 用途：LanguageType主界面 删除
        public static string Static_DeleteLanguageTypeByIds(string ids)
        {
            // Expects a trailing separator: "8,9," becomes "8,9", and rows 8 and 9 are deleted one
            // by one.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }

            string[] a;
            try
            {
                a = ids.Split(',');
                for (int i = 0; i < a.Length; i++)
                {
                    // Each piece is parsed as an int before it goes into the condition. The first
                    // bad piece makes the method return "false", and deletions already done
                    // remain.
                    XCode.Entity<T_LanguageType>.Delete("F_Id=" + int.Parse(a[i].Trim()).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion

        #region 视图方法
        // 用途：LanguageType主界面
        public ActionResult Edit()
        {
            T_LanguageType model = new T_LanguageType();

            // A query F_Id loads the stored record. Without one, a new entity gets the requested
            // type, an add date of now, and the current user as owner.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = MelteLio.Entities.T_LanguageType.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {

                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                model.F_AddDate = DateTime.Now;

                model.F_UserId = WebAction.GetUserId();
            }

            ViewData.Model = model;

            // 初始化性别
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            // 初始化用户
            ViewData["DroupInfo_User"] = (MelteLio.Entities.T_User.GetItemList());
            // 初始化类别
            int TypeId = 1000010062;
            // The type dropdown is rooted at the query's TypeId. A missing or non-integer value
            // throws and falls back to the fixed default.
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 1000010062;
            }
            ViewData["DroupInfo_Type"] = (T_Type.GetItemList(TypeId));
            return View();
        }

        // 用途：LanguageType主界面
        public ActionResult List()
        {
            return View();
        }
        #endregion

        #region Action方法
        // 用途：LanguageType主界面 加载列表
        public ActionResult Action_GetLanguageTypeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> strInto = new List<string>();
            // strWhere from the request is replaced by an empty string. strOrder survives only as
            // a HeadEn name or that name plus " desc"; for example, "F_SortOrder desc" is kept and
            // any other text becomes an empty order.
            strInto.Add(Static_GetLanguageTypeList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return Json(strInto, JsonRequestBehavior.AllowGet);
        }

        // 用途：LanguageType主界面 删除
        [HttpPost]
        public ActionResult Action_DeleteLanguageTypeByIds(string ids)
        {
            List<string> strInto = new List<string>();

            // Replies with ["true"] or ["false"] from the static delete.
            strInto.Add(Static_DeleteLanguageTypeByIds(ids));
            return Json(strInto, JsonRequestBehavior.AllowGet);
        }

        // 用途：LanguageType主界面 添加、编辑方法
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo model = new T_AnswerInfo();
            // Nothing is changed without an Action field. Replies use statusCode "300" for failure
            // and "200" for success, sent as JSON with a text/html content type.
            if (Request.Form["Action"] == null)
            {
                model.message = "添加失败，未传入执行参数！";
                model.statusCode = "300";
                return Json(model, "text/html");
            }
            T_LanguageType thisT = new T_LanguageType();
            // For Edit, the stored entity is loaded first, so the form values below are applied
            // onto that record.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // 编辑
                thisT = MelteLio.Entities.T_LanguageType.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString())); // （0）取出id类
            }

            // 传到对象
            try
            {
                // A missing field or failed parse ends here with status 300 and the exception
                // text, before any database write.
                thisT.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                thisT.F_Name = Request.Form["F_Name"].ToString();
                thisT.F_Logo = Request.Form["F_Logo"].ToString();
                thisT.F_SortOrder = int.Parse( Request.Form["F_SortOrder"].ToString() );
                thisT.F_AddDate = DateTime.Parse( Request.Form["F_AddDate"].ToString() );
                thisT.F_UserId = int.Parse( Request.Form["F_UserId"].ToString() );
                thisT.F_Info = Request.Form["F_Info"].ToString();
                thisT.F_TypeId = int.Parse( Request.Form["F_TypeId"].ToString() );
            }
            catch (Exception e)
            {
                model.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                model.statusCode = "300";
                return Json(model, "text/html");
            }

            #region 如果是添加
            if (Request.Form["Action"].ToString() == "Add")
            {
                // 查重
                List<T_LanguageType> thisTLT = XCode.Entity<T_LanguageType>.FindAll(" F_Name = '" + thisT.F_Name.Replace("'", "''") + "' ", "", "*", 0, 0);
                if (thisTLT.Count > 0)
                {
                    model.message = "名称已经存在，请修改后再提交！";
                    model.statusCode = "300";
                    return Json(model, "text/html");
                }

                // 和数据库交互
                try
                {
                    // After Save, the new F_Id is returned after '|' in the success message, for
                    // example "添加成功|7".
                    XCode.Entity<T_LanguageType>.Save(thisT);
                    if (thisT != null)
                    {
                        model.message = "添加成功|" + thisT.F_Id.ToString();
                        model.statusCode = "200";
                        return Json(model, "text/html");
                    }
                    else
                    {
                        model.message = "添加失败";
                        model.statusCode = "300";
                        return Json(model, "text/html");
                    }
                }
                catch
                {
                    // Save errors are reported as status 300 without the exception detail.
                    model.message = "添加失败";
                    model.statusCode = "300";
                    return Json(model, "text/html");
                }
            }
            #endregion

            #region 如果是编辑
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // 查重
                List<T_LanguageType> thisTLT = XCode.Entity<T_LanguageType>.FindAll(" F_Name = '" + thisT.F_Name.Replace("'", "''") + "' and F_Id<>" + thisT.F_Id.ToString(), "", "*", 0, 0);
                if (thisTLT.Count > 0)
                {
                    model.message = "名称已经存在，请修改后再提交！";
                    model.statusCode = "300";
                    return Json(model, "text/html");
                }

                try
                {
                    // Writes the loaded entity back with the posted values and reports status 200
                    // on success.
                    XCode.Entity<T_LanguageType>.Update(thisT);
                    model.message = "更新成功";
                    model.statusCode = "200";
                    return Json(model, "text/html");
                }
                catch (Exception e)
                {
                    model.message = "更新失败" + e.ToString();
                    model.statusCode = "300";
                    return Json(model, "text/html");
                }
            }
            #endregion

            // An Action value other than Add or Edit that passes parsing falls through to
            // rendering the view.
            return View();
        }
        #endregion
    }
}
