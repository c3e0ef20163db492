/*
 * Serves the admin pages for the language-type table. It builds the list view as a hand-assembled
 * HTML table string returned inside JSON, deletes selected rows, and loads and saves the edit
 * form. A list request goes from Action_GetLanguageTypeList, which screens the sort column against
 * HeadEn, to Static_GetLanguageTypeList. That method settles the page size through the
 * "pageItemCount" cookie, builds a where clause from a type-path match and a name match, queries
 * one page, and renders the header, rows and pager bar. Edit prepares the model and dropdown data
 * for the form view, and Action_Edit_Add reads the posted fields, checks that the name is unique,
 * then saves or updates, answering with statusCode "200" for success or "300" for failure plus a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using XCode;
using MelteLio.Entities;
using System.Data.SqlClient;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 语言类别控制器
    /// 功能：表‘T_LanguageType’(语言类别)的增删改查操作
    /// 备注：增加系统管理权限
    /// </summary>
    [AdminAuthorize]
    public class LanguageTypeController : BaseSystemAdmin
    {
           /// <summary>
           /// Head and HeadEn are split from listHeadCn and listHeadEn in parallel, so the i-th
           /// display heading pairs with the i-th column name used for sorting; both strings must
           /// keep the same number of '#'-separated parts in the same order.
           /// </summary>
           public static string listHeadCn = "序号#名称#排序#添加日期";

        /// <summary>
        /// 查询列头-英文
        /// </summary>
        public static string listHeadEn = "F_Id#F_Name#F_SortOrder#F_AddDate";

        //查询列头拆分切分
        /// <summary>
        /// 查询列头信息-中文栏目
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');

        /// <summary>
        /// 查询列头信息-英文栏目
        /// </summary>
        public static string[] HeadEn = listHeadEn.Split('#');
        #region 静态方法
        /// <summary>
        /// 返回列表数据
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="strOrder">排序字段</param>
        /// <param name="pageSize">分页条数</param>
        /// <param name="currentPage">查询制定页数的数据</param>
        /// <returns>查询结果集</returns>
        public static string Static_GetLanguageTypeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            //处理显示条数
            string DefaultPageSize = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 asks for the stored preference: the cookie value if there is one,
            // otherwise 20. Any other value is used as given.
            if (pageSize == -1)
            {
                if (DefaultPageSize == "" || DefaultPageSize == null)
                {
                    //没有默认记录
                    pageSize = 20;
                }
                else
                {
                    // int.Parse throws on a cookie value that is not a number, and nothing in this
                    // method catches it.
                    pageSize = int.Parse(DefaultPageSize);
                }
            }
            // The two checks below both write pageSize into the cookie for one year, so the cookie
            // ends up holding the size actually used; for example, cookie "20" with pageSize 50 is
            // rewritten to "50".
            if (DefaultPageSize == "" || DefaultPageSize == null)
            {
                //没有默认记录
                CookieHelper.SetCookie("pageItemCount", pageSize + "", DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize + "")
            {
                //有默认记录,但是和设置不同,修改
                CookieHelper.SetCookie("pageItemCount", pageSize + "", DateTime.Now.AddYears(1));
            }

            // The type filter widens to every type whose F_Path contains the given id as a
            // comma-delimited, eight-digit zero-padded segment; for example, "12" matches paths
            // containing ",00000012,".
            if (TypeId.Trim() != "")
            {
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ");
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    // The ids are joined with commas and the trailing comma is removed, so types 3
                    // and 7 give "3,7" for the in(...) clause.
                    TypeId += typeList[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // " and" is added only when a condition already precedes it, so the clause
                    // stays well formed whichever filters are present.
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
                // Single quotes in the name are doubled so the text stays inside the SQL string
                // literal of the like pattern.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            string strReturn = "";
            string tbllist = "";

            tbllist = "<thead style='text-align:center;'><tr>";
            tbllist +=
                "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>"; 
        // Emits one header cell per column; clicking a cell passes its HeadEn name to the client
        // function LanguageType_OrderBy, and only those names are accepted back as sort keys.
        for(int i = 0; i<Head.Length;i++)
        {
            // "$F_NameEn" must be replaced before "$F_Name" because the latter is a prefix of the
            // former; in the other order the English placeholder would become the Chinese heading
            // followed by "En".
            tbllist +="<th onclick=\"LanguageType_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn",
            HeadEn[i]).Replace("$F_Name", Head[i]);
        }
                tbllist += "<th width=\"70\">操作</th>";
                tbllist += "</tr></thead>";

            strReturn += "<table id=\"LanguageType_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tbllist + "<tbody>";
            
            
            int RowCount = 0, PageCount = 0;
            // FindAllByPage returns only the rows of currentPage and reports the total row count
            // through RowCount, which feeds the pager footer below.
            List<T_LanguageType> TList = T_LanguageType.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageCount, out RowCount);
            for (int i = 0; i < TList.Count; i++)
            {
                strReturn += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                strReturn += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", TList[i].F_Id.ToString());
 // Each cell is emitted only when its heading text appears in listHeadCn, which keeps the cells
 // aligned with the header; "类别ID" is not among the current headings, so that cell is not
 // rendered.
 if(listHeadCn.IndexOf("序号") >= 0)
{
            strReturn +="<td>$F_Item</td>".Replace("$F_Item", TList[i].F_Id.ToString());
}
if(listHeadCn.IndexOf("名称") >= 0)
{
            // The name is HTML-encoded because it is free text; the id, sort order and date cells
            // come from number and date ToString calls.
            strReturn +="<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(TList[i].F_Name.ToString()));
}
if(listHeadCn.IndexOf("排序") >= 0)
{
            strReturn +="<td>$F_Item</td>".Replace("$F_Item", TList[i].F_SortOrder.ToString());
}
if(listHeadCn.IndexOf("添加日期") >= 0)
{
            strReturn +="<td>$F_Item</td>".Replace("$F_Item", TList[i].F_AddDate.ToString());
}
if(listHeadCn.IndexOf("类别ID") >= 0)
{
            strReturn +="<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(TList[i].T_Type.F_Name.ToString()));
}
                // The edit link carries both F_Id and F_TypeId in its query string, which Edit
                // reads to load the record; the delete link passes the row id to the client
                // function LanguageType_DelItem.
                strReturn += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"LanguageType_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Manage/LanguageType/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[语言]信息编辑\" max=\"true\" rel=\"LanguageTypeEditPage\" resizable=\"true\" drawable=\"true\" close=\"LanguageType_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", TList[i].F_Id.ToString()).Replace("$F_TypeId", TList[i].F_TypeId.ToString());

                strReturn += "</tr>";
            }
            strReturn += "</tbody></table>";
            // Pager footer markup whose $ placeholders are filled below; the totalcount,
            // numperpage and currentpage attributes give the client-side pagination its state.
            string ResultInfo = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='LanguageType_numPerPage' name='LanguageType_numPerPage' onchange='LanguageType_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='LanguageType_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that matches pageSize as selected; only the sizes 10, 20, 30 and 50
            // have a case here.
            switch (pageSize)
            {
                case 10:
                    ResultInfo = ResultInfo.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    ResultInfo = ResultInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    ResultInfo = ResultInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    ResultInfo = ResultInfo.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // $F_RowCount is the total across all pages, not the number of rows rendered on this
            // page.
            strReturn += ResultInfo.Replace("$F_RowCount", RowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return strReturn;
        }

        /// <summary>
        /// 根据选择项删除数据表'T_LanguageType'(语言类别)中的记录集
        /// </summary>
        /// <param name="ids">选择的数据行ID-------1,2,3,4,5</param>
        /// <returns>true;false</returns>
        public static string Static_DeleteLanguageTypeByIds(string ids)
        {
            // The last character of ids is dropped before splitting, so callers send a trailing
            // separator; "1,2,3," becomes "1,2,3".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] _ids = ids.Split(',');
                // Rows are deleted one at a time. A non-numeric id makes int.Parse throw, the
                // method returns "false", and any rows deleted before that id remain deleted.
                for (int i = 0; i < _ids.Length; i++)
                {
                    T_LanguageType.Delete("F_Id=" + int.Parse(_ids[i]));
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion
        #region 视图返回 Action_ReturnView()
        //进入编辑页面
        public ActionResult Edit()
        {
            // With an F_Id the stored record is loaded. Otherwise a new record is prefilled with
            // the F_TypeId from the query, the current time and user id 1.
            T_LanguageType ManagerModel = new T_LanguageType();

            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                ManagerModel = MelteLio.Entities.T_LanguageType.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    ManagerModel.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
               ManagerModel.F_AddDate = DateTime.Now;
               ManagerModel.F_UserId = 1;
            }
            ViewData.Model = ManagerModel;
            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Utils.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Utils.DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = MelteLio.Entities.T_User.GetItemList(true);
            // The type dropdown is built from the TypeId query value, and 10062 is used when that
            // value is missing or not a number.
            int F_TypeId = 10062;
            try
            {
                F_TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { F_TypeId = 10062; }
            ViewData["DroupInfo_Type"] = MelteLio.Entities.T_Type.GetItemList(F_TypeId);
            return View();
        }

        //进入管理中心页面
        public ActionResult List()
        {
            return View();
        }
        //返回列表数据
        public ActionResult Action_GetLanguageTypeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> NewsModelList = new List<string>();
            // The client's strWhere is not used; an empty string is passed instead. strOrder
            // passes through only when it equals a HeadEn name, alone or followed by " desc",
            // otherwise it becomes empty; for example, "F_Name desc" is kept and "F_Name asc" is
            // dropped.
            NewsModelList.Add(Static_GetLanguageTypeList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            // The rendered HTML is wrapped in a one-element list and returned as JSON, with GET
            // requests allowed.
            return Json(NewsModelList, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 根据选择项删除数据表'T_LanguageType'(语言类别)中的记录集
        /// </summary>
        /// <param name="ids">选择的数据行ID-------1,2,3,4,5</param>
        /// <returns>true;false</returns>
        [HttpPost]
        public ActionResult Action_DeleteLanguageTypeByIds(string ids)
        {
            List<string> ResultInfoList = new List<string>();
            // The response is a one-element JSON list holding "true" or "false".
            ResultInfoList.Add(Static_DeleteLanguageTypeByIds(ids));
            return Json(ResultInfoList, JsonRequestBehavior.AllowGet);
        }
        #endregion
        #region
        //括号里的参数控制验证
        //ValidateInput（false）如果不使用这个方法编辑器里提交的代码就会报危险提交的异常
        //编辑方法,包含添加和修改
        /// <summary>
        /// 编辑方法,包含添加和修改
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            //创建一个返回用的对象
            T_AnswerInfo _T_AnswerInfo = new T_AnswerInfo();
            // The form must carry Action, either "Add" or "Edit"; any other value gets through
            // field parsing and ends by returning the view.
            if (Request.Form["Action"] == null)
            {
                _T_AnswerInfo.message = "添加失败，未传入执行参数！";
                _T_AnswerInfo.statusCode = "300";
                return Json(_T_AnswerInfo, "text/html");
            }
            //创建存储对象
            T_LanguageType r_Newsman = new T_LanguageType();

            //修改
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit the stored record is loaded first, and the posted fields below then
                // overwrite it.
                r_Newsman = T_LanguageType.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // A missing form field or an unparsable number or date throws in this block, and the
            // reply is statusCode "300" with the exception text appended.
            try
            {
    //对象赋值
                r_Newsman.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                r_Newsman.F_Name = @Request.Form["F_Name"].ToString();
                r_Newsman.F_Logo = @Request.Form["F_Logo"].ToString();
                r_Newsman.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                r_Newsman.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                r_Newsman.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                r_Newsman.F_Info = @Request.Form["F_Info"].ToString();
                r_Newsman.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
            }
            catch (Exception ee)
            {
                _T_AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + ee.ToString();
                _T_AnswerInfo.statusCode = "300";
                return Json(_T_AnswerInfo, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                // Add rejects any name already held by a row.
                if (T_LanguageType.FindAll(" F_Name = '" + r_Newsman.F_Name.Replace("'", "''") + "' ").Count > 0)
                {
                    _T_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    _T_AnswerInfo.statusCode = "300";
                    return Json(_T_AnswerInfo, "text/html");
                }

                try
                {
                    T_LanguageType.Save(r_Newsman);
                    if (r_Newsman != null)
                    {
                        // The message carries r_Newsman.F_Id after a '|' so the client can split
                        // the id from the text, for example "添加成功|15".
                        _T_AnswerInfo.message = "添加成功|" + r_Newsman.F_Id.ToString();
                        _T_AnswerInfo.statusCode = "200";
                        return Json(_T_AnswerInfo, "text/html");
                    }
                    else
                    {
                        _T_AnswerInfo.message = "添加失败";
                        _T_AnswerInfo.statusCode = "300";
                        return Json(_T_AnswerInfo, "text/html");
                    }
                }
                catch
                {
                    _T_AnswerInfo.message = "添加失败";
                    _T_AnswerInfo.statusCode = "300";
                    return Json(_T_AnswerInfo, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                // Edit excludes the record's own F_Id from the duplicate check, so saving with an
                // unchanged name passes.
                if (T_LanguageType.FindAll(" F_Name = '" + r_Newsman.F_Name.Replace("'", "''") + "' and F_Id<>" + r_Newsman.F_Id.ToString()).Count > 0)
                {
                    _T_AnswerInfo.message = "名称已经存在，请修改后再提交！";
                    _T_AnswerInfo.statusCode = "300";
                    return Json(_T_AnswerInfo, "text/html");
                }
                try
                {
 T_LanguageType.Update(r_Newsman);
                    _T_AnswerInfo.message = "更新成功";
                    _T_AnswerInfo.statusCode = "200";
                    return Json(_T_AnswerInfo, "text/html");
                }
                catch (Exception UpdataNewsError)
                {
                    _T_AnswerInfo.message = "更新失败" + UpdataNewsError.ToString();
                    _T_AnswerInfo.statusCode = "300";
                    return Json(_T_AnswerInfo, "text/html");
                }
            }
            else
            {
                // Reached only when Action is neither "Add" nor "Edit".
                return View();
            }
        }

        #endregion
    }
}
