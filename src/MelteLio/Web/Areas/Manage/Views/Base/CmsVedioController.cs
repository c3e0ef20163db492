/*
 * Runs the management screens for CMS video entries. These cover a list page with paged JSON data,
 * an edit form with one combined add/update post, two-stage deletion, batch changes to status,
 * type and recommendations, a detail page, and two count reports that return JSON or an Excel
 * file. Each GET action first calls an inherited preparation method (List_Arg_Pre, Edit_Arg_Pre,
 * Detail_Arg_Pre) and only then reads ViewData["Template"] to build the view path under basepath.
 * An existing entry is shown or updated only when the F_Guid sent with the request matches the
 * stored Guid, ignoring case, in addition to the numeric F_Id. Most actions write a log record
 * through T_LogsBusiness, using the current user's name from GetUser().
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;
using System.Web.Security;
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Entities.Enum;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Inherits BaseCmsAdmin, which supplies GetUser and the *_Arg_Pre preparation methods called
    /// unqualified below.
    /// </summary>
    public class CmsVedioController : BaseCmsAdmin
    {
        //操作路径
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsVedio/";

        #region index页

        /// <summary>
        /// 列表
        /// </summary>
        [HttpGet]
        public ActionResult List()
        {
            //列表参数预处理
            List_Arg_Pre();
            // Only the first comma-separated value is kept. ASP.NET joins a repeated query key
            // with commas, so a duplicated ExtendFunctionName still yields one name, and a missing
            // one yields "".
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The tree source is rooted at the current class, which is used for both id and
            // typeid. For example, MvcClassID 5 gives Action_GetType_V2?id=5&typeid=5&isroot=true.
            ViewData["dataTreeUrl"] = "/Manage/CmsVedio/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            //记录日志
            T_LogsBusiness.Logs_Data_ListView(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.List.ToString(), base.GetUser().F_Name);
            // The view path is basepath, then the template folder, then the file. With Template
            // "Default" this resolves to .../CmsVedio/Default/List.cshtml.
            return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
        }

        /// <summary>
        /// 列表Data
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // The grid posts its page size as "rows". When it is absent, 10 is used.
            int PageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            // The value returned by PageUtils.PageSizeCookie replaces the posted size, and that
            // result is the one used for paging and logging.
            PageSize = PageUtils.PageSizeCookie(PageSize);

            //查询条件
            T_CmsVedioParams pm = new T_CmsVedioParams();
            // When the grid posts no class or status filter, these fixed defaults go into the
            // query parameters.
            pm.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10183);
            pm.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);

            // SearchName chooses which single parameter field receives SearchKey.
            pm.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string searchValue = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // Matching trims and lowercases, so " Name " selects the name field. Any other value
            // sets none of the four fields, and SearchKey is ignored.
            switch (pm.F_SearchType.Trim().ToLower())
            {
                case "name": pm.F_Name = searchValue.DefaultIsNullOrEmpty(""); break;
                case "id": pm.F_Id = searchValue.DefaultIsNullOrEmpty(0); break;
                case "guid": pm.F_Guid = searchValue.DefaultIsNullOrEmpty(""); break;
                case "markname": pm.F_MarkName = searchValue.DefaultIsNullOrEmpty(""); break;
            }

            // The date type defaults to "1" when not posted.
            pm.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // A date bound is set only when its field is non-empty. DateTime.Parse raises
            // FormatException on text it cannot read, and this action does not catch it.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                pm.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                pm.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            //获取排序信息
            string orderby = "";
            // This collects the sort clause as "field direction" pairs. It is passed to GetPager
            // alongside the empty orderby.
            string orderbyStr = "";
            string sort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string order = Request.Form["order"].DefaultIsNullOrEmpty("");
            if (!string.IsNullOrEmpty(sort))
            {
                // sort and order are parallel comma lists, paired by index.
                string[] tempSort = sort.Split(',');
                string[] tempOrder = order.Split(',');
                for (int i = 0; i < tempSort.Length; i++)
                {
                    string sortField = tempSort[i].Trim();
                    // A field is kept only if it is letters, digits and underscores and does not
                    // start with a digit. Rejected entries such as "F_Id desc" are skipped, but i
                    // still advances, so later fields stay paired with their own order entry.
                    if (!Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // The direction is "desc" only when the matching order entry is "desc" in any
                    // case. Anything else, including a missing entry, gives "asc".
                    string sortOrder = (i < tempOrder.Length && tempOrder[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    if (orderbyStr == "")
                    {
                        // The first pair gets a trailing space and later pairs a leading comma.
                        // For example, sort "F_SortOrder,F_Id" with order "desc" gives
                        // "F_SortOrder desc ,F_Id asc".
                        orderbyStr += sortField + " " + sortOrder + " ";
                    }
                    else
                    {
                        orderbyStr += "," + sortField + " " + sortOrder;
                    }
                }
            }

            //获取分页实体
            T_CmsVedioPager p = T_CmsVedio.GetPager(pm, orderby, orderbyStr, Request.Form["page"].DefaultIsNullOrEmpty(1), PageSize);

            //记录日志
            string logParams = MelteLio.Common.Helper.Json.ToJson(pm, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), PageSize);
            // The logged text is the JSON of the search parameters plus the page number and page
            // size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.List.ToString(), base.GetUser().F_Name, logParams);

            // The grid expects an object with total, timeOut and rows, built here from the pager's
            // row count, elapsed time and data.
            dynamic datajson = new System.Dynamic.ExpandoObject();
            datajson.total = p.rowCount;
            datajson.timeOut = p.timeUse;
            datajson.rows = p.Data;
            AjaxModel ajaxd = BaseAdmin.succ();
            ajaxd.Data = datajson;
            // Only ajaxd.Data is serialized, so the response is the bare {total, timeOut, rows}
            // object and not the AjaxModel wrapper.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxd.Data, false));
        }
        #endregion

        #region 编辑页

        //修改
        public ActionResult Edit()
        {
            //编辑参数预处理
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // ExtendFunction is read as a boolean from the first comma-separated value and
            // defaults to false.
            bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ParentId_temp = 0;
            if (ExtendFunction)
            {
                // In extend mode, the class tree's parent comes from ExtendFunctionClassId.
                ParentId_temp = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            // A zero parent falls back to MvcClassID. For example, ExtendFunction=true with
            // ExtendFunctionClassId=0 still roots the tree at the current class.
            if (ParentId_temp == 0) { ParentId_temp = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0); }
            ViewData["dataTreeUrl"] = "/Manage/CmsVedio/Action_GetTypeComboxTree?ParentID=" + ParentId_temp + "&MarkType=ALL&isThis=true";

            // A blank entity stands for a new entry when F_Id is 0 or missing.
            T_CmsVedio p = new T_CmsVedio();
            // Both ids take the first comma-separated value and default to 0.
            int Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int ClassId = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (Id != 0)
            {
                //编辑已有
                p = T_CmsVedio.FindByID(Id);
                if (p == null)
                {
                    // An unknown F_Id stops with a red message page instead of the form.
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }

                //记录日志
                T_LogsBusiness.Logs_Data_Update_View(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.Update_View.ToString(), base.GetUser().F_Name, p.F_Id, p.F_Guid, p.F_Name);

                // An existing entry opens only if the query's F_Guid matches the stored Guid,
                // ignoring case. A guessed F_Id alone is refused.
                if (p.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                //创建新内容
                if (ClassId != 0)
                {
                    // A new entry is preset to the class it was opened from, and its type entity
                    // is loaded for the form.
                    p.F_TypeId = ClassId;
                    p.T_Type = T_Type.FindByID(p.F_TypeId);
                }
                // Both dates start at the current time. The post handler sets them again for new
                // entries.
                p.F_AddDate = DateTime.Now;
                p.F_UpdateDate = DateTime.Now;

                //记录日志
                T_LogsBusiness.Logs_Data_Add_View(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.Add_Action.ToString(), base.GetUser().F_Name);
            }

            //绑定模型
            ViewData.Model = p;
            // The same Edit view serves both adding and editing.
            return View(basepath + ViewData["Template"].ToString() + "/Edit.cshtml");
        }

        /// <summary>
        /// 添加/修改
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            //接参
            T_CmsVedio p = new T_CmsVedio();
            // IsNew must be posted. Without it nothing is read or written.
            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            // Any value other than "true" loads the stored entry. "true" keeps the new empty entity,
            // and all posted fields are then copied over either one.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                p = T_CmsVedio.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            // Every field is copied from the form inside this try block. int.Parse throws when
            // F_Id, F_TypeId, F_MarkStatus, F_SortOrder or any of the four counters is empty or
            // not numeric, and the catch returns that exception's text.
            try
            {
                p.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                p.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                // F_TypeIds is stored as the raw posted text, with no parsing.
                p.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                p.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                p.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                p.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                p.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                p.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                p.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                p.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                p.F_Url = Request.Form["F_Url"].DefaultIsNullOrEmpty("");
                p.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                p.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                p.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                p.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                p.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                p.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                p.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                p.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));
                // Only new entries get their add date, adding user and a fresh Guid. Updates keep
                // the stored Guid, which the next check depends on.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    //新内容
                    p.F_AddDate = DateTime.Now;
                    // Session["UserId"] must hold integer text. If it is missing or not numeric,
                    // the exception is caught below as an input error.
                    p.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    p.F_UpdateDate = DateTime.Now;
                    p.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    p.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //更新
                    if (p.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    // On update only the update date and user change. The add date and adding user
                    // keep their stored values.
                    p.F_UpdateDate = DateTime.Now;
                    p.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // Parse and session errors are reported together with the exception message, and
                // nothing is saved.
                return Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }
            //写入事务
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // Save writes a new entry. The log that follows uses the entry's F_Id, F_Guid
                    // and F_Name.
                    p.Save();
                    //记录日志
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.Add_Action.ToString(), base.GetUser().F_Name, p.F_Id, p.F_Guid, p.F_Name);
                    if (p != null)
                        return Content(BaseAdmin.succ_message("添加成功"));
                    return Content(BaseAdmin.error_message("添加失败"));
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
                    // Update writes the changed fields of the entry loaded above.
                    p.Update();

                    //记录日志
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.Update_Action.ToString(), base.GetUser().F_Name, p.F_Id, p.F_Guid, p.F_Name);
                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
        }

        //删除
        [HttpPost]
        public ActionResult Delete()
        {
            // The ids come from the query string, comma-separated, even though the action accepts
            // only POST.
            string[] InfoID = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            try
            {
                for (int i = 0; i < InfoID.Length; i++)
                {
                    // An id that resolves to no entry is skipped silently.
                    T_CmsVedio p = T_CmsVedio.FindByID(InfoID[i].DefaultIsNullOrEmpty(0));
                    if (p != null)
                    {
                        // Deletion has two stages. An entry whose status is not -1 is marked -1
                        // and kept. An entry already at -1 is removed, so deleting an active entry
                        // twice removes it.
                        if (p.F_MarkStatus != -1)
                        {
                            //记录日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.Delete_Soft.ToString(), base.GetUser().F_Name, p.F_Id, p.F_Guid, p.F_Name);
                            p.F_MarkStatus = -1;
                            p.Update();
                        }
                        else
                        {
                            //记录日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.Delete_Remove.ToString(), base.GetUser().F_Name, p.F_Id, p.F_Guid, p.F_Name);
                            p.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop. Ids handled before it stay soft-deleted or removed.
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + ex.Message.ToString()));
            }
            return Content(BaseAdmin.succ_message("删除成功"));
        }

        //执行快捷修改操作
        public ActionResult BatchAction()
        {
            string InfoID_Params = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string InfoAction_Params = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            // The same argument is also read as an integer, for the status and type actions and
            // for logging.
            int actionArg_int = actionArg.DefaultIsNullOrEmpty(0);
            // The id list is passed through StringHelper.ReFormatIds. If the result is blank,
            // success is reported and nothing changes.
            InfoID_Params = StringHelper.ReFormatIds(InfoID_Params);
            if (string.IsNullOrWhiteSpace(InfoID_Params))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            // Action names are matched case-sensitively. Each handled case returns its own message
            // text.
            switch (InfoAction_Params)
            {
                case "MarkStatus":
                    // Every listed entry is set to the status given in actionArg.
                    T_CmsVedio.Change_MarkStatus(InfoID_Params, actionArg_int);
                    
                    //记录日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.BatchAction_MarkStatus.ToString(), base.GetUser().F_Name, InfoID_Params, actionArg_int.ToString());
                    
                    return Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassID":
                    //执行原子操作
                    if (actionArg_int != 0)
                    {
                        T_CmsVedio.Change_Type(InfoID_Params, actionArg.DefaultIsNullOrEmpty(0));
                        
                        //记录日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.BatchAction_ClassID.ToString(), base.GetUser().F_Name, InfoID_Params, actionArg_int.ToString());

                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));

                case "ClassIDS":
                    // The raw text of actionArg is passed as the related class list.
                    T_CmsVedio.Change_Types(InfoID_Params, actionArg.DefaultIsNullOrEmpty(""));
                    
                    //记录日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.BatchAction_ClassIDS.ToString(), base.GetUser().F_Name, InfoID_Params, actionArg_int.ToString());
                    
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));

                case "RecommendAdd":
                    // actionArg is a comma list of recommendation ids. Each non-empty id is
                    // applied to all listed entries, so "3,,7" applies 3 and then 7.
                    string[] RecommendIds = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendIds.Length; i++)
                    {
                        string recommendId = RecommendIds[i];
                        if (!string.IsNullOrEmpty(recommendId))
                        {
                            T_Recommend.Recommend(InfoID_Params, ModuleMarkName.CmsVedio.ToString(), recommendId.DefaultIsNullOrEmpty(0));
                        }
                    }

                    //记录日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.BatchAction_RecommendAdd.ToString(), base.GetUser().F_Name, actionArg, actionArg_int.ToString());

                    return Content(BaseAdmin.succ_message("推荐成功"));

                case "RecommendRemove":
                    // Removal parses actionArg the same way as RecommendAdd, skipping empty ids.
                    string[] RecommendRemoveIds = actionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RecommendRemoveIds.Length; i++)
                    {
                        string recommendId = RecommendRemoveIds[i];
                        if (!string.IsNullOrEmpty(recommendId))
                        {
                            T_Recommend.RecommendRemove(InfoID_Params, ModuleMarkName.CmsVedio.ToString(), recommendId.DefaultIsNullOrEmpty(0));
                        }
                    }

                    //记录日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.BatchAction_RecommendRemove.ToString(), base.GetUser().F_Name, actionArg, actionArg_int.ToString());

                    return Content(BaseAdmin.succ_message("移除推荐成功"));

                // Unknown action names fall through to the generic success reply below.
                default: break;
            }
            // This path returns through Json, while the handled cases return Content.
            return Json(BaseAdmin.succ_message("操作成功"));
        }

        /// <summary>
        /// 详情
        /// </summary>
        [HttpGet]
        public ActionResult Detail()
        {
            //详情参数预处理
            Detail_Arg_Pre();
            // The tree URL is built the same way as on the list page.
            ViewData["dataTreeUrl"] = "/Manage/CmsVedio/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            // An entry is found by F_Id with a default of 0. A miss stops with a red message.
            T_CmsVedio p = T_CmsVedio.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (p == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }

            // The detail page, like editing, needs the matching F_Guid as well as F_Id.
            if (p.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            
            //绑定模型
            ViewData.Model = p;

            //记录日志
            T_LogsBusiness.Logs_Data_View(SystemType.CMS.ToString(), ModuleMarkName.CmsVedio.ToString(), ModuleMarkName.CmsVedio.ToString(), ModelActionType.View.ToString(), base.GetUser().F_Name, p.F_Id, p.F_Guid, p.F_Name);

            // The detail view file is View.cshtml, not Detail.cshtml.
            return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");
        }
        #endregion

        #region 分类统计
        /// <summary>
        /// 分类统计
        /// </summary>
        [Enterprise_CmsFilter]
        [HttpGet]
        public ActionResult Report_Count_By_Type()
        {
            //列表参数预处理
            List_Arg_Pre();

            // The GET action only prepares parameters and renders the report page. Its data is
            // fetched by the POST overload.
            return View(basepath + ViewData["Template"].ToString() + "/Report_Count_By_Type.cshtml");
        }
        [Enterprise_CmsFilter]
        [HttpPost]
        public ActionResult Report_Count_By_Type(FormCollection FromValue)
        {
            //获取参数
            bool isFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            // begin and end are passed to the query as raw text, with no date parsing here.
            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");
            int userId = Request.Form["userId"].DefaultIsNullOrEmpty(0);
            // When IsSelf is true, the posted userId is replaced by the current user's id, so the
            // counts cover only that user's entries.
            if (Request.QueryString["IsSelf"].DefaultIsNullOrEmpty(false))
            {
                userId = GetUser().F_Id;
            }
            //抓取数据
            DataTable list = T_CmsVedio.Report_Count_By_Type(begin, end, userId);

            // The isFile query flag chooses between returning the table as JSON and writing an
            // Excel file.
            if (!isFile)
            {
                AjaxModel ajaxd = BaseAdmin.succ();
                ajaxd.Data = list;
                return Content(MelteLio.Common.Helper.Json.ToJson(ajaxd.Data, false));
            }
            //写入文件
            string filePathTemplete = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/19视频分类.xls";
            // The output name is the current time down to milliseconds plus ".xls", so two exports
            // in the same millisecond would share a name.
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string filePath = "/upload/Enterprise/Excel/" + fileName;
            List<string[]> fieldColumnMapping = new List<string[]>();
            // Each pair links a position string to a column of the returned DataTable. The table
            // must contain F_Name, F_NumCount, F_NumView and F_NumGuestBook.
            fieldColumnMapping.Add(new string[] { "0", "F_Name" });
            fieldColumnMapping.Add(new string[] { "1", "F_NumCount" });
            fieldColumnMapping.Add(new string[] { "2", "F_NumView" });
            fieldColumnMapping.Add(new string[] { "3", "F_NumGuestBook" });
            // The template is read from its mapped disk path, and the filled copy is written to
            // the mapped upload path.
            ExcelHelperTemplate.DataTableToExcel(Server.MapPath(filePathTemplete), Server.MapPath(filePath), list, 1, fieldColumnMapping, "Sheet1");

            AjaxModel ajaxd2 = BaseAdmin.succ();
            ajaxd2.Data = filePath;
            // The reply is the web-relative path of the new file, for the client to download.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxd2.Data, false));
        }

        /// <summary>
        /// 人员统计
        /// </summary>
        [Enterprise_CmsFilter]
        [HttpGet]
        public ActionResult Report_Count_By_User()
        {
            //列表参数预处理
            List_Arg_Pre();

            return View(basepath + ViewData["Template"].ToString() + "/Report_Count_By_User.cshtml");
        }
        [Enterprise_CmsFilter]
        [HttpPost]
        public ActionResult Report_Count_By_User(FormCollection FromValue)
        {
            //获取参数
            bool isFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            // This report takes only a date range and has no user filter.
            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");
            
            //抓取数据
            DataTable list = T_CmsVedio.Report_Count_By_User(begin, end);

            if (!isFile)
            {
                AjaxModel ajaxd = BaseAdmin.succ();
                ajaxd.Data = list;
                return Content(MelteLio.Common.Helper.Json.ToJson(ajaxd.Data, false));
            }
            //写入文件
            string filePathTemplete = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/20视频人员.xls";
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string filePath = "/upload/Enterprise/Excel/" + fileName;
            List<string[]> fieldColumnMapping = new List<string[]>();
            fieldColumnMapping.Add(new string[] { "0", "F_Name" });
            fieldColumnMapping.Add(new string[] { "1", "F_NumCount" });
            fieldColumnMapping.Add(new string[] { "2", "F_NumView" });
            fieldColumnMapping.Add(new string[] { "3", "F_NumGuestBook" });
            // The file is filled the same way as the type report, with the same arguments apart
            // from the template and output name.
            ExcelHelperTemplate.DataTableToExcel(Server.MapPath(filePathTemplete), Server.MapPath(filePath), list, 1, fieldColumnMapping, "Sheet1");

            AjaxModel ajaxd2 = BaseAdmin.succ();
            ajaxd2.Data = filePath;
            // As with the type report, only the file's relative path is returned.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxd2.Data, false));
        }
        #endregion
    }
}
