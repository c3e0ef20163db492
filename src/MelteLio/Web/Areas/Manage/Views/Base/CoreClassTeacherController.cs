/*
 * Serves the admin pages for records that link a class, a subject and a user
 * (`T_CoreClassTeacher`): a list page with its JSON data feed, an edit form with its save action,
 * delete, batch actions and a detail view. The GET pages first call a base-class `*_Arg_Pre`
 * helper, then read `Template` and `MvcClassID` from `ViewData` to build the view path and the
 * tree URLs. `Edit` and `Detail` show a stored record only when the `F_Guid` in the query string
 * matches it, and an update needs the posted `F_Guid` to match. Saves and deletes recount the
 * record's class through `T_CoreClass.ResetNum`, and most actions log the current user's name
 * through `T_LogsBusiness`.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using MelteLio.Common.Model.AjaxModelNewVersion;
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Gets from `BaseSystemAdmin` the helpers used below: the `*_Arg_Pre` setup calls, `succ`, and
    /// the message formatters `page_return_message`, `error_message` and `succ_message`.
    /// </summary>
    public class CoreClassTeacherController : BaseSystemAdmin
    {
        //
        // 自助模块模板路径
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreClassTeacher/";

        //
        // 列表
        [HttpGet]
        public ActionResult List()
        {
            List_Arg_Pre();
            // ASP.NET joins repeated query keys with commas, so `Split(',')[0]` keeps only the
            // first value.
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            // The same `MvcClassID` is sent as both `id` and `typeid`, with `isroot=true`, so the
            // tree opens at the module's own type.
            ViewData["dataTreeUrl"] = "/Manage/CoreClassTeacher/Action_GetType_V2?id="+ViewData["MvcClassID"]+"&typeid="+ViewData["MvcClassID"]+"&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Base.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // The page size comes from the grid's `rows` field, defaulting to 10. It then goes
            // through `PageUtils.PageSizeCookie`, and the result of that call is what gets used.
            int pageSize = (Request.Form["rows"]).DefaultIsNullOrEmpty(10);
            pageSize = PageUtils.PageSizeCookie(pageSize);
            var condition = new T_CoreClassTeacherParams();
            // Missing filters take the fixed defaults written here, and `GetPager` receives them
            // as they are. The class filter comes from the query string (`ModuleInfoId`), not from
            // the form.
            condition.F_TypeId = (Request.Form["SearchClassID"]).DefaultIsNullOrEmpty(19123);
            condition.F_MarkStatus = (Request.Form["SearchMarkStatus"]).DefaultIsNullOrEmpty(9999);
            condition.F_CoreClassId = (Request.QueryString["ModuleInfoId"]).DefaultIsNullOrEmpty(0);
            condition.F_SearchType = (Request.Form["SearchName"]).DefaultIsNullOrEmpty("");
            string SearchKeyWords = (Request.Form["SearchKey"]).DefaultIsNullOrEmpty("");
            // Exactly one field gets the keyword, chosen by the trimmed, lower-cased search type,
            // so "Id" still matches "id". An unknown or empty type leaves the keyword unused.
            switch (condition.F_SearchType.Trim().ToLower())
            {
                case "name":
                    condition.F_Name = SearchKeyWords.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    condition.F_Id = SearchKeyWords.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    condition.F_Guid = SearchKeyWords.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    condition.F_MarkName = SearchKeyWords.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }
            condition.F_SearchDateType = (Request.Form["SearchTimeType"]).DefaultIsNullOrEmpty("1"); //SearchTimeType 0未选择查询类型；1按添加时间查询；2按更新时间查询
            // A date bound is set only when its field is non-empty, so an open-ended range leaves
            // `F_DateBegin` or `F_DateEnd` unset.
            if ((Request.Form["SearchTimeBegin"]).DefaultIsNullOrEmpty("") != "")
            {
                condition.F_DateBegin = DateTime.Parse((Request.Form["SearchTimeBegin"]).DefaultIsNullOrEmpty(""));
            }
            if ((Request.Form["SearchTimeEnd"]).DefaultIsNullOrEmpty("") != "")
            {
                condition.F_DateEnd = DateTime.Parse((Request.Form["SearchTimeEnd"]).DefaultIsNullOrEmpty(""));
            }
            string OrderByCondition = "";
            string OrderByConditionFormat = "";
            string sortNames = (Request.Form["sort"]).DefaultIsNullOrEmpty(""); //如果找不到，说明是第一次打开页面
            string orderTypes = (Request.Form["order"]).DefaultIsNullOrEmpty("");
            // Builds the ORDER BY text from the grid's parallel `sort` and `order` lists. For
            // example, sort "F_Name,F_Id" with order "desc" gives "F_Name desc ,F_Id asc", because
            // the second entry has no order and falls back to asc.
            if (!string.IsNullOrEmpty(sortNames))
            {
                string[] sortName = sortNames.Split(',');
                string[] orderType = orderTypes.Split(',');
                for (int i = 0; i < sortName.Length; i++)
                {
                        string sortNameItem = sortName[i].Trim();
                        // Only plain identifiers (a letter or underscore, then letters, digits or
                        // underscores) reach the ORDER BY text. Anything else, such as "F_Name
                        // desc", is skipped.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(sortNameItem, "^[A-Za-z_][A-Za-z0-9_]*$"))
                        {
                            continue;
                        }
                        // Any order value other than "desc", in any letter case, becomes asc. So
                        // does a missing one.
                        string orderTypeItem = (i < orderType.Length && orderType[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                        if (OrderByConditionFormat == "")
                        {
                            OrderByConditionFormat += sortNameItem + " " + orderTypeItem + " ";
                        }
                        else
                        {
                            OrderByConditionFormat += "," + sortNameItem + " " + orderTypeItem;
                        }
                }
            }
            // `OrderByCondition` is always passed empty. When no sort column survives, the order
            // falls back to " f_sortorder asc ", and the page number defaults to 1.
            var pager = T_CoreClassTeacher.GetPager(condition, OrderByCondition, OrderByConditionFormat.DefaultIsNullOrEmpty(" f_sortorder asc "), (Request.Form["page"]).DefaultIsNullOrEmpty(1), pageSize);
            // The log entry holds the search condition serialized as JSON, followed by the page
            // number and page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Base.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, MelteLio.Common.Helper.Json.ToJson(condition,false) + string.Format("第{0}页，每页{1}条。", (Request.Form["page"]).DefaultIsNullOrEmpty(1), pageSize));
            dynamic result = new System.Dynamic.ExpandoObject();
            result.total = pager.rowCount;
            result.timeOut = pager.timeUse;
            result.rows = pager.Data;
            var ajaxModel = succ();
            ajaxModel.Data = result;
            // Only `ajaxModel.Data` is serialized, so the client receives just `{total, timeOut,
            // rows}` and no success wrapper.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxModel.Data,false));
        }


        //
        // 编辑
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");

            // `ExtendFunctionClassId` is read only when `ExtendFunction` is true. A result of 0
            // falls back to `MvcClassID`. For example,
            // `ExtendFunction=true&ExtendFunctionClassId=5` roots the combo tree at `ParentID=5`;
            // without `ExtendFunction`, the tree roots at the module's class.
            bool ExtendFunction = (Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ExtendFunctionClassId = 0;
            if (ExtendFunction)
            {
                ExtendFunctionClassId = (Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }

            if (ExtendFunctionClassId == 0)
            {
                ExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CoreClassTeacher/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId + "&MarkType=ALL&isThis=true";

            var model = new T_CoreClassTeacher();
            // `F_Id` 0 or missing means a new record; any other value loads the stored one.
            var f_Id=(Request.QueryString["F_Id"]??"").Split(',')[0].DefaultIsNullOrEmpty(0);
            var MvcClassID=(Request.QueryString["MvcClassID"]??"").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (f_Id != 0)
            {
                model = T_CoreClassTeacher.FindByID(f_Id);
                if (model == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // The view is logged before the `F_Guid` check, so a request with a wrong or
                // missing `F_Guid` still writes a log entry before it is refused.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Edit.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                if (model.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                //添加新记录时，类型默认是该模块的类型
                if (MvcClassID != 0)
                {
                    model.F_TypeId = MvcClassID;
                    model.T_Type = T_Type.FindByID(model.F_TypeId);
                }
                // Both dates are preset to now so the form shows them. The save action sets them
                // again for new records.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;

                // The new record's class comes from `ModuleInfoId`, the same key that filters the
                // list.
                model.F_CoreClassId = (Request.QueryString["ModuleInfoId"]).DefaultIsNullOrEmpty(0);
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Add.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);

            }

            ViewData.Model = model;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        #region  新增编辑保存
        [ValidateInput(false)]//允许输入HTML
        public ActionResult Action_Edit_Add()
        {
            T_CoreClassTeacher model = new T_CoreClassTeacher();
            // `IsNew` must be posted. Any value other than "true" (case-insensitive) loads the
            // stored record by `F_Id` and edits it in place.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                model = T_CoreClassTeacher.FindByID((Request.Form["F_Id"]).DefaultIsNullOrEmpty(0));//这里可能转化异常
            }
            //这里可能转化异常
            try
            {
                // `F_Id`, `F_TypeId`, `F_MarkStatus` and `F_SortOrder` go through `int.Parse`. An
                // empty or non-numeric value throws, and the catch below answers with the
                // input-format error before anything is saved.
                model.F_Id = int.Parse((Request.Form["F_Id"]).DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse((Request.Form["F_TypeId"]).DefaultIsNullOrEmpty(""));
                model.F_TypeIds = (Request.Form["F_TypeIds"]).DefaultIsNullOrEmpty("");
                model.F_Name = (Request.Form["F_Name"]).DefaultIsNullOrEmpty("");
                // Commas are stripped before conversion, so a posted "12," becomes 12.
                model.F_CoreClassId = (((Request.Form["F_CoreClassId"]).DefaultIsNullOrEmpty("")).Replace(",", "")).DefaultIsNullOrEmpty(0);
                model.F_CoreSubjectId = (((Request.Form["F_CoreSubjectId"]).DefaultIsNullOrEmpty("")).Replace(",", "")).DefaultIsNullOrEmpty(0);
                model.F_UserId = (((Request.Form["F_UserId"]).DefaultIsNullOrEmpty("")).Replace(",", "")).DefaultIsNullOrEmpty(0);
                model.F_MarkStatus = int.Parse((Request.Form["F_MarkStatus"]).DefaultIsNullOrEmpty(""));
                model.F_MarkName = (Request.Form["F_MarkName"]).DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse((Request.Form["F_SortOrder"]).DefaultIsNullOrEmpty(""));
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    model.F_AddDate = DateTime.Now;
                    // The creating and updating user ids come from `Session["UserId"]`. A new
                    // record also gets a fresh `F_Guid`, which later `Edit` and `Detail` links
                    // must carry.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // An update proceeds only when the posted `F_Guid` matches the stored one,
                    // compared case-insensitively.
                    if (model.F_Guid.ToString().ToLower() != (Request.Form["F_Guid"]).DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception exp)
            {
                return Content(error_message("内容输入格式有误。" + exp.Message.ToString()));
            }

            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // A class may hold only one record per subject. The add check looks for any
                    // existing pair, and the edit check skips the record's own `F_Id`.
                    if (T_CoreClassTeacher.ConfirmName_ClassTeacher_Add(model.F_CoreClassId, model.F_CoreSubjectId))
                    {
                        return Content(error_message("所选班级和科目的记录已经存在。"));
                    }
                    model.Save();
                    // The class is recounted only after the save succeeds, so a rejected duplicate
                    // leaves the count unchanged.
                    T_CoreClass.ResetNum(model.F_CoreClassId);
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Add.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                    if (model != null)
                    {
                        return Content(succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(error_message("添加失败"));
                    }
                }
                catch (Exception exp)
                {
                    return Content(error_message("添加失败" + exp.Message.ToString()));
                }
            }
            else
            {
                try
                {
                    if (T_CoreClassTeacher.ConfirmName_ClassTeacher_Edit(model.F_CoreClassId, model.F_CoreSubjectId, model.F_Id))
                    {
                        return Content(error_message("所选班级和科目的记录已经存在。"));
                    }
                    model.Update();
                    T_CoreClass.ResetNum(model.F_CoreClassId);
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Update.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                    return Content(succ_message("更新成功"));
                }
                catch (Exception exp)
                {
                    return Content(error_message("更新失败，错误信息：" + exp.Message.ToString()));
                }
            }
        }
        #endregion

        #region  删除操作
        [HttpPost]
        public ActionResult Delete()
        {
            // `InfoID` is a comma-separated id list. Entries that match no record are skipped.
            string[] arrID = (Request.QueryString["InfoID"] ?? "").DefaultIsNullOrEmpty("").Split(',');
            try
            {
                // Records are processed one at a time with no rollback. If one throws, the records
                // already handled stay changed and the loop stops.
                for (int i = 0; i < arrID.Length; i++)
                {
                    var model = T_CoreClassTeacher.FindByID((arrID[i]).DefaultIsNullOrEmpty(0));
                    if (model != null)
                    {
                        // Deleting works in two steps: the first delete marks the record with
                        // status -1, and deleting a record that already has -1 removes it for
                        // good.
                        if (model.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Delete.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                            model.F_MarkStatus = -1; //软删除
                            model.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.Remove.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                            model.Delete();
                        }
                        // The record's class is recounted after both the soft and the hard delete.
                        T_CoreClass.ResetNum(model.F_CoreClassId);
                    }
                }
            }
            catch (Exception exp)
            {
                return Content(error_message("删除失败，失败信息：" + exp.Message));
            }
            return Content(succ_message("删除成功"));
        }
        #endregion

        #region 批量操作
        public ActionResult BatchAction()
        {
            string ids = (Request.QueryString["InfoID"] ?? "").DefaultIsNullOrEmpty("");
            string actionType = (Request.QueryString["InfoAction"] ?? "").DefaultIsNullOrEmpty("");
            string actionArg = (Request.QueryString["actionArg"] ?? "").DefaultIsNullOrEmpty("");
            int actionParm = actionArg.DefaultIsNullOrEmpty(0);

            // The ids are normalised first. An empty list returns success without changing
            // anything.
            ids = MelteLio.Common.Utils.StringHelper.ReFormatIds(ids);
            if (string.IsNullOrWhiteSpace(ids))
            {
                // This branch and the default branch answer through `Json`, which wraps the
                // message as a JSON string. The other branches return it raw via `Content`.
                return Json(succ_message("操作成功"));
            }

            switch (actionType)
            {
                case "MarkStatus":
                    T_CoreClassTeacher.Change_MarkStatus(ids, actionParm);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(MelteLio.Entities.Enum.SystemType.Base.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Entities.Enum.ModelActionType.MarkStatus.ToString(), MelteLio.Entities.T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, ids, actionParm.ToString());
                    return Content(succ_message("切换状态成功"));
                case "ClassID":
                    // An `actionArg` of 0, or one that does not convert to a number, changes
                    // nothing, yet the reply still reports success.
                    if (actionParm != 0)
                    {
                        T_CoreClassTeacher.Change_Type(ids, actionArg.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(MelteLio.Entities.Enum.SystemType.Base.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Entities.Enum.ModelActionType.ClassID.ToString(), MelteLio.Entities.T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, ids, actionParm.ToString());
                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":
                    T_CoreClassTeacher.Change_Types(ids, actionArg.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(MelteLio.Entities.Enum.SystemType.Base.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Entities.Enum.ModelActionType.ClassIDS.ToString(), MelteLio.Entities.T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, ids, actionParm.ToString());
                    return Content(succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // `actionArg` here is a comma-separated list of recommendation targets. Each
                    // non-empty entry is applied to all the selected ids.
                    string[] RecommendArr = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendArr.Length; i++)
                    {
                        var RecommendArrStr = RecommendArr[i];
                        if (!string.IsNullOrEmpty(RecommendArrStr))
                        {
                            T_Recommend.Recommend(ids, MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), RecommendArrStr.DefaultIsNullOrEmpty(0));
                        }
                    }
                    // The log records `actionArg` in the place where the other cases record the id
                    // list.
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(MelteLio.Entities.Enum.SystemType.Base.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Entities.Enum.ModelActionType.RecommendAdd.ToString(), MelteLio.Entities.T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, actionArg, actionParm.ToString());
                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    string[] RecommendRemoveArr = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendRemoveArr.Length; i++)
                    {
                        var RecommendRemoveArrStr = RecommendRemoveArr[i];
                        if (!string.IsNullOrEmpty(RecommendRemoveArrStr))
                        {
                            T_Recommend.RecommendRemove(ids, MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), RecommendRemoveArrStr.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(MelteLio.Entities.Enum.SystemType.Base.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Common.Enums.ModuleMarkName.CoreClassTeacher.ToString(), MelteLio.Entities.Enum.ModelActionType.RecommendRemove.ToString(), MelteLio.Entities.T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, actionArg, actionParm.ToString());
                    return Content(succ_message("移除推荐成功"));
                default:
                    return Json(succ_message("操作成功"));
            }
        }
        #endregion

        #region 详细 相对权限
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CoreClassTeacher/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // A missing or zero `F_Id` finds no record and shows the not-found message.
            var model = T_CoreClassTeacher.FindByID((Request.QueryString["F_Id"]).DefaultIsNullOrEmpty(0));
            if (model == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            // The record is shown and logged only after the `F_Guid` check passes, so a refused
            // request leaves no view log.
            if (model.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"]).DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = model;
            T_LogsBusiness.Logs_Data_View(SystemType.Base.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModuleMarkName.CoreClassTeacher.ToString(), ModelActionType.View.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion
    }
}
