/*
 * Runs the admin screens and JSON endpoints for image-gallery entries stored as T_CmsImg. It
 * covers a filtered, sorted, paged list, an add/edit form with its save action, a detail view,
 * two-stage delete, batch status, type and recommendation changes, and two count reports that can
 * be exported to Excel. GET actions render a Razor view found under basepath plus the Template
 * view-data entry. POST and AJAX actions read Request.Form or the query string, call static
 * T_CmsImg, T_Type or T_Recommend methods, and reply with JSON text. Edit, save and detail refuse
 * to go on unless the entry's stored Guid matches the one sent with the request, compared
 * case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Dynamic;

using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Enum;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CmsImgController : BaseCmsAdmin
    {
        /// <summary>
        /// Root folder of this module's views; each view path appends the Template view-data entry
        /// and a file name, so a template value "Default" gives ".../CmsImg/Default/List.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsImg/";


        [HttpGet]
        public ActionResult List()
        {
            // Only the first comma-separated value of ExtendFunctionName is kept; a missing
            // parameter becomes an empty string because null + "" is "".
            List_Arg_Pre();
            //返回当前扩展名
            ViewData["ExtendFunctionName"] = 
                (Request.QueryString["ExtendFunctionName"] + "").DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The current MvcClassID is passed as both id and typeid, with isroot=true, to the
            // type-tree endpoint the list page loads.
            ViewData["dataTreeUrl"] = "/Manage/CmsImg/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            //记录日志
            MelteLio.Entities.T_LogsBusiness.Logs_Data_ListView(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                , ModelActionType.GetAllData.ToString(), GetUser().F_Name);

            
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }
        [HttpPost]
        public ActionResult List(String Template, String MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            #region rows
            // A missing rows field falls back to 10 before the page-size rule is applied.
            int rows = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            //验证对 rows 的处理，范围，默认
            rows = PageUtils.PageSizeCookie(rows);
            #endregion

            #region wheres
            var wheres = new T_CmsImgParams();
            // Missing type and status filters fall back to the fixed values written here, which go
            // to GetPager unchanged.
            wheres.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10188);
            //分类id

            wheres.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);

            wheres.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            var SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName picks which single field SearchKey fills, matched after Trim and ToLower,
            // so "ID " selects id; any other name leaves all four fields unset and SearchKey has
            // no effect.
            switch (wheres.F_SearchType.Trim().ToLower())
            {
                case "name":
                    wheres.F_Name = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    wheres.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    wheres.F_Guid = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    wheres.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }

            wheres.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1"); ;
            // Dates are set only when sent; DateTime.Parse throws on text it cannot read, and this
            // action has no catch, so such a request ends in an exception rather than a JSON
            // reply.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                wheres.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                wheres.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }
            #endregion
            #region orders

            // orderfield stays empty; the whole sort text, field names and directions together, is
            // built in orderdirection.
            string orderfield = "";
            string orderdirection = "";
            //处理多列排序
            string sort_ = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string order_ = Request.Form["order"].DefaultIsNullOrEmpty("");
            if (!String.IsNullOrEmpty(sort_))
            {
                var arrsort = sort_.Split(',');
                var arrorder = order_.Split(',');
                for (int i = 0; i < arrsort.Length; i++)
                {
                    //只允许字段名和 asc/desc
                    var sortField = arrsort[i].Trim();
                    // Each sort name must be a plain identifier of letters, digits and
                    // underscores, not starting with a digit; anything else, such as "F_Id;x", is
                    // skipped. Directions are paired by index, so a skipped field does not shift
                    // the directions of the fields after it.
                    if (!Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // Only a matching order entry equal to "desc" (any case) gives desc; a missing
                    // or other value gives asc.
                    var sortOrder = (i < arrorder.Length && arrorder[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Trace: sort "F_SortOrder,F_Id" with order "desc" gives "F_SortOrder desc "
                    // and then ",F_Id asc", so "F_SortOrder desc ,F_Id asc". If the first field is
                    // skipped, orderdirection is still empty and the next valid field takes this
                    // first-entry form.
                    if (orderdirection == "")
                    {
                        orderdirection =  orderdirection +
                            sortField + " " + sortOrder + " "; ;
                    }
                    else
                    {
                        orderdirection = orderdirection +
                            "," + sortField + " " + sortOrder; ;
                    }
                }
            }

            #endregion
            // A missing page field means page 1; rows is the value already passed through the
            // page-size rule.
            var result = T_CmsImg.GetPager(wheres, orderfield, orderdirection, Request.Form["page"].DefaultIsNullOrEmpty(1), rows);

            //记录日志
            MelteLio.Entities.T_LogsBusiness.Logs_Data_ListData(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                , ModelActionType.GetAllData.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(wheres, false) + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), rows));

            #region end
            //easyui 指定了datagrid的总条数
            dynamic createObj = new ExpandoObject();
            // total and rows are the fields an easyui datagrid reads; timeOut carries the query's
            // timeUse alongside them.
            createObj.total = result.rowCount;
            createObj.timeOut = result.timeUse;
            createObj.rows = result.Data;
            var adata = succ();
            adata.Data = createObj;
            // Only adata.Data is serialized, so the client receives the bare total/timeOut/rows
            // object without the wrapper that succ() creates.
            return Content(MelteLio.Common.Helper.Json.ToJson(adata.Data, false));
            #endregion

        }



        /// <summary>
        /// Serves both the add form and the edit form: a non-zero F_Id in the query string selects
        /// edit, otherwise a new entry is prefilled.
        /// </summary>
        public ActionResult Edit()
        {
            Edit_Arg_Pre();

            #region 返回扩展功能
            //返回当前扩展名
            ViewData["ExtendFunctionName"] =
                (Request.QueryString["ExtendFunctionName"] + "").DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            //返回是否使用当前扩展功能
            var isuseExtendFunction =
                (Request.QueryString["ExtendFunction"] + "").DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            //当前扩展名绑定的classid
            int ExtendFunctionClassId = 0;
            // ExtendFunctionClassId is read only when the first value of ExtendFunction parses as
            // true; a zero result in either case falls back to MvcClassID, which then roots the
            // combo tree.
            if (isuseExtendFunction)
            {
                ExtendFunctionClassId =
                (Request.QueryString["ExtendFunctionClassId"] + "").DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            //当前选中的ClassID
            if (ExtendFunctionClassId == 0)
            {
                ExtendFunctionClassId = ((ViewData["MvcClassID"]).DefaultIsNullOrEmpty(0));
            }

            #endregion

            //树结构,返回所有的数据
            ViewData["dataTreeUrl"] = "/Manage/CmsImg/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId + "&MarkType=ALL&isThis=true";

            var wheres = new T_CmsImg();

            //如果传id
            var thisid = (Request.QueryString["F_Id"] + "").DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // Like F_Id, only the first comma-separated value of MvcClassID is used, so "12,13"
            // gives 12.
            var thiscClassID = (Request.QueryString["MvcClassID"] + "").DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            if (thisid != 0)
            {
                //修改
                wheres = T_CmsImg.FindByID(thisid);
                // An unknown id stops with a red message. Otherwise the view is logged, and the
                // query F_Guid must equal the stored Guid ignoring case, or the page stops before
                // any model is set.
                if (wheres == null)
                { return Content(page_return_message("信息不存在。", "red")); }
                //记录日志
                T_LogsBusiness.Logs_Data_Update_View(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                    , ModelActionType.UpdateUI.ToString(), GetUser().F_Name, wheres.F_Id, wheres.F_Guid, wheres.F_Name);
                //防止修改的时候报错
                if (wheres.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] + "").DefaultIsNullOrEmpty("").ToLower())
                { return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red")); }
            }
            else
            {
                //添加

                //设置特定值
                if (thiscClassID != 0)
                {
                    // On add, the type is preset only when MvcClassID is non-zero, and its T_Type
                    // row is loaded with it.
                    wheres.F_TypeId = thiscClassID;
                    wheres.T_Type = T_Type.FindByID(wheres.F_TypeId);
                }
                // Both timestamps start as now for a new entry.
                wheres.F_AddDate = DateTime.Now;
                //上次更新时间
                wheres.F_UpdateDate = DateTime.Now;

                //记录日志
                T_LogsBusiness.Logs_Data_Add_View(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                , ModelActionType.CreateDo.ToString(), GetUser().F_Name);


            }
            // The same Edit view gets either the loaded entry or the prefilled new one.
            ViewData.Model = wheres;
            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }



        /// <summary>
        /// ValidateInput(false) turns off ASP.NET request validation for this action, so form
        /// values holding HTML markup, such as F_Info, reach the code instead of being rejected.
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            var fi = new T_CmsImg();

            // IsNew must be present. Any value other than "true" loads the stored entry and reaches
            // the guid check and Update below; only "true" takes the add path.
            if (Request.Form["IsNew"] == null)
            {
                return Content(error_message("添加失败，未传入执行参数！"));
            }
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                //修改
                fi = T_CmsImg.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }
            #region 赋值
            // If no entry has the posted F_Id, fi is null after FindByID, the first assignment
            // below throws, and the catch returns the input-format message.
            try
            {
                // Every Int32.Parse field is required: an absent field becomes "", Parse throws
                // FormatException, and the catch returns the message with ex.Message appended.
                // F_Id is parsed on add as well, and on edit it overwrites the loaded entry's id
                // with the posted one.
                fi.F_Id = Int32.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                fi.F_TypeId = Int32.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                fi.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                fi.F_SeoTitle = Request.Form["F_SeoTitle"].DefaultIsNullOrEmpty("");
                fi.F_SeoKeyWord = Request.Form["F_SeoKeyWord"].DefaultIsNullOrEmpty("");
                fi.F_SeoDescription = Request.Form["F_SeoDescription"].DefaultIsNullOrEmpty("");
                fi.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                fi.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");
                fi.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                fi.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                fi.F_ImgsCount = Int32.Parse(Request.Form["F_ImgsCount"].DefaultIsNullOrEmpty(""));
                fi.F_ImgsRGBList = Request.Form["F_ImgsRGBList"].DefaultIsNullOrEmpty("");
                fi.F_ImgsHtmlColorList = Request.Form["F_ImgsHtmlColorList"].DefaultIsNullOrEmpty("");
                fi.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                fi.F_SortOrder = Int32.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));
                fi.F_Tags = Request.Form["F_Tags"].DefaultIsNullOrEmpty("");
                fi.F_MarkStatus = Int32.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                fi.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                fi.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                fi.F_ViewNum = Int32.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));
                fi.F_GuestBookNum = Int32.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));
                fi.F_GoodNum = Int32.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));
                fi.F_BadNum = Int32.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));


                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    //添加
                    fi.F_AddDate = DateTime.Now;
                    // Session["UserId"] must hold a number; a null or non-numeric value throws
                    // here and is reported as a format error.
                    fi.F_AddUserId = Int32.Parse(Session["UserId"].ToString());
                    //上次更新时间
                    fi.F_UpdateDate = DateTime.Now;
                    fi.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                    // A fresh Guid is made only on add; edit, detail and the edit form later check
                    // requests against it.
                    fi.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //修改
                    if (fi.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        // The Guid check runs after the form values are copied but before Update,
                        // so a mismatch returns without saving anything.
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    //上次更新时间
                    fi.F_UpdateDate = DateTime.Now;
                    fi.F_UpdateUserId = Int32.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }
            #endregion

            #region 执行添加/修改
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                //添加
                try
                {
                    // Save and the log call share one try block, so an exception from the log call
                    // is also reported as a failed add, even though Save has already run.
                    fi.Save();
                    
                    //记录日志
                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                        , ModelActionType.CreateDo.ToString(), GetUser().F_Name, fi.F_Id, fi.F_Guid, fi.F_Name);

                    if (fi != null)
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
                //修改
                try
                {
                    // As with add, a failure in the log call after Update is reported as a failed
                    // update.
                    fi.Update();

                    //记录日志
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                        , ModelActionType.UpdateDo.ToString(), GetUser().F_Name, fi.F_Id, fi.F_Guid, fi.F_Name);

                    return Content(succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
            #endregion
        }

        [HttpPost]
        public ActionResult Delete()
        {
            // The ids come from the query string InfoID as a comma-separated list, even though the
            // action only accepts POST.
            var thisInfoID = (Request.QueryString["InfoID"] + "").DefaultIsNullOrEmpty("").Split(',');
            try
            {
                for (int i = 0; i < thisInfoID.Length; i++)
                {
                    // Each value is converted with a default of 0; ids with no matching entry are
                    // skipped.
                    var fi = T_CmsImg.FindByID((thisInfoID[i] + "").DefaultIsNullOrEmpty(0));
                    // Deleting is two-stage: an entry not yet marked deleted is only given that
                    // status, and an entry already marked is removed on the next call. Calling
                    // twice with the same id therefore removes it.
                    if (fi != null)
                    {
                        //还原还是清空
                        if (fi.F_MarkStatus != (int)MarkStatus.已删除)
                        {
                            //记录日志
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                                , ModelActionType.DeleteSoft.ToString(), GetUser().F_Name, fi.F_Id, fi.F_Guid, fi.F_Name);
                            //已经是状态
                            fi.F_MarkStatus = (int)MarkStatus.已删除;
                            // The soft delete is saved with Update; the row stays in place with
                            // its new status.
                            fi.Update();
                        }
                        else
                        {
                            //记录日志
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                                , ModelActionType.DeleteRemove.ToString(), GetUser().F_Name, fi.F_Id, fi.F_Guid, fi.F_Name);
                            // Only an entry already marked deleted reaches this hard removal.
                            fi.Delete();
                        }
                    }
                }
                // An exception stops the loop: entries handled before it keep their changes, and
                // the error message is returned instead.
                return Content(succ_message("删除成功"));

            }
            catch (Exception ex)
            {
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }
        }

        #region 批量修改的方法
        /// <summary>
        /// Applies one named action to a list of ids taken from the query string, with actionArg as
        /// the action's value.
        /// </summary>
        public ActionResult BatchAction()
        {
            //产品ID
            var thisInfoID = (Request.QueryString["InfoID"] + "").DefaultIsNullOrEmpty("");
            //操作类型
            var thisInfoAction = (Request.QueryString["InfoAction"] + "").DefaultIsNullOrEmpty("");
            //操作参数传排序ID
            var thisactionArg = (Request.QueryString["actionArg"] + "").DefaultIsNullOrEmpty("");
            // actionArg is converted to an int once for the status and single-type actions; the
            // ClassIDS and recommend actions use the raw string instead.
            var thismyactionArg = (thisactionArg + "").DefaultIsNullOrEmpty(0);

            //格式化ID列表
            thisInfoID = StringHelper.ReFormatIds(thisInfoID);
            // The id list is reformatted first; if nothing is left, a success reply goes out
            // without any change or log entry.
            if (String.IsNullOrWhiteSpace(thisInfoID))
            {
                return Json(succ_message("操作成功"));
            }

            // Action names match exactly and case-sensitively. Known actions reply with Content;
            // an unknown name falls through to the Json success reply at the end without changing
            // anything.
            switch (thisInfoAction)
            {
                case "MarkStatus":
                    T_CmsImg.Change_MarkStatus(thisInfoID, thismyactionArg);
                    //记录日志
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                        , ModelActionType.BatchSwitchStatus.ToString(), GetUser().F_Name, thisInfoID, thismyactionArg.ToString());
                    return Content(succ_message("切换状态成功"));
                case "ClassID":
                    // A zero or unreadable class id makes no change and writes no log, but the
                    // same success message is still returned.
                    if (thismyactionArg != 0)
                    {
                        T_CmsImg.Change_Type(thisInfoID, (thisactionArg + "").DefaultIsNullOrEmpty(0));
                        //记录日志
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                            , ModelActionType.BatchChangeType.ToString(), GetUser().F_Name, thisInfoID, thismyactionArg.ToString());
                    }
                    return Content(succ_message("更换类别成功"));
                case "ClassIDS":
                    // The raw actionArg string goes to Change_Types unchanged, while the log
                    // records its integer form.
                    T_CmsImg.Change_Types(thisInfoID, (thisactionArg + "").DefaultIsNullOrEmpty(""));
                    //记录日志
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                        , ModelActionType.BatchChangeTypes.ToString(), GetUser().F_Name, thisInfoID, thismyactionArg.ToString());
                    return Content(succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    if (true)
                    {
                        // Each non-empty comma value of actionArg is applied to the whole id list,
                        // so "3,,5" makes two Recommend calls, with 3 and then 5.
                        var astr = (thisactionArg + "").DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < astr.Length; i++)
                        {
                            if (!String.IsNullOrEmpty(astr[i]))
                            {
                                T_Recommend.Recommend(thisInfoID, ModuleMarkName.CmsImg.ToString(), (astr[i] + "").DefaultIsNullOrEmpty(0));
                            }
                        }
                        //记录日志
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                            , ModelActionType.BatchAddRecommend.ToString(), GetUser().F_Name, (thisactionArg + ""), thismyactionArg.ToString());
                    }
                    return Content(succ_message("推荐成功"));
                case "RecommendRemove":
                    if (true)
                    {
                        // Removal uses the same split as adding: empty items are skipped, and each
                        // remaining value is removed for every id.
                        var astr = (thisactionArg + "").DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < astr.Length; i++)
                        {
                            if (!String.IsNullOrEmpty(astr[i]))
                            {
                                T_Recommend.RecommendRemove(thisInfoID, ModuleMarkName.CmsImg.ToString(), (astr[i] + "").DefaultIsNullOrEmpty(0));
                            }
                        }
                        //记录日志
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                            , ModelActionType.BatchRemoveRecommend.ToString(), GetUser().F_Name, (thisactionArg + ""), thismyactionArg.ToString());
                    }
                    return Content(succ_message("移除推荐成功"));
                default:
                    break;
            }

            return Json(succ_message("操作成功"));

        }
        #endregion

        [HttpGet]
        public ActionResult Detail()
        {
            // Detail has no add mode: it needs an existing F_Id and a matching F_Guid before the
            // view is shown.
            Detail_Arg_Pre();

            //树结构
            ViewData["dataTreeUrl"] = "/Manage/CmsImg/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";

            //修改
            var wheres = T_CmsImg.FindByID( (Request.QueryString["F_Id"] + "").DefaultIsNullOrEmpty(0));
            // A missing entry and a Guid mismatch both stop with a red message before the model is
            // set or the view is logged.
            if (wheres == null)
            { return Content(page_return_message("信息不存在。", "red")); }
            if (wheres.F_Guid.ToString().ToLower() != (Request.QueryString["F_Guid"] + "").DefaultIsNullOrEmpty("").ToLower())
            { return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red")); }

            ViewData.Model = wheres;
            //记录日志
            T_LogsBusiness.Logs_Data_View(SystemType.Admin.ToString(), ModuleMarkName.CmsImg.ToString(), ModuleMarkName.CmsImg.ToString()
                , ModelActionType.ViewDetail.ToString(), GetUser().F_Name, wheres.F_Id, wheres.F_Guid, wheres.F_Name);
            
            
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }


        #region 报表处理

        //报表处理部分
        #region 分类统计
        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type()
        {
            // The GET action only prepares the arguments and renders the report page; its data
            // comes from the POST action of the same name.
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_Type.cshtml");
        }
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_Type(FormCollection FromValue)
        {
            // isFile in the query string chooses between returning the rows as JSON and writing an
            // Excel file.
            var thisIsFile = (Request.QueryString["isFile"] + "").DefaultIsNullOrEmpty(false);

            //开始结束时间
            string SearchTimeBegin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            // The begin and end values are passed on as text, unparsed, and empty when absent.
            string SearchTimeEnd = Request.Form["end"].DefaultIsNullOrEmpty("");

            //产品分类
            int SearchClassID = Request.Form["userId"].DefaultIsNullOrEmpty(0);

            //获取本人
            if ((Request.QueryString["IsSelf"] + "").DefaultIsNullOrEmpty(false))
            {
                // The class filter is read from the form field userId; when IsSelf is true it is
                // replaced by the current user's F_Id.
                SearchClassID = GetUser().F_Id;
            }

            var thisdata = T_CmsImg.Report_Count_By_Type(SearchTimeBegin, SearchTimeEnd, SearchClassID);

            // Without isFile, the report rows are returned as JSON, again without the succ()
            // wrapper.
            if (thisIsFile == false)
            {
                //数据返回
                var adata = succ();
                adata.Data = thisdata;
                return Content(MelteLio.Common.Helper.Json.ToJson(adata.Data, false));
            }
            else
            {
                //模板文件
                string sFileTemplate = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/15相册分类.xls";
                //生成文件名
                string sFileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
                //生成文件地址
                string sFilePath = "/upload/Enterprise/Excel/" + sFileName;
                //对应的列
                List<String[]> strarry = new List<String[]>();
                // Each pair gives a sheet column index and the data field written into it, in the
                // order name, count, views, guestbook entries.
                strarry.Add(new string[] { "0", "F_Name" });
                strarry.Add(new string[] { "1", "F_NumCount" });
                strarry.Add(new string[] { "2", "F_NumView" });
                strarry.Add(new string[] { "3", "F_NumGuestBook" });
                // The template and output paths are virtual paths turned into disk paths with
                // Server.MapPath; the output file name is a timestamp to the millisecond.
                ExcelHelperTemplate.DataTableToExcel(Server.MapPath(sFileTemplate), Server.MapPath(sFilePath), thisdata, 1, strarry, "Sheet1");

                //数据返回
                var adata = succ();
                // The virtual path of the new file is returned so the client can fetch the export.
                adata.Data = sFilePath;
                return Content(MelteLio.Common.Helper.Json.ToJson(adata.Data, false));
            }
        }
        #endregion

        #region 案例人员统计
        [HttpGet]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User()
        {
            // As with the type report, this page only renders; the POST action supplies the rows.
            List_Arg_Pre();
            return View(basepath + ViewData["Template"] + "/Report_Count_By_User.cshtml");
        }
        [HttpPost]
        [Enterprise_CmsFilter]
        public ActionResult Report_Count_By_User(FormCollection FromValue)
        {
            // Same flow as the type report, but without a class or user filter; only the date
            // range reaches Report_Count_By_User.
            var thisIsFile = (Request.QueryString["isFile"] + "").DefaultIsNullOrEmpty(false);

            //开始结束时间
            string SearchTimeBegin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string SearchTimeEnd = Request.Form["end"].DefaultIsNullOrEmpty("");

            var thisdata = T_CmsImg.Report_Count_By_User(SearchTimeBegin, SearchTimeEnd);

            if (thisIsFile == false)
            {
                //数据返回
                var adata = succ();
                adata.Data = thisdata;
                return Content(MelteLio.Common.Helper.Json.ToJson(adata.Data, false));
            }
            else
            {
                //模板文件
                string sFileTemplate = "/App_Themes/Skin_Enterprise/Template/Excel/Cms/16相册人员.xls";
                //生成文件名
                string sFileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".xls";
                //生成文件地址
                string sFilePath = "/upload/Enterprise/Excel/" + sFileName;
                //对应的列
                List<String[]> strarry = new List<String[]>();
                // Same column mapping as the type report, written into a different template.
                strarry.Add(new string[] { "0", "F_Name" });
                strarry.Add(new string[] { "1", "F_NumCount" });
                strarry.Add(new string[] { "2", "F_NumView" });
                strarry.Add(new string[] { "3", "F_NumGuestBook" });
                ExcelHelperTemplate.DataTableToExcel(Server.MapPath(sFileTemplate), Server.MapPath(sFilePath), thisdata, 1, strarry, "Sheet1");

                //数据返回
                var adata = succ();
                // The client receives the virtual path of the generated file.
                adata.Data = sFilePath;
                return Content(MelteLio.Common.Helper.Json.ToJson(adata.Data, false));
            }
        }
        #endregion
        #endregion
    }
}
