/*
 * Serves the admin pages that list, add, edit and delete class-teacher log records
 * (T_ClassTeacherLog), and every action sits behind AdminAuthorize. List and Edit fill ViewData
 * with the sources for their dropdowns. The list page then calls Action_GetClassTeacherLogList,
 * which checks the sort through SafeOrder and passes it to Static_GetClassTeacherLogList. That
 * method builds a WHERE clause, fetches one page and returns the table and pager as one HTML
 * string inside a JSON array. Action_Edit_Add saves or updates a record from the posted form and
 * answers with a T_AnswerInfo whose statusCode is "200" or "300".
 */
namespace MelteLio.Web.ControlPanel.Controllers
{
	using MelteLio.Common.Helper;
	using MelteLio.Common.Utils;
	using MelteLio.Entities;
	using MelteLio.Entities.Model.Common;
	using System;
	using System.Collections.Generic;
	using System.Web;
	using System.Web.Mvc;
	using XCode;
	using MelteLio.Web.Areas.Manage.Views;
	using DroupInfo = MelteLio.Common.Helper.DroupInfo;

	[AdminAuthorize]
	public class ClassTeacherLogController : Controller
	{
		/// <summary>
		/// These are the '#'-separated column labels of the list table.
		/// Static_GetClassTeacherLogList also searches this string for each label to decide which
		/// cells a row gets, so removing a label drops both its header and its cell.
		/// </summary>
		public static string listHeadCn = "年制#年届#班级#课程#教师#添加日期#添加人";

		/// <summary>
		/// These field names match listHeadCn position by position. Each one becomes the sort key
		/// that its header sends when clicked, and SafeOrder uses them as the allowed sort fields.
		/// </summary>
		public static string listHeadEn = "F_YearNumId#F_YearInId#F_ClassId#F_CourseId#F_TeacherId#F_AddDate#F_UserId";

		public static string[] Head;

		public static string[] HeadEn;

		/// <summary>
		/// Runs once before the type is first used, so Head and HeadEn are filled with seven
		/// entries each before SafeOrder or the table header reads them.
		/// </summary>
		static ClassTeacherLogController()
		{
			string[] strArrays = listHeadCn.Split(new char[] { '#' });
			ClassTeacherLogController.Head = strArrays;
			strArrays = listHeadEn.Split(new char[] { '#' });
			ClassTeacherLogController.HeadEn = strArrays;
		}

		/// <summary>
		/// Accepts POST only and wraps the single "true" or "false" from the static delete in a
		/// one-element list.
		/// </summary>
		[HttpPost]
		public ActionResult Action_DeleteClassTeacherLogByIds(string ids)
		{
			List<string> strs = new List<string>();
			strs.Add(ClassTeacherLogController.Static_DeleteClassTeacherLogByIds(ids));
			return base.Json(strs, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// Handles both add and edit. Request validation is off for this action, so posted text
		/// reaches the fields without the ASP.NET input check.
		/// </summary>
		[ValidateInput(false)]
		public ActionResult Action_Edit_Add()
		{
			T_AnswerInfo t_AnswerInfo = new T_AnswerInfo();
			// If the form has no Action field, nothing is done and a "300" answer is returned.
			if (base.Request.Form["Action"] == null)
			{
				t_AnswerInfo.message = "添加失败，未传入执行参数！";
				t_AnswerInfo.statusCode = "300";
				return base.Json(t_AnswerInfo, "text/html");
			}
			T_ClassTeacherLog t_ClassTeacherLog = new T_ClassTeacherLog();
			// For Edit, the stored record is loaded first, and the block below then overwrites
			// every field from the form.
			if (base.Request.Form["Action"].ToString() == "Edit")
			{
				t_ClassTeacherLog = T_ClassTeacherLog.FindByF_Id(int.Parse(base.Request.Form["F_Id"].ToString()));
			}
			// Every field is required. A missing key makes ToString throw, and a value that is not
			// a number or date makes Parse throw; both are caught here and returned as "300" with
			// the exception text.
			try
			{
				t_ClassTeacherLog.F_Id = int.Parse(base.Request.Form["F_Id"].ToString());
				t_ClassTeacherLog.F_TypeId = int.Parse(base.Request.Form["F_TypeId"].ToString());
				t_ClassTeacherLog.F_YearNumId = int.Parse(base.Request.Form["F_YearNumId"].ToString());
				t_ClassTeacherLog.F_YearInId = int.Parse(base.Request.Form["F_YearInId"].ToString());
				t_ClassTeacherLog.F_ClassId = int.Parse(base.Request.Form["F_ClassId"].ToString());
				t_ClassTeacherLog.F_CourseId = int.Parse(base.Request.Form["F_CourseId"].ToString());
				t_ClassTeacherLog.F_TeacherId = int.Parse(base.Request.Form["F_TeacherId"].ToString());
				t_ClassTeacherLog.F_Name = base.Request.Form["F_Name"].ToString();
				t_ClassTeacherLog.F_AddDate = DateTime.Parse(base.Request.Form["F_AddDate"].ToString());
				t_ClassTeacherLog.F_UpdateDate = DateTime.Parse(base.Request.Form["F_UpdateDate"].ToString());
				t_ClassTeacherLog.F_UserId = int.Parse(base.Request.Form["F_UserId"].ToString());
				t_ClassTeacherLog.F_Bak1 = base.Request.Form["F_Bak1"].ToString();
				t_ClassTeacherLog.F_Bak2 = base.Request.Form["F_Bak2"].ToString();
				t_ClassTeacherLog.F_Bak3 = base.Request.Form["F_Bak3"].ToString();
				t_ClassTeacherLog.F_Bak4 = base.Request.Form["F_Bak4"].ToString();
				t_ClassTeacherLog.F_Bak5 = base.Request.Form["F_Bak5"].ToString();
			}
			catch (Exception exception)
			{
				Exception ex = exception;
				t_AnswerInfo.message = string.Concat("配置失败，系统遇到未知错误，请联系管理员！", ex.ToString());
				t_AnswerInfo.statusCode = "300";
				return base.Json(t_AnswerInfo, "text/html");
			}
			// Save persists the new entity. On success the message puts the record id after a '|',
			// as in "…|42", so the client can split it off.
			if (base.Request.Form["Action"].ToString() == "Add")
			{
				try
				{
					Entity<T_ClassTeacherLog>.Save(t_ClassTeacherLog);
					if (t_ClassTeacherLog == null)
					{
						t_AnswerInfo.message = "添加失败";
						t_AnswerInfo.statusCode = "300";
						return base.Json(t_AnswerInfo, "text/html");
					}
					t_AnswerInfo.message = string.Concat("添加成功|", t_ClassTeacherLog.F_Id);
					t_AnswerInfo.statusCode = "200";
					return base.Json(t_AnswerInfo, "text/html");
				}
				catch (Exception exception1)
				{
					Exception exception2 = exception1;
					t_AnswerInfo.message = string.Concat("添加失败", exception2.ToString());
					t_AnswerInfo.statusCode = "300";
					return base.Json(t_AnswerInfo, "text/html");
				}
			}
			// Any Action value other than Add or Edit renders the view instead of returning JSON.
			if (base.Request.Form["Action"].ToString() != "Edit")
			{
				return base.View();
			}
			try
			{
				Entity<T_ClassTeacherLog>.Update(t_ClassTeacherLog);
				t_AnswerInfo.message = "更新成功";
				t_AnswerInfo.statusCode = "200";
				return base.Json(t_AnswerInfo, "text/html");
			}
			catch (Exception exception3)
			{
				Exception ex1 = exception3;
				t_AnswerInfo.message = string.Concat("更新失败", ex1.ToString());
				t_AnswerInfo.statusCode = "300";
				return base.Json(t_AnswerInfo, "text/html");
			}
		}

		/// <summary>
		/// The strWhere sent by the client is never used: an empty string is passed instead, so the
		/// filter comes only from the typed parameters.
		/// </summary>
		public ActionResult Action_GetClassTeacherLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strCourseId, string strTeacherId)
		{
			List<string> strs = new List<string>();
			strs.Add(ClassTeacherLogController.Static_GetClassTeacherLogList("", ClassTeacherLogController.SafeOrder(strOrder), pageSize, currentPage, TypeId, strName, strYearNumId, strYearInId, strClassId, strCourseId, strTeacherId));
			return base.Json(strs, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// Accepts only "Field" or "Field asc/desc", where Field is in HeadEn or is F_Id, in any
		/// letter case; anything else returns "", meaning no explicit order. For example, "
		/// F_AddDate  DESC" splits into ["F_AddDate","DESC"] and returns "F_AddDate DESC", while
		/// "F_AddDate desc x" has three parts and returns "".
		/// </summary>
		private static string SafeOrder(string strOrder)
		{
			string[] parts = (strOrder ?? "").Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0 || parts.Length > 2 || (Array.IndexOf(ClassTeacherLogController.HeadEn, parts[0]) < 0 && parts[0] != "F_Id"))
			{
				return "";
			}
			if (parts.Length == 2 && !parts[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
			{
				return "";
			}
			return string.Join(" ", parts);
		}

		/// <summary>
		/// With no F_Id in the query string, a blank record is prepared for adding; otherwise the
		/// stored record is loaded for editing.
		/// </summary>
		public ActionResult Edit()
		{
			T_ClassTeacherLog t_ClassTeacherLog = new T_ClassTeacherLog();
			if (base.Request.QueryString["F_Id"] == null || !(base.Request.QueryString["F_Id"].ToString().Trim() != ""))
			{
				// An optional F_TypeId in the query string presets the type of the new record.
				if (base.Request.QueryString["F_TypeId"] != null && base.Request.QueryString["F_TypeId"].ToString().Trim() != "")
				{
					t_ClassTeacherLog.F_TypeId = int.Parse(base.Request.QueryString["F_TypeId"].ToString().Trim());
				}
				// A new record starts with the current time as both dates and user id 1.
				t_ClassTeacherLog.F_AddDate = DateTime.Now;
				t_ClassTeacherLog.F_UpdateDate = DateTime.Now;
				t_ClassTeacherLog.F_UserId = 1;
				// The class and course lists depend on the chosen year values, so on a new record
				// they start as placeholder lists.
				base.ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
				base.ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfo("请先选择年制");
			}
			else
			{
				t_ClassTeacherLog = T_ClassTeacherLog.FindByF_Id(int.Parse(base.Request.QueryString["F_Id"].ToString()));
				// For an existing record, the class and course lists are filled from the year-num
				// and year-in ids stored on it.
				base.ViewData["DroupInfo_Class"] = T_Class.GetItemListByYearNumIdAndYearInId(t_ClassTeacherLog.F_YearNumId.ToString(), t_ClassTeacherLog.F_YearInId.ToString(), "请选择班级");
				base.ViewData["DroupInfo_Course"] = T_YearNumCourseRela.GetItemListByYearNumId(t_ClassTeacherLog.F_YearNumId.ToString(), "请选择课程");
			}
			base.ViewData.Model = t_ClassTeacherLog;
			base.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
			base.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
			base.ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择用户");
			base.ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
			base.ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
			// TypeId from the query string picks the type list; if it is missing or not a number,
			// the parse throws and 10165 is used.
			int num = 10165;
			try
			{
				num = int.Parse(base.Request.QueryString["TypeId"].ToString());
			}
			catch
			{
				num = 10165;
			}
			base.ViewData["DroupInfo_Type"] = T_Type.GetItemList(num);
			return base.View();
		}

		/// <summary>
		/// Fills the filter dropdowns. Class and course start as placeholders, just as on a new
		/// Edit form.
		/// </summary>
		public ActionResult List()
		{
			base.ViewData["DroupInfo_User"] = T_User.GetItemListForSearch("请选择教师");
			base.ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
			base.ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
			base.ViewData["DroupInfo_Class"] = DroupInfo.Get_NullInfo("请先选择年制和年届");
			base.ViewData["DroupInfo_Course"] = DroupInfo.Get_NullInfo("请先选择年制");
			return base.View();
		}

		/// <summary>
		/// Drops the last character of the list, so "3,7," becomes "3,7" and deletes rows 3 and
		/// then 7. If any id fails to parse, the loop stops and returns "false", but earlier
		/// deletes stay done. Empty input splits to [""], which fails to parse and also returns
		/// "false".
		/// </summary>
		public static string Static_DeleteClassTeacherLogByIds(string ids)
		{
			if (ids.Length > 0)
			{
				ids = ids.Substring(0, ids.Length - 1);
			}
			try
			{
				string[] strArrays = ids.Split(new char[] { ',' });
				for (int i = 0; i < (int)strArrays.Length; i++)
				{
					XCode.Entity<T_ClassTeacherLog>.Delete(string.Concat("F_Id=", int.Parse(strArrays[i].Trim())));
				}
			}
			catch
			{
				return "false";
			}
			return "true";
		}

		public static string Static_GetClassTeacherLogList(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strYearNumId, string strYearInId, string strClassId, string strCourseId, string strTeacherId)
		{
			// A pageSize of -1 means "use the saved size": the cookie value, or 20 if there is
			// none.
			string cookieValue = CookieHelper.GetCookieValue("pageItemCount");
			if (pageSize == -1)
			{
				if (cookieValue == "" || cookieValue == null)
				{
					pageSize = 20;
				}
				else
				{
					pageSize = int.Parse(cookieValue);
				}
			}
			// The cookie is written, for one year, when it is missing or when it differs from the
			// size now in use.
			if (cookieValue == "" || cookieValue == null)
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}
			if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
			{
				CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}
			// Left-pads TypeId with zeros to eight digits and matches every T_Type whose F_Path
			// contains it between commas. The ids found are joined into the IN list below, so
			// "165" searches for ",00000165,".
			if (TypeId.Trim() != "")
			{
				List<T_Type> tTypes = Entity<T_Type>.FindAll(string.Concat(" F_Path like '%,", TypeId.PadLeft(8, '0').Replace("'", "''"), ",%' "), "", "*", 0, 0);
				TypeId = "";
				for (int i = 0; i < tTypes.Count; i++)
				{
					TypeId = string.Concat(TypeId, tTypes[i].F_Id.ToString(), ",");
				}
				if (TypeId.Length > 0)
				{
					TypeId = TypeId.Substring(0, TypeId.Length - 1);
				}
				try
				{
					// Each filter adds " and" only when strWhere already has text, so the clauses
					// join correctly whichever ones are present.
					if (strWhere.Trim() != "")
					{
						strWhere = string.Concat(strWhere, " and");
					}
					strWhere = string.Concat(strWhere, " F_TypeId in(", TypeId, ") ");
				}
				catch
				{
				}
			}
			if (strName.Trim() != "")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = string.Concat(strWhere, " and");
				}
				strWhere = string.Concat(strWhere, " F_Name like '%", strName.Replace("'", "''"), "%' ");
			}
			// For these id filters, an empty value or "all" means no filter ("0" for the teacher
			// filter). Any other value goes through int.Parse, so text that is not a number throws
			// out of this method.
			if (strYearNumId.Trim() != "" && strYearNumId.Trim() != "all")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = string.Concat(strWhere, " and");
				}
				strWhere = string.Concat(strWhere, " F_YearNumId=", int.Parse(strYearNumId.Trim()));
			}
			if (strYearInId.Trim() != "" && strYearInId.Trim() != "all")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = string.Concat(strWhere, " and");
				}
				strWhere = string.Concat(strWhere, " F_YearInId=", int.Parse(strYearInId.Trim()));
			}
			if (strClassId.Trim() != "" && strClassId.Trim() != "all")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = string.Concat(strWhere, " and");
				}
				strWhere = string.Concat(strWhere, " F_ClassId=", int.Parse(strClassId.Trim()));
			}
			if (strCourseId.Trim() != "" && strCourseId.Trim() != "all")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = string.Concat(strWhere, " and");
				}
				strWhere = string.Concat(strWhere, " F_CourseId=", int.Parse(strCourseId.Trim()));
			}
			if (strTeacherId.Trim() != "" && strTeacherId.Trim() != "0")
			{
				if (strWhere.Trim() != "")
				{
					strWhere = string.Concat(strWhere, " and");
				}
				strWhere = string.Concat(strWhere, " F_TeacherId=", int.Parse(strTeacherId.Trim()));
			}
			// str holds the whole response. str1 holds the header row: one th per Head entry,
			// whose click sends the matching HeadEn name back as the sort key.
			string str = "";
			string str1 = "<thead style='text-align:center;'><tr>";
			for (int j = 0; j < (int)ClassTeacherLogController.Head.Length; j++)
			{
				str1 = string.Concat(str1, "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn", ClassTeacherLogController.HeadEn[j]).Replace("$F_Name", ClassTeacherLogController.Head[j]));
			}
			str1 = string.Concat(str1, "</tr></thead>");
			str = string.Concat(str, "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">", str1, "<tbody>");
			int num = 0;
			int num1 = 0;
			// Returns only the requested page. The value in num is later written into the pager as
			// the total count.
			List<T_ClassTeacherLog> tClassTeacherLogs = Entity<T_ClassTeacherLog>.FindAllByPage(strWhere, strOrder.Trim(), "*", currentPage, pageSize, out num1, out num);
			for (int k = 0; k < tClassTeacherLogs.Count; k++)
			{
				str = string.Concat(str, "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>");
				// Cells are written in the same order as the header labels. Each related name is
				// HTML-encoded, and the cell is empty when the relation is null.
				if (ClassTeacherLogController.listHeadCn.IndexOf("年制") >= 0)
				{
					str = string.Concat(str, "<td>$F_Item</td>".Replace("$F_Item", (tClassTeacherLogs[k].T_YearNum == null ? "" : HttpUtility.HtmlEncode(tClassTeacherLogs[k].T_YearNum.F_Name.ToString()))));
				}
				if (ClassTeacherLogController.listHeadCn.IndexOf("年届") >= 0)
				{
					str = string.Concat(str, "<td>$F_Item</td>".Replace("$F_Item", (tClassTeacherLogs[k].T_YearIn == null ? "" : HttpUtility.HtmlEncode(tClassTeacherLogs[k].T_YearIn.F_Name.ToString()))));
				}
				if (ClassTeacherLogController.listHeadCn.IndexOf("班级") >= 0)
				{
					// When a record's class is gone, a red placeholder is shown instead of a name.
					str = string.Concat(str, "<td>$F_Item</td>".Replace("$F_Item", (tClassTeacherLogs[k].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : tClassTeacherLogs[k].T_Class.F_Name.ToString())));
				}
				if (ClassTeacherLogController.listHeadCn.IndexOf("课程") >= 0)
				{
					str = string.Concat(str, "<td>$F_Item</td>".Replace("$F_Item", (tClassTeacherLogs[k].T_Course == null ? "" : HttpUtility.HtmlEncode(tClassTeacherLogs[k].T_Course.F_Name.ToString()))));
				}
				if (ClassTeacherLogController.listHeadCn.IndexOf("教师") >= 0)
				{
					// Shows the teacher's name in green, or a red placeholder when no teacher is
					// set.
					str = string.Concat(str, "<td>$F_Item</td>".Replace("$F_Item", (tClassTeacherLogs[k].T_Teacher == null ? "<span style='color:red;'>未配置</span>" : string.Concat("<span style='color:green;'>", HttpUtility.HtmlEncode(tClassTeacherLogs[k].T_Teacher.F_Name.ToString()), "</span>"))));
				}
				if (ClassTeacherLogController.listHeadCn.IndexOf("添加日期") >= 0)
				{
					str = string.Concat(str, "<td>$F_Item</td>".Replace("$F_Item", tClassTeacherLogs[k].F_AddDate.ToString("yyyy-MM-dd")));
				}
				if (ClassTeacherLogController.listHeadCn.IndexOf("添加人") >= 0)
				{
					str = string.Concat(str, "<td>$F_Item</td>".Replace("$F_Item", (tClassTeacherLogs[k].T_User == null ? "" : HttpUtility.HtmlEncode(tClassTeacherLogs[k].T_User.F_Name.ToString()))));
				}
				str = string.Concat(str, "</tr>");
			}
			str = string.Concat(str, "</tbody></table>");
			// Pager markup: $IsSelectN marks the chosen page size, and $F_RowCount, $F_PageSize
			// and $F_CurrentPage are filled in below.
			string str2 = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
			// For a page size of 10, 20, 30 or 50, exactly one option gets Selected and the other
			// markers are cleared.
			switch (pageSize)
			{
				case 10:
				{
					str2 = str2.Replace("$IsSelect10", " Selected='Selected'").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				}
				case 20:
				{
					str2 = str2.Replace("$IsSelect10", "").Replace("$IsSelect20", " Selected='Selected'").Replace("$IsSelect30", "").Replace("$IsSelect50", "");
					break;
				}
				case 30:
				{
					str2 = str2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", " Selected='Selected'").Replace("$IsSelect50", "");
					break;
				}
				case 50:
				{
					str2 = str2.Replace("$IsSelect10", "").Replace("$IsSelect20", "").Replace("$IsSelect30", "").Replace("$IsSelect50", " Selected='Selected'");
					break;
				}
			}
			// Adds the pager after the table, with the total count, page size and current page
			// filled in, so the client gets a single HTML string.
			str = string.Concat(str, str2.Replace("$F_RowCount", num.ToString()).Replace("$F_PageSize", pageSize.ToString()).Replace("$F_CurrentPage", currentPage.ToString()));
			return str;
		}
	}
}
