/*
 * Serves the admin screens for CMS model records: a list page with a paged JSON query, an edit
 * form with its posted save, a two-step delete, batch changes, and a read-only detail page. Each
 * page action first calls its inherited *_Arg_Pre helper, then reads Template and MvcClassID from
 * ViewData and resolves its view as basepath + Template + file name. A record is reached by its id
 * together with its Guid, and the Guid is checked on edit, update and detail. Views and changes
 * are recorded through T_LogsBusiness.
 */
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CmsModelController : BaseCmsAdmin
    {
        /// <summary>
        /// Root folder of this controller's views. The Template subfolder and the view file name
        /// are appended to it.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsModel/";
        /// <summary>
        /// 页面列表视图
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            // Template and MvcClassID are read from ViewData below but are not set in this method,
            // so this call comes first.
            List_Arg_Pre();
            // Only the first comma-separated piece is kept, so "a,b" gives "a". A missing value
            // becomes "".
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The type tree is rooted at the current class, which is passed as both id and typeid.
            ViewData["dataTreeUrl"] = "/Manage/CmsModel/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.ListView.ToString(), GetUser().F_Name);
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }
        /// <summary>
        /// 查询列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            int pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            //防止datagrid异常
            pageSize = PageUtils.PageSizeCookie(pageSize);
            // When no class or status is posted, the defaults 10176 and 9999 go to the query as
            // they are.
            T_CmsModelParams parm = new T_CmsModelParams();
            parm.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10176);
            parm.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            parm.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            var SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // Exactly one text or id filter is set, chosen by SearchName without regard to case or
            // surrounding spaces. For SearchName " ID " and SearchKey "42", F_Id becomes 42. An
            // unrecognised type leaves every text filter empty, so only class, status and date
            // narrow the search.
            switch (parm.F_SearchType.Trim().ToLower())
            {
                case "name":
                    parm.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    parm.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "markname":
                    parm.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "guid":
                    parm.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
            }
            // The date type defaults to "1" when not posted.
            parm.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Each date bound is set only when it is given. Text that is present but not a date
            // makes DateTime.Parse throw, and this method does not catch that.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                parm.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                parm.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            // This stays empty and is passed as the second GetPager argument. Sorting goes only
            // through orderby.
            string order = "";
            string orderby = "";
            string sortname = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string sortorder = Request.Form["order"].DefaultIsNullOrEmpty("");
            // The sort fields and directions are paired by index. A field with no matching
            // direction gets an empty direction, which leaves ordering to the query's default. For
            // sort "F_Id,F_Name" and order "desc", the result is "F_Id desc ,F_Name ".
            if (!string.IsNullOrEmpty(sortname))
            {
                string[] lstname = sortname.Split(',');
                string[] lstorder = sortorder.Split(',');
                for (int s = 0; s < lstname.Length; s++)
                {
                    string name = lstname[s].Trim();
                    string dir = s < lstorder.Length ? lstorder[s].Trim().ToLower() : "";
                    // A field that is not a plain identifier is dropped. So is a field whose
                    // direction is anything other than asc, desc or empty, so "F_Id" with order
                    // "up" is left out entirely. This keeps only letters, digits and underscores
                    // in the ORDER BY text.
                    if (!Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$") || (dir != "asc" && dir != "desc" && dir != ""))
                    {
                        continue;
                    }
                    // The first term ends with a space, and later terms are joined with a leading
                    // comma.
                    if (orderby == "")
                    {
                        orderby = orderby + name + " " + dir + " ";
                    }
                    else
                    {
                        orderby = orderby + "," + name + " " + dir + "";
                    }
                }
            }
            // An empty orderby, whether nothing was posted or every field was dropped, falls back
            // to " f_sortorder asc ". The page number defaults to 1.
            T_CmsModelPager pager = T_CmsModel.GetPager(parm, order, orderby.DefaultIsNullOrEmpty(" f_sortorder asc "), Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);
            // The log entry holds the search parameters as JSON, followed by the page number and
            // page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.ListView.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(parm) + "" + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize));
            // Only r.Data is serialised, so the client receives total, timeOut and rows without
            // the AjaxModel envelope.
            dynamic result = new ExpandoObject();
            result.total = pager.rowCount;
            result.timeOut = pager.timeUse;
            result.rows = pager.Data;
            AjaxModel r = succ();
            r.Data = result;
            return Content(MelteLio.Common.Helper.Json.ToJson(r.Data));
        }
        /// <summary>
        /// 编辑添加
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");

            // The first comma-separated piece of ExtendFunction is read as a boolean and defaults
            // to false.
            bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int MvcClassID_new = 0;
            if (ExtendFunction)
            {
                // ExtendFunctionClassId roots the type tree only when ExtendFunction is true and
                // the id is non-zero. Otherwise the check below falls back to MvcClassID from
                // ViewData.
                MvcClassID_new = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (MvcClassID_new == 0)
            {
                MvcClassID_new = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }

            ViewData["dataTreeUrl"] = "/Manage/CmsModel/Action_GetTypeComboxTree?ParentID=" + MvcClassID_new + "&MarkType=ALL&isThis=true";
            T_CmsModel model = new T_CmsModel();

            // A non-zero F_Id opens the existing record for editing. Zero, including a missing or
            // empty value, prepares a new record instead.
            int F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (F_Id != 0)
            {
                model = T_CmsModel.FindByID(F_Id);
                if (model == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // The view log is written before the Guid check, so a request that then fails the
                // check is still logged.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.UpdateView.ToString(), GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                // The query must carry the record's Guid, compared without regard to case, so a
                // bare id cannot open the form. A missing F_Guid never matches.
                if (model.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // A new record opened from within a class starts in that class, and its T_Type is
                // loaded for the form.
                if (MvcClassID != 0)
                {
                    model.F_TypeId = MvcClassID;
                    model.T_Type = T_Type.FindByID(model.F_TypeId);
                }
                model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.AddAction.ToString(), GetUser().F_Name);
            }
            this.ViewData.Model = model;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }
        /// <summary>
        /// 编辑添加
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // The action carries ValidateInput(false), so posted fields such as F_Info may contain
            // markup without being rejected by request validation.
            T_CmsModel model = new T_CmsModel();
            // IsNew must be posted. Any value other than "true", compared without regard to case,
            // is treated as an update and loads the stored row, so fields this method does not
            // assign keep their stored values.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            else if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // When no row exists for the id, model is null. The first assignment below then
                // throws into the catch, and the input-format error is returned.
                model = T_CmsModel.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            // Every numeric and boolean field must be posted. A missing value becomes "", and
            // int.Parse or bool.Parse throw on it. The catch returns the exception message with
            // the format error, and nothing is saved.
            try
            {
                // F_Id is taken from the form on both add and update.
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_EnInfo = Request.Form["F_EnInfo"].DefaultIsNullOrEmpty("");
                string F_IsSingle_string = Request.Form["F_IsSingle"].DefaultIsNullOrEmpty("");
                model.F_IsSingle = bool.Parse(F_IsSingle_string);
                model.F_NumInfo = Request.Form["F_NumInfo"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                model.F_Img = Request.Form["F_Img"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_IsComment = bool.Parse(Request.Form["F_IsComment"].DefaultIsNullOrEmpty(""));
                model.F_IsShowCommentList = bool.Parse(Request.Form["F_IsShowCommentList"].DefaultIsNullOrEmpty(""));
                model.F_IsGood = bool.Parse(Request.Form["F_IsGood"].DefaultIsNullOrEmpty(""));
                model.F_IsBad = bool.Parse(Request.Form["F_IsBad"].DefaultIsNullOrEmpty(""));

                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");

                // On add, both the add and update stamps are set to now and to the session user.
                // Session "UserId" must be present, or ToString throws into the catch.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    model.F_AddDate = DateTime.Now;
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A Guid is issued only here. Later edit, detail and update requests must
                    // carry it.
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // An update is refused unless the posted Guid matches the stored one, so a
                    // changed F_Id alone cannot overwrite another row.
                    if (model.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }

                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Persisting is kept apart from field assignment, so a save or update failure is
            // reported as such rather than as a format error.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    model.Save();
                    // The log is written after Save, so it records the model's F_Id as it stands
                    // after saving.
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.AddAction.ToString(), GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                    if (model == null)
                    {
                        return Content(error_message("添加失败"));
                    }
                    return Content(succ_message("添加成功"));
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
                    // Update writes the model loaded and filled above, and any failure returns its
                    // exception message.
                    model.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.UpdateAction.ToString(), GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }

        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // The ids come from the query string as a comma-separated list, even though the action
            // is POST only.
            string[] InfoID = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            try
            {
                for (int i = 0; i < InfoID.Length; i++)
                {
                    // An id that yields no row is skipped.
                    T_CmsModel obj = T_CmsModel.FindByID(InfoID[i].DefaultIsNullOrEmpty(0));
                    if (obj != null)
                    {
                        // Deletion takes two steps. The first call marks the record with status
                        // -1, and a call on a record already at -1 removes the row. An exception
                        // stops the loop, so records earlier in the list stay changed.
                        if (obj.F_MarkStatus != -1)
                        {
                            //回收
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.DeleteSoft.ToString(), GetUser().F_Name, obj.F_Id, obj.F_Guid, obj.F_Name);
                            obj.F_MarkStatus = -1;
                            obj.Update();
                        }
                        else
                        {
                            //彻底删除
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.DeleteRemove.ToString(), GetUser().F_Name, obj.F_Id, obj.F_Guid, obj.F_Name);
                            obj.Delete();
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
        /// 批量操作
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            var InfoID = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            // The id list is normalised before use. If nothing is left, the check below reports
            // success without changing anything.
            InfoID = StringHelper.ReFormatIds(InfoID);
            var InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            var actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            // This is the numeric form of actionArg, used for status and class.
            int tid = actionArg.DefaultIsNullOrEmpty(0);
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                return Json(succ_message("操作成功"));
            }
            // The action name must match exactly, including case.
            switch (InfoAction)
            {
                case "MarkStatus":
                    // The status is applied as given, including 0 when actionArg is missing.
                    T_CmsModel.Change_MarkStatus(InfoID, tid);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.BatchActionMarkStatus.ToString(), GetUser().F_Name, InfoID, tid.ToString());
                    return Content(succ_message("切换状态成功"));
                case "ClassID":
                    // A move to class 0 is skipped, yet success is still returned.
                    if (tid != 0)
                    {
                        T_CmsModel.Change_Type(InfoID, actionArg.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.BatchActionClassID.ToString(), GetUser().F_Name, InfoID, tid.ToString());
                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":
                    // Here actionArg is passed on as the raw string.
                    T_CmsModel.Change_Types(InfoID, actionArg.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.BatchActionClassIDS.ToString(), GetUser().F_Name, InfoID, tid.ToString());
                    return Content(succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // Each non-empty comma-separated recommend type is applied to all selected
                    // ids, so an argument of "3,,5" applies types 3 and 5.
                    string[] rids = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int r = 0; r < rids.Length; r++)
                    {
                        var rid = rids[r];
                        if (!string.IsNullOrEmpty(rid))
                        {
                            T_Recommend.Recommend(InfoID, ModuleMarkName.CmsModel.ToString(), rid.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.BatchActionRecommendAdd.ToString(), GetUser().F_Name, actionArg, tid.ToString());
                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    string[] gids = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int g = 0; g < gids.Length; g++)
                    {
                        var gid = gids[g];
                        if (!string.IsNullOrEmpty(gid))
                        {
                            T_Recommend.RecommendRemove(InfoID, ModuleMarkName.CmsModel.ToString(), gid.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.BatchActionRecommendRemove.ToString(), GetUser().F_Name, actionArg, tid.ToString());
                    return Content(succ_message("移除推荐成功"));
            }

            // An unknown action changes nothing and returns the generic success through Json
            // rather than Content.
            return Json(succ_message("操作成功"));
        }
        /// <summary>
        /// 查看
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
        {
            // This runs before Template and MvcClassID are read from ViewData.
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CmsModel/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            T_CmsModel model = T_CmsModel.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (model == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            // The same id-plus-Guid rule as Edit applies.
            if (model.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            this.ViewData.Model = model;
            // Unlike Edit, the view is logged only after the record is found and the Guid matches.
            T_LogsBusiness.Logs_Data_View(SystemType.Manage.ToString(), ModuleMarkName.CmsModel.ToString(), ModuleMarkName.CmsModel.ToString(), ModelActionType.View.ToString(), GetUser().F_Name, model.F_Id, model.F_Guid, model.F_Name);
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
    }
}
