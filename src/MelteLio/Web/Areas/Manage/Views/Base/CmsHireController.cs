/*
 * Serves the back-office screens for T_CmsHire records. GET actions render Razor views under
 * basepath, while POST and action endpoints read form or query values, call static T_CmsHire data
 * methods and answer with JSON text. Each view action calls an *_Arg_Pre method before it reads
 * ViewData, and then builds the view path from basepath and ViewData["Template"]. An existing
 * record can be opened, edited or updated only when the request's F_Guid matches the stored Guid,
 * ignoring case. Deletion is two-stage: the first call marks a record with status -1, and a later
 * call on that record removes it.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text.RegularExpressions;
using System.Web.Mvc;

using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Helper;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

using MelteLio.Entities;
using MelteLio.Entities.Enum;

using MelteLio.Common.Enums;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// Base控制器【CmsHire】
    /// </summary>
    public class CmsHireController : BaseCmsAdmin
    {
        #region -----------变量-----------

        /// <summary>
        /// Root folder of this module's views. Actions append ViewData["Template"] and a file name,
        /// so a Template of "Default" resolves to .../CmsHire/Default/List.cshtml.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsHire/";

        #endregion CMS变量

        #region -----------列表-----------

        /// <summary>
        /// 内容管理【CmsHire】      
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public ActionResult List()
        {
            #region -----------信息模型关联参数初始化-----------
            // Called before anything in this action reads ViewData, including the MvcClassID and
            // Template values used below.
            List_Arg_Pre();
            #endregion CMS信息模型关联参数初始化

            // When a query key is repeated, ASP.NET joins its values with commas, so Split(',')[0]
            // keeps only the first. For example, ExtendFunctionName=a&ExtendFunctionName=b gives
            // "a". A missing value becomes "" before the split.
            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");
            // The same MvcClassID fills both id and typeid. For example, 12 gives
            // ...Action_GetType_V2?id=12&typeid=12&isroot=true.
            ViewData["dataTreeUrl"] = "/Manage/CmsHire/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            // Audit entry for opening the list page, tagged with the current user's name.
            T_LogsBusiness.Logs_Data_ListView(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.LIST.ToString(), this.GetUser().F_Name);
            // The List view is resolved under basepath plus the template folder taken from
            // ViewData.
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// 内容管理【CmsHire】 查询列表方法     
        /// </summary>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Rows per page come from the grid's rows field, or 10 when absent. The query uses the
            // value returned by PageUtils.PageSizeCookie, not the raw field.
            int pageSize = StringExpand.DefaultIsNullOrEmpty(Request.Form["rows"], 10);
            pageSize = PageUtils.PageSizeCookie(pageSize);

            #region -----------查询参数传递-----------

            //信息模型参数
            T_CmsHireParams p = new T_CmsHireParams();
            // Filter defaults for fields the form omits: class 10185 and mark status 9999 go to
            // the query unchanged.
            p.F_TypeId = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchClassID"], 10185);
            p.F_MarkStatus = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchMarkStatus"], 9999);
            p.F_SearchType = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchName"], "");
            var key = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchKey"], "");
            // SearchName chooses the one field that receives SearchKey, matched after trimming and
            // lower-casing. For example, SearchName " ID " with key "42" sets F_Id to 42. Any
            // other SearchName leaves every key field unset, so the key is ignored.
            switch (p.F_SearchType.Trim().ToLower())
            {
                case "name":
                    p.F_Name = Common.Expand.StringExpand.DefaultIsNullOrEmpty(key, "");
                    break;
                case "id":
                    p.F_Id = Common.Expand.StringExpand.DefaultIsNullOrEmpty(key, 0);
                    break;
                case "guid":
                    p.F_Guid = Common.Expand.StringExpand.DefaultIsNullOrEmpty(key, "");
                    break;
                case "markname":
                    p.F_MarkName = Common.Expand.StringExpand.DefaultIsNullOrEmpty(key, "");
                    break;
                default:
                    break;
            }
            // The date filter type defaults to "1". Begin and end are set only when sent, and
            // DateTime.Parse throws out of this action on text it cannot read, because nothing
            // here catches it.
            p.F_SearchDateType = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeType"], "1");
            if (Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], "") != "")
            {
                p.F_DateBegin = DateTime.Parse(Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], ""));
            }
            if (Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], "") != "")
            {
                p.F_DateEnd = DateTime.Parse(Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], ""));
            }

            // orderBy stays empty, and all sorting travels in order. GetPager receives both.
            string orderBy = "";
            string order = "";
            string sort_str = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["sort"], "");
            string order_str = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["order"], "");
            // Builds order from the comma-separated sort and order fields, taken pairwise by
            // position. For example, sort "F_Name,F_Id" with order "asc,desc" gives "F_Name asc
            // ,F_Id desc". A missing direction becomes "".
            if (!string.IsNullOrEmpty(sort_str))
            {
                string[] arr_sort = sort_str.Split(',');
                string[] arr_order = order_str.Split(',');
                for (int i = 0; i < arr_sort.Length; i++)
                {
                    string sortColumn = arr_sort[i].Trim();
                    string sortDirection = i < arr_order.Length ? arr_order[i].Trim() : "";
                    // A pair is added only when its column is identifier-shaped and its direction
                    // is asc, desc or empty. order is passed on to GetPager as text. A rejected
                    // pair is skipped without shifting the pairs after it.
                    if (!IsSortColumn(sortColumn) || !IsSortDirection(sortDirection))
                    {
                        continue;
                    }
                    // The first accepted pair gets a trailing space and later pairs a leading
                    // comma. This keeps the list from starting with a comma even when earlier
                    // pairs were skipped.
                    if (order == "")
                    {
                        order += sortColumn + " " + sortDirection + " ";
                    }
                    else
                    {
                        order += "," + sortColumn + " " + sortDirection;
                    }
                }
            }

            #endregion 查询参数传递

            #region -----------查询-----------

            // The page number comes from the page field, or 1 when absent. The page size is the
            // one computed above.
            T_CmsHirePager pager = T_CmsHire.GetPager(p, orderBy, order, Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), pageSize);

            #endregion 查询

            // The log text is the filter object serialized as JSON, followed by the page number
            // and page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.LIST.ToString(), this.GetUser().F_Name, Common.Helper.Json.ToJson(p, false) + string.Format("第{0}页，每页{1}条。", Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), pageSize));

            #region -----------进行json返回-----------

            // Only a.Data is serialized, so the client receives {total, timeOut, rows} without the
            // AjaxModel wrapper created by succ().
            dynamic m = new ExpandoObject();
            m.total = pager.rowCount;
            m.timeOut = pager.timeUse;
            m.rows = pager.Data;

            AjaxModel a = succ();
            a.Data = m;

            return Content(Common.Helper.Json.ToJson(a.Data, false));

            #endregion 进行json返回
        }

        /// <summary>
        /// Accepts a name of letters, digits and underscores that does not start with a digit,
        /// optionally qualified once by a dot. "t.F_Name" passes; "a.b.c", "F Name" and "F_Name;x"
        /// fail.
        /// </summary>
        private static bool IsSortColumn(string column)
        {
            return Regex.IsMatch(column, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)?$");
        }

        /// <summary>
        /// Empty means no direction word. Otherwise only asc or desc is accepted, in any letter
        /// case.
        /// </summary>
        private static bool IsSortDirection(string direction)
        {
            return direction == "" || direction.Equals("asc", StringComparison.OrdinalIgnoreCase) || direction.Equals("desc", StringComparison.OrdinalIgnoreCase);
        }

        #endregion 内容管理【CmsHire】

        #region -----------添加编辑-----------

        /// <summary>
        /// 内容管理【CmsHire】 添加编辑界面     
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            #region -----------信息模型关联参数初始化-----------
            // Called before this action reads ViewData for MvcClassID and Template.
            Edit_Arg_Pre();
            #endregion CMS信息模型关联参数初始化

            ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");
            // ExtendFunctionClassId is read only when ExtendFunction is true. When it is absent or
            // 0, the class in ViewData["MvcClassID"] is used instead. For example,
            // ExtendFunction=true&ExtendFunctionClassId=7 gives 7, and ExtendFunction=false gives
            // MvcClassID.
            bool extendFunction = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunction"], "").Split(',')[0], false);
            int extendClassId = 0;  //此处的栏目ID为弹窗父级界面传值
            if (extendFunction)
            {
                extendClassId = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionClassId"], "").Split(',')[0], 0);
            }
            if (extendClassId == 0)
            {
                extendClassId = StringExpand.DefaultIsNullOrEmpty(ViewData["MvcClassID"], 0);
            }
            // The combo tree starts at the class chosen above, with MarkType=ALL and isThis=true.
            ViewData["dataTreeUrl"] = "/Manage/CmsHire/Action_GetTypeComboxTree?ParentID=" + extendClassId + "&MarkType=ALL&isThis=true";

            T_CmsHire m = new T_CmsHire();
            int F_Id = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], "").Split(',')[0], 0);
            int MvcClassID = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["MvcClassID"], "").Split(',')[0], 0);

            // An F_Id of 0, which is also the value when the key is absent, opens a blank record.
            // Any other id loads the stored record for editing.
            if (F_Id != 0)
            {
                m = T_CmsHire.FindByID(F_Id);
                if (m == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // This audit entry is written before the Guid check below, so a request rejected
                // by that check is still logged as an edit view.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.UPDATE.ToString(), this.GetUser().F_Name, m.F_Id, m.F_Guid, m.F_Name);

                // Opening an existing record also needs the matching F_Guid query value, compared
                // case-insensitively. A stale or missing Guid ends the request with a red message
                // page.
                if (m.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // For a new record, a nonzero MvcClassID preselects the class and loads its T_Type
                // for the form.
                if (MvcClassID != 0)
                {
                    m.F_TypeId = MvcClassID;
                    m.T_Type = T_Type.FindByID(m.F_TypeId);
                }

                // These dates only prefill the form. Action_Edit_Add stamps the stored dates again
                // when the record is saved.
                m.F_AddDate = DateTime.Now;
                m.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.CREATE.ToString(), this.GetUser().F_Name);
            }
            ViewData.Model = m;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// 内容管理【CmsHire】 添加编辑方法     
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // ValidateInput(false) lets posted HTML through to the fields below. The IsNew form
            // field must be present and decides between insert and update.
            T_CmsHire m = new T_CmsHire();
            //参数校验
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            // Every value other than "true", in any case, loads the stored record. Only "true"
            // starts from a new entity.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                m = T_CmsHire.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], 0));
            }

            // Every field is overwritten from the form. int.Parse on an absent numeric field,
            // which defaults to "", throws FormatException, and the catch below turns it into a
            // format-error reply. For example, omitting F_Num rejects the whole post before
            // anything is saved. F_Id must be sent even for a new record.
            try
            {
                //依次赋值
                m.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                m.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                m.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                m.F_SeoTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoTitle"], "");
                m.F_SeoKeyWord = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoKeyWord"], "");
                m.F_SeoDescription = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SeoDescription"], "");
                m.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                m.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                m.F_MoneyRage = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MoneyRage"], "");
                m.F_Department = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Department"], "");
                m.F_Post = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Post"], "");
                m.F_Num = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Num"], ""));
                m.F_ContactUser = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ContactUser"], "");
                m.F_ContactPhone = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ContactPhone"], "");
                m.F_Email = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Email"], "");
                m.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                m.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                m.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                m.F_RequireInfo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_RequireInfo"], "");
                m.F_DutyInfo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_DutyInfo"], "");
                m.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                m.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                m.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                m.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                // A new record gets add and update stamps from Session["UserId"] and a freshly
                // generated Guid.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    m.F_AddDate = DateTime.Now;
                    m.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    m.F_UpdateDate = DateTime.Now;
                    m.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    m.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // An update is refused unless the posted F_Guid matches the loaded record's
                    // Guid, ignoring case. The early return happens before Update, so nothing is
                    // written.
                    if (m.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    m.F_UpdateDate = DateTime.Now;
                    m.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }
            // Insert and update each have their own try, so a database error is reported with an
            // add or update message once field parsing has succeeded.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                //赋值完毕后新增
                try
                {
                    // Save runs before the audit entry, so a failed insert is not logged as an
                    // add.
                    m.Save();
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.CREATE.ToString(), this.GetUser().F_Name, m.F_Id, m.F_Guid, m.F_Name);
                    if (m != null)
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
                //赋值完毕后更新
                try
                {
                    // Update runs before the audit entry, so only a successful update is logged,
                    // with the UPDATE_ACTION type.
                    m.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.UPDATE_ACTION.ToString(), this.GetUser().F_Name, m.F_Id, m.F_Guid, m.F_Name);
                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {

                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
        }
        #endregion 添加编辑

        #region -----------删除-----------
        /// <summary>
        /// 内容管理【CmsHire】 删除方法     
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is read from the query as a comma-separated id list. Each entry goes to
            // FindByID with 0 as its default, and entries that find no record are skipped.
            string[] arr_InfoID = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "").Split(',');
            try
            {
                for (int i = 0; i < arr_InfoID.Length; i++)
                {
                    T_CmsHire u = T_CmsHire.FindByID(Common.Expand.StringExpand.DefaultIsNullOrEmpty(arr_InfoID[i], 0));

                    if (u != null)
                    {
                        // Two-stage delete. A record not yet at status -1 is only marked -1 and
                        // updated, while a record already at -1 is deleted. For example, deleting
                        // id 5 twice first hides it and then removes it.
                        if (u.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.DELETE.ToString(), this.GetUser().F_Name, u.F_Id, u.F_Guid, u.F_Name);
                            u.F_MarkStatus = -1;
                            u.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.DELETE_REMOVE.ToString(), this.GetUser().F_Name, u.F_Id, u.F_Guid, u.F_Name);
                            u.Delete();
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
        /// 内容管理【CmsHire】 批量操作方法     
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            #region -----------参数传递-----------

            // actionArg is kept as text for the list-valued actions and also read as an int for
            // MarkStatus and ClassID.
            string InfoID = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "");
            string InfoAction = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoAction"], "");

            string actionArg = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.QueryString["actionArg"], "");
            int actionArg_int = Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, 0);

            // When the id list is empty after ReFormatIds, the method returns success without
            // changing anything.
            InfoID = StringHelper.ReFormatIds(InfoID);
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                return Json(succ_message("操作成功"));
            }

            #endregion 参数传递

            #region -----------修改状态-----------

            // InfoAction is matched case-sensitively. An unknown action falls through to the same
            // JSON success reply used for an empty id list.
            switch (InfoAction)
            {
                case "MarkStatus":
                    T_CmsHire.Change_MarkStatus(InfoID, actionArg_int);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.BatchMarkStatus.ToString(), this.GetUser().F_Name, InfoID, actionArg_int.ToString());
                    return Content(succ_message("切换状态成功"));
                case "ClassID":
                    // A target class of 0 skips both the change and its log, but still answers
                    // success.
                    if (actionArg_int != 0)
                    {
                        T_CmsHire.Change_Type(InfoID, Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, 0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.BatchClassID.ToString(), this.GetUser().F_Name, InfoID, actionArg_int.ToString());
                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":
                    T_CmsHire.Change_Types(InfoID, Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, ""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.BatchClassIDS.ToString(), this.GetUser().F_Name, InfoID, actionArg_int.ToString());
                    return Content(succ_message("更换相关类别成功"));

                // actionArg lists recommend targets separated by commas. Each non-empty entry is
                // read as an int, and every id in InfoID is recommended to it. For example, "3,,5"
                // calls Recommend twice, for 3 and 5.
                case "RecommendAdd":
                    string[] arr_RecommendAdd = Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < arr_RecommendAdd.Length; i++)
                    {
                        string recommendForMarkName = arr_RecommendAdd[i];
                        if (!string.IsNullOrEmpty(recommendForMarkName))
                        {
                            T_Recommend.Recommend(InfoID, ModuleMarkName.CmsHire.ToString(), Common.Expand.StringExpand.DefaultIsNullOrEmpty(recommendForMarkName, 0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.BatchRecommendAdd.ToString(), this.GetUser().F_Name, actionArg, actionArg_int.ToString());
                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":

                    // Mirrors RecommendAdd: each non-empty comma-separated entry in actionArg
                    // removes the recommendation of every id in InfoID for that target.
                    string[] arr_RecommendRemove = Common.Expand.StringExpand.DefaultIsNullOrEmpty(actionArg, "").Split(',');
                    for (int i = 0; i < arr_RecommendRemove.Length; i++)
                    {
                        string recommendForMarkName = arr_RecommendRemove[i];
                        if (!string.IsNullOrEmpty(recommendForMarkName))
                        {
                            T_Recommend.RecommendRemove(InfoID, ModuleMarkName.CmsHire.ToString(), Common.Expand.StringExpand.DefaultIsNullOrEmpty(recommendForMarkName, 0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.BatchRecommendRemove.ToString(), this.GetUser().F_Name, actionArg, actionArg_int.ToString());
                    return Content(succ_message("移除推荐成功"));
                default:
                    break;
            }

            #endregion 修改状态

            return Json(succ_message("操作成功"));
        }
        #endregion 删除/批量操作

        #region -----------详细-----------
        /// <summary>
        /// 内容管理【CmsHire】 详细页面     
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public ActionResult Detail()
        {
            #region -----------信息模型关联参数初始化-----------
            // Called before this action reads ViewData for MvcClassID and Template.
            Detail_Arg_Pre();
            #endregion CMS信息模型关联参数初始化

            ViewData["dataTreeUrl"] = "/Manage/CmsHire/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // The detail page needs both F_Id and the matching F_Guid. A missing record or a Guid
            // mismatch returns a red message page instead of the view.
            T_CmsHire m = T_CmsHire.FindByID(Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], 0));
            if (m == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            if (m.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }

            ViewData.Model = m;
            // The view audit entry is written only after both checks pass.
            T_LogsBusiness.Logs_Data_View(SystemType.Enterprise.ToString(), ModuleMarkName.CmsHire.ToString(), ModuleMarkName.CmsHire.ToString(), ModelActionType.DETAIL.ToString(), this.GetUser().F_Name, m.F_Id, m.F_Guid, m.F_Name);
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion 详细

        #region -----------统计-----------

        #region 分类统计
        /// <summary>
        /// 分类信息统计界面      
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type()
        {
            #region -----------信息模型关联参数初始化-----------
            // The view itself loads its data by posting to the overload below.
            List_Arg_Pre();
            #endregion CMS信息模型关联参数初始化

            return View(basepath + ViewData["Template"] + "/Report_Count_By_Type.cshtml");
        }

        /// <summary>
        /// 分类信息统计方法      
        /// </summary>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type(FormCollection FromValue)
        {
            // isFile in the query chooses between returning the table as JSON and building an
            // Excel file from a template.
            bool isFile = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.QueryString["isFile"], false);

            #region -----------查询参数传递-----------

            //信息模型参数
            string begin = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["begin"], "");
            string end = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["end"], "");

            int userid = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["userId"], 0);
            // When IsSelf is true, the posted userId is replaced by the signed-in user's id.
            // Otherwise the posted value, or 0 when absent, is passed to the query.
            if (StringExpand.DefaultIsNullOrEmpty(Request.QueryString["IsSelf"], false))
            {
                userid = GetUser().F_Id;
            }

            #endregion 查询参数传递

            #region -----------查询-----------
            System.Data.DataTable dtTop = T_CmsHire.Report_Count_By_Type(begin, end, userid);
            #endregion 查询

            #region 进行json返回
            if (!isFile)
            {
                AjaxModel a = succ();
                a.Data = dtTop;
                return Content(Common.Helper.Json.ToJson(a.Data, false));
            }

            #endregion 进行json返回

            #region 进行Excel返回
            // The output file is named from the current time down to milliseconds and placed under
            // /upload/Enterprise/Excel. The reply carries this site-relative path.
            string excelTemplate_path = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/33招聘分类.xls";
            string excel_name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string excel_path = "/upload/Enterprise/Excel/" + excel_name;

            // Each pair maps a target column index to a DataTable column name: 0 to F_Name, 1 to
            // F_NumCount, 2 to F_NumView and 3 to F_NumGuestBook.
            List<string[]> lstColumnsExcel = new List<string[]>();
            lstColumnsExcel.Add(new string[] { "0", "F_Name" });
            lstColumnsExcel.Add(new string[] { "1", "F_NumCount" });
            lstColumnsExcel.Add(new string[] { "2", "F_NumView" });
            lstColumnsExcel.Add(new string[] { "3", "F_NumGuestBook" });

            // Both paths go through Server.MapPath. The template is read and the filled copy is
            // written to the new path, with 1 and "Sheet1" passed to DataTableToExcel as given.
            Common.Utils.ExcelHelperTemplate.DataTableToExcel(Server.MapPath(excelTemplate_path), Server.MapPath(excel_path), dtTop, 1, lstColumnsExcel, "Sheet1");

            // Only the path string is serialized, so the client receives a bare JSON string rather
            // than the AjaxModel wrapper.
            AjaxModel a2 = succ();
            a2.Data = excel_path;
            return Content(Common.Helper.Json.ToJson(a2.Data, false));
            #endregion 进行Excel返回
        }

        #endregion 分类统计

        #region 人员统计
        /// <summary>
        /// 人员信息统计界面      
        /// </summary>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User()
        {
            #region -----------信息模型关联参数初始化-----------
            // Called before the view path reads ViewData["Template"].
            List_Arg_Pre();
            #endregion CMS信息模型关联参数初始化

            return View(basepath + ViewData["Template"] + "/Report_Count_By_User.cshtml");
        }

        /// <summary>
        /// 人员信息统计方法      
        /// </summary>
        /// <param name="FromValue"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User(FormCollection FromValue)
        {
            // Follows the same flow as Report_Count_By_Type, but has no user filter: only begin
            // and end reach the query.
            bool isFile = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.QueryString["isFile"], false);
            #region -----------查询参数传递-----------

            //信息模型参数
            string begin = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["begin"], "");
            string end = Common.Expand.StringExpand.DefaultIsNullOrEmpty(Request.Form["end"], "");

            #endregion 查询参数传递

            #region -----------查询-----------
            System.Data.DataTable dtTop = T_CmsHire.Report_Count_By_User(begin, end);
            #endregion 查询

            #region 进行json返回
            if (!isFile)
            {
                AjaxModel a = succ();
                a.Data = dtTop;
                return Content(Common.Helper.Json.ToJson(a.Data, false));
            }
            #endregion 进行json返回

            #region 进行Excel返回
            // Uses a different template from the type report but the same four-column mapping and
            // the same timestamped output naming.
            string excelTemplate_path = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/34招聘人员.xls";
            string excel_name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string excel_path = "/upload/Enterprise/Excel/" + excel_name;

            List<string[]> lstColumnsExcel = new List<string[]>();
            lstColumnsExcel.Add(new string[] { "0", "F_Name" });
            lstColumnsExcel.Add(new string[] { "1", "F_NumCount" });
            lstColumnsExcel.Add(new string[] { "2", "F_NumView" });
            lstColumnsExcel.Add(new string[] { "3", "F_NumGuestBook" });

            // The template is filled from dtTop and written to the mapped upload path. The JSON
            // reply is the site-relative path string.
            Common.Utils.ExcelHelperTemplate.DataTableToExcel(Server.MapPath(excelTemplate_path), Server.MapPath(excel_path), dtTop, 1, lstColumnsExcel, "Sheet1");

            AjaxModel a2 = succ();
            a2.Data = excel_path;
            return Content(Common.Helper.Json.ToJson(a2.Data, false));
            #endregion 进行Excel返回
        }

        #endregion 人员统计

        #endregion 统计
    }


}
