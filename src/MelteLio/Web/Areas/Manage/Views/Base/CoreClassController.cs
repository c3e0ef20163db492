/*
 * Serves the admin back-office screens for T_CoreClass records: a list page with a POST that
 * returns one page of JSON, an edit form with a single save action for both insert and update,
 * delete, batch actions and a read-only detail page. Every page resolves its view as basepath plus
 * the ViewData "Template" value plus a file name. Edit, save and detail only touch an existing
 * record when the caller also supplies that record's F_Guid, compared case-insensitively. Nearly
 * every action writes an audit entry through T_LogsBusiness, tagged with the current user's name
 * from T_User.FindByID(WebAction.GetUserId()).
 */
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model;
using MelteLio.Common.Utils;
using WebAction = MelteLio.Common.Utils.WebAction;
using DroupInfo = MelteLio.Common.Utils.DroupInfo;
using MelteLio.Entities;
using MelteLio.Entities.Enum;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CoreClassController : BaseSystemAdmin
    {
        /// <summary>
        /// Root folder for this module's views; each action appends the ViewData "Template" value
        /// and a file name, e.g. ".../CoreClass/" + Template + "/Edit.cshtml".
        /// </summary>
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/CoreClass/";

        //添加代码请注意引用
        #region 列表页面、获取列表数据
        /// <summary>
        /// 列表页面
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public new ActionResult List()
        {
            //配置参数的配置请注意查看 BaseController 的自动解压赋值规则
            this.List_Arg_Pre();
            //单页配置
            this.ViewData["ExtendFunctionName"] = base.Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(new char[]
            {
                ','
            })[0].DefaultIsNullOrEmpty("");
            // ViewData "MvcClassID" and, below, "Template" must already be set here, since
            // ToString() on a missing entry throws; the same id is passed as both id and typeid
            // for the tree endpoint.
            this.ViewData["dataTreeUrl"] = "/Manage/CoreClass/Action_GetType_V2?id=" + this.ViewData["MvcClassID"].ToString() + "&typeid=" + this.ViewData["MvcClassID"].ToString() + "&isroot=true";

            // Looks up the current user on every call just to record the name in the list-view
            // audit entry.
            T_LogsBusiness.Logs_Data_ListView(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
              ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Data_ListData.ToString(),
              T_User.FindByID(WebAction.GetUserId()).F_Name);


            // The path is built from the template chosen per request, so a different template
            // folder switches the whole page layout.
            return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <param name="Template">模板</param>
        /// <param name="MvcMarkName">标记名称</param>
        /// <param name="MvcClassID">类别编号</param>
        /// <param name="FromValue">From参数</param>
        /// <returns></returns>
        [HttpPost]
        public new ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            //取得要显示的记录数
            int pagerows = Request.Form["rows"].DefaultIsNullOrEmpty(10);
            // The requested row count (10 when the form omits "rows") goes through
            // PageUtils.PageSizeCookie, and that result is the page size used for the query and
            // the log text.
            pagerows = PageUtils.PageSizeCookie(pagerows);
            //实例化搜索参数
            var para = new T_CoreClassParams();

            //根据参数个数改变，搜索参数请注意与list查询条件一致
            //搜索参数
            para.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(19122);
            para.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            para.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            var searchkey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");

            // SearchName picks which single field SearchKey filters on, matched after trimming and
            // lower-casing, so " Name " selects name; an unknown or empty type leaves every key
            // field unset and the key is ignored.
            switch (para.F_SearchType.Trim().ToLower())
            {
                case "name":
                    para.F_Name = searchkey.DefaultIsNullOrEmpty("");
                    break;
                case "id":
                    // For the id search the key is converted with a fallback of 0, so a
                    // non-numeric key such as "abc" searches for id 0.
                    para.F_Id = searchkey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    para.F_Guid = searchkey.DefaultIsNullOrEmpty("");
                    break;
                case "markname":
                    para.F_MarkName = searchkey.DefaultIsNullOrEmpty("");
                    break;
                default:
                    break;
            }

            // Time type defaults to "1"; begin and end dates are set only when posted non-empty.
            para.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                // DateTime.Parse throws FormatException on text it cannot read, and no handler
                // surrounds this action.
                para.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                para.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }

            string orderby = "";

            string SortName = "";
            string SortOrder = "";

            // The grid posts sort and order as parallel comma-separated lists, paired by position.
            SortName = Request.Form["sort"].DefaultIsNullOrEmpty("");
            SortOrder = Request.Form["order"].DefaultIsNullOrEmpty("");
            //取得排序条件
            if (!string.IsNullOrEmpty(SortName))
            {
                string[] scs = SortName.Split(',');
                string[] odrs = SortOrder.Split(',');

                for (int i = 0; i < scs.Length; i++)
                {
                    string col = scs[i].Trim();
                    // Only identifier-shaped column names are kept, so a token with spaces, quotes
                    // or punctuation is dropped rather than placed in the ORDER BY text.
                    if (!Regex.IsMatch(col, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // A missing or non-"desc" direction becomes asc. Example: sort "F_Name,F_Id"
                    // with order "desc" gives "F_Name desc ,F_Id asc".
                    string odr = (i < odrs.Length && odrs[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    if (orderby == "")
                    {
                        orderby += col + " " + odr + " ";
                    }
                    else
                    {
                        orderby += "," + col + " " + odr;
                    }
                }
            }

            // When no sort token survives, orderby is empty and the default " f_sortorder asc " is
            // used; the page number falls back to 1.
            T_CoreClassPager res = T_CoreClass.GetPager(para, "", (orderby.DefaultIsNullOrEmpty(" f_sortorder asc ")),
                Request.Form["page"].DefaultIsNullOrEmpty(1), pagerows);
            // The audit entry records the whole search object as JSON plus the page number and
            // page size.
            T_LogsBusiness.Logs_Data_ListData(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Data_ListData.ToString(),
                T_User.FindByID(WebAction.GetUserId()).F_Name,
              MelteLio.Common.Helper.Json.ToJson(para, false)
              + string.Format("第{0}页，每页{1}条。", Request.Form["page"].DefaultIsNullOrEmpty(1), pagerows));


            // Builds the grid payload: total row count, the query's timing value and the current
            // page of rows.
            dynamic rowsres = new System.Dynamic.ExpandoObject();
            rowsres.total = res.rowCount;
            rowsres.timeOut = res.timeUse;

            rowsres.rows = res.Data;

            MelteLio.Common.Model.AjaxModelNewVersion.AjaxModel ajaxModel = BaseAdmin.succ();
            ajaxModel.Data = rowsres;

            // Only ajaxModel.Data is serialized, so the client receives the bare {total, timeOut,
            // rows} object rather than the success wrapper.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajaxModel.Data, false));
        }
        #endregion

        #region 编辑页面和修改添加动作
        /// <summary>
        /// 编辑页面
        /// </summary>
        /// <returns></returns>
        public new ActionResult Edit()
        {
            //配置参数的配置请注意查看 BaseController 的自动解压赋值规则
            this.Edit_Arg_Pre();
            // Fills the drop-down sources for the form: the grade list from DroupInfo.Get_None,
            // the year-system and intake lists from their entity lists.
            ViewData["DroupInfo_CoreYearGrade"] = DroupInfo.Get_None("年级");
            ViewData["DroupInfo_CoreYearSystem"] = MelteLio.Entities.T_CoreYearSystem.GetItemList(true);
            ViewData["DroupInfo_CoreYearIn"] = MelteLio.Entities.T_CoreYearIn.GetItemList(true);

            //单页配置
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // Each query value keeps only the part before its first comma, so a repeated parameter
            // such as "true,true" reads as "true".
            bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);

            int TempNewMvcClassID = 0;
            // The tree root for the type picker comes from ExtendFunctionClassId only when
            // ExtendFunction is true and that id is non-zero; otherwise it falls back to ViewData
            // "MvcClassID".
            if (ExtendFunction == true)
            {
                TempNewMvcClassID = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (TempNewMvcClassID == 0)
            {
                TempNewMvcClassID = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CoreClass/Action_GetTypeComboxTree?ParentID=" + TempNewMvcClassID.ToString() + "&MarkType=ALL&isThis=true";


            //--调用数据模型
            MelteLio.Entities.T_CoreClass r = new MelteLio.Entities.T_CoreClass();

            //获取参数
            int Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // MvcClassID is read separately from the query here; it is only used to preset the
            // type of a new record.
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // A non-zero F_Id opens an existing record; 0 or a missing id shows a blank form for a
            // new one.
            if (Id != 0)
            {
                r = MelteLio.Entities.T_CoreClass.FindByID(Id);
                if (r == null)
                {
                    // An unknown id stops with an error page instead of falling back to an empty
                    // form.
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // The edit-view audit entry is written before the guid check, so a request with a
                // wrong guid is still logged.
                T_LogsBusiness.Logs_Data_Update_View(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                                ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Update_EidtView.ToString(),
                                T_User.FindByID(WebAction.GetUserId()).F_Name
                                 , r.F_Id, r.F_Guid, r.F_Name);
                // Knowing the id is not enough to open the form: the record's guid must match the
                // F_Guid query value, ignoring case.
                if (r.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                if (MvcClassID != 0)
                {
                    // For a new record opened under a category, the type id is set and its T_Type
                    // loaded so the form can show the category.
                    r.F_TypeId = MvcClassID;
                    r.T_Type = T_Type.FindByID(r.F_TypeId);
                }
                // Dates on a new record are only defaults for display; the save action sets its
                // own timestamps.
                r.F_AddDate = DateTime.Now;
                r.F_UpdateDate = DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                                ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Add_EidtView.ToString(),
                                T_User.FindByID(WebAction.GetUserId()).F_Name);
            }

            // The record, new or loaded, becomes the view model for Edit.cshtml.
            ViewData.Model = r;

            return View(basepath + ViewData["Template"].ToString() + "/Edit.cshtml");
        }

        /// <summary>
        /// 添加信息动作
        /// </summary>
        /// <returns></returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {


            // Starts from a fresh entity, which is only replaced when the form marks the save as
            // an update.
            var r = new T_CoreClass();
            //Edit动作
            if (Request.Form["IsNew"] == null)
            {
                // Without an IsNew field the action cannot tell insert from update, so it stops
                // before reading any other field.
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }
            // Any value other than "true" loads the stored record. Only "true" keeps the fresh entity.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                r = T_CoreClass.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }

            try
            {
                //公共信息转换 一定注意字段的赋值类型 数字类型要进行StringExpand.DefaultIsNullOrEmpty(string,int) 处理
                r.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                r.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                r.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                r.F_CoreYearSystemId = int.Parse(Request.Form["F_CoreYearSystemId"].DefaultIsNullOrEmpty(""));
                r.F_CoreYearGradeName = Request.Form["F_CoreYearGradeName"].DefaultIsNullOrEmpty("");
                r.F_CoreYearInId = int.Parse(Request.Form["F_CoreYearInId"].DefaultIsNullOrEmpty(""));

                r.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                // Commas are removed before parsing, so a picker value like "12," still parses as
                // 12.
                r.F_MainTeacherUserId = int.Parse(Request.Form["F_MainTeacherUserId"].DefaultIsNullOrEmpty("").Replace(",", ""));
                r.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");
                r.F_Imgs = Request.Form["F_Imgs"].DefaultIsNullOrEmpty("");
                r.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                r.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                r.F_Files = Request.Form["F_Files"].DefaultIsNullOrEmpty("");
                r.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                r.F_SortOrder = int.Parse(Request.Form["F_SortOrder"].DefaultIsNullOrEmpty(""));

                r.F_NumTeacher = int.Parse(Request.Form["F_NumTeacher"].DefaultIsNullOrEmpty(""));
                r.F_NumStudent = int.Parse(Request.Form["F_NumStudent"].DefaultIsNullOrEmpty(""));

                // New records get creation and update stamps from Session["UserId"] and a fresh
                // guid; the guid is what later edit, detail and save requests must echo back.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    r.F_AddDate = DateTime.Now;
                    r.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    r.F_UpdateDate = DateTime.Now;
                    r.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    r.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //安全性验证
                    if (r.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    r.F_UpdateDate = DateTime.Now;
                    r.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception message is appended to the reply, so the user sees which
                // conversion failed.
                return Content(error_message("内容输入格式有误。" + ex.Message.ToString()));
            }
            // IsNew is checked a third time here to choose between Save for a new row and Update
            // for an existing one.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                //insert
                try
                {
                    // The audit entry is written after Save, once the new row's id is available to
                    // log.
                    r.Save();

                    T_LogsBusiness.Logs_Data_Add_Action(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                               ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Add_EidtView.ToString(),
                               T_User.FindByID(WebAction.GetUserId()).F_Name, r.F_Id, r.F_Guid, r.F_Name);

                    if (r != null)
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
                    // Update writes the posted values; the update audit entry is only written when
                    // Update does not throw.
                    r.Update();
                    T_LogsBusiness.Logs_Data_Update_Action(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                                        ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Update_UpdataAction.ToString(),
                                        T_User.FindByID(WebAction.GetUserId()).F_Name
                                         , r.F_Id, r.F_Guid, r.F_Name);
                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }


            }
        }
        #endregion

        #region 删除动作
        /// <summary>
        /// 删除动作
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID is a comma-separated id list; each entry is converted with a fallback of 0
            // before lookup, and ids that find no record are skipped.
            string[] temparr = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');
            try
            {
                for (int i = 0; i < temparr.Length; i++)
                {
                    T_CoreClass r = T_CoreClass.FindByID(temparr[i].DefaultIsNullOrEmpty(0));
                    if (r != null)
                    {
                        // Deletion works in two stages: a record not yet at status -1 is marked -1
                        // and kept, and only a record already at -1 is physically removed, so
                        // deleting twice removes it.
                        if (r.F_MarkStatus != -1)
                        {
                            T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                                                ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Delete_DeleteAction_Soft.ToString(),
                                                T_User.FindByID(WebAction.GetUserId()).F_Name
                                                 , r.F_Id, r.F_Guid, r.F_Name);
                            r.F_MarkStatus = -1;
                            r.Update();
                        }
                        else
                        {
                            T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                                                ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Delete_DeleteAction_Remove.ToString(),
                                                T_User.FindByID(WebAction.GetUserId()).F_Name,
                                                r.F_Id, r.F_Guid, r.F_Name);
                            r.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // One exception ends the whole loop; records handled before it keep their changes.
                return Content(error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(succ_message("删除成功"));
        }
        #endregion

        #region 其他操作
        /*
		批量设置相关动作：
		传动作参数，在 Base BatchAction里面进行处理
		传值为批量或者单项设置使用的参数
		注意：可能存在多种混合设置的情况
		*/
        public ActionResult BatchAction()
        {
            // InfoID holds the target ids, InfoAction names the operation and actionArg its
            // argument, kept both as text and as an int with a fallback of 0.
            string sn = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string actionname = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArgstr = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");
            int actionArg = actionArgstr.DefaultIsNullOrEmpty(0);
            //此处对Form数据进行格式变换
            sn = StringHelper.ReFormatIds(sn);

            // An empty id list does nothing and still reports success.
            if (string.IsNullOrWhiteSpace(sn))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            switch (actionname)
            {
                //改变标记动作
                case "MarkStatus":
                    // Sets the mark status of all listed records to actionArg in one call.
                    T_CoreClass.Change_MarkStatus(sn, actionArg);
                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus((SystemType.AdminSystem_Web).ToString(), ModuleMarkName.GB_CoreClass.ToString(), (ModuleMarkName.GB_CoreClass).ToString(), (ModelActionType.Data_BatchAction_ChangeMark).ToString(),
                                                     T_User.FindByID(WebAction.GetUserId()).F_Name, sn, actionArg.ToString()
                        );
                    return Content(BaseAdmin.succ_message("切换状态成功"));

                //改变归属纠正
                case "ClassID":
                    // A category id of 0 skips the move and its log entry, yet still returns the
                    // success message.
                    if (actionArg != 0)
                    {
                        T_CoreClass.Change_Type(sn, actionArgstr.DefaultIsNullOrEmpty(0));
                        T_LogsBusiness.Logs_Data_BatchAction_ClassID((SystemType.AdminSystem_Web).ToString(), ModuleMarkName.GB_CoreClass.ToString(), (ModuleMarkName.GB_CoreClass).ToString(), (ModelActionType.Data_BatchAction_ClassID).ToString(),
                                                        T_User.FindByID(WebAction.GetUserId()).F_Name, sn, actionArg.ToString()
                                    );
                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));
                case "ClassIDS":
                    // ClassIDS passes the raw argument text, so several related categories can be
                    // set at once.
                    T_CoreClass.Change_Types(sn, actionArgstr.DefaultIsNullOrEmpty(""));
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS((SystemType.AdminSystem_Web).ToString(), ModuleMarkName.GB_CoreClass.ToString(), (ModuleMarkName.GB_CoreClass).ToString(), (ModelActionType.Data_BatchAction_ClassIDS).ToString(),
                                                         T_User.FindByID(WebAction.GetUserId()).F_Name, sn, actionArg.ToString()
                        );
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));

                //推荐相关动作
                case "RecommendAdd":
                    // The argument is a comma-separated list of recommendation ids; empty entries
                    // are skipped, so "3,,5" recommends the records under ids 3 and 5.
                    string[] recommends = actionArgstr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < recommends.Length; i++)
                    {
                        string temp = recommends[i];
                        if (!string.IsNullOrEmpty(temp))
                        {
                            ModuleMarkName modulename;
                            // The module name is parsed from the GB_CoreClass enum's own name and
                            // passed on as text.
                            Enum.TryParse<ModuleMarkName>(ModuleMarkName.GB_CoreClass.ToString(), out modulename);
                            T_Recommend.Recommend(sn
                                , modulename.ToString()
                                , temp.DefaultIsNullOrEmpty(0));
                        }
                    }
                    // The recommendation log stores the argument text where the other branches
                    // store the id list.
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd((SystemType.AdminSystem_Web).ToString(), ModuleMarkName.GB_CoreClass.ToString(), (ModuleMarkName.GB_CoreClass).ToString(), (ModelActionType.Data_BatchAction_RecommendAdd).ToString(),
                                                         T_User.FindByID(WebAction.GetUserId()).F_Name, actionArgstr, actionArg.ToString()
                    );
                    return Content(BaseAdmin.succ_message("推荐成功"));


                case "RecommendRemove":
                    // Mirrors RecommendAdd: each non-empty id in the argument list has the records
                    // removed from it.
                    string[] recommend_remove = actionArgstr.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < recommend_remove.Length; i++)
                    {
                        string temp = recommend_remove[i];
                        if (!string.IsNullOrEmpty(temp))
                        {
                            ModuleMarkName modulename;
                            Enum.TryParse<ModuleMarkName>(ModuleMarkName.GB_CoreClass.ToString(), out modulename);
                            T_Recommend.RecommendRemove(sn
                                , modulename.ToString()
                                , temp.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove((SystemType.AdminSystem_Web).ToString(), ModuleMarkName.GB_CoreClass.ToString(), (ModuleMarkName.GB_CoreClass).ToString(), (ModelActionType.Data_BatchAction_RecommendRemove).ToString(),
                                                         T_User.FindByID(WebAction.GetUserId()).F_Name, actionArgstr, actionArg.ToString()
                    );
                    return Content(BaseAdmin.succ_message("移除推荐成功"));

                // Unknown action names fall through to the generic success reply without changing
                // anything.
                default:
                    break;
            }

            return Json(BaseAdmin.succ_message("操作成功"));
        }


        #endregion

        #region 详细页面
        /// <summary>
        /// 详细页面
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public new ActionResult Detail()
        {
            //配置参数的配置请注意查看 BaseController 的自动解压赋值规则
            this.Detail_Arg_Pre();
            //单页配置
            this.ViewData["dataTreeUrl"] = "/Manage/CoreClass/Action_GetType_V2?id=" + this.ViewData["MvcClassID"].ToString() + "&typeid=" + this.ViewData["MvcClassID"].ToString() + "&isroot=true";
            //--调用数据模型
            T_CoreClass r = T_CoreClass.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            // A missing record ends with an error page before the guid check.
            if (r == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }
            // As in Edit, the detail page opens only when the F_Guid query value matches the
            // record's guid, ignoring case.
            if (r.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = r;
            // The view audit entry is written only after both checks pass.
            T_LogsBusiness.Logs_Data_View(SystemType.AdminSystem_Web.ToString(), ModuleMarkName.GB_CoreClass.ToString(),
                                ModuleMarkName.GB_CoreClass.ToString(), ModelActionType.Data_ViewData.ToString(),
                                T_User.FindByID(WebAction.GetUserId()).F_Name
                                 , r.F_Id, r.F_Guid, r.F_Name);

            // Detail uses View.cshtml from the same template folder as the list and edit pages.
            return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");
        }
        #endregion
    }
}
