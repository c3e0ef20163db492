/*
 * Serves the admin pages and AJAX endpoints for T_CoreYearGrade records (aliased as Model): a
 * paged, filtered and sorted JSON list, an edit form with its save handler, two-step deletion,
 * batch status/type/recommendation changes and a detail page. The page actions first call an
 * inherited *_Arg_Pre method and then build the view path from basepath plus ViewData["Template"],
 * so that call has to come first. Edit, Detail and the update branch of Action_Edit_Add compare
 * the record's stored F_Guid with a request-supplied F_Guid before going on. Saves and updates are
 * followed by T_CoreYearSystem.ReSetNum, and the actions write an entry through T_LogsBusiness
 * tagged with the current user's name.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Dynamic;
using System.Text.RegularExpressions;
using System.Data.Common;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using MelteLio.Common.Expand;
using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Enums;
using MelteLio.Common.Utils;
using WebAction = MelteLio.Common.Utils.WebAction;
using MelteLio.Common.Model.AjaxModelNewVersion;
using XCode;
using Model = MelteLio.Entities.T_CoreYearGrade;
using JSON = MelteLio.Common.Helper.Json;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CoreYearGradeController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder for this controller's views; each page appends ViewData["Template"] and a
        /// file name, such as "/List.cshtml" or "/Edit.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreYearGrade/";


        [HttpGet]
        public ActionResult List()
        {
            List_Arg_Pre();
            // Only the text before the first comma is kept, and the ?? "" means a missing
            // parameter becomes an empty string instead of a null being split.
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            // The tree URL passes the current MvcClassID as both id and typeid of
            // Action_GetType_V2, with isroot=true.
            ViewData["dataTreeUrl"] = "/Manage/CoreYearGrade/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.列表展示.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            // ViewData["Template"] is read here, so List_Arg_Pre must already have run.
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // The grid's "rows" value defaults to 10 and is then replaced by whatever
            // PageUtils.PageSizeCookie returns for it.
            int pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            pageSize = PageUtils.PageSizeCookie(pageSize);//记忆条数Cookie

            T_CoreYearGradeParams pager = new T_CoreYearGradeParams();
            pager.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19124);//typeid,任何查询下都要进行类别限制
            pager.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);//状态
            // ModuleInfoId comes from the query string, not the form, and limits the list to
            // grades of one year-system record; 0 when absent.
            pager.F_CoreYearSystemId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
            pager.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");//关键词搜索类别
            string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");//关键词

            // SearchKey fills exactly one filter field, picked by the case-insensitive SearchName;
            // for example SearchName "ID" with key "12" sets F_Id to 12, while an empty or unknown
            // SearchName leaves the key unused.
            switch (pager.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pager.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    pager.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    pager.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    pager.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
            }

            // The date filter type defaults to "1" when the form does not send SearchTimeType.
            pager.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");/*查询类型*/
            // Each date bound is set only when non-empty; DateTime.Parse throws on text it cannot
            // read, and nothing in this action catches that.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                pager.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                pager.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            //排序
            string order = "";
            // Only sort is built below; order stays empty and is passed to GetPager unchanged.
            string sort = "";
            string tempsort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string temporder = Request.Form["order"].DefaultIsNullOrEmpty("");
            // The form's sort and order are parallel comma lists; a field without a matching
            // direction gets "asc".
            if (!string.IsNullOrEmpty(tempsort))
            {
                string[] tData = tempsort.Split(',');
                string[] tOrder = temporder.Split(',');
                for (int i = 0; i < tData.Length; i++)
                {
                    string field = tData[i].Trim();
                    string direction = i < tOrder.Length ? tOrder[i].Trim().ToLower() : "asc";
                    // A pair is dropped unless the field is a plain identifier and the lower-cased
                    // direction is asc or desc, so only such text reaches the sort string given to
                    // GetPager; "DESC" is accepted, "F_Name;x" is skipped.
                    if (!Regex.IsMatch(field, "^[A-Za-z_][A-Za-z0-9_]*$") || (direction != "asc" && direction != "desc"))
                    {
                        continue;
                    }
                    // Trace: sort "F_Name,F_Id" with order "desc" gives "F_Name desc " and then
                    // "F_Name desc ,F_Id asc".
                    if (sort == "")
                    {
                        sort += (field + " " + direction + " ");
                    }
                    else
                    {
                        sort += ("," + field + " " + direction);
                    }
                }
            }
            // When every pair was dropped or none was sent, " f_sortorder asc " is used; the page
            // number defaults to 1.
            T_CoreYearGradePager p = Model.GetPager(pager, order, sort.DefaultIsNullOrEmpty(" f_sortorder asc "), Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);

            // The log text is the serialized filter object followed by the page number and page
            // size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.列表展示.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,
            JSON.ToJson(pager, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize));

            // total, timeOut and rows are copied from the pager result into a dynamic object.
            dynamic DataValue = new System.Dynamic.ExpandoObject();
            DataValue.total = p.rowCount;
            DataValue.timeOut = p.timeUse;
            DataValue.rows = p.Data;

            AjaxModel DataValueJson = BaseAdmin.succ();
            DataValueJson.Data = DataValue;
            // Only DataValueJson.Data is serialized, so the response body holds total, timeOut and
            // rows and none of the other AjaxModel fields.
            return Content(JSON.ToJson(DataValueJson.Data, false));
        }

        public ActionResult Edit()
        {
            Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = (Request.QueryString["ExtendFunctionName"] ?? "").Split(',')[0].DefaultIsNullOrEmpty("");
            ViewData["DroupInfo_Grade"] = T_KeyValueItem.GetItemList(T_KeyValueItem.Name_System_Grade, true);

            // ExtendFunctionClassId is read only when ExtendFunction parses as true; if that
            // leaves 0, the MvcClassID set by Edit_Arg_Pre is used for the type tree.
            bool ExtendFunction = (Request.QueryString["ExtendFunction"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(false);
            int tempMvcClassID = 0;
            if (ExtendFunction)
            {
                tempMvcClassID = (Request.QueryString["ExtendFunctionClassId"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (tempMvcClassID == 0)
            {
                tempMvcClassID = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }

            ViewData["dataTreeUrl"] = "/Manage/CoreYearGrade/Action_GetTypeComboxTree?ParentID=" + tempMvcClassID + "&MarkType=ALL&isThis=true";
            Model item;
            // A non-zero F_Id opens an existing record; 0 or an absent value starts a new one.
            int InfoId = (Request.QueryString["F_Id"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            int ClassID = (Request.QueryString["MvcClassID"] ?? "").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (InfoId != 0)/*如果是编辑信息*/
            {
                item = Model.FindByID(InfoId);
                if (item == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // The edit view is logged before the Guid check below, so a rejected request still
                // leaves a log entry.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.修改类展示.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,
                    item.F_Id, item.F_Guid, item.F_Name);

                // The case-insensitive comparison of the stored Guid with the query's F_Guid stops
                // edit links that carry only a guessed F_Id.
                if (item.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] ?? "").DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // The new record is only prefilled for the form and is not saved here; F_TypeId
                // and T_Type are set only when MvcClassID is non-zero.
                item = new Model();
                if (ClassID != 0)
                {
                    item.F_TypeId = ClassID;
                    item.T_Type = T_Type.FindByID(item.F_TypeId);//默认主所属类别
                }
                item.F_AddDate = System.DateTime.Now;
                item.F_UpdateDate = System.DateTime.Now;
                item.F_CoreYearSystemId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
                T_LogsBusiness.Logs_Data_Add_View(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.添加类展示.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name);
            }
            ViewData.Model = item;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// ValidateInput(false) switches off ASP.NET request validation, so posted fields such as
        /// F_Info may contain markup.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {

            Model item = new Model();
            // IsNew is required; "true" in any letter case means insert, and any other value loads
            // the stored record by F_Id.
            if (Request.Form["IsNew"] == null) return Content(error_message("添加失败，未传入执行参数！"));
            // Any value other than "true" loads the stored record and goes through the later
            // branches as an update.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // If no record has that F_Id, item is null and the first property write below
                // throws inside the try, so the caller gets the input-format error.
                item = Model.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            try
            {
                // int.Parse throws on an empty string, so F_Id, F_TypeId, F_MarkStatus and
                // F_SortOrder must be posted, while F_CoreYearSystemId falls back to "0"; any such
                // exception is caught and reported with its message.
                item.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                item.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                item.F_CoreYearSystemId = int.Parse(Request.Form["F_CoreYearSystemId"].DefaultIsNullOrEmpty("0"));
                item.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                item.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                item.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                item.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                item.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                item.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                item.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                item.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");

                item.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));

                // A new record gets both dates set to now, both user ids from Session["UserId"]
                // and a fresh Guid.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    item.F_AddDate = System.DateTime.Now;
                    item.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    item.F_UpdateDate = System.DateTime.Now;
                    item.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    item.F_Guid = System.Guid.NewGuid();
                }
                else
                {
                    //现在数据库中最新的数据
                    Guid F_GuidInDB = item.F_Guid;
                    // F_Guid is not among the fields copied from the form, so item.F_Guid still
                    // holds the stored value, and the posted F_Guid has to match it before any
                    // update.
                    if (F_GuidInDB.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    item.F_UpdateDate = System.DateTime.Now;
                    item.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                return Content(error_message("内容输入格式有误。" + e.Message.ToString()));
            }
            // IsNew is read again here to pick Save or Update, because the try above only fills
            // the fields.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    Model.Save(item);
                    // ReSetNum runs after the Save, so it sees the new grade.
                    T_CoreYearSystem.ReSetNum();//自动调整年级数量

                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.添加类展示.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,
                    item.F_Id, item.F_Guid, item.F_Name);
                    // item was already used in the lines above, so this check picks the success
                    // message.
                    if (item != null) return Content(succ_message("添加成功"));
                    else return Content(error_message("添加失败"));
                }
                catch (Exception e)
                {
                    return Content(error_message("添加失败" + e.Message.ToString()));
                }
            }
            else
            {
                try
                {
                    Model.Update(item);
                    // ReSetNum likewise runs after the update has been written.
                    T_CoreYearSystem.ReSetNum();//自动调整年级数量

                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.修改类操作.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,
                    item.F_Id, item.F_Guid, item.F_Name);

                    return Content(succ_message("更新成功"));
                }
                catch (Exception e)
                {
                    return Content(error_message("更新失败，错误信息：" + e.Message.ToString()));
                }
            }
        }

        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma list; an empty or unknown id finds no record and is skipped.
            string[] Ids = (Request.QueryString["InfoID"] ?? "").Split(',');
            try
            {
                for (int i = 0; i < Ids.Length; i++)
                {
                    Model item = Model.FindByID(Ids[i].DefaultIsNullOrEmpty(0));

                    if (item != null)
                    {
                        // Deletion is two-step: a record whose status is not -1 is only marked -1,
                        // and a second delete of a record already at -1 removes it, e.g. status 1
                        // → -1, then the row is deleted.
                        if (item.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.删除操作.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,
                                       item.F_Id, item.F_Guid, item.F_Name);
                            item.F_MarkStatus = -1;//相当于软删除
                            item.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.已删除的删除操作.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,
                                       item.F_Id, item.F_Guid, item.F_Name);
                            item.Delete();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop; records handled before it keep their new state.
                return Content(error_message("删除失败，失败信息：" + e.Message));
            }
            return Content(succ_message("删除成功"));
        }

        public ActionResult BatchAction()
        {
            string InfoIDString = (Request.QueryString["InfoID"] ?? "");//多个信息ID
            string InfoAction = (Request.QueryString["InfoAction"] ?? "");//执行方式

            string actionArgStr = (Request.QueryString["actionArg"] ?? "");
            int actionArg = actionArgStr.DefaultIsNullOrEmpty(0);//执行参数

            // The ids are normalized by StringHelper.ReFormatIds; if nothing is left, success is
            // returned without touching any record.
            InfoIDString = StringHelper.ReFormatIds(InfoIDString);
            if (string.IsNullOrWhiteSpace(InfoIDString))
            {
                return Json(succ_message("操作成功"));
            }
            // InfoAction is matched case-sensitively; an unknown value falls through to the
            // generic success reply.
            switch (InfoAction)
            {
                case "MarkStatus":
                    {
                        Model.Change_MarkStatus(InfoIDString, actionArg);
                        T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.批量操作改变状态.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIDString, actionArg.ToString());
                        return Content(succ_message("切换状态成功"));
                    }
                case "ClassID":
                    // A zero or unparsable actionArg skips the type change but still returns the
                    // success message.
                    if (actionArg != 0)
                    {
                        Model.Change_Type(InfoIDString, actionArgStr.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.批量操作更换类别.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIDString, actionArg.ToString());
                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":
                    // The raw actionArg text is passed as the type list, while the log receives
                    // actionArg, the integer reading of that same text.
                    Model.Change_Types(InfoIDString, actionArgStr.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.批量操作更换类别组.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, InfoIDString, actionArg.ToString());
                    return Content(succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // actionArg lists recommend positions; "2,,5" recommends every selected id at
                    // positions 2 and 5, and the empty entry is skipped.
                    string[] AddItems = actionArgStr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < AddItems.Length; i++)
                    {
                        string _InfoRecommendPosition = AddItems[i];
                        if (!string.IsNullOrEmpty(_InfoRecommendPosition))
                        {
                            T_Recommend.Recommend(InfoIDString, ModuleMarkName.操作员设置.ToString(), _InfoRecommendPosition.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.批量操作推荐.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArgStr, actionArg.ToString());
                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    // Removal uses the same position list as RecommendAdd and skips empty entries
                    // the same way.
                    string[] RemoveItems = actionArgStr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < RemoveItems.Length; i++)
                    {
                        string _InfoRecommendPosition = RemoveItems[i];
                        if (!string.IsNullOrEmpty(_InfoRecommendPosition))
                        {
                            T_Recommend.RecommendRemove(InfoIDString, ModuleMarkName.操作员设置.ToString(), _InfoRecommendPosition.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.批量操作移除推荐.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name, actionArgStr, actionArg.ToString());
                    return Content(succ_message("移除推荐成功"));
                default:
                    break;
            }
            // This path and the empty-id path reply through Json, which serializes the message
            // string again, while the other cases reply with Content.
            return Json(succ_message("操作成功"));
        }

        #region 扩展方法
        public ActionResult GetItemListDataTable()
        {
            // The parent id comes from the posted "id" field and defaults to 0.
            int ParentID = Request.Form["id"].DefaultIsNullOrEmpty(0);
            // The table is turned into a JSON string first and Json then serializes that string,
            // so the client receives a JSON string literal containing the JSON.
            return Json(JSON.ToJson(Model.GetItemListDataTable(ParentID), false));
        }
        //Detail	详细信息查看页面
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CoreYearGrade/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            // F_Id and F_Guid come from the query string; a missing record or a Guid mismatch ends
            // with a message page.
            Model item = Model.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (item == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            if (item.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = item;
            // Unlike Edit, the view is logged only after the Guid check has passed.
            T_LogsBusiness.Logs_Data_View(SystemType.管理端.ToString(), ModuleMarkName.操作员设置.ToString(), ModuleMarkName.操作员设置.ToString(), ModelActionType.详细信息展示.ToString(), T_User.FindByID(WebAction.GetUserId()).F_Name,
                    item.F_Id, item.F_Guid, item.F_Name);
            // Detail renders View.cshtml from the same template folder as List and Edit.
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion
    }
}
