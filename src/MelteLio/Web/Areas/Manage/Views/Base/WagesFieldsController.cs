/*
 * Serves the admin pages and AJAX endpoints for wages field records. These are a list page with
 * its paged JSON data feed, an edit page with its add/update handler, delete, batch actions and a
 * detail page. Page actions run a base-class preload step, put a data tree URL into ViewData, and
 * render a view found under basepath plus the Template value held in ViewData. Actions that read
 * or change one record compare the F_Guid sent by the client with the stored record's Guid before
 * going on. Add and update call T_WagesFields.initConfig after writing, and most actions write a
 * system log entry naming the current user.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Dynamic;

using System.Web.SessionState;


using System.Web.Mvc;

using MelteLio.Common;
using MelteLio.Entities;
using MelteLio.Common.Helper;
using XCode;
using MelteLio.Common.Expand;
using MelteLio.Entities.Enum;
using MelteLio.Common.Enums;
using System.Linq.Expressions;
using MelteLio.Common.Utils;
using WebAction = MelteLio.Common.Utils.WebAction;
using MelteLio.Common.Model.AjaxModelNewVersion;
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Controller for wages field records; the permission and preload helpers and the message
    /// builders (succ, succ_message, error_message, page_return_message) come from BaseSystemAdmin.
    /// </summary>
    public class WagesFieldsController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder of this module's views; actions append the Template from ViewData and a file
        /// name, e.g. basepath + "Default" + "/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Wages/WagesFields/";
        #region List 列表

        /// <summary>
        /// 输出列表首页MVC
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            // Must run first, because the lines below read the MvcClassID and Template values from
            // ViewData.
            List_Arg_Pre();       //列表页权限验证和显示变量预加载

            /*扩展参数*/
            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");

            //数据树地址处理
            ViewData["dataTreeUrl"] = "/Manage/WagesFields/Action_GetType_V2"+
                "?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";


            //写入系统日志
            T_LogsBusiness.Logs_Data_ListView(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_ListView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);

            //输出视图
            return View(basepath+ViewData["Template"] + "/List.cshtml");
        }


        /// <summary>
        /// 列表页数据
        /// </summary>
        /// <param name="Template"></param>
        /// <param name="MvcMarkName"></param>
        /// <param name="MvcClassID"></param>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size comes from the grid's posted "rows" value, falling back to 10 when it is
            // absent or empty.
            int pageSize = StringExpand.DefaultIsNullOrEmpty(Request.Form["rows"], 10); //获取页面表格行数
            // The cookie helper's return value replaces the posted size, so the size used below
            // may differ from what the grid sent.
            pageSize = PageUtils.PageSizeCookie(pageSize);   //写入表格列数cookie

            //初始化查询改变量
			 var p = new T_WagesFieldsParams();
			 // Absent search fields fall back to fixed defaults, so p always carries a type id and
			 // a status value.
			 p.F_TypeId = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchClassID"], 19179);
			 p.F_MarkStatus = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchMarkStatus"], 9999);
			 // SearchName picks which single field SearchKey fills in the switch below; any other
			 // value leaves the key unused.
			 p.F_SearchType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchName"], "");
			 string SearchKey = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchKey"], "");
			 // Matching is case-insensitive and ignores surrounding spaces, so " Name " selects
			 // the name search.
			 switch(p.F_SearchType.Trim().ToLower()){
			    case "name" : p.F_Name = StringExpand.DefaultIsNullOrEmpty(SearchKey, ""); break;
				// For an id search a non-numeric key goes through the integer default helper, with
				// 0 as its fallback.
				case "id" : p.F_Id = StringExpand.DefaultIsNullOrEmpty(SearchKey, 0); break;
				case "guid" : p.F_Guid = StringExpand.DefaultIsNullOrEmpty(SearchKey,""); break;
				case "markname": p.F_MarkName = StringExpand.DefaultIsNullOrEmpty(SearchKey,""); break;

			 }
			 // The date type defaults to "1"; the begin and end bounds are set only when posted
			 // non-empty.
			 p.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeType"], "1");
			 // DateTime.Parse throws on text it cannot read as a date, and this method has no
			 // catch around it.
			 if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], "") != "") { p.F_DateBegin =DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], "")); }
			 if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], "") != "") { p.F_DateEnd =DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], "")); }

            // The where string stays empty; all filtering is carried by the p params object.
            string Wherestr = ""; //whereString语句
            string Orderstr = ""; //orderString语句
            // sort and order arrive as parallel comma-separated lists, one direction per field
            // position.
            string Sortstr = StringExpand.DefaultIsNullOrEmpty(Request.Form["sort"], "");
            string Orderby = StringExpand.DefaultIsNullOrEmpty(Request.Form["order"], "");

            //排序语句判断,当不为空时,加入相关语句.
            if (!string.IsNullOrEmpty(Sortstr))
            {
                // The two lists are split separately, so a shorter order list leaves the remaining
                // fields ascending.
                string[] SortstrAry = Sortstr.Split(',');
                string[] OrderbyAry = Orderby.Split(',');
                for (int i = 0; i < SortstrAry.Length; i++)
                {
                    string sortField = SortstrAry[i].Trim();
                    // Only names of letters, digits and underscores get into the order string; any
                    // other entry is skipped, which keeps raw input out of the ORDER BY text.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(sortField, "^[A-Za-z0-9_]+$")) { continue; }
                    // Only "desc" (any case) gives descending; anything else or a missing entry
                    // gives "asc".
                    string sortOrder = (i < OrderbyAry.Length && OrderbyAry[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Example: sort "f_name,f_id" with order "desc" builds "f_name desc " first,
                    // then ",f_id asc", giving "f_name desc ,f_id asc".
                    if (Orderstr.Length == 0) {
                        Orderstr = Orderstr + (sortField + " " + sortOrder + " ");
                    } else {
                        Orderstr = Orderstr + "," + (sortField + " " + sortOrder);
                    }
                }
            }

			//表达式语法
			Wherestr += "";  
			// With no usable sort field the list is ordered by f_id ascending.
			Orderstr = StringExpand.DefaultIsNullOrEmpty(Orderstr, " f_id asc ");  
		
			// The page number is the posted "page" value, defaulting to 1.
			T_WagesFieldsPager Data = T_WagesFields.GetPager(p,Wherestr,Orderstr, StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), pageSize);

            //写入系统日志
            T_LogsBusiness.Logs_Data_ListData(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_ListView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, MelteLio.Common.Helper.Json.ToJson(p,false) + string.Format("第{0}页，每页{1}条。", StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), pageSize));

            // Shapes the response as the grid expects: total row count, time used, and the rows of
            // the current page.
            dynamic rows = new ExpandoObject();
            rows.total = Data.rowCount;
            rows.timeOut = Data.timeUse;
            rows.rows = Data.Data;

	        // Only ajaxModel.Data is serialized below, so the client gets the bare
	        // total/timeOut/rows object without the wrapper's other fields.
	        AjaxModel ajaxModel = succ();
            ajaxModel.Data = rows;

			return Content(MelteLio.Common.Helper.Json.ToJson(ajaxModel.Data,false));
        }

        #endregion

        #region Edit 编辑

        /// <summary>
        /// 显示编辑页面
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // Fills ViewData values that later lines read, such as MvcClassID and Template.
            Edit_Arg_Pre();       //编辑页权限验证和显示变量预加载

            /*扩展参数*/
            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");
            // ExtendFunction, when true, lets the query string choose the class id used for the
            // type tree.
            bool ExtendFunction = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunction"], "").Split(',')[0], false);
            int ExtendFunctionClassId = 0;
            // Each query value is split on commas and only its first piece is kept, so repeated
            // parameters use the first value.
            if (ExtendFunction) { ExtendFunctionClassId = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionClassId"], "").Split(',')[0], 0); }
            // Without an extended class id, the tree falls back to the MvcClassID preloaded into
            // ViewData; 0 if that is missing too.
            if (ExtendFunctionClassId == 0) { ExtendFunctionClassId = StringExpand.DefaultIsNullOrEmpty(ViewData["MvcClassID"], 0); }


            //数据树地址处理
            ViewData["dataTreeUrl"] = "/Manage/WagesFields/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId + "&MarkType=ALL&isThis=true";

            //本方法中特有的变量获取
            
            var entity = new T_WagesFields();

            // A non-zero F_Id means editing an existing record; 0 or absent means the form is for
            // a new one.
            int SelectId = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], "").Split(',')[0],0);
            // Read from the query string, separately from the ViewData value the tree uses above.
            int SelectClassId = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["MvcClassID"], "").Split(',')[0], 0);

            if (SelectId != 0)
            {
                //数据库中查找获取
                entity = T_WagesFields.FindByID(SelectId);

                // An unknown id ends the request with a red message page instead of rendering the
                // form.
                if (null == entity) { return Content(page_return_message("信息不存在。", "red")); }

                //修改动作系统日志
                T_LogsBusiness.Logs_Data_Update_View(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_UpdateView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

                //如果Guid与从数据库获得的实体对应guid不一致,则输出错误页面,防止guid不统一的情况出现
                if (entity.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower()) { 
					// A record id is only honoured together with its own Guid, so an id given
					// alone or with a wrong Guid is refused.
					return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red")); 
				}

            }
            else
            {
                //如果使用类别选项
                if (SelectClassId != 0) {
                    // A new record opened from a class preselects that class and loads its T_Type
                    // for display.
                    entity.F_TypeId = SelectClassId;
                    entity.T_Type = T_Type.FindByID(entity.F_TypeId);
                }

                //初始化数据值
                entity.F_AddDate = DateTime.Now;
                // Dates are set here only so the form shows them; Action_Edit_Add sets the stored
                // values itself.
                entity.F_UpdateDate = DateTime.Now;

                //增加动作系统日志
                T_LogsBusiness.Logs_Data_Add_View(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_AddAction.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            }

            //返回Model实体
            ViewData.Model = entity;

            //输出视图
            return View(basepath+ViewData["Template"] + "/Edit.cshtml");

        }


        /// <summary>
        /// 添加/修改的动作方法
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Starts as a blank record; replaced below by the stored one when the request is an
            // update.
            var entity = new T_WagesFields();

            // IsNew is required because it decides both which record is filled and whether Save or
            // Update runs.
            if (Request.Form["IsNew"] == null) { return Content(error_message("添加失败，未传入执行参数！")); }

            // Any IsNew value other than "true" (any case) is treated as an update of the record
            // named by F_Id.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // Loads the stored record so fields not posted here, such as the add date and add
                // user, keep their values.
                entity =T_WagesFields.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"],0));
            }

            //获取属性值
            try
            {
                
		        // Each int.Parse and bool.Parse throws on empty or malformed input, and the catch
		        // below turns that into a format error message.
		        entity.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
		        entity.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
		        entity.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
		        entity.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
		        entity.F_NameCn = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_NameCn"], "");
		        entity.F_NameSystem = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_NameSystem"], "");
		        entity.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
		        entity.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
		        entity.F_MarkNameType = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkNameType"], "");
		        // bool.Parse accepts only "true" or "false" in any case, so a checkbox value such
		        // as "on" fails here.
		        entity.F_IsEnable = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsEnable"], ""));
		        entity.F_IsSystem = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsSystem"], ""));
		        entity.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    entity.F_AddDate = DateTime.Now;
                    // The acting user id is read from Session["UserId"]; a missing session value
                    // throws and ends in the catch below.
                    entity.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A fresh Guid is created here and is what later edit, detail and delete-log
                    // steps identify the record by.
                    entity.F_Guid = Guid.NewGuid();
                }
                else
                {
					// The posted Guid must match the stored one, compared case-insensitively, or
					// nothing is written.
					if (entity.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "").ToLower()) { return Content(error_message("唯一参数校验异常。")); }
                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended so the user can see which value failed to parse.
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            //执行添加/修改
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                // A failure in the save, the config refresh or the log write all return the same
                // add-failed message.
                try
                {
                    //执行添加
                    entity.Save();

                    //初始化配置变量
                    T_WagesFields.initConfig();

                    //增加动作系统日志
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_AddAction.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,entity.F_Id, entity.F_Guid, entity.F_Name);

                    // The entity was already created above, so this check does not change which
                    // message is returned.
                    if (entity != null) { return Content(succ_message("添加成功")); }
                    else { return Content(error_message("添加失败")); }
                }
                catch (Exception ex)
                {
                    return Content(error_message("添加失败" + ex.Message.ToString()));
                }
            }
            else
            {
                // Config refresh and logging run only after Update succeeds; an exception skips
                // both.
                try
                {
                    //执行修改
                   entity.Update();

                   //初始化配置变量
                   T_WagesFields.initConfig();

                    //修改动作系统日志
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_UpdateAction.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,entity.F_Id, entity.F_Guid, entity.F_Name);


                    // The success message is returned once Update, the config refresh and the log
                    // write have all completed.
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    // The exception text is passed through to the client in the error message.
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }

        }


        #endregion

        #region Delete 删除

        /// <summary>
        /// Ids come from the InfoID query string as a comma-separated list, even though the action
        /// accepts only POST.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            // An absent InfoID gives an empty string, which splits into one empty entry.
            string InfoID = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "");

            // Entries that are not numbers default to id 0, and ids with no record are skipped
            // without error.
            string[] InfoIDList = InfoID.Split(',');

            // Deletion runs in two stages per record: the first call marks it with status -1 and
            // keeps it, a second call on a record already at -1 removes it.
            try
            {
                // Records are handled one at a time; an exception stops the loop, and the records
                // changed before it keep their changes.
                for (int i = 0; i < InfoIDList.Length; i++)
                {
                    var entity = T_WagesFields.FindByID(StringExpand.DefaultIsNullOrEmpty(InfoIDList[i],0));
                    if (entity != null)
                    {
                        // Example: a record with status 1 becomes -1 and stays in the table;
                        // deleting it again removes the row.
                        if (entity.F_MarkStatus != -1)
                        {
                            //写入系统日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_DataDelete.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);
                            entity.F_MarkStatus = -1;
                            entity.Update();
                        }
                        else
                        {
                            //写入系统日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_DataRemove.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);
                            entity.Delete();
                        }
                    }
                }
            }
            catch (Exception ex) { return Content(error_message("删除失败，失败信息：" + ex.Message)); }

            // Reached only when no record threw, including when no id matched a record.
            return Content(succ_message("删除成功"));
        }


        #endregion

        #region BatchAction 批量动作
        /// <summary>
        /// 批量转移
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            // The ids, the batch action name and its argument all come from the query string.
            string InfoID = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "");
            string InfoAction = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoAction"], "");
            string actionArg = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["actionArg"], "");
            // The argument is also read as an integer, 0 when it is not numeric; the class id and
            // status actions use this form.
            int ActionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            // The id list is reformatted before use; if nothing is left the request returns
            // success without doing anything.
            InfoID = StringHelper.ReFormatIds(InfoID);
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                // This early exit and the final fallback return JSON, while the handled actions
                // return text content.
                return Json(succ_message("操作成功"));
            }

            // Action names are matched case-sensitively; an unknown name falls through to the
            // generic success reply.
            switch (InfoAction)
            {
                //标记状态批量操作
                case "MarkStatus":

                    // The integer argument is the status given to every listed record.
                    T_WagesFields.Change_MarkStatus(InfoID, ActionArg);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_BahchMarkStatus.ToString(),T_User.FindByID(WebAction.GetUserId()).F_Name,InfoID, ActionArg.ToString());

                    return Content(succ_message("切换状态成功"));

                //更换类别批量操作
                case "ClassID":

                    // An argument of 0 skips the change and the log, yet the success message is
                    // still returned.
                    if ( ActionArg != 0 )
                    {
                        T_WagesFields.Change_Type(InfoID, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(),ModelActionType.base_BahchClassID.ToString(),T_User.FindByID(WebAction.GetUserId()).F_Name, InfoID, ActionArg.ToString());
                    }

                    return Content(succ_message("更换类别成功"));
                //更换相关类别批量操作
                case "ClassIDS":
					// Related class ids are passed as the raw argument string, not the integer
					// form.
					T_WagesFields.Change_Types(InfoID, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
					// The log gets the integer form of the argument, which is 0 when the argument
					// is a list of ids.
					T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_BahchClassIDS.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoID, ActionArg.ToString());

                    return Content(succ_message("更换相关类别成功"));
				//推荐
				case "RecommendAdd":
					{
						// Here the argument is a comma-separated list of recommend targets, each
						// applied to all listed record ids.
						string[] IdList = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
						for (int i = 0; i < IdList.Length; i++)
						{
							string Id = IdList[i];
							// Empty pieces, such as those from a trailing comma, are skipped;
							// non-numeric pieces become 0.
							if (!String.IsNullOrEmpty(Id)) { T_Recommend.Recommend(InfoID, ModuleMarkName.WagesFields.ToString(), StringExpand.DefaultIsNullOrEmpty(Id, 0)); }
						}

						// The argument string is logged in place of the record id list.
						T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_BahchRecommendAdd.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, ActionArg.ToString());

						return Content(succ_message("推荐成功"));
					}
				//移除推荐
				case "RecommendRemove":
					{
						// Same handling as RecommendAdd, removing each target from all listed
						// records.
						string[] IdList = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
						for (int i = 0; i < IdList.Length; i++)
						{
							string Id = IdList[i];
							// Each non-empty piece is converted to an integer the same way as in
							// RecommendAdd, 0 when not numeric.
							if (!String.IsNullOrEmpty(Id)) { T_Recommend.RecommendRemove(InfoID, ModuleMarkName.WagesFields.ToString(), StringExpand.DefaultIsNullOrEmpty(Id, 0)); }
						}

						// As with RecommendAdd, the argument string is logged in place of the
						// record id list.
						T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_BahchRecommendRemove.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, ActionArg.ToString());

						return Content(succ_message("移除推荐成功"));
					}


            }

            //默认返回
            return Json(succ_message("操作成功"));
        }
        #endregion

        #region Detail 详情
        /// <summary>
        /// 详情页
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
        {
            // Fills ViewData values such as MvcClassID and Template, which the lines below read.
            Detail_Arg_Pre();       //列表页权限验证和显示变量预加载

            //数据树地址处理
            ViewData["dataTreeUrl"] = "/Manage/WagesFields/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";


			// A missing or non-numeric F_Id becomes 0, and the lookup result then decides whether
			// a record is shown.
			var entity = T_WagesFields.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"],0));

			if (null == entity) { return Content(page_return_message("信息不存在。", "red")); }

			// As in Edit, the Guid must match the stored record or the detail view is refused.
			if (entity.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower()) { 
				return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red")); 
			}
			
			//返回Model实体
            ViewData.Model = entity;


            //写入系统日志
            T_LogsBusiness.Logs_Data_View(SystemType.System.ToString(), ModuleMarkName.WagesFields.ToString(), ModuleMarkName.WagesFields.ToString(), ModelActionType.base_View.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

            //输出视图
            return View(basepath+ViewData["Template"] + "/View.cshtml");
        }
        #endregion

    }
}
