/*
 * Serves the admin pages for CoreSubject records: a list page with a JSON paging endpoint, an edit
 * form with one save action for both adding and updating, a two-stage delete, batch actions and a
 * read-only detail page. Each view path joins basepath with ViewData["Template"], which is read
 * only after the matching List_Arg_Pre, Edit_Arg_Pre or Detail_Arg_Pre call from the base class.
 * Edit, save and detail look a record up by F_Id and also require its F_Guid to match the one
 * sent, compared without case. Most actions write a T_LogsBusiness entry carrying the current
 * user's F_Name.
 */
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using MelteLio.Common.Enums;
using MelteLio.Common.Utils;
using WebAction = MelteLio.Common.Utils.WebAction;
using MelteLio.Common.Model;
using MelteLio.Common.Helper;
using MelteLio.Common.Expand;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CoreSubjectController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder for every view this controller renders; List, Edit and View paths are built
        /// as basepath + ViewData["Template"] + "/&lt;name&gt;.cshtml", so changing it moves all
        /// three.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreSubject/";
        #region 列表视图[List]一般传入一个类别id
        [HttpGet]
        public ActionResult List()
        {
            // The lines below read ViewData["MvcClassID"] and ViewData["Template"], so this
            // preparation call stays first.
            List_Arg_Pre();
            // Only the first comma-separated value is kept, so "a,b" gives "a"; a missing
            // parameter becomes "" before Split, so indexing [0] never fails.
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            // The class id is sent both as id and typeid; with MvcClassID 5 the URL is
            // "...Action_GetType_V2?id=5&typeid=5&isroot=true".
            ViewData["dataTreeUrl"] = "/Manage/CoreSubject/Action_GetType_V2?id=" + ViewData["MvcClassID"] +"&typeid=" + ViewData["MvcClassID"] +"&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.List.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            return View(basepath + ViewData["Template"] + @"/List.cshtml");
        }
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size comes from the posted "rows" with 10 as the default argument, then
            // PageSizeCookie gets the final say over the value.
            int RowsCount = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            RowsCount = PageUtils.PageSizeCookie(RowsCount);//获取分页数量
            T_CoreSubjectParams P_Check = new T_CoreSubjectParams();
            // With no SearchClassID posted, the filter uses the fixed type id 19118.
            P_Check.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19118);
            // With no SearchMarkStatus posted, the status filter gets 9999.
            P_Check.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            P_Check.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string SearchKeyVal = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // The chosen search field decides which single property receives the key; the field is
            // trimmed and lowercased, so " Name " matches "name", and an unknown field leaves the
            // key unused.
            switch (P_Check.F_SearchType.Trim().ToLower())
            {
                case "name": P_Check.F_Name = SearchKeyVal.DefaultIsNullOrEmpty(""); break;
                case "id": P_Check.F_Id = SearchKeyVal.DefaultIsNullOrEmpty(0); break;
                case "guid": P_Check.F_Guid = SearchKeyVal.DefaultIsNullOrEmpty(""); break;
                case "markname": P_Check.F_MarkName = SearchKeyVal.DefaultIsNullOrEmpty(""); break;
                default: break;
            }
            // The date type defaults to "1"; the begin and end dates below are set only when their
            // form values are non-empty.
            P_Check.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                P_Check.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                P_Check.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }
            string SearchTypePara = "";
            string SearchSortPara = "";
            // "sort" and "order" are comma lists paired by position: the i-th direction applies to
            // the i-th field.
            string SortFile = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string SortWay = Request.Form["order"].DefaultIsNullOrEmpty("");
            if (!string.IsNullOrEmpty(SortFile))
            {
                var SortFileArr = SortFile.Split(',');
                var SortWayArr = SortWay.Split(',');
                for (int i = 0; i < SortFileArr.Length; i++)
                {
                    string SortName = SortFileArr[i].Trim();
                    // A field gets "desc" only when its paired entry is "desc" in any case; a
                    // missing or other entry gives "asc", so sort "F_Name,F_Id" with order "desc"
                    // yields F_Name desc and F_Id asc.
                    string SortDirection = (i < SortWayArr.Length && SortWayArr[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Field names are joined into the sort text as they are, so any name that is
                    // not a plain identifier (letters, digits, underscore, not starting with a
                    // digit) is skipped.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(SortName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // The first kept term ends with a space and later ones start with a comma, so
                    // the trace above builds "F_Name desc ,F_Id asc".
                    if (SearchSortPara.Length == 0)
                    {
                        SearchSortPara += SortName + " " + SortDirection + " ";
                    }
                    else
                    {
                        SearchSortPara += "," + SortName + " " + SortDirection;
                    }
                }
            }
            // When no field survived, the sort falls back to " f_sortorder asc "; the page number
            // defaults to 1.
            var data = T_CoreSubject.GetPager(P_Check, SearchTypePara, SearchSortPara.DefaultIsNullOrEmpty(" f_sortorder asc "), Request.Form["page"].DefaultIsNullOrEmpty(1), RowsCount);
            // The list log stores the filter object as JSON followed by the page number and page
            // size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.List.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, MelteLio.Common.Helper.Json.ToJson(P_Check, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), RowsCount));
            // The reply carries total (row count), timeOut (time used) and rows (the page's
            // records).
            dynamic o = new System.Dynamic.ExpandoObject();
            o.total = data.rowCount;
            o.timeOut = data.timeUse;
            o.rows = data.Data;
            MelteLio.Common.Model.AjaxModelNewVersion.AjaxModel ajaxModel = BaseAdmin.succ();
            ajaxModel.Data = o;
            // Only ajaxModel.Data is serialized, so the client receives the bare {total, timeOut,
            // rows} object, not the wrapper built by succ().
            return Content(MelteLio.Common.Helper.Json.ToJson((object)ajaxModel.Data, false));
        }
        #endregion
        #region 编辑视图[Edit]
        public ActionResult Edit()
        {
            // Edit_Arg_Pre runs before ViewData["MvcClassID"] and ViewData["Template"] are read
            // below.
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            // ExtendFunctionClassId is read only when the ExtendFunction flag's first value is
            // true; a resulting 0 falls back to MvcClassID, and the chosen id roots the type tree.
            bool IsExtendFunctionClassId = (Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ExtendClassId = 0;
            if (IsExtendFunctionClassId)
            {
                ExtendClassId = (Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (ExtendClassId == 0)
            {
                ExtendClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CoreSubject/Action_GetTypeComboxTree?ParentID=" + ExtendClassId + "&MarkType=ALL&isThis=true";
            var infoModel = new T_CoreSubject();
            // A nonzero F_Id opens an existing record; 0 or a missing value prepares a new one,
            // with MvcClassID as its preset type.
            int InfoID = (Request.QueryString["F_Id"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            int ClassID = (Request.QueryString["MvcClassID"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (InfoID != 0)
            {
                infoModel = T_CoreSubject.FindByID(InfoID);
                if (infoModel == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.Edit.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, infoModel.F_Id, infoModel.F_Guid, infoModel.F_Name);
                // The Guid check runs after the edit-view log entry, so a rejected request is
                // still logged. A missing record returns the not-found message before the log call.
                if (infoModel.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                if (ClassID != 0)
                {
                    // The type object is loaded as well, so the form can show the preset class of
                    // a new record.
                    infoModel.F_TypeId = ClassID;
                    infoModel.T_Type = T_Type.FindByID(infoModel.F_TypeId);
                }
                // Both dates start as now for a blank form; Action_Edit_Add sets them again on
                // save.
                infoModel.F_AddDate = System.DateTime.Now;
                infoModel.F_UpdateDate = System.DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.Add.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            }
            // Either the stored record or the prepared blank one becomes the view model.
            ViewData.Model = infoModel;
            return View(basepath + ViewData["Template"] + @"/Edit.cshtml");
        }
        #endregion
        #region 动作方法[Action_Edit_Add 添加] 
        /// <summary>
        /// Request validation is turned off for this action, so posted fields such as F_Info can
        /// carry HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            var infoModel = new T_CoreSubject();
            // IsNew must be posted; without it nothing is read or saved.
            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }

            // Any value other than "true" (any case) loads the stored record. If F_Id matches no
            // record, infoModel is null and the assignments below throw inside the try, which
            // returns the format error.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                infoModel = T_CoreSubject.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            try
            {
                // int.Parse and Boolean.Parse throw on empty or malformed values; the catch below
                // turns that into the format-error message with the exception text, and nothing is
                // saved.
                infoModel.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                infoModel.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                infoModel.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                infoModel.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                infoModel.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                infoModel.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                infoModel.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                infoModel.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                infoModel.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                infoModel.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                infoModel.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                // Boolean.Parse accepts only "true" or "false" in any case, so a checkbox value
                // such as "on" or "1" ends in the format error.
                infoModel.F_IsCountDanYuan = Boolean.Parse(Request.Form["F_IsCountDanYuan"].DefaultIsNullOrEmpty(""));
                infoModel.F_IsMasterSubject = Boolean.Parse(Request.Form["F_IsMasterSubject"].DefaultIsNullOrEmpty(""));
                // A new record gets both add and update stamps from Session["UserId"] and a fresh
                // Guid.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    infoModel.F_AddDate = System.DateTime.Now;
                    infoModel.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    infoModel.F_UpdateDate = System.DateTime.Now;
                    infoModel.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    infoModel.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //验证唯一参数
                    if (infoModel.F_Guid.ToString().ToLower() != (Request.Form["F_Guid"].DefaultIsNullOrEmpty("")).ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    // Only the update stamps change here; the add date and add user kept from the
                    // stored record stay as they were.
                    infoModel.F_UpdateDate = System.DateTime.Now;
                    infoModel.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Any value other than "true" loaded the stored record above and goes to Update.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // New records go to Save, existing ones to Update below; each writes its own
                    // log entry after the database call succeeds.
                    infoModel.Save();
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.Add.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, infoModel.F_Id, infoModel.F_Guid, infoModel.F_Name);
                    if (infoModel != null)
                    {
                        return Content(BaseAdmin.succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(BaseAdmin.error_message("添加失败"));
                    }
                }
                catch (Exception E)
                {
                    return Content(BaseAdmin.error_message("添加失败" + E.Message.ToString()));
                }
            }
            else
            {
                try
                {
                    // Any failure of Update or its log call is reported with the exception text
                    // instead of the success message.
                    infoModel.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.Update.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, infoModel.F_Id, infoModel.F_Guid, infoModel.F_Name);
                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception E)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + E.Message.ToString()));
                }
            }
        }
        #endregion
        #region 动作方法[Action_Delete 软删除}
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma list; each entry is looked up on its own, and ids that match no
            // record are skipped.
            string[] InfoID = (Request.QueryString["InfoID"] ?? "").Split(',');
            try
            {
                for (int i = 0; i < InfoID.Length; i++)
                {
                    var delmodel = T_CoreSubject.FindByID(InfoID[i].DefaultIsNullOrEmpty(0));
                    if (delmodel != null)
                    {
                        // Deleting is two-stage: a live record is only marked -1 and updated;
                        // deleting the same record again removes it. Status 3 becomes -1 on the
                        // first call, and the second call runs Delete.
                        if (delmodel.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.Delete.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, delmodel.F_Id, delmodel.F_Guid, delmodel.F_Name);
                            delmodel.F_MarkStatus = -1;
                            delmodel.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.DeleteCTB.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, delmodel.F_Id, delmodel.F_Guid, delmodel.F_Name);
                            delmodel.Delete();
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop; records handled before it keep their changes and the
                // reply gives the failure text.
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + ex.Message));
            }
            // Success is returned even when no id matched a record.
            return Content(BaseAdmin.succ_message("删除成功"));
        }
        #endregion
        #region 动作方法[BatchAction 批量动作]
        /// <summary>
        /// [批量动作（ 　InfoID:id|id|id  　InfoAction:ActionName,　　actionArg:args1|args2|args3）]
        /// 　　　挂钩动作： MarkStatus:切换信息状态[传入状态id] ClassID：更新类别[传入类别ID] ClassIDS:更新相关类别[传入类别ID] RecommendAdd：增加推荐[传入推荐ID列表,] RecommendRemove：移除推荐[传入推荐ID列表]  
        /// </summary>
        public ActionResult BatchAction()
        {
            string InfoID = (Request.QueryString["InfoID"] ?? "").DefaultIsNullOrEmpty("");
            string InfoAction = (Request.QueryString["InfoAction"] ?? "").DefaultIsNullOrEmpty("");
            string actionArg = (Request.QueryString["actionArg"] ?? "").DefaultIsNullOrEmpty("");
            // actionArgVal is the numeric reading of actionArg, used for MarkStatus, ClassID and
            // the log entries; ClassIDS and the recommend actions use the raw text.
            int actionArgVal = actionArg.DefaultIsNullOrEmpty(0);
            // The empty check below sees the value after ReFormatIds, not the raw query text.
            InfoID = StringHelper.ReFormatIds(InfoID);
            //为空直接返回成功(js自动刷新列表)
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                // This early return and the final one reply through Json, while the named actions
                // reply through Content.
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            if (InfoAction != null)
            {
                switch (InfoAction)
                {
                    case "MarkStatus":
                        T_CoreSubject.Change_MarkStatus(InfoID, actionArgVal);
                        T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.BatchSetState.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoID, actionArgVal.ToString());
                        return Content(BaseAdmin.succ_message("切换状态成功"));
                    case "ClassID":
                        // A type id of 0 changes nothing but still returns the success message.
                        if (actionArgVal != 0)
                        {
                            T_CoreSubject.Change_Type(InfoID, actionArg.DefaultIsNullOrEmpty(0));
                            T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.BatchSetType.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoID, actionArgVal.ToString());
                        }
                        return Content(BaseAdmin.succ_message("更换类别成功"));
                    case "ClassIDS":
                        T_CoreSubject.Change_Types(InfoID, actionArg.DefaultIsNullOrEmpty(""));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.BatchSetTypeExt.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoID, actionArgVal.ToString());
                        return Content(BaseAdmin.succ_message("更换相关类别成功"));
                    case "RecommendAdd":
                        // Empty entries are skipped, so "2,,5" recommends ids 2 and 5 for every
                        // record in InfoID.
                        string[] opidssA = actionArg.DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < opidssA.Length; i++)
                        {
                            string thisop = opidssA[i];
                            if (!string.IsNullOrEmpty(thisop))
                            {
                                T_Recommend.Recommend(InfoID, ModuleMarkName.Module.ToString(), thisop.DefaultIsNullOrEmpty(0));
                            }
                        }
                        // This log records the recommendation id list as sent rather than the
                        // record ids.
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.BatchRecommend.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, actionArgVal.ToString());
                        return Content(BaseAdmin.succ_message("推荐成功"));
                    case "RecommendRemove":
                        // Same splitting as RecommendAdd; each non-empty id is removed from all
                        // records in InfoID.
                        string[] opidssB = actionArg.DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < opidssB.Length; i++)
                        {
                            string thisop = opidssB[i];
                            if (!string.IsNullOrEmpty(thisop))
                            {
                                T_Recommend.RecommendRemove(InfoID, ModuleMarkName.Module.ToString(), thisop.DefaultIsNullOrEmpty(0));
                            }
                        }
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.BatchRemoveRecommend.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, actionArgVal.ToString());
                        return Content(BaseAdmin.succ_message("移除推荐成功"));
                    // An unknown action changes nothing and falls through to the default success
                    // reply.
                    default:
                        break;
                }
            }
            //默认成功(js自动刷新列表)
            return Json(BaseAdmin.succ_message("操作成功"));
        }
        #endregion
        #region 详情视图[Details]
        [HttpGet]
        public ActionResult Detail()
        {
            // Detail_Arg_Pre runs before ViewData["MvcClassID"] and ViewData["Template"] are read.
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CoreSubject/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // The record needs both F_Id and a matching F_Guid; a missing record and a Guid
            // mismatch give different messages.
            var infoModel = T_CoreSubject.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (infoModel == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }
            else if (infoModel.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("")).ToLower())
            {
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = infoModel;
            // The view log is written only after both checks pass, so rejected requests leave no
            // entry here.
            MelteLio.Entities.T_LogsBusiness.Logs_Data_View(SystemType.Platform.ToString(), ModuleMarkName.Module.ToString(), ModuleMarkName.Module.ToString(), ModelActionType.View.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, infoModel.F_Id, infoModel.F_Guid, infoModel.F_Name);
            return View(basepath + ViewData["Template"] + @"/View.cshtml");
        }
        #endregion
    }
}
