/*
 * Serves the back-office admin pages for student records: a list page with a POST that returns one
 * page of grid data as JSON, an edit page and its save action, delete, batch actions, and a detail
 * view. Each GET action first calls its own *_Arg_Pre helper and then builds the view path from
 * basepath and ViewData["Template"]. Records are found by F_Id, and the edit page, an edit save
 * and the detail view also require the request to carry that record's F_Guid. Most paths that read
 * or change records also write a log entry through T_LogsBusiness, tagged with the current user's
 * F_Name.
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
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Dynamic;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CoreStudentController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder of this module's views; the actions append ViewData["Template"] and a file
        /// name such as "/List.cshtml" to it.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreStudent/";
        #region 后台管理列表---List()
        /// <summary>
        /// 后台管理列表---List()
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            // Runs before the ViewData reads below, because ViewData["MvcClassID"] and
            // ViewData["Template"] are only read after this call.
            List_Arg_Pre();
            // A repeated query key comes back comma-joined from QueryString, so only the first
            // value is kept.
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The tree URL uses the current MvcClassID both as id and typeid, with isroot=true.
            ViewData["dataTreeUrl"] = "/Manage/CoreStudent/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Default.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
        }


        /// <summary>
        /// Grid data endpoint: it builds T_CoreStudentParams from the posted form, builds an order
        /// clause, asks T_CoreStudent.GetPager for one page, logs the query, and returns JSON with
        /// total, timeOut and rows.
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size is read with a default of 10 and then passed through
            // PageUtils.PageSizeCookie, whose result is the value used for paging and logging.
            var rows = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            rows = PageUtils.PageSizeCookie(rows);
            //搜索类型
            T_CoreStudentParams searchParams = new T_CoreStudentParams();
            // The fixed defaults for type id and mark status here are passed to the search
            // parameters as they are.
            searchParams.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19121);
            //搜索指定状态
            searchParams.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            //搜索名称
            searchParams.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty(""); //关键字类型
            string readSearchParamKeyword = Request.Form["SearchKey"].DefaultIsNullOrEmpty(""); //关键字
            // The keyword goes into exactly one field, chosen by the trimmed, lower-cased search
            // type. For example, SearchName "Name" with SearchKey "Li" sets F_Name to "Li". An
            // unknown type leaves every keyword field unset, so the keyword is ignored.
            switch (searchParams.F_SearchType.Trim().ToLower())
            {
                case "name": searchParams.F_Name = readSearchParamKeyword.DefaultIsNullOrEmpty(""); break;
                // The id case converts the keyword to an int with a default of 0.
                case "id": searchParams.F_Id = readSearchParamKeyword.DefaultIsNullOrEmpty(0); break;
                case "guid": searchParams.F_Guid = readSearchParamKeyword.DefaultIsNullOrEmpty(""); break;                
                case "markname": searchParams.F_MarkName = readSearchParamKeyword.DefaultIsNullOrEmpty(""); break;
            }
            // The date type defaults to "1" when the form has no SearchTimeType.
            searchParams.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // A date bound is set only when its field is non-empty. A non-empty value that
            // DateTime.Parse cannot read throws FormatException, and this action does not catch
            // it.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                searchParams.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                searchParams.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            // orderString stays empty and is passed to GetPager as its first order argument. Only
            // orderString_Search carries the requested sort.
            string orderString = "";
            string orderString_Search = "";
            //排序
            string readSearchParamSort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string readSearchParamSortOrder = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Builds the sort clause from the comma-separated "sort" and "order" fields, pairing
            // them by position.
            if (!string.IsNullOrEmpty(readSearchParamSort))
            {
                string[] readSearchParamSortArray = readSearchParamSort.Split(',');
                string[] readSearchParamSortOrderArray = readSearchParamSortOrder.Split(',');
                for (int i = 0; i < readSearchParamSortArray.Length; i++)
                {
                    string sortField = readSearchParamSortArray[i].Trim();
                    // Only names that look like identifiers (a letter or underscore, then letters,
                    // digits or underscores) are put into the clause. Anything else, such as
                    // "f-name" or "f_name desc", is skipped, and its order entry is skipped with
                    // it.
                    if (!Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // A field with no matching order entry, or whose entry is anything other than
                    // "desc", is sorted ascending.
                    string sortOrder = i < readSearchParamSortOrderArray.Length && readSearchParamSortOrderArray[i].Trim().ToLower() == "desc" ? "desc" : "asc";
                    // The first field gets a trailing space, and later ones are joined with a
                    // comma. For sort "f_name,f_id" and order "desc", the result is "f_name desc
                    // ,f_id asc".
                    if (orderString_Search.Length == 0)
                    {
                        orderString_Search += sortField + " " + sortOrder + " ";

                    }
                    else
                    {
                        orderString_Search += "," + sortField + " " + sortOrder;

                    }
                }
               

            }
            // When no field passed the check, orderString_Search is empty and " f_sortorder asc "
            // is used instead. The page number defaults to 1.
            T_CoreStudentPager listContent = T_CoreStudent.GetPager(searchParams,orderString, orderString_Search.DefaultIsNullOrEmpty(" f_sortorder asc "), Request.Form["page"].DefaultIsNullOrEmpty(1), rows);
            // The log text is the serialized search parameters followed by the page number and
            // page size.
            T_LogsBusiness.Logs_Data_ListData(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Default.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, MelteLio.Common.Helper.Json.ToJson(searchParams, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), rows));
            // The response object has three fields: total (row count), timeOut (time used) and
            // rows (the page data).
            dynamic json = new ExpandoObject();
            json.total = listContent.rowCount;
            json.timeOut = listContent.timeUse;
            json.rows = listContent.Data;
            var ajaxReturnMsg = BaseAdmin.succ();
            ajaxReturnMsg.Data = json;
            // Only ajaxReturnMsg.Data is serialized, so whatever else BaseAdmin.succ() puts in the
            // message wrapper is not sent to the client.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxReturnMsg.Data, false));


        }

        #endregion

        #region 后台管理---Edit()
        /// <summary>
        /// Edit page for both existing and new records. A non-zero F_Id in the query selects edit
        /// mode, and zero selects add mode.
        /// </summary>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The type tree's parent comes from ExtendFunctionClassId only when ExtendFunction is
            // true and that id is non-zero.
            bool isExtend = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int dataTreeParenttId = 0;
            if (isExtend)
            {
                dataTreeParenttId = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            // Falls back to the current MvcClassID. This also applies when the extend flag is set
            // but its class id reads as 0.
            if (dataTreeParenttId == 0)
            {
                dataTreeParenttId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CoreStudent/Action_GetTypeComboxTree?ParentID=" + dataTreeParenttId + "&MarkType=ALL&isThis=true";

            T_CoreStudent model = new T_CoreStudent();
            // As in List, only the first value of a repeated query key is kept.
            int F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (F_Id != 0)
            {
                model = T_CoreStudent.FindByID(F_Id);
                if (model == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // The view is logged before the GUID check below, so a request that then fails
                // that check is still logged.
                T_LogsBusiness.Logs_Data_Update_View(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Edit.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                // The F_Id must come with the record's own F_Guid. The comparison ignores case,
                // and a missing F_Guid reads as "" and fails.
                if (model.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else //没有查询到信息ID，则进入添加流程。
            {
                // In add mode, a non-zero MvcClassID presets the type and loads its T_Type so the
                // form can show it.
                if (MvcClassID != 0)
                {
                    model.F_TypeId = MvcClassID;
                    model.T_Type = T_Type.FindByID(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Add.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            }//有查询到信息ID，则Info不为空。

            // In add mode the model is unsaved and carries only the fields set above. In edit mode
            // it is the stored record.
            ViewData.Model = model;//将model输出以供统一处理。


            return View(basepath + ViewData["Template"].ToString() + "/Edit.cshtml");
        }
        /// <summary>
        /// 添加或编辑
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_CoreStudent model = new T_CoreStudent();
            // A form without IsNew is rejected before anything is loaded.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            //是否为编辑
            int oldCoreClassId=0;
            // Any IsNew value other than "true" (case ignored) means update. The stored record is
            // loaded and its class id is kept for ActionEdit below.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                model = T_CoreStudent.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
                oldCoreClassId = model.F_CoreClassId;
            }
            try
            {
                // int.Parse on an empty string throws, so a missing numeric field is caught below
                // and reported as an input format error.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_CoreYearSystemId = int.Parse(Request.Form["F_CoreYearSystemId"].DefaultIsNullOrEmpty(""));
                model.F_CoreYearGradeName = Request.Form["F_CoreYearGradeName"].DefaultIsNullOrEmpty("");
                model.F_CoreYearInId = int.Parse(Request.Form["F_CoreYearInId"].DefaultIsNullOrEmpty(""));
                // Commas are removed before conversion, so a class picker value like "12," becomes
                // 12. An empty value becomes 0, meaning no class.
                model.F_CoreClassId = Request.Form["F_CoreClassId"].DefaultIsNullOrEmpty("").Replace(",", "").DefaultIsNullOrEmpty(0);
                
                // When a class is chosen and found, its year system, grade name and entry-year ids
                // replace the values just read from the form. If the class is not found, the form
                // values stay.
                if (model.F_CoreClassId != 0)
                {
                    T_CoreClass CoreClass = T_CoreClass.FindByF_Id(model.F_CoreClassId);
                    if (CoreClass != null)
                    {
                        model.F_CoreYearSystemId = CoreClass.F_CoreYearSystemId;
                        model.F_CoreYearGradeName = CoreClass.F_CoreYearGradeName;
                        model.F_CoreYearInId = CoreClass.F_CoreYearInId;
                    }
                }

                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_No = Request.Form["F_No"].DefaultIsNullOrEmpty("");
                model.F_Account = Request.Form["F_Account"].DefaultIsNullOrEmpty("");
                model.F_Password = Request.Form["F_Password"].DefaultIsNullOrEmpty("");

                model.F_Sex = Request.Form["F_Sex"].DefaultIsNullOrEmpty("");//隐藏域里面什么都没有，所以直接获取返回值。
                // The birthday is required in practice: an empty or unreadable value makes
                // DateTime.Parse throw, which the catch below reports.
                model.F_Birthday = DateTime.Parse(Request.Form["F_Birthday"].DefaultIsNullOrEmpty(""));
                model.F_QQ = Request.Form["F_QQ"].DefaultIsNullOrEmpty("");
                model.F_WeiXin = Request.Form["F_WeiXin"].DefaultIsNullOrEmpty("");
                model.F_Phone = Request.Form["F_Phone"].DefaultIsNullOrEmpty("");
                model.F_Email = Request.Form["F_Email"].DefaultIsNullOrEmpty("");
                model.F_FamilyUser = Request.Form["F_FamilyUser"].DefaultIsNullOrEmpty("");
                model.F_FamilyPhone = Request.Form["F_FamilyPhone"].DefaultIsNullOrEmpty("");
                model.F_FamilyMobilePhone = Request.Form["F_FamilyMobilePhone"].DefaultIsNullOrEmpty("");
                model.F_FamilyWeiXin = Request.Form["F_FamilyWeiXin"].DefaultIsNullOrEmpty("");
                model.F_FamilyAddress = Request.Form["F_FamilyAddress"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));

                // A new record gets both dates set to now, both user ids from Session["UserId"],
                // and a fresh Guid. An update gets only the update fields and keeps its stored
                // Guid.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")//新建录入
                {
                    model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be present and numeric, otherwise this throws and the
                    // catch below reports it as an input error.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    model.F_Guid = Guid.NewGuid();

                }
                else
                {
                    // The update is refused unless the posted F_Guid matches the loaded record's
                    // Guid, ignoring case. Nothing has been saved at this point.
                    if (model.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    //不赋予GUID

                }

            }
            catch (Exception ee)
            {

                // The exception message is added to the returned error text.
                return Content(error_message("内容输入格式有误。" + ee.Message.ToString()));
            }
            // Saving happens outside the first try block, so errors from conversion and errors
            // from saving produce different messages.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    T_CoreStudent.ActionAdd(model);
                    // The log call comes after ActionAdd and reads model.F_Id and model.F_Guid
                    // from the same object.
                    T_LogsBusiness.Logs_Data_Add_Action(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Add.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                    if (model != null)
                    {
                        
                        return Content(succ_message("添加成功"));
                    }
                    else
                    {
                        
                        return Content(error_message("添加失败"));
                    }
                }
                catch (Exception ee)
                {
                    
                    return Content(error_message("添加失败" + ee.Message.ToString()));

                }



            }
            else
            {
                try
                {
                    // ActionEdit receives the class id read before the form values were applied,
                    // so both the old and the new class are available to it.
                    T_CoreStudent.ActionEdit(model, oldCoreClassId);
                    
                    T_LogsBusiness.Logs_Data_Update_Action(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Update.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, model.F_Id, model.F_Guid, model.F_Name);
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ee)
                {
                    
                    return Content(error_message("更新失败，错误信息：" + ee.Message.ToString()));

                }

            }

        }



        /// <summary>
        /// Deletes the records whose ids arrive comma-separated in the InfoID query value. Deletion
        /// has two stages: a record whose F_MarkStatus is not -1 is only marked -1 and updated, and
        /// a record already at -1 is removed with Delete(). A record therefore has to be deleted
        /// twice to be removed.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {

            string[] infoIds = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');//得到已经选择的信息
            try
            {
                // Ids that do not find a record are skipped. If an exception occurs, the loop
                // stops, records handled before it keep their changes, and the error message is
                // returned.
                for (int i = 0; i < infoIds.Length; i++)
                {
                    T_CoreStudent tempInfo = T_CoreStudent.FindByID(infoIds[i].DefaultIsNullOrEmpty(0));
                    
                    if (tempInfo != null)
                    {
                        //进行删除操作
                        if (tempInfo.F_MarkStatus != -1)//软删除
                        {
                            //日志记录
                            T_LogsBusiness.Logs_Data_Delete_Soft(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Delete.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, tempInfo.F_Id, tempInfo.F_Guid, tempInfo.F_Name);

                            // -1 is the status this action treats as soft-deleted. The log entry
                            // above is written before the status change.
                            tempInfo.F_MarkStatus = -1;
                            tempInfo.Update();
                        }
                        else
                        {
                            //日志记录
                            T_LogsBusiness.Logs_Data_Delete_Remove(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Remove.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, tempInfo.F_Id, tempInfo.F_Guid, tempInfo.F_Name);

                            tempInfo.Delete();
                        }
                    }



                }
            }


            catch (Exception ee)
            {

                return Content(error_message("删除失败，失败信息：" + ee.Message));
            }
            return Content(succ_message("删除成功"));
        }
        #endregion

        #region 执行特殊维护操作（批量操作）BatchAction()
        /// <summary>
        /// 执行特殊维护操作（批量操作）
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            string InfoIDs = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            int actionArgInt = actionArg.DefaultIsNullOrEmpty(0);
            //整理ids
            InfoIDs = StringHelper.ReFormatIds(InfoIDs);
            if (string.IsNullOrWhiteSpace(InfoIDs))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            switch (InfoAction)
            {
                case "MarkStatus":
                    T_CoreStudent.Change_MarkStatus(InfoIDs, actionArgInt);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.MarkStatus.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIDs, actionArgInt.ToString());

                    return Content(succ_message("切换状态成功"));
                case "ClassID":
                    // A class change only runs when actionArg reads as a non-zero int. With 0
                    // nothing changes or is logged, but the same success message is still
                    // returned.
                    if (actionArgInt != 0)
                    {
                        T_CoreStudent.Change_Type(InfoIDs, actionArg.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Change_CoreClass.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIDs, actionArgInt.ToString());

                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":
                    // ClassIDS passes actionArg on as the raw string. The log records
                    // actionArgInt, which is 0 when actionArg holds more than one id.
                    T_CoreStudent.Change_Types(InfoIDs, actionArg.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Change_SiteInfoClass.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIDs, actionArgInt.ToString());

                    return Content(succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // actionArg holds comma-separated recommend-slot ids, and each one is applied
                    // to the whole id set. Empty entries are skipped, so "3,,5" calls Recommend
                    // for 3 and 5.
                    string[] readtypesRecommend = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < readtypesRecommend.Length; i++)
                    {
                        string itemRecommend = readtypesRecommend[i];
                        if (!string.IsNullOrEmpty(itemRecommend))
                        {
                            T_Recommend.Recommend(InfoIDs, ModuleMarkName.CoreStudent.ToString(), itemRecommend.DefaultIsNullOrEmpty(0));
                        }
                    }

                    // The recommend logs record actionArg, the slot ids, and not InfoIDs as the
                    // other batch logs do.
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.RecommendAdd.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, actionArgInt.ToString());

                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    // Mirrors RecommendAdd, calling RecommendRemove for each non-empty slot id.
                    string[] readtypesRecommendRemove = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < readtypesRecommendRemove.Length; i++)
                    {
                        string itemRecommend = readtypesRecommendRemove[i];
                        if (!string.IsNullOrEmpty(itemRecommend))
                        {
                            T_Recommend.RecommendRemove(InfoIDs, ModuleMarkName.CoreStudent.ToString(), itemRecommend.DefaultIsNullOrEmpty(0));
                        }
                    }

                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.RecommendRemove.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArg, actionArgInt.ToString());

                    return Content(succ_message("移除推荐成功"));
            }
            //以上情况均不符合，直接返回成功！
            return Json(BaseAdmin.succ_message("操作成功"));
        }
        #endregion

        #region 查看信息细节---Detail()
        /// <summary>
        /// 查看信息细节---Detail()
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
        {
            // Runs before ViewData["MvcClassID"] and ViewData["Template"] are read below.
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CoreStudent/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            //查询当前详细信息
            T_CoreStudent info = T_CoreStudent.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));

            // A missing record and a GUID mismatch each stop with a red message page before
            // anything is logged.
            if (info == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            else
            {
                // Same F_Id and F_Guid pairing as on the Edit page, compared without regard to
                // case.
                if (info.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
                }
            }

            ViewData.Model = info;
            T_LogsBusiness.Logs_Data_View(MelteLio.Entities.Enum.SystemType.Default.ToString(), ModuleMarkName.CoreStudent.ToString(), ModuleMarkName.CoreStudent.ToString(), ModelActionType.Detail.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, info.F_Id, info.F_Guid, info.F_Name);

            // The detail page renders View.cshtml under the same template folder as List and Edit.
            return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");//View里面为详细信息。
        }
        #endregion

    }
}
