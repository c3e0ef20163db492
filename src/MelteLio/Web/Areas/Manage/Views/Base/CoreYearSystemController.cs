/*
 * Serves the admin screens for CoreYearSystem records: a list page and its paged JSON data, an
 * add/edit form and its save handler, a two-stage delete, batch status, type and recommend
 * changes, and a detail page. The page actions call the matching *_Arg_Pre helper first, because
 * they then read ViewData["Template"] and ViewData["MvcClassID"] to build view paths and tree
 * URLs. Edit, Detail and the save handler require both the numeric F_Id and the record's Guid from
 * the request, so a record cannot be opened or changed by Id alone. Each action writes a log entry
 * through T_LogsBusiness with the current user's name.
 */
namespace MelteLio.Web.Areas.Manage.Views.Base
{

    using MelteLio.Common.Expand;
    using MelteLio.Common.Helper;
    using MelteLio.Entities;
    using System;
    using System.Dynamic;
    using System.Web;
    using System.Web.Mvc;


    /// <summary>
    /// View paths are built as basepath, then the template name from ViewData, then a file name, so
    /// every template folder must hold List.cshtml, Edit.cshtml and View.cshtml.
    /// </summary>
    public class CoreYearSystemController : BaseSystemAdmin
    {
        //
        // GET: /Manage/CoreYearSystem/
        // GET: /Areas/Manage/Views/DefaultSkin/Modules/[Skin]/CoreYearSystem

        #region 变量参数定义

        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreYearSystem/";

        #endregion

        #region 列表信息Action

        /// <summary>
        /// 数据管理界面
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            // Must run first: the two lines below read ViewData["MvcClassID"], and the return
            // reads ViewData["Template"].
            List_Arg_Pre();
            // Only the first comma-separated value is kept, so "fnA,fnB" gives "fnA".
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The class id is sent as both id and typeid, so MvcClassID 5 gives
            // "...?id=5&typeid=5&isroot=true".
            ViewData["dataTreeUrl"] = "/Manage/CoreYearSystem/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            #region 写入日志
            T_LogsBusiness.Logs_Data_ListView(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                Entities.Enum.ModelActionType.Access.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name);
            #endregion
            // With template "Default" this resolves to
            // ~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreYearSystem/Default/List.cshtml.
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// 数据管理界面
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {

            //获取列表参数

            int PageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);

            // The requested row count goes through PageSizeCookie, and its result replaces the
            // value sent by the grid.
            PageSize = Common.Utils.PageUtils.PageSizeCookie(PageSize);

            // Collects the filter values that GetPager applies.
            T_CoreYearSystemParams s = new T_CoreYearSystemParams();

            // When the form omits these fields, the type id falls back to 19119 and the status to
            // 9999, and those values go straight to GetPager.
            s.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19119);
            s.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            s.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            var searchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName picks the field that SearchKey fills. It is trimmed and lower-cased, so "
            // ID " matches "id". Any other value leaves all key fields unset, so only type, status
            // and dates filter.
            switch (s.F_SearchType.Trim().ToLower())
            {
                case "name":
                    s.F_Name = searchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // The key is converted with a default of 0 for the Id search.
                    s.F_Id = searchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    s.F_Guid = searchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    s.F_MarkName = searchKey.DefaultIsNullOrEmpty("");
                    break;
            }
            // Which date column the range applies to defaults to "1".
            s.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Dates are parsed only when the field is non-empty. Text that DateTime.Parse cannot
            // read throws, and nothing in this action catches it.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
                s.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
                s.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));

            #region 排序规则
            string orderbyStr = "";
            string orderstringStr = "";
            var sortStr = Request.Form["sort"].DefaultIsNullOrEmpty("");
            var sortOrder = Request.Form["order"].DefaultIsNullOrEmpty("");
            // "sort" and "order" are parallel comma lists. sort "F_Name,F_SortOrder" with order
            // "desc" gives "F_Name desc ,F_SortOrder asc": the first entry ends with a space, and
            // later entries are prefixed with a comma.
            if (!string.IsNullOrEmpty(sortStr))
            {
                var sortArr = sortStr.Split(',');
                var sortOrderArr = sortOrder.Split(',');
                for (var i = 0; i < sortArr.Length; i++)
                {
                    var sortField = sortArr[i].Trim();
                    // Only identifier-shaped names pass, so entries with spaces, dots, quotes or
                    // other symbols are dropped and never reach the order clause text.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$"))
                        continue;
                    // The direction is "desc" only when the matching order entry equals "desc" in
                    // any case. Missing or other entries give "asc".
                    var sortDirection = i < sortOrderArr.Length && sortOrderArr[i].Trim().ToLower() == "desc" ? "desc" : "asc";
                    if (orderstringStr.Length == 0)
                    {
                        orderstringStr += sortField + " " + sortDirection + " ";
                    }
                    else
                    {
                        orderstringStr += "," + sortField + " " + sortDirection;
                    }
                }
            }
            #endregion

            // If no sort field passed the check, ordering falls back to " f_sortorder asc ". The
            // page number defaults to 1.
            T_CoreYearSystemPager p = T_CoreYearSystem.GetPager(s, orderbyStr,
                orderstringStr.DefaultIsNullOrEmpty(" f_sortorder asc "), Request.Form["page"].DefaultIsNullOrEmpty(1), PageSize);
            #region 写入日志
            // The log records the search object as JSON, followed by the page number and page
            // size.
            T_LogsBusiness.Logs_Data_ListData(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                Entities.Enum.ModelActionType.Access.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, Common.Helper.Json.ToJson(s, false) + string.Format("第{0}页，每页{1}条。" ,Request.Form["page"].DefaultIsNullOrEmpty(1), PageSize));
            #endregion
            // The grid receives an object shaped {total, timeOut, rows}, taken from the pager's
            // row count, timing and data.
            dynamic returnData = new ExpandoObject();
            returnData.total = p.rowCount;
            returnData.timeOut = p.timeUse;
            returnData.rows = p.Data;

            // Only m.Data is serialized, so the status fields that succ() sets do not appear in
            // this response.
            var m = succ();
            m.Data = returnData;
            return Content(Common.Helper.Json.ToJson(m.Data, false));
        }

        #endregion

        #region 添加和编辑页面的Action

        /// <summary>
        /// 添加/编辑界面
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            // Fills ViewData before the template and class id are read below.
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");//获取继承页面的函数名
            // The ExtendFunction flag is parsed as a bool with a default of false.
            // ExtendFunctionClassId is read only when it is true.
            var IsOpenExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            var ExtendTypeID = 0; //继承页面的打开类型
            if (IsOpenExtendFunction)
            {
                ExtendTypeID = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }

            // Without an extend class id, the tree starts at the page's own MvcClassID.
            if (ExtendTypeID == 0)
            {
                ExtendTypeID = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CoreYearSystem/Action_GetTypeComboxTree?ParentID=" + ExtendTypeID + "&MarkType=ALL&isThis=true";
            var k = new T_CoreYearSystem();
            #region 数据获取以及对Guid值的校验过程
            // A non-zero F_Id means editing an existing record. Zero means a new record,
            // optionally pre-typed by MvcClassID.
            var F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            var MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (F_Id != 0)
            {
                k = T_CoreYearSystem.FindByID(F_Id);
                if (k == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                #region 写入日志
                // This log entry is written before the Guid check, so a request with a wrong Guid
                // is still logged as an edit view.
                T_LogsBusiness.Logs_Data_Update_View(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                    Entities.Enum.ModelActionType.Modify.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, k.F_Id, k.F_Guid, k.F_Name);
                #endregion
                // Both sides are lower-cased, so Guid letter case in the URL does not matter. Only
                // an exact match lets the form open.
                if (k.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }

            }
            else
            {
                // For a new record, the type and its T_Type are preset only when a class id was
                // passed. Both dates are prefilled with the current time for the form.
                if (MvcClassID != 0)
                {
                    k.F_TypeId = MvcClassID;
                    k.T_Type = T_Type.FindByID(k.F_TypeId);
                }
                k.F_AddDate = DateTime.Now;
                k.F_UpdateDate = DateTime.Now;
                #region 写入日志
                T_LogsBusiness.Logs_Data_Add_View(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                    Entities.Enum.ModelActionType.Add.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name);
                #endregion
            }
            #endregion

            ViewData.Model = k;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// Turns off ASP.NET request validation for this action, so fields such as F_Info may
        /// contain markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_CoreYearSystem k = new T_CoreYearSystem();

            // IsNew must be present. Any value other than "true" in any case is treated as an
            // update and loads the record by F_Id.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            else
            {
                if (Request.Form["IsNew"].ToString().ToLower() != "true")
                {
                    k = T_CoreYearSystem.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
                }
            }

            // Numeric fields use int.Parse, so an empty or non-numeric value throws. The catch
            // below returns it as an input-format error before anything is saved. F_Id is parsed
            // for new records too, so the form must send a number there.
            try
            {
                k.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                k.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                k.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                k.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                k.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                k.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                k.F_NumYearGrade = int.Parse(Request.Form["F_NumYearGrade"].DefaultIsNullOrEmpty(""));
                k.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                k.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                k.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                k.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                k.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));

                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    k.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be set. A missing value throws inside the try and is
                    // reported as a format error.
                    k.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    k.F_UpdateDate = DateTime.Now;
                    k.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // The new Guid is what Edit, Detail and later updates will require alongside
                    // the Id.
                    k.F_Guid = Guid.NewGuid();

                }
                else
                {
                    // An update is rejected unless the posted F_Guid matches the stored one,
                    // ignoring case.
                    if (k.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    k.F_UpdateDate = DateTime.Now;
                    k.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            // IsNew is checked again to choose between Save and Update. The field assignments
            // above are shared by both paths.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // The log is written after Save, so it records the F_Id and Guid held by k
                    // once saving is done.
                    T_CoreYearSystem.Save(k);
                    #region 写入日志
                    T_LogsBusiness.Logs_Data_Add_Action(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                        Entities.Enum.ModelActionType.Add.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, k.F_Id, k.F_Guid, k.F_Name);
                    #endregion
                    if (k != null)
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
                    // Update failures are caught and returned with the exception message. No log
                    // entry is written in that case.
                    T_CoreYearSystem.Update(k);
                    #region 写入日志
                    T_LogsBusiness.Logs_Data_Update_Action(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                        Entities.Enum.ModelActionType.Update.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, k.F_Id, k.F_Guid, k.F_Name);
                    #endregion
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
        }

        #endregion

        #region 公共Action删除

        /// <summary>
        /// The ids are read from the query string even though the action accepts only POST.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma list such as "3,7". Each entry is converted to an int with a
            // default of 0, and ids with no record are skipped.
            string[] id = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');

            // One try covers the whole loop, so an exception stops at that id. Records handled
            // before it keep their changes.
            try
            {
                for (int i = 0; i < id.Length; i++)
                {
                    T_CoreYearSystem k = T_CoreYearSystem.FindByID(id[i].DefaultIsNullOrEmpty(0));
                    if (k != null)
                    {
                        // Deletion has two stages. A record in any other status is only marked -1
                        // and updated. Deleting a record already at -1 removes it, so id 3 needs
                        // two Delete calls to disappear.
                        if (k.F_MarkStatus != -1)
                        {
                            #region 写入日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                                Entities.Enum.ModelActionType.Delete.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, k.F_Id, k.F_Guid, k.F_Name);
                            #endregion
                            k.F_MarkStatus = -1;
                            k.Update();
                        }
                        else
                        {
                            #region 写入日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                                Entities.Enum.ModelActionType.RemoveData.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, k.F_Id, k.F_Guid, k.F_Name);
                            #endregion
                            k.Delete();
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

        #endregion

        #region 批量操作
        /// <summary>
        /// 批量操作
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            string infoids = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string infoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            var actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            // argValue is actionArg converted to an int with a default of 0. The recommend cases
            // use actionArg itself.
            var argValue = actionArg.DefaultIsNullOrEmpty(0);
            // The ids are normalized first. If nothing is left, the action reports success without
            // changing anything.
            infoids = Common.Utils.StringHelper.ReFormatIds(infoids);//格式化传入ID
            if (string.IsNullOrWhiteSpace(infoids))
            {
                return Json(succ_message("操作成功"));
            }
            switch (infoAction)
            {
                // Sets every listed record's status to argValue, for example
                // InfoAction=MarkStatus&actionArg=-1.
                case "MarkStatus"://切换状态到传入值
                    T_CoreYearSystem.Change_MarkStatus(infoids, argValue);

                    #region 写入日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                        Entities.Enum.ModelActionType.BachModifyStatus.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, infoids, argValue.ToString());
                    #endregion
                    return Content(succ_message("切换状态成功"));

                case "ClassID"://更换类别为单一传入类别

                    #region 写入日志
                    // The type changes only for a non-zero target. actionArg=0 skips the change
                    // and the log, but the success message is still returned.
                    if (argValue != 0)
                    {
                        T_CoreYearSystem.Change_Type(infoids, actionArg.DefaultIsNullOrEmpty(0));

                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                            Entities.Enum.ModelActionType.BachModifyClassID.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, infoids, argValue.ToString());
                    }
                    #endregion

                    return Content(succ_message("更换类别成功"));

                case "ClassIDS"://变更类别为多类别批量操作
                    // The raw actionArg string is passed through as the list of types.
                    T_CoreYearSystem.Change_Types(infoids, actionArg.DefaultIsNullOrEmpty(""));
                    #region 写入日志

                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                        Entities.Enum.ModelActionType.BachModifyClassIDS.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, infoids, argValue.ToString());
                    #endregion
                    return Content(succ_message("更换相关类别成功"));

                case "RecommendAdd"://推荐
                    // Each non-empty comma entry of actionArg is a recommend type applied to all
                    // ids, so "2,,5" applies types 2 and 5.
                    var arr = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < arr.Length; i++)
                    {
                        var rtype = arr[i];
                        if (!string.IsNullOrEmpty(rtype))
                        {
                            T_Recommend.Recommend(infoids, Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), rtype.DefaultIsNullOrEmpty(0));
                        }
                    }
                    #region 写入日志

                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                        Entities.Enum.ModelActionType.Recommend.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, actionArg, argValue.ToString());
                    #endregion

                    return Content(succ_message("推荐成功"));

                case "RecommendRemove":
                    // Mirrors RecommendAdd: each non-empty entry removes that recommend type from
                    // all listed ids.
                    var arr2 = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < arr2.Length; i++)
                    {
                        var rtype = arr2[i];
                        if (!string.IsNullOrEmpty(rtype))
                        {
                            T_Recommend.RecommendRemove(infoids, Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), rtype.DefaultIsNullOrEmpty(0));
                        }
                    }
                    #region 写入日志

                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                    Entities.Enum.ModelActionType.RecommendRemove.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, actionArg, argValue.ToString());
                    #endregion

                    return Content(succ_message("移除推荐成功"));
                // Unknown actions change nothing and still report success, through Json rather
                // than Content.
                default:
                    return Json(succ_message("操作成功"));
            }

        }

        #endregion

        #region 信息详细查询

        [HttpGet]
        public ActionResult Detail()
        {
            // Fills ViewData before the template and class id are read below.
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CoreYearSystem/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // A missing or non-numeric F_Id becomes 0, and a record that cannot be found gets the
            // not-found page.
            var k = T_CoreYearSystem.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));

            if (k == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }

            // As in Edit, the Guid from the query string must match the record's Guid, ignoring
            // case, before the page is shown.
            if (k.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = k;
            #region 写入日志
            // Unlike in Edit, the view log is written only after both checks have passed.
            T_LogsBusiness.Logs_Data_View(Entities.Enum.SystemType.LogsModel.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(), Common.Enums.ModuleMarkName.CoreYearSystem.ToString(),
                Entities.Enum.ModelActionType.Details.ToString(), T_User.FindByID(Common.Utils.WebAction.GetUserId()).F_Name, k.F_Id, k.F_Guid, k.F_Name);
            #endregion
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }

        #endregion

    }
}
