/*
 * Serves the admin pages for hostel year records: an edit form, a list page, and JSON endpoints
 * that return a server-rendered HTML table, delete records, and save add or edit form posts. The
 * list path runs Action_GetHostelYearList into Static_GetHostelYearList, which builds a SQL filter
 * from a type id and a name, checks the sort through NormalizeOrder, loads one page through XCode
 * and joins table rows and a pager into one HTML string. The static strings listHeadCn and
 * listHeadEn drive the header, the row cells and the sort whitelist, so their entries must stay in
 * the same order. Saving goes through Action_Edit_Add, where the Action form field picks insert or
 * update and each reply carries status code 200 or 300.
 */
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
     /// <summary>
     /// The AdminAuthorize attribute applies to every action in the class, including the JSON
     /// endpoints.
     /// </summary>
     [AdminAuthorize]        
    public class HostelYearController : Controller
    {
        /// <summary>
        /// Labels and column names are split on '#' into parallel arrays: Head[i] is shown in the
        /// header and HeadEn[i] is the sort key sent when that header is clicked, so both strings
        /// must list the same five columns in the same order.
        /// </summary>
        public static string listHeadCn = "序号#年份名称#年份数值#添加日期#更新日期";
        public static string listHeadEn = "F_Id#F_Name#F_Value#F_AddDate#F_UpdateDate";
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        #region Action

        public static string Static_GetHostelYearList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            // The incoming strWhere is discarded, and the filter is rebuilt only from TypeId and
            // strName.
            strWhere = "";
            // The sort text goes through NormalizeOrder before it reaches the query, so only a
            // known column with an optional ASC or DESC gets through.
            strOrder = NormalizeOrder(strOrder);
            //处理节点信息
            if (TypeId.Trim() != "")
            {
                // Ids in F_Path are zero-padded to eight digits between commas; TypeId "123"
                // becomes the pattern '%,00000123,%', and every T_Type whose path holds that
                // segment is returned.
                List<T_Type> typetemp = XCode.Entity<T_Type>.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int t = 0; t < typetemp.Count; t++)
                {
                    // Matching ids are joined with commas, so types 5 and 9 give "5,9,", and the
                    // trailing comma is cut below.
                    TypeId += typetemp[t].F_Id.ToString() + ",";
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
                    // Records are limited to the collected type ids through an IN list.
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
                // Single quotes in the name are doubled so the value stays inside its SQL string
                // literal; the match is a substring search.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }


            string Init_HostelYear_ListTable = "";
           

            string Top = "<thead style='text-align:center;'><tr>";
            Top += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" is replaced before "$F_Name" because the shorter token is a prefix
                // of the longer one; the other order would leave "En" behind in the onclick
                // argument.
                Top += "<th onclick=\"HostelYear_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            Top += "<th width=\"70\">操作</th>";
            Top += "</tr></thead>";

            Init_HostelYear_ListTable += "<table id=\"HostelYear_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + Top + "<tbody>";
            //获取数据
            Int32 totalCount = 0;//总记录数
            int pageCount = 0;//总页数
            // FindAllByPage fills totalCount and pageCount through out parameters; only totalCount
            // is used, for the pager.
            List<T_HostelYear> T_HostelYearList = XCode.Entity<T_HostelYear>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out totalCount);

            for (int i = 0; i < T_HostelYearList.Count; i++)
            {
                Init_HostelYear_ListTable += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                Init_HostelYear_ListTable += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", T_HostelYearList[i].F_Id.ToString());
                // Each cell is written only when its label occurs in listHeadCn, so the cells
                // follow the same order as the header built from Head.
                if (listHeadCn.IndexOf("序号") >= 0) { Init_HostelYear_ListTable += "<td>$F_Item</td>".Replace("$F_Item", T_HostelYearList[i].F_Id.ToString()); }
                // The name is HTML-encoded because it is free text from the edit form; the other
                // cells are numbers and dates.
                if (listHeadCn.IndexOf("年份名称") >= 0) { Init_HostelYear_ListTable += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(T_HostelYearList[i].F_Name.ToString())); }
                if (listHeadCn.IndexOf("年份数值") >= 0) { Init_HostelYear_ListTable += "<td>$F_Item</td>".Replace("$F_Item", T_HostelYearList[i].F_Value.ToString()); }
                if (listHeadCn.IndexOf("添加日期") >= 0) { Init_HostelYear_ListTable += "<td>$F_Item</td>".Replace("$F_Item", T_HostelYearList[i].F_AddDate.ToString()); }
                if (listHeadCn.IndexOf("更新日期") >= 0) { Init_HostelYear_ListTable += "<td>$F_Item</td>".Replace("$F_Item", T_HostelYearList[i].F_UpdateDate.ToString()); }
                // The delete link calls the client-side HostelYear_DelItem with the row id, and
                // the edit link opens the Edit page in a dialog with the row's id and type id in
                // the query string.
                Init_HostelYear_ListTable += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"HostelYear_DelItem('$F_Id');\">删除</a>" +
                    "<a class=\"btnEdit\" href=\"/HostelYear/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[年份编辑]信息编辑\" max=\"true\" rel=\"HostelYearEditPage\" resizable=\"true\" drawable=\"true\" close=\"HostelYear_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").Replace("$F_Id", T_HostelYearList[i].F_Id.ToString()).Replace("$F_TypeId", T_HostelYearList[i].F_TypeId.ToString());
                Init_HostelYear_ListTable += "</tr>";
            }
            Init_HostelYear_ListTable += "</tbody></table>";
            //绑定分页参数
            string FenyeForm = "\r\n<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>\r\n<select class='combox' id='HostelYear_numPerPage' name='HostelYear_numPerPage' onchange='HostelYear_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='HostelYear_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that matches the current page size as selected; for any size other
            // than 10, 20, 30 or 50 the $IsSelect tokens are not replaced.
            switch (pageSize)
            {
                case 10:
                    FenyeForm = FenyeForm.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    FenyeForm = FenyeForm.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    FenyeForm = FenyeForm.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    FenyeForm = FenyeForm.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default: break;
            }
            // The pager attributes get the total count, page size and current page.
            Init_HostelYear_ListTable += FenyeForm.Replace("$F_RowCount", totalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return Init_HostelYear_ListTable;
        }

        private static string NormalizeOrder(string strOrder)
        {
            // Returns an empty order when the text is null or empty, has more than two words,
            // names an unknown column or gives a direction other than ASC or DESC.
            if (strOrder == null) return "";
            string[] parts = strOrder.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2) return "";
            string column = null;
            foreach (string name in HeadEn)
            {
                // Names are compared case-insensitively, but the spelling from HeadEn is returned,
                // so "f_name desc" becomes "F_Name DESC".
                if (string.Equals(name, parts[0], StringComparison.OrdinalIgnoreCase)) { column = name; break; }
            }
            if (column == null) return "";
            if (parts.Length == 1) return column;
            string direction = parts[1].ToUpperInvariant();
            if (direction != "ASC" && direction != "DESC") return "";
            return column + " " + direction;
        }

        public static string Static_DeleteHostelYearByIds(string ids)
        {
            // The id list is expected to end with a comma, which is cut off, so "3,5," becomes
            // "3,5".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] arrayId = ids.Split(',');
                for (int i = 0; i < arrayId.Length; i++)
                {
                    // Each id is parsed as an int before it goes into the delete condition. A part
                    // that doesn't parse ends the loop with "false", and records deleted before it
                    // stay deleted. An empty input yields one empty part and so returns "false".
                    XCode.Entity<T_HostelYear>.Delete("F_Id=" + int.Parse(arrayId[i].Trim()).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }


        #endregion

        #region Page

        public ActionResult Edit()
        {

            // Without F_Id, a new unsaved record is prepared with the given type, the current
            // dates and user id 1.
            T_HostelYear App = new T_HostelYear();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                App = T_HostelYear.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    App.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                App.F_AddDate = DateTime.Now;
                App.F_UpdateDate = DateTime.Now;                

                App.F_UserId = 1;
            }
            ViewData.Model = App;

            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            int cxTypeParentId = 10151;
            try
            {
                // A missing or non-numeric TypeId makes this throw, and the catch keeps the
                // default parent id for the type list.
                cxTypeParentId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                cxTypeParentId = 10151;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(cxTypeParentId);
            return View();
        }

        public ActionResult List()
        {          

            return View();
        }

        #endregion

        #region jQuery Request

        public ActionResult Action_GetHostelYearList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> cs = new List<string>();
            cs.Add(Static_GetHostelYearList(strWhere, strOrder, pageSize, currentPage, TypeId, strName));
            // The HTML is wrapped in a one-element list, so the client gets a JSON array with the
            // table as its only item.
            return Json(cs);
             
        }
        [HttpPost]
        public ActionResult Action_DeleteHostelYearByIds(string ids)
        {
            List<string> cs = new List<string>();
            // The result "true" or "false" is returned as a one-element JSON array.
            cs.Add(Static_DeleteHostelYearByIds(ids));
            return Json(cs);             
        }

        /// <summary>
        /// 添加或者编辑保存
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
         
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo answer = new T_AnswerInfo();

            // Action must be sent. "Add" inserts and "Edit" updates, and any other value reaches
            // the View() at the end without saving.
            if (Request.Form["Action"] == null)
            {
                answer.message = "添加失败，未传入执行参数！";
                answer.statusCode = "300";
                // Replies are serialized with a text/html content type.
                return Json(answer, "text/html");
            }

            T_HostelYear item = new T_HostelYear();
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit the stored record is loaded first, though every field below is
                // overwritten from the form.
                item = T_HostelYear.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));                
            }
            // Validation runs in order: name present, value present, value numeric, value greater
            // than zero. The first failure returns status 300 with its message.
            try
            {
                //年份名称
                if (Request.Form["F_Name"].Trim() == "")
                {
                    answer.message = "年份名称不能为空！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                //年份数值
                if (Request.Form["F_Value"].Trim() == "")
                {
                    answer.message = "年份数值不能为空！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                //年份数值是否为数字
                if (!PageValidate.IsNumber(Request.Form["F_Value"].Trim()))
                {
                    answer.message = "年份数值必须为整数，请确认后重新输入！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                //年份数值必须大于0
                if (int.Parse(Request.Form["F_Value"].Trim()) <= 0)
                {
                    answer.message = "年份数值必须大于0！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }                               
                // Every field, including F_Id and F_AddDate, is taken from the form, so the form
                // must post all seven; a missing field or one that fails to parse throws into the
                // catch below.
                item.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                item.F_Name = Request.Form["F_Name"].ToString();
                item.F_Value = int.Parse(Request.Form["F_Value"].ToString());
                item.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                item.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                item.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                item.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());


               


            }
            catch (Exception E)
            {
                // Errors reply with statusCode "300" and the exception text appended to the
                // message.
                answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + E.ToString();
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    XCode.Entity<T_HostelYear>.Save(item);


 

                    if (item != null)
                    {
                        // The reply puts item.F_Id after a '|' separator in the success message.
                        answer.message = "添加成功|" + item.F_Id.ToString();
                        answer.statusCode = "200";
                        return Json(answer, "text/html");
                    }
                    else
                    {
                        answer.message = "添加失败";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }
                }
                catch (Exception E)
                {
                    answer.message = "添加失败" + E.ToString();
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")
            {
                try
                {
                    // An edit is reported as status 200 unless Update throws.
                    XCode.Entity<T_HostelYear>.Update(item);


                    answer.message = "更新成功";
                    answer.statusCode = "200";
                    return Json(answer, "text/html");
                }
                catch (Exception E)
                {
                    answer.message = "更新失败" + E.ToString();
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }

        #endregion
    }
}
