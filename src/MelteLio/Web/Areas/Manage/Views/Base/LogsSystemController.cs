/*
 * Serves the management pages for system log records: a searchable, sortable, paged list, an edit
 * form, a combined add and update handler, a two-stage delete, batch changes and a detail view.
 * The page actions List, Edit and Detail each call their matching *_Arg_Pre step first. Only after
 * that step do they read ViewData["Template"] and ViewData["MvcClassID"] to build the view path
 * and the tree URL. Editing a stored record, the update path and Detail all compare the record's
 * F_Guid with a caller-supplied Guid and stop with a message when the two differ. Writes go
 * through T_LogsSystem entity methods and its batch Change_* helpers.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Enums;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using XCode;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 系统公共日志响应类
    /// </summary>
    [Enterprise_SystemFilter]
    public class LogsSystemController : BaseSystemAdmin
    {
        //页面路径
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/LogsSystem/";

        /// <summary>
        /// 页面列表数据
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            //列表预处理
            List_Arg_Pre();
            //处理参数
            ViewData["ExtendFunctionName"] = ((Request.QueryString["ExtendFunctionName"] ?? "").Split(','))[0].DefaultIsNullOrEmpty("");

            //匹配栏目ID左侧树
            ViewData["dataTreeUrl"] = "/Manage/LogsSystem/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            // The view path is basepath followed by the ViewData["Template"] folder; a template
            // value "Default" resolves to
            // ~/Areas/Manage/Views/DefaultSkin/Modules/01Base/LogsSystem/Default/List.cshtml.
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// 页面列表 - 列表数据展示
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {

            // Page size comes from the grid's posted "rows", with 10 as the fallback given to
            // DefaultIsNullOrEmpty, and is then passed through PageUtils.PageSizeCookie before it
            // reaches GetPager.
            int rows = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            rows = PageUtils.PageSizeCookie(rows);
            // Filters that are not posted keep the fallbacks given here; SystemMarkName is read
            // from the query string while the other filters come from the form.
            T_LogsSystemParams SearchPars = new T_LogsSystemParams()
            {
                F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(17064),
                F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999),
                F_SystemMarkName = Request.QueryString["SystemMarkName"].DefaultIsNullOrEmpty(""),
                F_ModuleMarkName = Request.Form["SearchModuleNmae"].DefaultIsNullOrEmpty(""),
                F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty(""),
            };

            string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");

            // SearchName chooses the single field that receives SearchKey, compared after trimming
            // and lower-casing, so " ID " matches "id"; an empty or unknown type leaves SearchKey
            // unused.
            switch (SearchPars.F_SearchType.Trim().ToLower())
            {
                case "name":
                    SearchPars.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // The id and infoid cases convert SearchKey to int through
                    // DefaultIsNullOrEmpty with 0 as its fallback; the other cases keep it as a
                    // string.
                    SearchPars.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    SearchPars.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    SearchPars.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "infoid":
                    SearchPars.F_ModuleInfoId = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "infoguid":
                    SearchPars.F_ModuleInfoGuid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }

            // SearchTimeType is passed on as F_SearchDateType with "1" when absent; each bound of
            // the date range is set only when its field is non-empty, so either end can stay open.
            SearchPars.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                SearchPars.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                SearchPars.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            //排序
            var OrderBy = "";

            // sort and order are parallel comma lists from the grid, paired by position.
            var sort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            var order = Request.Form["order"].DefaultIsNullOrEmpty("");
            if (!string.IsNullOrEmpty(sort))
            {
                string[] mySort = sort.Split(',');
                string[] myOrder = order.Split(',');
                for (var i = 0; i < mySort.Length; i++)
                {
                    string sortField = mySort[i].Trim();
                    // Only plain identifiers pass this pattern, so a field such as "F_Id;x" is
                    // skipped before it can enter the ORDER BY text; the index still advances,
                    // keeping later fields paired with their own order entry.
                    if (!Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$")) continue;
                    string sortOrder = i < myOrder.Length ? myOrder[i].Trim().ToLower() : "";
                    // A missing direction, or any value other than asc or desc, is written as an
                    // empty direction.
                    if (sortOrder != "asc" && sortOrder != "desc") sortOrder = "";
                    // Worked example: sort "F_Id,F_AddDate" with order "desc,asc" gives "F_Id desc
                    // " after the first pass and "F_Id desc ,F_AddDate asc" after the second.
                    if (OrderBy == "") OrderBy += (sortField) + " " + (sortOrder) + " ";
                    else OrderBy += (",") + (sortField) + " " + (sortOrder);
                }
            }
            //实例化分页类--PAGER
            T_LogsSystemPager Pager = T_LogsSystem.GetPager(SearchPars, "",
                                                                   OrderBy,
                                                                   Request.Form["page"].DefaultIsNullOrEmpty(1),
                                                                   rows);

            // The grid payload carries the total row count, the query time reported by the pager,
            // and the rows of the current page.
            dynamic ResultData = new System.Dynamic.ExpandoObject();

            ResultData.total = Pager.rowCount;
            ResultData.timeOut = Pager.timeUse;
            ResultData.rows = Pager.Data;

            AjaxModel AjaxInfo = succ();
            AjaxInfo.Data = ResultData;

            // Only AjaxInfo.Data is serialized, so the response body is the total/timeOut/rows
            // object itself rather than the wrapper built by succ().
            return Content(MelteLio.Common.Helper.Json.ToJson(AjaxInfo.Data, false));

        }

        /// <summary>
        /// 编辑
        /// </summary>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            // Query values are split on commas and only the first segment is used, so a repeated
            // parameter arriving as "a,b" yields "a".
            ViewData["ExtendFunctionName"] = ((Request.QueryString["ExtendFunctionName"] ?? "").Split(','))[0].DefaultIsNullOrEmpty("");
           

            // The class tree root comes from ExtendFunctionClassId only when ExtendFunction is
            // true and that id is non-zero; otherwise it falls back to ViewData["MvcClassID"].
            Boolean tmpExtendFunction = ((Request.QueryString["ExtendFunction"] ?? "").Split(','))[0].DefaultIsNullOrEmpty(false);
            int TypeID = 0;
            if (tmpExtendFunction)
            {
                TypeID = (Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (TypeID == 0){
                TypeID = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            //ClassTree
            ViewData["dataTreeUrl"] = "/Manage/LogsSystem/Action_GetTypeComboxTree?ParentID=" + TypeID + "&MarkType=ALL&isThis=true";

            //实例化
            T_LogsSystem info = new T_LogsSystem();

            int id = ((Request.QueryString["F_Id"] ?? "").Split(','))[0].DefaultIsNullOrEmpty(0);
            int MvcClassID = ((Request.QueryString["MvcClassID"] ?? "").Split(','))[0].DefaultIsNullOrEmpty(0);

            // A non-zero F_Id means editing a stored record; zero means a blank record for adding.
            if (id != 0)
            {
                //信息ID存在则依据信息ID获取所有相关内容(编辑)
                info = T_LogsSystem.FindByID(id);

                if (info == null)
                {
                    return Content(page_return_message("信息不存在。"));
                }

                // The stored Guid must match the F_Guid in the link, compared case-insensitively,
                // so a numeric id on its own does not open the record.
                if (info.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。"));
                }
            }
            else
            {
                //信息ID不存在则为默认的初始信息（添加），所属栏目ID使用链接中的值
                if (MvcClassID != 0)
                {
                    // The new record is pre-assigned to the category from the link, and its T_Type
                    // is looked up by that id; with MvcClassID 0 no category is set.
                    info.F_TypeId = MvcClassID;
                    info.T_Type = T_Type.FindByID(info.F_TypeId);

                }

                // AddDate and SystemMarkName are only defaults for the form; nothing is saved
                // here.
                info.F_AddDate = DateTime.Now;
                info.F_SystemMarkName = Request.QueryString["SystemMarkName"].DefaultIsNullOrEmpty("");

            }

            ViewData.Model = info;

            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }
        /// <summary>
        /// 添加、编辑独立处理函数
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {

            T_LogsSystem info = new T_LogsSystem();

            // IsNew must be posted; its value decides between insert and update for the whole
            // request and is read again at each branch.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }

            // Any value other than "true" loads the stored record. For "true" the fields below are
            // written onto a fresh instance.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // For an update the stored record is loaded first, so the Guid check below
                // compares against the stored value rather than a posted one.
                info = T_LogsSystem.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            try
            {
                
                // Every posted field overwrites the entity. int.Parse and Guid.Parse throw on
                // empty or malformed input, and the catch turns that into a format error carrying
                // the exception message, so the numeric fields and F_ModuleInfoGuid must always be
                // posted. F_Guid is never taken from the form.
                info.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                info.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                info.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                info.F_SystemMarkName = Request.Form["F_SystemMarkName"].DefaultIsNullOrEmpty("");
                info.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                info.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                info.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                info.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                info.F_ModuleMarkName = Request.Form["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                info.F_ModuleInfoId = int.Parse(Request.Form["F_ModuleInfoId"].DefaultIsNullOrEmpty(""));
                info.F_ModuleInfoGuid = Guid.Parse(Request.Form["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(""));
                info.F_Url = Request.Form["F_Url"].DefaultIsNullOrEmpty("");
                info.F_Controller = Request.Form["F_Controller"].DefaultIsNullOrEmpty("");
                info.F_Action = Request.Form["F_Action"].DefaultIsNullOrEmpty("");
                info.F_ArgGet = Request.Form["F_ArgGet"].DefaultIsNullOrEmpty("");
                info.F_ArgPost = Request.Form["F_ArgPost"].DefaultIsNullOrEmpty("");
                info.F_TimeUse = int.Parse(Request.Form["F_TimeUse"].DefaultIsNullOrEmpty(""));
                info.F_Ip = Request.Form["F_Ip"].DefaultIsNullOrEmpty("");
                info.F_IpCnName = Request.Form["F_IpCnName"].DefaultIsNullOrEmpty("");
                info.F_Brower = Request.Form["F_Brower"].DefaultIsNullOrEmpty("");
                info.F_AddUserName = Request.Form["F_AddUserName"].DefaultIsNullOrEmpty("");

                //如果是添加则添加相关信息
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    // A new record gets the current time, the user id from Session["UserId"] and a
                    // freshly generated Guid.
                    info.F_AddDate = DateTime.Now;
                    info.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    info.F_Guid = Guid.NewGuid();

                }
                else
                {
                    //否则进行唯一参数校验，防止传入恶意参数。
                    if (info.F_Guid.ToString().ToLower() != (Request.Form["F_Guid"].DefaultIsNullOrEmpty("")).ToLower())
                    {
                        // A mismatch returns before Update runs, so the fields assigned above are
                        // never persisted.
                        return Content(error_message("唯一参数校验异常。"));
                    }
                }
            }
            catch (Exception ex)
            {

                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            // Inserts use Save and updates use Update, and each path reports its own exception
            // message.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    
                    info.Save();
                    if (info != null)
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
                    info.Update();
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }

            }

        }
        /// <summary>
        /// ajax执行删除操作
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma list, and each id is processed on its own.
            string[] MyInfoID = (Request.QueryString["InfoID"] ?? "").Split(',');
            try
            {
                for (int i = 0; i < MyInfoID.Length; i++)
                {
                    T_LogsSystem info = T_LogsSystem.FindByID(MyInfoID[i].DefaultIsNullOrEmpty(0));     
                    // Ids for which FindByID gives null are skipped without error.
                    if(info != null){
                        // Deletion is two-stage: a record not yet at status -1 is only marked -1,
                        // and a record already at -1 is removed. A record with status 0 therefore
                        // needs two Delete calls before it is gone.
                        if (info.F_MarkStatus != -1)
                        {
                            info.F_MarkStatus = -1;
                            info.Update();
                        }
                        else
                        {                              
                            info.Delete();
                        }
                    }
                       

                }
                
            }
            catch (Exception ex)
            {
                // An exception stops the loop, but records handled before it keep their changes.
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(succ_message("删除成功"));
        }

        /// <summary>
        /// ajax执行批处理,栏目、排序
        /// </summary>
        public ActionResult BatchAction()
        {

            string InfoID = (Request.QueryString["InfoID"] ?? "");
            string InfoAction = (Request.QueryString["InfoAction"] ?? "");
            string actionArg = (Request.QueryString["actionArg"] ?? "");

            // actionArg is read once as an int for the status and class cases; the ClassIDS and
            // recommend cases read it again as a string.
            int tmpInt = (actionArg).DefaultIsNullOrEmpty(0);

            // The id list is passed through StringHelper.ReFormatIds; when the result is blank,
            // the request reports success without touching any record.
            InfoID = StringHelper.ReFormatIds(InfoID);

            if (string.IsNullOrWhiteSpace(InfoID))
            {
                return Json(succ_message("操作成功")); 
            }

            switch (InfoAction)
            {
                //状态的批量操作(0 普通状态 -1 删除 1 在审 2 审核拒绝 3 下线)
                case "MarkStatus":
                    T_LogsSystem.Change_MarkStatus(InfoID, tmpInt);
                    return Content(succ_message("切换状态成功"));
                //类别的批量操作
                case "ClassID":
                    // A class id of 0 skips the change but still reports success.
                    if (tmpInt != 0)
                    {
                        T_LogsSystem.Change_Type(InfoID, (actionArg).DefaultIsNullOrEmpty(0));
                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":

                    T_LogsSystem.Change_Types(InfoID, (actionArg).DefaultIsNullOrEmpty(""));
                    return Content(succ_message("更换相关类别成功"));

                //推荐功能的批量操作
                case "RecommendAdd":
                    // actionArg is a comma list of ids, each passed as the last argument to
                    // T_Recommend.Recommend together with the whole InfoID list. Empty segments
                    // are skipped, so "3,,5" makes two calls.
                    string[] recids = (actionArg).DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < recids.Length; i++)
                    {
                        string tmpReForm = recids[i];
                        if (!string.IsNullOrEmpty(tmpReForm))
                            T_Recommend.Recommend(InfoID, ModuleMarkName.系统公共日志.ToString(), (tmpReForm).DefaultIsNullOrEmpty(0));
                    }
                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    // Removal mirrors the add case, calling T_Recommend.RecommendRemove once for
                    // each non-empty id.
                    string[] recidsRemove = (actionArg).DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < recidsRemove.Length; i++)
                    {
                        string tmpReForm = recidsRemove[i];
                        if (!string.IsNullOrEmpty(tmpReForm))
                            T_Recommend.RecommendRemove(InfoID, ModuleMarkName.系统公共日志.ToString(), (tmpReForm).DefaultIsNullOrEmpty(0));
                    }
                    return Content(succ_message("移除推荐成功"));
            }

            // An InfoAction that matches no case also ends here with a success reply.
            return Json(succ_message("操作成功")); 

        }

        /// <summary>
        /// 详情页
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/LogsSystem/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";
            // As in Edit, the record is found by F_Id and shown only when the F_Guid in the link
            // matches it.
            T_LogsSystem info = T_LogsSystem.FindByID((Request.QueryString["F_Id"] ?? "").DefaultIsNullOrEmpty(0));

            if (info == null)
            {

                return Content(page_return_message("信息不存在。"));
            }

            if (info.F_Guid.ToString().ToLower() != ((Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower()))
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。"));
            }

            ViewData.Model = info;

            return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");
        }


    }
}
