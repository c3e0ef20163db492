/*
 * Serves the screens for T_YearIn records: a list page whose table is loaded by Ajax, an edit
 * dialog, and endpoints that delete or save records. Action_GetYearInList cleans the sort order
 * through GetListOrder and hands the filters to Static_GetYearInList. That method builds a WHERE
 * clause from a type subtree and a name fragment, fetches one page of rows, and returns the table
 * and pager as a single HTML string inside a JSON array. Deletion runs through
 * Static_DeleteYearInByIds, which skips any record that t_class rows still point to. Edit renders
 * the form, and Action_Edit_Add checks that the name and value are unique before it inserts or
 * updates. The static Head/HeadEn arrays drive both the table header and the sort whitelist.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using XCode;
using XCode.DataAccessLayer;
using MelteLio.Common.Utils;
using System.Data;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{

    [AdminAuthorize]
    public class YearInController : Controller
    {
        /// <summary>
        /// Column titles separated by '#'. The row builder tests each title with IndexOf to decide
        /// whether to emit that cell, so a cell appears only if its title is present here.
        /// </summary>
        public static String listHeadCn = "年届名称#年届数值#班级数量#学生数量#更新日期#添加人";
        /// <summary>
        /// Database column names in the same order as listHeadCn. The header uses them as sort
        /// keys, and GetListOrder accepts only these names.
        /// </summary>
        public static String listHeadEn = "F_Name#F_Value#F_ClassNum#F_StudentNum#F_UpdateDate#F_UserId";
        /// <summary>
        /// Head and HeadEn are parallel arrays indexed together, six entries each. Head[i] is the
        /// visible title and HeadEn[i] is its column, so reordering one without the other mislabels
        /// the sort keys.
        /// </summary>
        public static String[] Head = listHeadCn.Split('#');
        public static String[] HeadEn = listHeadEn.Split('#');

        #region - List -

        /// <summary>
        /// 获得年届列表信息(static)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        public static string Static_GetYearInList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {

            // The cookie holds the page size last used by this browser and is read before pageSize
            // is resolved.
            string pageItem = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 asks for the remembered size. It falls back to 20 when no cookie
            // exists, so with a cookie of "30" the page size becomes 30.
            if (pageSize == -1)
            {
                if (pageItem == "" || pageItem == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(pageItem);
                }

            }

            // Writes the cookie when it is missing. The check below also rewrites it whenever the
            // size in use differs, so passing 50 while the cookie holds "20" stores "50" for a
            // year.
            if (pageItem == "" || pageItem == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }


            //年届分类
            if (TypeId.Trim() != "")
            {
                // Pads the type id to eight digits and matches it between commas in F_Path. For
                // example, "12" becomes "%,00000012,%". This finds the type itself and every type
                // whose path passes through it.
                List<T_Type> typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to collect the matching ids as a comma list; three matches give
                // "5,9,14" once the trailing comma is cut.
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Each filter adds " and" only when a clause already exists, so the clauses
                    // join correctly in any combination.
                    if (strWhere.Trim() != "") strWhere = strWhere + " and";
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {

                }
            }

            //名称
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") strWhere = strWhere + " and";
                // Single quotes are doubled so that a name containing an apostrophe stays inside
                // the LIKE literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }

            string _returnString = "";

            string tempListHead = "<thead style='text-align:center;'><tr>";
            tempListHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            for (int i = 0; i < Head.Length; i++)
            {
                // The class and student counts are computed per row rather than stored, so their
                // headers get no sort click handler. GetListOrder rejects them for the same
                // reason.
                if (HeadEn[i] == "F_ClassNum" || HeadEn[i] == "F_StudentNum")
                {
                    tempListHead += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                    continue;
                }
                // "$F_NameEn" must be replaced before "$F_Name". Otherwise "$F_NameEn" would turn
                // into the title followed by "En", and the sort call would receive the wrong
                // column.
                tempListHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            tempListHead += "<th width=\"70\">操作</th>";
            tempListHead += "</tr></thead>";

            // The table id, layouth and rel attributes are read by the page's client script. The
            // checkbox group "ids" in the header selects all row checkboxes.
            _returnString += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + tempListHead + "<tbody>";

            int rowCount = 0;
            int pageCount = 0;

            // Returns the requested page of rows and, through the out parameters, the total row
            // and page counts. The pager footer uses the row count.
            List<T_YearIn> YearInList = T_YearIn.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pageCount, out rowCount);
            for (int i = 0; i < YearInList.Count; i++)
            {
                _returnString += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";

                // Each row checkbox carries the record id. The delete action receives these ids
                // joined by commas.
                _returnString += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", YearInList[i].F_Id.ToString());
                if (listHeadCn.IndexOf("年届名称") >= 0)
                {
                    // The name is HTML-encoded because Action_Edit_Add accepts form input with
                    // validation turned off.
                    _returnString += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", YearInList[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(YearInList[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("年届数值") >= 0)
                {
                    _returnString += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", YearInList[i].F_Value.ToString());
                }
                if (listHeadCn.IndexOf("班级数量") >= 0)
                {

                    // Runs one count query per row. A page of 20 rows therefore adds 20 queries
                    // here and 20 more for the student count.
                    DataTable dtTemp = DAL.Create("MelteLio").Select("select count(f_id) from t_class where f_yearinId=" + YearInList[i].F_Id.ToString()).Tables[0];
                    _returnString += "<td style='text-align:left;'><font style='color:green;'>$F_Item</font></td>".Replace("$F_Item", dtTemp.Rows[0][0].ToString() + "(个)");

                }
                if (listHeadCn.IndexOf("学生数量") >= 0)
                {
                    DataTable dtTemp = DAL.Create("MelteLio").Select("select count(f_id) from t_student where f_yearinId=" + YearInList[i].F_Id.ToString()).Tables[0];
                    _returnString += "<td style='text-align:left;'><font style='color:green;'>$F_Item</font></td>".Replace("$F_Item", dtTemp.Rows[0][0].ToString() + "(个)");

                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    // Only the date part is shown, in yyyy-MM-dd form.
                    _returnString += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", YearInList[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    //操作员
                    _returnString += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", YearInList[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(YearInList[i].T_User.F_Name.ToString()));

                }



                // The edit link opens Edit in a dialog with F_TypeId and F_Id. Edit loads the
                // record when F_Id is present, and the delete link calls the client function with
                // the same id.
                _returnString += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/YearIn/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[年届]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", YearInList[i].F_Id.ToString()).Replace("$F_TypeId", YearInList[i].F_TypeId.ToString());

                _returnString += "</tr>";

            }
            _returnString += "</tbody></table>";



            // Pager template. The $IsSelect placeholders mark the current page size in the
            // dropdown, and the $F_ placeholders feed the totalcount, numperpage and currentpage
            // attributes used by the client pagination.
            string tempString = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Marks the option that matches pageSize and clears the other three placeholders for
            // the sizes 10, 20, 30 and 50.
            switch (pageSize)
            {
                case 10:
                    tempString = tempString.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    tempString = tempString.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    tempString = tempString.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    tempString = tempString.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
                default:
                    break;
            }
            // The row count is substituted twice, once for the visible total and once for the
            // pagination attribute.
            _returnString += tempString.Replace("$F_RowCount", rowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            return _returnString;

        }

        /// <summary>
        /// 按ID删除年届(static)
        /// </summary>
        /// <param name="ids">主键，多个主键之间用,连接</param>
        public static string Static_DeleteYearInByIds(string ids)
        {
            // Collects a message for each record that could not be deleted. It stays empty when
            // every id was removed.
            string returnString = "";

            if (ids.Length > 0)
            {
                // Drops the last character, which expects ids to end with a comma. For example,
                // "3,7," becomes "3,7" and splits into two ids.
                ids = ids.Substring(0, ids.Length - 1);
            }

            try
            {
                string[] deleteIds = ids.Split(',');

                //年届是否有班级在使用关联，如果有关联的话则不允许删除
                for (int i = 0; i < deleteIds.Length; i++)
                {
                    //首先查询T_Class看是否有班级引用年届，有引用则不允许删除
                    DataTable dtTemp = DAL.Create("MelteLio").Select("select count(f_id) from t_class where f_yearinId=" + int.Parse(deleteIds[i]).ToString()).Tables[0];
                    // A record with any class still pointing at it is kept, and its name is added
                    // to the message. The loop then moves on to the next id.
                    if ( int.Parse(dtTemp.Rows[0][0].ToString())   > 0)
                    {
                        // Outside the conditional deletes, the records in this loop are deleted in
                        // list order without a surrounding transaction. When the catch returns
                        // "false" after a bad id, deletions already made stay in place.
                        returnString += "<br>年届：" + T_YearIn.FindByF_Id(int.Parse(deleteIds[i])).F_Name + "在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                        continue;
                    }
                    else
                    {
                        //删除项目
                        T_YearIn.Delete("F_Id=" + int.Parse(deleteIds[i]).ToString());
                    }
                }

            }
            catch
            {
                // A non-numeric or empty id makes int.Parse throw. An empty ids string becomes
                // [""] after the split and also ends here.
                return "false";
            }


            // The client gets "true" when every record was deleted, and otherwise the HTML list of
            // records that were kept.
            if (returnString == "")
            {
                return "true";
            }
            else
            {
                return returnString;
            }

        }

        #endregion

        #region - Add or Edit -

        /// <summary>
        /// 添加或更新年届信息(GET-编辑页面)
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            T_YearIn YearIn = new T_YearIn();

            // A non-empty F_Id means edit mode, so the existing record is loaded and used as the
            // form model.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                //表明为编辑  查询实体
                YearIn = T_YearIn.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                // New records can start with a type chosen from the query string. The dates are
                // preset to now.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    YearIn.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }

                YearIn.F_AddDate = DateTime.Now;
                YearIn.F_UpdateDate = DateTime.Now;
                YearIn.F_UserId = 1;
            }

            ViewData.Model = YearIn;

            #region - 下拉列表 -

            ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();

            ViewData["DroupInfo_User"] = T_User.GetItemList();

            // Type id used for the type dropdown when the TypeId query value is missing or not an
            // integer. Both cases throw inside the try and fall back to this value.
            int TypeId = 10156;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10156;
            }

            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            #endregion

            return View();
        }

        #endregion



        #region - 全局调用用到的 -



        /// <summary>
        /// 年届【列表页】打开载入
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            return View();
        }

        #endregion

        #region - Ajax请求 -

        /// <summary>
        /// Ajax-获得年届列表信息
        /// Action_GetYearInList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strOrder"></param>
        /// <param name="pageSize"></param>
        /// <param name="currentPage"></param>
        /// <returns></returns>
        public ActionResult Action_GetYearInList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> YearInInfo = new List<string>();
            // The filter always starts empty here, so only TypeId and strName narrow the list.
            // Null text inputs become empty strings because the list builder calls Trim on them.
            YearInInfo.Add(Static_GetYearInList("", GetListOrder(strOrder), pageSize, currentPage, TypeId ?? "", strName ?? ""));
            // The HTML is wrapped in a one-element list so that the client reads it as the first
            // item of a JSON array.
            return Json(YearInInfo, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// 排序字段只接受列表中可排序的列，方向只接受asc/desc
        /// </summary>
        private static string GetListOrder(string strOrder)
        {
            if (strOrder == null) return "";
            // Accepts a column name optionally followed by a direction. Splitting on spaces with
            // empty entries removed means that "  f_name   DESC " yields two parts.
            string[] parts = strOrder.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2) return "";
            string column = null;
            for (int i = 0; i < HeadEn.Length; i++)
            {
                if (HeadEn[i] == "F_ClassNum" || HeadEn[i] == "F_StudentNum") continue;
                // Matching ignores case and returns the canonical name, so "f_name desc" becomes
                // "F_Name desc". The computed columns are skipped, so "F_ClassNum" yields "".
                if (String.Equals(HeadEn[i], parts[0], StringComparison.OrdinalIgnoreCase)) column = HeadEn[i];
            }
            if (column == null) return "";
            if (parts.Length == 1) return column;
            if (String.Equals(parts[1], "asc", StringComparison.OrdinalIgnoreCase)) return column + " asc";
            if (String.Equals(parts[1], "desc", StringComparison.OrdinalIgnoreCase)) return column + " desc";
            // Any direction other than asc or desc discards the whole order, so "F_Name up"
            // returns "" and the list keeps its default order.
            return "";
        }

        /// <summary>
        /// Ajax-按ID删除年届(static)
        /// Action_DeleteYearInByIds(string ids)
        /// </summary>
        /// <param name="ids">主键，多个主键之间用,连接</param>
        [HttpPost]
        public ActionResult Action_DeleteYearInByIds(string ids)
        {
            List<string> YearInInfo = new List<string>();
            YearInInfo.Add(Static_DeleteYearInByIds(ids));
            // Returns "true", "false" or the message of kept records as the single element of a
            // JSON array.
            return Json(YearInInfo, JsonRequestBehavior.AllowGet);

        }


        /// <summary>
        /// 更新或添加年届信息(AJAX-POST-编辑页面,包括添加、更新和删除)
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            MelteLio.Entities.Model.Common.T_AnswerInfo answer = new MelteLio.Entities.Model.Common.T_AnswerInfo();
            if (Request.Form["Action"] == null)
            {
                answer.message = "添加失败，未传入执行参数！";
                answer.statusCode = "300";
                // Replies use statusCode "200" for success and "300" for failure. They are sent as
                // text/html JSON.
                return Json(answer, "text/html");
            }
            MelteLio.Entities.T_YearIn YearIn = new MelteLio.Entities.T_YearIn();
            //表示进入编辑页面
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // In edit mode the record is loaded first. The duplicate checks exclude its own id
                // so that it can keep its current name and value.
                YearIn = T_YearIn.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));

                List<T_YearIn> temp = XCode.Entity<T_YearIn>.FindAll("select * from t_yearin where f_name='" + Request.Form["F_Name"].ToString().Replace("'", "''") + "' and f_id<>" + int.Parse(Request.Form["F_Id"].ToString()).ToString());
                if (temp.Count > 0)
                {
                    answer.message = "年届名称“" + Request.Form["F_Name"].ToString() + "”已经存在，请确认后重新输入。";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                temp = XCode.Entity<T_YearIn>.FindAll("select * from t_yearin where f_value=" + int.Parse(Request.Form["F_Value"].ToString()).ToString() + " and f_id<>" + int.Parse(Request.Form["F_Id"].ToString()).ToString());
                if (temp.Count > 0)
                {
                    answer.message = "年届数值“" + Request.Form["F_Value"].ToString() + "”已经存在，请确认后重新输入。";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }
            else
            {
                // Any action other than "Edit" checks the name and value against every existing
                // row. Both must be unique across the table.
                List<T_YearIn> temp = XCode.Entity<T_YearIn>.FindAll("select * from t_yearin where f_name='" + Request.Form["F_Name"].ToString().Replace("'", "''") + "'");
                if (temp.Count > 0)
                {
                    answer.message = "年届名称“" + Request.Form["F_Name"].ToString() + "”已经存在，请确认后重新输入。";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
                // F_Value must parse as an integer here. A non-numeric value throws before the
                // field-copy try block is reached.
                temp = XCode.Entity<T_YearIn>.FindAll("select * from t_yearin where f_value=" + int.Parse(Request.Form["F_Value"].ToString()).ToString());
                if (temp.Count > 0)
                {
                    answer.message = "年届数值“" + Request.Form["F_Value"].ToString() + "”已经存在，请确认后重新输入。";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }
            }


            try
            {
                // Copies every form field onto the entity. A missing field makes ToString throw on
                // null, and a bad number or date makes the parse throw. Either way the catch
                // reports the failure with the exception text.
                YearIn.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                YearIn.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());                 //类型

                YearIn.F_Name = Request.Form["F_Name"].ToString();
                YearIn.F_Value = int.Parse(Request.Form["F_Value"].ToString());
                YearIn.F_Info = Request.Form["F_Info"].ToString();
                YearIn.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                // F_UpdateDate is always set to the server time. F_AddDate comes from the form, so
                // the edit form must send the original add date back.
                YearIn.F_UpdateDate = DateTime.Now;
                YearIn.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                YearIn.F_Bak1 = Request.Form["F_Bak1"].ToString();
                YearIn.F_Bak2 = Request.Form["F_Bak2"].ToString();
                YearIn.F_Bak3 = Request.Form["F_Bak3"].ToString();
                YearIn.F_Bak4 = Request.Form["F_Bak4"].ToString();
                YearIn.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception ex)
            {
                answer.message = "配置失败，系统遇到未知错误，请联系管理员！"+ex.ToString();
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }



            //表示进入添加页面
            if (Request.Form["Action"].ToString() == "Add")
            {
                try
                {
                    XCode.Entity<T_YearIn>.Save(YearIn);

                    if (YearIn != null)
                    {
                        // The new id follows a '|' in the message, so the client can split on it,
                        // for example "…|42".
                        answer.message = "添加成功|" + YearIn.F_Id.ToString();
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
                catch (Exception ex)
                {
                    answer.message = "添加失败" + ex.ToString();
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }

            }
            else
            {
                //表示进入修改更新状态
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    try
                    {
                        // Update writes the entity loaded earlier, which now holds the form
                        // values.
                        XCode.Entity<T_YearIn>.Update(YearIn);
                        answer.message = "更新成功";
                        answer.statusCode = "200";
                        return Json(answer, "text/html");
                    }
                    catch (Exception ex)
                    {
                        answer.message = "更新失败" + ex.ToString();
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }

                }
                // Reached only when Action is neither "Add" nor "Edit". Such a request still
                // passes the duplicate checks and field parsing but saves nothing.
                return View();
            }

        }


        #endregion
    }
}
