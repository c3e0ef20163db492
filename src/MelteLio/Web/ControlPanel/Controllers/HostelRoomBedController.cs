/*
 * Serves the admin pages for student bed assignments in hostel rooms. The list action accepts a
 * sort only if it matches a column name in HeadEn, then Static_GetHostelRoomBedList turns the
 * filter strings into a SQL where clause, reads one page through T_HostelRoomBed.FindAllByPage,
 * and concatenates the header, rows and pager into one HTML string. Edit fills ViewData with the
 * model and its dropdown lists, and the form posts to Action_Edit_Add, whose "Action" field picks
 * Save or Update. Head and HeadEn are shared static arrays used both for building columns and for
 * checking the sort, so they must stay index-aligned.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web;
using XCode;
using XCode.Cache;
using XCode.Configuration;
using XCode.DataAccessLayer;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Common.Helper;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// 入住
    /// </summary>
    [AdminAuthorize]
    public class HostelRoomBedController : Controller
    {
        #region HTML
        /// <summary>
        /// The n-th label here pairs with the n-th field name in listHeadEn, so both strings must
        /// keep the same count (eleven) and order.
        /// </summary>
        public static string listHeadCn = "序号#宿舍楼#宿舍#年届#班级#学生#床位#上下铺#是否在住#添加日期#更新日期";
        public static string listHeadEn = "F_Id#F_HostelId#F_HostelRoomId#F_YearInId#F_ClassId#F_StudentId#F_Bed#F_UpOrDown#F_IsIn#F_AddDate#F_UpdateDate";
        
        /// <summary>
        /// Computed once when the class initializes, so later assignments to listHeadCn or
        /// listHeadEn do not change these arrays.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#'); //listView头部 [分割转为数组]
        /// <summary>
        /// Also serves as the allow-list that Action_GetHostelRoomBedList checks a requested sort
        /// against.
        /// </summary>
        public static string[] HeadEn = listHeadEn.Split('#'); //listView头部 [分割转为数组]

        /// <summary>
        /// 静态方法 - 获取list数据List
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strOrder">排序</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="currentPage">第几页</param>
        /// <param name="TypeId">分类id</param>
        public static string Static_GetHostelRoomBedList(string strWhere, string strOrder, int pageSize, int currentPage,string TypeId,string strName,string strHostelId,string strHostelRoomId,string strYearInId,string strClassId,string strStudentId,string strIsIn)
        {
            #region 根据分类创建条件
            // A type id selects every type whose F_Path contains it as a comma-delimited segment,
            // and the rows are then limited to those type ids.
            if (TypeId.Trim() != "")
            {
                // The id is zero-padded to eight digits to match the path format, so "12" is
                // searched as ",00000012,".
                List<T_Type> t_type = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // TypeId is reused as the accumulator for the comma-joined list of matched ids.
                TypeId = "";
                for (int i = 0; i < t_type.Count; i++)
                {
                    TypeId += t_type[i].F_Id.ToString() + ",";
                }
                // Drops the trailing comma, so matches 5 and 9 give "5,9," and then "5,9".
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }

                try
                {
                    // Each filter adds " and" only when strWhere already has content, so the first
                    // condition has no leading connector.
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere += " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Single quotes are doubled before the name is placed inside the LIKE pattern.
                strWhere += " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            // For the id filters "0" means no filter; any other value goes through int.Parse, so
            // non-numeric input throws out of this method.
            if (strHostelId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_HostelId=" + int.Parse(strHostelId.Trim()) + " ";
            }
            if (strHostelRoomId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_HostelRoomId=" + int.Parse(strHostelRoomId.Trim()) + " ";
            }
            if (strYearInId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_YearInId=" + int.Parse(strYearInId.Trim()) + " ";
            }
            if (strClassId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_ClassId=" + int.Parse(strClassId.Trim()) + " ";
            }
            if (strStudentId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_StudentId=" + int.Parse(strStudentId.Trim()) + " ";
            }
            // "0" means either state; any other value must parse as a boolean ("true"/"false", any
            // case) or bool.Parse throws.
            if (strIsIn.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                if (bool.Parse(strIsIn))
                {
                    strWhere += " F_IsIn=1 ";
                }
                else
                {
                    strWhere += " F_IsIn=0 ";
                }
            }
            // An "id" value on the current request's query string adds one more room filter, which
            // ties this static method to HttpContext.Current; outside a request that property is
            // null.
            if (System.Web.HttpContext.Current.Request.QueryString["id"]!=null)
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                strWhere += " F_HostelRoomId=" + int.Parse(System.Web.HttpContext.Current.Request.QueryString["id"].ToString().Trim());
            }
            #endregion
            string strHtmls = ""; //生成html的载体
            #region 表头
            string strHead = "<thead style='text-align:center;'><tr>";
            
            //表头 - 根据listHeadEn(英文)循环生产表头
            strHead += "<th width=\"22\"><input type=\"checkbox\" group=\"ids\" class=\"checkboxCtrl\"></th>";
            // Each header cell sends its English field name to HostelRoomBed_OrderBy, and that
            // name comes back as strOrder, which is why the sort is checked against HeadEn.
            for (int i = 0; i < Head.Length; i++)
            {
                // The order of the two Replace calls matters: "$F_Name" is a prefix of
                // "$F_NameEn", so replacing it first would leave a stray "En" after the label.
                strHead += "<th onclick=\"HostelRoomBed_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn",HeadEn[i]).Replace("$F_Name",Head[i]);
            }
            strHead += "<th width=\"70\">操作</th>";
            strHead += "</tr></thead>";
            #endregion
            #region 数据
            strHtmls += "<table id=\"HostelRoomBed_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + strHead + "<tbody>";
            int totalcount = 0; //总记录数
            int pagecount = 0; //总页数
            // Only totalcount is used later, for the pager; pagecount is returned but not read.
            var dataList = T_HostelRoomBed.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out pagecount, out totalcount);  

            //生成数据
            for (int i = 0; i < dataList.Count; i++)
            {
                strHtmls += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                strHtmls += "<td><input name=\"ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", dataList[i].F_Id.ToString()); //选项框
                // Each column is written only if its label occurs anywhere in listHeadCn, as a
                // substring and not as an exact match.
                if (listHeadCn.IndexOf("序号") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", dataList[i].F_Id.ToString()); } //序号
                if (listHeadCn.IndexOf("宿舍楼") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(dataList[i].T_Hostel.F_Name.ToString())); } //宿舍楼
                // This substring test also matches inside the building label, so deleting only the
                // room label from listHeadCn would not remove this column.
                if (listHeadCn.IndexOf("宿舍") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(dataList[i].T_HostelRoom.F_Name.ToString())); } //宿舍
                if (listHeadCn.IndexOf("年届") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(dataList[i].T_YearIn.F_Name.ToString())); } //年届
                if (listHeadCn.IndexOf("班级") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", dataList[i].T_Class.F_Name.ToString()); } //班级
                if (listHeadCn.IndexOf("学生") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(dataList[i].T_Student.F_Name.ToString())); } //学生
                if (listHeadCn.IndexOf("床位") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", HttpUtility.HtmlEncode(dataList[i].F_Bed.ToString())); } //床位
                // A null bunk position gives an empty cell rather than an exception.
                if (listHeadCn.IndexOf("上下铺") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", ( dataList[i].F_UpOrDown == null ) ? "" : HttpUtility.HtmlEncode(dataList[i].F_UpOrDown.ToString())); } //上下铺
                // The flag is compared as lowercase text with "true" to choose the tick or cross
                // icon.
                if (listHeadCn.IndexOf("是否在住") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", (dataList[i].F_IsIn.ToString().ToLower() == "true") ? "<img style='margin-top:2px;' src='/App_Themes/icons/tick.png' title='是' />" : "<img style='margin-top:2px;' src='/App_Themes/icons/cross.png' title='否' />"); } //是否在住
                if (listHeadCn.IndexOf("添加日期") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", dataList[i].F_AddDate.ToString()); } //添加日期
                if (listHeadCn.IndexOf("更新日期") >=0 )
                { strHtmls += "<td>$F_Item</td>".Replace("$F_Item", dataList[i].F_UpdateDate.ToString()); } //更新日期
                
                //Td - 操作
                strHtmls += "<td><a title=\"删除\" href=\"#this\" class=\"btnDel\" onclick=\"HostelRoomBed_DelItem('$F_Id');\">删除</a><a class=\"btnEdit\" href=\"/HostelRoomBed/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id&HostelRoomId=$HostelRoomId\" target=\"dialog\" mask=\"true\" title=\"[宿舍入住]信息编辑\" max=\"true\" rel=\"HostelRoomBedEditPage\" resizable=\"true\" drawable=\"true\" close=\"HostelRoomBed_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>"
                    .Replace("$F_Id", dataList[i].F_Id.ToString())
                    .Replace("$F_TypeId", dataList[i].F_TypeId.ToString())
                    .Replace("$HostelRoomId", dataList[i].F_HostelRoomId.ToString()); 
                        // Closes the row after the action cell. The delete link calls
                        // HostelRoomBed_DelItem with the row id, and the edit link opens Edit with
                        // the row's F_TypeId, F_Id and HostelRoomId.
                        strHtmls += "</tr>";
            }
            strHtmls += "</tbody></table>"; //结束TableView
            #endregion
            #region pageNav-页码列表
            //页码列表
            string strPageNav = @"
<div class='panelBar' style='border-style: solid;border-width: 1px;border-color: #D0D0D0;'><div class='pages'><span>显示</span>
<select class='combox' id='HostelRoomBed_numPerPage' name='HostelRoomBed_numPerPage' onchange='HostelRoomBed_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='HostelRoomBed_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";  //结束

            // Only sizes 10, 20, 30 and 50 mark an option as selected, which matches the four
            // choices in the select.
            switch (pageSize)
            {
                case 10:
                    strPageNav = strPageNav.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 20:
                    strPageNav = strPageNav.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
                    break;
                case 30:
                    strPageNav = strPageNav.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
                    break;
                case 50:
                    strPageNav = strPageNav.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
                    break;
            }

            //HostelRoomBed_TotalNum #F_RowCount总记录数
            strHtmls += strPageNav.Replace("$F_RowCount", totalcount.ToString())
                                             .Replace("$F_PageSize", pageSize.ToString())
                                             .Replace("$F_CurrentPage", currentPage.ToString()); //在最后替换上页码
            #endregion
            // The result is the table followed by the pager div; the pager's totalcount,
            // numperpage and currentpage attributes are filled after the switch has handled the
            // selected option.
            return strHtmls; //返回已组装完成的Html
        }

        /// <summary>
        /// 静态方法 - 按Ids删除数据
        /// </summary>
        /// <param name="ids">id的组合(比如 10,11,12,..)</param>
        /// <returns>成功-true 失败-false</returns>
        public static string Static_DeleteHostelRoomBedByIds(string ids)
        {
            // The input is expected to end with a separator, so "10,11,12," becomes "10,11,12";
            // the last character is removed whatever it is.
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // Rows are deleted one id at a time, so a parse or delete failure midway returns
            // "false" while the earlier ids stay deleted. An empty ids string splits to one empty
            // item, int.Parse throws, and the result is "false".
            try
            {
                string[] temp = ids.Split(',');
                for (int i = 0; i < temp.Length; i++)
                {
                    T_HostelRoomBed.Delete("F_Id=" + int.Parse(temp[i].Trim()));
                }
            }
            catch
            {
                return "false";
            }
            return "true";
        }

        #endregion

        #region Action

        /// <summary>
        /// 编辑内容
        /// </summary>
        /// <returns>返回Edit编辑页</returns>
        public ActionResult Edit()
        {
            T_HostelRoomBed model = new T_HostelRoomBed();
            // A non-empty F_Id loads the existing record; otherwise a new record is prepared with
            // defaults.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_HostelRoomBed.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                // For a new record the type comes from the query, both dates are set to now, and
                // the user id is fixed at 1.
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                model.F_UserId = 1;

                // A new record requires a numeric HostelRoomId on the query string; without one
                // this line throws.
                model.F_HostelRoomId = int.Parse(Request.QueryString["HostelRoomId"].ToString());

            }

            ViewData.Model = model; //查询到的数据传过去Edit页

            //自定义的下拉Droup内容
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            
            ViewData["DroupInfo_HostelRoom"] = T_HostelRoom.GetItemList();
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();
            ViewData["DroupInfo_Student"] = T_Student.GetItemList("");
            // The student choices depend on the class: with no class (0), which is the case for a
            // new record, only a placeholder list is offered, otherwise the students of that
            // class.
            if (model.F_ClassId == 0)
            {
                ViewData["DroupInfo_Student"] = DroupInfo.Get_Null();
            }
            else
            {
                ViewData["DroupInfo_Student"] = T_Student.GetItemList("", model.F_ClassId.ToString());
            }
            // In the same way, the class choices depend on the intake year and are empty until one
            // is set.
            if (model.F_YearInId == 0)
            {
                ViewData["DroupInfo_Class"] = DroupInfo.Get_Null();
            }
            else
            {
                ViewData["DroupInfo_Class"] = T_Class.GetItemListByYearNumIdAndYearInId("", model.F_YearInId.ToString(), "");
            }
            // A missing or non-numeric TypeId query value falls back to this default.
            int TypeId = 10148;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { TypeId = 10148; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View(); //返回Edit编辑页
        }

        /// <summary>
        /// 列表页
        /// </summary>
        public ActionResult List()
        {
            //自定义的下拉Droup内容
            ViewData["DroupInfo_TrueOrFalseMore"] = DroupInfo.Get_TrueFalseMoreUserInfo("是否在住");

            // Only the building and year lists are filled here; room, class and student start as
            // placeholder lists with prompt labels.
            ViewData["DroupInfo_Hostel"] = T_Hostel.GetItemListMore();
            ViewData["DroupInfo_HostelRoom"] = DroupInfo.Get_NullUserInfo("请选择宿舍");
            ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemListMore();
            ViewData["DroupInfo_Class"] = DroupInfo.Get_NullUserInfo("请选择班级");
            ViewData["DroupInfo_Student"] = DroupInfo.Get_NullUserInfo("请选择学生");
            
           


            return View(); //返回List列表页
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public ActionResult Action_GetHostelRoomBedList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId,string strName,string strHostelId,string strHostelRoomId,string strYearInId,string strClassId,string strStudentId,string strIsIn)
        {
            List<string> list = new List<string>();
            // Filtering starts from an empty where clause. The sort passes only if it equals a
            // HeadEn name, alone or followed by " desc", so "F_Bed desc" is kept while "F_Bed asc"
            // becomes "".
            list.Add(Static_GetHostelRoomBedList("", Array.Exists(HeadEn, c => strOrder == c || strOrder == c + " desc") ? strOrder : "", pageSize, currentPage, TypeId, strName, strHostelId, strHostelRoomId, strYearInId, strClassId, strStudentId, strIsIn));
            // The HTML is wrapped in a one-element list, so the client receives a JSON array
            // holding a single string.
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Action_DeleteHostelRoomBedByIds(string ids)
        {
            List<string> list = new List<string>();
            // The client receives ["true"] or ["false"] from the delete helper.
            list.Add(Static_DeleteHostelRoomBedByIds(ids));
            return Json(list, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Action - 编辑 [添加/编辑]
        /// <summary>
        /// Disables ASP.NET request validation, so form values containing markup reach this action
        /// instead of being rejected.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // rm carries the reply: statusCode "200" on success and "300" on failure, serialized
            // as JSON with a text/html content type.
            T_AnswerInfo rm = new T_AnswerInfo();

            // Without an Action field the request fails at once, before any record is read.
            if (Request.Form["Action"] == null)
            {
                rm.message = "添加失败，未传入执行参数！";
                rm.statusCode = "300";

                return Json(rm, "text/html");
            }

            T_HostelRoomBed model = new T_HostelRoomBed(); //定义模型来接收数据

            //编辑数据时，在模型model进行初始化
            if (Request.Form["Action"].ToString() == "Edit")
            {
                // For Edit the model starts from the stored record; for Add it stays a new
                // instance.
                model = T_HostelRoomBed.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString())); //查询到的数据
            }

            #region 模型赋值

            try//赋值
            {
                // A zero year, class or student selection is rejected with its own prompt message
                // before any field is parsed.
                if (Request.Form["F_YearInId"].ToString().Trim() == "0") { rm.message = "请选择年届"; rm.statusCode = "300"; return Json(rm, "text/html"); }
                if (Request.Form["F_ClassId"].ToString().Trim() == "0") { rm.message = "请选择班级"; rm.statusCode = "300"; return Json(rm, "text/html"); }
                if (Request.Form["F_StudentId"].ToString().Trim() == "0") { rm.message = "请选择学生"; rm.statusCode = "300"; return Json(rm, "text/html"); }
                
                // Every field is then taken from the form, including F_Id and both dates; a
                // missing field or a failed parse jumps to the catch below.
                model.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                model.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());
                model.F_ClassId = int.Parse(Request.Form["F_ClassId"].ToString());
                model.F_StudentId = int.Parse(Request.Form["F_StudentId"].ToString());
                model.F_Bed = Request.Form["F_Bed"].ToString();
                model.F_UpOrDown = Request.Form["F_UpOrDown"].ToString();
                model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                model.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                model.F_Name = Request.Form["F_Name"].ToString();
                model.F_HostelRoomId = int.Parse(Request.Form["F_HostelRoomId"].ToString());
                // The building is not read from the form but from the chosen room's record, so
                // F_HostelId always follows F_HostelRoomId.
                model.F_HostelId = T_HostelRoom.FindByF_Id(int.Parse(Request.Form["F_HostelRoomId"].ToString())).F_HostelId;
                // F_IsIn must be posted as a boolean string such as "true" or "false".
                model.F_IsIn = bool.Parse(Request.Form["F_IsIn"].ToString());

            }
            catch (Exception e)//赋值异常
            {
                // The exception text is appended to the message returned to the client.
                rm.message = "配置失败，系统遇到未知错误，请联系管理员！" + e.ToString();
                rm.statusCode = "300";

                return Json(rm, "text/html");
            }
            #endregion

            // The Action value chooses Save for "Add" and Update for "Edit"; any other value falls
            // through to the final View().
            if (Request.Form["Action"].ToString() == "Add")//添加方式
            {
                try//保存添加数据
                {
                    T_HostelRoomBed.Save(model);//保存数据
                    if (model != null)
                    {
                        // The success message carries the record's id after a "|" separator, read
                        // from the model after Save.
                        rm.message = "添加成功|" + model.F_Id.ToString();
                        rm.statusCode = "200";
                        return Json(rm, "text/html");
                    }
                    else
                    {
                        rm.message = "添加失败";
                        rm.statusCode = "300";
                        return Json(rm, "text/html");
                    }

                }
                catch (Exception e)
                {
                    rm.message = "添加失败" + e.ToString();
                    rm.statusCode = "300";
                    return Json(rm, "text/html");
                }
            }
            else if (Request.Form["Action"].ToString() == "Edit")//编辑方式
            {
                try//保存数据
                {
                    // Update writes the model built above back to its row; a failure is reported
                    // through the catch with statusCode "300".
                    T_HostelRoomBed.Update(model);
                    rm.message = "更新成功";
                    rm.statusCode = "200";
                    return Json(rm, "text/html");
                }
                catch (Exception e)
                {
                    rm.message = "更新失败" + e.ToString();
                    rm.statusCode = "300";
                    return Json(rm, "text/html");
                }
            }
            // Reached only when Action is present but is neither "Add" nor "Edit".
            return View();
        }
        #endregion


        #region Ajax - 根据宿舍ID获取入住人
        /// <summary>
        /// Returns an array-of-pairs text for a room's occupant dropdown, as [value, name] entries
        /// with a "0" placeholder first; two occupants with ids 5 and 8 give three entries: the
        /// placeholder, then 5, then 8.
        /// </summary>
        public ActionResult GetItemInfoByHostelRoom()
        {
            List<T_HostelRoomBed> li = new List<T_HostelRoomBed>();
            // The room comes from a HostelRoomId query value that must be numeric, and each row's
            // student name is shown.
            li = XCode.Entity<T_HostelRoomBed>.FindAll("Select * From T_HostelRoomBed Where F_HostelRoomId=" + int.Parse(Request.QueryString["HostelRoomId"].ToString().Trim()));
            string strOutHtml = "[";
            strOutHtml += "[\"0\",\"请选择入住人\"]";
            // A comma follows the placeholder only when there are occupants, so an empty room
            // yields an array with just the placeholder.
            if (li.Count > 0) {strOutHtml += ",";}
            for (int i = 0; i < li.Count; i++)
            {
                // Every entry except the last one gets a trailing comma, which keeps the array
                // free of a dangling separator.
                if (i != li.Count - 1)
                {
                    strOutHtml += "[\"$Value\", \"$Name\"],".Replace("$Name", li[i].T_Student.F_Name).Replace("$Value", li[i].F_Id.ToString());
                }
                else
                {
                    strOutHtml += "[\"$Value\", \"$Name\"]".Replace("$Name", li[i].T_Student.F_Name).Replace("$Value", li[i].F_Id.ToString());
                }
            }
            strOutHtml += "]";
            return Content(strOutHtml);
        }
        #endregion
    }
}
