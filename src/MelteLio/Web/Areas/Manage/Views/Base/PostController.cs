/*
 * Serves the admin screens for post records: a list shell, an AJAX endpoint that renders the paged
 * list as HTML or exports it as .xls, view and edit pages, the add/update form handler, delete,
 * batch changes, two maintenance actions and a tree-node feed. List renders the page whose toolbar
 * calls the reset actions. List_Data fills its table and emits the per-row Edit, View and Delete
 * links that lead back into this controller. Access is checked both by AdminAuthorize attributes
 * and by checkAction calls inside methods, and a refused checkAction makes the method return null.
 */
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using GemBox.ExcelLite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Mvc;
using XCode;
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class PostController : BaseSystemAdmin
    {
		public const string sign = "Post_";
		/// <summary>
		/// Column captions separated by '#', paired by position with ListHeadEn (nine entries
		/// each). The HTML rows and the Excel export test this string with IndexOf before emitting
		/// each cell, so taking a caption out drops that column's cells.
		/// </summary>
		public string ListHead = "序号#封面图#名称#状态#排序#下级子类数量#所有子类数量#更新日期#更新人";
		public string ListHeadEn = "F_Id#F_Logo#F_Name#F_MarkStatus#F_SortOrder#F_ItemCount#F_ItemAllCount#F_UpdateDate#F_UpdateUserId";
        public PostController()
        {
            // Sets the inherited baseTypeId when the controller is constructed, before any action
            // runs.
            baseTypeId = 10175;
        }

		[AdminAuthorize("Post_List")]
		public ActionResult List()
		{
			// GetActions returns the standard toolbar items for the Post code; two more HTML items
			// are added whose onclick runs page script. Dictionary.Add throws if GetActions
			// already produced either key.
			Dictionary<string, string> actions = this.GetActions("Post", "[岗位]");
			actions.Add("ResetItemCount", @"
                            <li>
                                <a class='edit' onclick='Item_ResetItemCount()'>
                                    <span>重置数量</span>
                                </a>
                            </li>
");
			actions.Add("ReSetPath", @"
                            <li>
                                <a class='edit' onclick='Item_ReSetPath()'>
                                    <span>重置节点路径</span>
                                </a>
                            </li>
");
			this.ViewData["actions"] = actions;
			this.ViewData["permit"] = T_User.GetFunctionActionStringByUserId(this.GetUserId());
			this.ViewData["DroupInfo_SearchDataControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_Search, false);
			this.ViewData["DroupInfo_SearchDateControl"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_List_DateSearch, true);
			this.ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
			return this.View();
		}

		/// <summary>
		/// Builds a T_PostParams from the filters and fetches one page through T_Post.GetPager. It
		/// then either hands the rows to List_Excel when isData is "false", or returns a
		/// one-element JSON array holding the table HTML and pager markup. The strWhere and
		/// strOrder arguments are overwritten, so the client cannot change the filter text or the
		/// order.
		/// </summary>
		[AdminAuthorize("Post_List")]
		public ActionResult List_Data(string strWhere, string strOrder, int pageSize, int currentPage, string TypeId, string strName, string strCommonId, string strMarkStatus, string strSearchType, string strSearchDateType, string strDateBegin, string strDateEnd, string isData, string isAll)
		{
			// Missing flags default to "true", which means HTML output of the current page.
			isData = StringExpand.DefaultIsNullOrEmpty(isData, "true");
			isAll = StringExpand.DefaultIsNullOrEmpty(isAll, "true");
			pageSize = PageUtils.PageSizeCookie(pageSize);
			T_PostParams tEntity = new T_PostParams();
			// The user's scope codes arrive as one comma-separated string; an empty string sets
			// F_NoneData.
			string actionViewByUserId = T_User.GetFunctionViewActionStringByUserId(this.GetUserId(), 404);
			if (actionViewByUserId.ToLower().Trim() != "")
			{
				int num = 0;
				bool flag = false;
				string[] array = actionViewByUserId.Split(new char[]
				{
					','
				});
				// Post_AllData wins over Post_Personal whatever their order: AllData clears
				// F_PersonalData, and once flag is set later Personal entries are skipped.
				// Example: "Post_Personal,Post_AllData" gives num 2, F_PersonalData set true then
				// false, and F_AllData true.
				for (int i = 0; i < array.Length; i++)
				{
					switch (array[i])
					{
					case "Post_AllData":
						num++;
						tEntity.F_AllData = true;
						tEntity.F_PersonalData = false;
						flag = true;
						break;
					case "Post_Personal":
						if (!flag)
						{
							num++;
							tEntity.F_PersonalData = true;
							tEntity.F_PersonalUserId = this.GetUserId();
						}
						break;
					}
				}
				// num counts recognised scope codes; a string holding only other codes leaves it
				// at 0 and restricts the query to no data.
				if (num == 0)
				{
					tEntity.F_NoneData = true;
				}
			}
			else
			{
				tEntity.F_NoneData = true;
			}
			// The same TypeId value fills both F_TypeId and F_FatherId; a missing TypeId becomes
			// 0.
			tEntity.F_TypeId = StringExpand.DefaultIsNullOrEmpty(TypeId, 0);
			tEntity.F_SearchType = StringExpand.DefaultIsNullOrEmpty(strSearchType, "");
			tEntity.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(strSearchDateType, "");
			tEntity.F_FatherId = StringExpand.DefaultIsNullOrEmpty(TypeId, 0);
			// strName is one search box whose meaning strSearchType selects. An unrecognised type
			// sets none of the four fields, and "id" converts the text through the int overload of
			// DefaultIsNullOrEmpty.
			switch (tEntity.F_SearchType.Trim().ToLower())
			{
			case "name":
				tEntity.F_Name = StringExpand.DefaultIsNullOrEmpty(strName, "");
				break;
			case "markname":
				tEntity.F_MarkName = StringExpand.DefaultIsNullOrEmpty(strName, "");
				break;
			case "id":
				tEntity.F_Id = StringExpand.DefaultIsNullOrEmpty(strName, 0);
				break;
			case "guid":
				tEntity.F_Guid = StringExpand.DefaultIsNullOrEmpty(strName, "");
				break;
			}
			string a2;
			// addtime and updatedate fill the same F_DateBegin/F_DateEnd pair, so only
			// F_SearchDateType tells GetPager which column to filter. DateTime.Parse throws on
			// text it can't read, and that exception leaves the action.
			if ((a2 = tEntity.F_SearchDateType.Trim().ToLower()) != null)
			{
				if (!(a2 == "addtime"))
				{
					if (a2 == "updatedate")
					{
						if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
						{
							tEntity.F_DateBegin = new DateTime?(DateTime.Parse(strDateBegin));
						}
						if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
						{
							tEntity.F_DateEnd = new DateTime?(DateTime.Parse(strDateEnd));
						}
					}
				}
				else
				{
					if (StringExpand.DefaultIsNullOrEmpty(strDateBegin, "") != "")
					{
						tEntity.F_DateBegin = new DateTime?(DateTime.Parse(strDateBegin));
					}
					if (StringExpand.DefaultIsNullOrEmpty(strDateEnd, "") != "")
					{
						tEntity.F_DateEnd = new DateTime?(DateTime.Parse(strDateEnd));
					}
				}
			}
			// The range must span at least one whole day. An end twelve hours after the begin
			// gives Days 0 and is rejected through errorInfo with a null result.
			if (tEntity.F_DateBegin.HasValue && tEntity.F_DateEnd.HasValue)
			{
				int days = (Convert.ToDateTime(tEntity.F_DateEnd) - Convert.ToDateTime(tEntity.F_DateBegin)).Days;
				if (days <= 0)
				{
					this.errorInfo("结束日期必须大于开始日期");
					return null;
				}
			}
			try
			{
				// int.Parse throws on a null or non-numeric status, and the catch substitutes
				// -100.
				tEntity.F_MarkStatus = int.Parse(strMarkStatus);
			}
			catch
			{
				tEntity.F_MarkStatus = -100;
			}
			// Exporting all rows lifts the page size to int.MaxValue so one page holds every
			// match.
			if (isData == "false" && isAll == "true")
			{
				pageSize = 2147483647;
			}
			strWhere = "";
			// Rows are always ordered by F_Path, whatever the client sent.
			strOrder = " F_Path ";
			T_PostPager pager = T_Post.GetPager(tEntity, strWhere, strOrder, currentPage, pageSize);
			List<T_Post> models = pager.Data;
			// Exporting all rows and exporting the current page are separate permissions; a
			// refused check returns null with no file.
			if (isData == "false")
			{
				if (isAll.ToLower() == "true")
				{
					if (!this.checkAction("Post_ExportAll", "导出全部"))
					{
						return null;
					}
				}
				else if (!this.checkAction("Post_ExportPage", "导出当前页"))
				{
					return null;
				}
				return this.List_Excel(models);
			}
			else
			{
				string str = "";
				bool flag2 = false;
				// Codes are matched with commas on both sides, so the action string is expected to
				// be comma-wrapped, and lowercasing both sides makes the test case-insensitive.
				// flag2 is set when the user has neither Post_List nor Post_DeleteMore, and then
				// the header and rows leave out the checkbox column.
				string b = T_User.GetFunctionActionStringByUserId(this.GetUserId()).ToLower();
				if (b.IndexOf(",Post_List,".ToLower()) < 0 && b.IndexOf(",Post_DeleteMore,".ToLower()) < 0)
				{
					flag2 = true;
				}
				string str2 = PageUtils.TableHeader(this.ListHead.Split(new char[]
				{
					'#'
				}), this.ListHeadEn.Split(new char[]
				{
					'#'
				}), flag2);
				str += "<table id=\"Item_TableView\" class=\"table\" width=\"99%\" layouth=\"110\" rel=\"jbsxBox\">" + str2 + "<tbody>";
				for (int j = 0; j < models.Count; j++)
				{
					str += "<tr target=\"sid_obj\" rel=\"1\" style='text-align:center;'>";
					if (!flag2)
					{
						// The checkbox's value is the id and its alt is the HTML-encoded name.
						str += "<td><input name=\"Item_ids\" value=\"$F_Id\" type=\"checkbox\" alt=\"$F_Name\"></td>".Replace("$F_Id", models[j].F_Id.ToString()).Replace("$F_Name", HttpUtility.HtmlEncode(models[j].F_Name.ToString()));
					}
					// Cells follow ListHead's order, matching the header TableHeader built from
					// the same captions.
					if (this.ListHead.IndexOf("序号") >= 0)
					{
						str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[j].F_Id, ""), "", "", "", 40);
					}
					if (this.ListHead.IndexOf("封面图") >= 0)
					{
						str += WebAction.GetTableTdInfo(WebAction.GetListImage("F_Logo", models[j].F_Logo, 50, 50), "", "", "", 80);
					}
					if (this.ListHead.IndexOf("名称") >= 0)
					{
						// The name cell is prefixed with whatever T_Post.GetPath returns for the
						// row's F_Path, followed by the encoded name.
						str += WebAction.GetTableTdInfo(T_Post.GetPath(models[j].F_Path) + HttpUtility.HtmlEncode(models[j].F_Name.ToString()), "left", "", "bold", -1);
					}
					if (this.ListHead.IndexOf("状态") >= 0)
					{
						str += WebAction.GetTableTdInfo(DataDroupInfo._MarkStatusInfo(models[j].F_MarkStatus), "", "", "", 80);
					}
					if (this.ListHead.IndexOf("排序") >= 0)
					{
						str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[j].F_SortOrder, ""), "", "green", "bold", 80);
					}
					if (this.ListHead.IndexOf("下级子类数量") >= 0)
					{
						str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[j].F_ItemCount, ""), "", "green", "bold", 80);
					}
					if (this.ListHead.IndexOf("所有子类数量") >= 0)
					{
						str += WebAction.GetTableTdInfo(StringExpand.DefaultIsNullOrEmpty(models[j].F_ItemAllCount, ""), "", "green", "bold", 80);
					}
					if (this.ListHead.IndexOf("更新日期") >= 0)
					{
						str += WebAction.GetTableTdInfo(models[j].F_UpdateDate.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "", 160);
					}
					if (this.ListHead.IndexOf("更新人") >= 0)
					{
						str += WebAction.GetTableTdInfo(HttpUtility.HtmlEncode(StringExpand.DefaultIsNullOrEmpty(models[j].T_UpdateUser.F_Name, "")), "", "", "", 80);
					}
					string actionString = "";
					string str3 = "";
					string str4 = "";
					string userAcitonString = this.GetUserAcitonString();
					if (userAcitonString.ToLower().IndexOf(",Post_Edit,".ToLower()) >= 0)
					{
						// Link templates hold format markers filled in two passes below. The quote
						// and the braces of the param attribute are markers because literal { and
						// } would be read by string.Format as placeholders.
						str3 = @"
<a class='btnEdit' width='1200' height='600'  href='/Manage/Post/Edit?Action=Edit&F_TypeId={1}&F_Id={0}' target='dialog' title='[编辑]{5}' max='true' rel='Post_List_Item_Info_{0}' resizable='true' drawable='true' close='Item_closedialog' param={2}{3}msg:'gogo'{4}{2}>
<span>编辑</span>
</a>";
					}
					if (userAcitonString.ToLower().IndexOf(",Post_View,".ToLower()) >= 0)
					{
						str4 = @"
<a class='btnView' width='1200' height='600'  href='/Manage/Post/View/{0}/?Guid={6}' target='dialog' title='[查看]{5}' max='true' rel='Post_List_Item_Info_{0}' resizable='true' drawable='true'>
<span>查看</span>
</a>";
					}
					if (userAcitonString.ToLower().IndexOf(",Post_Delete,".ToLower()) >= 0)
					{
						actionString = "\r\n<a title='删除' href='#this' class='btnDel' onclick={2}Item_DelItem('{0}');{2}>删除</a>";
					}
					// First pass only slots the permitted templates into one string; a template
					// the user lacks rights for contributes an empty string. Their {n} markers
					// survive because they sit in the arguments, not in this format text.
					string text = string.Format("\r\n{0}\r\n{1}\r\n{2}\r\n", 
						actionString, str3, str4);
					// Second pass: {0} id, {1} type id, {2} a double quote, {3}/{4} braces, {5}
					// encoded name, {6} guid. For id 7, onclick={2}Item_DelItem('{0}');{2} becomes
					// onclick="Item_DelItem('7');" and param={2}{3}msg:'gogo'{4}{2} becomes
					// param="{msg:'gogo'}".
					text = string.Format(text, new object[]
					{
						models[j].F_Id.ToString(),
						models[j].F_TypeId.ToString(),
						"\"",
						"{",
						"}",
						HttpUtility.HtmlEncode(models[j].F_Name),
						models[j].F_Guid.ToString()
					});
					str += WebAction.GetTableTdInfo(text, "", "", "", 160);
					str += "</tr>";
				}
				str += "</tbody></table>";
				// Pager markup is appended after the table, and the whole HTML is sent as the only
				// item of a JSON array.
				str += PageUtils.TablePager(pageSize, pager.rowCount, pager.currentPage, pager.timeUse);
				List<string> list = new List<string>();
				list.Add(str);
				return base.Json(list, JsonRequestBehavior.AllowGet);
			}
		}

		/// <summary>
		/// Writes the rows to a one-sheet .xls with GemBox: row 0 holds the ListHead captions in
		/// white on grey, and data starts at row 1. Each value goes to a fixed column index (0 id,
		/// 1 logo, 2 name through 8 updater id) that matches ListHead's current order, so
		/// reordering ListHead moves the captions but not the values.
		/// </summary>
		public FileResult List_Excel(List<T_Post> models)
		{
			IList<string> list = new List<string>();
			for (int i = 0; i < MelteLio.Common.Utils.StringHelper.Split(this.ListHead, new string[]
			{
				"#"
			}).Length; i++)
			{
				list.Add(MelteLio.Common.Utils.StringHelper.Split(this.ListHead, new string[]
				{
					"#"
				})[i]);
			}
			// The suggested download name uses hh, a 12-hour clock with no AM/PM marker.
			string text = "Post_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xls";
			// A GUID-named file in the temp folder keeps simultaneous exports from writing to the
			// same path.
			string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
			ExcelFile excelFile = new ExcelFile();
			ExcelWorksheet excelWorksheet = excelFile.Worksheets.Add("Sheet1");
			int num = 1;
			if (list != null && list.Count > 0)
			{
				for (int j = 0; j < list.Count; j++)
				{
					excelWorksheet.Columns[j].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
					excelWorksheet.Columns[j].Width = 6000;
					excelWorksheet.Rows[0].Height = 360;
					excelWorksheet.Rows[0].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
					excelWorksheet.Cells[0, j].Value = list[j];
					excelWorksheet.Cells[0, j].Style.Font.Size = 210;
					excelWorksheet.Cells[0, j].Style.Font.Color = System.Drawing.Color.White;
					excelWorksheet.Cells[0, j].Style.FillPattern.SetPattern(FillPatternStyle.Gray6, System.Drawing.Color.Gray, System.Drawing.Color.Gray);
				}
			}
			for (int k = 0; k < models.Count; k++)
			{
				excelWorksheet.Rows[k + num].Height = 360;
				excelWorksheet.Rows[k + num].Style.VerticalAlignment = VerticalAlignmentStyle.Center;
				if (this.ListHead.IndexOf("序号") >= 0)
				{
					ExcelCell excelCell = excelWorksheet.Cells[k + num, 0];
					excelCell.Value = models[k].F_Id.ToString();
				}
				if (this.ListHead.IndexOf("名称") >= 0)
				{
					excelWorksheet.Cells[k + num, 2].Value = ((models[k].F_Name == null) ? "" : models[k].F_Name.ToString());
				}
				if (this.ListHead.IndexOf("封面图") >= 0)
				{
					excelWorksheet.Cells[k + num, 1].Value = ((models[k].F_Logo == null) ? "" : models[k].F_Logo.ToString());
				}
				if (this.ListHead.IndexOf("状态") >= 0)
				{
					ExcelCell excelCell2 = excelWorksheet.Cells[k + num, 3];
					excelCell2.Value = models[k].F_MarkStatus.ToString();
				}
				if (this.ListHead.IndexOf("排序") >= 0)
				{
					ExcelCell excelCell3 = excelWorksheet.Cells[k + num, 4];
					excelCell3.Value = models[k].F_SortOrder.ToString();
				}
				if (this.ListHead.IndexOf("下级子类数量") >= 0)
				{
					ExcelCell excelCell4 = excelWorksheet.Cells[k + num, 5];
					excelCell4.Value = models[k].F_ItemCount.ToString();
				}
				if (this.ListHead.IndexOf("所有子类数量") >= 0)
				{
					ExcelCell excelCell5 = excelWorksheet.Cells[k + num, 6];
					excelCell5.Value = models[k].F_ItemAllCount.ToString();
				}
				if (this.ListHead.IndexOf("更新日期") >= 0)
				{
					ExcelCell excelCell6 = excelWorksheet.Cells[k + num, 7];
					excelCell6.Value = models[k].F_UpdateDate.ToString();
				}
				if (this.ListHead.IndexOf("更新人") >= 0)
				{
					ExcelCell excelCell7 = excelWorksheet.Cells[k + num, 8];
					// The export writes the updater's numeric id, whereas the HTML list shows the
					// updater's name.
					excelCell7.Value = models[k].F_UpdateUserId.ToString();
				}
			}
			excelFile.SaveXls(filename);
			// The bytes are read fully into memory before the temp file is deleted, so the
			// returned result doesn't depend on the file.
			byte[] fileData = System.IO.File.ReadAllBytes(filename);
			System.IO.File.Delete(filename);
			return base.File(fileData, "application/ms-excel", text);
		}


		/// <summary>
		/// Opening a record needs its id and a Guid query value equal to the stored F_Guid; a
		/// missing or different Guid returns a JSON error instead of the view.
		/// </summary>
		[AdminAuthorize("Post_View")]
		public ActionResult View(int id)
		{
			if (base.Request.QueryString["Guid"] == null)
			{
				return base.Json(ReturnInfo.field("未传入Guid信息，不允许查看内容！"), JsonRequestBehavior.AllowGet);
			}
			T_Post tEntity = new T_Post();
			tEntity = T_Post.FindByF_Id(id);
			if (tEntity.F_Guid.ToString() != base.Request.QueryString["Guid"].ToString())
			{
				return base.Json(ReturnInfo.field("Guid信息不匹配，不允许查看内容！"), JsonRequestBehavior.AllowGet);
			}
			base.ViewData.Model = tEntity;
			return this.View();
		}

		/// <summary>
		/// With an F_Id query value it loads that record for editing (needs Post_Edit). Otherwise
		/// it prepares a new record (needs Post_Add), tied to the F_TypeId type when one is given
		/// and stamped with the current add and update times.
		/// </summary>
		public ActionResult Edit()
		{
			T_Post tEntity = new T_Post();
			this.ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
			this.ViewData["DroupInfo_Sex"] = DroupInfo.Get_Sex();
			this.ViewData["MarkStatus"] = DataDroupInfo._MarkStatus();
			if (base.Request.QueryString["F_Id"] != null && base.Request.QueryString["F_Id"].ToString().Trim() != "")
			{
				if (!this.checkAction("Post_Edit", "编辑"))
				{
					return null;
				}
				tEntity = T_Post.FindByF_Id(int.Parse(base.Request.QueryString["F_Id"].ToString()));
			}
			else
			{
				if (!this.checkAction("Post_Add", "添加"))
				{
					return null;
				}
				if (base.Request.QueryString["F_TypeId"] != null && base.Request.QueryString["F_TypeId"].ToString().Trim() != "")
				{
					tEntity.F_TypeId = int.Parse(base.Request.QueryString["F_TypeId"].ToString().Trim());
					tEntity.T_Type = T_Type.FindByF_Id(tEntity.F_TypeId);
				}
				tEntity.F_AddDate = DateTime.Now;
				tEntity.F_UpdateDate = DateTime.Now;
			}
			try
			{
				int.Parse(base.Request.QueryString["TypeId"].ToString());
			}
			catch
			{
			}
			base.ViewData.Model = tEntity;
			return this.View();
		}
		/// <summary>
		/// Handles the form post for both Add and Edit, chosen by the Action field. Edit loads the
		/// stored record first, so fields the form doesn't post keep their stored values.
		/// ValidateInput(false) turns off ASP.NET request validation so posted fields may contain
		/// markup. Replies are ReturnInfo JSON sent as text/html.
		/// </summary>
		[ValidateInputAttribute(false)]
		public ActionResult Action_Edit_Add()
		{
			new AjaxModel();
			if (base.Request.Form["Action"] == null)
			{
				return base.Json(ReturnInfo.field("添加失败，未传入执行参数！"), "text/html", Encoding.UTF8);
			}
			T_Post tEntity = new T_Post();
			if (base.Request.Form["Action"].ToString() == "Edit")
			{
				tEntity = T_Post.FindByF_Id(int.Parse(base.Request.Form["F_Id"].ToString()));
			}
			try
			{
				// Every int field passes through int.Parse after a null becomes "", so any missing
				// or non-numeric int field throws and the catch returns a format error naming
				// ex.Message.
				tEntity.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Id"], ""));
				tEntity.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_TypeId"], ""));
				tEntity.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_TypeIds"], "");
				tEntity.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_SeoTitle"], "");
				tEntity.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_SeoKeyWord"], "");
				tEntity.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_SeoDescription"], "");
				tEntity.F_Name = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Name"], "");
				tEntity.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_SubTitle"], "");
				tEntity.F_Logo = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Logo"], "");
				tEntity.F_Imgs = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Imgs"], "");
				tEntity.F_Files = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Files"], "");
				tEntity.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_MarkStatus"], ""));
				tEntity.F_MarkName = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_MarkName"], "");
				tEntity.F_FatherId = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_FatherId"], ""));
				tEntity.F_Path = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Path"], "");
				tEntity.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_SortOrder"], ""));
				tEntity.F_ItemCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_ItemCount"], ""));
				tEntity.F_ItemAllCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_ItemAllCount"], ""));
				tEntity.F_Tags = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Tags"], "");
				tEntity.F_Info = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Info"], "");
				tEntity.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_ViewNum"], ""));
				tEntity.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_GuestBookNum"], ""));
				tEntity.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_GoodNum"], ""));
				tEntity.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_BadNum"], ""));
				// Permission is checked only after the fields are bound. Anything other than Edit
				// is stamped as new: both dates, both user ids from Session["UserId"], and a fresh
				// Guid.
				if (base.Request.Form["Action"].ToString() != "Edit")
				{
					if (!this.checkAction("Post_Add", "添加"))
					{
						return null;
					}
					tEntity.F_AddDate = DateTime.Now;
					tEntity.F_AddUserId = int.Parse(base.Session["UserId"].ToString());
					tEntity.F_UpdateDate = DateTime.Now;
					tEntity.F_UpdateUserId = int.Parse(base.Session["UserId"].ToString());
					tEntity.F_Guid = Guid.NewGuid();
				}
				else
				{
					if (!this.checkAction("Post_Edit", "编辑"))
					{
						return null;
					}
					// Edit proceeds only when the posted F_Guid equals the stored one.
					string strA = StringExpand.DefaultIsNullOrEmpty(base.Request.Form["F_Guid"], "");
					if (tEntity.F_Guid.ToString() != strA)
					{
						return base.Json(ReturnInfo.field("只允许编辑当前Guid的内容。"), "text/html", Encoding.UTF8);
					}
					tEntity.F_UpdateDate = DateTime.Now;
					tEntity.F_UpdateUserId = int.Parse(base.Session["UserId"].ToString());
				}
			}
			catch (Exception ex)
			{
				return base.Json(ReturnInfo.field("内容输入格式有误。" + ex.Message.ToString()), "text/html", Encoding.UTF8);
			}
			// Only the exact values Add and Edit reach the database; any other Action ends in the
			// plain view.
			if (base.Request.Form["Action"].ToString() == "Add")
			{
				// Add checks the name against existing records, and the Edit branch also passes
				// the record's id to ConfirmName. In both branches F_Path is recomputed by
				// GetUpdatePath before writing, replacing the posted value.
				if (T_Post.ConfirmName(tEntity.F_Name))
				{
					return base.Json(ReturnInfo.field("名称已经存在，请修改后再提交！"), "text/html", Encoding.UTF8);
				}
				try
				{
					tEntity.F_Path = T_Post.GetUpdatePath(tEntity);
					T_Post.Save(tEntity);
					if (tEntity != null)
					{
						// On success the client is forwarded to the edit URL of the saved id, with
						// the literal text Post_TypeId as F_TypeId.
						return base.Json(ReturnInfo.successForward("添加成功", "/Manage/Post/Edit?Action=Edit&F_TypeId=Post_TypeId&F_Id=" + tEntity.F_Id.ToString(), "Tag_List_Info_" + tEntity.F_Id.ToString()), "text/html", Encoding.UTF8);
					}
					return base.Json(ReturnInfo.field("添加失败"), "text/html", Encoding.UTF8);
				}
				catch (Exception ex2)
				{
					return base.Json(ReturnInfo.field("添加失败" + ex2.Message.ToString()), "text/html", Encoding.UTF8);
				}
			}
			if (base.Request.Form["Action"].ToString() == "Edit")
			{
				if (T_Post.ConfirmName(tEntity.F_Name, tEntity.F_Id))
				{
					return base.Json(ReturnInfo.field("名称已经存在，请修改后再提交！"), "text/html", Encoding.UTF8);
				}
				try
				{
					tEntity.F_Path = T_Post.GetUpdatePath(tEntity);
					T_Post.Update(tEntity);
					return base.Json(ReturnInfo.successForward("更新成功", "/Manage/Post/Edit?Action=Edit&F_TypeId=Post_TypeId&F_Id=" + tEntity.F_Id.ToString(), "Tag_List_Info_" + tEntity.F_Id.ToString()), "text/html", Encoding.UTF8);
				}
				catch (Exception ex3)
				{
					return base.Json(ReturnInfo.field("更新失败，失败原因" + ex3.Message.ToString()), "text/html", Encoding.UTF8);
				}
			}
			return this.View();
		}

		/// <summary>
		/// Deletes in two steps: a record whose F_MarkStatus isn't -1 is set to -1 and updated, and
		/// one already at -1 is removed. Deleting id 5 twice therefore marks it first and removes
		/// it the second time. A failing ControllerHelp.checkPermission gives ["codeError"]. Any
		/// exception in the loop gives ["false"], leaving the ids handled before it changed.
		/// </summary>
		[HttpPost]
		public ActionResult Delete(string ids)
		{
			List<string> list = new List<string>();
			string text = "false";
			if (!ControllerHelp.checkPermission(10001))
			{
				list.Add("codeError");
				
				return base.Json(list, JsonRequestBehavior.AllowGet);
			}
			// A trailing comma is trimmed so "3,4," splits into two ids. An empty ids splits into
			// one empty string, which int.Parse rejects.
			if (ids.Length > 0 && ids.EndsWith(","))
			{
				ids = ids.Substring(0, ids.Length - 1);
			}
			try
			{
				string[] array = ids.Split(new char[]
				{
					','
				});
				// Several ids need Post_DeleteMore; a single id is accepted with either
				// Post_DeleteMore or Post_Delete.
				if (array.Length > 1)
				{
					if (!this.checkAction("Post_DeleteMore", "多选删除"))
					{
						return null;
					}
				}
				else if (!this.checkActionMore("Post_DeleteMore,Post_Delete,", "多选删除"))
				{
					return null;
				}
				for (int i = 0; i < array.Length; i++)
				{
					T_Post tEntity = T_Post.FindByF_Id(int.Parse(array[i]));
					if (tEntity.F_MarkStatus != -1)
					{
						tEntity.F_MarkStatus = -1;
						tEntity.Update();
					}
					else
					{
						tEntity.Delete();
					}
				}
				text = "true";
			}
			catch
			{
				text = "false";

			}
			
			list.Add(text);
			
			return base.Json(list, JsonRequestBehavior.AllowGet);
		}
		/// <summary>
		/// Applies one change to all listed ids and replies ["true"], also when the list is empty
		/// after ReFormatIds or the action name is unknown.
		/// </summary>
		[AdminAuthorize("Post_BatchAction")]
		public ActionResult BatchAction(string ids, string actionName, string actionArg)
		{
			List<string> list = new List<string>();
			string text = "false";
			ids = StringExpand.DefaultIsNullOrEmpty(ids, "");
			ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
			if (string.IsNullOrWhiteSpace(ids))
			{
				text = "true";
				list.Add(text);
				return base.Json(list, JsonRequestBehavior.AllowGet);
			}
			// actionArg converted to an int with 0 as the default; markstatus uses it directly.
			int num = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
			// The nested negated comparisons act as a string switch. markstatus sets the status,
			// and type moves the ids to the int argument unless it is 0. types passes the raw
			// argument string, and recommend treats the argument as a comma list, calling
			// T_Recommend.Recommend once per non-empty entry. Names are matched case-sensitively.
			string a;
			if ((a = actionName) != null)
			{
				if (!(a == "markstatus"))
				{
					if (!(a == "type"))
					{
						if (!(a == "types"))
						{
							if (a == "recommend")
							{
								string[] array = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(new char[]
								{
									','
								});
								for (int i = 0; i < array.Length; i++)
								{
									string recommend = array[i];
									if (!string.IsNullOrEmpty(recommend))
									{
										T_Recommend.Recommend(ids, ModuleMarkName.Post.ToString(), StringExpand.DefaultIsNullOrEmpty(recommend, 0));
									}
								}
							}
						}
						else
						{
							T_Post.Change_Types(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
						}
					}
					else
					{
						if (num != 0)
						{
							T_Post.Change_Type(ids, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
						}
					}
				}
				else
				{
					T_Post.Change_MarkStatus(ids, num);
				}
			}
			text = "true";
			
			list.Add(text);
			
			return base.Json(list, JsonRequestBehavior.AllowGet);
		}
		/// <summary>
		/// The reply always ends with "true"; when ReSetCount throws, "false" comes first, giving
		/// ["false","true"].
		/// </summary>
		[AdminAuthorize("Post_ResetItemCount")]
		[ValidateInputAttribute(false)]
		public ActionResult Action_ResetItemCount()
		{
			List<string> list = new List<string>();
			try
			{
				T_Post.ReSetCount();
			}
			catch
			{
				list.Add("false");
			}
			
			list.Add("true");
			
			return base.Json(list, JsonRequestBehavior.AllowGet);
		}
		/// <summary>
		/// Same reply shape as Action_ResetItemCount, around T_Post.ReSetPath.
		/// </summary>
		[AdminAuthorize("Post_ReSetPath")]
		[ValidateInputAttribute(false)]
		public ActionResult Action_ReSetPath()
		{
			List<string> list = new List<string>();
			try
			{
				T_Post.ReSetPath();
			}
			catch
			{
				list.Add("false");
			}
			
			list.Add("true");
			
			return base.Json(list, JsonRequestBehavior.AllowGet);
		}
        /// <summary>
        /// Returns tree nodes as classItem lists. With id 0 it returns a single node for the typeid
        /// record. With a non-zero id it returns that record's direct children, or null when the
        /// record is missing or its F_Path doesn't contain typeid. isParent is F_ItemCount &gt; 0.
        /// </summary>
        public ActionResult Action_GetPostTree(int id = 0, int typeid = 0)
        {
            int F_Id = 0;
            if (StringExpand.DefaultIsNullOrEmpty(typeid, 0) != 0)
            {
                F_Id = StringExpand.DefaultIsNullOrEmpty(typeid, 0);
            }
            // When both are non-zero, id wins over typeid.
            if (StringExpand.DefaultIsNullOrEmpty(id, 0) != 0)
            {
                F_Id = StringExpand.DefaultIsNullOrEmpty(id, 0);
            }
            T_Post tdep = T_Post.FindByF_Id(F_Id);
            if (id == 0)
            {
                List<BaseAdmin.classItem> list0 = new List<BaseAdmin.classItem>();
                {
                    BaseAdmin.classItem item = new BaseAdmin.classItem();
                    item.id = tdep.F_Id;
                    item.name = tdep.F_Name;
                    item.isParent = ((tdep.F_ItemCount > 0) ? true : false);
                    list0.Add(item);
                }
                return base.Json(list0, JsonRequestBehavior.AllowGet);
            }
            else
            {
                if (tdep == null)
                {
                    return null;
                }
                // IndexOf is a substring test on the digits: typeid 1 also matches a path
                // containing 12 or 31.
                if (tdep.F_Path.IndexOf(typeid.ToString()) < 0)
                {
                    return null;
                }
                List<T_Post> chMenuList = new List<T_Post>();
                chMenuList = T_Post.GetListByDirectFatherCode(F_Id, int.MaxValue, "");
                List<BaseAdmin.classItem> list = new List<BaseAdmin.classItem>();
                foreach (T_Post dep in chMenuList)
                {
                    BaseAdmin.classItem item = new BaseAdmin.classItem();
                    item.id = dep.F_Id;
                    item.name = dep.F_Name;
                    item.isParent = ((dep.F_ItemCount > 0) ? true : false);
                    list.Add(item);
                }
                return base.Json(list, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
