/*
 * Backs the management screens for CMS nodes: paged list data, the edit form, add or update,
 * delete, batch actions, the detail view, and tree data for the pickers. The GET views call a base
 * preparation helper first and then read ViewData["Template"] and ViewData["MvcClassID"] to build
 * the view path and the tree URL. The write actions read posted or query values into a T_CmsNode
 * and check its Guid against the request before changing a stored record. They then persist
 * through the entity's Save, Update or Delete and record each step through T_LogsBusiness. Replies
 * are views, JSON, or message strings built by base-class helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common;
using MelteLio.Common.Model.AjaxModelNewVersion;
using SystemType = MelteLio.Entities.Enum.SystemType;
using ModelActionType = MelteLio.Entities.Enum.ModelActionType;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Inherits request_get, request_form, GetUser, the *_Arg_Pre helpers and the succ/error/page
    /// message builders from BaseCmsAdmin; every action here relies on them.
    /// </summary>
    public class CmsNodeController : BaseCmsAdmin
    {
        /// <summary>
        /// Root folder of this module's views: the full view path is basepath +
        /// ViewData["Template"] + "/List.cshtml" (or Edit, View), so Template picks the skin
        /// subfolder.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsNode/";

        //List
        [HttpGet]
        public ActionResult List()
        {
            // Must run before ViewData["MvcClassID"] and ViewData["Template"] are read below; if
            // either entry were missing, its ToString() call would throw.
            List_Arg_Pre();

            //扩展功能
            ViewData["ExtendFunctionName"] = request_get("ExtendFunctionName").Split(',')[0].DefaultIsNullOrEmpty("");

            //相关逻辑功能
            ViewData["dataTreeUrl"] = "/Manage/CmsNode/Action_GetCmsNodeTree?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            // Writes a list-view log entry under the current user's name, so GetUser() has to
            // return a user here.
            T_LogsBusiness.Logs_Data_ListView(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.查看列表.ToString(), GetUser().F_Name);

            // For example, Template "Default" gives
            // "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsNode/Default/List.cshtml".
            return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
        }

        //List
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            #region Args
            // Page size comes from the grid's posted "rows" and defaults to 10.
            int PageSize = request_form("rows").DefaultIsNullOrEmpty(10);
            // The value returned by PageUtils.PageSizeCookie is the size actually used for paging
            // and logging.
            PageSize = PageUtils.PageSizeCookie(PageSize);

            // All filters travel to GetPager in this params object; strWhere below stays empty.
            T_CmsNodeParams searchJson = new T_CmsNodeParams();
            // The parent filter defaults to 10177 and the status filter to 9999 when the form
            // omits them.
            searchJson.F_FatherId = request_form("SearchClassID").DefaultIsNullOrEmpty(10177);
            searchJson.F_MarkStatus = request_form("SearchMarkStatus").DefaultIsNullOrEmpty(9999);

            searchJson.F_SearchType = request_form("SearchName").DefaultIsNullOrEmpty("");
            string key = request_form("SearchKey").DefaultIsNullOrEmpty("");
            // SearchName picks the single field that SearchKey fills; it is trimmed and
            // lower-cased, so " ID " matches "id". An unknown name leaves all four fields unset
            // and the key is ignored.
            switch (searchJson.F_SearchType.Trim().ToLower())
            {
                case "id":
                    // The key is converted to int with 0 as its default.
                    searchJson.F_Id = key.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    searchJson.F_Guid = key.DefaultIsNullOrEmpty("");
                    break;
                case "name":
                    searchJson.F_Name = key.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    searchJson.F_MarkName = key.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }

            // The date type defaults to "1", which the inline comment marks as the add-date.
            searchJson.F_SearchDateType = request_form("SearchTimeType").DefaultIsNullOrEmpty("1");//默认添加时间
            // Each date bound is set only when present; DateTime.Parse throws FormatException on
            // text it cannot read, and nothing in this action catches it.
            if (request_form("SearchTimeBegin").DefaultIsNullOrEmpty("") != "")
            {
                searchJson.F_DateBegin = DateTime.Parse(request_form("SearchTimeBegin").DefaultIsNullOrEmpty(""));
            }
            if (request_form("SearchTimeEnd").DefaultIsNullOrEmpty("") != "")
            {
                searchJson.F_DateEnd = DateTime.Parse(request_form("SearchTimeEnd").DefaultIsNullOrEmpty(""));
            }
            #endregion

            #region where
            string strWhere = "";
            #endregion

            #region orderby
            // Builds the ORDER BY text from the comma-separated "sort" and "order" lists posted by
            // the grid.
            string strOrderBy_JQDataTable = "";
            string strjsort = request_form("sort").DefaultIsNullOrEmpty("");
            string strjorder = request_form("order").DefaultIsNullOrEmpty("");
            if (!string.IsNullOrEmpty(strjsort))
            {
                string[] st_strjsort = strjsort.Split(',');
                string[] st_strjorder = strjorder.Split(',');
                for (int i = 0; i < st_strjsort.Length; i++)
                {
                    string sortName = st_strjsort[i].Trim();
                    // Only plain identifiers (letter or underscore, then letters, digits or
                    // underscores) are kept; any other sort name is skipped along with its order.
                    if (!Regex.IsMatch(sortName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // Orders pair with names by index; a missing entry, or anything other than
                    // "desc", becomes "asc".
                    string sortOrder = (i < st_strjorder.Length && st_strjorder[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Traced: sort "f_name,f_id" with order "desc" gives "f_name desc " and then
                    // ",f_id asc", so the result is "f_name desc ,f_id asc".
                    if (strOrderBy_JQDataTable == "")
                    {
                        strOrderBy_JQDataTable += sortName + " " + sortOrder + " ";
                    }
                    else
                    {
                        strOrderBy_JQDataTable += "," + sortName + " " + sortOrder;
                    }
                }
            }
            #endregion

            #region page
            // Holds the requested page index from "page", default 1, not a page count.
            int TotalPageNum = request_form("page").DefaultIsNullOrEmpty(1);
            #endregion

            // An empty sort string falls back to " f_sortorder asc ".
            var resultPage = T_CmsNode.GetPager(searchJson, strWhere, strOrderBy_JQDataTable.DefaultIsNullOrEmpty(" f_sortorder asc "), TotalPageNum, PageSize);

            // The log detail is the search params as JSON followed by the page number and page
            // size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.查看列表.ToString(), GetUser().F_Name, Common.Helper.Json.ToJson(searchJson, false) + string.Format("第{0}页，每页{1}条。", TotalPageNum, PageSize));

            // Shapes the result as the grid expects: total row count, elapsed time and the rows.
            dynamic p = new System.Dynamic.ExpandoObject();
            p.total = resultPage.rowCount;
            p.timeOut = resultPage.timeUse;
            p.rows = resultPage.Data;

            //新的包装类
            AjaxModel ajaxModel = succ();
            ajaxModel.Data = p;
            // Only ajaxModel.Data is serialised, so the wrapper's own fields built by succ() are
            // not part of the reply.
            return Content(Common.Helper.Json.ToJson(ajaxModel.Data, false));
        }

        //Edit
        public ActionResult Edit()
        {
            // Fills the ViewData entries that this action reads below, such as MvcClassID and
            // Template.
            Edit_Arg_Pre();

            // Supplies the list of CMS models for the model dropdown in the form.
            ViewData["DroupInfo_CmsModel"] = T_CmsModel.GetItemList(false);

            //扩展功能
            ViewData["ExtendFunctionName"] = request_get("ExtendFunctionName").Split(',')[0].DefaultIsNullOrEmpty("");
            bool ExtendFunction = request_get("ExtendFunction").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ExtendFunctionClassId = 0;
            if (ExtendFunction)
            {
                ExtendFunctionClassId = request_get("ExtendFunctionClassId").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (ExtendFunctionClassId == 0)
            {
                ExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }

            //相关逻辑功能
            ViewData["dataTreeUrl"] = "/Manage/CmsNode/Action_GetCmsNodeTree?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            // A fresh entity serves as the model for add mode; edit mode replaces it with the
            // stored record.
            T_CmsNode entity = new T_CmsNode();

            // Only the first comma-separated value of each query parameter is used; a missing or
            // empty one becomes 0.
            int parm_F_Id = request_get("F_Id").Split(',')[0].DefaultIsNullOrEmpty(0);
            int parm_MvcClassID = request_get("MvcClassID").Split(',')[0].DefaultIsNullOrEmpty(0);
            // A non-zero F_Id means edit mode; 0 means add mode.
            if (parm_F_Id != 0)
            {
                entity = T_CmsNode.FindByID(parm_F_Id);
                if (entity == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }

                // The edit-view log is written before the Guid check, so a request that fails the
                // check is still logged.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.编辑查看.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);//编辑记录LOG

                // Opening a record needs its Guid as well as its id; the comparison ignores case,
                // and a missing F_Guid compares as empty.
                if (entity.F_Guid.ToString().ToLower() != request_get("F_Guid").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // In add mode, a MvcClassID from the query preselects the node's type and loads
                // that T_Type for the form.
                if (parm_MvcClassID != 0)
                {
                    entity.F_TypeId = parm_MvcClassID;
                    entity.T_Type = T_Type.FindByID(entity.F_TypeId);
                }
                entity.F_AddDate = DateTime.Now;
                entity.F_UpdateDate = DateTime.Now;

                T_LogsBusiness.Logs_Data_Add_View(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.添加信息.ToString(), GetUser().F_Name);//添加记录LOG
            }


            ViewData.Model = entity;
            return View(basepath + ViewData["Template"].ToString() + "/Edit.cshtml");
        }

        //add edit
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // For a new node this blank entity is filled from the form; for an update it is
            // replaced by the stored record.
            T_CmsNode entity = new T_CmsNode();

            // IsNew decides between add and update, so a post without it is refused before
            // anything is read.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }

            // Any IsNew other than "true" (case-insensitive) means update. If no record has that
            // F_Id, entity is null, the next line throws, and the catch below returns the
            // format-error message.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                entity = T_CmsNode.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            try
            {
                // int.Parse of an empty string throws, so every numeric field must be posted; any
                // parse failure is caught below and returned with the exception text.
                entity.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                // F_TypeId is always set to 10177, whatever the form holds.
                entity.F_TypeId = 10177;

                entity.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("").ToString();
                entity.F_SeoKeyword = Request.Form["F_SeoKeyword"].DefaultIsNullOrEmpty("").ToString();
                entity.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("").ToString();
                entity.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("").ToString();
                entity.F_Url = Request.Form["F_Url"].DefaultIsNullOrEmpty("").ToString();
                entity.F_FatherId = int.Parse(Request.Form["F_FatherId"].DefaultIsNullOrEmpty(""));
                entity.F_Path = Request.Form["F_Path"].DefaultIsNullOrEmpty("").ToString();

                entity.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));

                entity.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                entity.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("").ToString();

                entity.F_ItemCount = int.Parse(Request.Form["F_ItemCount"].DefaultIsNullOrEmpty(""));

                entity.F_ItemAllCount = int.Parse(Request.Form["F_ItemAllCount"].DefaultIsNullOrEmpty(""));

                entity.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("").ToString();

                entity.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                entity.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                entity.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                entity.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));

                // F_CmsModelId and F_Type are taken from the form only for new nodes; an update
                // keeps the stored values.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    entity.F_CmsModelId = int.Parse(Request.Form["F_CmsModelId"].DefaultIsNullOrEmpty(""));
                    entity.F_Type = Request.Form["F_Type"].DefaultIsNullOrEmpty("").ToString();

                    entity.F_AddDate = DateTime.Now;

                    // A missing Session["UserId"] throws here and is reported through the same
                    // catch.
                    entity.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_UpdateDate = DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // The new Guid is the value that Edit, Detail and later updates compare
                    // against.
                    entity.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    // An update goes ahead only if the posted F_Guid matches the stored one,
                    // ignoring case.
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
            // The depth check runs after parsing: a parent whose GetNodeLevel is 2 or more is
            // refused, while a parent at level 1 is accepted. When no node has id F_FatherId, the
            // check is skipped.
            T_CmsNode T_CmsNodeParent = T_CmsNode.FindByID(entity.F_FatherId);
            if (T_CmsNodeParent != null && T_CmsNode.GetNodeLevel(T_CmsNodeParent) >= 2)
            {
                return Content(error_message("菜单层级不能超过两级。"));
            }

            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // The node is saved first, and GetUpdatePath works from the saved entity; a
                    // second Update then stores the computed path.
                    entity.Save();
                    entity.F_Path = T_CmsNode.GetUpdatePath(entity);
                    entity.Update();

                    T_Type newType = new T_Type();
                    // Models 1, 4, 5, 6, 7, 8, 11, 13 and 14 all do the same work. Each creates a
                    // T_Type through NewsTypeInit from the node name, the model's F_NumInfo and
                    // "App-Cms", stores the new type id as text in F_Type, and saves again. Any
                    // other model id keeps the posted F_Type.
                    switch (entity.F_CmsModelId)
                    {
                        case 1://文章分类
                            // If no CmsModel has this id, reading F_NumInfo throws, and the outer
                            // catch returns the add-failed message.
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 4://下载分类
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 5://图集分类
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 6://单页分类
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 7://链接分类
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 8://询价
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 11://帮助分类
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 14://范例分类
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        case 13://规格分类
                            newType = T_Type.NewsTypeInit(entity.F_Name, T_CmsModel.FindByID(entity.F_CmsModelId).F_NumInfo.DefaultIsNullOrEmpty(0), "App-Cms");
                            entity.F_Type = newType.F_Id.ToString();//加关联
                            entity.Update();
                            break;
                        default:
                            break;
                    }

                    // The add log runs after the path and type updates, so it records the final
                    // F_Id, Guid and name.
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.添加信息.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);//创建记录LOG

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
                    // The first Update stores the posted fields; the path is then recomputed from
                    // them and written by the second Update.
                    entity.Update();
                    entity.F_Path = T_CmsNode.GetUpdatePath(entity);
                    entity.Update();
                    // The update is logged only after both writes succeed.
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.更新信息.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);//更新记录LOG
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
        }


        //Delete
        [HttpPost]
        public ActionResult Delete()
        {
            // Ids come from the query string as a comma-separated list, even though the action is
            // POST-only.
            string[] arrayID = request_get("InfoID").DefaultIsNullOrEmpty("").Split(',');
            try
            {
                for (int i = 0; i < arrayID.Length; i++)
                {
                    // Blank or unknown ids find no record and are skipped without error.
                    T_CmsNode entity = T_CmsNode.FindByID(arrayID[i].DefaultIsNullOrEmpty(0));
                    if (entity != null)
                    {
                        // Deletion happens in two stages. A node not yet marked -1 is only marked
                        // -1 (soft delete). Deleting a node already at -1 removes it. For example,
                        // status 1 becomes -1 on the first delete, and a second delete removes the
                        // record.
                        if (entity.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.软删除.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);//软删除记录LOG
                            entity.F_MarkStatus = -1;
                            entity.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.物理删除.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);//物理删除记录LOG
                            entity.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop, and nodes handled before it stay changed.
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(succ_message("删除成功"));
        }

        //批量操作，支持单删除，支持批量的，支持单状态改变，也支持都改变
        public ActionResult BatchAction()
        {
            string InfoID = request_get("InfoID").DefaultIsNullOrEmpty("");
            string strAction = request_get("InfoAction").DefaultIsNullOrEmpty("");//执行的动作
            string strActionArg = request_get("actionArg").DefaultIsNullOrEmpty("");//动作参数
            // The action argument is also parsed as an int (default 0) for the status and class
            // branches and for the logs.
            int intActionArg = strActionArg.DefaultIsNullOrEmpty(0);
            // The id list is normalised by ReFormatIds before use; if it ends up blank, the action
            // reports success without changing anything.
            InfoID = Common.Utils.StringHelper.ReFormatIds(InfoID);

            if (string.IsNullOrWhiteSpace(InfoID))
            {
                return Json(succ_message("操作成功"));
            }

            // Action names are matched exactly, including case.
            switch (strAction)
            {
                case "MarkStatus":
                    {
                        // The status is set to whatever number actionArg carries; the inline
                        // comment notes there is no fixed default.
                        T_CmsNode.Change_MarkStatus(InfoID, intActionArg);//需要有默认行为写死，不然传什么是什么

                        T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.批量切换状态.ToString(), GetUser().F_Name, InfoID, intActionArg.ToString());//切换状态记录LOG

                        return Content(succ_message("切换状态成功"));
                    }

                case "ClassID"://批量序列化更改某个值，比如树形结构
                    {
                        // A zero or non-numeric argument skips the type change and its log, but
                        // the reply still reports success.
                        if (intActionArg != 0)
                        {
                            T_CmsNode.Change_Type(InfoID, strActionArg.DefaultIsNullOrEmpty(0));
                            T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.批量切换类别.ToString(), GetUser().F_Name, InfoID, intActionArg.ToString());//切换类别记录LOG
                        }
                        return Content(succ_message("更换类别成功"));
                    }

                case "ClassIDS"://批量序列化更改某个值，比如逗号包围的系列，比如参数特征
                    {
                        // The raw argument text is passed through unparsed, since this branch
                        // takes a list of types.
                        T_CmsNode.Change_Types(InfoID, strActionArg.DefaultIsNullOrEmpty(""));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.批量切换更多类别.ToString(), GetUser().F_Name, InfoID, intActionArg.ToString());//切换更多类别记录LOG
                        return Content(succ_message("更换相关类别成功"));
                    }

                case "RecommendAdd"://推荐并添加，此代码说明支持多个ID做推荐
                    {
                        // actionArg is a comma-separated list of recommendation ids; each
                        // non-empty one is applied to every id in InfoID.
                        string[] array = strActionArg.DefaultIsNullOrEmpty("").Split(',');//推荐控制语句
                        for (int i = 0; i < array.Length; i++)
                        {
                            string item = array[i];
                            if (!string.IsNullOrEmpty(item))
                            {
                                T_Recommend.Recommend(InfoID, ModuleMarkName.CmsNode.ToString(), item.DefaultIsNullOrEmpty(0));
                            }
                        }
                        // This log receives strActionArg where the other branches pass InfoID.
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.批量推荐信息.ToString(), GetUser().F_Name, strActionArg, intActionArg.ToString());//推荐信息记录LOG
                        return Content(succ_message("推荐成功"));
                    }
                case "RecommendRemove"://取消推荐，此代码说明支持多个ID做推荐
                    {
                        string[] array = strActionArg.DefaultIsNullOrEmpty("").Split(',');//推荐控制语句
                        for (int i = 0; i < array.Length; i++)
                        {
                            string item = array[i];
                            if (!string.IsNullOrEmpty(item))
                            {
                                // Removal mirrors RecommendAdd: each non-empty recommendation id
                                // is removed from every id in InfoID.
                                T_Recommend.RecommendRemove(InfoID, ModuleMarkName.CmsNode.ToString(), item.DefaultIsNullOrEmpty(0));
                            }
                        }
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.批量取消推荐.ToString(), GetUser().F_Name, strActionArg, intActionArg.ToString());//取消推荐记录LOG
                        return Content(succ_message("移除推荐成功"));
                    }

                // An unknown action falls through to a JSON success reply, while the known
                // branches return Content.
                default:
                    break;
            }

            return Json(succ_message("操作成功"));
        }

        //Detail
        [HttpGet]
        public ActionResult Detail()
        {
            // Prepares the ViewData entries that the tree URL and the view path below depend on.
            Detail_Arg_Pre();

            ViewData["DroupInfo_CmsModel"] = T_CmsModel.GetItemList(false);

            //相关逻辑功能
            ViewData["dataTreeUrl"] = "/Manage/CmsNode/Action_GetCmsNodeTree?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            // The record must exist, and its Guid must match the query, before the detail view is
            // shown.
            T_CmsNode entity = T_CmsNode.FindByID(request_get("F_Id").DefaultIsNullOrEmpty<int>(0));
            if (entity == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }

            if (entity.F_Guid.ToString().ToLower() != request_get("F_Guid").DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }

            ViewData.Model = entity;

            // Unlike Edit, the view is logged only after the Guid check passes.
            T_LogsBusiness.Logs_Data_View(SystemType.Logs.ToString(), ModuleMarkName.CmsNode.ToString(), ModuleMarkName.CmsNode.ToString(), ModelActionType.查看信息.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);//查看记录LOG

            return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");
        }

        #region 相关文章分类函数
        /// <summary>
        /// Supplies lazy-loading tree data. With id=0 it returns the typeid node alone; otherwise
        /// it returns the children of id, provided that node's path contains typeid.
        /// </summary>
        public ActionResult Action_GetCmsNodeTree(int id = 0, int typeid = 0, bool isroot = true, bool isall = false)
        {
            int parentid = 0;
            // A non-zero id overrides typeid as the node to expand: id=0 with typeid=5 gives
            // parentid 5, while id=12 with typeid=5 gives 12.
            if (typeid.DefaultIsNullOrEmpty(0) != 0)
            {
                parentid = typeid.DefaultIsNullOrEmpty(0);
            }
            if (id.DefaultIsNullOrEmpty(0) != 0)
            {
                parentid = id.DefaultIsNullOrEmpty(0);
            }

            var thisParent = T_CmsNode.FindByID(parentid);//当前对象的自己

            if (id == 0) //指定为顶级分类
            {
                List<classItemV2> list_item = new List<classItemV2>();
                classItemV2 item = new classItemV2();
                item.id = thisParent.F_Id;
                item.text = thisParent.F_Name;
                // A node that has items is sent "closed", so the tree fetches its children when
                // the node is expanded; a node with no items is "open".
                item.state = (thisParent.F_ItemCount > 0) ? "closed" : "open";
                item.count = thisParent.F_ItemCount;
                list_item.Add(item);
                return Json(list_item, JsonRequestBehavior.AllowGet);
            }
            else //非指定顶级分类
            {
                if (thisParent == null)
                {
                    // Returning null from an MVC action gives an empty response.
                    return null;
                }

                // The scope test is a substring search for typeid's text in the node's F_Path.
                if (thisParent.F_Path.IndexOf(typeid.ToString()) < 0)//指定的id超出指定的范围
                {
                    return null;
                }

                // Loads all direct children of parentid, with int.MaxValue as the count.
                var list2 = T_CmsNode.GetListByDirectFatherCode(parentid, int.MaxValue, "");
                List<classItemV2> list_item = new List<classItemV2>();
                foreach (var info in list2)
                {
                    classItemV2 item = new classItemV2();
                    item.id = info.F_Id;
                    item.text = info.F_Name;
                    item.state = (info.F_ItemCount > 0) ? "closed" : "open";
                    item.count = info.F_ItemCount;
                    list_item.Add(item);
                }

                // On the first root request (as the List, Edit and Detail URLs send it, with id
                // equal to typeid and isroot=true), the children are wrapped under the root node
                // itself.
                if (isroot && id == typeid)
                {
                    List<object> list_result = new List<object>();
                    var TopParent = T_CmsNode.FindByID(typeid);
                    list_result.Add(new
                    {
                        id = TopParent.F_Id,
                        text = TopParent.F_Name,
                        iconCls = "icon-tree",
                        children = list_item
                    });
                    return Json(list_result, JsonRequestBehavior.AllowGet);
                }
                else
                {
                    return Json(list_item, JsonRequestBehavior.AllowGet);
                }
            }
        }


        /// <summary>
        /// Supplies combobox tree data: a positive ParentID returns that subtree filtered by
        /// MarkType (default "ALL"), and anything else is wrapped under a synthetic top node with
        /// id 0.
        /// </summary>
        public ActionResult Action_GetCmsNodeComboxTree(int? ParentID, string MarkType, bool ShowID = false, bool isThis = false, bool isAllStatus = false)
        {
            var result = new List<object>();
            IList list = null;
            // isThis and isAllStatus are passed straight to GetListTreeByParentId; a null ParentID
            // becomes 0.
            list = T_CmsNode.GetListTreeByParentId(ParentID.DefaultIsNullOrEmpty(0), isThis, isAllStatus);

            if (ParentID > 0)
            {
                return ToJsonResult((List<object>)T_CmsNode.Child_List_Loop(list, ShowID, MarkType.DefaultIsNullOrEmpty("ALL")));
            }

            // The synthetic top node lets the user choose "top level" as a parent; its children
            // always use the "ALL" filter.
            result.Add(new { id = 0, text = " 一级分类或顶级分类 ", iconCls = "icon-tree", children = (List<object>)T_CmsNode.Child_List_Loop(list, ShowID, "ALL") });
            if (list == null)
            {
                result.Add(new { id = 0, text = " 一级分类或顶级分类 ", iconCls = "icon-tree" });
            }

            return ToJsonResult(result);
        }
        #endregion

        #region 其他函数
        /// <summary>
        /// Rebuilds every node's path first and then its counts; any exception message is returned
        /// to the caller.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult ReSetTree()
        {
            try
            {
                T_CmsNode.ReSetPath();
                T_CmsNode.ReSetCount();
                return Content(succ_message("重置功能树成功"));
            }
            catch (Exception ex)
            {
                return Content(error_message("重置功能树失败，错误信息：" + ex.Message));
            }
        }
        #endregion

    }
}
