/*
 * Backs the admin panel's pages for parent records: a list page, an edit form, and JSON endpoints
 * that page through, delete and save T_Parent rows. Action_GetParentList passes its filters to
 * Static_GetParentList, which builds a where clause from the type, name and year/class filters,
 * reads one page through T_Parent.FindAllByPage, and returns the table and pager as one HTML
 * string. The page size is kept in the "pageItemCount" cookie across requests, so a request with
 * pageSize -1 reuses the last size. Deletes answer "true" or "false"; saves answer a T_AnswerInfo
 * with statusCode "200" or "300".
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using MelteLio.Common;
using System.Web.Script.Serialization;
using System.Text.RegularExpressions;
using MelteLio.Entities;
using MelteLio.Entities.Model.Common;
using MelteLio.Web.ControlPanel.Controllers;
using MelteLio.Web.Areas.Manage.Views;

namespace MelteLio.Web.ControlPanel.Controllers
{
	[AdminAuthorize]
	public class ParentController : Controller
	{
		#region 实体类设置
		/// <summary>
		/// Column captions and their field names are paired by index when the header is built, so
		/// both lists must keep the same length and order. The clicked field name is what the
		/// header passes to Item_OrderBy.
		/// </summary>
		public static string listHeadCn = "年制#年届#班级#学生#家长姓名#家庭电话#家长手机#更新日期";
		public static string listHeadEn = "F_YearNumId#F_YearInId#F_ClassId#F_StudentId#F_Name#F_HomePhone#F_Phone#F_UpdateDate";
		public static string[] Head = listHeadCn.Split('#');
		public static string[] HeadEn = listHeadEn.Split('#');
		#endregion

		/// <summary>
		/// Accepts only comma-separated word identifiers, each optionally followed by asc or desc,
		/// in any case. For example, "F_Name desc, F_Id" matches, while "F_Name)" does not.
		/// </summary>
		private static readonly Regex OrderPattern = new Regex(@"^\s*\w+(\s+(asc|desc))?(\s*,\s*\w+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase);

		private static string NormalizeOrder(string strOrder)
		{
			// Trim throws NullReferenceException on a null order. Any text the pattern rejects
			// becomes "", so FindAllByPage gets no ordering.
			string order = strOrder.Trim();
			return OrderPattern.IsMatch(order) ? order : "";
		}

		#region 静态方法

		#region 按条件获取家长列表
		//按条件获取列表
		public static String Static_GetParentList(string strWhere,string strOrder, int pageSize, int currentPage,string TypeId, string strName,string strYearNumId ,string strYearInId,string strClassId)
		{
			// The caller's strWhere is discarded; the clause is rebuilt only from the typed
			// filters below.
			strWhere = "";
			strOrder = NormalizeOrder(strOrder);

      string seassion = MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount");
			// A pageSize of -1 means "use the remembered size": the cookie value if present,
			// otherwise 20. int.Parse throws if the cookie holds non-numeric text.
			if (pageSize == -1)
			{
				if (seassion == "" || seassion == null)
				{
					pageSize = 20;
				}
				else
				{
					pageSize = int.Parse(seassion.ToString());
				}
			}

			// The cookie is written when it is absent and again whenever it differs from the size
			// in use, so the last size chosen is kept for a year.
			if (seassion == "" || seassion == null)
			{
        MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}
      if (MelteLio.Common.Utils.CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
			{
        MelteLio.Common.Utils.CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
			}

			if (TypeId.Trim() != "")
			{
				// Finds every type whose comma-delimited F_Path contains the id padded to eight
				// digits. For example, TypeId "123" searches for ",00000123,".
				List<T_Type> list = T_Type.FindAll(" F_Path like '%," + TypeId.PadLeft(8, '0').Replace("'", "''") + ",%' ", "", "*", 0, 0);
				TypeId = "";
				for (int i = 0; i < list.Count; i++)
				{
					// Joins the matched ids and drops the trailing comma, so ids 5 and 7 give
					// "5,7".
					TypeId = TypeId + list[i].F_Id.ToString() + ",";
				}
				if (TypeId.Length > 0)
				{
					TypeId = TypeId.Substring(0, TypeId.Length - 1);
				}
				try
				{
					// Each filter prefixes " and" only when the clause already has a condition, so
					// the first filter never starts with a dangling "and".
					if (strWhere.Trim() != "")
					{
						strWhere += " and";
					}
					strWhere += " F_TypeId in(" + TypeId + ") ";

				}
				catch { }
			}



			if (strName.Trim() != "")
			{
				if (strWhere.Trim() != "")
				{
					strWhere += " and";
				}
				// Substring match on the parent name. Single quotes are doubled so the value stays
				// inside the SQL literal.
				strWhere += " F_Name like '%"+strName.Replace("'", "''")+"%' ";
			}

      if (strYearNumId.Trim() != "")
      {
				int yearNumId;
				// The filter is applied only when the value parses as an integer. "all" or
				// non-numeric text leaves this column unfiltered; the year-in and class filters
				// below follow the same rule.
				if (strYearNumId.Trim() != "all" && int.TryParse(strYearNumId.Trim(), out yearNumId))
				{
					if (strWhere.Trim() != "")
					{
						strWhere += " and";
					}
					strWhere += " F_YearNumId=" + yearNumId;
				}
			}

			if (strYearInId.Trim() != "")
			{
				int yearInId;
				if (strYearInId.Trim() != "all" && int.TryParse(strYearInId.Trim(), out yearInId))
				{
					if (strWhere.Trim() != "")
					{
						strWhere += " and";
					}
					strWhere += " F_YearInId=" + yearInId;
				}
			}

			if (strClassId.Trim() != "")
			{
				int classId;
				if (strClassId.Trim() != "all" && int.TryParse(strClassId.Trim(), out classId))
				{
					if (strWhere.Trim() != "")
					{
						strWhere += " and";
					}
					strWhere += " F_ClassId=" + classId;
				}
			}

			String sql="";
			String head="<thead style='text-align:center;'><tr>";
			for (int i = 0; i < Head.Length; i++)
			{
				// "$F_NameEn" must be replaced before "$F_Name", because "$F_Name" is a prefix of
				// it and would otherwise consume part of the longer placeholder.
				head+=   "<th onclick=\"Item_OrderBy('$F_NameEn')\">$F_Name</th>".Replace("$F_NameEn",HeadEn[i]).Replace("$F_Name",Head[i]);
			}
			// A fixed column for the edit link, which has no sort handler.
			head += "<th width=\"70\">操作</th>";
			head += "</tr></thead>";



			sql=sql+"<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"83\" rel=\"jbsxBox\">"+head+"<tbody>";
			int totalCount=0;
			int rowNum=0;
			// Returns only the requested page; totalCount gives the full match count that the
			// pager needs.
			List<T_Parent> listCommon=T_Parent.FindAllByPage(strWhere,strOrder.Trim(),"*",currentPage,pageSize,out rowNum, out totalCount);

			for (int i = 0; i < listCommon.Count; i++)
			{
				#region 用户列
				sql += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:left;'>";
				// Each cell is emitted only while its caption is still in listHeadCn. Removing a
				// caption from that list drops both the header and the cell, which keeps the
				// columns aligned.
				if (listHeadCn.IndexOf("年制") >= 0)
				{
					// A missing related year-num record is shown as a red "已删除" marker instead of
					// throwing on F_Name. Year names are HTML-encoded.
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i].T_YearNum == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(listCommon[i].T_YearNum.F_Name.ToString()));
				}
				if (listHeadCn.IndexOf("年届") >= 0)
				{
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i].T_YearIn == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(listCommon[i].T_YearIn.F_Name.ToString()));
				}
				if (listHeadCn.IndexOf("班级") >= 0)
				{
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i].T_Class == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : listCommon[i].T_Class.F_Name.ToString());
				}

				if (listHeadCn.IndexOf("学生") >= 0)
				{
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i].T_Student == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : listCommon[i].T_Student.F_Name.ToString());
				}

				if (listHeadCn.IndexOf("家长姓名") >= 0)
				{
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i] == null ? "<span style='color:red;line-height:21px;'>已删除</span>" : HttpUtility.HtmlEncode(listCommon[i].F_Name.ToString()));
				}

				if (listHeadCn.IndexOf("家庭电话") >= 0)
				{
					// A null phone renders as an empty cell.
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i].F_HomePhone == null ? "" : HttpUtility.HtmlEncode(listCommon[i].F_HomePhone.ToString()));
				}

				if (listHeadCn.IndexOf("家长手机") >= 0)
				{
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i].F_Phone == null ? "" : HttpUtility.HtmlEncode(listCommon[i].F_Phone.ToString()));
				}

				if (listHeadCn.IndexOf("更新日期") >= 0)
				{
					// Shows only the date part, for example "2020-03-05".
					sql += "<td>$F_Item</td>".Replace("$F_Item", listCommon[i].F_UpdateDate.ToString("yyyy-MM-dd"));
				}

				// Opens Edit in a dialog carrying this row's F_Id and F_TypeId. Replacing "$F_Id"
				// first is harmless, because "$F_TypeId" does not contain that text.
				sql += "<td><a class=\"btnEdit\" href=\"/Parent/Edit?Action=Edit&F_TypeId=$F_TypeId&F_Id=$F_Id\" target=\"dialog\" mask=\"true\" title=\"[家长表]信息编辑\" max=\"true\" rel=\"ItemEditPage\" resizable=\"true\" drawable=\"true\" close=\"Item_closedialog\" param=\"{msg:'gogo'}\"><span>编辑</span></a></td>".Replace("$F_Id", listCommon[i].F_Id.ToString()).Replace("$F_TypeId", listCommon[i].F_TypeId.ToString());
				sql += "</tr>";
				#endregion
			}

sql += "</tbody></table>";

// The pager template; the $IsSelect, row count, page size and current page placeholders are filled
// below.
string pagin = "\r\n<div class='panelBar'><div class='pages'><span>显示</span>\r\n<select class='combox' id='Item_numPerPage' name='Item_numPerPage' onchange='Item_changePageSize(this.value)'>\r\n<option value='10' $IsSelect10>10</option>\r\n<option value='20' $IsSelect20>20</option>\r\n<option value='30' $IsSelect30>30</option>\r\n<option value='50' $IsSelect50>50</option>\r\n</select>\r\n<span>条，共</span><span id='Item_TotalNum'>$F_RowCount</span><span>条</span></div><div class='pagination' rel='jbsxBox' totalcount='$F_RowCount' numperpage='$F_PageSize' pagenumshown='10' currentpage='$F_CurrentPage'></div></div>";
// Marks the option matching the current size as selected. Only 10, 20, 30 and 50 have cases.
switch (pageSize)
{
  case 10:
    pagin=pagin.Replace("$IsSelect10"," Selected='Selected'").Replace("$IsSelect20","").Replace("$IsSelect30","").Replace("$IsSelect50","");
   break;
  case 20:
  pagin=pagin.Replace("$IsSelect10","").Replace("$IsSelect20"," Selected='Selected'").Replace("$IsSelect30","").Replace("$IsSelect50","");
   break;
  case 30:
  pagin=pagin.Replace("$IsSelect10","").Replace("$IsSelect20","").Replace("$IsSelect30"," Selected='Selected'").Replace("$IsSelect50","");
   break;
   case 50:
  pagin=pagin.Replace("$IsSelect10","").Replace("$IsSelect20","").Replace("$IsSelect30","").Replace("$IsSelect50"," Selected='Selected'");
   break;
}
 
// The pagination div's totalcount, numperpage and currentpage attributes are read by the client
// pager to draw page links.
sql+=pagin.Replace("$F_RowCount",totalCount.ToString()).Replace("$F_PageSize",pageSize.ToString()).Replace("$F_CurrentPage",currentPage.ToString());
      return sql;
		}
		#endregion


		#region 按ID删除项目
		public static String Static_DeleteParentByIds(String ids)
		{
			if (ids.Length > 0)
			{
				// Expects a trailing comma and strips the last character unconditionally, so
				// "3,8," becomes "3,8".
				ids = ids.Substring(0, ids.Length - 1);
			}
			try
			{
				string[] arrayId = ids.Split(',');
				for (int i = 0; i < arrayId.Length; i++)
				{
					int id;
					// Deletion stops at the first token that is not an integer, but rows deleted
					// before it stay deleted. An empty input splits into one empty token and
					// returns "false".
					if (!int.TryParse(arrayId[i].Trim(), out id))
					{
						return "false";
					}
					T_Parent.Delete("F_Id=" + id);
				}
			}
			catch
			{
				return "false";
			}
			return "true";
		}
		#endregion

		#endregion

		#region 操作动作

		public ActionResult Edit()
		{
			T_Parent model = new T_Parent();

			// Editing loads the stored row and blanks the password, so the form never carries the
			// stored hash. A non-numeric F_Id makes int.Parse throw.
			if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
			{
				//编辑时直接读取原有信息
				model = T_Parent.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
        model.F_Password = ""; //将密码设置为空
			}
			else
			{
				// A new record takes its type from the query string when one is given, gets both
				// dates set to now, and gets user id 1.
				if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
				{
					model.F_TypeId =int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
				}
				
        model.F_AddDate = DateTime.Now;
				model.F_UpdateDate = DateTime.Now;
				model.F_UserId = 1;

			}
			ViewData.Model = model;
			ViewData["DroupInfo_TrueOrFalse"] = MelteLio.Common.Helper.DroupInfo.Get_TrueFalse();
			ViewData["DroupInfo_Sex"] = MelteLio.Common.Helper.DroupInfo.Get_Sex();
			ViewData["DroupInfo_User"] = T_User.GetItemList();
			ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制","all");
			ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
			ViewData["DroupInfo_Class"] = T_Class.GetItemList("请选择班级");
			// Falls back to 10172 when the TypeId query value is missing or not a number, since
			// both cases throw inside the try.
			int TypeId = 10172;
			try
			{
				TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
			}
			catch
			{
				TypeId = 10172;
			}
			ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
			return View();
		}

		public ActionResult List()
		{
			ViewData["DroupInfo_YearNum"] = T_YearNum.GetItemList("请选择年制", "all");
			ViewData["DroupInfo_YearIn"] = T_YearIn.GetItemList("请选择年届");
			// The class list starts as a placeholder asking the user to choose year-num and
			// year-in first.
			ViewData["DroupInfo_Class"] = MelteLio.Common.Helper.DroupInfo.Get_NullInfo("请先选择年制和年届");
			return View();
		}


		#endregion

		#region 数据交互
		//获取列表
		public ActionResult Action_GetParentList(string strWhere,string strOrder, int pageSize, int currentPage,string TypeId,string strName,string strYearNumId ,string strYearInId,string strClassId)
		{
			List<String> arrCountryId = new List<String>();
			// The HTML is wrapped in a one-element list, so the client reads the markup from
			// element 0 of the JSON array.
			arrCountryId.Add(Static_GetParentList(strWhere, strOrder, pageSize, currentPage,TypeId, strName,strYearNumId ,strYearInId,strClassId));
			return Json(arrCountryId, JsonRequestBehavior.AllowGet);
		}
		//删除
		[HttpPost]
		public ActionResult Action_DeleteParentByIds(String ids)
		{
			List<String> arrCountryId = new List<String>();
			arrCountryId.Add(Static_DeleteParentByIds(ids));
			return Json(arrCountryId, JsonRequestBehavior.AllowGet);
		}

		//提交
		[ValidateInput(false)]	
    public ActionResult Action_Edit_Add()
		{
			T_AnswerInfo result = new T_AnswerInfo();

			#region 执行参数緩存
			// Without an Action field nothing is saved, and the caller gets statusCode "300".
			if (Request.Form["Action"] == null)
			{
				result.message = "添加失败，未传入执行参数！";
				result.statusCode = "300";
				return Json(result, "text/html");
			}
			else
			{
				T_Parent model = new T_Parent();
				if (Request.Form["Action"].ToString() == "Edit")
				{
					// Edit starts from the stored row, so the stored password hash survives when
					// the form's password is left blank.
					model = T_Parent.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
				}
				try
				{
          // A missing form field or an unparsable number throws, which the catch below turns into
          // a "300" reply containing the exception text.
          model.F_Id = int.Parse(Request.Form["F_Id"].ToString());		   		//自增ＩＤ
          model.F_TypeId = int.Parse(Request.Form["F_TypeId"].ToString());		   		//类目ＩＤ
          model.F_YearNumId = int.Parse(Request.Form["F_YearNumId"].ToString());		   		//年制
          model.F_YearInId = int.Parse(Request.Form["F_YearInId"].ToString());		   		//年届
          model.F_ClassId = int.Parse(Request.Form["F_ClassId"].ToString());		   		//班级
          model.F_StudentId = int.Parse(Request.Form["F_StudentId"].ToString());		   		//学生
					model.F_Name = Request.Form["F_Name"].ToString();		   		//家长姓名
          model.F_HomePhone = Request.Form["F_HomePhone"].ToString();		   		//家庭电话
					model.F_Phone = Request.Form["F_Phone"].ToString();		   		//家长手机
					model.F_HomeAddress = Request.Form["F_HomeAddress"].ToString();		   		//家庭地址
					model.F_Account = Request.Form["F_Account"].ToString();		   		//账号
					// On Edit, a blank password keeps the existing hash. On Add, the trimmed
					// password is always MD5-hashed through FormsAuthentication, including when it
					// is blank.
					if (Request.Form["Action"].ToString() == "Edit")
					{
						if (Request.Form["F_Password"].ToString().Trim() != "")
						{
              model.F_Password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["F_Password"].ToString().Trim(), "MD5");		   		//密码
						}
					}
					else
					{
					model.F_Password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(Request.Form["F_Password"].ToString().Trim(), "MD5");		   		//密码
					}
					// F_AddDate comes from the posted form, while F_UpdateDate is always set to
					// the server's current time.
					model.F_AddDate = DateTime.Parse(Request.Form["F_AddDate"].ToString());		   		//添加日期
          model.F_UpdateDate = DateTime.Now;		   		//最后更新日期
          model.F_UserId = int.Parse(Request.Form["F_UserId"].ToString());		   		//被分配人员ＩＤ
					model.F_Bak1 = Request.Form["F_Bak1"].ToString();		   		//备用1
					model.F_Bak2 = Request.Form["F_Bak2"].ToString();		   		//备用2
					model.F_Bak3 = Request.Form["F_Bak3"].ToString();		   		//备用3
					model.F_Bak4 = Request.Form["F_Bak4"].ToString();		   		//备用4
					model.F_Bak5 = Request.Form["F_Bak5"].ToString();		   		//备用5
				}
				catch (Exception ex)
				{
					result.message = "配置失败，系统遇到未知错误，请联系管理员！" + ex.ToString();
					result.statusCode = "300";
					return Json(result, "text/html");
				}
				#endregion
				#region 新建
				if (Request.Form["Action"].ToString() == "Add")
				{
					try
					{
						T_Parent.Save(model);
		   		
						if (model != null)
						{
							// The new id follows "|", so the client can split the message on that
							// character to get the saved record's id.
							result.message = "添加成功|" + model.F_Id.ToString();
							result.statusCode = "200";
							return Json(result, "text/html");
						}
						else
						{
							result.message = "添加失败";
							result.statusCode = "300";
							return Json(result, "text/html");
						}
					}
					catch (Exception ex)
					{
						result.message = "添加失败" + ex.ToString();
						result.statusCode = "300";
						return Json(result, "text/html");
					}
				}
				#endregion

				if (Request.Form["Action"].ToString() == "Edit")
				{
					#region 编辑
					try
					{
					// Any exception from Update is reported as "300" together with its text;
					// success returns "200".
					T_Parent.Update(model);
		   		
						result.message = "更新成功";
						result.statusCode = "200";
						return Json(result, "text/html");
					}
					catch (Exception ex)
					{
						result.message = "更新失败" + ex.ToString();
						result.statusCode = "300";
						return Json(result, "text/html");
					}
					#endregion
				}
			}

			// Reached only when Action is neither "Add" nor "Edit".
			return View();
		}

		#endregion
	}
}
