/*
 * Admin-only MVC controller for listing, editing, adding and deleting T_CommonExam records. The
 * list path builds the whole HTML table and pager on the server in Static_GetCommonExamList and
 * returns it inside a one-element JSON array. It keeps the chosen page size in the "pageItemCount"
 * cookie so later requests can reuse it. Edit fills the model and dropdown data for the edit view,
 * and the form posts back to Action_Edit_Add. That action saves or updates the record and answers
 * with a T_AnswerInfo status of "200" or "300". Batch delete takes a comma-terminated id string.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using XCode.DataAccessLayer;
using System.Web;
using MelteLio.Common.Helper;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class CommonExamController : Controller
    {
        ///<summary>
        /// 表头，字段一一对应
        ///</summary>
        public static string listHeadCn = "名称#是否系统默认#更新日期#添加人";
        /// <summary>
        /// Must match listHeadCn position by position; these column names are sent to Item_OrderBy
        /// when a header is clicked.
        /// </summary>
        public static string listHeadEn = "F_Name#F_IsSystem#F_UpdateDate#F_UserId";

        /// <summary>
        /// Split once when the type is initialised; Head[i] is paired with HeadEn[i] in the header
        /// loop, so HeadEn needs at least as many entries as Head.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        #region PublicMethod

        /// <summary>
        /// 得到列表
        /// </summary>
        /// <param name="strWhere">Where</param>
        /// <param name="strOrder">Order</param>
        /// <param name="pageSize">页面容量</param>
        /// <param name="currentPage">当前页</param>
        /// <returns></returns>
        public static string Static_GetCommonExamList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            #region head
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the stored size": the cookie value if present, otherwise
            // 20; a non-numeric cookie makes int.Parse throw.
            if (pageSize == -1)
            {
               
                if (pageItemCount == "" || pageItemCount == null)
                {
                    pageSize = 20;
                }
                else 
                { 
                    pageSize = int.Parse(pageItemCount); 
                }
            }

            // The cookie is written when it is absent or differs from the size in use, so the next
            // -1 request reuses it. Example: pageSize 30 with cookie "20" rewrites it to "30" for
            // one year.
            if (pageItemCount == "" || pageItemCount == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            #endregion

            #region 所属类型处理

            // TypeId and strName must not be null, since Trim is called on them.
            if (TypeId.Trim() != "")
            {
                // Expands the type to itself and every type whose F_Path contains its zero-padded
                // id. Example: "42" searches for ",00000042,", and TypeId becomes the joined F_Id
                // list such as "42,57,60".
                List<T_Type> TypeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                TypeId = "";
                for (int i = 0; i < TypeList.Count; i++)
                {
                    TypeId += TypeList[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma left by the loop.
                if (TypeId.Length > 0) { TypeId = TypeId.Substring(0, TypeId.Length - 1); }
                try
                {
                    if (strWhere.Trim() != "")
                    {
                        // Joins this clause to any earlier condition.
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
                // Single quotes are doubled so the name stays inside the SQL string literal of the
                // LIKE pattern.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            #endregion

            string Content = "";
            #region 生成Head
            string Str_Head = "<thead style='text-align:center;'><tr>";
            Str_Head += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";

            for (int i = 0; i < Head.Length; i++)
            {
                // "$F_NameEn" is replaced before "$F_Name" because the shorter placeholder is a
                // prefix of the longer one and would otherwise break it.
                Str_Head += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
            }
            Str_Head += "<th width=\"70\">操作</th>";
            Str_Head += "</tr></thead>";
            #endregion
            
            Content += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + Str_Head + "<tbody>";
            int Int_TotalCount = 0;//总数量
            int PageSize_CurrentPage = 0;
            // Returns only the requested page and reports the full match count through
            // Int_TotalCount, which the pager below uses.
            List<T_CommonExam> list = T_CommonExam.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out PageSize_CurrentPage, out Int_TotalCount);
            for (int i = 0; i < list.Count; i++)
            { 
                Content+="<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // System-default rows get no checkbox and, further down, no delete or edit links,
                // so they cannot be picked for batch delete from this table.
                if (!list[i].F_IsSystem)
                {
                    Content += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                else
                {
                    Content += "<td></td>".Replace("$F_Id", list[i].F_Id.ToString());
                }
                // Each cell is emitted only while its Chinese heading is in listHeadCn, so
                // removing a heading there also removes the cell; listHeadEn must then be changed
                // to match.
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // The name is HTML-encoded before it is inserted into the markup.
                    Content += "<td>$F_Item</td>".Replace("$F_Item", list[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("是否系统默认") >= 0)
                {
                    Content += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", list[i].F_IsSystem.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />");
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    Content += "<td>$F_Item</td>".Replace("$F_Item", list[i].F_UpdateDate.ToString("yyyy-MM-dd"));
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    // A row whose user record is missing shows a red "已删除" marker instead of a
                    // name.
                    Content += "<td>$F_Item</td>".Replace("$F_Item", list[i].T_User == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(list[i].T_User.F_Name.ToString()));
                }
                if (!list[i].F_IsSystem)
                {
                    // The edit link opens the edit dialog with Action=Edit and the row's F_TypeId
                    // and F_Id, and the delete link calls Item_DelItem with the id.
                    Content += ("<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a>" + "<a class=\"btnEdit\" href=\"/CommonExam/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[公共考试]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>").Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                }
                else
                {
                        Content += "<td></td>".Replace("$F_Id", list[i].F_Id.ToString()).Replace("$F_TypeId", list[i].F_TypeId.ToString());
                }
                Content += "</tr>";
            }
            Content += "</tbody></table>";




            // Pager template: the $IsSelect placeholders mark the current page size, and
            // $F_RowCount, $F_PageSize and $F_CurrentPage feed the pagination element.
            string Foot = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            //列表底部工具栏
            switch (pageSize)
            {
                case 10:
                    Foot = Foot.Replace("$IsSelect10", " Selected='Selected'")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 20:
                    Foot = Foot.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", " Selected='Selected'")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", "");
                    break;
                case 30:
                    Foot = Foot.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", " Selected='Selected'")
                        .Replace("$IsSelect50", "");
                    break;
                case 50:
                    Foot = Foot.Replace("$IsSelect10", "")
                        .Replace("$IsSelect20", "")
                        .Replace("$IsSelect30", "")
                        .Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The total count fills both the visible counter and the pagination attribute.
            Content += Foot.Replace("$F_RowCount", Int_TotalCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());


            return Content;
        }
        /// <summary>
        /// 删除CommonExam
        /// </summary>
        public static string Static_DeleteCommonExamByIds(string ids)
        {
            string[] IdArr;

            // The ids string is expected to end with a comma. Example: "3,7," becomes "3,7", then
            // F_Id=3 and F_Id=7 are deleted in turn.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                // An empty input splits to one empty entry, and int.Parse then throws, which gives
                // "false".
                IdArr = ids.Split(',');
                for (int i = 0; i < IdArr.Length; i++)
                {
                    // int.Parse limits each part to an integer. A bad part ends the loop with
                    // "false", while deletes already done are kept.
                    T_CommonExam.Delete("F_Id=" + int.Parse(IdArr[i]).ToString());
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }
        #endregion

        #region Edit
        /// <summary>
        /// With F_Id in the query, the existing record is loaded. Otherwise a new model is
        /// prefilled with the optional F_TypeId, the current dates and user id 1.
        /// </summary>
        public ActionResult Edit()
        {
            T_CommonExam model = new T_CommonExam();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_CommonExam.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_UserId = 1;
            }
            ViewData.Model = model;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex(); 
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The TypeId query value chooses the type list for the dropdown; it falls back to
            // 10173 when it is missing or not an integer.
            int TypeId = 10173;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10173;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }
        #endregion

        #region List
        /// <summary>
        /// List
        /// </summary>
        /// <returns></returns>
        public ActionResult List()
        {
            return View();
        }
        /// <summary>
        /// List
        /// </summary>
        public ActionResult Action_GetCommonExamList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> list = new List<string>();
            // The caller's strWhere is ignored in favour of "". strOrder passes only as a single
            // word optionally followed by " desc" or " asc". Example: "F_Name desc" is kept, while
            // "F_Name;x" becomes "" (no explicit order).
            list.Add(Static_GetCommonExamList("", System.Text.RegularExpressions.Regex.IsMatch("" + strOrder, @"^\w*( desc| asc)?$") ? strOrder : "", pageSize, currentPage, TypeId, strName));

            return Json(list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// 删除CommonExam
        /// </summary>
        [HttpPost]
        public ActionResult Action_DeleteCommonExamByIds(string ids)
        {
            List<string> list = new List<string>();
            // Wraps the "true"/"false" result in a one-element JSON array.
            list.Add(Static_DeleteCommonExamByIds(ids));

            return Json(list, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region Action_Edit_Add
        /// <summary>
        /// Action_Edit_Add
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_AnswerInfo AnswerInfo = new T_AnswerInfo();
            // Without an Action field nothing is saved and status "300" is returned.
            if (Request.Form["Action"] == null)
            {
                AnswerInfo.message = "添加失败，未传入执行参数！";
                AnswerInfo.statusCode = "300";
                return Json(AnswerInfo, "text/html");
            }
            T_CommonExam model = new T_CommonExam();
            // For Edit the stored record is loaded first, then every field below is overwritten
            // from the form.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                model = T_CommonExam.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }
            // Any missing form field makes ToString throw on null, and any unparsable number, bool
            // or date throws too; the catch turns this into status "300" with the exception text.
            try
            {
                // F_Id is read from the form for both Add and Edit, so the form must always send
                // it.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_IsSystem = bool.Parse(Request.Form["F_IsSystem"].ToString());
                model.F_Info = Request.Form["F_Info"].ToString();
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = System.DateTime.Now; 
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_Bak1 = Request.Form["F_Bak1"].ToString();
                model.F_Bak2 = Request.Form["F_Bak2"].ToString();
                model.F_Bak3 = Request.Form["F_Bak3"].ToString();
                model.F_Bak4 = Request.Form["F_Bak4"].ToString();
                model.F_Bak5 = Request.Form["F_Bak5"].ToString();
            }
            catch (Exception Ex)
            {
                AnswerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + Ex.ToString();
                AnswerInfo.statusCode = "300";
                return Json(AnswerInfo, "text/html");
            }

            #region AddNew
            if (Request.Form["Action"].ToString() == "Add")//增
            {
                try
                {
                    T_CommonExam.Save(model);
                    if (model != null)
                    {
                        // On success the new F_Id follows a "|" in the message.
                        AnswerInfo.message = "添加成功|" + model.F_Id.ToString();
                        AnswerInfo.statusCode = "200";
                        return Json(AnswerInfo, "text/html");
                    }
                    else
                    {
                        AnswerInfo.message = "添加失败";
                        AnswerInfo.statusCode = "300";
                        return Json(AnswerInfo, "text/html");
                    }
                }
                catch (Exception ex) 
                { 
                    AnswerInfo.message = "添加失败" + ex.ToString();
                    AnswerInfo.statusCode = "300";
                    return Json(AnswerInfo, "text/html");
                }
            }
            #endregion

            #region Edit
            if (Request.Form["Action"].ToString() == "Edit")//Edit
            {
                try
                {
                    // Writes the changed fields of the loaded record back; failures are reported
                    // as status "300" with the exception text.
                    T_CommonExam.Update(model);
                    AnswerInfo.message = "更新成功";
                    AnswerInfo.statusCode = "200"; return Json(AnswerInfo, "text/html");
                }
                catch (Exception ex)
                {
                    AnswerInfo.message = "更新失败" + ex.ToString();
                    AnswerInfo.statusCode = "300";
                    return Json(AnswerInfo, "text/html");
                }
            }
            #endregion
            // Reached only when Action is neither "Add" nor "Edit".
            return View();
        }


        #endregion

    }
}
