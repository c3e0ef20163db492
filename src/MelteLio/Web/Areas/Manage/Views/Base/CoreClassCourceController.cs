/*
 * Serves the admin screens for course records (T_CoreClassCource): a list page with a JSON paged
 * grid, an add/edit form and its save action, two-stage delete, batch actions and a read-only
 * detail page. Page actions first call List_Arg_Pre, Edit_Arg_Pre or Detail_Arg_Pre, then build
 * the view path from basepath plus ViewData["Template"]. Edit and Detail open a record only when
 * the query's F_Guid matches the stored Guid, and saving requires the posted F_Guid to match.
 * Saves are rejected when ConfirmName_WeekSection reports a clash for the class, week and section,
 * and T_CoreClass.ResetNum runs after each one. Nearly every action writes a T_LogsBusiness entry
 * carrying the current user's name.
 */
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Utils;
using WebAction = MelteLio.Common.Utils.WebAction;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CoreClassCourceController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder for this module's views; the template folder and file name are appended per
        /// action, e.g. Template "X" gives ".../CoreClassCource/X/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreClassCource/";

        #region [ActionResult·列表&内容获取]
        [HttpGet]
        public ActionResult List()
        {
            // Must run first: ViewData["MvcClassID"] and ViewData["Template"] are read below and
            // nothing in this method sets them.
            List_Arg_Pre();
            // Only the first comma-separated value is kept, e.g. "a,b" yields "a"; a missing key
            // yields "".
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            // The same class id is passed as both id and typeid, so the tree opens rooted at the
            // current class.
            ViewData["dataTreeUrl"] = "/Manage/CoreClassCource/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.列表.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// Grid data endpoint: filters, sorts and pages course records and returns total, timeOut
        /// and rows as JSON.
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size defaults to 10 when not posted, then goes through
            // PageUtils.PageSizeCookie, which may replace it.
            int rows = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            rows = PageUtils.PageSizeCookie(rows);

            T_CoreClassCourceParams p = new T_CoreClassCourceParams();
            p.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19125);
            p.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            // The owning class id comes from the query string, not the posted form.
            p.F_CoreClassId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
            p.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName picks the single field that SearchKey filters on, matched
            // case-insensitively after trimming; e.g. SearchName "ID" with SearchKey "42" sets
            // F_Id to 42. Any other value leaves SearchKey unused.
            switch (p.F_SearchType.Trim().ToLower())
            {
                case "name":
                    p.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    p.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    p.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    p.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }
            p.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Dates are only set when posted non-empty; a non-empty value that DateTime.Parse
            // cannot read throws out of the action.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                p.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                p.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            // BSort is never filled here and is passed to GetPager as an empty string.
            string BSort = "";
            string OS = "";
            string sort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string order = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Builds the order clause from parallel comma lists: the i-th order entry applies to
            // the i-th field, and anything but "desc" (or a missing entry) means asc. Example:
            // sort "F_Name,F_Id", order "desc" gives "F_Name desc " then "F_Name desc ,F_Id asc".
            if (!string.IsNullOrEmpty(sort))
            {
                string[] SortName = sort.Split(',');
                string[] SortOrder = order.Split(',');
                for (int i = 0; i < SortName.Length; i++)
                {
                    string sortField = SortName[i].Trim();
                    string sortDir = (i < SortOrder.Length && SortOrder[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Only plain identifiers (letter or underscore, then letters, digits or
                    // underscores) are concatenated into the order text; others are dropped
                    // without error.
                    if (!Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    if (OS == "")
                    {
                        OS = OS + sortField + " " + sortDir + " ";
                    }
                    else
                    {
                        OS = OS + "," + sortField + " " + sortDir;
                    }
                }
            }
            // When no field survived, OS is empty and " f_sortorder asc " is used; page defaults
            // to 1.
            T_CoreClassCourcePager ModelPager = T_CoreClassCource.GetPager(p, BSort, OS.DefaultIsNullOrEmpty(" f_sortorder asc "), Request.Form["page"].DefaultIsNullOrEmpty(1), rows);


            // The log stores the serialized filter object plus the page number and page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.列表.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, MelteLio.Common.Helper.Json.ToJson(p, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), rows));

            dynamic ndata = new ExpandoObject();
            ndata.total = ModelPager.rowCount;
            ndata.timeOut = ModelPager.timeUse;
            ndata.rows = ModelPager.Data;

            AjaxModel returnmodel = BaseAdmin.succ();
            returnmodel.Data = ndata;
            // Only the Data payload is serialized, so the response is the bare {total, timeOut,
            // rows} object rather than the succ() wrapper.
            return this.Content(MelteLio.Common.Helper.Json.ToJson(((object)returnmodel.Data), false));
        }
        #endregion

        #region [ActionResult·添加修改]
        /// <summary>
        /// One form serves both add and edit: an F_Id of 0 or missing in the query prepares a new
        /// record, anything else loads an existing one.
        /// </summary>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");

            ViewData["DroupInfo_Section"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_System_Section, true);
            ViewData["DroupInfo_Week"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_System_Week, true);

            ViewData["DroupInfo_Subject"] = T_CoreSubject.GetItemList(true);


            // The category tree is rooted at ExtendFunctionClassId only when ExtendFunction is
            // true and that id is non-zero; otherwise MvcClassID is used. E.g. ExtendFunction=true
            // and ExtendFunctionClassId=0 falls back to MvcClassID.
            bool ExFunState = (Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            int tempTypeID = 0;
            if (ExFunState)
            {
                tempTypeID = (Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (tempTypeID == 0)
            {
                tempTypeID = ((object)ViewData["MvcClassID"]).DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CoreClassCource/Action_GetTypeComboxTree?ParentID=" + tempTypeID + "&MarkType=ALL&isThis=true";

            T_CoreClassCource m = new T_CoreClassCource();
            int F_Id = (Request.QueryString["F_Id"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            int F_TypeId = (Request.QueryString["MvcClassID"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (F_Id != 0)
            {
                m = T_CoreClassCource.FindByID(F_Id);
                if (m == (T_CoreClassCource)null)
                {
                    return this.Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                // The view is logged before the Guid check, so a request that fails the check
                // still leaves an update-view entry.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.修改.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, m.F_Id, m.F_Guid, m.F_Name);

                // Guid comparison is case-insensitive; a missing F_Guid compares as "" and never
                // matches, so access by id alone is refused.
                if (m.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return this.Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // A new record is prefilled with the query's MvcClassID as its type together with
                // the loaded T_Type, plus both timestamps and the owning class id from
                // ModuleInfoId.
                if (F_TypeId != 0)
                {
                    m.F_TypeId = F_TypeId;
                    m.T_Type = T_Type.FindByID(m.F_TypeId);
                }
                m.F_AddDate = System.DateTime.Now;
                m.F_UpdateDate = System.DateTime.Now;
                m.F_CoreClassId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
                T_LogsBusiness.Logs_Data_Add_View(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.添加_添加数据.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            }
            ViewData.Model = m;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// Saves the form for both add and update, chosen by the posted IsNew flag;
        /// ValidateInput(false) lets markup in posted values past ASP.NET request validation.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_CoreClassCource m = new T_CoreClassCource();
            // Without IsNew nothing is attempted and an error message is returned.
            if (Request.Form["IsNew"] == null)
            {
                return this.Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // For an edit, the record is loaded first so fields not posted keep their stored
                // values. Any IsNew value other than "true" is such an edit.
                m = T_CoreClassCource.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            try
            {
                // int.Parse on an empty field throws, and the catch below turns it into the
                // input-format message, so F_Id, F_TypeId, F_CoreClassId, F_CoreSubjectId,
                // F_MarkStatus and F_SortOrder must all be posted. On an update where FindByID
                // returned null, this assignment throws and is reported the same way.
                m.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                m.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));

                m.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                m.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                m.F_CoreClassId = int.Parse(Request.Form["F_CoreClassId"].DefaultIsNullOrEmpty(""));
                m.F_Week = Request.Form["F_Week"].DefaultIsNullOrEmpty("");
                m.F_Section = Request.Form["F_Section"].DefaultIsNullOrEmpty("");
                m.F_CoreSubjectId = int.Parse(Request.Form["F_CoreSubjectId"].DefaultIsNullOrEmpty(""));

                m.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                m.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                m.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));

                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    m.F_AddDate = DateTime.Now;
                    // Reads the user id from Session["UserId"]; if it is absent or not numeric the
                    // exception lands in the same catch.
                    m.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    m.F_UpdateDate = DateTime.Now;
                    m.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    m.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    // On update the posted F_Guid must equal the stored record's Guid
                    // (case-insensitive), which stops a form from overwriting a record whose id it
                    // merely guessed.
                    System.Guid tempGuid = m.F_Guid;
                    if (tempGuid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return this.Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    m.F_UpdateDate = DateTime.Now;
                    m.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                return this.Content(BaseAdmin.error_message("内容输入格式有误。" + e.Message.ToString()));
            }


            // A new record is refused when ConfirmName_WeekSection reports an existing entry for
            // the same class, week and section; after a successful save ResetNum is called with
            // the class id.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    if (T_CoreClassCource.ConfirmName_WeekSection(m.F_CoreClassId, m.F_Week, m.F_Section))
                    {
                        return this.Content(BaseAdmin.error_message("所选记录已经存在，请确认后重新输入"));
                    }
                    m.Save();
                    T_CoreClass.ResetNum(m.F_CoreClassId);
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.添加_添加数据.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, m.F_Id, m.F_Guid, m.F_Name);
                    if (m != (T_CoreClassCource)null)
                    {
                        return this.Content(BaseAdmin.succ_message("添加成功"));
                    }
                    else
                    {
                        return this.Content(BaseAdmin.error_message("添加失败"));
                    }
                }
                catch (Exception e)
                {
                    return this.Content(BaseAdmin.error_message("添加失败" + e.Message.ToString()));
                }
            }
            else
            {
                try
                {
                    // The update check also passes the record's own F_Id, unlike the add check
                    // above.
                    if (T_CoreClassCource.ConfirmName_WeekSection(m.F_CoreClassId, m.F_Week, m.F_Section, m.F_Id))
                    {
                        return this.Content(BaseAdmin.error_message("所选记录已经存在，请确认后重新输入"));
                    }
                    m.Update();
                    T_CoreClass.ResetNum(m.F_CoreClassId);
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.修改_修改数据.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, m.F_Id, m.F_Guid, m.F_Name);
                    return this.Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception e)
                {
                    return this.Content(BaseAdmin.error_message("更新失败，错误信息：" + e.Message.ToString()));

                }

            }
        }
        #endregion

        #region [ActionResult·删除，恢复功能]
        /// <summary>
        /// Two-stage delete for the comma-separated ids in the InfoID query value: a record not yet
        /// at status -1 is moved there (recycle bin), and one already at -1 is permanently deleted.
        /// Ids that match no record are skipped; an exception stops the loop, leaving earlier ids
        /// already processed.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            string[] InfoIds = (Request.QueryString["InfoID"] ?? "").Split(',');
            try
            {
                for (int i = 0; i < InfoIds.Length; i++)
                {
                    T_CoreClassCource R = T_CoreClassCource.FindByID(InfoIds[i].DefaultIsNullOrEmpty(0));
                    if (R != (T_CoreClassCource)null)
                    {
                        if (R.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.删除_移除到回收站.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, R.F_Id, R.F_Guid, R.F_Name);
                            R.F_MarkStatus = -1;
                            R.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.删除_移除回收站.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, R.F_Id, R.F_Guid, R.F_Name);
                            R.Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return this.Content(BaseAdmin.error_message("删除失败，失败信息：" + e.Message));
            }
            return this.Content(BaseAdmin.succ_message("删除成功"));
        }
        #endregion

        #region [ActionResult·批量处理]
        /// <summary>
        /// Applies one batch operation, named by InfoAction, to the ids in InfoID; ActionArg
        /// supplies the new status, type id, type list or recommendation topics depending on the
        /// action.
        /// </summary>
        public ActionResult BatchAction()
        {
            string InfoIds = (Request.QueryString["InfoID"] ?? "");
            string InfoAction = (Request.QueryString["InfoAction"] ?? "");
            string ActionArg = (Request.QueryString["actionArg"] ?? "");
            // ActionArg read as an int, used as the new status for MarkStatus and the new type for
            // ClassID.
            int NewTypeID = (ActionArg).DefaultIsNullOrEmpty(0);
            // Ids are normalized by ReFormatIds first; if nothing remains, success is returned
            // without touching any record.
            InfoIds = StringHelper.ReFormatIds(InfoIds);
            if (string.IsNullOrWhiteSpace(InfoIds))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            switch (InfoAction)
            {
                case "MarkStatus":
                    T_CoreClassCource.Change_MarkStatus(InfoIds, NewTypeID);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.批量操作_修改状态.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIds, NewTypeID.ToString());
                    return this.Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassID":
                    // A zero or non-numeric type id changes nothing, yet the success message is
                    // still returned.
                    if (NewTypeID != 0)
                    {
                        T_CoreClassCource.Change_Type(InfoIds, ActionArg.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.批量操作_修改类别.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIds, NewTypeID.ToString());
                    }
                    return this.Content(BaseAdmin.succ_message("更换类别成功"));
                case "ClassIDS":
                    // The type list is passed as the raw ActionArg string; the logged value is
                    // NewTypeID, not that list.
                    T_CoreClassCource.Change_Types(InfoIds, ActionArg.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.批量操作_修改相关类别.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIds, NewTypeID.ToString());
                    return this.Content(BaseAdmin.succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // ActionArg is a comma-separated list of topic ids; empty entries are skipped
                    // and every remaining topic receives all selected ids, e.g. "3,,5" recommends
                    // to topics 3 and 5.
                    string[] RecommendListToAdd = (ActionArg).DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendListToAdd.Length; i++)
                    {
                        string tempTopicID = (RecommendListToAdd[i]);
                        if (!String.IsNullOrEmpty(tempTopicID))
                        {
                            T_Recommend.Recommend(InfoIds, ModuleMarkName.T_CoreClassCource_课程.ToString(), tempTopicID.DefaultIsNullOrEmpty(0));
                        }
                    }
                    // This log call passes ActionArg where the other batch logs pass InfoIds.
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.批量操作_推荐.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, ActionArg, NewTypeID.ToString());
                    return this.Content(BaseAdmin.succ_message("推荐成功"));
                case "RecommendRemove":
                    string[] RecommendListToRemove = (ActionArg).DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendListToRemove.Length; i++)
                    {
                        string tempTopicID = (RecommendListToRemove[i]);
                        if (!String.IsNullOrEmpty(tempTopicID))
                        {
                            T_Recommend.RecommendRemove(InfoIds, ModuleMarkName.T_CoreClassCource_课程.ToString(), tempTopicID.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.批量操作_移除推荐.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, ActionArg, NewTypeID.ToString());
                    return this.Content(BaseAdmin.succ_message("移除推荐成功"));
                // Unknown actions, like the empty-id case, answer through Json(...), while handled
                // actions return Content(...).
                default:
                    break;

            }
            return Json(BaseAdmin.succ_message("操作成功"));
        }
        #endregion

        #region [ActionResult·查看 V2.0.2]
        /// <summary>
        /// Read-only view of one record, opened by F_Id and F_Guid from the query string.
        /// </summary>
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CoreClassCource/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            T_CoreClassCource m = T_CoreClassCource.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (m == (T_CoreClassCource)null)
            {
                return this.Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }
            // Same case-insensitive Guid check as Edit, but here it runs before logging, so
            // refused requests write no view entry.
            if (m.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
            {
                return this.Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = m;
            T_LogsBusiness.Logs_Data_View(SystemType.MelteLio.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModuleMarkName.T_CoreClassCource_课程.ToString(), ModelActionType.查看_查看内容.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, m.F_Id, m.F_Guid, m.F_Name);
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion
    }
}
