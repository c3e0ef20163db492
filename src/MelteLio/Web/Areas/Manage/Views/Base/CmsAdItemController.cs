/*
 * Runs the admin screens for ad items. The GET List renders the list page, and the POST List
 * returns one page of rows as JSON. Edit renders a blank or loaded form, and Action_Edit_Add saves
 * it. Delete and BatchAction act on a comma-separated set of IDs, and Detail shows one record.
 * Each view path joins basepath, ViewData["Template"] and a file name, and every action that opens
 * or updates one stored record first compares the client's F_Guid with the stored one. Each action
 * reports to T_LogsBusiness, and results go back as message or JSON text.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CmsAdItemController : BaseCmsAdmin
    {
        /// <summary>
        /// Root folder for this controller's views. With ViewData["Template"] and a file name it
        /// forms the full path, so a template value of Default resolves to basepath +
        /// "Default/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsAdItem/";

        #region 列表
        /// <remarks>
        /// Action——列表
        /// </remarks>
        [HttpGet]
        public ActionResult List()
        {
            //前置参数
            List_Arg_Pre();

            // When a query key repeats, ASP.NET joins its values with commas, so only the first
            // value is kept. The inner "" default gives Split a string to work on when the key is
            // absent.
            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");

            // The tree data URL passes the current MvcClassID as both id and typeid and marks it
            // as the root of the tree.
            ViewData["dataTreeUrl"] = "/Manage/CmsAdItem/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            //写入访问日志
            T_LogsBusiness.Logs_Data_ListView(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.List.ToString(), GetUser().F_Name);

            // ViewData["Template"] and ViewData["MvcClassID"] are read here and above, and
            // List_Arg_Pre is the only call made before them.
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }
        /// <remarks>
        /// Action——列表Post提交
        /// </remarks>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            //计算每页大小
            int pageSize = StringExpand.DefaultIsNullOrEmpty(Request.Form["rows"], 10);//获取分页每页大小
            // The requested size (10 when rows is absent) is replaced by whatever
            // PageUtils.PageSizeCookie returns, and that value is what the pager and the log both
            // use.
            pageSize = PageUtils.PageSizeCookie(pageSize);//计算浏览器每页条数限定

            //构建查询对象
            var searchEntity = new T_CmsAdItemParams();
            // With no SearchClassID the type filter is 11432, and with no SearchMarkStatus the
            // status filter is 9999. The owning ad ID comes from the query string rather than the
            // form, and it is 0 when ModuleInfoId is absent.
            searchEntity.F_TypeId = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchClassID"], 11432);
            searchEntity.F_MarkStatus = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchMarkStatus"], 9999);
            searchEntity.F_CmsAdId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ModuleInfoId"], 0);

            searchEntity.F_SearchType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchName"], "");
            string inputData = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchKey"], "");
            // SearchName picks which single field receives SearchKey, ignoring case and
            // surrounding spaces. An unrecognised or empty SearchName leaves every key field
            // unset, so the keyword plays no part in the query.
            switch (searchEntity.F_SearchType.Trim().ToLower())
            {
                case "name":
                    searchEntity.F_Name = StringExpand.DefaultIsNullOrEmpty(inputData, "");
                    break;
                case "id":
                    searchEntity.F_Id = StringExpand.DefaultIsNullOrEmpty(inputData, 0);
                    break;
                case "guid":
                    searchEntity.F_Guid = StringExpand.DefaultIsNullOrEmpty(inputData, "");
                    break;
                case "markname":
                    searchEntity.F_MarkName = StringExpand.DefaultIsNullOrEmpty(inputData, "");
                    break;
            }

            searchEntity.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeType"], "1");
            // Date bounds are parsed only when sent. Text that DateTime.Parse cannot read throws
            // out of the action before any query runs.
            if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], "") != "")
            {
                searchEntity.F_DateBegin = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], ""));
            }
            if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], "") != "")
            {
                searchEntity.F_DateEnd = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], ""));
            }

            string orderby = "";
            string orderbysql = "";
            string Sort = StringExpand.DefaultIsNullOrEmpty(Request.Form["sort"], "");
            string Order = StringExpand.DefaultIsNullOrEmpty(Request.Form["order"], "");
            // Builds the ORDER BY text from two comma lists, sort fields and directions, paired by
            // position. An empty sort leaves orderbysql empty.
            if (!String.IsNullOrEmpty(Sort))
            {
                string[] sortdatafield = Sort.Split(',');
                string[] sortorder = Order.Split(',');
                for (int i = 0; i < sortdatafield.Length; i++)
                {
                    string field = sortdatafield[i].Trim();
                    // A missing direction, or anything other than asc or desc after lowercasing,
                    // becomes empty, so the field sorts without an explicit direction.
                    string direction = i < sortorder.Length ? sortorder[i].Trim().ToLower() : "";
                    if (direction != "asc" && direction != "desc")
                    {
                        direction = "";
                    }
                    // Only plain identifiers get into the SQL text. For example, "F_Id,F_Name
                    // desc" keeps F_Id and skips the second entry, because it contains a space.
                    if (!Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // The first entry ends with a space and later ones are prefixed with a comma.
                    // Sort "F_SortOrder,F_Id" with order "desc" yields "F_SortOrder desc ,F_Id ".
                    if (orderbysql == "")
                    {
                        orderbysql = orderbysql + field + " " + direction + " ";
                    }
                    else
                    {
                        orderbysql = orderbysql + "," + field + " " + direction;
                    }
                }
            }

            //初始化分页查询对象

            T_CmsAdItemPager EntityPager = null;

            // The page number defaults to 1, and orderby is always passed as an empty string, so
            // any ordering comes only from orderbysql.
            EntityPager = T_CmsAdItem.GetPager(searchEntity, orderby, orderbysql, StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), pageSize);


            //写入列表管理日志
            T_LogsBusiness.Logs_Data_ListData(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.List.ToString(), GetUser().F_Name,
                MelteLio.Common.Helper.Json.ToJson(searchEntity) + string.Format("第{0}页，每页{1}条。", StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), pageSize));

            // The grid receives total row count, elapsed time and the rows, under the names total,
            // timeOut and rows.
            dynamic showDataPage = new ExpandoObject();
            showDataPage.total = EntityPager.rowCount;
            showDataPage.timeOut = EntityPager.timeUse;
            showDataPage.rows = EntityPager.Data;

            var result = BaseAdmin.succ();
            result.Data = showDataPage;

            // Only the Data payload is serialized, so the client gets the bare object, not the
            // success wrapper around it.
            return Content(MelteLio.Common.Helper.Json.ToJson(result.Data));
        }
        #endregion 列表

        #region 编辑
        /// <remarks>
        /// Action——编辑
        /// </remarks>
        public ActionResult Edit()
        {
            //前置参数
            Edit_Arg_Pre();

            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");

            // The ExtendFunction flag decides whether ExtendFunctionClassId is read at all. If the
            // flag is off, or the class ID resolves to 0, the tree falls back to
            // ViewData["MvcClassID"].
            bool isClassExtend = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunction"], "").Split(',')[0], false);
            int fClassID = 0;
            if (isClassExtend)
            {
                fClassID = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionClassId"], "").Split(',')[0], 0);
            }
            if (fClassID == 0)
            {
                fClassID = StringExpand.DefaultIsNullOrEmpty(ViewData["MvcClassID"], 0);
            }

            ViewData["dataTreeUrl"] = "/Manage/CmsAdItem/Action_GetTypeComboxTree?ParentID=" + fClassID + "&MarkType=ALL&isThis=true";

            T_CmsAdItem entity = new T_CmsAdItem();
            // A nonzero F_Id loads an existing record for editing, and 0 or a missing value opens
            // a blank form for a new one.
            int fId = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], "").Split(',')[0], 0);
            int fclassId = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["MvcClassID"], "").Split(',')[0], 0);

            if (fId != 0)
            {
                entity = T_CmsAdItem.FindByID(fId);
                if (entity == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                //写入访问日志
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.Update_View.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

                // The view is logged before this check, so a mismatched F_Guid is refused with a
                // message but still leaves an Update_View log entry.
                if (entity.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // For a new record the type is preset from MvcClassID (its T_Type loaded too),
                // both dates are set to now, and the owning ad comes from ModuleInfoId.
                if (fclassId != 0)
                {
                    entity.F_TypeId = fclassId;
                    entity.T_Type = T_Type.FindByID(entity.F_TypeId);
                }
                entity.F_AddDate = DateTime.Now;
                entity.F_UpdateDate = DateTime.Now;
                entity.F_CmsAdId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ModuleInfoId"], 0);
                //写入访问日志
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.Add_Action.ToString(), GetUser().F_Name);
            }
            ViewData.Model = entity;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }
        /// <remarks>
        /// Action——编辑（添加，修改）
        /// </remarks>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Adds or updates one record from form fields. IsNew must be present, and the text
            // "true" (any case) selects insert while anything else selects update.
            T_CmsAdItem entity = new T_CmsAdItem();

            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            // For an update the stored record is loaded by F_Id, so fields not posted keep their
            // stored values. The posted values then overwrite it.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                //存在记录则获取Entity重新保存
                entity = T_CmsAdItem.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], 0));
            }

            try
            {
                // Numeric and date fields use int.Parse and DateTime.Parse. A missing field
                // becomes "", which throws and is caught below, returning the exception text
                // behind a format-error message.
                entity.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                entity.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                entity.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                entity.F_CmsAdId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_CmsAdId"], ""));

                entity.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                entity.F_Url = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Url"], "");
                entity.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");

                entity.F_TimeBegin = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TimeBegin"], ""));
                entity.F_TimeEnd = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TimeEnd"], ""));
                entity.F_Image = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Image"], "");

                entity.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                entity.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                entity.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                entity.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                entity.F_ImageColor = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ImageColor"], "");

                // New rows take their add and update user from Session["UserId"] and get a fresh
                // Guid, which later edits and views must echo back.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    entity.F_AddDate = System.DateTime.Now;
                    entity.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_UpdateDate = System.DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    entity.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // An update whose F_Guid differs from the stored one is rejected here, before
                    // any write. The comparison is on lowercase text.
                    if (entity.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "").ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    entity.F_UpdateDate = System.DateTime.Now;
                    entity.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Save and Update are wrapped separately from the parsing so that a storage failure
            // returns its own message, distinct from a format error.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    entity.Save();
                    //写入访问日志
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.Add_Action.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);

                    if (entity != null)
                    {
                        return Content(BaseAdmin.succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(BaseAdmin.error_message("添加失败"));
                    }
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
                    entity.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.Update_Action.ToString(), GetUser().F_Name, entity.F_Id, entity.F_Guid, entity.F_Name);
                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception e)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + e.Message.ToString()));
                }
            }
        }
        #endregion 编辑

        #region 删除
        /// <remarks>
        /// Action——删除
        /// </remarks>
        [HttpPost]
        public ActionResult Delete()
        {
            //解析提交过来要删除的List集合各个ID
            string[] ids = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "").Split(',');

            // The first exception ends the loop and its message is returned. IDs handled before it
            // keep whatever change was already made.
            try
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    // Unparsable IDs become 0, and IDs with no record are skipped silently.
                    var item = T_CmsAdItem.FindByID(StringExpand.DefaultIsNullOrEmpty(ids[i], 0));
                    if (item != null)
                    {
                        // Deletion takes two passes. A record not yet at status -1 is only set to
                        // -1, and deleting it again while at -1 removes it.
                        if (item.F_MarkStatus != -1)
                        {
                            //写入访问日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.Delete_Soft.ToString(), GetUser().F_Name, item.F_Id, item.F_Guid, item.F_Name);

                            item.F_MarkStatus = -1;
                            item.Update();
                        }
                        else
                        {
                            //写入访问日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.Delete_Remove.ToString(), GetUser().F_Name, item.F_Id, item.F_Guid, item.F_Name);

                            item.Delete();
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
        /// <remarks>
        /// Action——批量操作（无parent字段）
        /// </remarks>
        public ActionResult BatchAction()
        {
            string strIDs = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "");
            string action = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoAction"], "");
            string actionArg = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["actionArg"], "");

            int ActionArg = StringExpand.DefaultIsNullOrEmpty(actionArg, 0);
            // The ID list is normalised by StringHelper.ReFormatIds. If nothing remains, the
            // action reports success without changing anything.
            strIDs = StringHelper.ReFormatIds(strIDs);
            if (String.IsNullOrWhiteSpace(strIDs))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }

            // InfoAction selects the operation, and its parameter is actionArg, used as an integer
            // status or type ID, or as a comma list of type IDs. An unknown action reaches the
            // final success response without doing anything.
            switch (action)
            {
                case "MarkStatus":
                    T_CmsAdItem.Change_MarkStatus(strIDs, ActionArg);//批量更改状态
                    //写入访问日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.BatchAction_MarkStatus.ToString(), GetUser().F_Name, strIDs, ActionArg.ToString());

                    return Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassID":
                    // A type ID of 0 (or unparsable text) skips the change and the log, yet the
                    // success message is still returned.
                    if (ActionArg != 0)
                    {
                        T_CmsAdItem.Change_Type(strIDs, StringExpand.DefaultIsNullOrEmpty(actionArg, 0));//批量更改类别
                        //写入访问日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.BatchAction_ClassID.ToString(), GetUser().F_Name, strIDs, ActionArg.ToString());
                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));
                case "ClassIDS":
                    T_CmsAdItem.Change_Types(strIDs, StringExpand.DefaultIsNullOrEmpty(actionArg, ""));//批量更改类别
                    //写入访问日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.BatchAction_ClassIDS.ToString(), GetUser().F_Name, strIDs, ActionArg.ToString());
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // actionArg holds recommendation type IDs separated by commas, and empty
                    // entries are skipped. For "3,,7" Recommend runs twice, for types 3 and 7,
                    // each time with the whole ID list.
                    string[] TypeIds = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < TypeIds.Length; i++)
                    {
                        string fTypeId = TypeIds[i];
                        if (!String.IsNullOrEmpty(fTypeId))
                        {
                            T_Recommend.Recommend(strIDs, ModuleMarkName.CmsAdItem.ToString(), StringExpand.DefaultIsNullOrEmpty(fTypeId, 0));
                        }
                    }

                    //写入访问日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.BatchAction_RecommendAdd.ToString(), GetUser().F_Name, actionArg, ActionArg.ToString());

                    return Content(BaseAdmin.succ_message("推荐成功"));
                case "RecommendRemove":
                    string[] TypeIds2 = StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < TypeIds2.Length; i++)
                    {
                        string fTypeId = TypeIds2[i];
                        if (!String.IsNullOrEmpty(fTypeId))
                        {
                            T_Recommend.RecommendRemove(strIDs, ModuleMarkName.CmsAdItem.ToString(), StringExpand.DefaultIsNullOrEmpty(fTypeId, 0));
                        }
                    }

                    //写入访问日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.BatchAction_RecommendRemove.ToString(), GetUser().F_Name, actionArg, ActionArg.ToString());

                    return Content(BaseAdmin.succ_message("移除推荐成功"));
            }


            return Json(BaseAdmin.succ_message("操作成功"));
        }
        #endregion 删除

        #region 详情页
        /// <remarks>
        /// Action——详情页
        /// </remarks>
        [HttpGet]
        public ActionResult Detail()
        {
            //前置参数
            Detail_Arg_Pre();

            ViewData["dataTreeUrl"] = "/Manage/CmsAdItem/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            // A missing or unparsable F_Id becomes 0 and is looked up like any other ID.
            int fId = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], 0);
            T_CmsAdItem entity = T_CmsAdItem.FindByID(fId);
            if (entity == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }
            // The lookup succeeding is not enough. The F_Guid from the query string must match
            // too, so a bare numeric ID cannot open a record.
            if (entity.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower())
            {
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = entity;
            //写入访问日志
            T_LogsBusiness.Logs_Data_View(SystemType.Cms.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModuleMarkName.CmsAdItem.ToString(), ModelActionType.View.ToString(), GetUser().F_Name, fId, entity.F_Guid, entity.F_Name);

            // The view is logged only after both checks pass, and then the View.cshtml under the
            // current template is rendered.
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion 详情页

    }
}
