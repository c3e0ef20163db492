/*
 * Serves the friend-link management pages for listing, editing, saving, deleting, batch operations
 * and detail views. The GET actions fill ViewData, pick a Razor view under basepath plus the
 * Template entry, and write a view-type entry through T_LogsBusiness. The POST actions read
 * Request.Form or Request.QueryString and call the T_CmsFriendLink static data methods. They reply
 * with message strings or JSON. Edit, Detail and updates to existing records compare the record's
 * F_Guid with the one the request carries before going further. Edit shows the form that
 * Action_Edit_Add later receives, and that form must post IsNew.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;

using MelteLio.Common.Utils;
using MelteLio.Common.Model;
using MelteLio.Common.Expand;
using MelteLio.Common.Enums;
using MelteLio.Common.Helper;

using MelteLio.Entities.Enum;
using MelteLio.Entities;


namespace MelteLio.Web.Areas.Manage.Views.Base
    {
    /// <summary>
    ///  友情链接控制器
    /// </summary>
    public partial class CmsFriendLinkController : BaseCmsAdmin
        {

        #region 数据列表

        /// <summary>
        /// 加载
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
            {
            // List_Arg_Pre sets ViewData["MvcClassID"] and ViewData["Template"] for this request.
            // The tree URL and the view path read them, so this call must stay first.
            List_Arg_Pre();
            //执行方法名称,可为多个，默认为空
            //很多时候在Html不需要公用模块显示。
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The id and typeid query values both take the current class id, so the type tree
            // opens rooted at that class.
            ViewData["dataTreeUrl"] = "/Manage/CmsFriendLink/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // Records the page view only. Each later data fetch through the POST overload is
            // logged on its own.
            T_LogsBusiness.Logs_Data_ListView(SystemType.ManageWeb.ToString(), ModuleMarkName.Edu_CmsFriendLink.ToString()
                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                , ModelActionType.Data_ListView.ToString(), GetUser().F_Name);
            // The view path joins basepath, the chosen template name and the file name. With
            // basepath "X/" and Template "Default", it resolves to "X/Default/List.cshtml".
            return View(basepath + ViewData["Template"] + "/List.cshtml");
            }

        /// <summary>
        /// 加载
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
            {
            // Page size comes from the form's rows field, with a default of 10.
            // PageUtils.PageSizeCookie then sets the value that is passed to GetPager.
            int rows = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            rows = PageUtils.PageSizeCookie(rows);
            T_CmsFriendLinkParams p = new T_CmsFriendLinkParams();
            // The type and status filters fall back to the numbers passed here when the form
            // leaves them blank. The search field name picks which single text filter the switch
            // fills.
            p.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10187);
            p.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            p.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string value = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // The match ignores case and surrounding spaces, so " Name " also sets F_Name. Any
            // other search name leaves every text filter unset, and SearchKey is ignored.
            switch (p.F_SearchType.Trim().ToLower())
                {
                case "name":
                    p.F_Name = value.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    p.F_Id = value.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    p.F_Guid = value.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    p.F_MarkName = value.DefaultIsNullOrEmpty("");
                    break;
                }
            // SearchTimeType defaults to "1". The begin and end bounds are set only when their
            // form fields are non-empty.
            p.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1"); ;
            // The date is parsed with DateTime.Parse under the server's current culture.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "") { p.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("")); }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "") { p.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("")); }
            string strSort = "";
            string strOrder = "";
            // sort and order are parallel comma lists: the n-th direction belongs to the n-th
            // column.
            string sortname = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string sortorder = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Builds the ORDER BY text. Only columns that resolve through FindSortField are
            // included, and strSort stays empty.
            if (!String.IsNullOrEmpty(sortname))
                {
                string[] arrSortName = sortname.Split(',');
                string[] arrSortOrder = sortorder.Split(',');
                for (int i = 0; i < arrSortName.Length; i++)
                    {
                    // Names with no match in the entity field list are dropped, so free text from
                    // the request never reaches strOrder.
                    string fieldName = FindSortField(arrSortName[i].Trim());
                    if (fieldName == null) { continue; }
                    // A column with no matching direction entry gets an empty direction. The
                    // database then uses its default order for that column.
                    string direction = i < arrSortOrder.Length ? arrSortOrder[i].Trim().ToLower() : "";
                    // Only "asc" and "desc" survive, in any case. Any other word becomes empty.
                    if (direction != "asc" && direction != "desc") { direction = ""; }
                    // Trace with sort "f_name,F_Id", order "DESC", and field names F_Name and
                    // F_Id. The first column gives "F_Name desc ". The second has no direction, so
                    // it appends ",F_Id ". The result is "F_Name desc ,F_Id ".
                    if (strOrder.Length == 0) { strOrder += fieldName + " " + direction + " "; } else { strOrder += "," + fieldName + " " + direction; }
                    }
                }

            // The page number comes from the form's page field, with a default of 1. The filters,
            // order and page size are passed to GetPager in one call.
            T_CmsFriendLinkPager pages = T_CmsFriendLink.GetPager(p, strSort, strOrder, Request.Form["page"].DefaultIsNullOrEmpty(1), rows);
            //操作日志部分
            T_LogsBusiness.Logs_Data_ListData(SystemType.ManageWeb.ToString()
                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                , ModelActionType.Data_ListView.ToString()
                , GetUser().F_Name
                , MelteLio.Common.Helper.Json.ToJson(p, false) + String.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), rows)
                );
            // Builds the object the grid reads: total row count, elapsed time, and the current
            // page's rows.
            dynamic result = new System.Dynamic.ExpandoObject();
            result.total = pages.rowCount;
            result.timeOut = pages.timeUse;
            result.rows = pages.Data;
            MelteLio.Common.Model.AjaxModelNewVersion.AjaxModel ajaxM = BaseAdmin.succ();
            ajaxM.Data = result;
            // Only ajaxM.Data is serialized, so the reply has the shape {total, timeOut, rows}
            // with no success wrapper.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxM.Data, false));
            }

        /// <summary>
        /// 按实体字段名匹配排序列，不存在时返回null
        /// </summary>
        private static string FindSortField(string name)
            {
            // An empty name returns null, so the caller skips that sort entry.
            if (String.IsNullOrEmpty(name)) { return null; }
            // The loop returns the spelling stored in Meta.FieldNames rather than the request's
            // spelling. For example, "f_name" comes back as the listed "F_Name".
            foreach (string field in T_CmsFriendLink.Meta.FieldNames)
                {
                // The first field that matches, ignoring case, wins. Later duplicates that differ
                // only in case are never reached.
                if (String.Equals(field, name, StringComparison.OrdinalIgnoreCase)) { return field; }
                }
            return null;
            }



        #endregion

        #region 编辑

        /// <summary>
        /// 加载
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
            {
            // Edit_Arg_Pre fills ViewData["MvcClassID"] and ViewData["Template"], which the
            // fallback class id and the view path below depend on.
            Edit_Arg_Pre();
            //执行方法名称,可为多个，默认为空
            //很多时候在Html不需要公用模块显示。
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");

            //扩展的Html代码。
            bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty<bool>(false);
            // The class id for the type tree comes from ExtendFunctionClassId, but only when
            // ExtendFunction is true. If that gives 0, the current MvcClassID is used instead.
            int ExtendFunctionClassId = 0;
            if (ExtendFunction)
                {
                ExtendFunctionClassId = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
                }
            // Example: ExtendFunction=false and MvcClassID 12 give ParentID=12 in the tree URL.
            if (ExtendFunctionClassId == 0) ExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            ViewData["dataTreeUrl"] = "/Manage/CmsFriendLink/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId + "&MarkType=ALL&isThis=true";
            T_CmsFriendLink entity = new T_CmsFriendLink();
            // Only the first comma-separated piece of F_Id and MvcClassID is used. An id of 0
            // means the form opens a new record.
            int id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // For an existing record, the F_Guid in the query must match the stored Guid, ignoring
            // case. If it does not, a red message page is returned instead of the form.
            if (id != 0)
                {
                //初始化实体
                entity = T_CmsFriendLink.FindByID(id);
                // An unknown id stops here, before anything is logged.
                if (entity == null) { return Content(page_return_message("信息不存在。", "red")); }
                //操作日志部分
                T_LogsBusiness.Logs_Data_Update_View(SystemType.ManageWeb.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModelActionType.Data_Update_View.ToString()
                    , GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name
                    );
                //检查唯一参数 这里每一次操作只检查当前修改的用户
                if (entity.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                    return Content(
                        page_return_message("安全参数：唯一参数校验失败，终止访问。", "red")
                        );
                    }
                }
            else
                {
                // A new record is preset to the class it was opened from, and its T_Type is loaded
                // so the view can show the type.
                if (MvcClassID != 0)
                    {
                    entity.F_TypeId = MvcClassID;
                    entity.T_Type = T_Type.FindByID(entity.F_TypeId);
                    }
                // These times only fill the form. Action_Edit_Add sets the stored times again when
                // the record is saved.
                entity.F_AddDate = DateTime.Now;
                entity.F_UpdateDate = DateTime.Now;
                //操作日志部分
                T_LogsBusiness.Logs_Data_Add_View(SystemType.ManageWeb.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModelActionType.Data_Add_View.ToString()
                    , GetUser().F_Name
                    );
                }
            // The same Edit.cshtml view serves both new and existing records. The view can tell
            // them apart by the entity's F_Id.
            ViewData.Model = entity;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
            }

        /// <summary>
        /// 操作
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
            {
            T_CmsFriendLink entity = new T_CmsFriendLink();
            // The IsNew form field is required. "true", in any case, creates a record; any other
            // value loads the existing record by F_Id and updates it.
            if (Request.Form["IsNew"] == null) { return Content(error_message("添加失败，未传入执行参数！")); }
            // An existing record is loaded first, so columns the form does not post keep their
            // stored values.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
                {
                entity = T_CmsFriendLink.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
                }
            // Every numeric and date field is parsed strictly. A missing or malformed value
            // throws, the catch returns the parse message, and nothing is saved.
            try
                {
                // F_Id is required even for a new record. Its empty string fails int.Parse and
                // lands in the catch.
                entity.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                entity.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                entity.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                entity.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                entity.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                entity.F_Url = Request.Form["F_Url"].DefaultIsNullOrEmpty("");
                entity.F_StartDate = DateTime.Parse(Request.Form["F_StartDate"].DefaultIsNullOrEmpty(""));
                entity.F_EndDate = DateTime.Parse(Request.Form["F_EndDate"].DefaultIsNullOrEmpty(""));
                entity.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                entity.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                entity.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                entity.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                entity.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                entity.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                entity.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                entity.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                // A new record gets creation and update stamps from Session["UserId"] and a fresh
                // Guid. Later edit and detail links must carry that Guid.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                    {
                    entity.F_AddDate = DateTime.Now;
                    entity.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_Guid = Guid.NewGuid();
                    }
                else
                    {
                    //检查唯一参数
                    if (entity.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                        {
                        // On update, the posted F_Guid must equal the stored one, ignoring case.
                        // The check runs before the update stamps are set, so a mismatch changes
                        // nothing.
                        return Content(error_message("唯一参数校验异常。")
                            );
                        }
                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    }
                }
            catch (Exception ex)
                {
                // Parse errors and session errors from the try block both end here, with the
                // exception text added to the message.
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
                }

            // Save and Update run in separate try blocks. A database error comes back as a failure
            // message, and the log entry is skipped because the log call follows the write.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                //新建
                try { T_CmsFriendLink.Save(entity);
                //操作日志部分
                T_LogsBusiness.Logs_Data_Add_Action(SystemType.ManageWeb.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModelActionType.Data_Add_View.ToString()
                    , GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name
                    );

                if (entity!=null) { return Content(succ_message("添加成功")); } else { return Content(error_message("添加失败")); };
                    }
                catch (Exception ex) { return Content(error_message("添加失败" + ex.Message.ToString())); }
                }
            else
                {
                //编辑
                try { T_CmsFriendLink.Update(entity);
                //操作日志部分
                T_LogsBusiness.Logs_Data_Update_Action(SystemType.ManageWeb.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                    , ModelActionType.Data_Update_Action.ToString()
                    , GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name
                    );

                // The success message is returned only after both the update and its log entry
                // have completed.
                return Content(succ_message("更新成功"));
                    }
                catch (Exception ex) { return Content(error_message("更新失败，错误信息：" + ex.Message.ToString())); }
                }
            }
        #endregion

        #region 执行命令

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
            {
            // InfoID is a comma list, and each piece is handled on its own.
            string[] sIds = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            try
                {
                // Pieces with no matching record are skipped without error.
                for (int i = 0; i < sIds.Length; i++)
                    {
                    T_CmsFriendLink entity = T_CmsFriendLink.FindByID(sIds[i].DefaultIsNullOrEmpty(0));
                    if (entity != null)
                        {
                        // Deletion takes two steps. The first call only sets F_MarkStatus to -1. A
                        // later call on a record already at -1 removes it for good.
                        if (entity.F_MarkStatus != -1)
                            {
                            //操作日志部分
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.ManageWeb.ToString()
                                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                , ModelActionType.Data_Delete_Soft.ToString()
                                , GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name
                                );
                            entity.F_MarkStatus = -1;
                            entity.Update();
                            }
                        else
                            {
                            //操作日志部分
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.ManageWeb.ToString()
                                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                , ModelActionType.Data_Delete_Remove.ToString()
                                , GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name
                                );
                            // A permanent removal is logged before Delete runs, so the entry still
                            // holds the record's id, Guid and name.
                            entity.Delete();
                            }
                        }
                    }
                }
            catch (Exception ex)
                {
                // The first exception stops the loop. Ids handled before it stay changed, and the
                // rest are left as they were.
                return Content(
                    error_message("删除失败，失败信息：" + ex.Message.ToString())
                    );
                }
            return Content(succ_message("删除成功"));
            }

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
            {
            // actionArg holds the argument for the chosen action. It is also read as a number for
            // the status and class actions.
            string InfoID = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            // A non-numeric argument such as "3,5" gives 0 here. The recommend actions split the
            // text form instead.
            int actionArgNumber = actionArg.DefaultIsNullOrEmpty(0);

            //批量操作ID集合
            InfoID = StringHelper.ReFormatIds(InfoID);
            // Once StringHelper.ReFormatIds has normalized the id list, an empty result returns
            // success at once and nothing is changed.
            if (string.IsNullOrWhiteSpace(InfoID))
                {
                return Json(BaseAdmin.succ_message("操作成功"));
                }
            if (InfoAction != null)
                {
                // Each known action returns its own text message. Unknown actions fall through to
                // the shared JSON success reply at the end.
                switch (InfoAction)
                    {
                    case "MarkStatus":
                        //审核状态的修改
                        T_CmsFriendLink.Change_MarkStatus(InfoID, actionArgNumber);
                        //操作日志部分
                        T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.ManageWeb.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModelActionType.Data_BatchAction_MarkStatus.ToString()
                            , GetUser().F_Name, InfoID, actionArgNumber.ToString()
                            );

                        return Content(succ_message("切换状态成功"));
                    // A target class of 0 skips both the change and its log entry, but the success
                    // message is still returned.
                    case "ClassID":
                        //更换所属类别
                        if (actionArgNumber != 0)
                            {
                            T_CmsFriendLink.Change_Type(InfoID
                                , actionArg.DefaultIsNullOrEmpty(0));
                            //操作日志部分
                            T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.ManageWeb.ToString()
                                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                , ModelActionType.Data_BatchAction_ClassID.ToString()
                                , GetUser().F_Name, InfoID, actionArgNumber.ToString()
                                );
                            }
                        return Content(succ_message("更换类别成功"));
                    case "ClassIDS":
                        //更换相关类别
                        T_CmsFriendLink.Change_Types(InfoID
                            , actionArg.DefaultIsNullOrEmpty(""));
                        //操作日志部分
                        T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.ManageWeb.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModelActionType.Data_BatchAction_ClassIDS.ToString()
                            , GetUser().F_Name, InfoID, actionArgNumber.ToString()
                            );
                        return Content(succ_message("更换相关类别成功"));
                    // The argument is a comma list of recommend ids. Every selected record is
                    // recommended under each of them.
                    case "RecommendAdd":
                        //提交推荐
                        string[] _strArgs = actionArg.DefaultIsNullOrEmpty("").Split(',');
                        // Empty pieces are skipped, so "3,,5" gives two calls, with 3 and 5.
                        for (int i = 0; i < _strArgs.Length; i++)
                            {
                            string _sid = _strArgs[i];
                            if (!string.IsNullOrEmpty(_sid))
                                {
                                T_Recommend.Recommend(InfoID
                                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                    , _sid.DefaultIsNullOrEmpty(0));
                                }
                            }
                        //操作日志部分
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.ManageWeb.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModelActionType.Data_BatchAction_RecommendAdd.ToString()
                            , GetUser().F_Name, actionArg, actionArgNumber.ToString()
                            );
                        return Content(succ_message("推荐成功"));
                    case "RecommendRemove":
                        //移除推荐
                        string[] _strArgs2 = actionArg.DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < _strArgs2.Length; i++)
                            {
                            string _sid = _strArgs2[i];
                            if (!string.IsNullOrEmpty(_sid))
                                {
                                T_Recommend.RecommendRemove(InfoID
                                    , ModuleMarkName.Edu_CmsFriendLink.ToString()
                                    , _sid.DefaultIsNullOrEmpty(0));
                                }
                            }
                        //操作日志部分
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.ManageWeb.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModuleMarkName.Edu_CmsFriendLink.ToString()
                            , ModelActionType.Data_BatchAction_RecommendRemove.ToString()
                            , GetUser().F_Name, actionArg, actionArgNumber.ToString()
                            );
                        return Content(succ_message("移除推荐成功"));
                    // Unrecognized actions do nothing and reach the shared reply below.
                    default:
                        break;
                    }
                }
            // The shared reply is JSON, while the named actions answer with Content strings.
            // Callers receive either form.
            return Json(BaseAdmin.succ_message("操作成功"));
            }

        #endregion

        #region 详细

        /// <summary>
        /// 单一信息详细
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
            {
            // Detail_Arg_Pre supplies the MvcClassID and Template values that the tree URL and the
            // view path use.
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CmsFriendLink/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // A missing or non-numeric F_Id is treated as 0.
            T_CmsFriendLink entity = T_CmsFriendLink.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (entity == null) { return Content(page_return_message("信息不存在。", "red")); }
            // As in Edit, the query's F_Guid must match the stored Guid, ignoring case, before the
            // record is shown. The view is logged only after the check passes.
            if (entity.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red")
                    );
                }
            ViewData.Model = entity;
            //操作日志部分
            T_LogsBusiness.Logs_Data_View(SystemType.ManageWeb.ToString()
                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                , ModuleMarkName.Edu_CmsFriendLink.ToString()
                , ModelActionType.Data_View.ToString()
                , GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name
                );
            // The detail page uses View.cshtml from the same template folder as List and Edit.
            return View(basepath + ViewData["Template"] + "/View.cshtml");
            }
        #endregion

        }
    }
