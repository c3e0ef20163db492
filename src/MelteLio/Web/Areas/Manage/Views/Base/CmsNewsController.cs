/*
 * Backs the admin screens for news items. GET actions prepare ViewData and render Razor views
 * found under basepath plus the Template value. POST and batch actions read the query string or
 * form, work through the T_CmsNews entity and reply with JSON text. Listing turns form filters and
 * sort fields into a T_CmsNewsParams and an order string for T_CmsNews.GetPager. Editing or
 * viewing an existing item requires the request's F_Guid to match the stored one, so an id on its
 * own is refused. The report actions return either rows as JSON or the path of an Excel file
 * filled from a template.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Entities.Config;
using MelteLio.Common.Helper;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using System.Data;
using System.Text.RegularExpressions;
using MelteLio.Common.Model.AjaxModelNewVersion;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /// <summary>
    /// 新闻列表
    /// </summary>
    public class CmsNewsController : BaseCmsAdmin
    {
        /// <summary>
        /// Root folder for this controller's views; each action appends the ViewData Template value
        /// and a .cshtml file name.
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsNews/";

        #region 01 列表 / 数据API
        /// <summary>
        /// 资讯列表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult List()
        {
            this.List_Arg_Pre();
            // Query values may arrive comma-joined, and only the part before the first comma is
            // kept, so "a,b" yields "a".
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // Builds the category tree URL with the current MvcClassID as both id and typeid,
            // flagged as the root.
            ViewData["dataTreeUrl"] = "/Manage/CmsNews/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }
        /// <summary>
        /// 资讯列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            // Page size comes from the grid's rows field, with 10 passed as the default, and goes
            // through PageUtils.PageSizeCookie before use.
            int pageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            pageSize = MelteLio.Common.Utils.PageUtils.PageSizeCookie(pageSize);

            // Category, status and search-field filters; 10172 and 9999 are the defaults passed
            // for a missing category and a missing status.
            var pa = new T_CmsNewsParams
            {
                F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10172),
                F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999),
                F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("")
            };
            string SearchContent = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName picks the one field that SearchKey fills, compared after trimming and
            // lowercasing. For example, SearchName " ID " with SearchKey "42" sets F_Id to 42. An
            // unknown name leaves all four fields unset, so the key is ignored.
            switch (pa.F_SearchType.Trim().ToLower())
            {
                case "name":
                    pa.F_Name = SearchContent.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    pa.F_Id = SearchContent.DefaultIsNullOrEmpty(0);
                    break;
                case "markname":
                    pa.F_MarkName = SearchContent.DefaultIsNullOrEmpty("");
                    break;
                case "guid":
                    pa.F_Guid = SearchContent.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }
            //----
            pa.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Date bounds are set only when posted; DateTime.Parse throws on text it can't read,
            // and this action has no catch around it.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                pa.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                pa.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }
            //----
            var pa_field = "";
            var pa_order = "";
            string sort = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string order = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Turns the grid's comma lists into an ORDER BY fragment. Each sort field pairs with
            // the order at the same index, and anything but "desc" becomes asc. Fields not shaped
            // like an identifier are dropped. Example: sort "F_SortOrder,F_Id" with order "desc"
            // gives "F_SortOrder desc ,F_Id asc".
            if (!string.IsNullOrEmpty(sort))
            {
                var sortArr = sort.Split(',');
                var orderArr = order.Split(',');
                for (int i = 0; i < sortArr.Length; i++)
                {
                    var sortField = sortArr[i].Trim();
                    var sortOrder = (i < orderArr.Length && orderArr[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Only names made of letters, digits and underscores that don't start with a
                    // digit reach the order string.
                    if (!Regex.IsMatch(sortField, @"^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    if (pa_order == "")
                    {
                        pa_order = pa_order + sortField + " " + sortOrder + " ";
                    }
                    else
                    {
                        pa_order = pa_order + "," + sortField + " " + sortOrder;
                    }

                }
            }
            // pa_field stays empty; the page number is read from the form with 1 as the default.
            var p = T_CmsNews.GetPager(pa, pa_field, pa_order, Request.Form["page"].DefaultIsNullOrEmpty(1), pageSize);

            // Grid payload: total row count, elapsed time and the page's rows.
            dynamic d = new System.Dynamic.ExpandoObject();
            d.total = p.rowCount;
            d.timeOut = p.timeUse;
            d.rows = p.Data;

            AjaxModel model = BaseAdmin.succ();
            model.Data = d;
            // Only model.Data is serialized, so the client receives the total/timeOut/rows object
            // itself rather than the AjaxModel wrapper.
            return Content(model.Data.ToJson());
        }

        #endregion

        #region 02 添加/修改 / 执行请求
        /// <summary>
        /// 资讯编辑
        /// </summary>
        /// <returns></returns>
        public ActionResult Edit()
        {
            this.Edit_Arg_Pre();
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");

            // When the first ExtendFunction value is true, the category tree starts at
            // ExtendFunctionClassId instead of the page's MvcClassID.
            if (Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false))
            {
                ViewData["dataTreeUrl"] = "/Manage/CmsNews/Action_GetTypeComboxTree?ParentID=" + Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0) + "&MarkType=ALL&isThis=true";
            }
            else
            {
                ViewData["dataTreeUrl"] = "/Manage/CmsNews/Action_GetTypeComboxTree?ParentID=" + (ViewData["MvcClassID"]).DefaultIsNullOrEmpty(0) + "&MarkType=ALL&isThis=true";
            }

            var model = new T_CmsNews();
            var F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            var TypeId = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // A nonzero F_Id means editing an existing item; zero means a blank form for a new
            // one.
            if (F_Id != 0)
            {
                //修改
                model = T_CmsNews.FindByID(F_Id);
                if (model == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                // The query F_Guid must match the stored Guid, ignoring case, or the page is
                // refused.
                if (model.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                // 添加
                if (TypeId != 0)
                {
                    // With a category in the query, the new item is preassigned to it, and its
                    // T_Type is loaded for the view.
                    model.F_TypeId = TypeId;
                    model.T_Type = T_Type.FindByID(model.F_TypeId);
                }
                    // The form for a new item shows the current time as its add and update dates;
                    // Action_Edit_Add sets the saved values again.
                    model.F_AddDate = DateTime.Now;
                model.F_UpdateDate = DateTime.Now;
            }
            this.ViewData.Model = model;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action, so posted
        /// HTML such as the body in F_Info reaches it.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // Starts as an empty entity and is replaced by the stored row when editing.
            var model = new T_CmsNews();

            //ID
            if (Request.Form["IsNew"] == null)
            {
                // Without IsNew the action can't tell an add from an update, so it stops here.
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            // An IsNew other than "true" loads the stored row so that fields not posted keep their
            // values; "true" starts from an empty entity.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                model = T_CmsNews.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            // Every numeric and boolean field goes through int.Parse or bool.Parse, so a missing
            // or malformed value throws. The catch below reports it with the exception message,
            // and nothing is saved.
            try
            {
                //执行字段赋值
                model.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                model.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                model.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                model.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                model.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                model.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                model.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                model.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                model.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                model.F_IsImg = bool.Parse(Request.Form["F_IsImg"].DefaultIsNullOrEmpty(""));
                model.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                model.F_ImgsCount = int.Parse(Request.Form["F_ImgsCount"].DefaultIsNullOrEmpty(""));
                model.F_ImgsRGBList = Request.Form["F_ImgsRGBList"].DefaultIsNullOrEmpty("");
                model.F_ImgsHtmlColorList = Request.Form["F_ImgsHtmlColorList"].DefaultIsNullOrEmpty("");
                model.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                model.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                model.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                model.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                model.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                model.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                model.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                model.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                model.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                model.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));

                //------【注： 额外字段的赋值！以上代码来自生成器】
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    model.F_AddDate = DateTime.Now;
                    // The session UserId becomes both creator and updater; a missing session entry
                    // throws into the same catch.
                    model.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // This fresh Guid is what later Edit, Detail and update requests must send
                    // back.
                    model.F_Guid = Guid.NewGuid();
                }
                else
                {
                    // Updates require the posted F_Guid to match the stored one, ignoring case.
                    if (model.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    model.F_UpdateDate = DateTime.Now;
                    model.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }

            }
            catch (Exception ex)
            {
                return Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }


            //------执行更改操作
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // Save inserts the new row; any exception is returned as an add-failure
                    // message.
                    model.Save();
                    if (model != null)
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
                    // Writes back the loaded row with the posted fields applied.
                    model.Update();
                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
        }
        #endregion

        #region 03 批量执行
        /// <summary>
        /// 资讯 - 删除实体
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // Ids come from the comma-separated InfoID query value, even though the action accepts
            // only POST.
            var InfoIDS = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            try
            {
                // Deletion works in two stages. An item whose status isn't -1 is only marked -1,
                // and an item already at -1 is deleted. Ids that aren't found are skipped. An
                // exception stops the loop, keeps the changes already made to earlier items and
                // returns the error.
                for (var i = 0; i < InfoIDS.Length; i++)
                {
                    var model = T_CmsNews.FindByID(InfoIDS[i].DefaultIsNullOrEmpty(0));
                    if (model != null)
                    {
                        if (model.F_MarkStatus != -1)
                        {
                            model.F_MarkStatus = -1;
                            model.Update();
                        }
                        else
                        {
                            model.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(BaseAdmin.succ_message("删除成功"));
        }
        /// <summary>
        /// 资讯 - 批量操作（修改状态、移动栏目、更换属性等）
        /// action定义：
        /// MarkStatus ： 更换状态，传入arg为 新的状态。
        /// ClassID ： 移动分类，传入arg为 新的分类。
        /// ClassIDS ： 相关分类，传入arg为 新的分类。
        /// RecommendAdd ： 添加推荐，传入arg为 推荐类型，以,分隔。
        /// RecommendRemove ： 移除推荐，传入arg为 推荐类型，以,分隔。
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            var InfoIDS = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            var InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");

            var actionArgStr = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");

            // Numeric form of the argument, used by the ClassID and MarkStatus actions.
            var actionArgInt = actionArgStr.DefaultIsNullOrEmpty(0);

            // StringHelper.ReFormatIds normalizes the id list; an empty result ends the request
            // with a success message and no change.
            InfoIDS = StringHelper.ReFormatIds(InfoIDS);

            if (string.IsNullOrWhiteSpace(InfoIDS))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }

            switch (InfoAction)
            {
                case "ClassID": //移动分类，传入arg为 新的分类。

                    // A zero category is skipped, and success is still returned.
                    if (actionArgInt != 0)
                    {
                        T_CmsNews.Change_Type(InfoIDS, actionArgStr.DefaultIsNullOrEmpty(0));
                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));
                case "MarkStatus":      //更换状态，传入arg为 新的状态。
                    // The status is applied as given, including 0.
                    T_CmsNews.Change_MarkStatus(InfoIDS, actionArgInt);
                    return Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassIDS":
                    T_CmsNews.Change_Types(InfoIDS, actionArgStr.DefaultIsNullOrEmpty(""));
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));
                case "RecommendAdd": //添加推荐，传入arg为 推荐类型，以,分隔。
                    // Each nonempty comma-separated recommend type is applied to every id in turn;
                    // "1,,3" applies types 1 and 3.
                    var actionArgArr = actionArgStr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < actionArgArr.Length; i++)
                    {
                        var sigStr = actionArgArr[i];
                        if (!string.IsNullOrEmpty(sigStr))
                        {
                            T_Recommend.Recommend(InfoIDS, ModuleMarkName.Cms资讯.ToString(), sigStr.DefaultIsNullOrEmpty(0));
                        }
                    }
                    return Content(BaseAdmin.succ_message("推荐成功"));
                case "RecommendRemove":     //移除推荐，传入arg为 推荐类型，以,分隔。
                    var actionArgArr2 = actionArgStr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < actionArgArr2.Length; i++)
                    {
                        var sigStr = actionArgArr2[i];
                        if (!string.IsNullOrEmpty(sigStr))
                        {
                            T_Recommend.RecommendRemove(InfoIDS, ModuleMarkName.Cms资讯.ToString(), sigStr.DefaultIsNullOrEmpty(0));
                        }
                    }
                    return Content(BaseAdmin.succ_message("移除推荐成功"));
                // An unknown action falls through to the JSON success reply below without changing
                // anything.
                default:
                    break;
            }

            return Json(BaseAdmin.succ_message("操作成功"));
        }
        #endregion

        #region 04 查看详细
        /// <summary>
        /// 资讯详细
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public ActionResult Detail()
        {
            this.Detail_Arg_Pre();
            ViewData["dataTreeUrl"] = "/Manage/CmsNews/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            var model = T_CmsNews.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (model == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }
            // As in Edit, the query F_Guid must match the stored Guid before the item is shown.
            if (model.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            this.ViewData.Model = model;
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
        #endregion

        #region 05 统计信息

        /// <summary>
        /// 资讯栏目报表：
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type()
        {
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_Type.cshtml");
        }
        /// <summary>
        /// 资讯栏目报表：
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type(FormCollection FromValue)
        {
            // The isFile query flag makes the action reply with the path of an Excel file instead
            // of JSON rows.
            bool isFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");
            var userId = Request.Form["userId"].DefaultIsNullOrEmpty(0);
            // With IsSelf set, the posted userId is replaced by the current user's id, so the
            // report covers only that user.
            if (Request.QueryString["IsSelf"].DefaultIsNullOrEmpty(false))
            {
                userId = GetUser().F_Id;
            }

            DataTable data = T_CmsNews.Report_Count_By_Type(begin, end, userId);
            if (!isFile)
            {
                AjaxModel model = BaseAdmin.succ();
                model.Data = data;

                return Content(model.Data.ToJson());
            }

            // The template workbook is filled and written under /upload/Enterprise/Excel, with a
            // file name made from the current time down to milliseconds.
            string tmpFilePath = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/01资讯分类.xls";
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string resultFilePath = "/upload/Enterprise/Excel/" + fileName;

            // Four entries, positions "0" to "3", name the fields F_Name, F_NumCount, F_NumView
            // and F_NumGuestBook. These go to the Excel writer with Sheet1 and the row argument 1.
            List<string[]> p = new List<string[]>();
            p.Add(new string[]
			{
				"0",
				"F_Name"
			});
            p.Add(new string[]
			{
				"1",
				"F_NumCount"
			});
            p.Add(new string[]
			{
				"2",
				"F_NumView"
			});
            p.Add(new string[]
			{
				"3",
				"F_NumGuestBook"
			});

            ExcelHelperTemplate.DataTableToExcel(Server.MapPath(tmpFilePath), Server.MapPath(resultFilePath), data, 1, p, "Sheet1");


            AjaxModel modelFile = BaseAdmin.succ();
            // The reply carries the site-relative file path, not the file contents.
            modelFile.Data = resultFilePath;

            return Content(modelFile.Data.ToJson());
        }

        /// <summary>
        /// 资讯人员报表：
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User()
        {
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_User.cshtml");
        }
        /// <summary>
        /// 资讯人员报表：
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User(FormCollection FromValue)
        {
            // Same flow as the category report but with no user filter; only the date range is
            // posted.
            bool isFile = Request.QueryString["isFile"].DefaultIsNullOrEmpty(false);
            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");

            DataTable data = T_CmsNews.Report_Count_By_User(begin, end);
            if (!isFile)
            {
                AjaxModel model = BaseAdmin.succ();
                model.Data = data;

                return Content(model.Data.ToJson());
            }

            // Uses the staff template with the same column list and output folder as the category
            // report.
            string tmpFilePath = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/02资讯人员.xls";
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
            string resultFilePath = "/upload/Enterprise/Excel/" + fileName;

            List<string[]> p = new List<string[]>();
            p.Add(new string[]
			{
				"0",
				"F_Name"
			});
            p.Add(new string[]
			{
				"1",
				"F_NumCount"
			});
            p.Add(new string[]
			{
				"2",
				"F_NumView"
			});
            p.Add(new string[]
			{
				"3",
				"F_NumGuestBook"
			});

            ExcelHelperTemplate.DataTableToExcel(Server.MapPath(tmpFilePath), Server.MapPath(resultFilePath), data, 1, p, "Sheet1");


            AjaxModel modelFile = BaseAdmin.succ();
            modelFile.Data = resultFilePath;

            return Content(modelFile.Data.ToJson());
        }
        #endregion
    }
}
