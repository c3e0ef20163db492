/*
 * Serves the admin pages for grades. It builds the paged grade table as one HTML string, deletes
 * grades from a comma-separated id list, fills three identical edit forms, and validates and saves
 * added or edited grades, writing a master-user log entry. It also returns grade options for a
 * chosen year system. Action_GetGradeList checks the sort order against HeadEn and hands the work
 * to Static_GetGradeList, which turns the filters into a where clause, reads one page of T_Grade
 * records and renders the rows. Links in those rows open /Grade/ForEdit or /Grade/SystemEdit. The
 * pageItemCount cookie carries the chosen page size from one request to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using MelteLio.Entities.Model;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action in this controller sits behind AdminAuthorize, including the static helpers'
    /// callers.
    /// </summary>
    [AdminAuthorize]
    public class GradeController : Controller
    {
        /// <summary>
        /// Display captions of the list columns, separated by '#'. Position i must match position i
        /// of listHeadEn, because the header loop pairs them by index.
        /// </summary>
        public static string listHeadCn = "年制#年级名称#系统默认#年段长#年份#更新日期#添加人";
        /// <summary>
        /// Column names used both as sort keys in the header links and as the whitelist for
        /// strOrder in Action_GetGradeList.
        /// </summary>
        public static string listHeadEn = "F_YearNumId#F_Name#F_IsSystem#F_MasterUserId#F_Value#F_UpdateDate#F_UserId";

        /// <summary>
        /// Split once when the class is loaded. Header rendering reads Head and HeadEn in parallel,
        /// so both must have the same length.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');//列表头
        public static string[] HeadEn = listHeadEn.Split('#');//对应的英文物理名称

        /// <summary>
        /// Returns the whole table body plus the pager as HTML. strWhere is extended with the
        /// TypeId, strName and strYearNumId filters before one paged query runs. A pageSize of -1
        /// means "use the saved cookie value".
        /// </summary>
        public static string Static_GetGradeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strYearNumId, string strName)
        {
            // The saved page size is read once here and used below both as the fallback and to
            // decide whether the cookie needs writing.
            string ItemCount = CookieHelper.GetCookieValue("pageItemCount");

            // Example: cookie "30" and pageSize -1 gives 30. No cookie and pageSize -1 gives 20. A
            // non-numeric cookie value makes int.Parse throw.
            if (pageSize == -1)
            {
                if (ItemCount == "" || ItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(ItemCount);
                }
            }
            // Both writes keep the cookie equal to the page size actually used. For example, a
            // request with pageSize 50 while the cookie holds "20" rewrites it to "50" for one
            // year.
            if (ItemCount == "" || ItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            #region 处理类型获取，遇到为查看子类型所有用户时，查询子类型得到类型数组，进行拼接
            // A type id is widened to itself and all its sub-types. Any T_Type whose
            // comma-delimited F_Path contains the id padded to eight digits matches, so "12" is
            // searched as ",00000012,".
            if (TypeId.Trim() != "")
            {
                List<T_Type> listType = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                //声明为数组进行类型ID拼接
                TypeId = "";
                // The matching ids are joined as "a,b,c," and the trailing comma is removed,
                // giving a list ready for the IN clause.
                for (int i = 0; i < listType.Count; i++)
                {
                    TypeId += listType[i].F_Id.ToString() + ",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // Each filter adds " and" only when strWhere already holds a condition, so the
                    // clauses join correctly whatever their order.
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch
                {
                }
            }
            #endregion



            #region 处理传入的用户名筛选条件
            // A name filter is a substring match. Single quotes are doubled so the value stays
            // inside the SQL string literal.
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "")
                    strWhere += " and";

                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            #endregion


            #region 处理传入的年制ID筛选条件
            // "all" means no year-system filter. Any other non-empty value must parse as an
            // integer, otherwise int.Parse throws out of this method.
            if (strYearNumId.Trim() != "")
            {
                if (strYearNumId.Trim() != "all")
                {
                    if (strWhere.Trim() != "")
                        strWhere += " and";

                    strWhere += " F_YearNumId=" + int.Parse(strYearNumId.Trim()).ToString() + " ";
                }
            }
            #endregion





            string json = "";
            // Header cells are built from Head and HeadEn. Every column except F_IsSystem gets a
            // click handler that sorts by its column name.
            string strTitle = "<thead style='text-align:center;'><tr>";
            for (int i = 0; i < Head.Length; i++)
            {
                if (HeadEn[i] == "F_IsSystem")
                {
                    // "$F_NameEn" is replaced before "$F_Name" because the shorter token is a
                    // prefix of the longer one. Swapping the order would leave "En" fragments in
                    // the markup.
                    strTitle += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
                else
                {
                    strTitle += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }

            }
            // The extra action column has no entry in Head or HeadEn, so it can never be a sort
            // key.
            strTitle += "<th width=\"70\">操作</th>";//操作列头
            strTitle += "</tr></thead>";
            //拼接TABLE
            json += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + strTitle + "<tbody>";

            int F_RowCount = 0;
            int F_PageCount = 0;

            // The paged read also returns the total row count and page count through out
            // parameters. The row count feeds the pager text below.
            List<T_Grade> Items = T_Grade.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out F_PageCount, out F_RowCount);

            // Reads YearNumId from the current request's query string, so the request must carry
            // that parameter.
            string tyeId_Url = System.Web.HttpContext.Current.Request.QueryString["YearNumId"].ToString();//获取前台传入的类型ID
            for (int i = 0; i < Items.Count; i++)
            {
                json += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only if its caption is in listHeadCn, and in the same order
                // as the headers. New columns must be added here in the position matching the
                // header strings.
                if (listHeadCn.IndexOf("年制") >= 0)
                {
                    // A grade whose year system no longer exists shows a red "deleted" marker
                    // instead of the name. Names are HTML-encoded before being placed in the
                    // markup.
                    json += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Items[i].T_YearNum.F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("年级名称") >= 0)
                {
                    json += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Items[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("系统默认") >= 0)
                {
                    // The tick or cross icon reflects F_IsSystem of the grade's year system, not a
                    // flag on the grade itself.
                    json += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", Items[i].T_YearNum.F_IsSystem.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("年段长") >= 0)
                {
                    // A grade without an assigned master user shows a red "not configured" label,
                    // otherwise the encoded master user name in green.
                    json += ("<td>$F_Item</td>").Replace("$F_Item", Items[i].T_MasterUser == null ? "<font style='color:red'>未配置</font>" : "<font style='color:green'>" + (HttpUtility.HtmlEncode(Items[i].T_MasterUser.F_Name)) + "</font>");
                }
                if (listHeadCn.IndexOf("年份") >= 0)
                {
                    // F_Value is the grade's year position inside its year system, so the value 2
                    // is shown as 第2年.
                    json += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item","第"+Items[i].F_Value.ToString()+"年");
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    json += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    json += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Items[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Items[i].T_User.F_Name.ToString()));
                }
                //如果是系统默认年制则不能提供删除功能
                if (Items[i].T_YearNum.F_IsSystem != true)
                {
                    json += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/Grade/ForEdit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[年级]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", Items[i].F_Id.ToString()).Replace("$F_TypeId", Items[i].F_TypeId.ToString());
                }
                else
                {
                    json += "<td><a class=\"btnEdit\" href=\"/Grade/SystemEdit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[年级]信息编辑\" max=\"true\" rel=\"SystemItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑年段长</span></a></td>".Replace("$F_Id", Items[i].F_Id.ToString()).Replace("$F_TypeId", Items[i].F_TypeId.ToString());
                }
                json += "</tr>";
            }

            json += "</tbody></table>";

            // Pager template. $IsSelectN marks the chosen page size, and $F_RowCount, $F_PageSize
            // and $F_CurrentPage are filled in after the switch below.
            string strEnd = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the option matching pageSize gets the Selected attribute, and the other three
            // placeholders are blanked.
            switch (pageSize)
            {
                case 10:
                    strEnd = strEnd
                        .Replace("$IsSelect10", " Selected='Selected'")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    strEnd = strEnd
                        .Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    strEnd = strEnd
                        .Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    strEnd = strEnd
                        .Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }



            // $F_RowCount is used twice in the template, and String.Replace substitutes both
            // places.
            json += strEnd.Replace("$F_RowCount", F_RowCount.ToString())
                .Replace("$F_PageSize", pageSize.ToString())
                .Replace("$F_CurrentPage", currentPage.ToString()); ;
            return json;
        }


        /// <summary>
        /// Expects ids ending with a separator and always drops the last character. For example,
        /// "3,5," becomes "3,5" and deletes F_Id 3 and then F_Id 5. Returns the strings "true" or
        /// "false".
        /// </summary>
        public static string Static_DeleteGradeByIds(string ids)
        {

            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);//去掉最后一个“，”
            }

            //处理传入的多个年级ID进行数组拆分，并进行删除
            try
            {
                // Each entry must parse as an integer. The first bad entry, or an empty input,
                // jumps to the catch block. Rows deleted before that point stay deleted, yet the
                // result is "false".
                String[] newid = ids.Split(',');
                for (int i = 0; i < newid.Length; i++)
                {
                    T_Grade.Delete("F_Id=" + int.Parse(newid[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }





        /// <summary>
        /// Edit, ForEdit and SystemEdit build the same model and view data and differ only in the
        /// view they render. Changes to one usually need to be repeated in the other two.
        /// </summary>
        public ActionResult Edit()// 显示表单
        {
            T_Grade Model = new T_Grade();
            
            //处理传入的年限制ID
            string yearNumId = "";
            // A missing or non-numeric YearNumId is silently ignored, which leaves the model's
            // default value.
            if (Request.QueryString["YearNumId"] != null)
                yearNumId = Request.QueryString["YearNumId"].ToString();
            try
            {
                Model.F_YearNumId = int.Parse(yearNumId);
            }
            catch
            {
            }


            // With an F_Id the stored record replaces the new model entirely, including the
            // YearNumId set just above. F_Id must parse as an integer, otherwise the action
            // throws.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim()!="")
            {
                Model = T_Grade.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else//如果没有传入则为添加状态
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // F_TypeId is only taken from the URL in add mode. An existing record keeps
                    // its stored type.
                    Model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());//通过URL传出来的ID
                }
                Model.F_AddDate = DateTime.Now;//初始化添加日期
                Model.F_UpdateDate = DateTime.Now;//初始化更新日期
                Model.F_UserId = 1;//初始化操作人ID
            }
            this.ViewData.Model = Model;
            // Drop-down sources for the form: yes/no, sex, users for the master-user picker, and
            // all year systems.
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();

            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择年段长");
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("", "all");

            #region 类型获取
            // The type list comes from the TypeId query value. A missing or non-numeric value
            // falls back to 10159.
            int TypeId = 10159;//默认为年级类型
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());

            }
            catch
            {
                TypeId = 10159;//类型为年级
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            #endregion

            return View();
        }

         /// <summary>
         /// Same model and view data as Edit, rendered with the ForEdit view that the list's edit
         /// link opens for grades of non-default year systems.
         /// </summary>
         public ActionResult ForEdit()// 显示表单
         {
             T_Grade Model = new T_Grade();

             //处理传入的年限制ID
             string yearNumId = "";
             if (Request.QueryString["YearNumId"] != null)
                 yearNumId = Request.QueryString["YearNumId"].ToString();
             try
             {
                 Model.F_YearNumId = int.Parse(yearNumId);
             }
             catch
             {
             }


             if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
             {
                 Model = T_Grade.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
             }
             else//如果没有传入则为添加状态
             {
                 if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                 {
                     Model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());//通过URL传出来的ID
                 }
                 Model.F_AddDate = DateTime.Now;//初始化添加日期
                 Model.F_UpdateDate = DateTime.Now;//初始化更新日期
                 Model.F_UserId = 1;//初始化操作人ID
             }
             this.ViewData.Model = Model;
             ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();

             ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
             ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择年段长");
             ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("", "all");

             #region 类型获取
             int TypeId = 10159;//默认为年级类型
             try
             {
                 TypeId = int.Parse(Request.QueryString["TypeId"].ToString());

             }
             catch
             {
                 TypeId = 10159;//类型为年级
             }
             ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
             #endregion

             return View();
         }


         /// <summary>
         /// Same preparation again, rendered with the SystemEdit view that the list links to for
         /// grades of system-default year systems.
         /// </summary>
         public ActionResult SystemEdit()// 显示表单
         {
             T_Grade Model = new T_Grade();

             //处理传入的年限制ID
             string yearNumId = "";
             if (Request.QueryString["YearNumId"] != null)
                 yearNumId = Request.QueryString["YearNumId"].ToString();
             try
             {
                 Model.F_YearNumId = int.Parse(yearNumId);
             }
             catch
             {
             }


             if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
             {
                 Model = T_Grade.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
             }
             else//如果没有传入则为添加状态
             {
                 if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                 {
                     Model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());//通过URL传出来的ID
                 }
                 Model.F_AddDate = DateTime.Now;//初始化添加日期
                 Model.F_UpdateDate = DateTime.Now;//初始化更新日期
                 Model.F_UserId = 1;//初始化操作人ID
             }
             this.ViewData.Model = Model;
             ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();

             ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
             ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择年段长");
             ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("", "all");

             #region 类型获取
             int TypeId = 10159;//默认为年级类型
             try
             {
                 TypeId = int.Parse(Request.QueryString["TypeId"].ToString());

             }
             catch
             {
                 TypeId = 10159;//类型为年级
             }
             ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
             #endregion

             return View();
         }

        #region 管理员列表页面
        /// <summary>
        /// Only the year-system filter drop-down is prepared here. The table itself is fetched
        /// separately through Action_GetGradeList.
        /// </summary>
        public ActionResult List()
        {
            ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
            return View();
        }
        #endregion
        public ActionResult Action_GetGradeList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strYearNumId, string strName)
        {
            List<string> list = new List<string>();
            // The client's strWhere is not passed on, so the filter always starts empty. strOrder
            // is kept only when it equals a HeadEn column, optionally followed by " desc". For
            // example, "F_Name desc" is accepted, while "F_Name asc" or anything else becomes an
            // empty order.
            list.Add(GradeController.Static_GetGradeList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strYearNumId, strName));
            // The HTML string is wrapped in a one-element list, so the client reads element 0 of
            // the JSON array.
            return Json(list, JsonRequestBehavior.AllowGet);
        }


        [HttpPost]
        public ActionResult Action_DeleteGradeByIds(string ids)
        {
            List<string> list = new List<string>();
            // The result "true" or "false" is returned as the single element of a JSON array.
            list.Add(GradeController.Static_DeleteGradeByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }




        /// <summary>
        /// Request validation is switched off so the form fields may contain markup.
        /// </summary>
        [ValidateInputAttribute(false)]
        public ActionResult Action_Edit_Add()
        {
            MelteLio.Entities.Model.Common.T_AnswerInfo answer = new MelteLio.Entities.Model.Common.T_AnswerInfo();//实例化返回类
            if (Request.Form["Action"] == null)
            {
                answer.message = "添加失败，未传入执行参数！";
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }

            T_Grade t = new T_Grade();
            // For Edit the existing record is loaded first, but every listed field is then
            // overwritten from the form. Only properties not set below keep their stored values.
            if (Request.Form["Action"].ToString() == "Edit")//如果是编辑则获取当前编辑对象
            {
                t = T_Grade.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));//如果是更新则把主键ID传进来进行查询
            }
            try
            {
                #region 设定传来的数据到对象
                // Every form field must be present and parse. Any missing or malformed value ends
                // in the catch block with a "300" answer that includes the exception text.
                t.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                t.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                t.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());
                t.F_Name = Request.Form["F_Name"].ToString();
                t.F_MasterUserId = int.Parse(Request.Form["F_MasterUserId"].ToString());
                t.F_Value = int.Parse(Request.Form["F_Value"].ToString());
                t.F_Info = Request.Form["F_Info"].ToString();
                t.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                // F_UpdateDate ignores the posted value and uses the server clock. F_AddDate keeps
                // whatever the form sent.
                t.F_UpdateDate = DateTime.Now;//更新时间这里直接改为服务器当前时间
                t.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                t.F_Bak1 = Request.Form["F_Bak1"].ToString();
                t.F_Bak2 = Request.Form["F_Bak2"].ToString();
                t.F_Bak3 = Request.Form["F_Bak3"].ToString();
                t.F_Bak4 = Request.Form["F_Bak4"].ToString();
                t.F_Bak5 = Request.Form["F_Bak5"].ToString();
                #endregion
            }
            catch (Exception ex)
            { //参数转换出错
                answer.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
                answer.statusCode = "300";
                return Json(answer, "text/html");
            }


            #region Add 处理插入操作
            // Adding is rejected when another grade of the same year system already uses this
            // F_Value, or when F_Value falls outside 1 through the year system's F_Value.
            if (Request.Form["Action"].ToString() == "Add")//进入添加数据的情况
            {
                try
                {
                    //首先检查当前年制下是否已经存在带添加的年级数值即在输入添加年级对应的年份范围内输入年份
                    //保存设定的年级对应在年份制里面的年份范围
                    //添加之前查询本年级下的所有已添加的年级，并检查本年级下所有的带添加的年级对象是否与已存在的年级数值中的第几年重复，如果重复则不允许添加并返回提示
                    List<T_Grade> gradelist = XCode.Entity<T_Grade>.FindAll("select * from t_grade where f_yearnumid=" + t.F_YearNumId.ToString() + " and f_value=" + t.F_Value.ToString());
                    if (gradelist.Count > 0)
                    {
                        answer.message = "添加失败：年级数值中的第几年已经存在，请确认后重新输入添加！";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }

                    //获取当前年制制度的年限，设定的任意年级数值的第几年应该在年制制度的年限的范围内
                    T_YearNum tyearnum = T_YearNum.FindByF_Id(t.F_YearNumId);
                    int yearnumvalue = tyearnum.F_Value;//年限
                    // Example: for a year system with F_Value 6, grade values 1 to 6 pass, while 0
                    // and 7 are rejected.
                    if (t.F_Value <= 0 || (t.F_Value > yearnumvalue))//如果设定设置的年份数值小于零或者大于当前年制的年限
                    {
                        answer.message = "添加失败：输入的年级数值不在合理范围内，年级数值应该在年制限定的年份范围内！";
                        answer.statusCode = "300";
                        return Json(answer, "text/html");
                    }



                    // After Save, t.F_Id is read for the log entry and the success message, so it
                    // must hold the saved record's id.
                    XCode.Entity<T_Grade>.Save(t);
                    if (t != null)
                    {
                        //添加年段长日志

                        if (t.F_MasterUserId != 0)
                        {
                            T_MasterUserLog tlog = new T_MasterUserLog();
                            tlog.F_AddDate = DateTime.Now;
                            tlog.F_GradeId = t.F_Id;//年级ID
                            tlog.F_MasterUserId = t.F_MasterUserId;//人员ID
                            tlog.F_Name = "";//对应另外一个年级
                            tlog.F_TypeId = 10160;//添加类型
                            tlog.F_UserId = t.F_UserId;//操作人
                            tlog.F_YearNumId = t.F_YearNumId;//年制
                            tlog.Save();
                        }





                        // The client receives "添加成功|" followed by the new id and can split on '|'
                        // to get it.
                        answer.message = "添加成功|" + t.F_Id.ToString();//跳转至编辑页
                        answer.statusCode = "200";
                        return Json(answer, "text/html");
                    }
                    else
                    {
                        answer.message = "添加失败";//这个不会执行到，添加成功才会直接返回Model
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
            #endregion
            else if (Request.Form["Action"].ToString() == "Edit")//Edit 处理更新操作
            {
                //更新数据和添加数据的验证类似
                //首先检查当前年制下是否已经存在带添加的年级数值即在输入添加年级对应的年份范围内输入年份


                List<T_Grade> gradelist = XCode.Entity<T_Grade>.FindAll("select * from t_grade where f_yearnumid=" + t.F_YearNumId.ToString() + " and f_id<>" + t.F_Id.ToString() + " and f_value=" + t.F_Value.ToString());
                if (gradelist.Count > 0)
                {
                    answer.message = "编辑失败：年级数值中的第几年已经存在，请确认后重新输入添加！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }


                //获取当前年制制度的年限，设定的任意年级数值的第几年应该在年制制度的年限的范围内
                T_YearNum tyearnum = T_YearNum.FindByF_Id(t.F_YearNumId);
                int yearnumvalue = tyearnum.F_Value;//年限
                if (t.F_Value <= 0 || (t.F_Value > yearnumvalue))//如果设定设置的年份数值小于零或者大于当前年制的年限
                {
                    answer.message = "编辑失败：输入的年级数值不在合理范围内，年级数值应该在年制限定的年份范围内！";
                    answer.statusCode = "300";
                    return Json(answer, "text/html");
                }


                try
                {
                    XCode.Entity<T_Grade>.Update(t);

                    // On edit a log entry is written every time, even when the master user id is
                    // 0, unlike the add path.
                    T_MasterUserLog tlog = new T_MasterUserLog();
                    tlog.F_AddDate = DateTime.Now;
                    tlog.F_GradeId = t.F_Id;//年级ID
                    tlog.F_MasterUserId = t.F_MasterUserId;//人员ID
                    tlog.F_Name = "";//对应另外一个年级
                    tlog.F_TypeId = 10160;//添加类型
                    tlog.F_UserId = t.F_UserId;//操作人
                    tlog.F_YearNumId = t.F_YearNumId;//年制
                    tlog.Save();

                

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
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }









        #region 根据传入年制ID获取年级列表信息
        //GetItemInfoByYearNumId
        public ActionResult GetItemInfoByYearNumId(string yearNumId)
        {
            //声明一个返回对象，格式为一维数组，数组第一位存放Value，数组第二位存放Text
            List<SelectListItem> items = new List<SelectListItem>();
            // "all" (case-insensitive, trimmed) means no year system has been chosen yet, so a
            // single placeholder option asking for a year system is returned.
            if (yearNumId.Trim().ToLower() == "all")
            {
                items = DroupInfo.Get_NullInfoNew("请先选择年制");
            }
            else
            {
                items = T_Grade.GetItemListByYearNumId(yearNumId,"请选择年级");
            }
            // Each option becomes a two-element array [Value, Text], so the JSON is an array of
            // pairs rather than SelectListItem objects.
            List<string[]> listIcon = new List<string[]>();
            for (int i = 0; i < items.Count; i++)
            {
                string[] icon = new string[] { items[i].Value.ToString(), items[i].Text.ToString() };
                listIcon.Add(icon);
            }
            return Json(listIcon, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
