/*
 * Admin controller for guest book entries. List returns the grid page, then answers the grid's
 * POST with a JSON page of rows filtered, sorted and paged from form fields. Edit shows the form
 * for a new or stored entry. Action_Edit_Add saves that form, and Delete, BatchAction and Detail
 * act on entries picked by id. Edit, Action_Edit_Add and Detail require the row's F_Guid to match
 * the F_Guid sent with the request before they show or update it. Each action writes a log entry
 * through T_LogsBusiness.
 */
using System;
using MelteLio.Common.Expand;
using System.Web.Mvc;
using MelteLio.Common.Enums;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using XCode;
using MelteLio.Web.Areas.Manage.Views.Base;
using System.Collections.Generic;
using MelteLio.Common.Model.AjaxModelNewVersion;


namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CmsGuestBookController : BaseCmsAdmin
    {
        /// <summary>
        /// Folder of the views. Each action appends ViewData["Template"] and a view file name to
        /// this path.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsGuestBook/";

        [HttpGet]
        public ActionResult List()
        {
            List_Arg_Pre();
            // Repeated query-string keys come back comma-joined, so Split(',')[0] keeps only the
            // first value. For example, "a,b" becomes "a". An absent key gives "".
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The tree URL passes the current class id twice, as both id and typeid.
            ViewData["dataTreeUrl"] = "/Manage/CmsGuestBook/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.List.ToString(), GetUser().F_Name);
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, Int32 MvcClassID, FormCollection FromValue)
        {
            // Page size comes from the grid's "rows" field and defaults to 10 when absent or
            // empty. It then passes through PageUtils.PageSizeCookie before use.
            int pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_CmsGuestBookParams p = new T_CmsGuestBookParams();
            // These defaults apply when the search form leaves the class or status filter absent
            // or empty.
            p.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(11446);
            p.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);

            p.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string p_searchTypekeyvalue = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName picks which single field SearchKey filters on, matched trimmed and
            // case-insensitively. Any other value, including empty, leaves all four fields unset,
            // so the key is ignored.
            switch (p.F_SearchType.Trim().ToLower()) 
            { 
                case "name":
                    p.F_Name = p_searchTypekeyvalue.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    p.F_Id = p_searchTypekeyvalue.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    p.F_Guid = p_searchTypekeyvalue.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    p.F_MarkName = p_searchTypekeyvalue.DefaultIsNullOrEmpty("");
                    break;
            }

            // Time type defaults to "1". Begin and end are optional and set only when non-empty.
            // When given, each must parse with DateTime.Parse, or this action throws.
            p.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                p.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                p.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }


            string SearchParams = "";
            string InfoOrder = "";

            string SortColNames = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string SortDirections = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Builds the ORDER BY text from the grid's comma-separated sort and order fields,
            // pairing them by position. Example: sort "F_Id,F_Name" with order "desc" gives "F_Id
            // desc ,F_Name ". The second name has no matching direction, so its direction is
            // empty.
            if (!string.IsNullOrEmpty(SortColNames))
            {
                string[] arr_name = SortColNames.Split(',');
                string[] arr_direction = SortDirections.Split(',');


                for (int i = 0; i < arr_name.Length; i++)
                {
                    // Only plain identifier names get into the order text. Any other name is
                    // dropped, but its position still counts, so later names keep their own
                    // directions.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(arr_name[i], "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    string direction = i < arr_direction.Length ? arr_direction[i].Trim().ToLower() : "";
                    // Anything other than asc or desc is replaced by an empty direction, leaving
                    // the database default.
                    if (direction != "asc" && direction != "desc")
                    {
                        direction = "";
                    }
                    if (InfoOrder == "")
                    {
                        InfoOrder = InfoOrder + arr_name[i] + " " + direction + " ";
                    }
                    else
                    {
                        InfoOrder = InfoOrder + "," + arr_name[i] + " " + direction;
                    }
                }
            }





            // The empty SearchParams string is passed as is. Filtering comes from p, and the page
            // number defaults to 1.
            T_CmsGuestBookPager InfoList = T_CmsGuestBook.GetPager(p, SearchParams, InfoOrder, Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);
            // The log records the serialized filter together with the page number and page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.List.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(p) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize));


            // total, timeOut and rows are the keys the grid reads from this response.
            dynamic d = new System.Dynamic.ExpandoObject();

            d.total = InfoList.rowCount;
            d.timeOut = InfoList.timeUse;
            d.rows = InfoList.Data;


            AjaxModel m = BaseAdmin.succ();
            m.Data = d;

            // Only m.Data is serialized, so the response holds the grid object and not the success
            // wrapper around it.
            return Content(MelteLio.Common.Helper.Json.ToJson(m.Data));


        }

        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // In extend-function mode the class tree is rooted at ExtendFunctionClassId.
            // Otherwise, or when that id is 0, it falls back to ViewData["MvcClassID"].
            bool IsExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int dataTreeUrlParentID = 0;
            if (IsExtendFunction)
            {
                dataTreeUrlParentID = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (dataTreeUrlParentID == 0)
            {
                dataTreeUrlParentID = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CmsGuestBook/Action_GetTypeComboxTree?ParentID=" + dataTreeUrlParentID + "&MarkType=ALL&isThis=true";

            T_CmsGuestBook M = new T_CmsGuestBook();
            // A non-zero F_Id opens an existing entry. A zero or absent F_Id opens a blank form
            // for a new entry.
            int editID = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (editID != 0) //编辑状态
            {
                M = T_CmsGuestBook.FindByID(editID);
                if (M == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                // The view is logged before the F_Guid check, so a request that fails the check is
                // still logged.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.Edit.ToString(), GetUser().F_Name, M.F_Id, M.F_Guid, M.F_Name);

                // The F_Guid from the query string must equal the stored one, ignoring case, or
                // the form is refused.
                if (M.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {               
                // A new entry is preset to the class from the query string's MvcClassID, and its
                // T_Type is loaded with it.
                if (MvcClassID != 0)
                {
                    M.F_TypeId = MvcClassID;
                    M.T_Type = T_Type.FindByID(M.F_TypeId);
                }
                // Dates are filled only so the form has values to show. Action_Edit_Add sets the
                // real dates on save.
                M.F_AddDate = DateTime.Now; //为空值做基本的初始化操作
                M.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.Add.ToString(), GetUser().F_Name);
            }
            ViewData.Model = M;

            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// ValidateInput(false) turns off request validation for this action, so form fields such
        /// as F_Info may contain HTML markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_CmsGuestBook M = new T_CmsGuestBook();

            // IsNew is required. Any value other than "true" loads the stored row; only "true" is
            // treated as an add.
            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // For an update the stored row is loaded and then overwritten field by field. If
                // no row is found, M is null, the first assignment below throws, and the catch
                // returns the format error.
                M = T_CmsGuestBook.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            try
            {

                // Every int.Parse and bool.Parse here throws on an absent or empty field. A single
                // bad value therefore aborts the whole save with the format-error message and
                // nothing is written. F_IsView accepts "true" or "false" in any case.
                M.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                M.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                M.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                M.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                M.F_Sex = int.Parse(Request.Form["F_Sex"].DefaultIsNullOrEmpty(""));
                M.F_Qq = Request.Form["F_Qq"].DefaultIsNullOrEmpty("");
                M.F_Email = Request.Form["F_Email"].DefaultIsNullOrEmpty("");
                M.F_Phone = Request.Form["F_Phone"].DefaultIsNullOrEmpty("");
                M.F_Title = Request.Form["F_Title"].DefaultIsNullOrEmpty("");
                M.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                M.F_IsView = bool.Parse(Request.Form["F_IsView"].DefaultIsNullOrEmpty(""));
                M.F_ViewPassword = Request.Form["F_ViewPassword"].DefaultIsNullOrEmpty("");
                M.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                M.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                M.F_ReInfo = Request.Form["F_ReInfo"].DefaultIsNullOrEmpty("");
                M.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                M.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                M.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                M.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));


                // On add, the dates, both user ids and a new F_Guid are set here.
                // Session["UserId"] must hold an integer, or parsing it throws into the catch
                // below.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    M.F_AddDate = DateTime.Now;
                    M.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    M.F_UpdateDate = DateTime.Now;
                    M.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    M.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    // On update, F_Guid is compared with the stored row before anything is saved.
                    // F_AddDate and F_AddUserId keep their stored values.
                    Guid F_Guid = M.F_Guid;
                    if (F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }

                    M.F_UpdateDate = DateTime.Now;
                    M.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            


            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try//添加到数据库 
                {
                    // Save inserts the new row. The log records M.F_Id, M.F_Guid and M.F_Name,
                    // read after Save.
                    M.Save();
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.Add.ToString(), GetUser().F_Name, M.F_Id, M.F_Guid, M.F_Name);
                    
                    if (M != null)
                    {
                        return Content(BaseAdmin.succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(BaseAdmin.error_message("添加失败"));
                    }
                }
                catch (Exception val)
                {
                    return Content(BaseAdmin.error_message("添加失败" + val.Message.ToString()));
                }
            }
            else
            {
                try
                {
                    // Update writes the loaded row back with the form values applied. Any database
                    // error is returned as the update-failed message.
                    M.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.Update.ToString(), GetUser().F_Name, M.F_Id, M.F_Guid, M.F_Name);
                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception val)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + val.Message.ToString()));
                }
            }

        }

        [HttpPost]
        public ActionResult Delete()
        {
            // Ids come from the query string's InfoID even though the action accepts only POST. An
            // empty item gives id 0, and ids with no stored row are skipped.
            string[] arrIds = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            try
            {
                for (int i = 0; i < arrIds.Length; i++)
                {
                    T_CmsGuestBook M = T_CmsGuestBook.FindByID(arrIds[i].DefaultIsNullOrEmpty(0));
                    // Deleting happens in two steps. The first delete marks the row with
                    // F_MarkStatus -1 and keeps it, and a later delete of a row already at -1
                    // removes it. Example: for "5,7", where 5 has status 0 and 7 has status -1,
                    // row 5 is marked and row 7 is removed.
                    if (M != null)
                    {
                        //删除前校验
                        if (M.F_MarkStatus != -1)
                        {
                            //执行软删除
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.Del.ToString(), GetUser().F_Name, M.F_Id, M.F_Guid, M.F_Name);
                            M.F_MarkStatus = -1;
                            M.Update();                             
                        }
                        else
                        {                                                  
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.DelForever.ToString(), GetUser().F_Name, M.F_Id, M.F_Guid, M.F_Name); 
                            M.Delete();
                        }                        
                    }
                }
            }
            catch (Exception val)
            {
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + val.Message));
            }
            return Content(BaseAdmin.succ_message("删除成功"));
        }

        public ActionResult BatchAction()
        {
            string InfoID = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            int actionArgIntValue = actionArg.DefaultIsNullOrEmpty(0);

            // Ids are normalized through StringHelper.ReFormatIds. If nothing is left, success is
            // returned with no change made.
            InfoID = StringHelper.ReFormatIds(InfoID);
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                // This path and the fall-through at the end return Json of the message, while the
                // named actions return it through Content.
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            switch (InfoAction)
            {
                case "MarkStatus":
                    // actionArg is the new status. An absent or empty arg gives 0.
                    T_CmsGuestBook.Change_MarkStatus(InfoID, actionArgIntValue);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.BatchAction.ToString(), GetUser().F_Name, InfoID, actionArgIntValue.ToString());
                    return Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassID":
                    // A class id of 0, which also comes from an absent or empty arg, changes
                    // nothing, but success is still reported.
                    if (actionArgIntValue != 0)
                    {
                        T_CmsGuestBook.Change_Type(InfoID, actionArg.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.BatchAction_ClassID.ToString(), GetUser().F_Name, InfoID, actionArgIntValue.ToString());
                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));
                case "ClassIDS":
                    // ClassIDS passes the raw actionArg string. The logged value is its integer
                    // reading, which is 0 for an empty arg.
                    T_CmsGuestBook.Change_Types(InfoID, actionArg.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.BatchAction_ClassIDS.ToString(), GetUser().F_Name, InfoID, actionArgIntValue.ToString());
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // actionArg lists recommendation ids separated by commas, and each non-empty
                    // id is applied to every selected entry. Example: "3,,4" applies ids 3 and 4.
                    string[] RecommendAdd_argArr = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int RecommendAdd_i = 0; RecommendAdd_i < RecommendAdd_argArr.Length; RecommendAdd_i++)
                    {
                        string RecommendAdd_this = RecommendAdd_argArr[RecommendAdd_i];
                        if (!string.IsNullOrEmpty(RecommendAdd_this))
                        {
                            T_Recommend.Recommend(InfoID, ModuleMarkName.CmsGuestBook.ToString(), RecommendAdd_this.DefaultIsNullOrEmpty(0));
                        }  
                    }
                    // The log records actionArg in the place where the other actions record
                    // InfoID.
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.BatchAction_RecommendAdd.ToString(), GetUser().F_Name, actionArg, actionArgIntValue.ToString());
                    return Content(BaseAdmin.succ_message("推荐成功"));
                case "RecommendRemove":
                    // Mirrors RecommendAdd: each non-empty id in actionArg is removed from every
                    // selected entry.
                    string[] RecommendRemove_argArr = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int RecommendRemove_i = 0; RecommendRemove_i < RecommendRemove_argArr.Length; RecommendRemove_i++)
                    {
                        string RecommendRemove_this = RecommendRemove_argArr[RecommendRemove_i];
                        if (!string.IsNullOrEmpty(RecommendRemove_this))
                        {
                            T_Recommend.RecommendRemove(InfoID, ModuleMarkName.CmsGuestBook.ToString(), RecommendRemove_this.DefaultIsNullOrEmpty(0));
                        }  
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.BatchAction_RecommendRemove.ToString(), GetUser().F_Name, actionArg, actionArgIntValue.ToString());
                    return Content(BaseAdmin.succ_message("移除推荐成功"));
            }
            // An unknown or empty InfoAction does nothing and still reports success.
            return Json(BaseAdmin.succ_message("操作成功"));
        }

        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CmsGuestBook/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // An absent or empty F_Id gives 0. The view is refused when no row is found or its
            // F_Guid does not match the query string, ignoring case.
            T_CmsGuestBook M = T_CmsGuestBook.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (M == null)
            {

                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));

            }
            if (M.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = M;

            // Unlike Edit, the view is logged only after the F_Guid check passes.
            T_LogsBusiness.Logs_Data_View(SystemType.Cms.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModuleMarkName.CmsGuestBook.ToString(), ModelActionType.View.ToString(), GetUser().F_Name, M.F_Id, M.F_Guid, M.F_Name);
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
    }
}
