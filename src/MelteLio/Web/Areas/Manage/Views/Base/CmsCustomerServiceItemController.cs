/*
 * Admin-area MVC controller for customer-service item records that renders list, edit and detail
 * views, serves the paged JSON rows behind the list grid, saves new or edited records from a form
 * post, deletes records in two stages and applies batch changes. The views come from a folder
 * built from basepath plus the ViewData["Template"] value. That value and ViewData["MvcClassID"]
 * must already be set by the matching *_Arg_Pre call before they are read. Edit and Detail links
 * carry both F_Id and F_Guid, and the stored Guid must match the one in the request before the
 * record is shown or changed. Each action writes an entry through T_LogsBusiness under the
 * Articles module mark and the current user's name.
 */
namespace MelteLio.Web.Areas.Manage.Views.Base
{
    using MelteLio.Common.Enums;
    using MelteLio.Common.Expand;
    using MelteLio.Common.Model.AjaxModelNewVersion;
    using MelteLio.Common.Utils;
    using MelteLio.Entities;
    using MelteLio.Entities.Enum;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Web.Mvc;

    /// <summary>
    /// List, Edit and Detail call the *_Arg_Pre helpers first, then call .ToString() on
    /// ViewData["Template"] and ["MvcClassID"], so those keys must be filled by the helpers or the
    /// action throws.
    /// </summary>
    public class CmsCustomerServiceItemController : BaseCmsAdmin
    {
        /// <summary>
        /// View root; each action appends the template name and a file name, so Template "Default"
        /// gives basepath + "Default/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsCustomerServiceItem/";

        [HttpGet]
        public ActionResult List()
        {
            // Must run before the ViewData reads below, which call .ToString() and would throw on
            // a missing key.
            this.List_Arg_Pre();
            // Only the first comma-separated value is kept, so "a,b" becomes "a". A missing key
            // becomes "", and Split then gives one empty element, so [0] always exists.
            base.ViewData["ExtendFunctionName"] = base.Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' })[0].DefaultIsNullOrEmpty<string>("");
            // The same class id is passed as both id and typeid, so MvcClassID 5 gives
            // "?id=5&typeid=5&isroot=true".
            base.ViewData["dataTreeUrl"] = "/Manage/CmsCustomerServiceItem/Action_GetType_V2?id=" + base.ViewData["MvcClassID"].ToString() + "&typeid=" + base.ViewData["MvcClassID"].ToString() + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.LIST.ToString(), base.GetUser().F_Name);
            return base.View(this.basepath + base.ViewData["Template"].ToString() + "/List.cshtml");
        }

        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // The grid's rows field defaults to 10 and is then passed through
            // PageUtils.PageSizeCookie. Its result is the size used for both the query and the log
            // text.
            int pageSize = base.Request.Form["rows"].DefaultIsNullOrEmpty<int>(10);
            pageSize = PageUtils.PageSizeCookie(pageSize);
            T_CmsCustomerServiceItemParams pars = new T_CmsCustomerServiceItemParams();
            // A missing class or status field falls back to a fixed non-zero default, not to 0,
            // and that value goes into the params as it is.
            pars.F_TypeId = base.Request.Form["SearchClassID"].DefaultIsNullOrEmpty<int>(0x2c99);
            pars.F_MarkStatus = base.Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty<int>(0x270f);
            // ModuleInfoId is read from the query string, not the form, so the grid's post URL has
            // to carry it; without it the filter is 0.
            pars.F_CmsCustomerServiceId = base.Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty<int>(0);
            pars.F_SearchType = base.Request.Form["SearchName"].DefaultIsNullOrEmpty<string>("");
            string SearchKey = base.Request.Form["SearchKey"].DefaultIsNullOrEmpty<string>("");
            // SearchName chooses which single field SearchKey fills. It is trimmed and lowercased
            // first, so " ID " matches "id". Any other name leaves all four fields unset, and the
            // key has no effect.
            string searchField = pars.F_SearchType.Trim().ToLower();
            if (searchField != null)
            {
                switch (searchField)
                {
                    case "name":
                        pars.F_Name = SearchKey.DefaultIsNullOrEmpty<string>("");
                        break;
                    case "id":
                        // A non-numeric key such as "abc" becomes 0 through the default.
                        pars.F_Id = SearchKey.DefaultIsNullOrEmpty<int>(0);
                        break;
                    case "guid":
                        pars.F_Guid = SearchKey.DefaultIsNullOrEmpty<string>("");
                        break;
                    case "markname":
                        pars.F_MarkName = SearchKey.DefaultIsNullOrEmpty<string>("");
                        break;
                }
            }
            // When no time type is posted, "1" is used.
            pars.F_SearchDateType = base.Request.Form["SearchTimeType"].DefaultIsNullOrEmpty<string>("1");
            // A date bound is set only when its field is non-empty. DateTime.Parse throws on text
            // it cannot read, and nothing in this action catches that.
            if (base.Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty<string>("") != "")
            {
                pars.F_DateBegin = new DateTime?(DateTime.Parse(base.Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty<string>("")));
            }
            if (base.Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty<string>("") != "")
            {
                pars.F_DateEnd = new DateTime?(DateTime.Parse(base.Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty<string>("")));
            }
            string F_OrderBy = "";
            string strOrder = "";
            string strSort = base.Request.Form["sort"].DefaultIsNullOrEmpty<string>("");
            string strSortFlag = base.Request.Form["order"].DefaultIsNullOrEmpty<string>("");
            if (!string.IsNullOrEmpty(strSort))
            {
                string[] strSortArray = strSort.Split(new char[] { ',' });
                string[] strSortFlagArray = strSortFlag.Split(new char[] { ',' });
                // Column and direction lists pair up by position; a column with no matching
                // direction gets "".
                for (int i = 0; i < strSortArray.Length; i++)
                {
                    string sortColumn = strSortArray[i].Trim();
                    string sortFlag = i < strSortFlagArray.Length ? strSortFlagArray[i].Trim() : "";
                    // Only plain identifiers reach the order text, so a column such as "F_Name
                    // desc;x" is dropped instead of being passed to GetPager.
                    if (!Regex.IsMatch(sortColumn, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // Any direction other than asc or desc, in any letter case, becomes "", which
                    // leaves the default direction to the query.
                    if (!sortFlag.Equals("asc", StringComparison.OrdinalIgnoreCase) && !sortFlag.Equals("desc", StringComparison.OrdinalIgnoreCase))
                    {
                        sortFlag = "";
                    }
                    // Trace: sort "F_SortOrder,F_Id" with order "desc,asc" gives "F_SortOrder desc
                    // " and then "F_SortOrder desc ,F_Id asc". A skipped column does not set
                    // strOrder, so the next valid column still becomes the first, with no leading
                    // comma.
                    if (strOrder == "")
                    {
                        strOrder = strOrder + sortColumn + " " + sortFlag + " ";
                    }
                    else
                    {
                        strOrder = strOrder + "," + sortColumn + " " + sortFlag;
                    }
                }
            }
            // F_OrderBy is still empty here, so only strOrder carries the requested sort. A
            // missing page number means page 1.
            T_CmsCustomerServiceItemPager Pager = T_CmsCustomerServiceItem.GetPager(pars, F_OrderBy, strOrder, base.Request.Form["page"].DefaultIsNullOrEmpty<int>(1), pageSize);
            // The log records the filter params as JSON, followed by text giving the page number
            // and the page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.LIST.ToString(), base.GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(pars, false) + string.Format("第{0}页，每页{1}条。", base.Request.Form["page"].DefaultIsNullOrEmpty<int>(1), pageSize));
            // The grid receives {total, timeOut, rows}. retModel only wraps the data, and just its
            // Data is serialized, so no success envelope is sent.
            dynamic data = new System.Dynamic.ExpandoObject();
            data.total = Pager.rowCount;
            data.timeOut = Pager.timeUse;
            data.rows = Pager.Data;
            AjaxModel retModel = BaseAdmin.succ();
            retModel.Data = data;
            return base.Content(MelteLio.Common.Helper.Json.ToJson(retModel.Data, false));
        }

        public ActionResult Edit()
        {
            this.Edit_Arg_Pre();
            base.ViewData["ExtendFunctionName"] = base.Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' })[0].DefaultIsNullOrEmpty<string>("");
            // ExtendFunction comes from the first comma part, read as a bool; a missing or
            // unreadable value counts as false.
            bool ExtendFunction = base.Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' })[0].DefaultIsNullOrEmpty<bool>(false);
            int pid = 0;
            if (ExtendFunction)
            {
                pid = base.Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' })[0].DefaultIsNullOrEmpty<int>(0);
            }
            // The parent for the type tree comes from ExtendFunctionClassId when ExtendFunction is
            // on and that id is non-zero. Otherwise it falls back to ViewData["MvcClassID"], and
            // then to 0.
            if (pid == 0)
            {
                pid = base.ViewData["MvcClassID"].DefaultIsNullOrEmpty<int>(0);
            }
            base.ViewData["dataTreeUrl"] = "/Manage/CmsCustomerServiceItem/Action_GetTypeComboxTree?ParentID=" + pid.ToString() + "&MarkType=ALL&isThis=true";
            T_CmsCustomerServiceItem model = new T_CmsCustomerServiceItem();
            // A non-zero F_Id edits a stored record; 0 or a missing value leaves the blank model
            // for a new entry.
            int modelId = base.Request.QueryString["F_Id"].DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' })[0].DefaultIsNullOrEmpty<int>(0);
            int typeId = base.Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' })[0].DefaultIsNullOrEmpty<int>(0);
            if (modelId != 0)
            {
                // The log call and Guid check that follow read model fields, so an id with no
                // stored entry is answered with a message first.
                model = T_CmsCustomerServiceItem.FindByID(modelId);
                if (model == null)
                {
                    return base.Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.UPDATEVIEW.ToString(), base.GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                // The Guid check ignores letter case. A missing F_Guid becomes "" and never
                // matches. The update-view log above has already been written by the time this
                // check runs.
                if (model.F_Guid.ToString().ToLower() != base.Request.QueryString["F_Guid"].DefaultIsNullOrEmpty<string>("").ToLower())
                {
                    return base.Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // typeId is read from the MvcClassID query value, not from ViewData. When it is
                // non-zero, the type entity is loaded so the new-record form starts under that
                // class.
                if (typeId != 0)
                {
                    model.F_TypeId = typeId;
                    model.T_Type = T_Type.FindByID(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                // The new record is tied to the module from ModuleInfoId, or to 0 when the query
                // lacks it.
                model.F_CmsCustomerServiceId = base.Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty<int>(0);
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.ADD.ToString(), base.GetUser().F_Name);
            }
            base.ViewData.Model = model;
            return base.View(this.basepath + base.ViewData["Template"].ToString() + "/Edit.cshtml");
        }

        /// <summary>
        /// Request validation is turned off for this action, so posted fields may contain HTML
        /// markup without the request being rejected.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_CmsCustomerServiceItem model = new T_CmsCustomerServiceItem();
            // Without an IsNew field, an error is returned before any record is loaded or parsed.
            if (base.Request.Form["IsNew"] == null)
            {
                return base.Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            // Any IsNew value other than "true", in any case, loads the stored record by the
            // posted F_Id, and the form values are then copied onto it.
            if (base.Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                model = T_CmsCustomerServiceItem.FindByID(base.Request.Form["F_Id"].DefaultIsNullOrEmpty<int>(0));
            }
            try
            {
                // Each numeric field goes through int.Parse with a "" default, so a missing or
                // blank number throws. The catch below then returns the exception message and
                // nothing is saved. F_Id is also overwritten from the form on the loaded record.
                model.F_Id = int.Parse(base.Request.Form["F_Id"].DefaultIsNullOrEmpty<string>(""));
                model.F_TypeId = int.Parse(base.Request.Form["F_TypeId"].DefaultIsNullOrEmpty<string>(""));
                model.F_TypeIds = base.Request.Form["F_TypeIds"].DefaultIsNullOrEmpty<string>("");
                model.F_CmsCustomerServiceId = int.Parse(base.Request.Form["F_CmsCustomerServiceId"].DefaultIsNullOrEmpty<string>(""));
                model.F_Name = base.Request.Form["F_Name"].DefaultIsNullOrEmpty<string>("");
                model.F_Account = base.Request.Form["F_Account"].DefaultIsNullOrEmpty<string>("");
                model.F_Link = base.Request.Form["F_Link"].DefaultIsNullOrEmpty<string>("");
                model.F_MarkStatus = int.Parse(base.Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty<string>(""));
                model.F_MarkName = base.Request.Form["F_MarkName"].DefaultIsNullOrEmpty<string>("");
                model.F_SortOrder = int.Parse(base.Request.Form["F_SortOrder"].DefaultIsNullOrEmpty<string>(""));
                model.F_ViewNum = int.Parse(base.Request.Form["F_ViewNum"].DefaultIsNullOrEmpty<string>(""));
                model.F_GuestBookNum = int.Parse(base.Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty<string>(""));
                model.F_GoodNum = int.Parse(base.Request.Form["F_GoodNum"].DefaultIsNullOrEmpty<string>(""));
                model.F_BadNum = int.Parse(base.Request.Form["F_BadNum"].DefaultIsNullOrEmpty<string>(""));
                if (base.Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be present and numeric; otherwise the exception is
                    // reported through the same catch.
                    model.F_AddUserId = int.Parse(base.Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(base.Session["UserId"].ToString());
                    // A fresh Guid is made only on add. The edit branch keeps the stored Guid and
                    // checks it against the posted F_Guid.
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    Guid f_Guid = model.F_Guid;
                    // On a mismatch, the action returns before Update, so the stored record is
                    // left as it was.
                    if (f_Guid.ToString().ToLower() != base.Request.Form["F_Guid"].DefaultIsNullOrEmpty<string>("").ToLower())
                    {
                        return base.Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(base.Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return base.Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }
            // IsNew is compared case-insensitively; any value other than "true" loaded the stored
            // model above and goes to Update.
            if (base.Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // The add log runs only after Save returns, so a failed save is reported with
                    // its message and not logged.
                    model.Save();
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.ADD.ToString(), base.GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                    if (model != null)
                    {
                        return base.Content(BaseAdmin.succ_message("添加成功"));
                    }
                    return base.Content(BaseAdmin.error_message("添加失败"));
                }
                catch (Exception ex)
                {
                    return base.Content(BaseAdmin.error_message("添加失败" + ex.Message.ToString()));
                }
            }
            try
            {
                // Update and then the log run in that order, and both run inside the catch, so a
                // failure in either returns the error text.
                model.Update();
                T_LogsBusiness.Logs_Data_Update_Action(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.UPDATE.ToString(), base.GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                return base.Content(BaseAdmin.succ_message("更新成功"));
            }
            catch (Exception ex)
            {
                return base.Content(BaseAdmin.error_message("更新失败，错误信息：" + ex.Message.ToString()));
            }
        }

        [HttpPost]
        public ActionResult Delete()
        {
            // The ids come from the query string as a comma list, even though the action takes
            // POST; an empty value gives one empty element.
            string[] InfoIdArray = base.Request.QueryString["InfoID"].DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' });
            // A failure on one id stops the loop; ids handled before it stay changed, and the
            // error message is returned.
            try
            {
                for (int i = 0; i < InfoIdArray.Length; i++)
                {
                    // Each part is parsed on its own; text that is not a number becomes 0, and any
                    // id with no stored record is skipped.
                    T_CmsCustomerServiceItem model = T_CmsCustomerServiceItem.FindByID(InfoIdArray[i].DefaultIsNullOrEmpty<int>(0));
                    if (model == null)
                    {
                        continue;
                    }
                    // Deletion has two stages. The first delete marks the record with status -1
                    // and keeps it, and a later delete of a record already at -1 removes it.
                    // Deleting id 7 twice therefore first hides it and then removes it.
                    if (model.F_MarkStatus != -1)
                    {
                        T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.DELETE.ToString(), base.GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                        model.F_MarkStatus = -1;
                        model.Update();
                    }
                    else
                    {
                        T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.REMOVE.ToString(), base.GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                        model.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                return base.Content(BaseAdmin.error_message("删除失败，失败信息：" + ex.Message));
            }
            // Success is reported even when no id matched a record.
            return base.Content(BaseAdmin.succ_message("删除成功"));
        }

        public ActionResult BatchAction()
        {
            string InfoIds = base.Request.QueryString["InfoID"].DefaultIsNullOrEmpty<string>("");
            string handleCode = base.Request.QueryString["InfoAction"].DefaultIsNullOrEmpty<string>("");
            string strExtendArg = base.Request.QueryString["actionArg"].DefaultIsNullOrEmpty<string>("");
            // A non-numeric or missing actionArg gives 0, and the cases below use that value.
            int intExtendArg = strExtendArg.DefaultIsNullOrEmpty<int>(0);
            // The id list is passed through StringHelper.ReFormatIds. An empty result returns
            // success through Json, unlike the other paths, which return Content.
            InfoIds = StringHelper.ReFormatIds(InfoIds);
            if (string.IsNullOrWhiteSpace(InfoIds))
            {
                return base.Json(BaseAdmin.succ_message("操作成功"));
            }
            switch (handleCode)
            {
                case "MarkStatus":
                    // The chosen status is intExtendArg, so a missing actionArg sets the status to
                    // 0.
                    T_CmsCustomerServiceItem.Change_MarkStatus(InfoIds, intExtendArg);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.BATCHACTION_MARKSTATUS.ToString(), base.GetUser().F_Name, InfoIds, intExtendArg.ToString());
                    return base.Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassID":
                    // When the class argument is 0, nothing is changed or logged, but the success
                    // message is still returned.
                    if (intExtendArg != 0)
                    {
                        T_CmsCustomerServiceItem.Change_Type(InfoIds, strExtendArg.DefaultIsNullOrEmpty<int>(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.BATCHACTION_CLASSID.ToString(), base.GetUser().F_Name, InfoIds, intExtendArg.ToString());
                    }
                    return base.Content(BaseAdmin.succ_message("更换类别成功"));
                case "ClassIDS":
                    // The raw actionArg text is passed as the new related-class list, without
                    // being parsed into numbers.
                    T_CmsCustomerServiceItem.Change_Types(InfoIds, strExtendArg.DefaultIsNullOrEmpty<string>(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.BATCHACTION_CLASSIDS.ToString(), base.GetUser().F_Name, InfoIds, intExtendArg.ToString());
                    return base.Content(BaseAdmin.succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    {
                        // Each non-empty comma part is taken as one recommendation slot, so "3,,8"
                        // recommends the ids under 3 and under 8, and the empty part is skipped.
                        string[] strExtendArgArray = strExtendArg.DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' });
                        for (int m = 0; m < strExtendArgArray.Length; m++)
                        {
                            string s = strExtendArgArray[m];
                            if (!string.IsNullOrEmpty(s))
                            {
                                T_Recommend.Recommend(InfoIds, ModuleMarkName.Articles.ToString(), s.DefaultIsNullOrEmpty<int>(0));
                            }
                        }
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.BATCHACTION_RECOMMEND_ADD.ToString(), base.GetUser().F_Name, strExtendArg, intExtendArg.ToString());
                        return base.Content(BaseAdmin.succ_message("推荐成功"));
                    }
                case "RecommendRemove":
                    {
                        // Same walk as RecommendAdd, but each slot's recommendation for these ids
                        // is removed.
                        string[] strExtendArgArray = strExtendArg.DefaultIsNullOrEmpty<string>("").Split(new char[] { ',' });
                        for (int m = 0; m < strExtendArgArray.Length; m++)
                        {
                            string s = strExtendArgArray[m];
                            if (!string.IsNullOrEmpty(s))
                            {
                                T_Recommend.RecommendRemove(InfoIds, ModuleMarkName.Articles.ToString(), s.DefaultIsNullOrEmpty<int>(0));
                            }
                        }
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.BATCHACTION_RECOMMEND_REMOVE.ToString(), base.GetUser().F_Name, strExtendArg, intExtendArg.ToString());
                        return base.Content(BaseAdmin.succ_message("移除推荐成功"));
                    }
            }
            // An unknown InfoAction changes nothing and still returns success.
            return base.Json(BaseAdmin.succ_message("操作成功"));
        }

        [HttpGet]
        public ActionResult Detail()
        {
            // Must run before the ViewData reads below, for the same reason as in List.
            this.Detail_Arg_Pre();
            base.ViewData["dataTreeUrl"] = "/Manage/CmsCustomerServiceItem/Action_GetType_V2?id=" + base.ViewData["MvcClassID"].ToString() + "&typeid=" + base.ViewData["MvcClassID"].ToString() + "&isroot=true";
            // F_Id is read as a whole query value here; Edit instead takes only the first comma
            // part of it.
            T_CmsCustomerServiceItem model = T_CmsCustomerServiceItem.FindByID(base.Request.QueryString["F_Id"].DefaultIsNullOrEmpty<int>(0));
            if (model == null)
            {
                return base.Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }
            // Unlike Edit, the view log is written only after the Guid check passes, so refused
            // requests leave no view entry.
            if (model.F_Guid.ToString().ToLower() != base.Request.QueryString["F_Guid"].DefaultIsNullOrEmpty<string>("").ToLower())
            {
                return base.Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            base.ViewData.Model = model;
            T_LogsBusiness.Logs_Data_View(SystemType.Data.ToString(), ModuleMarkName.Articles.ToString(), ModuleMarkName.Articles.ToString(), ModelActionType.DETAIL.ToString(), base.GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
            return base.View(this.basepath + base.ViewData["Template"].ToString() + "/View.cshtml");
        }
    }
}
