/*
 * Serves the admin pages and AJAX endpoints for T_CoreYearIn records: a list page and its JSON
 * data feed, an add/edit form and its submit handler, batch delete, batch field changes, and a
 * read-only detail view. List, Edit and Detail first call base-class helpers (List_Arg_Pre,
 * Edit_Arg_Pre, Detail_Arg_Pre). They then read ViewData["Template"] and ViewData["MvcClassID"],
 * which this class reads but never sets, to build the view path under basepath and the type-tree
 * URL. Edit, Action_Edit_Add and Detail load an existing record by F_Id and stop unless the caller
 * also sends its matching F_Guid. Most actions write an entry through T_LogsBusiness under the
 * current user's F_Name, looked up by WebAction.GetUserId.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Enums;
using MelteLio.Common.Helper;
using MelteLio.Entities.Enum;
using MelteLio.Entities;

/// 项目创建时间：2017/11/2
/// 模块创建时间：2017/11/2 18:55:45



namespace MelteLio.Web.Areas.Manage.Views.Base
{
    ///<summary>
    /// 控制器. 随年份变的公共数据
    ///</summary>
    public class CoreYearInController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder of this module's views; actions append ViewData["Template"] and a file name,
        /// so a template value "Default" gives ".../CoreYearIn/Default/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreYearIn/";

        /// <summary>
        /// 代码生成器代码 - 数据列表页
        /// </summary>
        /// <returns></returns>		
        [System.Web.Mvc.HttpGet]
        public ActionResult List()
        {
            List_Arg_Pre();
            // The ?? "" keeps Split from running on null when the parameter is absent, and only
            // the first comma-separated value is kept.
            ViewData["ExtendFunctionName"] = (HttpContext.Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            // The same MvcClassID value is passed as both id and typeid, with isroot=true, for the
            // view's type tree.
            ViewData["dataTreeUrl"] = "/Manage/CoreYearIn/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Data_Base_ListView.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name);
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// 代码生成器代码 - 数据列表页
        /// </summary>
        /// <returns></returns>		
        [System.Web.Mvc.HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size comes from the posted "rows" field with 10 as the fallback, then goes
            // through PageUtils.PageSizeCookie, whose result is the size actually used.
            var rows = HttpContext.Request.Form["rows"].DefaultIsNullOrEmpty(10);
            rows = PageUtils.PageSizeCookie(rows);
            T_CoreYearInParams ResquestParams = new T_CoreYearInParams();
            // Type and status filters fall back to fixed values when the grid posts nothing for
            // them.
            ResquestParams.F_TypeId = HttpContext.Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19120);
            ResquestParams.F_MarkStatus = HttpContext.Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            ResquestParams.F_SearchType = HttpContext.Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            var SearchValue = HttpContext.Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName, trimmed and lower-cased, picks which single field SearchKey fills; e.g.
            // SearchName " ID " with SearchKey "42" sets F_Id to 42. Any other name leaves all
            // four fields unset, so the key is ignored.
            switch (ResquestParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    ResquestParams.F_Name = SearchValue.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    ResquestParams.F_Id = SearchValue.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    ResquestParams.F_Guid = SearchValue.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    ResquestParams.F_MarkName = SearchValue.DefaultIsNullOrEmpty("");
                    break;
            }
            // Which date column the range applies to, "1" when not posted.
            ResquestParams.F_SearchDateType = HttpContext.Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Each date bound is set only when posted non-empty; unparseable text makes
            // Convert.ToDateTime throw, and nothing in this method catches it.
            if (HttpContext.Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                ResquestParams.F_DateBegin = Convert.ToDateTime(HttpContext.Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (HttpContext.Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                ResquestParams.F_DateEnd = Convert.ToDateTime(HttpContext.Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }
            // Stays empty: filtering is carried by ResquestParams only.
            var whereClause = "";
            var orderbyClause = "";
            var sort = HttpContext.Request.Form["sort"].DefaultIsNullOrEmpty("");
            var order = HttpContext.Request.Form["order"].DefaultIsNullOrEmpty("");
            // "sort" and "order" are parallel comma lists, matched by position.
            if (!string.IsNullOrEmpty(sort))
            {
                string[] sortNames = sort.Split(',');
                string[] sortValues = order.Split(',');
                for (int i = 0; i < sortNames.Length; i++)
                {
                    var sortName = sortNames[i].Trim();
                    var sortValue = i < sortValues.Length ? sortValues[i].Trim().ToLower() : "";
                    // Names that are not plain identifiers are dropped, so only letters, digits
                    // and underscores reach the ORDER BY text.
                    if (!Regex.IsMatch(sortName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // A missing or unknown direction becomes "asc"; e.g. sort "F_Name,F_Id" with
                    // order "desc" yields "F_Name desc ,F_Id asc".
                    if (sortValue != "asc" && sortValue != "desc")
                    {
                        sortValue = "asc";
                    }
                    if (orderbyClause == "")
                    {
                        orderbyClause += sortName + " " + sortValue + " ";
                    }
                    else
                    {
                        orderbyClause += "," + sortName + " " + sortValue;
                    }
                }
            }
            // When no sort term survived, the empty clause is replaced by " f_sortorder desc ";
            // the page number comes from "page" with 1 as the fallback.
            T_CoreYearInPager page = T_CoreYearIn.GetPager(ResquestParams, whereClause, orderbyClause.DefaultIsNullOrEmpty(" f_sortorder desc "), HttpContext.Request.Form["page"].DefaultIsNullOrEmpty(1), rows);
            // The log entry records the filter object as JSON plus the page number and page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Data_Base_ListView.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, MelteLio.Common.Helper.Json.ToJson(ResquestParams) + string.Format("第{0}页，每页{1}条。", HttpContext.Request.Form["page"].DefaultIsNullOrEmpty(1), rows));

            // The grid receives an object with total, timeOut and rows; only Tempm.Data is
            // serialized, so no other field of the succ() result is sent.
            dynamic TempModel = new ExpandoObject();
            TempModel.total = page.rowCount;
            TempModel.timeOut = page.timeUse;
            TempModel.rows = page.Data;
            AjaxModel Tempm = succ();
            Tempm.Data = TempModel;
            return Content(MelteLio.Common.Helper.Json.ToJson(Tempm.Data));
        }


        /// <summary>
        /// 代码生成器代码 - 编辑页面
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = (HttpContext.Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");

            // ExtendFunctionClassId is read only when the ExtendFunction flag parses as true.
            var InfoExtendFunctionOpen = (HttpContext.Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            int InfoExtendFunctionClassId = 0;
            if (InfoExtendFunctionOpen)
            {
                InfoExtendFunctionClassId = (HttpContext.Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            // A missing or zero class id falls back to the MvcClassID held in ViewData.
            if (InfoExtendFunctionClassId == 0)
            {
                InfoExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CoreYearIn/Action_GetTypeComboxTree?ParentID=" + InfoExtendFunctionClassId + "&MarkType=ALL&isThis=true";
            MelteLio.Entities.T_CoreYearIn model = new T_CoreYearIn();
            //当前编辑页，需要逐层判断传过来的数据是否符合要求，否则会出现SQL注入漏洞
            int SQLInjectionT1 = ((HttpContext.Request.QueryString["F_Id"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty(0);    //SQL注入判断ID
            int SQLInjectionT2 = ((HttpContext.Request.QueryString["MvcClassID"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty(0);	//SQL注入判断栏目主键ID
            // A nonzero F_Id opens an existing record; zero prepares a blank one for adding.
            if (SQLInjectionT1 != 0)
            {
                model = T_CoreYearIn.FindByID(SQLInjectionT1);
                if (model == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // The view log is written before the GUID check, so a request that then fails the
                // check is still logged.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Data_Base_Update_View.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                // The case-insensitive GUID match means knowing a numeric F_Id alone does not open
                // the record.
                if (model.F_Guid.ToString().ToLower() != (HttpContext.Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // For a new record, a class id in the query pre-selects the type and loads its
                // T_Type for the form.
                if (SQLInjectionT2 != 0)
                {
                    model.F_TypeId = SQLInjectionT2;
                    model.T_Type = T_Type.FindByID(model.F_TypeId);
                }

                // Dates are filled only for display; Action_Edit_Add sets them again when saving.
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Add_View.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name);
            }
            ViewData.Model = model;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }


        /// <summary>
        /// 代码生成器代码 - 执行编辑页数据 - 添加数据
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            MelteLio.Entities.T_CoreYearIn CoreYearIn = new T_CoreYearIn();
            // IsNew selects the branch: "true" in any letter case means add, any other value means
            // update.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // For updates, the stored record is loaded first so fields the form does not send,
                // such as F_AddDate and F_AddUserId, keep their values. If no record has that id,
                // the next assignment throws and the catch below reports it.
                CoreYearIn = T_CoreYearIn.FindByID(HttpContext.Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            try
            {
                // int.Parse on an empty string throws FormatException, so F_Id, F_TypeId,
                // F_YearNum, F_MarkStatus and F_SortOrder must all be posted as numbers, F_Id even
                // for new records; any failure ends in the catch with the exception text.
                CoreYearIn.F_Id = int.Parse(HttpContext.Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                CoreYearIn.F_TypeId = int.Parse(HttpContext.Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                CoreYearIn.F_TypeIds = HttpContext.Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                CoreYearIn.F_Name = HttpContext.Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                CoreYearIn.F_YearNum = int.Parse(HttpContext.Request.Form["F_YearNum"].DefaultIsNullOrEmpty(""));
                CoreYearIn.F_Imgs = HttpContext.Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                CoreYearIn.F_MarkStatus = int.Parse(HttpContext.Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                CoreYearIn.F_MarkName = HttpContext.Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                CoreYearIn.F_Files = HttpContext.Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                CoreYearIn.F_Info = HttpContext.Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                CoreYearIn.F_SortOrder = int.Parse(HttpContext.Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    CoreYearIn.F_AddDate = DateTime.Now;
                    // The add and update user ids come from Session["UserId"]; when it is missing,
                    // ToString throws and the catch reports the error.
                    CoreYearIn.F_AddUserId = Int32.Parse(Session["UserId"].ToString());
                    CoreYearIn.F_UpdateDate = DateTime.Now;
                    CoreYearIn.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                    CoreYearIn.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // An update goes ahead only when the posted F_Guid matches the stored one,
                    // ignoring letter case.
                    if (CoreYearIn.F_Guid.ToString().ToLower() != HttpContext.Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }

                    CoreYearIn.F_UpdateDate = DateTime.Now;
                    CoreYearIn.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("内容输入格式有误。"+ ex.Message.ToString()));
            }
            // Save inserts the record and Update writes it back; errors from either are returned
            // as messages, not thrown.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                //数据验证成功
                //执行添加操作
                try
                {
                    CoreYearIn.Save();
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Add_View.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, CoreYearIn.F_Id, CoreYearIn.F_Guid, CoreYearIn.F_Name);
                    if (CoreYearIn!=null)
                    {
                        return Content(succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(error_message("添加失败"));
                    }
                    
                }
                catch (Exception e)
                {
                    return Content(error_message("添加失败"+e.Message.ToString()));
                }
            }
            else
            {
                //执行更新操作
                try
                {
                    CoreYearIn.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Update_Action.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name,CoreYearIn.F_Id,CoreYearIn.F_Guid,CoreYearIn.F_Name);
                    return Content(succ_message("更新成功"));
                }
                catch (Exception e)
                {
                    return Content(error_message("更新失败，错误信息：" + e.Message.ToString()));
                }

            }
        }

        /// <summary>
        /// 代码生成器代码 - 批量删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // IDs come from the query string as a comma list, even though the action accepts only
            // POST.
            var InfoIds = (HttpContext.Request.QueryString["InfoID"] ?? "").Split(',');
            // One try covers the whole loop, so an exception stops the remaining ids while records
            // already changed stay changed.
            try
            {
                for (int i = 0; i < InfoIds.Length; i++)
                {
                    // Ids that do not parse or match no record are skipped without error.
                    var temp = T_CoreYearIn.FindByID(InfoIds[i].DefaultIsNullOrEmpty(0));
                    if (temp != null)
                    {
                        // Deletion takes two steps: the first call marks a record with status -1,
                        // and only a record already at -1 is removed with Delete(). Deleting the
                        // same id twice therefore removes it.
                        if (temp.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Delete_Soft.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, temp.F_Id, temp.F_Guid, temp.F_Name);
                            temp.F_MarkStatus = -1;
                            temp.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Delete_Remove.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, temp.F_Id, temp.F_Guid, temp.F_Name);
                            temp.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }

            return Content(succ_message("删除成功"));
        }


        /// <summary>
        /// 批量修改数据的控制器
        /// 项目创建时间：2016/8/18 15:12:50
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            var InfoIds = HttpContext.Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            var InfoAction = HttpContext.Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            var actionArgStr = HttpContext.Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            // The same argument is used as a string or as an int, depending on the action.
            var actionArgInt = actionArgStr.DefaultIsNullOrEmpty(0);
            // IDs are passed through StringHelper.ReFormatIds; when nothing is left, success is
            // returned and no change is made.
            InfoIds = StringHelper.ReFormatIds(InfoIds);
            if (string.IsNullOrWhiteSpace(InfoIds))
            {
                // Json() serializes the message string, so this reply and the default one are
                // encoded differently from the Content() replies below.
                return Json(succ_message("操作成功"));
            }
            switch (InfoAction)
            {
                case "MarkStatus":
                    T_CoreYearIn.Change_MarkStatus(InfoIds, actionArgInt);
                    //批量修改状态，写操作日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Action_MarkStatus.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, InfoIds, actionArgInt+"");
                    return Content(succ_message("切换状态成功"));
                case "ClassID":
                    // A zero or non-numeric type id changes nothing, yet the success message is
                    // still returned.
                    if (actionArgInt != 0)
                    {
                        T_CoreYearIn.Change_Type(InfoIds, actionArgStr.DefaultIsNullOrEmpty(0));
                        //批量修改属性，写操作日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Action_ClassID.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, InfoIds, actionArgInt + "");
                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":
                    // The raw argument string is passed on as the list of related types.
                    T_CoreYearIn.Change_Types(InfoIds, actionArgStr.DefaultIsNullOrEmpty(""));
                    //批量修改相关类别，写操作日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Action_ClassIDS.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, InfoIds, actionArgInt + "");
                    return Content(succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // actionArg holds comma-separated recommend codes; each non-empty code is
                    // parsed to int and applied to all selected ids.
                    var RecommendCodeList = actionArgStr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendCodeList.Length; i++)
                    {
                        string RecommendCode = RecommendCodeList[i];
                        if (!string.IsNullOrEmpty(RecommendCode))
                        {
                            T_Recommend.Recommend(InfoIds, ModuleMarkName.Base_CoreYearInPage.ToString(), RecommendCode.DefaultIsNullOrEmpty(0));
                            
                        }
                    }
                    // This log entry records the codes string instead of the ids.
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Action_RecommendAdd.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, actionArgStr, actionArgInt + "");
                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    var RecommendRemoveCodeList = actionArgStr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendRemoveCodeList.Length; i++)
                    {
                        string RecommendRemoveCode = RecommendRemoveCodeList[i];
                        if (!string.IsNullOrEmpty(RecommendRemoveCode))
                        {
                            T_Recommend.RecommendRemove(InfoIds, ModuleMarkName.Base_CoreYearInPage.ToString(), RecommendRemoveCode.DefaultIsNullOrEmpty(0));
                         
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Action_RecommendRemove.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, actionArgStr, actionArgInt + "");
                    return Content(succ_message("移除推荐成功"));
                // An unknown InfoAction falls through to the generic success reply below.
                default:
                    break;
            }
            return Json(succ_message("操作成功"));
        }

        /// <summary>
        /// 代码生成器代码 - 详情预览
        /// </summary>
        /// <returns></returns>	
        [System.Web.Mvc.HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CoreYearIn/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            //当前编辑页，需要逐层判断传过来的数据是否符合要求，否则会出现SQL注入漏洞
            int SQLInjectionT1 = HttpContext.Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0);    //SQL注入判断ID
            MelteLio.Entities.T_CoreYearIn model = T_CoreYearIn.FindByID(SQLInjectionT1);

            if (model == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            // As in Edit, the case-insensitive F_Guid match is required before the record is
            // shown.
            if (model.F_Guid.ToString().ToLower() != HttpContext.Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = model;
            // The view log is written only after both checks pass.
            T_LogsBusiness.Logs_Data_View(SystemType.FrameWork_Manage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModuleMarkName.Base_CoreYearInPage.ToString(), ModelActionType.Action_Admin_Detail.ToString(), T_User.FindByID(MelteLio.Common.Utils.WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
    }
}
