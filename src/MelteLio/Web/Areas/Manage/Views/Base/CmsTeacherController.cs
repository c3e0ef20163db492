/*
 * Serves the admin pages for teacher records (T_CmsTeacher): listing, a shared add/edit form,
 * saving, two-stage deletion, batch actions, a detail view and two count reports. GET actions fill
 * ViewData and render a Razor view found under basepath plus ViewData["Template"]. The POST list
 * and report actions return JSON built from an AjaxModel, and the report actions can instead write
 * an Excel file. Edit renders one form for both add and edit, and Action_Edit_Add receives that
 * form and uses the posted IsNew flag to choose Save or Update. Edit, Detail and the update path
 * of Action_Edit_Add compare the record's F_Guid with the one the client sends before going on,
 * and most actions write an audit entry through T_LogsBusiness with the current user's name.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Common.Expand;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Enums;

using MelteLio.Entities.Enum;
using System.Data;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
	/// <summary>
	/// List_Arg_Pre, Edit_Arg_Pre, Detail_Arg_Pre, GetUser, succ and the message helpers are called
	/// unqualified and are not declared here, so they come from BaseCmsAdmin or its ancestors.
	/// </summary>
	public class CmsTeacherController : BaseCmsAdmin
	{
        //
        // GET: /Manage/CmsTeacher/
        /// <summary>
        /// Action_List
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            // Runs before this action reads ViewData["MvcClassID"] and ViewData["Template"], which
            // this controller never sets itself.
            List_Arg_Pre();//列表前参数整理
            // Keeps only the first comma-separated value, because ASP.NET joins repeated query
            // keys with commas; "a,b" yields "a", and a missing key yields empty text.
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");//扩展功能名称

            // The current MvcClassID is passed as both id and typeid. For example, class 12 gives
            // ?id=12&typeid=12&isroot=true.
            ViewData["dataTreeUrl"] = "/Manage/CmsTeacher/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";//树状结构数据源
			T_LogsBusiness.Logs_Data_ListView(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.View.ToString(), GetUser().F_Name);

			// With Template "X", the resolved view is basepath + "X/List.cshtml", a virtual path
			// under the CmsTeacher view folder.
			return View(basepath + ViewData["Template"] + "/List.cshtml");
        }
		/// <summary>
		/// Action_List_Data
		/// </summary>
		/// <param name="Template"></param>
		/// <param name="MvcMarkName"></param>
		/// <param name="MvcClassID"></param>
		/// <param name="FromValue"></param>
		/// <returns></returns>
		[HttpPost] 
		public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
		{
			// Page size comes from the grid's rows field, or 10 when it is absent.
			// PageUtils.PageSizeCookie then receives it, and its result replaces it.
			int intpagesize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
			intpagesize = PageUtils.PageSizeCookie(intpagesize);
			T_CmsTeacherParams _CmsTeacherParams = new T_CmsTeacherParams();
			// When the search form omits these fields, the fallbacks 10410 and 9999 are passed to
			// the pager as they stand.
			_CmsTeacherParams.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10410);
			_CmsTeacherParams.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
			//搜索指定的字段和
			_CmsTeacherParams.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
			string F_SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
			// SearchName picks which single filter receives SearchKey, after trimming and
			// lower-casing. For example, " ID " with key "25" sets F_Id to 25. An unknown name
			// fills no filter, but F_SearchType still keeps the raw name.
			switch (_CmsTeacherParams.F_SearchType.Trim().ToLower())
			{
				case "name":
					_CmsTeacherParams.F_Name = F_SearchKey.DefaultIsNullOrEmpty("");
					break;
				case "id":
					_CmsTeacherParams.F_Id = F_SearchKey.DefaultIsNullOrEmpty(0);
					break;
				case "guid":
					_CmsTeacherParams.F_Guid = F_SearchKey.DefaultIsNullOrEmpty("");
					break;
				case "markname":
					_CmsTeacherParams.F_MarkName = F_SearchKey.DefaultIsNullOrEmpty("");
					break;
				default:
					break;
			}
			// The date type defaults to "1". The begin and end dates below are set only when their
			// text is non-empty.
			_CmsTeacherParams.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");  
			if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
			{
				_CmsTeacherParams.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("")); ;
			}
			if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
			{
				_CmsTeacherParams.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
			}

			#region 页面排序问题
			string orderstrord = "";
			// indexstrord collects the ORDER BY text handed to GetPager as its third argument.
			string indexstrord = "";
			string indexstrcase = Request.Form["sort"].DefaultIsNullOrEmpty("");
			string indexstrsc = Request.Form["order"].DefaultIsNullOrEmpty("");
			// Pairs the comma-separated sort and order fields by position. For example, sort
			// "F_Name,F_Id" with order "desc" builds "F_Name desc ,F_Id asc", because a missing or
			// non-desc direction becomes asc.
			if (!String.IsNullOrEmpty(indexstrcase))
			{
				string[] casearr = indexstrcase.Split(',');
				string[] scarr = indexstrsc.Split(',');
				for (int i = 0; i <= casearr.Length - 1; i++)
				{
					string sortField = casearr[i].Trim();
					// Each field name is concatenated into the sort text, so only plain
					// identifiers are kept: a letter or underscore, then letters, digits or
					// underscores. Entries such as "a.b" or "x;y" are skipped, and because
					// direction uses the same index i, later pairs keep their own directions.
					if (!System.Text.RegularExpressions.Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$"))
					{
						continue;
					}
					string sortDirection = (i < scarr.Length && scarr[i].Trim().ToLower() == "desc") ? "desc" : "asc";
					// The test is on the built text, not on i, so if the first field is skipped,
					// the next kept field still starts the list without a leading comma.
					if (indexstrord == "")
					{
						indexstrord = indexstrord + sortField + " " + sortDirection + " ";
					}
					else
					{
						indexstrord = indexstrord + "," + sortField + " " + sortDirection;
					}
				}
			}
			#endregion
			// The page number comes from the page field, or 1 when it is absent.
			T_CmsTeacherPager _CmsTeacherPager = T_CmsTeacher.GetPager(_CmsTeacherParams, orderstrord, indexstrord, Request.Form["page"].DefaultIsNullOrEmpty(1), intpagesize);

			// The audit text is the filter object as JSON followed by the page number and page
			// size.
			T_LogsBusiness.Logs_Data_ListData(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.View.ToString(), GetUser().F_Name, _CmsTeacherParams.ToJson() + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), intpagesize));

			// The grid reads total, timeOut and rows, taken from the pager's rowCount, timeUse and
			// Data. Only ajaxModel.Data is serialized, so other fields that succ() sets on the
			// AjaxModel are not sent.
			dynamic data = new ExpandoObject();
			data.total = _CmsTeacherPager.rowCount;
			data.timeOut = _CmsTeacherPager.timeUse;
			data.rows = _CmsTeacherPager.Data;
			//生成Json信息
			AjaxModel ajaxModel = succ();
			ajaxModel.Data = data;
			return Content(ajaxModel.Data.ToJson());
		}

		#region 编辑 添加 都是一个页面 Edit
		/// <summary>
		/// Edit  是添加和编辑共用的页面
		/// </summary>
		/// <returns></returns>
		public ActionResult Edit()
		{
			// Runs before the ViewData["MvcClassID"] and ViewData["Template"] reads below.
			Edit_Arg_Pre();//编辑页参数整理
			ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");//扩展功能名称
			// The ExtendFunction flag only decides whether ExtendFunctionClassId is read at all.
			bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
			int ExtendFunctionClassId = 0;
			if (ExtendFunction)
			{
				ExtendFunctionClassId = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
			}
			// Falls back to the page's MvcClassID when extension is off or its class id is missing
			// or zero. For example, ExtendFunction=true&ExtendFunctionClassId=7 roots the combo
			// tree at 7, while ExtendFunction=false ignores the 7.
			if (ExtendFunctionClassId == 0)
			{
				ExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
			}
			ViewData["dataTreeUrl"] = "/Manage/CmsTeacher/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId+"&MarkType=ALL&isThis=true";//树状结构数据源

			T_CmsTeacher _T_CmsTeacher = new T_CmsTeacher();
			// A non-zero F_Id means editing a stored record. Zero or absent means a blank form for
			// a new one.
			int getF_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
			int getF_TypeId = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
			if (getF_Id != 0)
			{
				_T_CmsTeacher = T_CmsTeacher.FindByID(getF_Id);
				if (_T_CmsTeacher == null)
				{
					return Content(page_return_message("信息不存在。", "red"));
				}
				// The view is logged before the Guid check, so a rejected request still leaves an
				// audit entry.
				T_LogsBusiness.Logs_Data_Update_View(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.Edit.ToString(), GetUser().F_Name, _T_CmsTeacher.F_Id, _T_CmsTeacher.F_Guid, _T_CmsTeacher.F_Name);
				// The stored Guid must equal the F_Guid query value, ignoring case. An id sent
				// with a missing or different Guid gets the red message instead of the form.
				if (_T_CmsTeacher.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
				{
					return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
				}
			}
			else
			{
				// A new record is preset to the class from the query, with its T_Type loaded, so
				// the form opens on that category. Class 0 leaves both unset.
				if(getF_TypeId != 0)
				{
					_T_CmsTeacher.F_TypeId = getF_TypeId;
					_T_CmsTeacher.T_Type = T_Type.FindByID(_T_CmsTeacher.F_TypeId);
				}
				// These dates are set for display only. Action_Edit_Add sets the stored dates
				// again when saving.
				_T_CmsTeacher.F_AddDate = System.DateTime.Now;
				_T_CmsTeacher.F_UpdateDate = System.DateTime.Now;
				T_LogsBusiness.Logs_Data_Add_View(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.Add.ToString(), GetUser().F_Name);
			}
			ViewData.Model = _T_CmsTeacher;
			return View(basepath + ViewData["Template"] + "/Edit.cshtml");
		}
		#endregion



		#region 操作方法 
		/// <summary>
		/// 保存基本信息 添加和编辑共用
		/// </summary>
		/// <returns></returns>
		[ValidateInput(false)]
		public ActionResult Action_Edit_Add()
		{
			// Stays a fresh entity only on the add path. Otherwise it is replaced by the record
			// loaded from the posted F_Id.
			T_CmsTeacher _T_CmsTeacher = new T_CmsTeacher();

			// IsNew must be posted. Any value other than "true" (any case) loads an existing record,
			// and only "true" takes the add branch below.
			if (Request.Form["IsNew"] == null) { return Content(error_message("添加失败，未传入执行参数！")); }
			if (Request.Form["IsNew"].ToString().ToLower() != "true")
			{
				// Loading the stored record keeps fields the form does not post, such as
				// F_AddDate, F_AddUserId and F_Guid, through the later Update.
				_T_CmsTeacher = T_CmsTeacher.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
			}
			#region 属性赋值
			// Numeric fields go through int.Parse with empty text as the fallback, so a blank or
			// absent numeric field throws. The catch below reports that as an input-format
			// message, and nothing is saved. For example, posting F_SortOrder blank stops the
			// whole request.
			try
			{
				_T_CmsTeacher.F_Id =int.Parse( Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
			
				_T_CmsTeacher.F_TypeId =int.Parse( Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
			
				_T_CmsTeacher.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_Department = Request.Form["F_Department"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_Post = Request.Form["F_Post"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_SortOrder =int.Parse( Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
			
				_T_CmsTeacher.F_MarkStatus =int.Parse( Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
			
				_T_CmsTeacher.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
			
				_T_CmsTeacher.F_ViewNum =int.Parse( Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
			
				_T_CmsTeacher.F_GuestBookNum =int.Parse( Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
			
				_T_CmsTeacher.F_GoodNum =int.Parse( Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
			
				_T_CmsTeacher.F_BadNum =int.Parse( Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
			
				if (Request.Form["IsNew"].ToString().ToLower() == "true")
				{
					_T_CmsTeacher.F_AddDate  = DateTime.Now;
					// The user id is read from the session and parsed. Both the add and update
					// user ids come from it.
					_T_CmsTeacher.F_AddUserId  = int.Parse(Session["UserId"].ToString());
					_T_CmsTeacher.F_UpdateDate  = DateTime.Now;
					_T_CmsTeacher.F_UpdateUserId  = int.Parse(Session["UserId"].ToString());
					// The new Guid is the value that Edit, Detail and later updates must be given
					// back in F_Guid.
					_T_CmsTeacher.F_Guid  = Guid.NewGuid();
				}
				else
				{
					// The stored Guid is compared with the posted F_Guid, ignoring case, so an
					// update must carry the Guid that Edit rendered for that same id.
					Guid Old_F_Guid = _T_CmsTeacher.F_Guid;
					if (Old_F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
					{
						return Content(error_message("唯一参数校验异常。"));
					}
					_T_CmsTeacher.F_UpdateDate = DateTime.Now;
					_T_CmsTeacher.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
				}
			}
			catch (Exception ex) { return Content(error_message("内容输入格式有误。" + ex.Message.ToString())); }
			#endregion
			// IsNew is tested again here to choose Save or Update after every field has been
			// assigned.
			if (Request.Form["IsNew"].ToString().ToLower() == "true")
			{
				try
				{
					//单条记录不需要启用事务，直接保存数据即可。             
					_T_CmsTeacher.Save();
					// The add is logged only after Save returns, so an exception from Save skips
					// the log and goes to the catch.
					T_LogsBusiness.Logs_Data_Add_Action(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.Add.ToString(), GetUser().F_Name, _T_CmsTeacher.F_Id, _T_CmsTeacher.F_Guid, _T_CmsTeacher.F_Name);
					if (_T_CmsTeacher != null)
					{
						return Content(succ_message("添加成功"));
					}
					else
					{
						return Content(error_message("添加失败"));
					}
				}
				catch (Exception ex) { return Content(error_message("添加失败" + ex.Message.ToString())); }
			}
			else
			{

				try
				{
					//单条记录不需要启用事务，直接保存数据即可。             
					_T_CmsTeacher.Update();
					// As with adds, the update is logged only when Update returns without
					// throwing.
					T_LogsBusiness.Logs_Data_Update_Action(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.Update.ToString(), GetUser().F_Name, _T_CmsTeacher.F_Id, _T_CmsTeacher.F_Guid, _T_CmsTeacher.F_Name);
					return Content(succ_message("更新成功"));
				}
				catch (Exception ex) { return Content(error_message("更新失败，错误信息：" + ex.Message.ToString())); }

			}
		}
		#endregion
		/// <summary>
		/// Action_Delete
		/// </summary>
		/// <returns></returns>
		[HttpPost]
		public ActionResult Delete()
		{
			// Ids come from the InfoID query value as a comma-separated list, even though this
			// action accepts POST.
			string[] array_deleteids = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            
            // One try wraps the whole loop, so an exception stops at that id. Records handled
            // before it stay changed, and the error message is returned.
            try
            {
                for (int i = 0; i < array_deleteids.Length; i++)
                {
                    // Ids that find no record are skipped without error.
                    T_CmsTeacher _T_CmsTeacher = T_CmsTeacher.FindByID(array_deleteids[i].DefaultIsNullOrEmpty(0));
                    if (_T_CmsTeacher != null)
                    {
                        // Deletion has two stages. The first call sets F_MarkStatus to -1 and
                        // keeps the row, and a later call on a record already at -1 removes it.
                        // For example, deleting id 5 twice first hides it, then deletes it.
                        if (_T_CmsTeacher.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.SoftDelete.ToString(), GetUser().F_Name, _T_CmsTeacher.F_Id, _T_CmsTeacher.F_Guid, _T_CmsTeacher.F_Name);
                            _T_CmsTeacher.F_MarkStatus = -1;
                            _T_CmsTeacher.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.Delete.ToString(), GetUser().F_Name, _T_CmsTeacher.F_Id, _T_CmsTeacher.F_Guid, _T_CmsTeacher.F_Name);
                            _T_CmsTeacher.Delete();
                        }
                    }
                }
            }
            catch (Exception ex) { return Content(error_message("删除失败，失败信息：" + ex.Message)); }

			return Content(succ_message("删除成功"));
        }
		/// <summary>
		/// BatchAction 批量操作
		/// </summary>
		/// <returns></returns>
		public ActionResult BatchAction()
		{
			// InfoID holds the target record ids, InfoAction names the operation, and actionArg
			// carries that operation's argument.
			string infoid = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
			string infoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");//批量操作方式
			string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");//对应方式中传入的参数
			// The numeric form of actionArg is used by MarkStatus and ClassID and is written to
			// every log call.
			int int_actionArg = actionArg.DefaultIsNullOrEmpty(0);

			// When the reformatted id list is blank, nothing is changed and success is returned.
			infoid = StringHelper.ReFormatIds(infoid);
			if (string.IsNullOrWhiteSpace(infoid)) { return Json(succ_message("操作成功")); }
			//MarkStatus 状态 ,ClassID 更换分类
			switch (infoAction)
			{
				case "MarkStatus":
					// Sets every listed record's status to the numeric argument in one call.
					T_CmsTeacher.Change_MarkStatus(infoid, int_actionArg);
					T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.BatchAction_MarkStatus.ToString(), GetUser().F_Name, infoid, int_actionArg.ToString());
					return Content(succ_message("切换状态成功"));
				case "ClassID":
					// An argument of 0 skips the change and the log, but the success message is
					// still returned.
					if (int_actionArg != 0)
					{
						T_CmsTeacher.Change_Type(infoid, actionArg.DefaultIsNullOrEmpty(0));
						T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.BatchAction_ClassID.ToString(), GetUser().F_Name, infoid, int_actionArg.ToString());
					}
					return Content(succ_message("更换类别成功"));
				case "ClassIDS":
					// Passes actionArg as raw text rather than as a number.
					T_CmsTeacher.Change_Types(infoid, actionArg.DefaultIsNullOrEmpty(""));
					T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.BatchAction_ClassIDS.ToString(), GetUser().F_Name, infoid, int_actionArg.ToString());
					return Content(succ_message("更换相关类别成功"));
				case "RecommendAdd":
					// actionArg is a comma-separated list of recommendation ids, and each
					// non-empty one is applied to the whole id list. For example, "3,,5" calls
					// Recommend for 3 and for 5.
					string[] rows_array = actionArg.DefaultIsNullOrEmpty("").Split(',');
					for (int i = 0; i < rows_array.Length; i++)
					{
						string item = rows_array[i];
						if (!string.IsNullOrEmpty(item))
						{
							T_Recommend.Recommend(infoid, ModuleMarkName.CmsTeacher.ToString(), item.DefaultIsNullOrEmpty(0));	
						}
					}
					T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.BatchAction_RecommendAdd.ToString(), GetUser().F_Name, actionArg, int_actionArg.ToString());
					return Content(succ_message("推荐成功"));
				case "RecommendRemove":
					// Same parsing as RecommendAdd, but each id's recommendation is removed
					// instead.
					string[] rows_array2 = actionArg.DefaultIsNullOrEmpty("").Split(',');
					for (int i = 0; i < rows_array2.Length; i++)
					{
						string item = rows_array2[i];
						if (!string.IsNullOrEmpty(item))
						{
							T_Recommend.RecommendRemove(infoid, ModuleMarkName.CmsTeacher.ToString(), item.DefaultIsNullOrEmpty(0));
						}
					}
					T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.BatchAction_RecommendRemove.ToString(), GetUser().F_Name, actionArg, int_actionArg.ToString());
					return Content(succ_message("移除推荐成功"));
				default:
					break;
			}
			// Unknown actions change nothing. This path returns Json, while the named actions
			// return Content.
			return Json(succ_message("操作成功"));

		}
		/// <summary>
		/// Art详情页
		/// </summary>
		/// <returns></returns>		
		[HttpGet]
		public ActionResult Detail()
		{
			// Runs before the ViewData["MvcClassID"] and ViewData["Template"] reads below.
			Detail_Arg_Pre();//详情前置参数整理
			ViewData["dataTreeUrl"] = "/Manage/CmsTeacher/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";//树状结构数据源

			// Both F_Id and a matching F_Guid must be in the query string, as in Edit.
			T_CmsTeacher _T_CmsTeacher = T_CmsTeacher.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
			if (_T_CmsTeacher == null)
			{
				return Content(page_return_message("信息不存在。", "red"));
			}
			// Compares Guids ignoring case. An unknown id or a wrong Guid returns a red page
			// message rather than the view.
			if (_T_CmsTeacher.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
			{
				return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
			}
			ViewData.Model = _T_CmsTeacher;
			T_LogsBusiness.Logs_Data_View(SystemType.EnterpriseManage.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModuleMarkName.CmsTeacher.ToString(), ModelActionType.Detail.ToString(), GetUser().F_Name, _T_CmsTeacher.F_Id, _T_CmsTeacher.F_Guid, _T_CmsTeacher.F_Name);
			return View(basepath + ViewData["Template"] + "/View.cshtml");
		}


        /// <summary>
        /// 统计-单位分类统计
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type()
        {
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_Type.cshtml");
        }
        /// <summary>
        /// 统计-单位分类统计 数据提取
        /// </summary>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type(FormCollection FromValue)
        {
            // isFile switches between returning the table as JSON and writing an Excel file, then
            // returning that file's path.
            bool isFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            string ReportBegin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string ReportEnd = Request.Form["end"].DefaultIsNullOrEmpty("");
            int ReportUserId = Request.Form["userId"].DefaultIsNullOrEmpty(0);
            // IsSelf replaces any posted userId with the current user's id, so the report covers
            // only that user.
            if (Request.QueryString["IsSelf"].DefaultIsNullOrEmpty(false)) {
                ReportUserId = GetUser().F_Id;
            }
            // begin and end are passed as raw text, with empty text when absent.
            DataTable _dt = T_CmsTeacher.Report_Count_By_Type(ReportBegin, ReportEnd, ReportUserId);
            if (!isFile)
            {
                AjaxModel ajaxModel = succ();
                ajaxModel.Data = _dt;

                return Content(ajaxModel.Data.ToJson());
            }
            //导出excel
            string excelTempateFile = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/29教师分类.xls";
            // The file name is a timestamp to the millisecond, which gives each export its own
            // file.
            string excelFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string savePath = "/upload/Enterprise/Excel/" + excelFileName;

            //需要导出的列对应关系
            List<string[]> lisdb = new List<string[]>();
            // Each entry pairs a number with a DataTable column name, telling ExcelHelperTemplate
            // which result columns go into the template.
            lisdb.Add(new String[] { "0", "F_Name" });
            lisdb.Add(new String[] { "1", "F_NumCount" });
            lisdb.Add(new String[] { "2", "F_NumView" });
            lisdb.Add(new String[] { "3", "F_NumGuestBook" });
            ExcelHelperTemplate.DataTableToExcel(Server.MapPath(excelTempateFile), Server.MapPath(savePath), _dt, 1, lisdb, "Sheet1");
            AjaxModel ajaxModel2 = succ();
            // Returns the virtual path, not the mapped disk path, so the client can request the
            // file from it.
            ajaxModel2.Data = savePath;
            return Content(ajaxModel2.Data.ToJson());
        }
        /// <summary>
        /// 统计-单位编辑信息统计
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User()
        {
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_User.cshtml");
        }
        /// <summary>
        /// Report_Count_By_User 统计-单位编辑信息统计 数据提取
        /// </summary>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User(FormCollection FromValue)
        {
            bool isFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            string ReportBegin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string ReportEnd = Request.Form["end"].DefaultIsNullOrEmpty("");
            // Unlike the by-type report, no user filter is applied here, and only the date range
            // is passed.
            DataTable _dt = T_CmsTeacher.Report_Count_By_User(ReportBegin, ReportEnd);
            if (!isFile)
            {
                AjaxModel ajaxModel = succ();
                ajaxModel.Data = _dt;

                return Content(ajaxModel.Data.ToJson());
            }
            //导出excel
            string excelTempateFile = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/30教师人员.xls";
            string excelFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string savePath = "/upload/Enterprise/Excel/" + excelFileName;

            //需要导出的列对应关系
            List<string[]> lisdb = new List<string[]>();
            lisdb.Add(new String[] { "0", "F_Name" });
            lisdb.Add(new String[] { "1", "F_NumCount" });
            lisdb.Add(new String[] { "2", "F_NumView" });
            lisdb.Add(new String[] { "3", "F_NumGuestBook" });
            ExcelHelperTemplate.DataTableToExcel(Server.MapPath(excelTempateFile), Server.MapPath(savePath), _dt, 1, lisdb, "Sheet1");
            AjaxModel ajaxModel2 = succ();
            ajaxModel2.Data = savePath;
            return Content(ajaxModel2.Data.ToJson());
        }

        #region 默认-文件路径
        /// <summary>
        /// 模板文件所在目录
        /// </summary>
        public string basepath = @"~/Areas/Manage/Views/DefaultSkin/Modules/02CmsSchool/CmsTeacher/";
		#endregion
    }
}
