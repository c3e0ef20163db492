/*
 * Admin controller for T_YearNum records. A paged list of them is built on the server as one HTML
 * string: the table plus its pager. Per-row extra queries count the grades, courses, classes and
 * students linked by f_yearnumid, and a cookie remembers the chosen page size. Deletion is by
 * comma-separated ids and refuses any record still referenced by t_class. Edit and SystemEdit
 * prepare a model and dropdown lists for their views, and Action_Edit_Add copies every posted form
 * field onto an entity before saving or updating it. The list and delete endpoints wrap their
 * string results in a one-element JSON array, and the static Head/HeadEn arrays drive both the
 * header cells and the sort-column whitelist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;
using XCode;
using XCode.DataAccessLayer;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Entities.Model.Common;
using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;
using DroupInfo = MelteLio.Common.Helper.DroupInfo;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class YearNumController : Controller
    {
        #region 静态类型
        //支持表头变量
        public static string listHeadCn = "学制名称#包含年份#是否使用#年级添加#包含年级#包含课程#班级数量#学生数量#默认年制#更新日期#添加人";
        /// <summary>
        /// Must stay parallel to listHeadCn: the i-th English column name pairs with the i-th
        /// Chinese label, and both strings hold 11 entries. HeadEn, split from this string, is also
        /// the whitelist that Action_GetYearNumList checks strOrder against.
        /// </summary>
        public static string listHeadEn = "F_Name#F_Value#F_IsUse#F_IsAdd#F_ContainGrade#F_ContainCourse#F_ClassNum#F_StudentNum#F_IsSystem#F_UpdateDate#F_UserId";
        //给车头变量数组赋值
        public static string[] Head = listHeadCn.Split('#');
        //给车头变量数组赋值
        public static string[] HeadEn = listHeadEn.Split('#');                           
        #endregion

        #region 静态化方法
        /// <summary>
        /// Builds the where clause from TypeId and strName, fetches one page of records, and
        /// renders each row with its extra count queries. It then appends the pager markup and
        /// returns the whole HTML string.
        /// </summary>
        public static string Static_GetYearNumList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            string CookiePageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 means "use the stored choice": the cookie value is parsed, or 20 is
            // used when the cookie is empty or missing.
            if (pageSize == -1)//显示用户选择的记录数量
            {
                if (CookiePageItemCount == "" || CookiePageItemCount == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = int.Parse(CookiePageItemCount);
                }
            }
            // The cookie is written when absent and rewritten whenever it differs from the
            // effective size. For example, cookie "20" and a request with pageSize 50 store "50",
            // so a later request with -1 yields 50 for a year.
            if (CookiePageItemCount == "" || CookiePageItemCount == null)//判断是否存储用户选择的纪录数量
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            //按类型查询 
            if (TypeId.Trim() != "")
            {
                // TypeId is left-padded with zeros to 8 digits and matched between commas inside
                // F_Path. For example, "123" becomes the pattern '%,00000123,%', selecting every
                // type whose path contains that segment.
                var typeList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused to hold the matched type ids joined by commas. For example,
                // matches with ids 5 and 9 give "5,9" after the trailing comma is removed below.
                TypeId = "";
                for (int i = 0; i < typeList.Count; i++)
                {
                    TypeId += typeList[i].F_Id.ToString()+",";
                }
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);//去除最后一个","符号
                }
                try
                {
                    // A condition is prefixed with " and" only when strWhere already has content,
                    // so the first condition stands alone.
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            //按名称查询
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Single quotes in the name are doubled before the value is placed inside the LIKE
                // literal.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            //全部记录
            int count = 0;//记录总数
            int RowCount = 0;//记录行数

            string AllHtml = "";
            //输出用户列表
            string HeadCell = "<thead style='text-align:center;'><tr>";
            // Header cells for class count, student count and course count get no click handler,
            // since their values come from separate count queries rather than from the record.
            for (int i = 0; i < Head.Length; i++)
            {
                if (HeadEn[i] == "F_ClassNum" || HeadEn[i] == "F_StudentNum" || HeadEn[i] == "F_ContainCourse")
                {
                    // "$F_NameEn" is replaced before "$F_Name" because the latter is a prefix of
                    // the former; reversing the order would corrupt the longer placeholder.
                    HeadCell += "<th>$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }
                else
                {
                    HeadCell += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[i]).Replace("$F_Name", Head[i]);
                }                
            }
            HeadCell += "<th width=\"70\">操作</th>";
            HeadCell += "</tr></thead>";
            AllHtml += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + HeadCell + "<tbody>";
            count = 0;//记录总数
            RowCount = 0;//记录行数
            // FindAllByPage returns only the requested page; the total in count feeds the pager's
            // totalcount attribute below.
            List<T_YearNum> Qlist = T_YearNum.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out RowCount, out count);
            for (int i = 0; i < Qlist.Count; i++)
            {
                AllHtml += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // Each cell is emitted only if its label appears in listHeadCn, so a label removed
                // from that string drops both its header and its cell.
                if (listHeadCn.IndexOf("学制名称") >= 0) { AllHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (Qlist[i] == null) ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Qlist[i].F_Name.ToString())); }
                if (listHeadCn.IndexOf("包含年份") >= 0) { AllHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Qlist[i].F_Value.ToString()+"年"); }
                if (listHeadCn.IndexOf("是否使用") >= 0) { AllHtml += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", Qlist[i].F_IsUse.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }
                // Loads this record's grades so their number can be compared with F_Value.
                List<T_Grade> _gradeList = T_Grade.FindAll(" select * from t_grade where f_yearnumid=" + Qlist[i].F_Id);
                string gradeCount = "";
                string gradeInclude = "";
                // Grade status: with F_Value 6, six grades show green "complete", four show red
                // "incomplete", and none shows red "not added" with a count of 0.
                if (_gradeList.Count == 0)
                {
                    gradeCount = "<font style='color:red;'>未添加</font>";
                    gradeInclude = "<font style='color:red;'>含0个年级</font>";
                }
                else if (_gradeList.Count == Qlist[i].F_Value)
                {
                    gradeCount = "<font style='color:green;'>已添加完整</font>";
                    gradeInclude = "<font style='color:green;'>含"+_gradeList.Count+"个年级</font>";
                }
                else
                {
                    gradeCount = "<font style='color:red;'>未添加完整</font>";
                    gradeInclude = "<font style='color:red;'>含" + _gradeList.Count + "个年级</font>";
                }
                if (listHeadCn.IndexOf("年级添加") >= 0) { AllHtml += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", gradeCount); }
                // The button opens the grade list for this record in a dialog; the rel value
                // carries the record id, so it differs per record.
                if (listHeadCn.IndexOf("包含年级") >= 0) { AllHtml += "<td style='text-align:center'><a class='button' href='$Url' target='dialog' mask='true' title='$Name' max='true' rel='ItemEditPageYearNum$Id' resizable='true' drawable='true' close='Item_closedialog' param='{msg:'gogo'}'><span>$F_Item</span></a></td>".Replace("$F_Item", gradeInclude).Replace("$Id", Qlist[i].F_Id.ToString()).Replace("$Name", HttpUtility.HtmlEncode(Qlist[i].F_Name)).Replace("$Url", "/Grade/List/10159/" + Qlist[i].F_Id.ToString()); }
                // Course, class and student counts each run their own count(f_id) query, so every
                // rendered row issues a grade query plus three count queries.
                if (listHeadCn.IndexOf("包含课程") >= 0) { AllHtml += "<td style='text-align:center'><font style='color:green;'>$F_Item</font></td>".Replace("$F_Item", (DAL.Create("MelteLio").Select("select count(f_id) from t_yearnumcourserela where f_yearnumid=" + Qlist[i].F_Id)).Tables[0].Rows[0][0].ToString() + "(科)");                  }
                if (listHeadCn.IndexOf("班级数量") >= 0) { AllHtml += "<td style='text-align:center'><font style='color:green;'>$F_Item</font></td>".Replace("$F_Item", (DAL.Create("MelteLio").Select("select count(f_id) from t_class where f_yearnumid=" + Qlist[i].F_Id)).Tables[0].Rows[0][0].ToString() + "(个)"); }
                if (listHeadCn.IndexOf("学生数量") >= 0) { AllHtml += "<td style='text-align:center'><font style='color:green;'>$F_Item</font></td>".Replace("$F_Item", (DAL.Create("MelteLio").Select("select count(f_id) from t_student where f_yearnumid=" + Qlist[i].F_Id)).Tables[0].Rows[0][0].ToString() + "(个)"); }
                if (listHeadCn.IndexOf("默认年制") >= 0) { AllHtml += "<td style='text-align:center'>$F_Item</td>".Replace("$F_Item", Qlist[i].F_IsSystem.ToString().ToLower() == "true" ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); }                
                if (listHeadCn.IndexOf("更新日期") >= 0) { AllHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", Qlist[i].F_UpdateDate.ToString("yyyy-MM-dd")); }
                if (listHeadCn.IndexOf("添加人") >= 0) { AllHtml += "<td style='text-align:left;'>$F_Item</td>".Replace("$F_Item", (Qlist[i].T_User == null) ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(Qlist[i].T_User.F_Name.ToString())); }
                //非默认年制，可编辑可删除。默认年制，仅可编辑。
                if (!Qlist[i].F_IsSystem)
                {
                    // Non-system rows get a delete button that passes the id to Item_DelItem, next
                    // to an edit link to /YearNum/Edit.
                    AllHtml += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"Item_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/YearNum/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[年制]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", Qlist[i].F_Id.ToString()).Replace("$F_TypeId", Qlist[i].F_TypeId.ToString());
                }
                else
                {
                    // System rows link to /YearNum/SystemEdit with their own rel value instead,
                    // and have no delete button.
                    AllHtml += "<td><a class=\"btnEdit\" href=\"/YearNum/SystemEdit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[年制]信息编辑\" max=\"true\" rel=\"SystemItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", Qlist[i].F_Id.ToString()).Replace("$F_TypeId", Qlist[i].F_TypeId.ToString());
                } 
                AllHtml += "</tr>";
            }
            AllHtml += "</tbody></table>";
            string PagingHtml = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only the four sizes offered in the dropdown (10, 20, 30, 50) get an option marked as
            // selected.
            switch (pageSize)
            {
                case 10:
                    PagingHtml = PagingHtml.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    PagingHtml = PagingHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    PagingHtml = PagingHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    PagingHtml = PagingHtml.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }
            // The pager receives the total record count, the effective page size and the current
            // page number.
            AllHtml += PagingHtml.Replace("$F_RowCount", count.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());
            return AllHtml;
        }

        /// <summary>
        /// 根据多个Id号删除相应的信息
        /// </summary>
        /// <param name="ids"></param>
        public static string Static_DeleteYearNumByIds(string ids)
        {
            string strHtml = "";
            // The ids string is expected to end with a comma, which is stripped. For example,
            // "3,7," becomes "3,7".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);//去除最后一个","符号
            }
            try
            {
                // Each id is handled on its own. A record referenced by any t_class row gets a
                // refusal message, and one with no classes is deleted at once.
                string[] idlist = ids.Split(',');
                for (int i = 0; i < idlist.Length; i++)
                {
                    int id = int.Parse(idlist[i]);
                    DataTable _data = DAL.Create("MelteLio").Select("select count(f_id) from t_class where f_yearnumId=" + id).Tables[0];
                    if (int.Parse(_data.Rows[0][0].ToString()) > 0)
                    {
                        strHtml += "<br>年届：" + T_YearNum.FindByF_Id(id).F_Name + "在用，不允许删除。请确认删除相关使用后再进行删除。<br>";
                    }
                    else
                    {
                        // Deletions made before a later id fails to parse are not undone; the
                        // catch only replaces the result with a generic failure message.
                        T_YearNum.Delete("F_Id=" + id);
                    }

                }
            }
            catch { return "系统异常，删除失败。"; }
            // "true" is the success marker only when no id was refused; otherwise the accumulated
            // refusal messages are returned.
            if (strHtml == "")
            {
                return "true";
            }
            else
            {
                return strHtml;
            }
        }
        #endregion

        #region 编辑页面
        //
        // GET: /YearNum/Edit
        public ActionResult Edit()
        {
            // With F_Id in the query string the stored record is loaded. Otherwise a new entity
            // gets the optional F_TypeId, current dates and F_UserId 1.
            T_YearNum v_YearNum = new T_YearNum();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                v_YearNum = T_YearNum.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    v_YearNum.F_TypeId= int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }            
                v_YearNum.F_AddDate = DateTime.Now;
                v_YearNum.F_UpdateDate = DateTime.Now;
                v_YearNum.F_UserId = 1;
            }
            ViewData.Model = v_YearNum;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            // The TypeId query value selects which type list fills the dropdown. A missing or
            // non-numeric value throws inside the try and falls back to 10158.
            int typeId = 10158;
            try
            {
                typeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeId = 10158;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeId);
            return View();
        }

        //
        // GET: /YearNum/SystemEdit
        public ActionResult SystemEdit()
        {
            // Repeats the steps of Edit exactly, but renders the SystemEdit view.
            T_YearNum v_YearNum = new T_YearNum();
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                v_YearNum = T_YearNum.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    v_YearNum.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                v_YearNum.F_AddDate = DateTime.Now;
                v_YearNum.F_UpdateDate = DateTime.Now;
                v_YearNum.F_UserId = 1;
            }
            ViewData.Model = v_YearNum;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            int typeId = 10158;
            try
            {
                typeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                typeId = 10158;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(typeId);
            return View();
        }

        //
        // GET: /YearNum/List
        public ActionResult List()
        {            
            return View();
        }

        public ActionResult Action_GetYearNumList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName)
        {
            List<string> listMsg = new List<string>();
            // Any strWhere from the client is dropped in favour of an empty clause. strOrder is
            // kept only if it equals a HeadEn name or that name plus " desc": "F_Name desc"
            // passes, while "F_Name asc" becomes empty.
            listMsg.Add(Static_GetYearNumList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName));
            return Json(listMsg, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult Action_DeleteYearNumByIds(string ids)
        {
            List<string> listMsg = new List<string>();
            // Returns a one-element JSON array holding either "true" or the refusal or failure
            // text.
            listMsg.Add(Static_DeleteYearNumByIds(ids));
            return Json(listMsg, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Turns off request validation, so posted fields that contain markup reach this action
        /// instead of being rejected.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
             T_AnswerInfo _answerInfo = new T_AnswerInfo();
            // Without an Action field nothing is read, and status "300" is returned with a
            // message.
            if (Request.Form["Action"] == null)
            {
               _answerInfo.message = "添加失败，未传入执行参数！";               
                _answerInfo.statusCode = "300";
                return Json(_answerInfo, "text/html");
            }
            else
            {
                T_YearNum v_YearNum = new T_YearNum();
                // For Edit the stored record is loaded first, but every field below is then
                // overwritten from the form anyway.
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    v_YearNum = T_YearNum.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
                }
                try
                {
                    // Every listed form field is required. A missing one makes ToString throw on
                    // null, and a malformed number, boolean or date makes Parse throw; either way
                    // the catch returns status "300" with the exception text. F_UpdateDate is
                    // always set to the current time.
                    v_YearNum.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                    v_YearNum.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                    v_YearNum.F_Name = Request.Form["F_Name"].ToString();
                    v_YearNum.F_Value = int.Parse(Request.Form["F_Value"].ToString());
                    v_YearNum.F_IsUse = bool.Parse(Request.Form["F_IsUse"].ToString());
                    v_YearNum.F_IsSystem = bool.Parse(Request.Form["F_IsSystem"].ToString());
                    v_YearNum.F_Info = Request.Form["F_Info"].ToString();
                    v_YearNum.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                    v_YearNum.F_UpdateDate = DateTime.Now;
                    v_YearNum.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                    v_YearNum.F_Bak1 = Request.Form["F_Bak1"].ToString();
                    v_YearNum.F_Bak2 = Request.Form["F_Bak2"].ToString();
                    v_YearNum.F_Bak3 = Request.Form["F_Bak3"].ToString();
                    v_YearNum.F_Bak4 = Request.Form["F_Bak4"].ToString();
                    v_YearNum.F_Bak5 = Request.Form["F_Bak5"].ToString();
                }
                catch (Exception _ex)
                {
                    _answerInfo.message = "配置失败，系统遇到未知错误，请联系管理员！" + _ex.ToString();
                    _answerInfo.statusCode = "300";
                    return Json(_answerInfo, "text/html");
                }
                if (Request.Form["Action"].ToString() == "Add")
                {
                    try
                    {
                        // After a successful save the new id is appended after a '|' in the
                        // message, for example "添加成功|42".
                        T_YearNum.Save(v_YearNum);
                        if (v_YearNum != null)
                        {
                            _answerInfo.message = "添加成功|"+ v_YearNum.F_Id;
                            _answerInfo.statusCode = "200";
                            return Json(_answerInfo, "text/html");
                        }
                        else
                        {
                            _answerInfo.message = "添加失败";
                            _answerInfo.statusCode = "300";
                            return Json(_answerInfo, "text/html");
                        }
                    }
                    catch (Exception ex)
                    {
                        _answerInfo.message = "添加失败" + ex.ToString();
                        _answerInfo.statusCode = "300";
                        return Json(_answerInfo, "text/html");
                    }
                }
                else if (Request.Form["Action"].ToString() == "Edit")
                {
                    try
                    {
                       // Edit writes the fully overwritten entity back through Update and reports
                       // status "200".
                       T_YearNum.Update(v_YearNum);
                        _answerInfo.message = "更新成功";
                        _answerInfo.statusCode = "200";
                        return Json(_answerInfo, "text/html");
                    }
                    catch (Exception ex)
                    {
                        _answerInfo.message = "更新失败" + ex.ToString();
                        _answerInfo.statusCode = "300";
                        return Json(_answerInfo, "text/html");
                    }
                }
                else return View();
            }
        }
        #endregion

    }
}
