/*
 * Serves the admin screens for system points records: a list page with a JSON grid feed, an
 * add/edit form and its save action, a two-stage delete, batch status, type and recommendation
 * changes, and a detail page. Each page action first calls a base-class preparation method, then
 * reads ViewData["Template"] and ViewData["MvcClassID"] to build the view path and the type-tree
 * URL. Grid searches copy form and query values into a T_SystemPointsParams and pass them to
 * T_SystemPoints.GetPager. Edit, detail and update require the posted or queried F_Guid to match
 * the stored row's Guid. Every action writes a T_LogsBusiness entry for what it did.
 */
using MelteLio.Common.Enums;
using MelteLio.Common.Helper;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using System;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views.Base
{

    /// <summary>
    /// Admin controller for T_SystemPoints rows. Views, tree URLs and log entries all use the
    /// _01BaseSystemPoints module mark. Shared helpers such as succ, error_message and
    /// page_return_message come from BaseSystemAdmin.
    /// </summary>
    public class SystemPointsController : BaseSystemAdmin
    {

        /// <summary>
        /// Root folder for this module's views. The final path is basepath, then the template name,
        /// then the view file; a template named Default gives
        /// ".../SystemPoints/Default/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/SystemPoints/";


        #region 列表
        
        
        /// <summary>
        /// GET List renders the grid page only; the rows are fetched afterwards by the POST
        /// overload below.
        /// </summary>
        [HttpGet]
        public ActionResult List()
        {
            // 预赋值
            List_Arg_Pre();
            // The "" + prefix turns a missing key into an empty string, so Split never runs on
            // null. Repeated query keys arrive comma-joined, so only the first value is kept.
            ViewData["ExtendFunctionName"] = ("" + Request.QueryString["ExtendFunctionName"]).DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // ToString is called directly on ViewData["MvcClassID"], so List_Arg_Pre must leave a
            // value there. The same id is passed as both id and typeid, with isroot=true, so the
            // tree opens at the current type.
            ViewData["dataTreeUrl"] = "/Manage/SystemPoints/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            // 日志记录
            T_LogsBusiness.Logs_Data_ListView(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_ListView.ToString(), this.GetUser().F_Name);

            // Template is never set in this controller; it has to be in ViewData already when this
            // path is built.
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }


        /// <summary>
        /// datagrid 获取JSON列表
        /// </summary>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // 页码参数
            var pageSize = ("" + Request.Form["rows"]).DefaultIsNullOrEmpty(10);
            // The size passed through PageUtils.PageSizeCookie is used for the pager query and for
            // the page-size text in the log entry.
            pageSize = PageUtils.PageSizeCookie(pageSize);

            // 取参数
            T_SystemPointsParams pParams = new T_SystemPointsParams();

            // 参数赋值
            pParams.F_TypeId = ("" + Request.Form["SearchClassID"]).DefaultIsNullOrEmpty(17062);
            pParams.F_MarkStatus = ("" + Request.Form["SearchMarkStatus"]).DefaultIsNullOrEmpty(9999);
            // The module filters come from the query string rather than the posted form, so they
            // stay fixed to the URL that loaded the grid.
            pParams.F_ModuleInfoId = ("" + Request.QueryString["ModuleInfoId"]).DefaultIsNullOrEmpty(0);
            pParams.F_ModuleMarkName = ("" + Request.QueryString["ModuleMarkName"]).DefaultIsNullOrEmpty("");

            pParams.F_SearchType = ("" + Request.Form["SearchName"]).DefaultIsNullOrEmpty("");
            string searchKeyVal = ("" + Request.Form["SearchKey"]).DefaultIsNullOrEmpty("");
            // Only one search field is filled, picked by the trimmed, lower-cased search type. For
            // example, SearchName " Id " with SearchKey "42" sets F_Id to 42. An unrecognised type
            // leaves every search field unset, so the key is ignored.
            switch (pParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pParams.F_Name = ("" + searchKeyVal).DefaultIsNullOrEmpty("");
                    break;

                case "id":
                    pParams.F_Id = ("" + searchKeyVal).DefaultIsNullOrEmpty(0);
                    break;

                case "guid":
                    pParams.F_Guid = ("" + searchKeyVal).DefaultIsNullOrEmpty("");
                    break;

                case "markname":
                    pParams.F_MarkName = ("" + searchKeyVal).DefaultIsNullOrEmpty("");
                    break;

                default:
                    break;
            }
            // The date type defaults to "1" whether or not any dates are given.
            pParams.F_SearchDateType = ("" + Request.Form["SearchTimeType"]).DefaultIsNullOrEmpty("1");
            if (("" + Request.Form["SearchTimeBegin"]).DefaultIsNullOrEmpty("") != "")
            {
                // DateTime.Parse is outside any try block here, so unparseable date text raises a
                // FormatException out of the action. Each bound is set only when its text is
                // non-empty.
                pParams.F_DateBegin = DateTime.Parse(("" + Request.Form["SearchTimeBegin"]).DefaultIsNullOrEmpty(""));
            }
            if (("" + Request.Form["SearchTimeEnd"]).DefaultIsNullOrEmpty("") != "")
            {
                pParams.F_DateEnd = DateTime.Parse(("" + Request.Form["SearchTimeEnd"]).DefaultIsNullOrEmpty(""));
            }

            // 获取排序条件
            string orderby = "";
            string Sort = "";
            string sort = ("" + Request.Form["sort"]).DefaultIsNullOrEmpty("");
            string order = ("" + Request.Form["order"]).DefaultIsNullOrEmpty("");
            // Builds the ORDER BY text from the grid's comma-separated sort and order fields.
            // Example: sort "F_Name,F_Id" with order "desc" gives "F_Name desc ,F_Id asc". The
            // first column gets a trailing space, the second is joined by a comma, and it has no
            // order entry, so it falls back to asc.
            if (!string.IsNullOrEmpty(sort))
            {
                string[] Sort_Arr = sort.Split(',');
                string[] Sort_Desc = order.Split(',');
                for (int i = 0; i < Sort_Arr.Length; i++)
                {
                    string column = Sort_Arr[i].Trim();
                    // Only plain identifiers pass, so a value such as "F_Id desc" or one holding
                    // punctuation is dropped. Directions are still taken by the original index i,
                    // so a dropped column uses up its order entry.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(column, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // Any direction other than "desc", in any letter case, becomes "asc", and so
                    // does a column with no matching order entry.
                    string direction = (i < Sort_Desc.Length && Sort_Desc[i].Trim().ToLower() == "desc") ? "desc" : "asc";

                    // 默认其他方式
                    if (Sort == "")
                    {
                        // Sort is still empty for the first accepted column, not for index 0, so
                        // if the first column is dropped the next valid one begins the list
                        // without a leading comma.
                        Sort = Sort + column + " " + direction + " ";
                    }
                    else
                    {
                        Sort = Sort + "," + column + " " + direction;
                    }
                }

            }

            // 获取列表数据
            T_SystemPointsPager listdata = T_SystemPoints.GetPager(pParams, orderby, Sort, ("" + Request.Form["page"]).DefaultIsNullOrEmpty(1), pageSize);

            // 日志记录
            T_LogsBusiness.Logs_Data_ListData(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_ListView.ToString(), this.GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(pParams) + ("第" + ("" + Request.Form["page"]).DefaultIsNullOrEmpty(1) + "页，每页" + pageSize + "条。"));


            // 返回JSON数据
            dynamic ReturnData = new System.Dynamic.ExpandoObject();
            // The grid receives total, timeOut and rows. Only m.Data is serialized, so the other
            // fields of the AjaxModel from succ() never reach the client.
            ReturnData.total = listdata.rowCount;

            ReturnData.timeOut = listdata.timeUse;

            ReturnData.rows = listdata.Data;

            AjaxModel m = succ();
            m.Data = ReturnData;
            return Content(m.Data.ToJson());

        }



        #endregion

        #region 添加-编辑
       
        
        /// <summary>
        /// 编辑(添加/编辑)
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // 预赋值
            Edit_Arg_Pre();
            // Serves both add and edit: a non-zero F_Id in the query loads that row for editing,
            // otherwise a new, unsaved entity is prefilled.
            ViewData["ExtendFunctionName"] = ("" + Request.QueryString["ExtendFunctionName"]).DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The extension class id is read only when ExtendFunction parses as true. If that
            // gives 0, the id falls back to MvcClassID from ViewData.
            var ExtendFunction = ("" + Request.QueryString["ExtendFunction"]).DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int currMvcClassID = 0;
            if (ExtendFunction)
            {
                currMvcClassID = (""+Request.QueryString["ExtendFunctionClassId"]).DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (currMvcClassID == 0)
            {
                currMvcClassID = ("" + ViewData["MvcClassID"]).DefaultIsNullOrEmpty(0);
            }
            // The combo tree starts at the chosen class id with MarkType=ALL and isThis=true.
            ViewData["dataTreeUrl"] = "/Manage/SystemPoints/Action_GetTypeComboxTree?ParentID=" + currMvcClassID + "&MarkType=ALL&isThis=true";

            // 取参数
            T_SystemPoints viewData = new T_SystemPoints();
            var pKeyValue = ("" + Request.QueryString["F_Id"]).DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            var pKeyClassID = ("" + Request.QueryString["MvcClassID"]).DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // Only the first comma-separated F_Id is used. A missing or zero id takes the add
            // branch.
            if (pKeyValue != 0)
            {
                viewData = T_SystemPoints.FindByID(pKeyValue);
                if (viewData == null)
                {
                    // An unknown id ends the request with an inline message page instead of the
                    // view.
                    return Content(page_return_message("信息不存在。", "red"));
                }

                // 日志记录
                T_LogsBusiness.Logs_Data_Update_View(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_Update_View.ToString(), this.GetUser().F_Name, viewData.F_Id, viewData.F_Guid, viewData.F_Name);

                // 实体唯一性判断
                if (viewData.F_Guid.ToString().ToLower() != ("" + Request.QueryString["F_Guid"]).DefaultIsNullOrEmpty("").ToLower())
                {
                    // The view access is logged before this check, so a request with a mismatched
                    // Guid still leaves an update-view log entry. The Guid comparison ignores
                    // letter case.
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // For a new record, the type is preset only when MvcClassID is non-zero. The
                // related T_Type is loaded as well, so the form can show it.
                if (pKeyClassID != 0)
                {
                    viewData.F_TypeId = pKeyClassID;
                    viewData.T_Type = T_Type.FindByID(viewData.F_TypeId);
                }
                // Module mark name, module id and module Guid are copied from the query string so
                // the new record links to its owning module. They fall back to empty, 0 and
                // Guid.Empty.
                viewData.F_ModuleMarkName = ("" + Request.QueryString["ModuleMarkName"]).DefaultIsNullOrEmpty(""); viewData.F_ModuleInfoId = ("" + Request.QueryString["ModuleInfoId"]).DefaultIsNullOrEmpty(0); viewData.F_ModuleInfoGuid = ("" + Request.QueryString["ModuleInfoGuid"]).DefaultIsNullOrEmpty(System.Guid.Empty);
                // This add date only fills the form; Action_Edit_Add sets a fresh add date again
                // when it inserts.
                viewData.F_AddDate = DateTime.Now;

                // 日志记录
                T_LogsBusiness.Logs_Data_Add_View(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_Add_View.ToString(), this.GetUser().F_Name);
            }
            // The form binds to this entity in both branches, whether it was loaded or newly
            // prefilled.
            ViewData.Model = viewData;

            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }


        /// <summary>
        /// 添加-编辑 数据
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // 取参数
            T_SystemPoints viewData = new T_SystemPoints();
            // IsNew decides between insert and update. Any value other than "true" loads the stored
            // row and goes through the update branch below.
            if (Request.Form["IsNew"] == null)
            {
                // Without IsNew the action can't tell insert from update, so it stops before
                // reading any field.
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // The stored row is loaded first. This way, fields not posted keep their stored
                // values, and its F_Guid can be compared further down.
                viewData = T_SystemPoints.FindByID(("" + Request.Form["F_Id"]).DefaultIsNullOrEmpty(0));
            }


            #region 参数赋值

            // 开始赋值
            try
            {

                // Each int.Parse and Guid.Parse throws on empty or malformed text, and the catch
                // below turns that into the "format" error. Every numeric field and
                // F_ModuleInfoGuid must therefore be posted, including F_Id on insert.
                viewData.F_Id = int.Parse(("" + Request.Form["F_Id"]).DefaultIsNullOrEmpty(""));
                viewData.F_TypeId = int.Parse(("" + Request.Form["F_TypeId"]).DefaultIsNullOrEmpty(""));
                viewData.F_TypeIds = ("" + Request.Form["F_TypeIds"]).DefaultIsNullOrEmpty("");
                viewData.F_Name = ("" + Request.Form["F_Name"]).DefaultIsNullOrEmpty("");
                viewData.F_Points = int.Parse(("" + Request.Form["F_Points"]).DefaultIsNullOrEmpty(""));
                viewData.F_MarkStatus = int.Parse(("" + Request.Form["F_MarkStatus"]).DefaultIsNullOrEmpty(""));
                viewData.F_MarkName = ("" + Request.Form["F_MarkName"]).DefaultIsNullOrEmpty("");
                viewData.F_ModuleMarkName = ("" + Request.Form["F_ModuleMarkName"]).DefaultIsNullOrEmpty("");
                viewData.F_ModuleInfoId = int.Parse(("" + Request.Form["F_ModuleInfoId"]).DefaultIsNullOrEmpty(""));
                viewData.F_ModuleInfoGuid = System.Guid.Parse(("" + Request.Form["F_ModuleInfoGuid"]).DefaultIsNullOrEmpty(""));
                viewData.F_Ip = ("" + Request.Form["F_Ip"]).DefaultIsNullOrEmpty("");
                viewData.F_AddUserName = ("" + Request.Form["F_AddUserName"]).DefaultIsNullOrEmpty("");
                // On insert, the add date, adding user and Guid are set on the server, overriding
                // anything posted. Session["UserId"] must hold an integer; if it is missing, the
                // same catch below reports it.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    viewData.F_AddDate = DateTime.Now;
                    viewData.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    viewData.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    // F_Guid is never copied from the form, so this compares the stored Guid
                    // against the posted one. A mismatch returns before Update, so the field
                    // values set above are never saved.
                    if (viewData.F_Guid.ToString().ToLower() != ("" + Request.Form["F_Guid"]).DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every parse or session failure above becomes one error message that includes the
                // exception text.
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }
            #endregion

            #region 添加数据
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // Save runs before the log call, so the log entry records the Guid created
                    // above.
                    T_SystemPoints.Save(viewData);

                    // 日志记录
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_Add_View.ToString(), this.GetUser().F_Name, viewData.F_Id, viewData.F_Guid, viewData.F_Name);

                    if (viewData != null)
                    {
                        return Content(succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(error_message("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Content(error_message("添加失败" + ex.Message.ToString()));
                }
            }
            #endregion

            #region 编辑数据
            else
            {
                try
                {

                    // The stored row, overwritten with the posted values, is written back. Any
                    // exception from Update or from logging is returned as an update failure.
                    T_SystemPoints.Update(viewData);

                    // 日志记录
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_Update_Action.ToString(), this.GetUser().F_Name, viewData.F_Id, viewData.F_Guid, viewData.F_Name);

                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
            #endregion

        }

        #endregion

        #region 删除
        
        [HttpPost]
        public ActionResult Delete()
        {
            // Ids come from the query string even though the action requires POST. A
            // comma-separated list deletes several rows in one call.
            string[] myIDS = ("" + Request.QueryString["InfoID"]).DefaultIsNullOrEmpty("").Split(',');

            try
            {
                for (int i = 0; i < myIDS.Length; i++)
                {
                    // An id that matches no row is skipped without error.
                    T_SystemPoints delInfo = T_SystemPoints.FindByID(("" + myIDS[i]).DefaultIsNullOrEmpty(0));
                    if (delInfo != null)
                    {
                        // Deleting is two-stage. A row with any status other than -1 is only
                        // marked -1. A row already at -1 is removed for good, so calling Delete
                        // twice on the same id erases it.
                        if (delInfo.F_MarkStatus != -1)
                        {
                            // 日志记录
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_Delete_Soft.ToString(), this.GetUser().F_Name, delInfo.F_Id, delInfo.F_Guid, delInfo.F_Name);

                            delInfo.F_MarkStatus = -1;
                            // The log entry is written before the row is changed, so a failed
                            // Update still leaves a soft-delete log.
                            delInfo.Update();
                        }
                        else
                        {
                            // 日志记录
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_Delete_Remove.ToString(), this.GetUser().F_Name, delInfo.F_Id, delInfo.F_Guid, delInfo.F_Name);

                            delInfo.Delete();
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop at that id. Rows handled earlier in the list stay
                // changed, and the whole call reports failure.
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }

            return Content(succ_message("删除成功"));
        }

        #endregion

        #region 批量操作 BatchAction

        /// <summary>
        /// Runs one batch action on the ids in InfoID. InfoAction picks the action and actionArg
        /// carries its argument.
        /// </summary>
        public ActionResult BatchAction()
        {
            string pKeyValues = ("" + Request.QueryString["InfoID"]).DefaultIsNullOrEmpty("");
            string action = ("" + Request.QueryString["InfoAction"]).DefaultIsNullOrEmpty("");
            string actionArg_Str = ("" + Request.QueryString["actionArg"]).DefaultIsNullOrEmpty("");
            // actionArg_Int is the argument read as a number, falling back to 0. The status change
            // and the ClassID guard rely on it.
            int actionArg_Int = ("" + actionArg_Str).DefaultIsNullOrEmpty(0);

            // The id list is passed through StringHelper.ReFormatIds. If nothing remains, the
            // request reports success without changing anything.
            pKeyValues = StringHelper.ReFormatIds(pKeyValues);
            if (string.IsNullOrWhiteSpace(pKeyValues))
            {
                // This early return and the final fallback use Json, which serializes the message
                // string again. The other branches return it with Content.
                return Json(succ_message("操作成功"));
            }
           
            // 执行
            if (action != null)
            {
                // Action names are matched with exact, case-sensitive text.
                switch (action)
                {
                    // ① 状态更改
                    case "MarkStatus":
                        // 业务处理
                        T_SystemPoints.Change_MarkStatus(pKeyValues, actionArg_Int);

                        // 日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_BatchAction_MarkStatus.ToString(), this.GetUser().F_Name, pKeyValues, actionArg_Int.ToString());
                        return Content(succ_message("切换状态成功"));

                        
                    // ② 更换类别--无子类别
                    case "ClassID":
                        // A zero or missing type id skips the change and the log, but the success
                        // message is still returned.
                        if (actionArg_Int != 0)
                        {
                            // 业务处理
                            T_SystemPoints.Change_Type(pKeyValues, ("" + actionArg_Str).DefaultIsNullOrEmpty(0));

                            // 日志记录
                            T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_BatchAction_ClassID.ToString(), this.GetUser().F_Name, pKeyValues, actionArg_Int.ToString());


                        }

                        // Type change without sub-types: the numeric type id goes to Change_Type,
                        // and only when it is non-zero.
                        return Content(succ_message("更换类别成功"));
                        
                    // ③ 更换类别--附带子类别
                    case "ClassIDS":

                        // 业务处理
                        T_SystemPoints.Change_Types(pKeyValues, ("" + actionArg_Str).DefaultIsNullOrEmpty(""));

                        // 日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_BatchAction_ClassIDS.ToString(), this.GetUser().F_Name, pKeyValues, actionArg_Int.ToString());

                        return Content(succ_message("更换相关类别成功"));
                        

                    // ④ 推荐-加入推荐
                    case "RecommendAdd":
                        // actionArg holds comma-separated recommendation ids. Each non-empty entry
                        // is applied to the whole id list, so "3,,5" recommends every row under 3
                        // and under 5.
                        var recommendData = ("" + actionArg_Str).DefaultIsNullOrEmpty("").Split(',');
                        // 参数数据
                        for (int i = 0; i < recommendData.Length; i++)
                        {
                            var currRecommend = recommendData[i];
                            // 推荐
                            if (!string.IsNullOrEmpty(currRecommend))
                            {
                                // Each recommendation id is parsed with a fallback of 0 before it
                                // is passed to T_Recommend.
                                T_Recommend.Recommend(pKeyValues, MelteLio.Common.Enums.ModuleMarkName._01BaseSystemPoints.ToString(), ("" + currRecommend).DefaultIsNullOrEmpty(0));

                            }
                        }
                        // 日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_BatchAction_RecommendAdd.ToString(), this.GetUser().F_Name, actionArg_Str, actionArg_Int.ToString());

                        // The log entry records the recommendation ids (actionArg_Str), not the
                        // affected row ids.
                        return Content(succ_message("推荐成功"));
                        

                    // ⑤ 推荐-移除推荐
                    case "RecommendRemove":
                        // Same splitting as RecommendAdd, but each listed recommendation is
                        // removed from the rows instead.
                        var recommendDatas = ("" + actionArg_Str).DefaultIsNullOrEmpty("").Split(',');
                        // 参数数据
                        for (int i = 0; i < recommendDatas.Length; i++)
                        {
                            var currRecommend = recommendDatas[i];
                            // 移除推荐
                            if (!string.IsNullOrEmpty(currRecommend))
                            {
                                T_Recommend.RecommendRemove(pKeyValues, MelteLio.Common.Enums.ModuleMarkName._01BaseSystemPoints.ToString(), ("" + currRecommend).DefaultIsNullOrEmpty(0));

                            }
                        }
                        // 日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_BatchAction_RecommendRemove.ToString(), this.GetUser().F_Name, actionArg_Str, actionArg_Int.ToString());

                        return Content(succ_message("移除推荐成功"));
                   
                    // An unknown action changes nothing and falls through to the generic success
                    // reply.
                    default:
                        break;
                }
            }

            // 空白操作
            return Json(succ_message("操作成功"));

        }

        #endregion

        #region 资料详情

        

        [HttpGet]
        public ActionResult Detail()
        {
            // 预赋值
            Detail_Arg_Pre();
            // The type-tree URL is built the same way as on the list page, so MvcClassID must
            // already be in ViewData.
            ViewData["dataTreeUrl"] = "/Manage/SystemPoints/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            // 取参数
            var pKeyValue = ("" + Request.QueryString["F_Id"]).DefaultIsNullOrEmpty(0);
            // Unlike Edit, F_Id is parsed directly without taking the first comma-separated part,
            // and there is no add branch: a missing id leads to the not-found message.
            T_SystemPoints viewData = T_SystemPoints.FindByID(pKeyValue);
            if (viewData == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }

            // 实体唯一性判断
            if (viewData.F_Guid.ToString().ToLower() != ("" + Request.QueryString["F_Guid"]).DefaultIsNullOrEmpty("").ToLower())
            {
                // Both the id and the matching Guid are required, so a guessed id alone can't open
                // a record.
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }

            // The view is logged only after both checks pass. Unlike Edit, failed access attempts
            // here leave no log entry.
            ViewData.Model = viewData;

            // 日志记录
            T_LogsBusiness.Logs_Data_View(SystemType.ManageSystem.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModuleMarkName._01BaseSystemPoints.ToString(), ModelActionType.Data_View.ToString(), this.GetUser().F_Name, viewData.F_Id, viewData.F_Guid, viewData.F_Name);

            // The detail page uses View.cshtml from the same template folder as the list and edit
            // views.
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion



    }




}
