/*
 * Serves the management pages for SystemGoodBad records: a list page with paged JSON data, an edit
 * form, a save endpoint, soft and hard delete, batch actions and a detail page. GET actions fill
 * ViewData and render a Razor view found under basepath plus the Template chosen for the request.
 * POST and batch actions read form or query values, call static methods of T_SystemGoodBad and
 * T_Recommend, and reply with message strings built by BaseAdmin. Edit, the save endpoint and
 * Detail act on an existing record only when the caller also sends its matching F_Guid, and most
 * actions write a log entry through T_LogsBusiness.
 */
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web;
using System.Web.Mvc;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 系统好的案例
    /// </summary>
    public class SystemGoodBadController : BaseSystemAdmin
    {
        /// <summary>
        /// 模板文件
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/SystemGoodBad/";

        /// <summary>
        /// Renders the list shell; the rows themselves are fetched afterwards by the POST overload
        /// below.
        /// </summary>
        [HttpGet]
        public ActionResult List()
        {
            // List_Arg_Pre is expected to put MvcClassID and Template into ViewData; a missing
            // entry reads as null, so the ToString calls below would throw.
            List_Arg_Pre();
            // Repeated query keys arrive joined by commas, so Split(',')[0] keeps only the first
            // value.
            ViewData["ExtendFunctionName"] = ((string)Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");//返回值作为已经操作的对象，返回”“表示没有扩展字段
            // The same class id is used for both id and typeid, so the type tree opens rooted at
            // the current class.
            ViewData["dataTreeUrl"] = "/Manage/SystemGoodBad/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.List.ToString(), base.GetUser().F_Name);
            // The view path is basepath, then the template folder, then the file; with Template
            // "Default" it resolves to .../SystemGoodBad/Default/List.cshtml.
            return View((basepath + ViewData["Template"].ToString() + "/List.cshtml"));
        }

        /// <summary>
        /// Returns one page of records as JSON with total, timeOut and rows. Template, MvcMarkName,
        /// MvcClassID and FromValue are bound but not read; every filter comes from Request.Form or
        /// Request.QueryString.
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // The page size defaults to 10 when rows is absent, and PageSizeCookie then gets the
            // final say on the value used.
            int rows = ((string)Request.Form["rows"] ?? "").DefaultIsNullOrEmpty(10);
            rows = PageUtils.PageSizeCookie(rows);

            #region
            var Params = new T_SystemGoodBadParams();
            // When no class or status filter is posted, the fixed defaults given here are passed
            // to the query unchanged.
            Params.F_TypeId = ((string)Request.Form["SearchClassID"] ?? "").DefaultIsNullOrEmpty(17063);
            Params.F_MarkStatus = ((string)Request.Form["SearchMarkStatus"] ?? "").DefaultIsNullOrEmpty(9999);
            Params.F_ModuleInfoId = ((string)Request.QueryString["ModuleInfoId"] ?? "").DefaultIsNullOrEmpty(0);
            Params.F_ModuleMarkName = ((string)Request.QueryString["ModuleMarkName"] ?? "").DefaultIsNullOrEmpty("");
            Params.F_SearchType = ((string)Request.Form["SearchName"] ?? "").DefaultIsNullOrEmpty("");
            string SearchKey = ((string)Request.Form["SearchKey"] ?? "").DefaultIsNullOrEmpty("");
            // SearchName picks which single field SearchKey filters on; a key of "id" that is not
            // a number becomes 0, and any other SearchName leaves SearchKey unused.
            switch (Params.F_SearchType.Trim().ToLower())
            {
                case "name":
                    Params.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    Params.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    Params.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    Params.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
            }
            Params.F_SearchDateType = ((string)Request.Form["SearchTimeType"] ?? "").DefaultIsNullOrEmpty("1");
            // A date bound is set only when text is posted. DateTime.Parse throws on text it
            // cannot read, and nothing in this method catches that.
            if (((string)Request.Form["SearchTimeBegin"] ?? "").DefaultIsNullOrEmpty("") != "")
            {
                Params.F_DateBegin = DateTime.Parse(((string)Request.Form["SearchTimeBegin"] ?? "").DefaultIsNullOrEmpty(""));
            }
            if (((string)Request.Form["SearchTimeEnd"] ?? "").DefaultIsNullOrEmpty("") != "")
            {
                Params.F_DateEnd = DateTime.Parse(((string)Request.Form["SearchTimeEnd"] ?? "").DefaultIsNullOrEmpty(""));
            }
            // RealForId stays empty, so only the sort string built below reaches GetPager.
            var RealForId = "";
            var RealForType = "";
            var nameValue = ((string)Request.Form["sort"] ?? "").DefaultIsNullOrEmpty("");
            var ascValue = ((string)Request.Form["order"] ?? "").DefaultIsNullOrEmpty("");
            // Builds the ORDER BY text from the grid's comma-separated sort and order values. Only
            // names that match an entity field pass, and only asc or desc is copied as a
            // direction. For example, sort "F_Name,bogus,F_Id" with order "desc,asc" gives "F_Name
            // desc,F_Id".
            if (!string.IsNullOrEmpty(nameValue))
            {
                var AStr = nameValue.Split(',');
                var AType = ascValue.Split(',');
                var orderParts = new List<string>();
                for (var i = 0; i < AStr.Length; i++)
                {
                    var column = AStr[i].Trim();
                    if (!IsEntityField(column))
                    {
                        continue;
                    }
                    // Directions are matched by position in the original list, so a skipped column
                    // still uses up its slot, and a column with no matching entry sorts with no
                    // direction.
                    var direction = i < AType.Length ? AType[i].Trim().ToLower() : "";
                    if (direction == "asc" || direction == "desc")
                    {
                        orderParts.Add(column + " " + direction);
                    }
                    else
                    {
                        orderParts.Add(column);
                    }
                }
                RealForType = string.Join(",", orderParts);
            }
            // The page number defaults to 1 when page is not posted.
            var pager = T_SystemGoodBad.GetPager(Params, RealForId, RealForType, ((string)Request.Form["page"] ?? "").DefaultIsNullOrEmpty(1), rows);
            #endregion

            // The log records the filter object as JSON together with the page number and page
            // size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.List.ToString(), base.GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(Params, false) + string.Format("第{0}页，每页{1}条。", ((string)Request.Form["page"] ?? "").DefaultIsNullOrEmpty(1), rows));
            dynamic data = new ExpandoObject();
            data.total = pager.rowCount;
            data.timeOut = pager.timeUse;
            data.rows = pager.Data;
            MelteLio.Common.Model.AjaxModelNewVersion.AjaxModel MdBase = BaseAdmin.succ();
            MdBase.Data = data;
            // Only MdBase.Data is serialized, so the reply is just the total, timeOut and rows
            // object, without the success wrapper around it.
            return Content(MelteLio.Common.Helper.Json.ToJson(MdBase.Data, false));
        }


        /// <summary>
        /// Accepts a sort column only when it equals, ignoring case, either the property name or
        /// the database column name of a field in the T_SystemGoodBad metadata. Null or empty names
        /// are rejected, which keeps arbitrary text out of the sort string.
        /// </summary>
        private static bool IsEntityField(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            foreach (var field in T_SystemGoodBad.Meta.Fields)
            {
                if (string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(field.ColumnName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the form for editing a record when F_Id is given, or a prefilled blank record when
        /// it is not.
        /// </summary>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = ((string)Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");//返回值作为已经操作的对象，返回”“表示没有扩展字段
            // The type tree can be rooted at ExtendFunctionClassId, but only when ExtendFunction
            // is true. For example, ExtendFunction=true&ExtendFunctionClassId=12 roots it at 12;
            // otherwise, or when that id is 0, MvcClassID from ViewData is used.
            bool IsExtendFunction = ((string)Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            int TypeIdExn = 0;
            if (IsExtendFunction)
            {
                TypeIdExn = ((string)Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            TypeIdExn = (TypeIdExn == 0) ? ViewData["MvcClassID"].DefaultIsNullOrEmpty(0) : TypeIdExn;
            ViewData["dataTreeUrl"] = "/Manage/SystemGoodBad/Action_GetTypeComboxTree?ParentID=" + TypeIdExn + "&MarkType=ALL&isThis=true";
            T_SystemGoodBad Model = new T_SystemGoodBad();
            int _F_Id = ((string)Request.QueryString["F_Id"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            int _MvcClassID = ((string)Request.QueryString["MvcClassID"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            // An F_Id of 0, or one that is missing or not a number, means a new record.
            if (_F_Id != 0)
            {
                Model = T_SystemGoodBad.FindByID(_F_Id);
                if (Model == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                // The view is logged before the Guid check, so a request with a wrong Guid still
                // leaves a log entry.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.Edit.ToString(), base.GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
                // Guids are compared as lowercase strings, so a missing F_Guid never matches a
                // stored record.
                if (Model.F_Guid.ToString().ToLower() != ((string)Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // A new record takes its class from MvcClassID and its module link fields from the
                // query string, so the form opens already attached to that module item.
                if (_MvcClassID != 0)
                {
                    Model.F_TypeId = _MvcClassID;
                    Model.T_Type = T_Type.FindByID(Model.F_TypeId);
                }
                Model.F_ModuleMarkName = ((string)Request.QueryString["ModuleMarkName"] ?? "").DefaultIsNullOrEmpty("");
                Model.F_ModuleInfoId = ((string)Request.QueryString["ModuleInfoId"] ?? "").DefaultIsNullOrEmpty(0);
                Model.F_ModuleInfoGuid = ((string)Request.QueryString["ModuleInfoGuid"] ?? "").DefaultIsNullOrEmpty(Guid.Empty);
                Model.F_AddDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.Add.ToString(), base.GetUser().F_Name);
            }
            ViewData.Model = Model;
            return View((basepath + ViewData["Template"].ToString() + "/Edit.cshtml"));
        }

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation, so posted fields containing
        /// markup reach this action as they are.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Posted values are copied onto the model in one try block, and any parse failure
            // becomes a single format-error reply.
            T_SystemGoodBad Model = new T_SystemGoodBad();

            // IsNew must be posted. Any value other than "true" loads the stored record so that
            // fields not set below keep their values, and "true" starts from a new entity.
            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                Model = T_SystemGoodBad.FindByID(((string)Request.Form["F_Id"] ?? "").DefaultIsNullOrEmpty(0));
            }

            try
            {
                // Numeric and Guid fields are required: a missing value becomes "", and
                // int.Parse("") or Guid.Parse("") throws, which the catch below reports. F_Id is
                // copied even for new records.
                Model.F_Id = int.Parse(((string)Request.Form["F_Id"] ?? "").DefaultIsNullOrEmpty(""));
                Model.F_TypeId = int.Parse(((string)Request.Form["F_TypeId"] ?? "").DefaultIsNullOrEmpty(""));
                Model.F_TypeIds = ((string)Request.Form["F_TypeIds"] ?? "").DefaultIsNullOrEmpty("");
                Model.F_Name = ((string)Request.Form["F_Name"] ?? "").DefaultIsNullOrEmpty("");
                Model.F_MarkStatus = int.Parse(((string)Request.Form["F_MarkStatus"] ?? "").DefaultIsNullOrEmpty(""));
                Model.F_MarkName = ((string)Request.Form["F_MarkName"] ?? "").DefaultIsNullOrEmpty("");
                Model.F_ModuleMarkName = ((string)Request.Form["F_ModuleMarkName"] ?? "").DefaultIsNullOrEmpty("");
                Model.F_ModuleInfoId = int.Parse(((string)Request.Form["F_ModuleInfoId"] ?? "").DefaultIsNullOrEmpty(""));
                Model.F_ModuleInfoGuid = Guid.Parse(((string)Request.Form["F_ModuleInfoGuid"] ?? "").DefaultIsNullOrEmpty(""));
                Model.F_Ip = ((string)Request.Form["F_Ip"] ?? "").DefaultIsNullOrEmpty("");
                Model.F_AddUserName = ((string)Request.Form["F_AddUserName"] ?? "").DefaultIsNullOrEmpty("");
                // A new record gets its creation time, a fresh Guid and the creator id from
                // Session["UserId"]; a missing session value also ends in the catch below.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    Model.F_AddDate = DateTime.Now;
                    Model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    Model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // An update goes ahead only when the posted F_Guid matches the one stored on
                    // the loaded record, ignoring case.
                    if (Model.F_Guid.ToString().ToLower() != ((string)Request.Form["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                }
            }
            catch (Exception e)
            {
                return Content(BaseAdmin.error_message("内容输入格式有误。" + e.Message.ToString()));
            }
            // New records are inserted with Save, and existing ones are written with Update.
            // Either way, a database error comes back as an error message rather than an
            // exception.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    Model.Save();
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.Add.ToString(), base.GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
                    if (Model != null)
                    {
                        return Content(BaseAdmin.succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(BaseAdmin.error_message("添加失败"));
                    }
                }
                catch (Exception efg)
                {
                    return Content(BaseAdmin.error_message("添加失败" + efg.Message.ToString()));
                }
            }
            else
            {
                try
                {
                    Model.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.Update.ToString(), base.GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception p)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + p.Message.ToString()));
                }
            }
        }


        /// <summary>
        /// Deletion runs in two steps. The first call on a record marks it with F_MarkStatus -1
        /// (soft delete), and a later call on a record already at -1 removes its row. InfoID is a
        /// comma-separated id list, and ids with no matching record are passed over.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            string[] _F_Ids = ((string)Request.QueryString["InfoID"] ?? "").Split(',');
            // One try covers the whole loop, so the first failing id stops the loop and the reply
            // becomes an error message.
            try
            {
                for (int i = 0; i < _F_Ids.Length; i++)
                {
                    T_SystemGoodBad Model = T_SystemGoodBad.FindByID(((string)_F_Ids[i] ?? "").DefaultIsNullOrEmpty(0));
                    if (Model != null)
                    {
                        if (Model.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.Delete.ToString(), base.GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
                            Model.F_MarkStatus = -1;
                            Model.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.Remove.ToString(), base.GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
                            Model.Delete();
                        }

                    }
                }
            }
            catch (Exception e)
            {
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + e.Message));
            }
            return Content(BaseAdmin.succ_message("删除成功"));
        }

        /// <summary>
        /// Applies one action to many records. InfoID lists the record ids, InfoAction names the
        /// action and actionArg carries its argument, which is also read as an integer (0 when it
        /// is not a number).
        /// </summary>
        public ActionResult BatchAction()
        {
            string ids = ((string)Request.QueryString["InfoID"] ?? "").DefaultIsNullOrEmpty("");
            string hidAction = ((string)Request.QueryString["InfoAction"] ?? "").DefaultIsNullOrEmpty("");
            string hidArg = ((string)Request.QueryString["actionArg"] ?? "").DefaultIsNullOrEmpty("");
            int hidArgI = hidArg.DefaultIsNullOrEmpty(0);
            ids = StringHelper.ReFormatIds(ids);
            // An empty id list after ReFormatIds returns success without changing anything.
            if (string.IsNullOrWhiteSpace(ids))
            {
                return Json((BaseAdmin.succ_message("操作成功")));
            }

            #region 批量状态修改
            // Action names are matched exactly, with case, and an unknown name falls through to
            // the plain success reply at the end.
            switch (hidAction)
            {
                #region
                case "MarkStatus":
                    T_SystemGoodBad.Change_MarkStatus(ids, hidArgI);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.MarkStatus.ToString(), base.GetUser().F_Name, ids, hidArgI.ToString());
                    return Content(BaseAdmin.succ_message("切换状态成功"));
                #endregion
                #region
                case "ClassID":
                    // A target class of 0 is ignored, but the reply still reports success.
                    if (hidArgI != 0)
                    {
                        T_SystemGoodBad.Change_Type(ids, hidArg.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.ClassID.ToString(), base.GetUser().F_Name, ids, hidArgI.ToString());
                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));
                #endregion
                #region
                case "ClassIDS":
                    // The related-class list is passed on as the raw actionArg string, while the
                    // log receives its integer reading.
                    T_SystemGoodBad.Change_Types(ids, hidArg.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.ClassIDS.ToString(), base.GetUser().F_Name, ids, hidArgI.ToString());
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));
                #endregion
                #region
                // actionArg is a comma-separated list of recommend slots, and every record id is
                // added to each slot; with "3,,5", slots 3 and 5 are used and the empty entry is
                // skipped.
                case "RecommendAdd":
                    var AryIds = hidArg.DefaultIsNullOrEmpty("").Split(',');
                    for (var i = 0; i < AryIds.Length; i++)
                    {
                        var mRecommendID = AryIds[i];
                        if (!string.IsNullOrEmpty(mRecommendID))
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.SystemGoodBad.ToString(), mRecommendID.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.RecommendAdd.ToString(), base.GetUser().F_Name, hidArg, hidArgI.ToString());
                    return Content(BaseAdmin.succ_message("推荐成功"));
                #endregion
                #region
                // Works like RecommendAdd in reverse, taking all the ids out of each listed slot.
                case "RecommendRemove":
                    var AryRemoveIds = hidArg.DefaultIsNullOrEmpty("").Split(',');
                    for (var i = 0; i < AryRemoveIds.Length; i++)
                    {
                        var mRecommendID = AryRemoveIds[i];
                        if (!string.IsNullOrEmpty(mRecommendID))
                        {
                            T_Recommend.RecommendRemove(ids, ModuleMarkName.SystemGoodBad.ToString(), mRecommendID.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.RecommendRemove.ToString(), base.GetUser().F_Name, hidArg, hidArgI.ToString());
                    return Content(BaseAdmin.succ_message("移除推荐成功"));
                    #endregion
            }

            #endregion

            // Returned as a JSON result, unlike the Content replies the matched actions send.
            return Json((BaseAdmin.succ_message("操作成功")));
        }





        /// <summary>
        /// Shows one record read-only, and only when both F_Id and a matching F_Guid are supplied.
        /// </summary>
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/SystemGoodBad/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";
            var Model = T_SystemGoodBad.FindByID(((string)Request.QueryString["F_Id"] ?? "").DefaultIsNullOrEmpty(0));
            if (Model == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }
            // The Guid is checked before the view is logged, so refused requests leave no entry
            // here, unlike in Edit.
            if (Model.F_Guid.ToString().ToLower() != ((string)Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = Model;
            T_LogsBusiness.Logs_Data_View(SystemType.Manage.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModuleMarkName.SystemGoodBad.ToString(), ModelActionType.View.ToString(), base.GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
            return View((basepath + ViewData["Template"].ToString() + "/View.cshtml"));
        }
    }
}
