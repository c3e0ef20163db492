/*
 * Serves the admin city pages. It builds an HTML city table with a paging bar, deletes cities from
 * an id list, loads and saves the add/edit form, and answers a province-to-city dropdown lookup.
 * The Action_ methods wrap the static builders and return their string result inside a one-element
 * JSON array. For the list, filter text is built from the type, name and province inputs. It goes
 * to T_City.FindAllByPage with a sort expression first checked against HeadEn. Head and HeadEn are
 * static, shared by every request, and must stay aligned index by index. The chosen page size
 * lives in the pageItemCount cookie, which each list request reads and may rewrite.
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
using MelteLio.Web.Areas.Manage.Views;
using WebAction = MelteLio.Common.Helper.WebAction;

namespace MelteLio.Web.ControlPanel.Controllers
{
    [AdminAuthorize]
    public class CityController : Controller
    {
        /// <summary>
        /// 此页面的列表头及排序 中文-英文
        /// 列表可配置
        /// </summary>
        public static string listHeadCn = "省份#名称#排序#更新日期#添加人";
        /// <summary>
        /// Column names paired by position with listHeadCn. They are also the only column names
        /// SafeOrder lets through as a sort key. For example, the header cell "名称" sends "F_Name"
        /// when clicked.
        /// </summary>
        public static string listHeadEn = "F_ProvinceId#F_Name#F_SortOrder#F_UpdateDate#F_UserId";
        /// <summary>
        /// Split once at type load. Head[1] is "名称" and HeadEn[1] is "F_Name", so index i of both
        /// arrays describes the same column.
        /// </summary>
        public static string[] Head = listHeadCn.Split('#');
        public static string[] HeadEn = listHeadEn.Split('#');

        /// <summary>
        /// 获取记录列表
        /// </summary>
        /// <returns>返回Json</returns>
        public static string Static_GetCityList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strProvinceId)
        {
            // listContent collects the whole returned HTML (table, then paging bar). pageContent
            // holds only the paging bar until it is appended at the end.
            string listContent = "";
            string pageContent = "";

            //显示条数
            string pageItemCount = CookieHelper.GetCookieValue("pageItemCount");
            // A pageSize of -1 lets the cookie decide. A cookie of "30" gives 30 and no cookie
            // gives 20. A non-numeric cookie makes int.Parse throw out of this method.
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
            // The cookie is rewritten whenever the requested size differs from it. Picking 50 in
            // the dropdown therefore becomes the default for the next -1 request.
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                //持久化显示设置
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            //栏目ID处理
            if (TypeId.Trim() != "")
            {
                //这里根据TypeId选择该类下所有子类
                List<T_Type> fList = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
                // The type lookup above pads the id to eight digits, so "12" becomes ",00000012,".
                // Any type whose comma-delimited F_Path contains that value matches, so the filter
                // covers the type and its subtypes. TypeId is then reused to hold the matched ids.
                TypeId = "";
                for (int iTypeId = 0; iTypeId < fList.Count; iTypeId++)
                {
                    TypeId = TypeId + fList[iTypeId].F_Id.ToString() + ",";
                }
                // Drops the trailing comma, so "5,9," becomes "5,9". With no matching types the
                // list stays empty and the clause below gets an empty in().
                if (TypeId.Length > 0)
                {
                    TypeId = TypeId.Substring(0, TypeId.Length - 1);
                }
                try
                {
                    // " and" is added only when strWhere already has text, so the first condition
                    // carries no leading and. Name "he" plus province 3 gives " F_Name like '%he%'
                    // and F_ProvinceId=3".
                    if (strWhere.Trim() != "") { strWhere += " and"; }
                    strWhere = strWhere + " F_TypeId in(" + TypeId + ") ";
                }
                catch { }
            }
            //名称处理
            if (strName.Trim() != "")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Single quotes are doubled so the name stays inside the SQL literal: O'Ha becomes
                // O''Ha.
                strWhere = strWhere + " F_Name like '%" + strName.Replace("'", "''") + "%' ";
            }
            //ProvinceId
            if (strProvinceId.Trim() != "" && strProvinceId.Trim() != "0")
            {
                if (strWhere.Trim() != "") { strWhere += " and"; }
                // Parsing to int and printing it back means only a number reaches the filter.
                // Non-numeric input throws FormatException out of the method. Empty or "0" skips
                // the filter and lists every province.
                strWhere = strWhere + " F_ProvinceId=" + int.Parse(strProvinceId.Trim()).ToString();
            }

            //-------Table部分-------
            //初始化Table
            string tableHead = "<thead style='text-align:center;'><tr>";
            for (int iCount = 0; iCount < Head.Length; iCount++)
            {
                // $F_NameEn is replaced before $F_Name because "$F_Name" is a prefix of
                // "$F_NameEn". Reversing the order would corrupt the onclick argument.
                // Item_OrderBy receives the English column name.
                tableHead += "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", HeadEn[iCount]).Replace("$F_Name", Head[iCount]);
            }
            tableHead += "</tr></thead>";
            listContent += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">" + tableHead + "<tbody>";


            //正文部分
            int fRowCount = 0;
            int fPageCount = 0;

            #region 获取分页内容
            // currentPage and pageSize go straight to the paged query. fRowCount comes back
            // through the out parameter and feeds the totals in the paging bar.
            List<T_City> fCityList = T_City.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out fPageCount, out fRowCount);
            for (int iList = 0; iList < fCityList.Count; iList++)
            {
                listContent += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
                // A cell is emitted only when its Chinese label appears in listHeadCn. Cell order,
                // however, is fixed by this code, so reordering listHeadCn moves the header cells
                // but not the data cells.
                if (listHeadCn.IndexOf("省份") >= 0)
                {
                    // Reads the name through the related T_Province record. A null name gives an
                    // empty cell.
                    listContent += "<td>$F_Item</td>".Replace("$F_Item", fCityList[iList].T_Province.F_Name == null ? "" : fCityList[iList].T_Province.F_Name.ToString());
                }
                if (listHeadCn.IndexOf("名称") >= 0)
                {
                    // The name is HTML-encoded before it goes into the cell, so markup in stored
                    // names shows as text.
                    listContent += "<td>$F_Item</td>".Replace("$F_Item", fCityList[iList].F_Name == null ? "" : HttpUtility.HtmlEncode(fCityList[iList].F_Name.ToString()));
                }
                if (listHeadCn.IndexOf("排序") >= 0)
                {
                    listContent += "<td>$F_Item</td>".Replace("$F_Item", fCityList[iList].F_SortOrder.ToString());
                }
                if (listHeadCn.IndexOf("更新日期") >= 0)
                {
                    listContent += "<td>$F_Item</td>".Replace("$F_Item", fCityList[iList].F_UpdateDate.ToString());
                }
                if (listHeadCn.IndexOf("添加人") >= 0)
                {
                    listContent += "<td>$F_Item</td>".Replace("$F_Item", fCityList[iList].T_User.F_Name == null ? "" : HttpUtility.HtmlEncode(fCityList[iList].T_User.F_Name.ToString()));
                }
                listContent += "</tr>";
            }
            #endregion
            //foot
            listContent += "</tbody></table>";

            #region 分页部分
            // $F_RowCount appears twice in this template. string.Replace substitutes every
            // occurrence, so one call fills both the visible count and the totalcount attribute.
            pageContent = @"
<div class='panelBar'><div class='pages'><span>显示</span>
<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>
<option value='10' $IsSelect10>10</option>
<option value='20' $IsSelect20>20</option>
<option value='30' $IsSelect30>30</option>
<option value='50' $IsSelect50>50</option>
</select>
<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
            // Only 10, 20, 30 and 50 have a case. Any other size matches none of them, and the
            // $IsSelect placeholders are left in the output.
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
            // Fills the totals and current page the pagination widget reads from its attributes.
            listContent += pageContent.Replace("$F_RowCount", fRowCount.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString());

            #endregion

            return listContent;
        }

        /// <summary>
        /// 删除一组记录
        /// </summary>
        /// <returns>操作是否成功</returns>
        public static string Static_DeleteCityByIds(string ids)
        {
            // The id list is expected to end with a comma, as in "3,7,", which is cut to "3,7". An
            // empty string stays empty, fails to parse below, and returns "false".
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            try
            {
                string[] ArrIds = ids.Split(',');
                for (int iCount = 0; iCount < ArrIds.Length; iCount++)
                {
                    // Each id is parsed to int before it reaches the delete filter. A bad id
                    // throws and the catch returns "false". Ids before it in the list have already
                    // been deleted by then.
                    T_City.Delete("F_Id=" + int.Parse(ArrIds[iCount].Trim()).ToString());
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
            T_City fInfo = new T_City();

            // A non-empty F_Id loads the existing record. Otherwise a new record gets the current
            // time for both dates and the current user as owner.
            if ((Request.QueryString["F_Id"] != null) && (Request.QueryString["F_Id"].ToString().Trim() != ""))
            {
                fInfo = T_City.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                // 新增处理
                if ((Request.QueryString["F_TypeId"] != null) && (Request.QueryString["F_TypeId"].ToString().Trim() != ""))
                {
                    fInfo.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
                fInfo.F_AddDate = DateTime.Now;
                fInfo.F_UpdateDate = DateTime.Now;
                fInfo.F_UserId = WebAction.GetUserId();
            }

            //默认值设定 
            ViewData.Model = fInfo;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_User"] = T_User.GetItemList();
            ViewData["DroupInfo_Province"] = T_Province.GetItemList();

            // This runs after the model is assigned but changes the same object, so the view still
            // sees a province passed in the query string. It also overrides the province of a
            // loaded record.
            if ((Request.QueryString["F_ProvinceId"] != null) && (Request.QueryString["F_ProvinceId"].ToString().Trim() != ""))
            {
                fInfo.F_ProvinceId = int.Parse(Request.QueryString["F_ProvinceId"].ToString());
            }

            //栏目ID特殊处理
            int TypeId = 1000010195;
            // A missing or non-numeric TypeId throws, and the catch falls back to the default root
            // for the type dropdown.
            try { TypeId = int.Parse(Request.QueryString["TypeId"].ToString()); }
            catch { TypeId = 1000010195; }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);

            return View();
        }


        /// <summary>
        /// Jquery列表页面
        /// </summary>
        public ActionResult List()
        {
            return View();
        }

        #region Action部分
        /// <summary>
        /// 获取更新列表信息
        /// </summary>
        /// <returns>Json</returns>
        public ActionResult Action_GetCityList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strProvinceId)
        {
            List<string> txtcontent = new List<string>();
            // The client's strWhere is ignored and "" is passed instead, so filtering comes only
            // from TypeId, strName and strProvinceId. The sort text goes through SafeOrder first.
            txtcontent.Add(Static_GetCityList("", SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strProvinceId));
            return Json(txtcontent, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Accepts one column name from HeadEn, optionally followed by asc or desc in any case.
        /// Anything else returns "", so no sort text is passed on. "F_Name  DESC" becomes "F_Name
        /// DESC" with spaces collapsed and case kept. "F_Id desc" becomes "" because F_Id is not a
        /// listed column.
        /// </summary>
        private static string SafeOrder(string strOrder)
        {
            if (strOrder == null) return "";
            string[] parts = strOrder.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > 2 || Array.IndexOf(HeadEn, parts[0]) < 0) return "";
            if (parts.Length == 2 && parts[1].ToLower() != "asc" && parts[1].ToLower() != "desc") return "";
            return string.Join(" ", parts);
        }


        /// <summary>
        /// 删除一条或一组记录
        /// </summary>
        /// <returns>Json</returns>
        [HttpPost]
        public ActionResult Action_DeleteCityByIds(string ids)
        {
            List<string> txtcontent = new List<string>();
            // The JSON body is ["true"] or ["false"].
            txtcontent.Add(Static_DeleteCityByIds(ids));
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
                // statusCode "300" marks failure and "200" success throughout this action. Replies
                // are JSON sent with a text/html content type.
                answerInfo.message = "添加失败，未传入执行参数！";
                answerInfo.statusCode = "300";
                return Json(answerInfo, "text/html");
            }

            T_City fInfo = new T_City();
            // Edit starts from the stored record, while Add starts from a fresh one. Every field
            // is then overwritten from the form in either case.
            if (Request.Form["Action"].ToString() == "Edit")
            {
                fInfo = T_City.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
            }

            try
            {
                // Every field must be posted. A missing one makes ToString on null throw, and a
                // bad number or date makes Parse throw. Either way the catch below answers with
                // failure and nothing is saved.
                fInfo.F_Id = int.Parse(Request.Form["F_Id"].ToString());
                fInfo.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());
                fInfo.F_ProvinceId = int.Parse(Request.Form["F_ProvinceId"].ToString());
                fInfo.F_Name = Request.Form["F_Name"].ToString();
                fInfo.F_Info = Request.Form["F_Info"].ToString();
                fInfo.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].ToString());
                fInfo.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());
                fInfo.F_UpdateDate = DateTime.Parse(Request.Form["F_UpdateDate"].ToString());
                fInfo.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());
                fInfo.F_Bak1 = Request.Form["F_Bak1"].ToString();
                fInfo.F_Bak2 = Request.Form["F_Bak2"].ToString();
                fInfo.F_Bak3 = Request.Form["F_Bak3"].ToString();
                fInfo.F_Bak4 = Request.Form["F_Bak4"].ToString();
                fInfo.F_Bak5 = Request.Form["F_Bak5"].ToString();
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
                    T_City.Save(fInfo);
                    //是否插入成功
                    if (fInfo != null)
                    {
                        // The success message carries the record id after the pipe, read from
                        // fInfo once Save has returned.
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
                // Action values other than Add and Edit fall through to View().
                if (Request.Form["Action"].ToString() == "Edit")
                {
                    try
                    {
                        T_City.Update(fInfo);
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
                    return View();
                }
            }
        }

        /// <summary>
        /// 获取地区信息
        /// </summary>
        /// <param name="provinceId">省份ID</param>
        /// <returns>处理结果</returns>
        public ActionResult GetItemInfoByProvinceId(string provinceId)
        {
            List<SelectListItem> liItem = new List<SelectListItem>();

            // "0" returns the placeholder list. Any other value must parse as an int or the
            // request throws.
            if (provinceId.Trim().ToLower() == "0")
            {
                liItem = DroupInfoNoUse.Get_NullInfoNew("请选择城市");
            }
            else
            {
                liItem = T_City.GetItemList(true, int.Parse(provinceId));
            }

            List<string[]> txtcontent = new List<string[]>();
            for (int iCount = 0; iCount < liItem.Count; iCount++)
            {
                // Each dropdown item is flattened to a [Value, Text] pair for the client script.
                string[] s = new string[2] { liItem[iCount].Value.ToString(), liItem[iCount].Text.ToString() };
                txtcontent.Add(s);
            }

            return Json(txtcontent, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
