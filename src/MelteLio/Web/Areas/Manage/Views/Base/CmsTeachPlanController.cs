/*
 * Serves the back-office screens for teach-plan entries in the Manage area: a list page with a
 * JSON paging feed, an edit form and its add-or-update post, a two-step delete, batch actions, a
 * detail page, and two count reports that return either JSON or an Excel file. Each action reads
 * its input from the query string or form, works on T_CmsTeachPlan records and writes a business
 * log through T_LogsBusiness. Existing records are reached only with their F_Id and a matching
 * F_Guid, so the Edit, Detail and update requests must carry both. Every page view is found under
 * basepath plus the template name held in ViewData.
 */
using System;
using System.Dynamic;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.Routing;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Utils;
using MelteLio.Common;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Actions run only after the inherited setup helpers (List_Arg_Pre, Edit_Arg_Pre,
    /// Detail_Arg_Pre) have been called, and the code then reads ViewData["Template"] and
    /// ViewData["MvcClassID"] to build view paths and tree URLs.
    /// </summary>
    public class CmsTeachPlanController : BaseCmsAdmin
    {
        /// <summary>
        /// Root folder of this module's views; each action appends ViewData["Template"] and a file
        /// name such as "/List.cshtml", so the template name must match a subfolder here.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02CmsSchool/CmsTeachPlan/";


        #region HttpGet

        [HttpGet]
        public ActionResult List()
        {
            this.List_Arg_Pre();

            // Only the first comma-separated value of ExtendFunctionName is kept, so "a,b" becomes
            // "a".
            ViewData["ExtendFunctionName"] = ((Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty("");
            // The category tree on the list page is loaded from Action_GetType_V2, rooted at the
            // current class id for both id and typeid.
            ViewData["dataTreeUrl"] = "/Manage/CmsTeachPlan/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            T_LogsBusiness.Logs_Data_ListView(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.查看列表.ToString(), this.GetUser().F_Name);


            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// Paging feed for the list grid: it builds a search object from the posted form, turns the
        /// sort fields into an ORDER BY fragment and returns a JSON object with total, timeOut and
        /// rows.
        /// </summary>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {

            // Page size comes from the grid's "rows" field with 10 as the default;
            // PageUtils.PageSizeCookie then gets the last word on the value used.
            int pageSize = (Request.Form["rows"].DefaultIsNullOrEmpty(10));

            pageSize = PageUtils.PageSizeCookie(pageSize);

            T_CmsTeachPlanParams p_Search_ORM = new T_CmsTeachPlanParams();

            //基本搜索
            p_Search_ORM.F_TypeId = (Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10411)); //类别 封装父类
            p_Search_ORM.F_MarkStatus = (Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999));


            p_Search_ORM.F_SearchType = (Request.Form["SearchName"].DefaultIsNullOrEmpty(""));
            string tmpvalue = (Request.Form["SearchKey"].DefaultIsNullOrEmpty(""));


            // SearchName picks the one field that SearchKey fills; any other value, including
            // empty, leaves the key unused and searches on category, status and dates alone.
            switch (p_Search_ORM.F_SearchType.Trim().ToLower())
            {
                case "name": //名称 变更为模糊
                    p_Search_ORM.F_Name = (tmpvalue.DefaultIsNullOrEmpty(""));
                    break;
                case "id": //ID
                    // For an id search a non-numeric key gives the int default of 0.
                    p_Search_ORM.F_Id = (tmpvalue.DefaultIsNullOrEmpty(0));
                    break;
                case "guid": //GUID
                    p_Search_ORM.F_Guid = (tmpvalue.DefaultIsNullOrEmpty(""));
                    break;
                case "markname": //系统标识
                    p_Search_ORM.F_MarkName = (tmpvalue.DefaultIsNullOrEmpty(""));
                    break;

                default:
                    break;
            }

            p_Search_ORM.F_SearchDateType = (Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1")); //日期类型

            // A date bound is set only when its field is non-empty; DateTime.Parse throws on a
            // malformed date, and this method has no catch around it.
            if ((Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("")) != "")
            {
                p_Search_ORM.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }

            if ((Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("")) != "")
            {
                p_Search_ORM.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }



            // Kept empty and passed to GetPager as the extra condition.
            string Condition_Dynamic = "";//扩展的条件


            string OrderByString = "";
            string sortString = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string sortOrderString = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Sort fields and directions come in as parallel comma lists; a field whose name is
            // not made only of letters, digits and underscores is skipped, and a direction counts
            // as descending only when its matching entry is "desc". Example: sort "F_Name,F_Id"
            // with order "desc" gives "F_Name desc ,F_Id asc".
            if (string.IsNullOrEmpty(sortString) == false)
            {
                string[] sortStringArr = sortString.Split(',');
                string[] sortOrderStringArr = sortOrderString.Split(',');
                for (int i = 0; i < sortStringArr.Length; i++)
                {
                    string sortField = sortStringArr[i].Trim();
                    if (!System.Text.RegularExpressions.Regex.IsMatch(sortField, "^[A-Za-z0-9_]+$"))
                    {
                        continue;
                    }
                    // If the order list is shorter than the field list, the extra fields sort
                    // ascending.
                    string sortOrder = (i < sortOrderStringArr.Length && sortOrderStringArr[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    if (OrderByString == "")
                    {
                        OrderByString += sortField + " " + sortOrder + " ";
                    }
                    else
                    {
                        OrderByString += "," + sortField + " " + sortOrder;
                    }
                }
            }


            // The page number comes from the form with 1 as the default; GetPager returns the rows
            // together with rowCount and timeUse.
            T_CmsTeachPlanPager p = T_CmsTeachPlan.GetPager(p_Search_ORM, Condition_Dynamic, OrderByString, Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);

            //业务日志
            T_LogsBusiness.Logs_Data_ListData(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.查看列表.ToString(), this.GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(p_Search_ORM, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize));

            // The result object has the shape the grid expects; only its Data is serialized, so
            // the succ() wrapper itself is not sent.
            dynamic p_easyuidataExpand = new ExpandoObject();
            p_easyuidataExpand.total = p.rowCount;
            p_easyuidataExpand.timeOut = p.timeUse;
            p_easyuidataExpand.rows = p.Data;
            var p_Ajax = succ();
            p_Ajax.Data = p_easyuidataExpand;
            return Content(MelteLio.Common.Helper.Json.ToJson(p_Ajax.Data, false));
        }

        /// <summary>
        /// Renders the add/edit form: a non-zero F_Id loads that record and checks its F_Guid, and
        /// a zero or missing F_Id prepares a blank record tied to the current class.
        /// </summary>
        public ActionResult Edit()
        {
            this.Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = ((Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty("");

            // The class used to root the type tree is taken from ExtendFunctionClassId only when
            // ExtendFunction is true and that id is non-zero; otherwise it falls back to
            // ViewData["MvcClassID"].
            bool ExtendFunction = ((Request.QueryString["ExtendFunction"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty(false);
            int ExtendFunctionClassId = 0;

            if (ExtendFunction)
            {
                ExtendFunctionClassId = ((Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty(0);
            }

            if (ExtendFunctionClassId == 0)
            {
                ExtendFunctionClassId = ((ViewData["MvcClassID"]).DefaultIsNullOrEmpty(0));
            }


            // The form's type picker loads its tree from Action_GetTypeComboxTree, starting at
            // that class.
            ViewData["dataTreeUrl"] = "/Manage/CmsTeachPlan/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId + "&MarkType=ALL&isThis=true";

            T_CmsTeachPlan p_Model = new T_CmsTeachPlan();
            int info_id = ((Request.QueryString["F_Id"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty(0);

            int MvcClassID = ((Request.QueryString["MvcClassID"] ?? "").Split(',')[0]).DefaultIsNullOrEmpty(0);

            if (info_id != 0)
            {
                // A missing record stops the request with a red page message before any log is
                // written.
                p_Model = T_CmsTeachPlan.FindByID(info_id);
                if (p_Model == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }

                //业务日志
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.更新视图.ToString(), this.GetUser().F_Name, p_Model.F_Id, p_Model.F_Guid, p_Model.F_Name);

                //唯一性校验，防止篡改
                if (p_Model.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }

            }
            else
            {

                //关联上类型
                if (MvcClassID != 0)
                {
                    p_Model.F_TypeId = MvcClassID;
                    p_Model.T_Type = T_Type.FindByID(p_Model.F_TypeId);
                }



                // Both dates are set to now only for display on the form; the add post sets them
                // again when it saves.
                p_Model.F_AddDate = DateTime.Now;
                p_Model.F_UpdateDate = DateTime.Now;

                //业务日志
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.添加.ToString(), this.GetUser().F_Name);
            }




            this.ViewData.Model = p_Model;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }
        #endregion

        #region HttpPost

        /// <summary>
        /// Handles the form post for both add and update; input validation is off so fields such as
        /// F_Info can hold HTML markup. IsNew must be present, and only the value "true" (any case)
        /// takes the add path.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {

            #region 基本校验

            T_CmsTeachPlan p_Model = new T_CmsTeachPlan();

            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }

            // Any value other than "true" loads the existing entry. Only "true" builds on a new
            // instance and runs the add branch below.
            if (Request.Form["IsNew"].ToString().ToLower() != "true") //false修改
            {
                // A missing record makes FindByID return null, and the assignments below then
                // throw inside the try, which reports it as a format error.
                p_Model = T_CmsTeachPlan.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            #endregion


            #region Form参数录入 及 后台校验
            try
            {


                // Every int field goes through int.Parse, so an empty or non-numeric value throws
                // FormatException, and the catch turns it into an error message without saving
                // anything.
                p_Model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));


                p_Model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                p_Model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                p_Model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");



                p_Model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                p_Model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");


                p_Model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                p_Model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                p_Model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                p_Model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                p_Model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                p_Model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                p_Model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                p_Model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                p_Model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                p_Model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                p_Model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                p_Model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));




                // New records get fresh add and update stamps, the current session user, and a new
                // Guid; the posted F_Guid is ignored on this path.
                if (Request.Form["IsNew"].ToString().ToLower() == "true") //true 新增
                {
                    p_Model.F_AddDate = DateTime.Now;
                    // Session["UserId"] must be set; if it is null, ToString throws and the catch
                    // below reports it.
                    p_Model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    p_Model.F_UpdateDate = DateTime.Now;
                    p_Model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());

                    p_Model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //唯一性校验
                    if (p_Model.F_Guid.ToString().ToLower() != (Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower()))
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }

                    // Only the update stamp changes on edit; the add date and add user stay as
                    // loaded.
                    p_Model.F_UpdateDate = DateTime.Now;
                    p_Model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                return Content(error_message("内容输入格式有误。" + e.Message.ToString()));
            }
            #endregion


            if (Request.Form["IsNew"].ToString().ToLower() == "true") //true 新增
            {

                #region 添加
                try
                {
                    // Save runs before the log so that the log can record the saved record's F_Id,
                    // Guid and name.
                    p_Model.Save();

                    //业务日志
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.添加.ToString(), this.GetUser().F_Name, p_Model.F_Id, p_Model.F_Guid, p_Model.F_Name);



                    if (p_Model != null)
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
                #endregion
            }
            else
            {

                #region 更新
                try
                {

                    // The update uses the record loaded earlier with the posted fields applied on
                    // top.
                    p_Model.Update();

                    //业务日志
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.更新.ToString(), this.GetUser().F_Name, p_Model.F_Id, p_Model.F_Guid, p_Model.F_Name);

                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
                #endregion
            }

        }

        /// <summary>
        /// Deletes the comma-separated ids in the InfoID query value in two steps: a record whose
        /// status is not -1 is marked -1 (a soft delete), and a record already at -1 is removed
        /// with Delete. Calling it twice on the same id therefore removes the record.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            string[] ids = (Request.QueryString["InfoID"] ?? "").DefaultIsNullOrEmpty("").Split(',');
            try
            {

                for (int i = 0; i < ids.Length; i++)
                {

                    // An id that does not parse or does not find a record is passed over without
                    // error.
                    var t = T_CmsTeachPlan.FindByID(ids[i].DefaultIsNullOrEmpty(0));
                    if (t != null)
                    {
                        if (t.F_MarkStatus != -1)
                        {
                            //业务日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.软删除.ToString(), this.GetUser().F_Name, t.F_Id, t.F_Guid, t.F_Name);

                            // Status -1 is the soft-deleted marker that the else branch checks for
                            // on the next call.
                            t.F_MarkStatus = -1;
                            t.Update();

                        }
                        else
                        {
                            //业务日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.物理删除.ToString(), this.GetUser().F_Name, t.F_Id, t.F_Guid, t.F_Name);

                            t.Delete();
                        }
                    }



                }
            }
            catch (Exception ex)
            {

                // An exception stops the loop; ids handled before it stay changed, and the error
                // message is returned.
                return Content(error_message("删除失败，失败信息：" + ex.Message.ToString()));
            }
            return Content(succ_message("删除成功"));
        }

        /// <summary>
        /// Runs one batch operation, chosen by InfoAction, on the ids in InfoID, with actionArg as
        /// the operation's argument.
        /// </summary>
        public ActionResult BatchAction()
        {
            string ids = (Request.QueryString["InfoID"] ?? "").DefaultIsNullOrEmpty("");

            string infoAction = (Request.QueryString["InfoAction"] ?? "").DefaultIsNullOrEmpty("");
            string strActionArg = (Request.QueryString["actionArg"] ?? "").DefaultIsNullOrEmpty("");
            // The same argument is kept both as text and as an int (defaulting to 0), because some
            // operations need a number and others a list.
            int intActionArg = strActionArg.DefaultIsNullOrEmpty(0);


            // ids is normalized by StringHelper.ReFormatIds; if nothing is left, the request
            // reports success without changing anything.
            ids = StringHelper.ReFormatIds(ids);



            if (String.IsNullOrWhiteSpace(ids))
            {
                return Json(succ_message("操作成功"));
            }


            switch (infoAction)
            {
                // Sets every listed record's status to the numeric argument.
                case "MarkStatus": //批量更换状态

                    T_CmsTeachPlan.Change_MarkStatus(ids, intActionArg);


                    //业务日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.批量更换状态.ToString(), this.GetUser().F_Name, ids, intActionArg.ToString());


                    return Content(succ_message("切换状态成功"));


                case "ClassID": //批量更换类别
                    // A zero or non-numeric type id changes nothing, yet the request still reports
                    // success.
                    if (intActionArg != 0)
                    {
                        T_CmsTeachPlan.Change_Type(ids, strActionArg.DefaultIsNullOrEmpty(0));


                        //业务日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.批量更换类型.ToString(), this.GetUser().F_Name, ids, intActionArg.ToString());
                    }
                    return Content(succ_message("更换类别成功"));


                case "ClassIDS": //批量更换相关类别
                    // Related categories are passed on as the raw argument text.
                    T_CmsTeachPlan.Change_Types(ids, strActionArg.DefaultIsNullOrEmpty(""));


                    //业务日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.批量更换相关类型.ToString(), this.GetUser().F_Name, ids, intActionArg.ToString());


                    return Content(succ_message("更换相关类别成功"));


                case "RecommendAdd": //批量推荐

                    // The argument is a comma list of recommend slots; empty entries are skipped.
                    // Example: "3,,5" recommends the ids into slots 3 and 5.
                    string[] strArrayType = strActionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < strArrayType.Length; i++)
                    {
                        if (String.IsNullOrEmpty(strArrayType[i]) == false)
                        {
                            T_Recommend.Recommend(ids, ModuleMarkName.CmsTeachPlan.ToString(), strArrayType[i].DefaultIsNullOrEmpty(0));
                        }
                    }

                    //业务日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.批量推荐.ToString(), this.GetUser().F_Name, strActionArg, intActionArg.ToString());

                    return Content(succ_message("推荐成功"));


                // Mirrors RecommendAdd, removing the ids from each listed slot.
                case "RecommendRemove": //批量取消推荐
                    string[] strArrayType2 = strActionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < strArrayType2.Length; i++)
                    {
                        if (String.IsNullOrEmpty(strArrayType2[i]) == false)
                        {
                            T_Recommend.RecommendRemove(ids, ModuleMarkName.CmsTeachPlan.ToString(), strArrayType2[i].DefaultIsNullOrEmpty(0));
                        }
                    }

                    //业务日志
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.取消推荐.ToString(), this.GetUser().F_Name, strActionArg, intActionArg.ToString());
                    return Content(succ_message("移除推荐成功"));


                // An unknown action changes nothing and returns success through Json, not through
                // Content like the other cases.
                default:

                    return Json(succ_message("操作成功"));
            }
        }



        #region Detail详细

        /// <summary>
        /// Read-only detail page; like Edit, it needs both F_Id and a matching F_Guid, and the view
        /// is logged only after both checks pass.
        /// </summary>
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();



            ViewData["dataTreeUrl"] = "/Manage/CmsTeachPlan/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";


            // A missing or non-numeric F_Id becomes 0 and is looked up like any other id.
            int info_id = (Request.QueryString["F_Id"]).DefaultIsNullOrEmpty(0);
            var p_Model = T_CmsTeachPlan.FindByID(info_id);
            if (p_Model == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }

            //唯一性校验，防止篡改
            if (p_Model.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }



            this.ViewData.Model = p_Model;

            //业务日志
            T_LogsBusiness.Logs_Data_View(SystemType.Cms.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModuleMarkName.CmsTeachPlan.ToString(), ModelActionType.查看.ToString(), this.GetUser().F_Name, p_Model.F_Id, p_Model.F_Guid, p_Model.F_Name);

            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion

        #region 统计

        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type()
        {
            this.List_Arg_Pre();

            return View(basepath + ViewData["Template"] + "/Report_Count_By_Type.cshtml");
        }

        /// <summary>
        /// Returns counts grouped by type for the begin/end range, as JSON when isFile is false and
        /// as a generated Excel file path when it is true.
        /// </summary>
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type(FormCollection FromValue)
        {
            bool isFile = (Request.QueryString["isFile"] ?? "").DefaultIsNullOrEmpty(false);

            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");
            int userId = Request.Form["userId"].DefaultIsNullOrEmpty(0);
            // IsSelf=true replaces any posted userId with the signed-in user's id, so the report
            // covers only that user's entries.
            if ((Request.QueryString["IsSelf"] ?? "").DefaultIsNullOrEmpty(false))
            {
                userId = this.GetUser().F_Id;
            }


            DataTable sourceTable = T_CmsTeachPlan.Report_Count_By_Type(begin, end, userId);
            if (isFile == false)
            {
                var p_Ajax = succ();
                p_Ajax.Data = sourceTable;
                return Content(MelteLio.Common.Helper.Json.ToJson(p_Ajax.Data, false));
            }


            // The export copies a stored .xls template and writes the result under the upload
            // folder with a millisecond timestamp name, such as 20240101120000123.xls; the
            // web-relative path is returned for the client to download.
            string TemplatePath = @"/App_Themes/Skin_Enterprise/Template/Excel/Cms/31课程表分类.xls";
            string exportOutFileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string ExportOutPath = @"/upload/Enterprise/Excel/" + exportOutFileName;

            //设置列信息
            List<string[]> modelList = new List<string[]>();
            modelList.Add(new string[] { "0", "F_Name" });
            modelList.Add(new string[] { "1", "F_NumCount" });
            modelList.Add(new string[] { "2", "F_NumView" });
            modelList.Add(new string[] { "3", "F_NumGuestBook" });

            MelteLio.Common.Utils.ExcelHelperTemplate.DataTableToExcel(Server.MapPath(TemplatePath), Server.MapPath(ExportOutPath), sourceTable, 1, modelList, "Sheet1");

            var a_r = succ();
            a_r.Data = ExportOutPath;

            return Content(MelteLio.Common.Helper.Json.ToJson(a_r.Data, false));
        }

        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User()
        {
            this.List_Arg_Pre();

            return View(basepath + ViewData["Template"] + "/Report_Count_By_User.cshtml");
        }

        /// <summary>
        /// Same flow as the type report, grouped by user, with no user filter and a separate Excel
        /// template.
        /// </summary>
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User(FormCollection FromValue)
        {
            bool isFile = (Request.QueryString["isFile"] ?? "").DefaultIsNullOrEmpty(false);

            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");

            DataTable sourceTable = T_CmsTeachPlan.Report_Count_By_User(begin, end);
            if (isFile == false)
            {
                var p_Ajax = succ();
                p_Ajax.Data = sourceTable;
                return Content(MelteLio.Common.Helper.Json.ToJson(p_Ajax.Data, false));
            }

            string TemplatePath = @"/App_Themes/Skin_Enterprise/Template/Excel/Cms/32课程表人员.xls";
            string exportOutFileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string ExportOutPath = @"/upload/Enterprise/Excel/" + exportOutFileName;

            //设置列信息
            List<string[]> modelList = new List<string[]>();
            // Uses the same four column names as the type report, so both report queries must
            // return them.
            modelList.Add(new string[] { "0", "F_Name" });
            modelList.Add(new string[] { "1", "F_NumCount" });
            modelList.Add(new string[] { "2", "F_NumView" });
            modelList.Add(new string[] { "3", "F_NumGuestBook" });

            MelteLio.Common.Utils.ExcelHelperTemplate.DataTableToExcel(Server.MapPath(TemplatePath), Server.MapPath(ExportOutPath), sourceTable, 1, modelList, "Sheet1");

            var a_r = succ();
            a_r.Data = ExportOutPath;
            return Content(MelteLio.Common.Helper.Json.ToJson(a_r.Data, false));
        }
        #endregion

        #endregion
    }
}
