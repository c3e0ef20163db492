/*
 * Serves the admin pages and AJAX endpoints for news entries: a searchable, sortable, paged list;
 * an edit form and its save action; two-step deletion; batch status, type and recommendation
 * changes; a detail page; and a count report that can be exported to an Excel file. Page actions
 * call a base *_Arg_Pre helper before reading ViewData["Template"] and ViewData["MvcClassID"],
 * which build the view path and the type-tree URL. Data access goes through static T_SystemNews
 * members and the entity's Save, Update and Delete, and most actions write a log entry through
 * T_LogsBusiness with the current user's name. Editing, viewing or saving an existing record
 * requires the caller to send the record's F_Guid along with its F_Id.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using MelteLio.Common.Utils;
using MelteLio.Common.Helper;
using MelteLio.Common.Expand;
using MelteLio.Common.Enums;
using MelteLio.Common.Model.AjaxModelNewVersion;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using MelteLio.Common;


namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 系统新闻控制器
    /// </summary>
    public class SystemNewsController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder for this module's views; each page action appends ViewData["Template"] and a
        /// file name, so a template named "Default" resolves to basepath + "Default/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/SystemNews/";

        #region 基本页面请求及跳转

        /// <summary>
        /// 列表方法
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            // Must run first: lines below call ToString on ViewData["MvcClassID"] and
            // ViewData["Template"], and a missing ViewData entry is null, so ToString would throw.
            List_Arg_Pre();

            // Repeated query keys arrive comma-joined from QueryString, so only the part before
            // the first comma is kept, e.g. "a,b" becomes "a".
            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");   //绑定扩展方法名称
            // The same class ID is sent as both id and typeid, e.g. MvcClassID 5 gives
            // "...Action_GetType_V2?id=5&typeid=5&isroot=true".
            ViewData["dataTreeUrl"] = "/Manage/SystemNews/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            #region 日志
            // Records that the list page was opened, before any data is queried.
            T_LogsBusiness.Logs_Data_ListView(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_ListView.ToString(), GetUser().F_Name);
            #endregion

            // Resolves to basepath + template + "/List.cshtml"; the rows themselves come from the
            // POST overload below.
            return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
        }

        /// <summary>
        /// 列表方法（POST回调）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size comes from the grid's "rows" field (10 when absent), then goes through
            // PageUtils.PageSizeCookie; its result is the size used for both the query and the log
            // text.
            int rows = StringExpand.DefaultIsNullOrEmpty(Request.Form["rows"], 10);
            rows = PageUtils.PageSizeCookie(rows);
            //条件参数对象赋值赋值
            T_SystemNewsParams pm = new T_SystemNewsParams()
            {
                F_TypeId = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchClassID"], 17058),
                F_MarkStatus = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchMarkStatus"], 9999),
                F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ModuleInfoId"], 0),  //模块所属信息内容ID
                F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ModuleMarkName"], ""),   //模块标识名称

                F_SearchType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchName"], ""),  //查询类型
            };
            // SearchKey only takes effect through the field chosen by SearchName in the switch
            // below.
            string Searchkey = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchKey"], "");
            // Matching is trimmed and case-insensitive, so " ID " selects the id case; an empty or
            // unknown type sets no key filter and SearchKey is ignored.
            switch (pm.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pm.F_Name = StringExpand.DefaultIsNullOrEmpty(Searchkey, "");
                    break;
                case "id":
                    // The key is converted to an int with 0 as the fallback value.
                    pm.F_Id = StringExpand.DefaultIsNullOrEmpty(Searchkey, 0);
                    break;
                case "guid":
                    pm.F_Guid = StringExpand.DefaultIsNullOrEmpty(Searchkey, "");
                    break;
                case "markname":
                    pm.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Searchkey, "");
                    break;
            }
            #region 时间范围
            // Defaults to "1" when the form sends no time type.
            pm.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeType"], "1");//字段类型  1：添加时间；2：修改时间；3：发布时间
            // Each bound is set only when posted; a non-empty value must be parseable, because
            // DateTime.Parse throws FormatException on bad text and this action does not catch it.
            if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], "") != "")
            {
                pm.F_DateBegin = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], ""));
            }
            if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], "") != "")
            {
                pm.F_DateEnd = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], ""));
            }
            #endregion

            #region 查询数据

            // Stays empty: every filter travels in pm, and only the sort text is built here.
            string where = "";
            // Filled below from the grid's sort and order fields.
            string order = "";
            string sort = StringExpand.DefaultIsNullOrEmpty(Request.Form["sort"], "");
            string orderType = StringExpand.DefaultIsNullOrEmpty(Request.Form["order"], "");
            // sort and order are parallel comma lists: the i-th direction belongs to the i-th
            // field name.
            if (!string.IsNullOrEmpty(sort))
            {
                string[] sortList = sort.Split(',');
                string[] orderList = orderType.Split(',');
                for (int i = 0; i < sortList.Length; i++)
                {
                    string sortItem = sortList[i].Trim();
                    // A field with no matching direction gets "" and then falls to "asc" below.
                    string orderItem = i < orderList.Length ? orderList[i].Trim().ToLower() : "";
                    // Only bare identifiers (a letter or underscore, then letters, digits or
                    // underscores) reach the order text; "F_Id desc" or "1x" are dropped and the
                    // loop moves on.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(sortItem, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // Directions are already lower-cased, so "DESC" passes; anything other than
                    // asc or desc becomes asc.
                    if (orderItem != "asc" && orderItem != "desc")
                    {
                        orderItem = "asc";
                    }
                    // Trace: sort "F_SortOrder,F_Id" with order "DESC" yields "F_SortOrder desc
                    // ,F_Id asc"; if the first field is skipped, the first kept field still gets
                    // no leading comma.
                    if (order == "")
                    {
                        order += sortItem + " " + orderItem + " ";
                    }
                    else
                    {
                        order += "," + sortItem + " " + orderItem;
                    }
                }
            }

            //查询
            T_SystemNewsPager pager = T_SystemNews.GetPager(pm, where, order, StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), rows);
            #endregion

            #region 日志
            // The log text joins pm serialized as JSON with the page number and page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_ListData.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(pm) + string.Format("第{0}页，每页{1}条。", StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), rows));
            #endregion

            // Grid payload: total row count, time used by the query, and the current page's rows.
            dynamic data = new System.Dynamic.ExpandoObject();
            data.total = pager.rowCount;
            data.timeOut = pager.timeUse;
            data.rows = pager.Data;

            // Only ajaxmd.Data is serialized below, so the response body is the bare object, e.g.
            // {"total":..,"timeOut":..,"rows":[..]}, without the success wrapper.
            AjaxModel ajaxmd = succ();
            ajaxmd.Data = data;
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxmd.Data));
        }

        /// <summary>
        /// 编辑方法
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();

            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");   //绑定扩展方法名称
            // Takes the first comma part of ExtendFunction as a bool, false when absent.
            bool ExtendFunction = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunction"], "").Split(',')[0], false);   //是否循环创建二级目录集合
            //绑定ID
            int extendClassId = 0;
            // Choice of tree root: with ExtendFunction=true and ExtendFunctionClassId=12 the tree
            // starts at 12; when the flag is false or the class ID parses to 0, MvcClassID is
            // used.
            if (ExtendFunction)
            {
                extendClassId = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionClassId"], "").Split(',')[0], 0);   //父级ID集合
            }
            if (extendClassId == 0)
            {
                extendClassId = StringExpand.DefaultIsNullOrEmpty(ViewData["MvcClassID"], 0);
            }
            // The combo tree starts at the chosen ID with MarkType=ALL and isThis=true.
            ViewData["dataTreeUrl"] = "/Manage/SystemNews/Action_GetTypeComboxTree?ParentID=" + extendClassId.ToString() + "&MarkType=ALL&isThis=true";

            // Starts as a blank entity; it stays that way only for the "add" branch.
            T_SystemNews editModel = new T_SystemNews();

            // F_Id of 0 (absent or unparsable) means a new record; any other value edits that
            // record.
            int F_Id = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], "").Split(',')[0], 0);  //编辑的实体ID
            int MvcClassID = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["MvcClassID"], "").Split(',')[0], 0);  //类别ID
            //更新，验证唯一参数
            if (F_Id != 0)
            {
                // A non-zero ID that matches no row ends the request with a red message page.
                editModel = T_SystemNews.FindByID(F_Id);
                if (editModel == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }

                #region 日志
                // Logged before the GUID check, so a request with a mismatched F_Guid still leaves
                // an update-view entry.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_Update_View.ToString(), GetUser().F_Name, editModel.F_Id, editModel.F_Guid, editModel.F_Name);
                #endregion

                // Both GUID texts are lower-cased, so casing in the query string does not matter;
                // any other difference stops the request.
                if (editModel.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else//获取备用类别
            {
                // With a class ID from the query, the new record is pre-set to that type and its
                // T_Type is loaded for the form.
                if (MvcClassID != 0)
                {
                    editModel.F_TypeId = MvcClassID;
                    editModel.T_Type = T_Type.FindByID(editModel.F_TypeId);
                }
                // The new record inherits module context (mark name, info ID, info GUID) from the
                // query string, with ""/0/Guid.Empty when absent.
                editModel.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ModuleMarkName"], "");  //模块标识名称
                editModel.F_ModuleInfoId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ModuleInfoId"], 0);  //模块所属信息内容ID
                editModel.F_ModuleInfoGuid = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ModuleInfoGuid"], Guid.Empty);  //模块所属信息内容唯一参数
                // These timestamps only prefill the form; Action_Edit_Add sets its own values when
                // it saves.
                editModel.F_AddDate = System.DateTime.Now;
                editModel.F_UpdateDate = System.DateTime.Now;

                #region 日志
                T_LogsBusiness.Logs_Data_Add_View(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_Add_View.ToString(), GetUser().F_Name);
                #endregion
            }
            // The view reads the same entity for both add and edit.
            ViewData.Model = editModel;
            return View(basepath + ViewData["Template"].ToString() + "/Edit.cshtml");
        }

        /// <summary>
        /// 添加/更新实体方法
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Blank entity for creation; replaced by the stored row on update.
            T_SystemNews editModel = new T_SystemNews();
            // IsNew must be posted at all; without it nothing is read or saved.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            // Any IsNew value other than "true" loads the stored row by F_Id before the form
            // values are copied over it.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                editModel = T_SystemNews.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], 0));
            }

            #region 内容赋值
            try
            {
                // The posted F_Id overwrites the entity's; on creation see the note at the Save
                // call.
                editModel.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                editModel.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                editModel.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                editModel.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                editModel.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                editModel.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                editModel.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                editModel.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                editModel.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                editModel.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                editModel.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                editModel.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                editModel.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                editModel.F_ModuleMarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleMarkName"], "");
                editModel.F_ModuleInfoId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoId"], ""));
                // F_ModuleInfoGuid must be a parseable GUID text, even for records not tied to a
                // module.
                editModel.F_ModuleInfoGuid = Guid.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ModuleInfoGuid"], ""));
                editModel.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                editModel.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                editModel.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                editModel.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                // View, guestbook, good and bad counts are taken from the form, so an update
                // writes back whatever counts were posted.
                editModel.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                editModel.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                editModel.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                editModel.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));

                // IsNew is compared as lower-case text. Only "true" creates; any other value loads
                // the existing row and is handled as an update when saving.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    editModel.F_AddDate = System.DateTime.Now;
                    // Session["UserId"] must be set; if it is missing, ToString throws and the
                    // catch below reports it as an input format error.
                    editModel.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    editModel.F_UpdateDate = System.DateTime.Now;
                    editModel.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // New records get a fresh GUID, which later edit, detail and update requests
                    // must echo back.
                    editModel.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    //验证GUID唯一参数
                    if (editModel.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "").ToLower())
                    {
                        // Returns before saving when the posted F_Guid differs from the stored
                        // one, compared case-insensitively.
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    editModel.F_UpdateDate = System.DateTime.Now;
                    editModel.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended so the caller sees which conversion failed.
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }
            #endregion

            //保存                        
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    editModel.Save();               //如果主键为自增会自动赋值到主键字段中，手工输入主键值不影响结果

                    #region 日志
                    // Logged after Save so the entry carries the saved F_Id and the generated
                    // F_Guid.
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_Add_Action.ToString(), GetUser().F_Name, editModel.F_Id, editModel.F_Guid, editModel.F_Name);
                    #endregion

                    if (editModel != null)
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
                    editModel.Update();            //除主键之外的所有属性会更新到数据库，无自增和手工输入时影响结果同Session方法

                    #region 日志
                    // Logged only after Update returns; a failed update is reported through the
                    // catch instead.
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_Update_Action.ToString(), GetUser().F_Name, editModel.F_Id, editModel.F_Guid, editModel.F_Name);
                    #endregion

                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
        }

        /// <summary>
        /// 单实体删除(支持批量删除)
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma list; each entry becomes an int with 0 as the fallback, and IDs
            // that match no row are skipped.
            string[] infoIds = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "").Split(',');
            try
            {
                // An exception ends the loop: with "3,4,5" failing on 4, record 3 keeps its change
                // and 5 is untouched.
                for (int i = 0; i < infoIds.Length; i++)
                {
                    T_SystemNews editModel = T_SystemNews.FindByID(StringExpand.DefaultIsNullOrEmpty(infoIds[i], 0));
                    if (editModel != null)
                    {
                        // Deleting is two-step: the first Delete on ID 7 sets F_MarkStatus to -1
                        // and keeps the row; a second Delete on 7 removes it.
                        if (editModel.F_MarkStatus != -1)   //判断是否已假删除，如果已假删除，将直接删除（物理删除）。
                        {
                            #region 日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_DeleteSoft.ToString(), GetUser().F_Name, editModel.F_Id, editModel.F_Guid, editModel.F_Name);
                            #endregion

                            //假删除
                            editModel.F_MarkStatus = -1;
                            editModel.Update();
                        }
                        else
                        {
                            #region 日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_DeleteRemove.ToString(), GetUser().F_Name, editModel.F_Id, editModel.F_Guid, editModel.F_Name);
                            #endregion

                            editModel.Delete();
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
            //infoIDS
            string infoIds = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "");
            //操作
            string actionType = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoAction"], "");
            //参数执行方法执行方法(flag、enabled)同一
            string actionArg = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["actionArg"], "");
            //参数
            int classIDorflag = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            // The ID list is normalized by StringHelper.ReFormatIds before any batch call uses it.
            infoIds = StringHelper.ReFormatIds(infoIds);//重组ID串

            // An empty list returns success without touching any record.
            if (string.IsNullOrWhiteSpace(infoIds)) { return Json(succ_message("操作成功")); }
            // Action names are matched exactly, including case.
            switch (actionType)
            {
                #region 切换状态
                case "MarkStatus":
                    // classIDorflag is actionArg converted to int (0 when absent) and becomes the
                    // new status for every listed ID.
                    T_SystemNews.Change_MarkStatus(infoIds, classIDorflag);

                    #region 日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_BatchAction_MarkStatus.ToString(), GetUser().F_Name, infoIds, classIDorflag.ToString());
                    #endregion

                    return Content(succ_message("切换状态成功"));
                #endregion

                #region 更换类别
                case "ClassID":
                    // A target type of 0 skips the change and the log, yet still reports success.
                    if (classIDorflag != 0)
                    {
                        T_SystemNews.Change_Type(infoIds, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));

                        #region 日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_BatchAction_ClassID.ToString(), GetUser().F_Name, infoIds, classIDorflag.ToString());
                        #endregion

                    }
                    return Content(succ_message("更换类别成功"));
                #endregion

                #region 更换相关类别
                case "ClassIDS":
                    // Related types are passed as the raw actionArg text, not the int conversion.
                    T_SystemNews.Change_Types(infoIds, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));

                    #region 日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_BatchAction_ClassIDS.ToString(), GetUser().F_Name, infoIds, classIDorflag.ToString());
                    #endregion

                    return Content(succ_message("更换相关类别成功"));
                #endregion

                #region 添加推荐
                case "RecommendAdd":
                    // actionArg is a comma list of recommendation IDs; empty entries are skipped,
                    // so "2,,5" applies 2 and 5, each to the whole infoIds list.
                    string[] recommendIdAdd = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < recommendIdAdd.Length; i++)
                    {
                        string recommendIdItem = recommendIdAdd[i];
                        if (!string.IsNullOrEmpty(recommendIdItem))
                        {
                            T_Recommend.Recommend(infoIds, ModuleMarkName.SystemNews.ToString(), StringExpand.DefaultIsNullOrEmpty(recommendIdItem, 0));
                        }
                    }

                    #region 日志
                    // The log receives actionArg in the position where the other cases pass
                    // infoIds.
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_BatchAction_RecommendAdd.ToString(), GetUser().F_Name, actionArg, classIDorflag.ToString());
                    #endregion

                    return Content(succ_message("推荐成功"));
                #endregion

                #region 移除推荐
                case "RecommendRemove":
                    // Mirrors the add case: each non-empty recommendation ID is removed from all
                    // listed news IDs.
                    string[] recommendIdRemove = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < recommendIdRemove.Length; i++)
                    {
                        string recommendIdItem = recommendIdRemove[i];
                        if (!string.IsNullOrEmpty(recommendIdItem))
                        {
                            T_Recommend.RecommendRemove(infoIds, ModuleMarkName.SystemNews.ToString(), StringExpand.DefaultIsNullOrEmpty(recommendIdItem, 0));
                        }
                    }

                    #region 日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_BatchAction_RecommendRemove.ToString(), GetUser().F_Name, actionArg, classIDorflag.ToString());
                    #endregion

                    return Content(succ_message("移除推荐成功"));
                #endregion

                // Unknown actions change nothing and fall through to the JSON success reply.
                default:
                    break;

            }
            return Json(succ_message("操作成功"));
        }

        /// <summary>
        /// 详细
        /// </summary>
        /// <returns></returns>         
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();

            ViewData["dataTreeUrl"] = "/Manage/SystemNews/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            // Unlike Edit, F_Id is not split on commas here; the whole query value goes into the
            // int conversion.
            T_SystemNews editModel = T_SystemNews.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], 0));  //编辑的实体ID
            if (editModel == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            //验证唯一参数
            if (editModel.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }

            ViewData.Model = editModel;

            #region 日志
            // Logged only after the record is found and the GUID matches.
            T_LogsBusiness.Logs_Data_View(SystemType.SYS.ToString(), ModuleMarkName.SystemNews.ToString(), ModuleMarkName.SystemNews.ToString(), ModelActionType.Data_View.ToString(), GetUser().F_Name, editModel.F_Id, editModel.F_Guid, editModel.F_Name);
            #endregion

            // Renders View.cshtml, not a separate detail file.
            return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");
        }
        #endregion

        #region 统计方法

        /// <summary>
        /// 统计报表（页面）
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Enterprise_SystemFilter]
        public ActionResult Report_Count_By_CommonModel()
        {
            // Prepares the same ViewData as the list page before building the report view path.
            List_Arg_Pre();

            return View(basepath + ViewData["Template"].ToString() + "/Report_Count_By_CommonModel.cshtml");
        }

        /// <summary>
        /// 统计报表（查询）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Enterprise_SystemFilter]
        public ActionResult Report_Count_By_CommonModel(FormCollection FromValue)
        {
            // isFile switches between a JSON reply and an Excel export; isSelf limits the counts
            // to the session user.
            bool isFile = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["isFile"], false);
            bool isSelf = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["isSelf"], false);

            int userId = 0;
            // With isSelf the report gets the session's user ID; otherwise it gets 0.
            // Session["UserId"] must be set when isSelf is true.
            if (isSelf) { userId = int.Parse(Session["UserId"].ToString()); }

            // Begin and end are passed on as raw strings; nothing here parses them.
            string beginTime = StringExpand.DefaultIsNullOrEmpty(Request.Form["begin"], "");
            string endTime = StringExpand.DefaultIsNullOrEmpty(Request.Form["end"], "");

            DataTable excelDT = T_SystemNews.Report_Count_By_CommonModel(userId, beginTime, endTime);

            // Without isFile the DataTable itself is serialized as the response body.
            if (!isFile)
            {
                AjaxModel ajaxmd = succ();
                ajaxmd.Data = excelDT;
                return Content(MelteLio.Common.Helper.Json.ToJson(ajaxmd.Data));
            }
            else
            {
                #region 导出

                //定义模板相对路径 
                string excelPath = "/App_Themes/Skin_Enterprise/Template/Excel/04公共模块统计.xls";
                //定义新文件名格式 
                string excelName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
                //保存新文件相对路径 
                string saveExcelPath = "/upload/Enterprise/Excel/" + excelName;

                //读取Excel填充数据相关设定和数据源（DataTable数据源需要填充的列数， DataTable的列名 Excel需要填充的列数数组，对应DataTable名称数组）
                List<string[]> excelF = new List<string[]>();
                // Each pair maps an Excel column index to a DataTable column: column 0 gets
                // F_Name, column 1 gets F_Num.
                excelF.Add(new string[] { "0", "F_Name" });
                excelF.Add(new string[] { "1", "F_Num" });

                //导出excle
                ExcelHelperTemplate.DataTableToExcel(Server.MapPath(excelPath), Server.MapPath(saveExcelPath), excelDT, 1, excelF, "Sheet1");

                // The reply carries the saved file's relative path, not its content.
                AjaxModel ajaxmd = succ();
                ajaxmd.Data = saveExcelPath;
                return Content(MelteLio.Common.Helper.Json.ToJson(ajaxmd.Data));
                #endregion

            }
        }

        #endregion

    }
}
