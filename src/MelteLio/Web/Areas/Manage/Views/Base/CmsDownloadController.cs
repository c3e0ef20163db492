/*
 * Serves the admin back office for CMS download records. Page actions render Razor views found
 * under basepath plus the template name in ViewData. POST and AJAX actions read Request.Form and
 * the query string and answer with JSON text built by MelteLio.Common.Helper.Json. The list
 * endpoint turns form fields into a T_CmsDownloadParams filter and a checked ORDER BY string, then
 * asks T_CmsDownload.GetPager for one page. Edit, Detail and updates require the record's F_Guid
 * to match the one the client sends. Deletes and batch actions change rows through T_CmsDownload
 * and T_Recommend, and most actions write an audit entry through T_LogsBusiness with the name from
 * GetUser().
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Helper;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using XCode;
using XCode.DataAccessLayer;
using MelteLio.Common.Expand;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Admin controller for download entries. The helpers it calls without a receiver
    /// (List_Arg_Pre, Edit_Arg_Pre, Detail_Arg_Pre, GetUser, succ, succ_message, error_message,
    /// page_return_message) are not declared here and come from BaseCmsAdmin or its ancestors.
    /// </summary>
    public class CmsDownloadController : BaseCmsAdmin
    {

        /// <summary>
        /// Root folder of this module's views. Each action appends ViewData["Template"] and a file
        /// name, so a Template of "X" resolves to ".../CmsDownload/X/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsDownload/";

        // 列表页面
        #region List 列表相关方法
        [HttpGet]
        public ActionResult List()
        {
            // Runs before the lines below read ViewData["MvcClassID"] and ViewData["Template"],
            // which this method reads but never sets itself.
            List_Arg_Pre();

            //扩展功能属性设置
            ViewData["ExtendFunctionName"] = HttpContext.Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");

            //数据树接口定义
            ViewData["dataTreeUrl"] = "/Manage/CmsDownload/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";


            // The list page view is logged before rendering, with the user name taken from
            // GetUser().F_Name.
            T_LogsBusiness.Logs_Data_ListView(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.loadList.ToString(), GetUser().F_Name);
            // The view path depends on ViewData["Template"]; if it is empty the path becomes
            // ".../CmsDownload//List.cshtml".
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// AJAX endpoint for the grid. It reads paging (rows, page), filters (the Search* fields)
        /// and sorting (sort, order), and returns one page as JSON text.
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Starting value only; the form's rows value replaces it on the next step.
            int pageSize = 10;

            //pageSize从传参中获取：
            pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);

            //cookie优先级更高，如果有cookie缓存值，且不为10则覆盖传参
            pageSize = PageUtils.PageSizeCookie(pageSize);

            //查询参数设置：
            T_CmsDownloadParams SearchParams = new T_CmsDownloadParams();
            // When the form omits SearchClassID or SearchMarkStatus, the fallbacks 10181 and 9999
            // are passed to the pager as they stand.
            SearchParams.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10181);
            SearchParams.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);

            // SearchName chooses which single key field SearchKey filters on, and is also kept in
            // F_SearchType.
            SearchParams.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");

            // Matching is trimmed and case-insensitive, so " Name " selects the name filter. Any
            // other value, including an empty one, leaves every key field unset and SearchKey is
            // ignored.
            switch (SearchParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    SearchParams.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // For an id search the key goes through DefaultIsNullOrEmpty with 0 as the
                    // fallback, so an empty key gives F_Id = 0.
                    SearchParams.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    SearchParams.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    SearchParams.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }

            // SearchTimeType falls back to "1". The begin and end dates are set only when their
            // fields are non-empty, so either end of the range can stay open.
            SearchParams.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                // DateTime.Parse follows the server's current culture, so the posted date text
                // must be in a format that culture accepts.
                SearchParams.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                SearchParams.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            //排序设置
            string whereExpr = "";

            // Built from sort and order, which are parallel comma-separated lists: the i-th order
            // entry applies to the i-th sort field.
            string orderByExpr = "";
            string aa = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string bb = Request.Form["order"].DefaultIsNullOrEmpty("");
            if (!String.IsNullOrEmpty(aa))
            {
                var pp = aa.Split(',');
                var qq = bb.Split(',');
                for (int i = 0; i < pp.Length; i++)
                {
                    string field = pp[i].Trim();
                    // A missing order entry, or anything other than "desc", means ascending.
                    // Example: sort "F_Name,F_Id" with order "desc" gives "F_Name desc ,F_Id asc".
                    string direction = (i < qq.Length && qq[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Only plain identifiers (a letter or underscore, then letters, digits or
                    // underscores) are concatenated into the ORDER BY text. Entries such as "F_Id
                    // desc" or "F_Id;x" are skipped.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // The first accepted field starts the string without a comma, even if earlier
                    // entries were skipped; each later field is prefixed with a comma.
                    if (orderByExpr == "")
                    {
                        orderByExpr += field + " " + direction + " ";
                    }
                    else
                    {
                        orderByExpr += "," + field + " " + direction;
                    }
                }
            }

            //获取数据结果集
            T_CmsDownloadPager pager = T_CmsDownload.GetPager(SearchParams, whereExpr, orderByExpr, Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);

            // The log entry holds the filter serialized as JSON, followed by the page number and
            // the page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.loadList.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(SearchParams) + "第" + @Request.Form["page"].DefaultIsNullOrEmpty(1) + "页，每页" + pageSize + "条。");
            // Only this ExpandoObject is serialized, so the client gets {total, timeOut, rows} at
            // the top level rather than an AjaxModel wrapper.
            dynamic viewState = new System.Dynamic.ExpandoObject();
            viewState.total = pager.rowCount;
            viewState.timeOut = pager.timeUse;
            viewState.rows = pager.Data;

            AjaxModel resModel = succ();
            resModel.Data = viewState;

            // resModel only carries Data here; none of its other properties reach the response.
            return Content(MelteLio.Common.Helper.Json.ToJson(resModel.Data));
        }

        #endregion List 列表相关方法

        // 编辑页面
        #region Edit 编辑相关方法
        public ActionResult Edit()
        {
            // Runs before anything below reads ViewData["Template"] or ViewData["MvcClassID"].
            Edit_Arg_Pre();

            //扩展功能属性设置
            ViewData["ExtendFunctionName"] = HttpContext.Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");

            //默认功能：
            bool isExtendFunction = HttpContext.Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            // The category tree is rooted at ExtendFunctionClassId only when ExtendFunction is
            // true and that id is non-zero. Otherwise ViewData["MvcClassID"] is used, or 0 if that
            // is also absent.
            int isExtendFunctionClassId = 0;
            if (isExtendFunction)
            {
                isExtendFunctionClassId = HttpContext.Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (isExtendFunctionClassId == 0)
            {
                isExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CmsDownload/Action_GetTypeComboxTree?ParentID=" + isExtendFunctionClassId + "&MarkType=ALL&isThis=true";


            T_CmsDownload entity = new T_CmsDownload();

            // Query values are split on commas and only the first part is kept, so F_Id=12,15
            // opens record 12.
            int MvcInfoID = HttpContext.Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = HttpContext.Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);

            // A non-zero F_Id edits an existing record; 0 or a missing id opens an empty form for
            // a new one.
            if (MvcInfoID != 0)
            {
                entity = T_CmsDownload.FindByID(MvcInfoID);
                if (entity == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }

                // The view is logged before the guid check, so a request that is then refused is
                // still recorded as an edit view.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.loadEditForm.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);
                //唯一参数校验：
                if (entity.F_Guid.ToString().ToLower() != HttpContext.Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    // Guid.ToString() is never empty, so a request without F_Guid always ends
                    // here.
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // For a new record, the category is preset from MvcClassID and its T_Type is
                // loaded onto the entity; with 0 both stay unset.
                if (MvcClassID != 0)
                {
                    entity.F_TypeId = MvcClassID;
                    entity.T_Type = T_Type.FindByID(entity.F_TypeId);
                }
                // These dates only fill the form. Action_Edit_Add sets the stored dates itself
                // when it saves.
                entity.F_AddDate = DateTime.Now;
                entity.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actAdd.ToString(), GetUser().F_Name);
            }

            ViewData.Model = entity;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action, so fields
        /// such as F_Info may carry HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_CmsDownload entity = new T_CmsDownload();

            // IsNew decides the whole flow: "true" in any case inserts a new row, and any other
            // value updates the row with the posted F_Id.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }

            // When IsNew is not "true" the stored row is loaded first so the form values overwrite
            // it, and it then goes down the update branch.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                entity = T_CmsDownload.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            // All assignments share one try block, so the first failure stops the copy and returns
            // its message; nothing is saved in that case.
            try
            {
                // int.Parse receives "" when a numeric field is missing, which throws and ends in
                // the catch below. So F_Id, F_TypeId, F_SortOrder, F_MarkStatus and the four
                // counters must all be posted, even as 0 for a new record.
                entity.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                entity.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                // Text fields fall back to "" when absent, so leaving one out of an update
                // overwrites the stored value with an empty string.
                entity.F_TypeIds = (Request.Form["F_TypeIds"].DefaultIsNullOrEmpty(""));
                entity.F_SeoTitle = (Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty(""));
                entity.F_SeoKeyWord = (Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty(""));
                entity.F_SeoDescription = (Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty(""));
                entity.F_Name = (Request.Form["F_Name"].DefaultIsNullOrEmpty(""));
                entity.F_SubTitle = (Request.Form["F_SubTitle"].DefaultIsNullOrEmpty(""));
                entity.F_Logo = (Request.Form["F_Logo"].DefaultIsNullOrEmpty(""));
                entity.F_Imgs = (Request.Form["F_Imgs"].DefaultIsNullOrEmpty(""));
                entity.F_Files = (Request.Form["F_Files"].DefaultIsNullOrEmpty(""));
                entity.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                entity.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                entity.F_MarkName = (Request.Form["F_MarkName"].DefaultIsNullOrEmpty(""));
                entity.F_Info = (Request.Form["F_Info"].DefaultIsNullOrEmpty(""));
                entity.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                entity.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                entity.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                entity.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));

                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    // Both stamps use the current time. Session["UserId"] must be set, because its
                    // ToString() result is parsed as the user id for both the add and update
                    // fields.
                    entity.F_AddDate = DateTime.Now;
                    entity.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // This new Guid is the value that later Edit, Detail and update requests must
                    // send back as F_Guid.
                    entity.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //唯一参数校验：
                    if (entity.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        // An update is written only when the posted F_Guid equals the stored one,
                        // compared case-insensitively.
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            // 保存数据
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // Save writes the new row; the id logged on the next line is read from entity
                    // after the save.
                    entity.Save();

                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actAdd.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

                    if (entity != null)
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
            else
            {
                try
                {
                    // Writes back the loaded entity, now holding the posted values.
                    entity.Update();

                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actEdit.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }

        }
        #endregion Edit编辑相关方法

        // 删除数据
        #region Delete 删除相关方法
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma-separated id list from the query string, e.g. "4,9". Each entry is
            // converted with 0 as the fallback.
            string[] MvcInfoIDS = HttpContext.Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');

            // The loop sits inside one try block, so if one record fails, those before it stay
            // changed and the rest are not processed.
            try
            {
                for (int i = 0; i < MvcInfoIDS.Length; i++)
                {
                    // Ids that do not load (FindByID returns null) are skipped without any
                    // message.
                    T_CmsDownload entity = T_CmsDownload.FindByID(MvcInfoIDS[i].DefaultIsNullOrEmpty(0));

                    if (entity != null)
                    {
                        // Deletion happens in two stages. A record whose F_MarkStatus is not -1 is
                        // only marked -1; a record already at -1 is removed from the table, so
                        // deleting the same id twice removes it for good.
                        if (entity.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.softDel.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

                            entity.F_MarkStatus = -1;
                            entity.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.trueDel.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

                            entity.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("删除失败，失败信息：" + ex.Message.ToString()));
            }
            return Content(succ_message("删除成功"));
        }
        #endregion Delete 删除相关方法

        #region 列表批量操作
        /// <summary>
        /// Applies the action named by InfoAction to every id in InfoID, with actionArg as the
        /// action's argument; all three come from the query string.
        /// </summary>
        public ActionResult BatchAction()
        {
            string InfoID = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");

            #region 数据变更
            // InfoID is passed through StringHelper.ReFormatIds; if the result is blank, success
            // is returned without touching any data.
            InfoID = StringHelper.ReFormatIds(InfoID);
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                // Blank and unknown cases answer through Json(), while the named actions answer
                // through Content(); both carry succ_message text.
                return Json(succ_message("操作成功"));
            }
            //状态切换：
            switch (InfoAction)
            {
                case "MarkStatus":

                    // actionArg is the new status value, converted with 0 as the fallback.
                    T_CmsDownload.Change_MarkStatus(InfoID, actionArg.DefaultIsNullOrEmpty(0));
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actBtnSwitchStatus.ToString(), GetUser().F_Name, InfoID, actionArg.DefaultIsNullOrEmpty(0).ToString());

                    return Content(succ_message("切换状态成功"));
                case "ClassID":

                    // A zero or missing class id skips both the change and the log, yet the
                    // success message is still returned.
                    if (actionArg.DefaultIsNullOrEmpty(0) != 0)
                    {
                        T_CmsDownload.Change_Type(InfoID, actionArg.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actBtnChangeClass.ToString(), GetUser().F_Name, InfoID, actionArg.DefaultIsNullOrEmpty(0).ToString());
                    }

                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":

                    // actionArg is passed on as raw text, not converted to a number.
                    T_CmsDownload.Change_Types(InfoID, actionArg.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actBtnChangeClasses.ToString(), GetUser().F_Name, InfoID, actionArg.DefaultIsNullOrEmpty(0).ToString());

                    return Content(succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    //先循环处理新添加部分：

                    string[] arraysA = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    // Each non-empty comma-separated entry of actionArg is converted to an int and
                    // passed, with the full InfoID list, to T_Recommend.Recommend. For example,
                    // "3,,5" makes two calls, for 3 and 5.
                    for (int i = 0; i < arraysA.Length; i++)
                    {
                        string aa = arraysA[i];
                        if (!string.IsNullOrEmpty(aa))
                        {
                            T_Recommend.Recommend(InfoID, ModuleMarkName.CmsDownload.ToString(), aa.DefaultIsNullOrEmpty(0));
                        }
                    }

                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actBtnRecommendAdd.ToString(), GetUser().F_Name, actionArg.DefaultIsNullOrEmpty(""), actionArg.DefaultIsNullOrEmpty(0).ToString());

                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    //先循环处理需要去掉的部分：;

                    string[] arraysR = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    // Same pattern as RecommendAdd: one RecommendRemove call per non-empty entry
                    // of actionArg.
                    for (int i = 0; i < arraysR.Length; i++)
                    {
                        string aa = arraysR[i];
                        if (!string.IsNullOrEmpty(aa))
                        {
                            T_Recommend.RecommendRemove(InfoID, ModuleMarkName.CmsDownload.ToString(), aa.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.actBtnRecommendRemove.ToString(), GetUser().F_Name, actionArg.DefaultIsNullOrEmpty(""), actionArg.DefaultIsNullOrEmpty(0).ToString());

                    return Content(succ_message("移除推荐成功"));

                default:
                    break;
            }
            #endregion 数据变更

            // Reached only when InfoAction matches none of the cases above.
            return Json(succ_message("操作成功"));
        }
        #endregion 列表批量操作

        #region Detail 查看页面
        [HttpGet]
        public ActionResult Detail()
        {
            // Runs before the lines below read ViewData["MvcClassID"] and ViewData["Template"].
            Detail_Arg_Pre();

            //数据树接口定义
            ViewData["dataTreeUrl"] = "/Manage/CmsDownload/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            // Unlike Edit, F_Id is not split on commas here; the whole query value goes through
            // DefaultIsNullOrEmpty.
            T_CmsDownload entity = T_CmsDownload.FindByID(HttpContext.Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (entity == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            //唯一参数校验：
            if (entity.F_Guid.ToString().ToLower() != HttpContext.Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                // Same guid rule as Edit: the page is refused unless the query string carries the
                // record's F_Guid.
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }

            ViewData.Model = entity;

            // Logged only after both the existence check and the guid check pass.
            T_LogsBusiness.Logs_Data_View(SystemType.WebEnterprise.ToString(), ModuleMarkName.CmsDownload.ToString(), ModuleMarkName.CmsDownload.ToString(), ModelActionType.loadDetailView.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion

        #region Action_Report 报表页面：
        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type()
        {
            // The GET overload only renders the report page; its data comes from the POST
            // overload.
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_Type.cshtml");
        }

        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type(FormCollection FromValue)
        {
            // isFile in the query string picks the output: when false, the DataTable is returned
            // as JSON; when true, an Excel file is written and its path returned.
            bool isFile = HttpContext.Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            //查询参数设置：
            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");
            int userId = Request.Form["userId"].DefaultIsNullOrEmpty(0);

            // IsSelf=true replaces any posted userId with the current user's id.
            if (HttpContext.Request.QueryString["IsSelf"].DefaultIsNullOrEmpty(false))
            {
                userId = GetUser().F_Id;
            }

            // begin and end are passed on as the raw posted strings, possibly empty.
            DataTable dt = T_CmsDownload.Report_Count_By_Type(begin, end, userId);

            if (!isFile)
            {
                AjaxModel resModel0 = succ();
                resModel0.Data = dt;

                return Content(MelteLio.Common.Helper.Json.ToJson(resModel0.Data));
            }
            else
            {
                //报表模版路径：
                string TplPath = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/17下载分类.xls";

                //计算相对路径
                string okFileExt = ".xls";
                // The name is the current time in yyyyMMddHHmmssfff form, 17 digits, followed by
                // ".xls".
                string newFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + okFileExt;
                string newVirthfilePath = "/upload/Enterprise/Excel/" + newFileName;

                //字段列完成读取
                List<string[]> dtRelation = new List<string[]>();
                // Each pair links an index string to a DataTable column name, and the list is
                // passed to DataTableToExcel in this order. The report table must therefore have
                // these four columns.
                dtRelation.Add(new string[] { "0", "F_Name" });
                dtRelation.Add(new string[] { "1", "F_NumCount" });
                dtRelation.Add(new string[] { "2", "F_NumView" });
                dtRelation.Add(new string[] { "3", "F_NumGuestBook" });

                //执行填充任务导入：
                ExcelHelperTemplate.DataTableToExcel(Server.MapPath(TplPath), Server.MapPath(newVirthfilePath), dt, 1, dtRelation, "Sheet1");

                AjaxModel resModel = succ();
                // The response body is just the virtual path under /upload/Enterprise/Excel/,
                // serialized as a JSON string.
                resModel.Data = newVirthfilePath;
                return Content(MelteLio.Common.Helper.Json.ToJson(resModel.Data));
            }
        }

        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User()
        {
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_User.cshtml");
        }

        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User(FormCollection FromValue)
        {
            // Same isFile switch as Report_Count_By_Type.
            bool isFile = HttpContext.Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            //查询参数设置：
            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");

            // Unlike the type report, no user filter is read here; only the date range is passed.
            DataTable dt = T_CmsDownload.Report_Count_By_User(begin, end);

            if (!isFile)
            {
                AjaxModel resModel0 = succ();
                resModel0.Data = dt;

                return Content(MelteLio.Common.Helper.Json.ToJson(resModel0.Data));
            }
            else
            {
                //报表模版路径：
                string TplPath = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/18下载人员.xls";

                //计算相对路径
                string okFileExt = ".xls";
                // Same timestamp-based naming as the type report, using a separate template.
                string newFileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + okFileExt;
                string newVirthfilePath = "/upload/Enterprise/Excel/" + newFileName;

                //字段列完成读取
                List<string[]> dtRelation = new List<string[]>();
                // Same four column names as the type report, so the table from
                // Report_Count_By_User must expose F_Name, F_NumCount, F_NumView and
                // F_NumGuestBook.
                dtRelation.Add(new string[] { "0", "F_Name" });
                dtRelation.Add(new string[] { "1", "F_NumCount" });
                dtRelation.Add(new string[] { "2", "F_NumView" });
                dtRelation.Add(new string[] { "3", "F_NumGuestBook" });

                //执行填充任务导入：
                ExcelHelperTemplate.DataTableToExcel(Server.MapPath(TplPath), Server.MapPath(newVirthfilePath), dt, 1, dtRelation, "Sheet1");

                AjaxModel resModel = succ();
                resModel.Data = newVirthfilePath;
                return Content(MelteLio.Common.Helper.Json.ToJson(resModel.Data));
            }
        }
        #endregion Action_Report 报表页面
    }
}
