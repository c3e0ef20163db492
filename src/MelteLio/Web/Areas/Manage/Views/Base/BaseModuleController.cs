/*
 * Serves the admin pages for BaseModule records. List sets up the page, and List_Data turns the
 * user's data-scope permissions and search fields into T_BaseModuleParams, then fetches one page
 * through T_BaseModule.GetPager. List_Data either returns that page as an HTML table inside a JSON
 * array or passes the rows to List_Excel for an .xls download. Edit prepares the form model,
 * Action_Edit_Add parses and saves or updates the posted form, Delete marks records and later
 * removes them, and View shows a record only when its Guid matches. ListHead and ListHeadEn are
 * shared by the table and the export, and most actions return null when checkAction refuses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

using MelteLio.Entities;
using MelteLio.Common.Model;
using GemBox.ExcelLite;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class BaseModuleController : BaseSystemAdmin
    {
        /// <summary>
        /// The '#'-separated labels here pair by position with the field names in ListHeadEn for
        /// PageUtils.TableHeader. Each table or Excel column is emitted only if its label is found
        /// by IndexOf in this string, so dropping a label removes that column from both outputs.
        /// </summary>
        public String ListHead = "Id#分类#名称-标题#相册#状态#浏览次数#收藏次数#排序值#更新日期#更新人";
        public String ListHeadEn = "Id#TypeId#Name#Logo#MarkStatus#ViewNum#SaveNum#SortOrder#UpdateDate#UpdateUserId";

		/// <summary>
		/// Prefix of the downloaded export's file name, followed by a timestamp and ".xls".
		/// </summary>
		public const String sign = "BaseModule_";

		[AdminAuthorize("BaseModule_List","")]
		public ActionResult List()
		{
			// Fills the ViewData entries the List view reads: action buttons, the user's
			// permission string and the two search dropdowns.
			ViewData["actions"] = GetActions("BaseModule", "功能按钮");
			ViewData["permit"] = T_User.GetFunctionActionStringByUserId(GetUserId());
			ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
			ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
			return View();
		}

		[AdminAuthorize("BaseModule_List","")]
		public ActionResult List_Data(String strWhere, String strOrder, int pageSize, int currentPage, String TypeId, 
			String strName,  
			String strCommonId, 
			String strMarkStatus, 
			String strSearchType,String strSearchDateType,String strDateBegin,String strDateEnd, 
			String isData = "true", 
			String isAll = "true")
		{
			// The value returned by PageUtils.PageSizeCookie replaces the requested page size.
			pageSize = PageUtils.PageSizeCookie(pageSize);
			T_BaseModuleParams paras = new T_BaseModuleParams();

			// Comma-separated view-action names for this user and function 443; they decide which
			// rows the query may return.
			String funactionStr = T_User.GetFunctionViewActionStringByUserId(GetUserId(), 443);
			
			if (funactionStr.ToLower().Trim() != "")
			{
				String[] arrfunaction = funactionStr.Split(',');
				int funactionCount = 0;
				Boolean isAllData = false;
				
				// BaseModule_AllData wins in either order. If it comes first, isAllData skips
				// Personal; if it comes second, it clears F_PersonalData again. A string with
				// neither name, or an empty string, sets F_NoneData.
				foreach (String str in arrfunaction)
				{
					switch (str)
					{
						case "BaseModule_AllData":
							funactionCount += 1;
							paras.F_AllData = true;
							paras.F_PersonalData = false;
							isAllData = true;
							break;
						case "BaseModule_Personal":
							if (!isAllData)
							{
								funactionCount += 1;
								paras.F_PersonalData = true;
								paras.F_PersonalUserId = GetUserId();
							}
							break;
						default:
							break;
					}
				}
				if (funactionCount == 0)
				{
					paras.F_NoneData = true;
				}
			}
			else
			{
				paras.F_NoneData = true;
			}
			// int.Parse throws on a null or non-numeric TypeId; nothing here catches it.
			paras.F_TypeId = int.Parse(TypeId);
			paras.F_SearchType = strSearchType.DefaultIsNullOrEmpty("");
			paras.F_SearchDateType = strSearchDateType.DefaultIsNullOrEmpty("");
			// The search type decides which filter receives strName. "id" uses the integer-default
			// overload, and an unknown or empty type sets no name filter.
			switch (paras.F_SearchType.Trim().ToLower())
			{
				case "name":
					paras.F_Name = strName.DefaultIsNullOrEmpty("");
					break;

				case "markname":
					paras.F_MarkName = strName.DefaultIsNullOrEmpty("");
					break;

				case "id":
					paras.F_Id = strName.DefaultIsNullOrEmpty(0);
					break;

				case "guid":
					paras.F_Guid = strName.DefaultIsNullOrEmpty("");
					break;

			}
			// Both date types fill the same F_DateBegin and F_DateEnd, and F_SearchDateType tells
			// them apart. A blank bound stays unset, while bad date text makes DateTime.Parse
			// throw.
			switch (paras.F_SearchDateType.Trim().ToLower())
			{
				case "addtime":
					if (strDateBegin.DefaultIsNullOrEmpty("") != "")
					{
						paras.F_DateBegin = DateTime.Parse(strDateBegin);
					}
					if (strDateEnd.DefaultIsNullOrEmpty("") != "")
					{
						paras.F_DateEnd = DateTime.Parse(strDateEnd);
					}
					break;

				case "updatedate":
					if (strDateBegin.DefaultIsNullOrEmpty("") != "")
					{
						paras.F_DateBegin = DateTime.Parse(strDateBegin);
					}
					if (strDateEnd.DefaultIsNullOrEmpty("") != "")
					{
						paras.F_DateEnd = DateTime.Parse(strDateEnd);
					}
					break;

			}
			// A missing or non-numeric status becomes the value -100 rather than failing the
			// request.
			try
			{
				paras.F_MarkStatus = int.Parse(strMarkStatus);
			}
			catch
			{
				paras.F_MarkStatus = -100;
			}
			// "Export all" sets the page size to int.MaxValue so a single page holds every
			// matching row.
			if (isData == "false" && isAll == "true")
			{
				pageSize = int.MaxValue;
			}
			// Any strWhere sent by the client is discarded, so filtering comes only from paras.
			strWhere = "";
			// strOrder must be one or more comma-separated column names made of word characters,
			// dots and brackets, each optionally followed by asc or desc. For example,
			// "F_SortOrder desc, Id" is kept and "Id)" is replaced by "". A null strOrder is
			// passed on unchanged.
			if (strOrder != null && !Regex.IsMatch(strOrder, @"^\s*[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
			{
				strOrder = "";
			}
			T_BaseModulePager pager = T_BaseModule.GetPager(paras, strWhere, strOrder, currentPage, pageSize);
			List<T_BaseModule> models = pager.Data;
			// isData "false" means export. isAll chooses between the ExportAll and ExportPage
			// permission, and a refusal returns null instead of a file.
			if (isData == "false")
			{
				if (isAll.ToLower() == "true")
				{
					if (checkAction("BaseModule_ExportAll", "导出全部") == false)
					{
						return null;
					}
				}
				else
				{
					if (checkAction("BaseModule_ExportPage", "导出当前页") == false)
					{
						return null;
					}
				}
				return List_Excel(models);
			}
			String html = "";
			bool hideDel = false;
			String UserAcitonString = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
			// The needles are wrapped in commas so a name only matches a whole list entry. The
			// checkbox column is hidden only when the user holds neither BaseModule_List nor
			// BaseModule_DeleteMore.
			if (UserAcitonString.IndexOf(",BaseModule_List,".ToLower()) < 0 && UserAcitonString.IndexOf(",BaseModule_DeleteMore,".ToLower()) < 0)
			{
				hideDel = true;
			}
			String head = PageUtils.TableHeader(ListHead.Split('#'), ListHeadEn.Split('#'), hideDel);

			html = html + "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">"
				+ head + "<tbody>";
			for (int i = 0; i < models.Count; i++)
			{
				html = html + "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
				if (!hideDel)
				{
					// The checkbox value carries the row's Id so a bulk delete can collect the
					// selected ids.
					string inputIds = "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\"></td>".Replace("$F_Id", models[i].F_Id.ToString());
					html += inputIds;
				}
				if (ListHead.IndexOf("Id") >= 0)
				{
					html += WebAction.GetTableTdInfo(models[i].F_Id.DefaultIsNullOrEmpty(""));
				}
				if (ListHead.IndexOf("分类") >= 0)
				{
					
					if (models[i].T_Type == null)
					{
						html += WebAction.GetTableTdInfo("");
					}
					else
					{
						html += WebAction.GetTableTdInfo(models[i].T_Type.F_Name.DefaultIsNullOrEmpty(""));
					}
				}
				if (ListHead.IndexOf("名称-标题") >= 0)
				{
					// The name is HTML-encoded and passed with "left" and "bold" as extra cell
					// arguments.
					html += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(models[i].F_Name.DefaultIsNullOrEmpty("")), "left", "", "bold");
				}
				if (ListHead.IndexOf("相册") >= 0)
				{
					html += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[i].F_Logo, 100, 100));
				}
				if (ListHead.IndexOf("状态") >= 0)
				{
					html += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[i].F_MarkStatus));
				}
				if (ListHead.IndexOf("浏览次数") >= 0)
				{
					html += WebAction.GetTableTdInfo(models[i].F_ViewNum.DefaultIsNullOrEmpty(""));
				}
				if (ListHead.IndexOf("收藏次数") >= 0)
				{
					html += WebAction.GetTableTdInfo(models[i].F_SaveNum.DefaultIsNullOrEmpty(""));
				}
				if (ListHead.IndexOf("排序值") >= 0)
				{
					html += WebAction.GetTableTdInfo(models[i].F_SortOrder.DefaultIsNullOrEmpty(""));
				}
				if (ListHead.IndexOf("更新日期") >= 0)
				{
					html += WebAction.GetTableTdInfo(models[i].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"));
				}
				if (ListHead.IndexOf("更新人") >= 0)
				{
					html += WebAction.GetTableTdInfo(models[i].T_UpdateUser == null ? "" : HttpUtility.HtmlEncode(models[i].T_UpdateUser.F_Name.DefaultIsNullOrEmpty("")));
				}
				String tdActionStr = "";
				String tdEditActionStr = "";
				String tdViewActionStr = "";
				String actionString = GetUserAcitonString().ToLower();
				if (actionString.IndexOf(",BaseModule_Edit,".ToLower()) >= 0)
				{
					// These anchor templates are formatted later with: {0} Id, {1} TypeId, {2} a
					// double quote, {3}/{4} braces, {5} the encoded name and {6} the Guid. The
					// braces come in as arguments because literal braces would break
					// String.Format. For example, param={2}{3}msg:'gogo'{4}{2} becomes
					// param="{msg:'gogo'}".
					tdEditActionStr = "\r\n<a class='btnEdit' href='/Manage/BaseModule/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='BaseModule_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>编辑</span>\r\n</a>";
				}
				if (actionString.IndexOf(",BaseModule_View,".ToLower()) >= 0)
				{
					tdViewActionStr = "\r\n<a class='btnView' href='/Manage/BaseModule/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='BaseModule_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>\r\n<span>查看</span>\r\n</a>";
				}
				if (actionString.IndexOf(",BaseModule_Delete,".ToLower()) >= 0)
				{
					tdActionStr = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
				}
				// Formatting runs in two stages. This call only places the delete, edit and view
				// anchors into the cell, and their placeholders survive because arguments are not
				// parsed. The next call fills those placeholders.
				String tdHtml = String.Format("\r\n<td>\r\n{0}\r\n{1}\r\n{2}\r\n</td>", tdActionStr, tdEditActionStr,tdViewActionStr);
				html += String.Format(tdHtml, models[i].F_Id.ToString(), models[i].F_TypeId.ToString(), "\"",
					"{", "}",HttpUtility.HtmlEncode(models[i].F_Name), models[i].F_Guid.ToString());
				html += "</tr>";
			}
			html += "</tbody></table>";
			// Appends the pager footer built from the total row count, current page and timing
			// returned by GetPager.
			html = html + PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
			List<String> res = new List<String>();
			res.Add(html);
			// The table is returned as a one-element JSON array, and GET requests are allowed.
			return Json(res, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// Header labels go in row 0 and records start at row rowStar. Data columns are fixed at 0
		/// to 9, so they line up with the headers only while ListHead keeps its current order.
		/// </summary>
		public FileResult List_Excel(List<T_BaseModule> models)
		{
			IList<String> titles = new List<string>();
			for (int i = 0; i < StringHelper.Split(ListHead, new string[] { "#" }).Length; i++)
			{
				titles.Add(StringHelper.Split(ListHead, new string[] { "#" })[i]);
			}
			String NewfileName = sign + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
			// The workbook is saved to a randomly named temp file, read back into memory and
			// deleted, so only the bytes reach the response.
			String filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
			ExcelFile file = new ExcelFile();
			ExcelWorksheet sheet = file.Worksheets.Add("Sheet1");

			var rowStar = 1;
			if (titles != null && titles.Count > 0)
			{
				for (var i = 0; i < titles.Count; i++)
				{
					sheet.Columns[i].Style.HorizontalAlignment = (HorizontalAlignmentStyle.Center);
					sheet.Columns[i].Width = 6000;
					sheet.Rows[0].Height = 360;
					sheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
					sheet.Cells[0, i].Value = titles[i];
					sheet.Cells[0, i].Style.Font.Size = 210;
					sheet.Cells[0, i].Style.Font.Color = Color.White;
					sheet.Cells[0, i].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, Color.Gray, Color.Gray);
				}
			}
			for (var n = 0; n < models.Count; n++)
			{
				sheet.Rows[n + rowStar].Height = 360;
				sheet.Rows[n + rowStar].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
				if (ListHead.IndexOf("Id") >= 0)
				{
					sheet.Cells[n + rowStar, 0].Value = models[n].F_Id.ToString();
				}
				if (ListHead.IndexOf("分类") >= 0)
				{
					sheet.Cells[n + rowStar, 1].Value = models[n].T_Type == null ? "" : models[n].T_Type.F_Name.ToString();
				}
				if (ListHead.IndexOf("名称-标题") >= 0)
				{
					sheet.Cells[n + rowStar, 2].Value = models[n].F_Name == null ? "" : models[n].F_Name.ToString();
				}
				if (ListHead.IndexOf("相册") >= 0)
				{
					sheet.Cells[n + rowStar, 3].Value = models[n].F_Logo == null ? "" : models[n].F_Logo.ToString();
				}
				if (ListHead.IndexOf("状态") >= 0)
				{
					sheet.Cells[n + rowStar, 4].Value = models[n].F_MarkStatus.ToString();
				}
				if (ListHead.IndexOf("浏览次数") >= 0)
				{
					sheet.Cells[n + rowStar, 5].Value = models[n].F_ViewNum.ToString();
				}
				if (ListHead.IndexOf("收藏次数") >= 0)
				{
					sheet.Cells[n + rowStar, 6].Value = models[n].F_SaveNum.ToString();
				}
				if (ListHead.IndexOf("排序值") >= 0)
				{
					sheet.Cells[n + rowStar, 7].Value = models[n].F_SortOrder.ToString();
				}
				if (ListHead.IndexOf("更新日期") >= 0)
				{
					// Unlike the HTML table, the export writes raw values: the numeric status, the
					// default date string and the updater's id instead of a name.
					sheet.Cells[n + rowStar, 8].Value = models[n].F_UpdateDate.ToString();
				}
				if (ListHead.IndexOf("更新人") >= 0)
				{
					sheet.Cells[n + rowStar, 9].Value = models[n].F_UpdateUserId.ToString();
				}
			}
			file.SaveXls(filename);

			byte[] fileData = System.IO.File.ReadAllBytes(filename);
			System.IO.File.Delete(filename);
			return File(fileData, "application/ms-excel", NewfileName);
		}
		/*
			编辑页面调用
		*/
		public ActionResult Edit()
		{

			// With an F_Id in the query string, Edit needs edit permission and loads the record.
			// Otherwise it needs add permission and starts a new model with an optional preset
			// type and the current dates.
			T_BaseModule model = new T_BaseModule();
			ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
			ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
			ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
			if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
			{
				if (checkAction("BaseModule_Edit", "编辑") == false)
				{
					return null;
				}
				model = T_BaseModule.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
			}
			else
			{
				if (checkAction("BaseModule_Add", "添加") == false)
				{
					return null;
				}
				if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
				{
					model.F_TypeId = (int.Parse(Request.QueryString["F_TypeId"].ToString().Trim()));
				}
				model.F_AddDate = (DateTime.Now);
				model.F_UpdateDate = (DateTime.Now);
			}
			// A missing TypeId makes ToString throw on null, and bad text makes int.Parse throw.
			// Both fall back to 10429 for the type dropdown.
			int TypeId = 10429;
			try
			{
				TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
			}
			catch
			{
				TypeId = 10429;
			}
			ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
			ViewData.Model = model;
			return View();
		}

		/*
			编辑页面提交内容到后台，添加与编辑信息
		*/
		[ValidateInput(false)]
		public ActionResult Action_Edit_Add()
		{
			AjaxModel modelAjax = new AjaxModel();
			// Without an Action field nothing is parsed or saved.
			if (Request.Form["Action"] == null)
			{
				return Json(ReturnInfo.field("添加失败，未传入执行参数！"));
			}
			T_BaseModule model = new T_BaseModule();
			if (Request.Form["Action"].ToString() == "Edit")
			{
				// In Edit mode the stored record is loaded first, so fields not posted below keep
				// their saved values.
				model = T_BaseModule.FindByF_Id(int.Parse(Request.Form["F_Id"].ToString()));
			}
			try
			{
				// Every int.Parse here turns a missing field into "" and throws, and the catch
				// below returns that message. F_Id must therefore be posted even when adding, for
				// example "0".
				model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
			    model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
			    model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
			    model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
			    model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
			    model.F_ShortTitle = Request.Form["F_ShortTitle"].DefaultIsNullOrEmpty("");
			    model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
			    model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
			    model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
			    model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
			    model.F_SaveNum = int.Parse(Request.Form["F_SaveNum"].DefaultIsNullOrEmpty(""));
			    model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
				// The permission check comes after parsing. Any Action other than "Edit" is
				// checked as an add and gets new dates, user ids and a fresh Guid.
				if (Request.Form["Action"].ToString() != "Edit")
				{
					if (checkAction("BaseModule_Add", "添加") == false)
					{
						return null;
					}
					model.F_AddDate = (DateTime.Now);
					model.F_AddUserId = (int.Parse(Session["UserId"].ToString()));
					model.F_UpdateDate = (DateTime.Now);
					model.F_UpdateUserId = (int.Parse(Session["UserId"].ToString()));
					model.F_Guid = Guid.NewGuid();
				}
				else
				{
					if (checkAction("BaseModule_Edit", "编辑") == false)
					{
						return null;
					}
					String tmpGuid = Request.Form["F_Guid"].DefaultIsNullOrEmpty("");
					// An edit is accepted only when the posted F_Guid equals the stored Guid's
					// string form.
					if (model.F_Guid.ToString() != tmpGuid)
					{
						return Json(ReturnInfo.field("只允许编辑当前Guid的内容。"));
					}
					model.F_UpdateDate = (DateTime.Now);
					model.F_UpdateUserId = (int.Parse(Session["UserId"].ToString()));
				}
			}
			catch (Exception ex)
			{
				return Json(ReturnInfo.field("内容输入格式有误。"+ex.Message.ToString()));
			}
			if (Request.Form["Action"].ToString() == "Add")
			{
				// A false result from ConfirmName is treated as the name already being taken.
				if (!T_BaseModule.ConfirmName(model.F_Name))
				{
					return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
				}
				try
				{
					model.Save();
					if (model != null)
					{
						return Json(ReturnInfo.successForward("添加成功", "/Manage/BaseModule/Edit?Action=Edit&F_TypeId=BaseModule_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
					}
					else
					{
						return Json(ReturnInfo.field("添加失败"));
					}
				}
				catch (Exception Msg)
				{
					return Json(ReturnInfo.field("添加失败"+Msg.Message.ToString()));
				}
			}
			else if (Request.Form["Action"].ToString() == "Edit")
			{
				// The duplicate-name check for edits counts other rows with the same Name,
				// excluding this Id. Single quotes are doubled so the name stays inside the SQL
				// string literal.
				int rowCountName = T_BaseModule.FindAll(" Name = '" + model.F_Name.Replace("'", "''") + "' and Id<>" + model.F_Id, "", "*", 0, 0).Count;
				if (rowCountName>0)
				{
					return Json(ReturnInfo.field("名称已经存在，请修改后再提交！"));
				}
				try
				{
					model.Update();
					return Json(ReturnInfo.successForward("更新成功", "/Manage/BaseModule/Edit?Action=Edit&F_TypeId=BaseModule_TypeId&F_Id=" + model.F_Id, "Tag_List_Info_" + model.F_Id));
				}
				catch (Exception Msg)
				{
					return Json(ReturnInfo.field("更新失败，失败原因" + Msg.Message.ToString()));
				}
			}
			else
			{
				// Reached only when Action is neither "Add" nor "Edit", after parsing and the add
				// permission check have already run.
				return View();
			}
		}

		/*
			删除操作（AJAX）
		*/
		[HttpPost]
		public ActionResult Delete(String ids)
		{
			List<String> res = new List<String>();
			String state = "false";
			// Without permission 10001 the caller gets ["codeError"] rather than ["false"].
			if (!ControllerHelp.checkPermission(10001))
			{
				res.Add("codeError");
				return Json(res, JsonRequestBehavior.AllowGet);
			}
			// A trailing comma from the client is trimmed, so "3,5," becomes "3,5".
			if (ids.Length > 0)
			{
				if (ids.EndsWith(","))
				{
					ids = ids.Substring(0, ids.Length - 1);
				}
			}
			try
			{
				String[] arrId = ids.Split(',');
				// Deleting several ids requires BaseModule_DeleteMore, while a single id accepts
				// either delete permission.
				if (arrId.Length > 1)
				{
					if (checkAction("BaseModule_DeleteMore", "多选删除") == false)
					{
						return null;
					}
				}
				else
				{
					if (checkActionMore("BaseModule_DeleteMore,BaseModule_Delete,", "多选删除") == false)
					{
						return null;
					}
				}
				// Deletion takes two steps. The first delete sets F_MarkStatus to -1 and keeps the
				// row, and deleting a row already at -1 removes it. Any exception, such as a bad
				// id, reports "false", but ids processed before it stay changed.
				for (int i = 0; i < arrId.Length; i++)
				{
					T_BaseModule model = T_BaseModule.FindByF_Id(int.Parse(arrId[i]));
					if (model.F_MarkStatus != -1)
					{
						model.F_MarkStatus = -1;
						model.Update();
					}
					else
					{
						model.Delete();
					}
				}
				state = "true";
			}
			catch
			{
				state = "false";
			}
			res.Add(state);
			return Json(res, JsonRequestBehavior.AllowGet);
		}
		/*
			根据页面路径下参数ID及Guid，查看记录的详细信息。
		*/
		[AdminAuthorize("BaseModule_View","")]
		public ActionResult View(int id )
		{

			// Viewing requires the Guid in the query string to match the record's stored F_Guid.
			// Both refusals return a JSON error instead of the view.
			if (Request.QueryString["Guid"] == null)
			{
				return Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
			}
			T_BaseModule model = new T_BaseModule();
		
			model = T_BaseModule.FindByF_Id(id);
			if (model.F_Guid.ToString() != Request.QueryString["Guid"].ToString())
			{
				return Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
			}
			ViewData.Model = model;
			return View();
		}
    }
}
