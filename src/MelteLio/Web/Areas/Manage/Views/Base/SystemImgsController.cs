  /*
   * Manages image library records in the Manage area: a list page with a paged JSON data feed, an
   * add/edit form and its save action, a two-stage delete, batch changes by id list, and a
   * read-only detail page. The view actions call a *_Arg_Pre helper first and then read
   * ViewData["Template"] to build the view path under basepath. Edit and Detail only show an
   * existing record when the F_Guid query value matches the stored Guid, ignoring case, and
   * Action_Edit_Add checks the same on update. Every action writes an entry through
   * T_LogsBusiness.
   */
  using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Expand;
using MelteLio.Entities;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Enums;
using MelteLio.Common.Utils;
using MelteLio.Entities.Enum;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 图片库（内容详细-Imgs）
    /// </summary>
    public class SystemImgsController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder for this module's views; each view action appends the ViewData["Template"]
        /// folder and a file name, so basepath + Template + "/List.cshtml" is the list view.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/SystemImgs/";
        #region 视图模块


        [HttpGet]
        public ActionResult List()
        {
            // Runs before any ViewData read, because MvcClassID and Template are read below but
            // never set in this method. If Template is absent, the ToString call in the return
            // throws a NullReferenceException.
            List_Arg_Pre();
            // Repeated query keys arrive joined by commas, so only the first value is kept: "a,b"
            // gives "a".
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");

            // The class id goes into both id and typeid; with MvcClassID 5 the URL is
            // "/Manage/SystemImgs/Action_GetType_V2?id=5&typeid=5&isroot=true".
            ViewData["dataTreeUrl"] = "/Manage/SystemImgs/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";


            //Log开始
            T_LogsBusiness.Logs_Data_ListView(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._100.ToString(), GetUser().F_Name);//Log
            //Log结束

            return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
        }
        /// <summary>
        /// Serves the grid's data request. It reads paging from the form fields rows and page and
        /// sorting from sort and order, then returns JSON with total, timeOut and rows.
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size defaults to 10 and is then passed through PageSizeCookie, which, per its
            // comment, remembers the client's page size.
            int pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            pageSize = PageUtils.PageSizeCookie(pageSize);//记住客户端每页显示条数
            T_SystemImgsParams param = new T_SystemImgsParams();
            // With no SearchClassID posted, the type filter falls back to the fixed id given here.
            param.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(17059);
            param.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty((int)MarkStatus.未设置);
            //扩展模块
            param.F_ModuleInfoId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
            param.F_ModuleMarkName = Request.QueryString["ModuleMarkName"].DefaultIsNullOrEmpty("");

            // SearchName picks which one field receives SearchKey. The match ignores case and
            // surrounding spaces, and an unknown name adds no key filter.
            param.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            var SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            switch (param.F_SearchType.Trim().ToLower())
            {
                case "name":
                    param.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // For an id search the key is converted to an int with 0 as the fallback.
                    param.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    param.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    param.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }

            param.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Dates are parsed only when non-empty. DateTime.Parse throws a FormatException on
            // unreadable text, and nothing in this method catches it.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
                param.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
                param.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            //处理查询参数
            var ColumnNum = "";
            var ColumnSort = "";
            var ColumnName = Request.Form["sort"].DefaultIsNullOrEmpty("");
            var ColumnOrder = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Builds the ORDER BY text from parallel comma lists. Fields that are not plain
            // identifiers are skipped, and an order is "desc" only when its position says so. For
            // sort "F_Name,F_Id" with order "desc", the result is "F_Name desc ,F_Id asc".
            if (!string.IsNullOrEmpty(ColumnName))
            {
                string[] arrFields = ColumnName.Split(',');
                string[] arrOrders = ColumnOrder.Split(',');
                for (int i = 0; i < arrFields.Length; i++)
                {
                    var field = arrFields[i].Trim();
                    // Only names made of letters, digits and underscores, not starting with a
                    // digit, reach the sort string.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$")) continue;
                    var order = (i < arrOrders.Length && arrOrders[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    if (ColumnSort == "")
                    {
                        ColumnSort = ColumnSort + field + " " + order + " ";
                    }
                    else
                    {
                        ColumnSort = ColumnSort + "," + field + " " + order;
                    }
                }
            }
            // ColumnNum stays empty, and the page number defaults to 1.
            var pager = T_SystemImgs.GetPager(param, ColumnNum, ColumnSort, Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);

            //Log开始
            T_LogsBusiness.Logs_Data_ListData(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._100.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(param, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize));
            //Log结束

            dynamic item = new System.Dynamic.ExpandoObject();
            item.total = pager.rowCount;
            item.timeOut = pager.timeUse;
            item.rows = pager.Data;
            //组装特别返回参数及值
            AjaxModel jm = succ();
            jm.Data = item;
            // Only jm.Data is serialized, so the body is the bare object with total, timeOut and
            // rows, without the wrapper's other fields.
            return Content(MelteLio.Common.Helper.Json.ToJson(jm.Data, false));
        }
        /// <summary>
        /// Renders the form for an existing record when F_Id is non-zero, otherwise for a new one
        /// pre-filled from the query string.
        /// </summary>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");

            //扩展模块调用
            var isExtendFunction = (Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            var extendparam_ClassId = 0;
            if (isExtendFunction) { extendparam_ClassId = (Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0); }
            if (extendparam_ClassId == 0) { extendparam_ClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0); }

            ViewData["dataTreeUrl"] = "/Manage/SystemImgs/Action_GetTypeComboxTree?ParentID=" + extendparam_ClassId + "&MarkType=ALL&isThis=true";

            var F_Id = (Request.QueryString["F_Id"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            var MvcClassID = (Request.QueryString["MvcClassID"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            T_SystemImgs entity = new T_SystemImgs();
            // Existing record: a missing row ends with a message page. The view log is written
            // before the Guid comparison, so it is recorded even when the comparison then stops
            // the request.
            if (F_Id != 0)
            {
                entity = T_SystemImgs.FindByID(F_Id);
                if (entity == null)
                {
                    return Content(page_return_message("信息不存在。", DevView.layUiIconColor_red));
                }
                //Log开始
                T_LogsBusiness.Logs_Data_Update_View(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._200.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid,entity.F_Name);
                //Log结束
                if (entity.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", DevView.layUiIconColor_red));
                }
            }
            else
            {
                // New record: the type is preset from MvcClassID, and its T_Type is loaded for the
                // view. Module linkage comes from the query, with Guid.Empty when ModuleInfoGuid
                // is absent.
                if (MvcClassID != 0) 
                { 
                    entity.F_TypeId = MvcClassID; 
                    entity.T_Type = T_Type.FindByID(entity.F_TypeId); 
                }
                entity.F_ModuleMarkName = Request.QueryString["ModuleMarkName"].DefaultIsNullOrEmpty("");
                entity.F_ModuleInfoId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
                entity.F_ModuleInfoGuid = Request.QueryString["ModuleInfoGuid"].DefaultIsNullOrEmpty(Guid.Empty);
                entity.F_AddDate = DateTime.Now;
                entity.F_UpdateDate = DateTime.Now;
                //Log开始
                T_LogsBusiness.Logs_Data_Add_View(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._260.ToString(), GetUser().F_Name);
                //Log结束
            }
            ViewData.Model = entity;
            return View(basepath + ViewData["Template"].ToString() + "/Edit.cshtml");
        }

        /// <summary>
        /// Turns off ASP.NET request validation for this action, so posted fields that contain HTML
        /// markup do not raise a validation exception.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            T_SystemImgs entity = new T_SystemImgs();

            // IsNew must be posted. Any value other than "true", ignoring case, is treated as an
            // update of the record named by F_Id.
            if (Request.Form["IsNew"] == null) { return Content(error_message("添加失败，未传入执行参数！")); }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // If no record has that F_Id, entity is null and the first assignment below
                // throws. The catch then reports it as an input format error.
                entity = T_SystemImgs.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            // Numeric, boolean and Guid fields go through int.Parse, bool.Parse and Guid.Parse. An
            // empty or malformed value throws, and the catch turns it into an error reply before
            // anything is saved.
            try
            {
                 // F_Id is written from the form on both paths, including for new records.
                 entity.F_Id= int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                 entity.F_TypeId= int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                 entity.F_TypeIds= Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                 entity.F_SeoTitle= Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                 entity.F_SeoKeyWord= Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                 entity.F_SeoDescription= Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                 entity.F_Name= Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                 entity.F_SubTitle= Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                 entity.F_IsImg= bool.Parse(Request.Form["F_IsImg"].DefaultIsNullOrEmpty(""));
                 entity.F_Logo= Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                 entity.F_Imgs= Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                 entity.F_MarkStatus= int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                 entity.F_MarkName= Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                 entity.F_ModuleMarkName= Request.Form["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                 entity.F_ModuleInfoId= int.Parse(Request.Form["F_ModuleInfoId"].DefaultIsNullOrEmpty(""));
                 entity.F_ModuleInfoGuid= Guid.Parse(Request.Form["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(""));
                 entity.F_Files= Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                 entity.F_Info= Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                 entity.F_Tags= Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                 entity.F_SortOrder= int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                 entity.F_ViewNum= int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                 entity.F_GuestBookNum= int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                 entity.F_GoodNum= int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                 entity.F_BadNum= int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                // New records get both add and update stamps from Session["UserId"] and a fresh
                // Guid; a missing session value throws inside the try.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    entity.F_AddDate = DateTime.Now;
                    entity.F_AddUserId = int.Parse(Session["UserId"].ToString());

                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // On update, the posted F_Guid must equal the stored Guid, ignoring case, or
                    // nothing is written.
                    if (entity.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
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


            // Persistence runs outside the parsing try, with its own catch per branch, so storage
            // errors are reported with their own messages.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")//新增
            {
                try
                {
                    // The add log is written after Save, using entity.F_Id as it stands after the
                    // call.
                    entity.Save();
                    //Log开始
                     T_LogsBusiness.Logs_Data_Add_Action(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._260.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid,entity.F_Name);
                    //Log结束
                    if (entity != null)
                    {
                        return Content(succ_message("添加成功"));
                    }
                    return Content(error_message("添加失败"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("添加失败" + ex.Message.ToString()));
                }
            }
            else//修改
            {

                try
                {
                    // Update writes the whole entity as filled from the form above, not just the
                    // changed fields.
                    entity.Update();
                    //Log开始
                     T_LogsBusiness.Logs_Data_Update_Action(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._210.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid,entity.F_Name);
                    //Log结束
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
        }
        /// <summary>
        /// InfoID is a comma list of ids. Each record goes through two stages: a status other than
        /// -1 is set to -1 and updated, and a record already at -1 is deleted for good. For
        /// example, id 7 with status 1 is marked -1 by the first call and removed by the second.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            string[] ids = (Request.QueryString["InfoID"] ?? "").Split(',');
            try
            {
                //处理删除信息
                for (int i = 0; i < ids.Length; i++)
                {
                    // Empty or unparseable ids become 0 before the lookup; ids with no matching
                    // record are skipped.
                    T_SystemImgs cm = T_SystemImgs.FindByID(ids[i].DefaultIsNullOrEmpty(0));
                    if (cm != null)
                    {
                        if (cm.F_MarkStatus != -1)
                        {//Log开始
                            T_LogsBusiness.Logs_Data_Delete_Soft(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._300.ToString(), GetUser().F_Name, cm.F_Id, cm.F_Guid, cm.F_Name);
                            //Log结束
                            cm.F_MarkStatus = -1;
                            cm.Update();
                        }
                        else
                        {
                            //Log开始
                            T_LogsBusiness.Logs_Data_Delete_Remove(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._310.ToString(), GetUser().F_Name, cm.F_Id, cm.F_Guid, cm.F_Name);
                            //Log结束
                            cm.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, but ids handled before it keep their changes, since
                // each is updated or deleted on its own.
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(succ_message("删除成功"));
        }
        /// <summary>
        /// 操作-批量操作配置_业务类
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            // All inputs come from the query string; actionArg is kept as text and also converted
            // to an int, with 0 as the fallback.
            string InfoID = (Request.QueryString["InfoID"] ?? "");
            string InfoAction = (Request.QueryString["InfoAction"] ?? "");
            string actionArg = (Request.QueryString["actionArg"] ?? "");
            var argInt = actionArg.DefaultIsNullOrEmpty(0);

            // The id list is normalized by ReFormatIds; if nothing remains, success is returned
            // without doing anything.
            InfoID = MelteLio.Common.Utils.StringHelper.ReFormatIds(InfoID);
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                return Json(succ_message("操作成功"));
            }
            // Action names are matched with case.
            switch (InfoAction)
            {

                //通用模块
                case "MarkStatus"://状态
                    //业务模块
                    T_SystemImgs.Change_MarkStatus(InfoID, argInt);
                    //Log开始
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._500.ToString(), GetUser().F_Name, InfoID, argInt.ToString());
                    //Log结束


                    return Content(succ_message("切换状态成功"));
                // A target type of 0 skips the change but still returns the success message.
                case "ClassID":
                    if (argInt != 0)
                    {
                        T_SystemImgs.Change_Type(InfoID, actionArg.DefaultIsNullOrEmpty(0));

                        //Log开始
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._510.ToString(), GetUser().F_Name, InfoID, argInt.ToString());
                        //Log结束
                    }
                    return Content(succ_message("更换类别成功"));
                // The whole actionArg text is passed to Change_Types, so it can carry several type
                // ids.
                case "ClassIDS":
                    //业务模块代码
                    T_SystemImgs.Change_Types(InfoID, actionArg.DefaultIsNullOrEmpty(""));
                    //Log开始
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._520.ToString(), GetUser().F_Name, InfoID, argInt.ToString());
                    //Log结束

                    return Content(succ_message("更换相关类别成功"));
                // Each non-empty comma entry in actionArg is a target converted to an int. Every
                // target is applied to the whole id list, so "3,4" makes two Recommend calls. The
                // log receives actionArg where the other cases pass InfoID.
                case "RecommendAdd":
                    {
                        var arg3 = "";
                        var arg2 = actionArg.DefaultIsNullOrEmpty("").Split(',');

                        for (var i = 0; i < arg2.Length; i++)
                        {
                            arg3 = arg2[i];
                            if (!string.IsNullOrEmpty(arg3))
                            {
                                T_Recommend.Recommend(InfoID, ModuleMarkName._226.ToString(), arg3.DefaultIsNullOrEmpty(0));
                            }
                        }

                        //Log开始
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._530.ToString(), GetUser().F_Name, actionArg, argInt.ToString());
                        //Log结束
                    }

                    return Content(succ_message("推荐成功"));
                // Mirrors RecommendAdd, removing each target in actionArg from every id in the
                // list.
                case "RecommendRemove":
                    {
                        var arg3 = "";
                        var arg2 = actionArg.DefaultIsNullOrEmpty("").Split(',');

                        for (var i = 0; i < arg2.Length; i++)
                        {
                            arg3 = arg2[i];
                            if (!string.IsNullOrEmpty(arg3))
                            {
                                T_Recommend.RecommendRemove(InfoID, ModuleMarkName._226.ToString(), arg3.DefaultIsNullOrEmpty(0));
                            }
                        }

                        //Log开始
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._540.ToString(), GetUser().F_Name, actionArg, argInt.ToString());
                        //Log结束
                    }

                    return Content(succ_message("移除推荐成功"));
                // Unknown actions change nothing. Their message goes through Json(), which
                // serializes the string from succ_message, while the other cases return it with
                // Content().
                default:
                    return Json(succ_message("操作成功"));
            }
        }

        /// <summary>
        /// 查看单条信息
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
        {

            // Detail_Arg_Pre runs first because Template and MvcClassID are read from ViewData
            // below.
            Detail_Arg_Pre();


            ViewData["dataTreeUrl"] = "/Manage/SystemImgs/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";
            // A missing or unparseable F_Id becomes 0 for the lookup; a null result ends with the
            // message page below.
            T_SystemImgs context = T_SystemImgs.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            //实体为空校验
            if (context == null)
            {
                return Content(page_return_message("信息不存在。", DevView.layUiIconColor_red));
            }
            //安全参数校验
            if (context.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", DevView.layUiIconColor_red));
            }
            // The model and the view log are set only after both checks pass.
            ViewData.Model = context;

            //Log开始
            T_LogsBusiness.Logs_Data_View(Entities.Enum.SystemType._100.ToString(), ModuleMarkName._226.ToString(), ModuleMarkName._226.ToString(), ModelActionType._400.ToString(), GetUser().F_Name, context.F_Id, context.F_Guid,context.F_Name);
            //Log结束
            return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");
        }

        #endregion
    }
}
