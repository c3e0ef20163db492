/*
 * Serves the management screens for video records: a list page with a POST paging endpoint that
 * returns JSON, an edit page with its add/update handler, delete, batch actions and a detail page.
 * Every view path is basepath plus ViewData["Template"] plus a fixed file name, so the inherited
 * *_Arg_Pre helper runs before ViewData is read. Records are read and written through static
 * T_SystemVideos methods, and the actions record what they did through T_LogsBusiness with the
 * current user's name. Edit, update and detail only proceed when the caller's F_Guid matches the
 * stored Guid, compared case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Dynamic;

//框架类对象
using MelteLio.Common;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Model;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities;

using MelteLio.Entities.Enum;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    /*
      控制器拓展类
     */
    public class SystemVideosController : BaseSystemAdmin
    {
		/// <summary>
		/// Root of the view folder: appending ViewData["Template"] and a file name gives the view
		/// path, so a template value X yields basepath + X + "/List.cshtml", and changing this
		/// field moves every view at once.
		/// </summary>
		public string basepath = @"~/Areas/Manage/Views/DefaultSkin/Modules/01Base/SystemVideos/";
        /// <summary>
        /// 数据展示 - 减少控制器编码
        /// </summary>
        /// <returns>数据列表</returns>
        [HttpGet]
        public ActionResult List()
        {
            //------------------------------------------------------------------通用model判断业务入口2017051701   Begin
            List_Arg_Pre();   // Action执行前赋值信息   
			// Only the first comma-separated value is kept, so a key repeated in the query string
			// (ASP.NET joins repeats as "x,y") yields "x"; the "" + before Split turns a missing
			// key into an empty string rather than a null.
			ViewData["ExtendFunctionName"] = ""+("" + Request.QueryString["ExtendFunctionName"]).Split(',')[0].DefaultIsNullOrEmpty("");
			// MvcClassID is read from ViewData and is not set in this method, so List_Arg_Pre has
			// to stay the first call; the same id is sent as both id and typeid to the tree
			// endpoint.
			ViewData["dataTreeUrl"] = @"/Manage/SystemVideos/Action_GetType_V2?id=" +ViewData["MvcClassID"]+ "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            T_LogsBusiness.Logs_Data_ListView(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataList.ToString(), GetUser().F_Name);

            // Template also comes from ViewData, so an empty value gives basepath +
            // "/List.cshtml".
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        /// <summary>
        /// 数据列表 - 列表数据 - 接口数据
        /// </summary>
        /// <param name="FromValue">表单提交数据</param>
        /// <returns>数据ajax结果集</returns>
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            //数据分页必需参数
            int PageSize = Request.Form["rows"].DefaultIsNullOrEmpty(10);

            //数据缓存
            PageSize = PageUtils.PageSizeCookie(PageSize);

            //过滤实体
            T_SystemVideosParams obj_T_SystemVideosParams = new T_SystemVideosParams();
            // When the form leaves these out, 17061 and 9999 are the default arguments handed to
            // DefaultIsNullOrEmpty, and they reach GetPager as the class and status filters.
            obj_T_SystemVideosParams.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(17061);
            obj_T_SystemVideosParams.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
			// Module scoping is read from the query string, not the posted form, so the grid's
			// request URL must carry ModuleInfoId and ModuleMarkName for a scoped list.
			obj_T_SystemVideosParams.F_ModuleInfoId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
			obj_T_SystemVideosParams.F_ModuleMarkName = ""+Request.QueryString["ModuleMarkName"];
			
            obj_T_SystemVideosParams.F_SearchType = Request.Form["SearchName"] + "";
            string SearchValue = Request.Form["SearchKey"] + "";
            // SearchName picks the one field that receives SearchKey; it is trimmed and
            // lower-cased first, so " Name " selects name. Any other value, including empty, sets
            // none of the four fields and the key is ignored.
            switch (obj_T_SystemVideosParams.F_SearchType.Trim().ToLower())
            {
                case "name":
                    obj_T_SystemVideosParams.F_Name = SearchValue;
                    break;
                case "id":
                    // A non-numeric key goes through DefaultIsNullOrEmpty with 0 as its default
                    // argument rather than throwing here.
                    obj_T_SystemVideosParams.F_Id = SearchValue.DefaultIsNullOrEmpty(0);
                    break;
                case "guid":
                    obj_T_SystemVideosParams.F_Guid = SearchValue;
                    break;
                case "markname":
                    obj_T_SystemVideosParams.F_MarkName = SearchValue;
                    break;
            }

            // The date type defaults to "1"; each bound is set only when its field is non-empty,
            // so a search can be open at either end.
            obj_T_SystemVideosParams.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            if (("" + Request.Form["SearchTimeBegin"]) != "")
            {
                // DateTime.Parse uses the server's current culture and throws FormatException on
                // text it cannot read, so the client must send dates in a form that culture
                // accepts.
                obj_T_SystemVideosParams.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].ToString());
            }
            if (("" + Request.Form["SearchTimeEnd"]) != "")
            {
                obj_T_SystemVideosParams.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].ToString());
            }

            // OrderBySql stays empty; only OrderByPagerSql is built from the grid's sort
            // parameters.
            string OrderBySql = "";
            string OrderByPagerSql = "";
            string sortFields = Request.Form["sort"] + "";
            string sortDirection = Request.Form["order"] + "";
            // sort and order are parallel comma lists. Example: sort="F_SortOrder,F_Id" with
            // order="desc" gives "F_SortOrder desc ,F_Id asc", because the second field has no
            // matching direction; any direction other than desc, in any case, becomes asc.
            if (!string.IsNullOrEmpty(sortFields))
            {
                string[] sort_Fields = sortFields.Split(',');
                string[] sort_Directions = sortDirection.Split(',');

                for (int i = 0; i < sort_Fields.Length; i++)
                {
                    string sort_Field = sort_Fields[i].Trim();
                    string sort_Direction = (i < sort_Directions.Length && sort_Directions[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    // Only identifier-like names (letter or underscore first, then letters, digits
                    // or underscores) are kept; anything else, such as "F_Id desc" or "a;b", is
                    // skipped so that only bare column-style names reach the ordering text.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(sort_Field, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // Emptiness is tested instead of i == 0, so when the first field is skipped
                    // the next accepted field still starts the list without a leading comma.
                    if (OrderByPagerSql == "")
                    {
                        OrderByPagerSql += sort_Field + " " + sort_Direction + " ";
                    }
                    else
                    {
                        OrderByPagerSql += "," + sort_Field + " " + sort_Direction + "";
                    }
                }
            }


            //调用方法
            T_SystemVideosPager rs = T_SystemVideos.GetPager(obj_T_SystemVideosParams, OrderBySql, OrderByPagerSql, Request.Form["page"].DefaultIsNullOrEmpty(1), PageSize);

            // The log text is the filter object serialized as JSON, followed by a note giving the
            // page number and page size.
            T_LogsBusiness.Logs_Data_ListData(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataList.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(obj_T_SystemVideosParams, false) + string.Format("第{0}页，每页{1}条。", @Request.Form["page"].DefaultIsNullOrEmpty(1), @PageSize));


            //返回结果集
            dynamic obj = new ExpandoObject();
            // The client receives {total, timeOut, rows}. The model from succ() only carries the
            // data, and only its Data is serialized, so no success flag goes into the response.
            obj.total = rs.rowCount;
            obj.timeOut = rs.timeUse;
            obj.rows = rs.Data;
            MelteLio.Common.Model.AjaxModelNewVersion.AjaxModel rsModelNew = succ();
            rsModelNew.Data = obj;
            return Content(MelteLio.Common.Helper.Json.ToJson(rsModelNew.Data, false));
        }

        /// <summary>
        /// 编辑视图页
        /// </summary>
        /// <returns>编辑数据视图</returns>
        public ActionResult Edit()
        {
            //------------------------------------------------------------------通用model判断业务入口2017051701   Begin
            Edit_Arg_Pre();   // Action执行前赋值信息
			

            ViewData["ExtendFunctionName"] = ""+("" + Request.QueryString["ExtendFunctionName"]).Split(',')[0].DefaultIsNullOrEmpty("");
            // ExtendFunction and ExtendFunctionClassId let a caller override the category root.
            // Example: ExtendFunction=true&ExtendFunctionClassId=5 gives 5; if ExtendFunction is
            // not true, or the id resolves to 0, ViewData["MvcClassID"] is used instead.
            Boolean IsExtendClass = ("" + Request.QueryString["ExtendFunction"]).Split(',')[0].DefaultIsNullOrEmpty((Boolean)false);
            int _MvcClassID = 0;
            if (IsExtendClass)
            {
                _MvcClassID = ("" + Request.QueryString["ExtendFunctionClassId"]).Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (_MvcClassID == 0)
            {
                _MvcClassID = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            // MarkType=ALL and isThis=true are passed unchanged to the combobox tree endpoint
            // along with the chosen root id.
            ViewData["dataTreeUrl"] = @"/Manage/SystemVideos/Action_GetTypeComboxTree?ParentID=" +  _MvcClassID+ "&MarkType=ALL&isThis=true";

            //根据参数获取数据实体
            T_SystemVideos _T_SystemVideos = new T_SystemVideos();

            // A non-zero F_Id means editing an existing record and 0 means creating one; the
            // query's MvcClassID is only used in the create branch.
            int F_Id = ("" + Request.QueryString["F_Id"]).Split(',')[0].DefaultIsNullOrEmpty(0);

            //根据KeyID获取
            int ClassID = ("" + Request.QueryString["MvcClassID"]).Split(',')[0].DefaultIsNullOrEmpty(0);
            if (F_Id != 0)
            {
                //get by id
                _T_SystemVideos = T_SystemVideos.FindByID(F_Id);
                // A missing record returns an inline message page instead of the edit view.
                if (_T_SystemVideos == null)
                {
                    return Content(page_return_message("信息不存在。", "red"));
                }
                // The view is logged before the Guid check, so a request that then fails the check
                // still leaves an edit-view log entry.
                T_LogsBusiness.Logs_Data_Update_View(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataEdit.ToString(), GetUser().F_Name, _T_SystemVideos.F_Id, _T_SystemVideos.F_Guid, _T_SystemVideos.F_Name);
				
                //安全性校验
                if (_T_SystemVideos.F_Guid.ToString().ToLower() != ("" + Request.QueryString["F_Guid"]).ToLower())
                {
                    // Reached when the query's F_Guid differs from the stored Guid ignoring case,
                    // so knowing the id alone does not open the form.
                    return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                //create new
                if (ClassID != 0)
                {
                    // The category object is loaded with the class id so the new form already
                    // holds both the id and its T_Type.
                    _T_SystemVideos.F_TypeId = ClassID;
                    _T_SystemVideos.T_Type = T_Type.FindByID(_T_SystemVideos.F_TypeId);
                }
				
                ///模板范围的
                _T_SystemVideos.F_ModuleMarkName = ""+ Request.QueryString["ModuleMarkName"];
                // A new record takes its module scope from the query string, with Guid.Empty as
                // the default argument for an absent ModuleInfoGuid.
                _T_SystemVideos.F_ModuleInfoId = Request.QueryString["ModuleInfoId"].DefaultIsNullOrEmpty(0);
				_T_SystemVideos.F_ModuleInfoGuid = Request.QueryString["ModuleInfoGuid"].DefaultIsNullOrEmpty(Guid.Empty);
				
                // These dates only pre-fill the form; nothing is saved here, and Action_Edit_Add
                // sets the dates again when it adds the record.
                _T_SystemVideos.F_AddDate = System.DateTime.Now;
                _T_SystemVideos.F_UpdateDate = System.DateTime.Now;
                T_LogsBusiness.Logs_Data_Add_View(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataAdd.ToString(), GetUser().F_Name);
            }
            // The same Edit.cshtml serves both cases; a new record is told apart by its unsaved
            // state on the model.
            ViewData.Model = _T_SystemVideos;

            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
            //------------------------------------------------------------------通用model判断业务入口2017051701   End
        }

        /// <summary>
        /// 编辑处理 - 添加、更新处理
        /// </summary>
        /// <returns>json ajax结果集 </returns>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            //根据参数获取数据实体
            T_SystemVideos _T_SystemVideos = new T_SystemVideos();

            //获取编辑类型  IsNew == true ? 是添加动作 false ？是编辑动作
            if (Request.Form["IsNew"] == null)
            {
                // Without IsNew the handler cannot tell add from update, so it stops before
                // reading any field.
                return Content(error_message("添加失败，未传入执行参数！"));
            }

            // Any IsNew value other than "true" (case-insensitive) counts as an update and loads
            // the stored record by F_Id. If no record comes back, the first assignment below
            // throws, and the catch reports it as an input-format error.
            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {  //add or update
                _T_SystemVideos = T_SystemVideos.FindByID(("" + Request.Form["F_Id"]).DefaultIsNullOrEmpty(0));
            }

            try
            {
                // Every field is overwritten from the form, and int.Parse, bool.Parse and
                // Guid.Parse throw on empty or malformed text. The form must therefore post all of
                // them: an empty F_SortOrder, for example, fails the whole save with the catch's
                // message. F_Id is taken from the form for new records too.
                _T_SystemVideos.F_Id = int.Parse("" + Request.Form["F_Id"]);
                _T_SystemVideos.F_TypeId = int.Parse("" + Request.Form["F_TypeId"]);
                _T_SystemVideos.F_TypeIds = "" + Request.Form["F_TypeIds"];
                _T_SystemVideos.F_SeoTitle = "" + Request.Form["F_SeoTitle"];
                _T_SystemVideos.F_SeoKeyWord = "" + Request.Form["F_SeoKeyWord"];
                _T_SystemVideos.F_SeoDescription = "" + Request.Form["F_SeoDescription"];
                _T_SystemVideos.F_Name = "" + Request.Form["F_Name"];
                _T_SystemVideos.F_SubTitle = "" + Request.Form["F_SubTitle"];
                _T_SystemVideos.F_IsImg = bool.Parse("" + Request.Form["F_IsImg"]);
                _T_SystemVideos.F_Logo = "" + Request.Form["F_Logo"];
                _T_SystemVideos.F_Imgs = "" + Request.Form["F_Imgs"];
                _T_SystemVideos.F_MarkStatus = int.Parse("" + Request.Form["F_MarkStatus"]);
                _T_SystemVideos.F_MarkName = "" + Request.Form["F_MarkName"];
                _T_SystemVideos.F_ModuleMarkName = "" + Request.Form["F_ModuleMarkName"];
                _T_SystemVideos.F_ModuleInfoId = int.Parse("" + Request.Form["F_ModuleInfoId"]);
                _T_SystemVideos.F_ModuleInfoGuid = Guid.Parse("" + Request.Form["F_ModuleInfoGuid"]);
                _T_SystemVideos.F_Files = "" + Request.Form["F_Files"];
                _T_SystemVideos.F_Info = "" + Request.Form["F_Info"];
                _T_SystemVideos.F_Tags = "" + Request.Form["F_Tags"];
                _T_SystemVideos.F_SortOrder = int.Parse("" + Request.Form["F_SortOrder"]);
                _T_SystemVideos.F_ViewNum = int.Parse("" + Request.Form["F_ViewNum"]);
                _T_SystemVideos.F_GuestBookNum = int.Parse("" + Request.Form["F_GuestBookNum"]);
                _T_SystemVideos.F_GoodNum = int.Parse("" + Request.Form["F_GoodNum"]);
                _T_SystemVideos.F_BadNum = int.Parse("" + Request.Form["F_BadNum"]);

                // The creating and updating user come from Session["UserId"]; if that entry is
                // missing, ToString throws and the catch reports it as a format error.
                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {  //add or update
                    _T_SystemVideos.F_AddDate = System.DateTime.Now;
                    _T_SystemVideos.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    _T_SystemVideos.F_UpdateDate = System.DateTime.Now;
                    _T_SystemVideos.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                    // A fresh Guid is issued here, and later edit, update and detail requests must
                    // send it back as F_Guid.
                    _T_SystemVideos.F_Guid = Guid.NewGuid();
                }
                else
                {
                    //安全性校验
                    if (_T_SystemVideos.F_Guid.ToString().ToLower() != ("" + Request.Form["F_Guid"]).ToLower())
                    {
                        // The posted Guid is checked after the form values were copied onto the
                        // loaded object, but this return leaves before Update, so nothing is
                        // written.
                        return Content(error_message("唯一参数校验异常。"));
                    }
                    _T_SystemVideos.F_UpdateDate = System.DateTime.Now;
                    _T_SystemVideos.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                }
            }
            catch (Exception e)
            {
                return Content(error_message("内容输入格式有误。" + e.Message.ToString()));
            }

            //添加
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    // Save receives the filled object, and the log call that follows reads F_Id
                    // and F_Guid from that same object after Save returns.
                    T_SystemVideos.Save(_T_SystemVideos);
                    //安全日志记录写入	
                    T_LogsBusiness.Logs_Data_Add_Action(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataAdd.ToString(), GetUser().F_Name, _T_SystemVideos.F_Id, _T_SystemVideos.F_Guid, _T_SystemVideos.F_Name);

                    if (_T_SystemVideos != null)
                    {
                        return Content(succ_message("添加成功"));
                    }
                    else
                    {
                        return Content(error_message("添加失败"));
                    }

                }
                catch (Exception e)
                {
                    return Content(error_message("添加失败" + e.Message.ToString()));
                }
            }
            else
            {
                //编辑
                try
                {
                    // Update writes the loaded record with the posted values; any exception comes
                    // back to the client as a failure message with its text.
                    T_SystemVideos.Update(_T_SystemVideos);
                    //安全日志记录写入	
                    T_LogsBusiness.Logs_Data_Update_Action(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataUpdate.ToString(), GetUser().F_Name, _T_SystemVideos.F_Id, _T_SystemVideos.F_Guid, _T_SystemVideos.F_Name);

                    return Content(succ_message("更新成功"));

                }
                catch (Exception e)
                {
                    return Content(error_message("更新失败，错误信息：" + e.Message.ToString()));
                }
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <returns>返回Json调用成功或行业</returns>
        [HttpPost]
        public ActionResult Delete()
        {
            //获取ajax提交json字符串格式的参数值对
            //传入主键id比如;,1,2,3,
            string[] InfoID = ("" + Request.QueryString["InfoID"]).Split(',');

            try
            {
                // Ids are split on commas without trimming; an empty piece, as in ",1,2,", is
                // resolved with 0 as the default argument, and an id with no record is passed
                // over.
                for (int i = 0; i < InfoID.Length; i++)
                {
                    //根据id拿到的一个完整的实体
                    T_SystemVideos _T_SystemVideos = T_SystemVideos.FindByID(InfoID[i].DefaultIsNullOrEmpty(0));

                    // Deletion takes two steps: a record whose F_MarkStatus is not -1 is only set
                    // to -1 and updated, and a later delete of a record already at -1 removes it
                    // through Delete().
                    if (_T_SystemVideos != null)
                    {
                        //安全日志记录写入

                        if (_T_SystemVideos.F_MarkStatus != -1)
                        {
                            //冻结
                            T_LogsBusiness.Logs_Data_Delete_Soft(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataDelete.ToString(), GetUser().F_Name, _T_SystemVideos.F_Id, _T_SystemVideos.F_Guid, _T_SystemVideos.F_Name);
                            _T_SystemVideos.F_MarkStatus = -1;
                            _T_SystemVideos.Update();
                        }
                        else
                        {
                            //删除
                            T_LogsBusiness.Logs_Data_Delete_Remove(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataRemove.ToString(), GetUser().F_Name, _T_SystemVideos.F_Id, _T_SystemVideos.F_Guid, _T_SystemVideos.F_Name);
                            _T_SystemVideos.Delete();
                        }


                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop; records handled before it keep their changes,
                // because each one is updated or deleted on its own.
                return Content(error_message("删除失败，失败信息：" + e.Message));
            }
            return Content(succ_message("删除成功"));
        }

        /// <summary>
        /// 批量更换状态 - 批量更新 - 批量附加属性
        /// </summary>
        /// <returns>json ajax返回信息</returns>
        public ActionResult BatchAction()
        {
            string InfoID = "" + Request.QueryString["InfoID"]; //多个ID  逗号隔开
            string InfoAction = "" + Request.QueryString["InfoAction"]; //操作动作，属性
            string actionArg = "" + Request.QueryString["actionArg"];
            // actionArg is kept both as text and as an int: MarkStatus and ClassID use the int,
            // while ClassIDS and the recommend cases use the text.
            int int_ActionArg = actionArg.DefaultIsNullOrEmpty(0);

            // ReFormatIds normalizes the id list; if the result is blank, the method reports
            // success without changing or logging anything.
            InfoID = StringHelper.ReFormatIds(InfoID);
            if (string.IsNullOrWhiteSpace(InfoID))
            {
                return Json(succ_message("操作成功"));
            }

            // InfoAction is matched case-sensitively; an unknown value falls through to the
            // generic success at the end with nothing changed.
            switch (InfoAction)
            {

                case "MarkStatus": //改变状态

                    // The normalized InfoID string and the int argument go to Change_MarkStatus as
                    // a single batch call, not one call per id.
                    T_SystemVideos.Change_MarkStatus(InfoID, int_ActionArg); //批量更新类别

                    T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataBatchAction.ToString(), GetUser().F_Name, InfoID, int_ActionArg.ToString());
                    return Content(succ_message("切换状态成功"));


                case "ClassID": //改变类别

                // A class id of 0 changes and logs nothing but still returns the class-changed
                // success message.
                if (int_ActionArg != 0)
                {

                T_SystemVideos.Change_Type(InfoID, int_ActionArg); //批量更新类别

                T_LogsBusiness.Logs_Data_BatchAction_ClassID(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataBatchAction_ClassID.ToString(), GetUser().F_Name, InfoID, int_ActionArg.ToString());
                }
                return Content(succ_message("更换类别成功"));

                // ClassIDS hands over actionArg as text, so several extra category ids can be sent
                // as one comma list.
                case "ClassIDS":
                    //额外的类别ID
                    T_SystemVideos.Change_Types(InfoID, "" + actionArg); //批量更新类别
                    T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(MelteLio.Entities.Enum.SystemType.Manage.ToString(),MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataBatchAction_ClassIDS.ToString(), GetUser().F_Name, InfoID, int_ActionArg.ToString());
                    return Content(succ_message("更换相关类别成功"));

                case "RecommendAdd":
                    //从逗号分隔的字符串中，拿到推荐ID集合
                    string[] arr_RecommendAdd = (actionArg + "").DefaultIsNullOrEmpty("").Split(',');
                    // Each non-empty id in actionArg is applied to the whole InfoID list in turn;
                    // "3,,5" calls Recommend for 3 and then 5, skipping the empty piece.
                    for (int i_RecommendAdd = 0; i_RecommendAdd < arr_RecommendAdd.Length; i_RecommendAdd++)
                    {
                        string str_RecommendID_RecommendAdd = arr_RecommendAdd[i_RecommendAdd];
                        if (!string.IsNullOrEmpty(str_RecommendID_RecommendAdd))
                        {
                            T_Recommend.Recommend(InfoID,MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), str_RecommendID_RecommendAdd.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(MelteLio.Entities.Enum.SystemType.Manage.ToString(),MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataBatchAction_RecommendAdd.ToString(), GetUser().F_Name, actionArg, int_ActionArg.ToString());
                    return Content(succ_message("推荐成功"));

                case "RecommendRemove":
                    //从逗号分隔的字符串中，拿到推荐ID集合
                    string[] arr_RecommendRemove = (actionArg + "").DefaultIsNullOrEmpty("").Split(',');
                    // Works like the add loop: one RecommendRemove call per non-empty id in
                    // actionArg.
                    for (int i_RecommendRemove = 0; i_RecommendRemove < arr_RecommendRemove.Length; i_RecommendRemove++)
                    {
                        string str_RecommendID_RecommendRemove = arr_RecommendRemove[i_RecommendRemove];
                        if (!string.IsNullOrEmpty(str_RecommendID_RecommendRemove))
                        {
                            T_Recommend.RecommendRemove(InfoID, MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), str_RecommendID_RecommendRemove.DefaultIsNullOrEmpty(0));
                        }
                    }
                    T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(MelteLio.Entities.Enum.SystemType.Manage.ToString(),MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataBatchAction_RecommendRemove.ToString(), GetUser().F_Name, actionArg, int_ActionArg.ToString());
                    return Content(succ_message("移除推荐成功"));
            }

            return Json(succ_message("操作成功"));
        }
		
		
        /// <summary>
        /// 详细页面展示
        /// </summary>
        /// <returns>视图</returns>
        [HttpGet]
        public ActionResult Detail()
        {
            //------------------------------------------------------------------通用model判断业务入口2017051701   Begin
            Detail_Arg_Pre();   // Action执行前赋值信息
			
			// This builds the same tree URL as the list page, from the MvcClassID that
			// Detail_Arg_Pre leaves in ViewData.
			ViewData["dataTreeUrl"] = @"/Manage/SystemVideos/Action_GetType_V2?id=" +ViewData["MvcClassID"]+ "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
			
            //根据KeyID获取
            T_SystemVideos _T_SystemVideos = T_SystemVideos.FindByID(("" + Request.QueryString["F_Id"]).DefaultIsNullOrEmpty(0));

            // A missing id resolves to 0; a failed lookup returns an inline message instead of the
            // view.
            if (_T_SystemVideos == null)
            {
                return Content(page_return_message("信息不存在。", "red"));
            }

            //安全性校验
            if (_T_SystemVideos.F_Guid.ToString().ToLower() != ("" + Request.QueryString["F_Guid"]).ToLower())
            {
                // Reached when the query's F_Guid does not match the stored Guid, so opening a
                // detail page needs both the id and its Guid.
                return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = _T_SystemVideos;
            // The detail log is written only after both checks pass, so refused requests leave no
            // view entry.
            T_LogsBusiness.Logs_Data_View(MelteLio.Entities.Enum.SystemType.Manage.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Common.Enums.ModuleMarkName.SystemVideos.ToString(), MelteLio.Entities.Enum.ModelActionType.DataDetail.ToString(), GetUser().F_Name, _T_SystemVideos.F_Id, _T_SystemVideos.F_Guid, _T_SystemVideos.F_Name);

            // The detail action renders View.cshtml from the same template folder as List and
            // Edit.
            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }
    }
}
