/*
 * Serves the management screens for system file records: a list page with a POST endpoint that
 * returns one page of data, an edit form with its save action, delete, batch actions and a detail
 * page. Each page action first calls its *_Arg_Pre helper, which fills ViewData["Template"] and
 * ViewData["MvcClassID"]; the view path and tree URLs are read from these afterwards, so that call
 * has to come first. Entities are loaded and saved through T_SystemFiles, and T_LogsBusiness
 * records each view or change. Edit, Detail and updates refuse to go on unless the caller supplies
 * the stored F_Guid of the record.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;

using MelteLio.Entities;
using MelteLio.Entities.Enum;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Common.Model.AjaxModelNewVersion;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Controller for system file records in the manage area. Its views live under basepath, in a
    /// subfolder named by the active template.
    /// </summary>
    public class SystemFilesController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder of this module's views. Actions append ViewData["Template"] and a view file
        /// name, so "Default" would resolve to .../SystemFiles/Default/List.cshtml.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/SystemFiles/";

        /// <summary>
        /// 列表页
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            // Must run before the lines below, because they read ViewData["MvcClassID"] and
            // ViewData["Template"], which this call fills.
            List_Arg_Pre();

            //扩展MVC类功能标记
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");

            //树形控件AjaxUrl
            ViewData["dataTreeUrl"] = @"/Manage/SystemFiles/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            //添加浏览动作
            T_LogsBusiness.Logs_Data_ListView(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_List_View.ToString(), GetUser().F_Name);

            //返回视图
            return View(basepath + ViewData["Template"] + @"/List.cshtml");
        }

        /// <summary>
        /// 列表页，Action获取分页数据
        /// </summary>
        /// <param name="Template"></param>
        /// <param name="MvcMarkName"></param>
        /// <param name="MvcClassID"></param>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            //*列表分页参数验证
            var pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);//每页显示页数
            // Passes the requested page size through PageUtils.PageSizeCookie and uses its result,
            // so the size sent to the pager is that return value and not the raw "rows" field.
            pageSize = PageUtils.PageSizeCookie(pageSize);//赋值Cookie每页显示页数

            #region 筛选
            // Builds the filter from the posted grid form. Any field the form leaves out gets the
            // default written beside it: type 17060, status 9999, module id 0.
            var queryParam = new T_SystemFilesParams();
            //类别
            queryParam.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(17060);
            //状态
            queryParam.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            //关联模块
            queryParam.F_ModuleInfoId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
            // The module link filters come from the query string and not the form, so they stay
            // fixed for every page request the grid posts to this URL.
            queryParam.F_ModuleMarkName = Request.QueryString["ModuleMarkName"].DefaultIsNullOrEmpty("");
            //搜索类别
            queryParam.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            //搜索关键词
            var searchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName picks the one field that receives the search key. Any other value, empty
            // included, drops to the default branch, and the key is then not used at all.
            switch (queryParam.F_SearchType.Trim().ToLower())
            {
                case "name":
                    queryParam.F_Name = searchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // The id search uses the helper's integer overload, while the other three
                    // branches store the key as text.
                    queryParam.F_Id = searchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    queryParam.F_Guid = searchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    queryParam.F_MarkName = searchKey.DefaultIsNullOrEmpty("");
                    break;
                default: break;
            }

            //查询选项
            queryParam.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // DateTime.Parse throws on text it cannot read as a date. Nothing here catches that,
            // so a malformed begin or end date ends the request with an exception, not a JSON
            // reply.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "") { queryParam.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("")); }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "") { queryParam.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("")); }
            #endregion

            // sidx is never filled. All ordering is built into sord and passed as the fourth
            // argument of GetPager.
            var sidx = ""; var sord = "";
            var sort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            var order = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Turns the grid's comma-separated sort and order fields into an order string. For
            // example, sort "F_Name,F_Id" with order "desc" gives "F_Name desc ,F_Id asc".
            if (!string.IsNullOrEmpty(sort))
            {
                var sorts = sort.Split(',');
                var orders = order.Split(',');
                for (var i = 0; i < sorts.Length; i++)
                {
                    var sortName = sorts[i].Trim();
                    // Keeps only names made of letters, digits and underscores that do not start
                    // with a digit. A name such as "F_Name desc;x" is skipped, so only plain
                    // identifiers reach the order text.
                    if (!Regex.IsMatch(sortName, @"^[A-Za-z_][A-Za-z0-9_]*$")) { continue; }
                    // Pairs each sort name with the order at the same position. A missing
                    // position, or any word other than "desc", gives "asc".
                    var sortOrder = (i < orders.Length && orders[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    if (sord == "")
                    {
                        sord += sortName + " " + sortOrder + " ";
                    }
                    else
                    {
                        sord += "," + sortName + " " + sortOrder;
                    }
                }
            }
            // The page number comes from the form's "page" field and defaults to 1. It is used
            // again in the log text below.
            var pager = T_SystemFiles.GetPager(queryParam, sidx, sord, Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);

            //添加常用动作
            T_LogsBusiness.Logs_Data_ListData(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_List_View.ToString(), GetUser().F_Name, queryParam.ToJson() + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize));

            //封装返回数据
            dynamic dynObj = new System.Dynamic.ExpandoObject();
            // The grid reads total, timeOut and rows from this object.
            dynObj.total = pager.rowCount;//总条数
            dynObj.timeOut = pager.timeUse;//毫秒
            dynObj.rows = pager.Data;//数据
            // Only target.Data is serialized below, so the response body is the bare
            // total/timeOut/rows object, not the wrapper returned by succ().
            var target = succ();
            target.Data = dynObj;

            //返回Ajax信息
            return Content(target.Data.ToJson());
        }

        /// <summary>
        /// 编辑页
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // Fills the template and class id in ViewData. The tree URL and the view path below
            // depend on them.
            Edit_Arg_Pre();

            //扩展MVC类功能标记
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            // Split(',')[0] keeps only the first value when the key appears more than once,
            // because ASP.NET joins repeated query values with commas.
            bool ExtendFunction = (Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ExtendFunctionClassId = 0;
            if (ExtendFunction)
            {
                ExtendFunctionClassId = (Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            // ExtendFunctionClassId stays 0 when the flag is off or no class id was given. In both
            // cases the tree is rooted at the page's own MvcClassID.
            if (ExtendFunctionClassId == 0)
            {
                ExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }

            //类型树载入地址
            ViewData["dataTreeUrl"] = @"/Manage/SystemFiles/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId + @"&MarkType=ALL&isThis=true";

            var temp_model = new T_SystemFiles();
            // F_Id 0, or a missing F_Id, means a new record. Any other value loads an existing
            // one.
            var id = (Request.QueryString["F_Id"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            var qMvcClassID = (Request.QueryString["MvcClassID"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (id != 0)
            {
                temp_model = T_SystemFiles.FindByID(id);
                // An unknown id ends the request with a red notice page instead of an empty form.
                if (temp_model == null) { return Content(page_return_message("信息不存在。", "red")); }
                // The view is logged before the guid check below, so a request that then fails
                // that check still leaves an update-view log entry.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Update_View.ToString(), GetUser().F_Name, temp_model.F_Id, temp_model.F_Guid, temp_model.F_Name);
                // The caller must send the record's F_Guid, compared without regard to case.
                // Knowing the numeric id alone is not enough to open the form.
                if (temp_model.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                //新增动作
                //设置附加类别
                if (qMvcClassID != 0)
                {
                    // Presets the category of a new record from the query's MvcClassID and loads
                    // the matching T_Type so the form can show it.
                    temp_model.F_TypeId = qMvcClassID;
                    temp_model.T_Type = T_Type.FindByID(temp_model.F_TypeId);
                }
                //设置关联模块
                temp_model.F_ModuleMarkName = Request.QueryString["ModuleMarkName"].DefaultIsNullOrEmpty("");
                temp_model.F_ModuleInfoId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
                temp_model.F_ModuleInfoGuid = Request.QueryString["ModuleInfoGuid"].DefaultIsNullOrEmpty(System.Guid.Empty);

                //设置日期
                temp_model.F_AddDate = DateTime.Now;
                temp_model.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Add_View.ToString(), GetUser().F_Name);
            }
            // The same T_SystemFiles instance is the model for both the new and the existing case.
            // The view tells them apart by its F_Id.
            ViewData.Model = temp_model;

            //返回视图
            return View(basepath + ViewData["Template"] + @"/Edit.cshtml");
        }

        /// <summary>
        /// 编辑页，Action提交新增or更新数据
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Replaced by the stored record below unless the form's IsNew is "true", compared
            // without regard to case.
            var temp_model = new T_SystemFiles();
            if (Request.Form["IsNew"] == null)
            {
                // Without IsNew the action cannot tell an insert from an update, so it stops
                // before touching any data.
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // If no record has this id, temp_model is null and the first assignment below
                // throws. The catch then reports it as a format error.
                temp_model = T_SystemFiles.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            #region 绑定属性
            //绑定实体属性
            try
            {
                // Every int.Parse, bool.Parse and Guid.Parse in this block throws on an empty or
                // malformed value, for example F_SortOrder "", so every one of these fields has to
                // be posted.
                temp_model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                temp_model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                temp_model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                temp_model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                temp_model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                temp_model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                temp_model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                temp_model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
            	temp_model.F_IsImg = bool.Parse(Request.Form["F_IsImg"].DefaultIsNullOrEmpty(""));
                temp_model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                temp_model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                temp_model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                temp_model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                temp_model.F_ModuleMarkName = Request.Form["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                temp_model.F_ModuleInfoId = int.Parse(Request.Form["F_ModuleInfoId"].DefaultIsNullOrEmpty(""));
                // F_ModuleInfoGuid has to be a parseable guid even for a new record with no
                // module. The edit page fills it with Guid.Empty for that case.
                temp_model.F_ModuleInfoGuid = Guid.Parse(Request.Form["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(""));
                temp_model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                temp_model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                temp_model.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                temp_model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                temp_model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                temp_model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                temp_model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                temp_model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    //添加
                    temp_model.F_AddDate = DateTime.Now;
                    // Requires Session["UserId"] to hold an integer. If it is missing, the null
                    // access throws and the catch below returns its message.
                    temp_model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    temp_model.F_UpdateDate = DateTime.Now;
                    temp_model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A new record always gets a guid generated on the server. Any posted F_Guid
                    // is ignored on insert.
                    temp_model.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    //更新
                    if (temp_model.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    temp_model.F_UpdateDate = DateTime.Now;
                    temp_model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                // The text of the exception is appended, so the caller sees which parse or lookup
                // failed.
                return Content(error_message("内容输入格式有误。" + e.Message.ToString()));
            }
            #endregion

            // IsNew is read a second time here to choose between Save and Update, after binding
            // has succeeded.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                #region 添加
                try
                {
                    temp_model.Save();
                    // The add is logged with the record's F_Id, F_Guid and F_Name as they stand
                    // after Save.
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Add_View.ToString(), GetUser().F_Name, temp_model.F_Id, temp_model.F_Guid, temp_model.F_Name);
                    #region 结果类型
                    if (temp_model != null)
                    {
                        return Content(succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(error_message("添加失败"));
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    return Content(error_message("添加失败" + e.Message.ToString()));
                }
                #endregion
            }
            else
            {
                #region 更新
                try
                {
                    // Only changes after binding succeeded. Failures from Update or from logging
                    // come back as an error message carrying the exception text.
                    temp_model.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Update_Action.ToString(), GetUser().F_Name, temp_model.F_Id, temp_model.F_Guid, temp_model.F_Name);
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
                #endregion
            }
        }

        /// <summary>
        /// 单项删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma-separated id list taken from the query string, even though this
            // action accepts only POST.
            var IDs = (Request.QueryString["InfoID"] ?? "").Split(',');
            try
            {
                for (int i = 0; i < IDs.Length; i++)
                {
                    // Ids that are empty, cannot be read as numbers or are not found give no
                    // record and are skipped without error.
                    var item_model = T_SystemFiles.FindByID(IDs[i].DefaultIsNullOrEmpty(0));
                    if (item_model != null)
                    {
                        // Deletion has two stages. The first delete marks the record with status
                        // -1. A delete on a record already at -1 removes the row. Each stage
                        // writes its own kind of log entry.
                        if (item_model.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Delete_Soft.ToString(), GetUser().F_Name, item_model.F_Id, item_model.F_Guid, item_model.F_Name);
                            item_model.F_MarkStatus = -1;
                            item_model.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Delete_Remove.ToString(), GetUser().F_Name, item_model.F_Id, item_model.F_Guid, item_model.F_Name);
                            item_model.Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the loop. Ids handled before it stay soft-deleted or removed,
                // and the reply reports failure.
                return Content(error_message("删除失败，失败信息：" + e.Message));
            }
            // Also returned when none of the ids matched a record.
            return Content(succ_message("删除成功"));
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <returns></returns>
        public new ActionResult BatchAction()
        {
            var info_ids = (Request.QueryString["InfoID"] ?? "");
            var batch_action = (Request.QueryString["InfoAction"] ?? "");
            var actionArg_String = (Request.QueryString["actionArg"] ?? "");
            // The same actionArg text is kept both as a string and as an integer, because
            // different branches below need different forms.
            var actionArg_Int = actionArg_String.DefaultIsNullOrEmpty(0);

            //选中的下表为空直接返回
            info_ids = StringHelper.ReFormatIds(info_ids);
            // After ReFormatIds, an empty selection returns success as JSON without changing
            // anything.
            if (string.IsNullOrWhiteSpace(info_ids))
            {
                return Json(succ_message("操作成功"));
            }

            switch (batch_action)
            {
                // Sets the status of every selected id to actionArg_Int. For example, actionArg
                // "-1" gives the same status a first single delete would set.
                case "MarkStatus":
                    //状态操作
                    T_SystemFiles.Change_MarkStatus(info_ids, actionArg_Int);
                    //添加日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Edit_MarkStatus.ToString(), GetUser().F_Name, info_ids, actionArg_Int.ToString());
                    //返回信息
                    return Content(succ_message("切换状态成功"));

                // A zero or unreadable category leaves the records unchanged and writes no log
                // entry, but the reply still reports success.
                case "ClassID":
                    //类别操作
                    if (actionArg_Int != 0)
                    {
                        T_SystemFiles.Change_Type(info_ids, actionArg_String.DefaultIsNullOrEmpty(0));
                        //添加日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Edit_ClassID.ToString(), GetUser().F_Name, info_ids, actionArg_Int.ToString());
                    }
                    return Content(succ_message("更换类别成功"));

                // Passes the raw actionArg text, which can hold several category ids, straight to
                // Change_Types.
                case "ClassIDS":
                    //多类别操作
                    T_SystemFiles.Change_Types(info_ids, actionArg_String.DefaultIsNullOrEmpty(""));
                    //添加日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Edit_ClassIDS.ToString(), GetUser().F_Name, info_ids, actionArg_Int.ToString());
                    return Content(succ_message("更换相关类别成功"));

                case "RecommendAdd":
                    //推荐操作
                    var comArray = actionArg_String.DefaultIsNullOrEmpty("").Split(',');
                    // Each non-empty entry applies to all selected ids. For example, "2,,7" calls
                    // Recommend twice, with 2 and then with 7, and skips the empty middle entry.
                    for (var i = 0; i < comArray.Length; i++)
                    {
                        var comItem = comArray[i];
                        if (!string.IsNullOrEmpty(comItem)) { T_Recommend.Recommend(info_ids, ModuleMarkName.SystemFiles.ToString(), comItem.DefaultIsNullOrEmpty(0)); }
                    }
                    //添加日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Edit_RecommendAdd.ToString(), GetUser().F_Name, actionArg_String, actionArg_Int.ToString());
                    //返回信息
                    return Content(succ_message("推荐成功"));

                case "RecommendRemove":
                    //推荐移除
                    var comArray2 = actionArg_String.DefaultIsNullOrEmpty("").Split(',');
                    // Mirrors the add loop. Empty entries from doubled or trailing commas are
                    // skipped.
                    for (var i = 0; i < comArray2.Length; i++)
                    {
                        var comItem = comArray2[i];
                        if (!string.IsNullOrEmpty(comItem)) { T_Recommend.RecommendRemove(info_ids, ModuleMarkName.SystemFiles.ToString(), comItem.DefaultIsNullOrEmpty(0)); }
                    }
                    //添加日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Edit_RecommendRemove.ToString(), GetUser().F_Name, actionArg_String, actionArg_Int.ToString());
                    //返回信息
                    return Content(succ_message("移除推荐成功"));

                // An unknown InfoAction changes nothing and falls through to the JSON success
                // reply below.
                default: break;
            }
            return Json(succ_message("操作成功"));
        }

        /// <summary>
        /// 详情页
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
        {
            // Fills ViewData["MvcClassID"] and ViewData["Template"], which are read for the tree
            // URL and the view path.
            Detail_Arg_Pre();

            //类型树载入地址
            ViewData["dataTreeUrl"] = @"/Manage/SystemFiles/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            #region 取出数据并验证
            var temp_model = new T_SystemFiles();
            // Unlike Edit, the whole F_Id text is parsed here without splitting on commas, so a
            // repeated F_Id key finds no record.
            temp_model = T_SystemFiles.FindByID((Request.QueryString["F_Id"] ?? "").DefaultIsNullOrEmpty(0));
            if (temp_model == null) { return Content(page_return_message("信息不存在。", "red")); }
            // The same guid check as in Edit. Both the id and the matching guid are needed to view
            // a record.
            if (temp_model.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            #endregion

            // The detail view is logged after the lookup and guid check, so only views that
            // succeed are recorded.
            ViewData.Model = temp_model;

            //添加浏览动作
            T_LogsBusiness.Logs_Data_View(SystemType.ManageCenter.ToString(), ModuleMarkName.SystemFiles.ToString(), ModuleMarkName.SystemFiles.ToString(), ModelActionType.ManageCenter_Main_Detail_View.ToString(), GetUser().F_Name, temp_model.F_Id, temp_model.F_Guid, temp_model.F_Name);

            //返回视图
            return View(basepath + ViewData["Template"] + @"/View.cshtml");
        }
    }
}
