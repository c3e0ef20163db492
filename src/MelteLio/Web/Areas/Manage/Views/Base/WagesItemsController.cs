/*
 * Serves the admin pages and AJAX endpoints for monthly wage records. These cover filtered, paged
 * listing; add and edit; deletion that first marks a record and then removes it; and batch status,
 * type, recommendation and visibility changes. They also push record links through WeChat Work and
 * provide reports with Excel export and import. Page actions call a *_Arg_Pre helper from the base
 * class, and the view path is then built from basepath plus ViewData["Template"]. Records go
 * through T_WagesItems static finders and instance Save/Update/Delete, and edit and detail go on
 * only when the record's Guid matches the request. Most actions write an audit entry through
 * T_LogsBusiness under the current user's name.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Common.Utils;
using WebAction = MelteLio.Common.Utils.WebAction;
using MelteLio.Common.Expand;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Helper;
using System.Data;
using MelteLio.Entities.Enum;
using MelteLio.Common.Enums;
using MelteLio.Entities.Config;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// GetAdmin and the List/Edit/Detail *_Arg_Pre helpers are called unqualified here, so they
    /// come from the BaseSystemAdmin hierarchy.
    /// </summary>
    public class WagesItemsController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder of this module's views; each action appends ViewData["Template"] and a file
        /// name, e.g. basepath + "X" + "/List.cshtml" for template "X".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Wages/WagesItems/";
        #region 信息列表页面
        [HttpGet]
        public ActionResult List()
        {
            // ViewData["MvcClassID"] and ViewData["Template"] are read below but not set in this
            // action, so they must already be filled once this call returns.
            List_Arg_Pre();
            // Only the first comma-separated value is kept, so a key repeated in the query string
            // (ASP.NET joins repeats with commas) still yields a single name; an absent key gives
            // "".
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The class id is passed as both id and typeid; if ViewData holds no MvcClassID, both
            // parameters end up empty in the URL.
            ViewData["dataTreeUrl"] = "/Manage/WagesItems/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            //添加访问日志
            T_LogsBusiness.Logs_Data_ListView(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.ListView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }


        /// <summary>
        /// Answers the grid's AJAX call: reads paging, filter and sort values from the form,
        /// fetches one page through T_WagesItems.GetPager and returns JSON with total, timeOut and
        /// rows.
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Defaults to 10 rows when the form sends none; the value returned by
            // PageUtils.PageSizeCookie on the next line is the size actually used.
            int pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            pageSize = PageUtils.PageSizeCookie(pageSize);

            //定义和获取查询参数
            T_WagesItemsParams paramObj = new T_WagesItemsParams();
            // Absent filters fall back to fixed values: 19178 for the type, 9999 for the mark
            // status, "" for the year-month and -1 for each of the four flags below.
            paramObj.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19178);
            paramObj.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            paramObj.F_YearMonth = Request.Form["SearchYearMonth"].DefaultIsNullOrEmpty("");
            paramObj.F_IsCanView = Request.Form["F_IsCanView"].DefaultIsNullOrEmpty(-1);
            paramObj.F_IsPushQyWeiXin = Request.Form["F_IsPushQyWeiXin"].DefaultIsNullOrEmpty(-1);
            paramObj.F_IsUserConfirm = Request.Form["F_IsUserConfirm"].DefaultIsNullOrEmpty(-1);
            paramObj.F_IsUserVew = Request.Form["F_IsUserVew"].DefaultIsNullOrEmpty(-1);
            // IsSelf comes from the query string, not the form, and is compared
            // case-insensitively; when it is "true" the list is limited to the current admin's own
            // records and F_IsCanView is forced to 1, overriding the form value.
            if (Request.QueryString["IsSelf"].DefaultIsNullOrEmpty("").ToLower().Trim() == "true")
            {
                paramObj.F_UserId = GetAdmin().F_Id;
                paramObj.F_IsCanView = 1;
            }

            paramObj.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName decides which single field receives SearchKey, e.g. SearchName "ID" with
            // key "42" sets F_Id 42; any other name leaves SearchKey unused.
            switch (paramObj.F_SearchType.Trim().ToLower())
            {
                case "name":
                    paramObj.F_Name = (SearchKey.DefaultIsNullOrEmpty(""));
                    break;
                case "id":
                    paramObj.F_Id = (SearchKey.DefaultIsNullOrEmpty(0));
                    break;
                case "guid":
                    paramObj.F_Guid = (SearchKey.DefaultIsNullOrEmpty(""));
                    break;
                case "markname":
                    paramObj.F_MarkName = (SearchKey.DefaultIsNullOrEmpty(""));
                    break;
            }

            // Time-type selector that the pager receives; it is "1" when absent.
            paramObj.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Dates are parsed only when non-empty; DateTime.Parse throws on text it cannot read,
            // and this action has no catch around it.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                paramObj.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                paramObj.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }


            //绑定排序参数
            string where = "";
            // where stays empty; all filtering travels in paramObj.
            string order_by = "";
            string sort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string order = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Builds the ORDER BY text from the grid's parallel sort/order lists. Example: sort
            // "F_Name,F_Id" with order "desc" gives "F_Name desc " on the first pass and then
            // appends ",F_Id asc", because order has no second entry.
            if (!string.IsNullOrEmpty(sort))
            {
                string[] sortArr = sort.Split(',');
                string[] orderArr = order.Split(',');
                for (int i = 0; i < sortArr.Length; i++)
                {
                    string sortField = sortArr[i].Trim();
                    // Only an entry equal to "desc" (any case) gives descending; a missing or
                    // different entry gives ascending.
                    string sortDir = (i < orderArr.Length && orderArr[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Names that are not plain identifiers (letters, digits, underscore, not
                    // starting with a digit), such as "F_Name desc" or "1col", are skipped; if
                    // every name is skipped, the " f_adddate asc " default below applies.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    if (order_by == "")
                    {
                        order_by += sortField + " " + sortDir + " ";
                    }
                    else
                    {
                        order_by += "," + sortField + " " + sortDir;
                    }

                }
            }


            //查询分页
            T_WagesItemsPager pager = T_WagesItems.GetPager(paramObj, where, order_by.DefaultIsNullOrEmpty(" f_adddate asc "), Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);

            //创建Ajax结果集
            //记录访问日志
            T_LogsBusiness.Logs_Data_ListData(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.ListView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, MelteLio.Common.Helper.Json.ToJson(paramObj) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize));
            // The expando serializes to an object with the keys total, timeOut and rows.
            dynamic Result = new ExpandoObject();
            Result.total = pager.rowCount;
            Result.timeOut = pager.timeUse;
            Result.rows = pager.Data;

            // Only result.Data is serialized, so the response body is the bare total/timeOut/rows
            // object without the AjaxModel wrapper.
            AjaxModel result = BaseAdmin.succ();
            result.Data = Result;
            return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
        }
        #endregion


        #region 编辑信息
        /// <summary>
        /// Renders the add/edit form. With a non-zero F_Id it loads that record, which must exist
        /// and match F_Guid. Otherwise it prepares a new record, preset with the class given by
        /// MvcClassID and the current time.
        /// </summary>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // ExtendFunction is read from the first comma-separated value and is false when
            // absent; only when it is true is ExtendFunctionClassId taken from the query.
            bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ExtendFunctionClassId = 0;
            if (ExtendFunction == true)
            {
                ExtendFunctionClassId = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            // Falls back to the page's MvcClassID when the extend function is off or supplied no
            // id, so the combobox tree is always rooted at some class id (0 if neither is set).
            if (ExtendFunctionClassId == 0)
            {
                ExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/WagesItems/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId + "&MarkType=" + "ALL" + "&isThis=true";

            //获取URL,Form，Request参数，DefaultIsNullOrEmpty方法为自定义的扩展方法，带默认参数的。无论是Request.QueryString或是Request.Form，都见适用
            T_WagesItems paramObj = new T_WagesItems();
            // Both ids take only the first comma-separated value and default to 0; F_Id 0 selects
            // the "new record" branch.
            int F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (F_Id != 0)
            {
                paramObj = T_WagesItems.FindByID(F_Id);
                if (paramObj == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                //添加额外操作日志
                T_LogsBusiness.Logs_Data_Update_View(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.UpdateView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, F_Id, paramObj.F_Guid, paramObj.F_Name);

                //加入Guid验证判断，  防止已知ID可编辑情况
                if (paramObj.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    // Reached when the query's F_Guid is missing or differs from the record's;
                    // both sides are lowercased, so case does not matter. The update-view log
                    // above has already been written by this point.
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                if (MvcClassID != 0)
                {
                    // Loading T_Type as well gives the form the class object together with its id.
                    paramObj.F_TypeId = MvcClassID;

                    paramObj.T_Type = T_Type.FindByID(paramObj.F_TypeId);
                }
                // These dates only fill the new form; Action_Edit_Add sets the add/update dates
                // itself on save.
                paramObj.F_AddDate = DateTime.Now;
                paramObj.F_UpdateDate = DateTime.Now;

                //添加额外操作日志
                T_LogsBusiness.Logs_Data_Add_View(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.AddView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            }


            //Model数据注入
            ViewData.Model = paramObj;

            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }
        #endregion


        /// <summary>
        /// Saves the form posted by Edit. When IsNew is "true", it builds a new record with a fresh
        /// Guid and the session user as creator. Any other IsNew value reloads the record by F_Id,
        /// and the posted F_Guid must match before updating. ValidateInput(false) lets fields
        /// containing markup, such as F_Info, pass ASP.NET request validation.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_WagesItems paramObj = new T_WagesItems();
            // A post without IsNew is rejected before anything is read or saved.
            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            else if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // If no record has this id, paramObj becomes null; the first assignment inside the
                // try then throws, and the error is returned as a format error.
                paramObj = T_WagesItems.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            try
            {

                // int.Parse("") throws, so every numeric field, F_Id included, must be posted even
                // for a new record; the first field that fails to parse ends the request through
                // the catch below, and nothing is saved.
                paramObj.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                paramObj.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                paramObj.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                paramObj.F_UserId = int.Parse(Request.Form["F_UserId"].DefaultIsNullOrEmpty(""));
                paramObj.F_User = Request.Form["F_User"].DefaultIsNullOrEmpty("");
                paramObj.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");

                paramObj.F_YearMonth = Request.Form["F_YearMonth"].DefaultIsNullOrEmpty("");

                paramObj.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                paramObj.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");

                // decimal.Parse uses the server's current culture, so the decimal separator in
                // posted amounts must match it.
                paramObj.F_DayWorkNeed = decimal.Parse(Request.Form["F_DayWorkNeed"].DefaultIsNullOrEmpty(""));
                paramObj.F_DayWork = decimal.Parse(Request.Form["F_DayWork"].DefaultIsNullOrEmpty(""));
                paramObj.F_DayWorkNo = decimal.Parse(Request.Form["F_DayWorkNo"].DefaultIsNullOrEmpty(""));
                paramObj.F_DayWorkMore = decimal.Parse(Request.Form["F_DayWorkMore"].DefaultIsNullOrEmpty(""));
                paramObj.F_DayHolidayPayNo = decimal.Parse(Request.Form["F_DayHolidayPayNo"].DefaultIsNullOrEmpty(""));
                paramObj.F_DayHolidayPayYes = decimal.Parse(Request.Form["F_DayHolidayPayYes"].DefaultIsNullOrEmpty(""));

                paramObj.F_PayShouldbe = decimal.Parse(Request.Form["F_PayShouldbe"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayAll = decimal.Parse(Request.Form["F_PayAll"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayBase = decimal.Parse(Request.Form["F_PayBase"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayAchievements = decimal.Parse(Request.Form["F_PayAchievements"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt01 = decimal.Parse(Request.Form["F_PayExt01"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt02 = decimal.Parse(Request.Form["F_PayExt02"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt03 = decimal.Parse(Request.Form["F_PayExt03"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt04 = decimal.Parse(Request.Form["F_PayExt04"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt05 = decimal.Parse(Request.Form["F_PayExt05"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt06 = decimal.Parse(Request.Form["F_PayExt06"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt07 = decimal.Parse(Request.Form["F_PayExt07"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt08 = decimal.Parse(Request.Form["F_PayExt08"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt09 = decimal.Parse(Request.Form["F_PayExt09"].DefaultIsNullOrEmpty(""));
                paramObj.F_PayExt10 = decimal.Parse(Request.Form["F_PayExt10"].DefaultIsNullOrEmpty(""));

                paramObj.F_DeductionSocialInsurance = decimal.Parse(Request.Form["F_DeductionSocialInsurance"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionAccumulationFund = decimal.Parse(Request.Form["F_DeductionAccumulationFund"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionIndividualIncomeTax = decimal.Parse(Request.Form["F_DeductionIndividualIncomeTax"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt01 = decimal.Parse(Request.Form["F_DeductionExt01"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt02 = decimal.Parse(Request.Form["F_DeductionExt02"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt03 = decimal.Parse(Request.Form["F_DeductionExt03"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt04 = decimal.Parse(Request.Form["F_DeductionExt04"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt05 = decimal.Parse(Request.Form["F_DeductionExt05"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt06 = decimal.Parse(Request.Form["F_DeductionExt06"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt07 = decimal.Parse(Request.Form["F_DeductionExt07"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt08 = decimal.Parse(Request.Form["F_DeductionExt08"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt09 = decimal.Parse(Request.Form["F_DeductionExt09"].DefaultIsNullOrEmpty(""));
                paramObj.F_DeductionExt10 = decimal.Parse(Request.Form["F_DeductionExt10"].DefaultIsNullOrEmpty(""));

                // bool.Parse accepts only "true" or "false" (case-insensitive, surrounding spaces
                // ignored); any other value, including an empty one, throws.
                paramObj.F_IsCanView = bool.Parse(Request.Form["F_IsCanView"].DefaultIsNullOrEmpty(""));
                paramObj.F_IsPushQyWeiXin = bool.Parse(Request.Form["F_IsPushQyWeiXin"].DefaultIsNullOrEmpty(""));
                paramObj.F_IsUserVew = bool.Parse(Request.Form["F_IsUserVew"].DefaultIsNullOrEmpty(""));
                paramObj.F_IsUserConfirm = bool.Parse(Request.Form["F_IsUserConfirm"].DefaultIsNullOrEmpty(""));
                paramObj.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {

                    paramObj.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be present and numeric; otherwise the exception is
                    // caught below and reported as a format error.
                    paramObj.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    paramObj.F_UpdateDate = DateTime.Now;
                    paramObj.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // The new Guid is the value that Edit, Detail and the WeChat push link check
                    // or embed afterwards.
                    paramObj.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // The Guid check runs after all posted fields have been copied onto the loaded
                    // object; returning here skips Update, so those changes are never stored.
                    Guid F_Guid = paramObj.F_Guid;
                    if (F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    paramObj.F_UpdateDate = DateTime.Now;
                    paramObj.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended so the caller sees which parse or lookup failed.
                return Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }


            //保存实体

            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // Save runs before the log call, so the log entry receives paramObj.F_Id and
                    // F_Guid as they are after saving.
                    paramObj.Save();

                    //添加额外操作日志
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.AddView.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, paramObj.F_Id, paramObj.F_Guid, paramObj.F_Name);
                    if (paramObj != null)
                    {


                        return Content(BaseAdmin.succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(BaseAdmin.error_message("添加失败"));
                    }
                }
                catch (Exception ex)
                {
                    return Content(BaseAdmin.error_message("添加失败" + ex.Message.ToString()));
                }

            }
            else
            {
                try
                {
                    // Update writes every field assigned above, so fields the form leaves out are
                    // still overwritten with parsed values, or the request fails on them first.
                    paramObj.Update();

                    //添加额外操作日志
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.Update.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, paramObj.F_Id, paramObj.F_Guid, paramObj.F_Name);
                    return Content(BaseAdmin.succ_message("更新成功"));

                }
                catch (Exception ex)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }

        }


        #region 删除信息
        /// <summary>
        /// Deletes in two steps per id: a record whose mark status is not -1 is set to -1 and
        /// updated, while one already at -1 is removed with Delete. A first delete therefore only
        /// marks a record, and deleting it again removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            // Ids come from the query string even though the action is POST-only; "5,7" is
            // processed in that order.
            string Ids = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string[] arrId = Ids.Split(',');
            try
            {
                for (int i = 0; i < arrId.Length; i++)
                {
                    // Unparsable or unknown ids find no record and are skipped silently.
                    T_WagesItems paramObj = T_WagesItems.FindByID(arrId[i].DefaultIsNullOrEmpty(0));//根据ID，取得实体
                    if (paramObj != null)
                    {
                        //判断是否软标记删除
                        if (paramObj.F_MarkStatus != -1)
                        {
                            //添加额外操作日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.DeleteSoft.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, paramObj.F_Id, paramObj.F_Guid, paramObj.F_Name);

                            paramObj.F_MarkStatus = -1;
                            paramObj.Update();
                        }
                        else
                        {
                            //添加额外操作日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.DeleteRemove.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, paramObj.F_Id, paramObj.F_Guid, paramObj.F_Name);

                            paramObj.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop; records handled before it keep their changes.
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(BaseAdmin.succ_message("删除成功"));
        }
        #endregion


        #region 批量操作信息
        /// <summary>
        /// Runs one batch operation, chosen by InfoAction, over the comma-separated InfoID list.
        /// actionArg carries the operation's argument: a status, a class id, a list of class ids or
        /// a list of recommend ids.
        /// </summary>
        public ActionResult BatchAction()
        {
            string Ids = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string Action = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");//通用参数传递值
            // actionArg is also read as an integer, 0 by default, for the single-value actions;
            // the list-based actions use the raw string instead.
            int Target = actionArg.DefaultIsNullOrEmpty(0);//通用参数传递值
            Ids = StringHelper.ReFormatIds(Ids);//重构ID字符串串
            // When no ids remain after reformatting, nothing is changed and success is still
            // returned, as a JSON result.
            if (string.IsNullOrWhiteSpace(Ids))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            switch (Action)
            {
                case "MarkStatus":
                    T_WagesItems.Change_MarkStatus(Ids, Target);
                    //添加额外操作日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.BatchAction_MarkStatus.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, Ids, Target.ToString());
                    return Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassID":
                    // A Target of 0 changes nothing and writes no log, but the same success
                    // message is returned.
                    if (Target != 0)
                    {
                        T_WagesItems.Change_Type(Ids, actionArg.DefaultIsNullOrEmpty(0));
                        //添加额外操作日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.BatchAction_ClassID.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, Ids, Target.ToString());
                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));
                case "ClassIDS":
                    T_WagesItems.Change_Types(Ids, actionArg.DefaultIsNullOrEmpty(""));
                    //添加额外操作日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.BatchAction_ClassIDS.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, Ids, Target.ToString());
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));
                case "RecommendAdd":

                    // Each non-empty comma entry is a separate recommend id applied to all Ids,
                    // e.g. actionArg "3,,8" makes two calls, for 3 and for 8.
                    string[] strTypeIdRecommendAdd = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < strTypeIdRecommendAdd.Length; i++)
                    {
                        string ele = strTypeIdRecommendAdd[i];
                        if (!string.IsNullOrEmpty(ele))
                        {
                            T_Recommend.Recommend(Ids, ModuleMarkName.WagesItems.ToString(), ele.DefaultIsNullOrEmpty(0));
                        }
                    }
                    //添加额外操作日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.BatchAction_RecommendAdd.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, Target.ToString());
                    return Content(BaseAdmin.succ_message("推荐成功"));
                case "RecommendRemove":
                    string[] strTypeIdRecommendRemove = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < strTypeIdRecommendRemove.Length; i++)
                    {
                        string ele = strTypeIdRecommendRemove[i];
                        if (!string.IsNullOrEmpty(ele))
                        {
                            T_Recommend.RecommendRemove(Ids, ModuleMarkName.WagesItems.ToString(), ele.DefaultIsNullOrEmpty(0));
                        }
                    }
                    //添加额外操作日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.BatchAction_RecommendRemove.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, Target.ToString());
                    return Content(BaseAdmin.succ_message("移除推荐成功"));
                // The visibility switches set the flag to 1 or 0 for all ids and write no audit
                // log.
                case "Action_ViewYes":
                    T_WagesItems.Change_View(Ids, 1);
                    return Content(BaseAdmin.succ_message("批量设置为员工可见成功"));
                case "Action_ViewNo":
                    T_WagesItems.Change_View(Ids, 0);
                    return Content(BaseAdmin.succ_message("批量设置为员工不可见成功"));
                case "Action_QYWeiXinPush":
                    #region 推送企业微信
                    // Nothing is sent unless the wages config has WeChat Work enabled.
                    if (!WagesConfig.Config().QyEnabled)
                    {
                        return Content(BaseAdmin.error_message("企业微信功能未启用，请先在系统参数中启用企业微信功能，并配置好相关推送参数。"));
                    }
                    string[] Arr = Ids.DefaultIsNullOrEmpty("").Split(',');
                    // Each id is handled on its own: load the wage record and its user, build a
                    // link of the form QySendDomain + "/Wages/Detail-{userId}/{guid}.html", and
                    // send a text message to the user's F_WeiXin account.
                    for (int i = 0; i < Arr.Length; i++)
                    {
                        string sId = Arr[i];
                        try
                        {
                            int iId = sId.DefaultIsNullOrEmpty(0);
                            // Ids that parse to 0 are skipped without a lookup.
                            if (iId == 0) { continue; }
                            var WagesItemsModel = T_WagesItems.FindByF_Id(iId);
                            var UserModel = T_User.FindByID(WagesItemsModel.F_UserId);
                            string url = WagesConfig.Config().QySendDomain + "/Wages/Detail-" + UserModel.F_Id + "/" + WagesItemsModel.F_Guid + ".html";
                            string msg = String.Format("【{0}】【{1}】的<a href='{2}'>工资信息</a>", UserModel.F_Name, WagesItemsModel.F_YearMonth, url);
                            // The record is marked as pushed only when the send call returns
                            // exactly "ok"; other replies leave it unmarked without an error.
                            if (WagesConfig.result.qyWeiXin.SendTxtMsg(msg, UserModel.F_WeiXin) == "ok")
                            {
                                T_WagesItems.PushQyWeiXin(iId);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure for one id (e.g. a missing record or user) is logged and
                            // the loop moves on; the reply below reports success whatever the
                            // per-id outcome.
                            Log4netHelper.Error(ex.Message, ex);
                            continue;
                        }
                    }
                    #endregion


                    return Content(BaseAdmin.succ_message("批量企业微信推送成功"));
                // Unknown actions change nothing and fall through to the JSON success reply.
                default:
                    break;
            }
            return Json(BaseAdmin.succ_message("操作成功"));
        }
        #endregion


        #region 查看信息
        /// <summary>
        /// Shows one record read-only. It requires the record to exist and the query's F_Guid to
        /// match, and it writes a view log entry.
        /// </summary>
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/WagesItems/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            T_WagesItems paramObj = T_WagesItems.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            // Only the record's own user (matched by F_UserId against the current admin) marks it
            // as viewed; other admins opening it leave F_IsUserVew unchanged.
            if (paramObj != null && paramObj.F_UserId == GetAdmin().F_Id)
            {
                paramObj.F_IsUserVew = true;
                paramObj.Update();
            }
            if (paramObj == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }
            else
            {
                //加入Guid验证判断，防止已知ID遍历查看情况
                if (paramObj.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
                }
            }

            //Model数据注入
            ViewData.Model = paramObj;

            //添加额外操作日志
            T_LogsBusiness.Logs_Data_View(SystemType.IndividualOffice.ToString(), ModuleMarkName.WagesItems.ToString(), ModuleMarkName.WagesItems.ToString(), ModelActionType.View.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, paramObj.F_Id, paramObj.F_Guid, paramObj.F_Name);
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion

        #region 确认无误
        /// <summary>
        /// Marks the record with this Guid as confirmed through T_WagesItems.ConfirmGood.
        /// </summary>
        public ActionResult ConfirmGood()
        {
            // A missing Guid defaults to Guid.Empty and is rejected, as a JSON error, before any
            // update.
            Guid Guid = Request.QueryString["Guid"].DefaultIsNullOrEmpty(Guid.Empty);
            if (Guid == Guid.Empty)
            {
                return Json(BaseAdmin.error_message("传递的参数有误"));
            }
            T_WagesItems.ConfirmGood(Guid);
            return Content(BaseAdmin.succ_message("标记确认无误完成"));
        }
        #endregion


        #region 薪资相关.统计
        /// <summary>
        /// The GET report actions only render their page; the data comes from the matching POST
        /// actions.
        /// </summary>
        [HttpGet]
        [Enterprise_WagesFilter]
        public ActionResult Report_All()
        {
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_All.cshtml");
        }

        [HttpPost]
        [Enterprise_WagesFilter]
        public ActionResult Report_All(FormCollection FromValue)
        {
            // isFile (query string, false by default) chooses between returning the report rows as
            // JSON and writing them into an Excel copy of the template, in which case the copy's
            // path is returned.
            bool IsFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            DataTable dt = T_WagesItems.Report_All(Request.Form["yearMonth"].DefaultIsNullOrEmpty(""));
            if (!IsFile)
            {
                AjaxModel result = BaseAdmin.succ();
                result.Data = dt;
                return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
            }
            else
            {
                string templetFilePath = "/App_Themes/Skin_Enterprise/Template/Excel/Wages/01统计汇总.xls";
                // The millisecond timestamp, format yyyyMMddHHmmssfff, gives each export a new
                // file name under /upload/Enterprise/Excel/.
                string targetFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
                string targetFilePath = "/upload/Enterprise/Excel/" + targetFileName;

                List<string[]> ColumnInfoList = new List<string[]>();
                // Each entry pairs a column index with the DataTable column name that fills it.
                ColumnInfoList.Add(new string[] { "0", "F_Name" });
                ColumnInfoList.Add(new string[] { "1", "F_Num" });

                ExcelHelperTemplate.DataTableToExcel(Server.MapPath(templetFilePath), Server.MapPath(targetFilePath), dt, 1, ColumnInfoList, "Sheet1");

                AjaxModel result = BaseAdmin.succ();
                result.Data = targetFilePath;
                return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
            }
        }
        #endregion

        #region 薪资相关.属性
        [HttpGet]
        [Enterprise_WagesFilter]
        public ActionResult Report_Item()
        {
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Item.cshtml");
        }

        [HttpPost]
        [Enterprise_WagesFilter]
        public ActionResult Report_Item(FormCollection FromValue)
        {
            bool IsFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            string yearMonth = Request.Form["yearMonth"].DefaultIsNullOrEmpty("");
            // Type, taken from the query string, names the DataTable column written as the second
            // Excel column, so it must match a column that Report_Item returns.
            string type = Request.QueryString["Type"].DefaultIsNullOrEmpty("");
            DataTable dt = T_WagesItems.Report_Item(yearMonth);
            if (!IsFile)
            {
                AjaxModel result = BaseAdmin.succ();
                result.Data = dt;
                return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
            }
            else
            {
                string templetFilePath = "/App_Themes/Skin_Enterprise/Template/Excel/Wages/02统计属性.xls";
                string targetFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
                string targetFilePath = "/upload/Enterprise/Excel/" + targetFileName;

                List<string[]> ColumnInfoList = new List<string[]>();
                ColumnInfoList.Add(new string[] { "0", "F_Name" });
                ColumnInfoList.Add(new string[] { "1", type });

                ExcelHelperTemplate.DataTableToExcel(Server.MapPath(templetFilePath), Server.MapPath(targetFilePath), dt, 1, ColumnInfoList, "Sheet1");

                AjaxModel result = BaseAdmin.succ();
                result.Data = targetFilePath;
                return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
            }
        }
        #endregion

        #region 薪资相关.导出导入
        [HttpPost]
        [Enterprise_WagesFilter]
        public ActionResult TopNumList(FormCollection FromValue)
        {
            bool IsFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            string yearMonth = Request.QueryString["yearMonth"].DefaultIsNullOrEmpty("");
            string type = Request.QueryString["type"].DefaultIsNullOrEmpty("");
            // Returns the top 10 rows for the given month and type as JSON; both values come from
            // the query string, and isFile does not change the response.
            DataTable dt = T_WagesItems.TopNumList(yearMonth, type, 10);
            AjaxModel result = BaseAdmin.succ();
            result.Data = dt;
            return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
        }
        #endregion

        #region 薪资相关.导出导入
        /// <summary>
        /// Exports one month's wage rows into a copy of the wage template and returns the copy's
        /// path. The header row is written from ColumnInfoList, which DataTableToExcelWithHeader
        /// receives alongside the data.
        /// </summary>
        [HttpPost]
        public ActionResult ExportMonthInfo(FormCollection FromValue)
        {
            string yearMonth = Request.Form["yearMonth"].DefaultIsNullOrEmpty("");
            DataTable dt = T_WagesItems.Get_Data_By_YearMonth(yearMonth);
            string templetFilePath = "/App_Themes/Skin_Enterprise/Template/Excel/Wages/03工资模板.xls";
            string targetFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string targetFilePath = "/upload/Enterprise/Excel/" + targetFileName;


            // Indexes 0 to 8 are the fixed attendance columns; configurable wage fields follow
            // from 9.
            List<string[]> ColumnInfoList = new List<string[]>();
            ColumnInfoList.Add(new string[] { "0", "年月" });
            ColumnInfoList.Add(new string[] { "1", "用户Id" });
            ColumnInfoList.Add(new string[] { "2", "用户" });
            ColumnInfoList.Add(new string[] { "3", "应出勤" });
            ColumnInfoList.Add(new string[] { "4", "实际出勤" });
            ColumnInfoList.Add(new string[] { "5", "旷工" });
            ColumnInfoList.Add(new string[] { "6", "加班" });
            ColumnInfoList.Add(new string[] { "7", "无薪假" });
            ColumnInfoList.Add(new string[] { "8", "有薪假" });


            int index = 9;

            // Only enabled fields get a column, numbered in config order, e.g. if just the first
            // and third fields are enabled they take 9 and 10; each header is "system name_Chinese
            // name".
            foreach (var ele in T_WagesFields.allConfig)
            {
                if (ele.F_IsEnable)
                {
                    ColumnInfoList.Add(new string[] { index.ToString(), ele.F_NameSystem + "_" + ele.F_NameCn });
                    index++;
                }
            }


            ExcelHelperTemplate.DataTableToExcelWithHeader(Server.MapPath(templetFilePath), Server.MapPath(targetFilePath), dt, 1, ColumnInfoList, "Sheet1");

            AjaxModel result = BaseAdmin.succ();
            result.Data = targetFilePath;
            return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
        }

        /// <summary>
        /// Imports a previously uploaded sheet: ImportFiles is a site-relative path mapped with
        /// Server.MapPath, "Sheet1" is read with its first row as headers, and the rows go to
        /// Excel_ImportData under the current admin's id.
        /// </summary>
        public ActionResult ExportMonthInfoIn(FormCollection FromValue)
        {
            string ImportFiles = Request.QueryString["ImportFiles"].DefaultIsNullOrEmpty("");
            if (ImportFiles == "")
            {
                return Json(BaseAdmin.error_message("参数错误"));
            }
            using (var execleHelper = new ExcelHelper(Server.MapPath(ImportFiles)))
            {
                DataTable dt = execleHelper.ExcelToDataTable("Sheet1", true);
                string result = T_WagesItems.Excel_ImportData(dt, GetAdmin().F_Id);
                // Excel_ImportData returns "操作成功" on success; any other string is passed back as
                // the error message. The using block disposes the Excel reader whichever reply is
                // returned.
                if (result == "操作成功")
                {
                    return Json(BaseAdmin.succ_message(result));
                }
                else
                {
                    return Json(BaseAdmin.error_message(result));
                }
            }


        }
        #endregion
    }
}
