/*
 * Runs the admin screens for customer-service entries. The GET List renders the grid page and the
 * POST List answers the grid with one page of rows as JSON. Edit prepares a blank or loaded form,
 * Action_Edit_Add inserts or updates from posted fields, and Delete and BatchAction work on
 * comma-separated ID lists. Detail renders one record. Opening or updating a single stored record
 * requires the client's F_Guid to match the stored value, and deletion is two-step: first mark the
 * status -1, then remove on a second delete. Every branch that completes writes an InfoApiConfig
 * log entry with the Sys_ action names.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using MelteLio.Common.Utils;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Entities;
using MelteLio.Common.Model;
using MelteLio.Entities.Enum;
using MelteLio.Common.Enums;
using MelteLio.Common.Model.AjaxModelNewVersion;
using System.Text.RegularExpressions;
using System.Dynamic;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    public class CmsCustomerServiceController : BaseCmsAdmin
    {
        //视图基础的路径
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/02Cms/CmsCustomerService/";

        [HttpGet]
        public ActionResult List()
        {
            #region 参数传递方式1——第一种方式，列表Action参数传递。
            // ViewData["MvcClassID"] and ViewData["Template"] are read below with ToString(), and
            // this is the only call made before them.
            List_Arg_Pre();


            //ViewData["ExtendFunction"] 参数定义。若需要获取，使用：(bool)ViewData["ExtendFunction"]
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            #endregion

            //为类别构造URL
            ViewData["dataTreeUrl"] = "/Manage/CmsCustomerService/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";


            //记录浏览列表日志
            T_LogsBusiness.Logs_Data_ListView(
                    SystemType.InfoApiConfig.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModelActionType.Sys_Data_ListView.ToString(),
                    this.GetUser().F_Name
                );

            return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
        }


        #region Action_JSON数据返回
        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {
            #region 获取每页条数
            // The grid posts its page size as rows, and 10 is used when it is absent. The value
            // returned by PageUtils.PageSizeCookie then replaces it and is used for both the query
            // and the log text.
            int rows = Request.Form["rows"].DefaultIsNullOrEmpty(10); // 10默认值

            //客户端Cookie保存用户操作的每页条数设置
            rows = PageUtils.PageSizeCookie(rows);
            #endregion

            #region 条件

            T_CmsCustomerServiceParams paramsClass = new T_CmsCustomerServiceParams();
            // SearchClassID defaults to 10407 and SearchMarkStatus to 9999 when the form omits
            // them, so a bare post still carries both filters.
            paramsClass.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(10407); //类别
            paramsClass.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999); //审核状态
            paramsClass.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty(""); //查找类型
            string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty(""); //关键字

            // Trimming and lowercasing SearchName means " Name " and "NAME" both select the name
            // filter. For an id search, unparsable text becomes 0.
            switch (paramsClass.F_SearchType.Trim().ToLower())
            {
                case "name": paramsClass.F_Name = SearchKey.DefaultIsNullOrEmpty(""); //标题
                    break;
                case "id": paramsClass.F_Id = SearchKey.DefaultIsNullOrEmpty(0);
                    break;
                case "guid": paramsClass.F_Guid = SearchKey.DefaultIsNullOrEmpty(""); //guid
                    break;
                case "markname": paramsClass.F_MarkName = SearchKey.DefaultIsNullOrEmpty("");  //唯一标识
                    break;
                default:
                    break;
            }


            //日期检索方式
            paramsClass.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");

            //开始日期
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                // Text DateTime.Parse cannot read throws from this action, since it is outside any
                // try block.
                paramsClass.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("")); //开始时间
            }
            //结束日期
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                paramsClass.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }
            #endregion

            #region 排序构造

            string OrderBy = "";
            string OrderBySql = "";
            string Sort = Request.Form["sort"].DefaultIsNullOrEmpty(""); //排序列
            string Order = Request.Form["order"].DefaultIsNullOrEmpty(""); //排序方式

            // The grid may send several sort columns and directions as parallel comma lists, and
            // entries pair up by position.
            if (!String.IsNullOrEmpty(Sort))
            {
                //Easyui中前台排序名称
                //xxx
                //xx_xx
                string[] SortArr = Sort.Split(',');
                string[] OrderArr = Order.Split(',');

                for (int i = 0; i < SortArr.Length; i++)
                {
                    string sortItem = SortArr[i].Trim();
                    // Column names must match a plain identifier (letter or underscore, then
                    // letters, digits or underscores). Anything else, such as "F_Name desc" or
                    // "F_Id;x", is skipped along with its direction, though positions stay paired
                    // because i still advances.
                    if (!Regex.IsMatch(sortItem, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        continue;
                    }
                    // Direction is checked case-insensitively but kept as sent. So order "DESC"
                    // stays "DESC", while "up" or a missing entry becomes empty.
                    string orderItem = i < OrderArr.Length ? OrderArr[i].Trim() : "";
                    if (!orderItem.Equals("asc", StringComparison.OrdinalIgnoreCase) && !orderItem.Equals("desc", StringComparison.OrdinalIgnoreCase))
                    {
                        orderItem = "";
                    }

                    // Sort "F_AddDate,F_Id" with order "desc,asc" gives "F_AddDate desc ,F_Id
                    // asc". The first item carries a trailing space, and later ones start with a
                    // comma.
                    if (OrderBySql == "")
                    {
                        OrderBySql += sortItem + " " + orderItem + " ";
                    }
                    else
                    {
                        OrderBySql += "," + sortItem + " " + orderItem;
                    }

                }

            }


            #endregion

            // OrderBy stays empty on every path, so only OrderBySql carries the sort. The page
            // number defaults to 1.
            T_CmsCustomerServicePager pager = T_CmsCustomerService.GetPager(paramsClass, OrderBy, OrderBySql, Request.Form["page"].DefaultIsNullOrEmpty(1), rows);


            // The log text is the JSON of the search object followed by the page number and page
            // size, with the page read from the form a second time.
            T_LogsBusiness.Logs_Data_ListData(
                  SystemType.InfoApiConfig.ToString(),
                  ModuleMarkName.CmsCustomerService.ToString(),
                  ModuleMarkName.CmsCustomerService.ToString(),
                  ModelActionType.Sys_Data_ListView.ToString(),
                  this.GetUser().F_Name,
                  Json.ToJson(paramsClass)
                      + string.Format("第{0}页，每页{1}条。",
                              Request.Form["page"].DefaultIsNullOrEmpty(1),
                              rows)
                );

            // The grid expects total, timeOut and rows, filled from the pager's row count, elapsed
            // time and data.
            dynamic returnObj = new ExpandoObject();

            returnObj.total = pager.rowCount;
            returnObj.timeOut = pager.timeUse;
            returnObj.rows = pager.Data;

            AjaxModel ajaxmodel = BaseAdmin.succ();
            ajaxmodel.Data = returnObj;

            // Only Data is serialized, so the success wrapper returned by BaseAdmin.succ() never
            // reaches the client.
            return Content(Json.ToJson(ajaxmodel.Data));
        }
        #endregion





        #region 编辑

        /// <summary>
        /// 编辑开始
        /// </summary>
        public ActionResult Edit()
        {
            #region 参数传递方式1——第一种方式，列表Action参数传递。
            // ViewData["MvcClassID"] and ViewData["Template"] are read later in this action, and
            // this call comes before any of those reads.
            Edit_Arg_Pre();
            #endregion


            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The class ID from ExtendFunctionClassId is used only when the ExtendFunction flag
            // reads as true. A zero result from either path falls back to ViewData["MvcClassID"],
            // and that value roots the type combo tree.
            bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ExtendFunctionClassId = 0;
            if (ExtendFunction)
            {
                ExtendFunctionClassId = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }
            if (ExtendFunctionClassId == 0)
            {
                ExtendFunctionClassId = ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/CmsCustomerService/Action_GetTypeComboxTree?ParentID=" + ExtendFunctionClassId.ToString() + "&MarkType=ALL&isThis=true";


            //声明实体
            T_CmsCustomerService entityClass = new T_CmsCustomerService();

            //获取传过来的页面传过来的ID参数
            int F_Id = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // MvcClassID from the query string only presets the type of a new record. It is
            // separate from the tree root chosen above.
            int MvcClassID = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);

            //存在
            if (F_Id != 0)
            {
                //赋值
                entityClass = T_CmsCustomerService.FindByID(F_Id);
                // A nonzero F_Id with no stored record stops here with a red message, and nothing
                // is logged.
                if (entityClass == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }

                //操作日志
                T_LogsBusiness.Logs_Data_Update_View(
                    SystemType.InfoApiConfig.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModelActionType.Sys_Data_Update_View.ToString(),
                    this.GetUser().F_Name,
                        entityClass.F_Id,
                        entityClass.F_Guid,
                        entityClass.F_Name
                    );

                //验证实体变量中的Guid和传递过来的是否一致。
                if (entityClass.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    // The Update_View log was already written before this comparison, so a refused
                    // request still leaves a view entry.
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
                }
            }
            else
            {
                //真实新增
                if (MvcClassID != 0)
                {
                    // A new record gets its type and loaded T_Type only when MvcClassID is
                    // nonzero. Otherwise the type stays at the entity's initial value.
                    entityClass.F_TypeId = MvcClassID;
                    entityClass.T_Type = T_Type.FindByID(entityClass.F_TypeId);
                }

                entityClass.F_AddDate = DateTime.Now;
                entityClass.F_UpdateDate = DateTime.Now;

                //操作日志
                T_LogsBusiness.Logs_Data_Add_View(
                    SystemType.InfoApiConfig.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModelActionType.Sys_Data_Add_View.ToString(),
                    this.GetUser().F_Name
                    );
            }

            ViewData.Model = entityClass;
            return View(basepath + (string)ViewData["Template"] + "/Edit.cshtml");
        }

        /// <summary>
        /// ajax编辑提交
        /// </summary>
        [ValidateInput(false)]
        public ActionResult Action_Edit_Add()
        {
            // IsNew must be posted. The text "true", in any case, inserts a new record, and any
            // other value updates the record named by F_Id.
            T_CmsCustomerService entityClass = new T_CmsCustomerService();

            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }

            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                // The stored record is loaded first so that properties the form does not post keep
                // their stored values.
                entityClass = T_CmsCustomerService.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));
            }


            try
            {

                #region 成员字段赋值方式1 传统——建议采用这种方式
                // Every int.Parse and bool.Parse here throws on an empty or malformed field, and
                // the catch below turns that into a format-error message. F_IsUse must read true
                // or false (case ignored).
                entityClass.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));				//F_Id	自增主键  
                entityClass.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));			//F_TypeId	类别编号  
                entityClass.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");			//F_TypeIds  
                entityClass.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");			//F_Name  
                entityClass.F_Logo = Request.Form["F_Logo"].DefaultIsNullOrEmpty("");			//F_Logo  
                entityClass.F_SubTitle = Request.Form["F_SubTitle"].DefaultIsNullOrEmpty("");			//F_SubTitle  
                entityClass.F_IsUse = bool.Parse(Request.Form["F_IsUse"].DefaultIsNullOrEmpty(""));			//F_IsUse	发布使用  
                entityClass.F_Code = Request.Form["F_Code"].DefaultIsNullOrEmpty("");			//F_Code  
                entityClass.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));			//F_MarkStatus	标示状态  
                entityClass.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");			//F_MarkName	唯一标识  
                entityClass.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");			//F_Info  
                entityClass.F_ViewNum = int.Parse(Request.Form["F_ViewNum"].DefaultIsNullOrEmpty(""));			//F_ViewNum	浏览次数  
                entityClass.F_GuestBookNum = int.Parse(Request.Form["F_GuestBookNum"].DefaultIsNullOrEmpty(""));			//F_GuestBookNum	留言次数  
                entityClass.F_GoodNum = int.Parse(Request.Form["F_GoodNum"].DefaultIsNullOrEmpty(""));			//F_GoodNum	好评次数  
                entityClass.F_BadNum = int.Parse(Request.Form["F_BadNum"].DefaultIsNullOrEmpty(""));			//F_BadNum	差评次数  

                if (Request.Form["IsNew"].ToString().ToLower() == "true")
                {
                    // Add and update audit fields both come from Session["UserId"], and a new Guid
                    // is generated. That Guid is what Edit, Detail and later updates expect back
                    // in F_Guid.
                    entityClass.F_AddDate = System.DateTime.Now;			//F_AddDate	添加时间  
                    entityClass.F_AddUserId = int.Parse(Session["UserId"].ToString());		//F_AddUserId	添加人  
                    entityClass.F_UpdateDate = System.DateTime.Now;			//F_UpdateDate	更新日期  
                    entityClass.F_UpdateUserId = int.Parse(Session["UserId"].ToString());		//F_UpdateUserId	更新人  
                    entityClass.F_Guid = Guid.NewGuid();			//F_Guid	主键备用
                }
                else
                {
                    // An update is refused when the posted F_Guid differs from the stored one,
                    // compared as lowercase text, and nothing is written in that case.
                    if (entityClass.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                    {
                        return Content(BaseAdmin.error_message("唯一参数校验异常。"));
                    }
                    entityClass.F_UpdateDate = DateTime.Now;			//F_UpdateDate	更新日期  
                    entityClass.F_UpdateUserId = int.Parse(Session["UserId"].ToString());		//F_UpdateUserId	更新人  
                }
                #endregion
            }
            catch (Exception ex)
            {
                return Content(BaseAdmin.error_message("内容输入格式有误。" + ex.Message.ToString()));
            }

            #region 添加或更新

            // IsNew is read again here. Storage errors from Save or Update are caught in their own
            // try blocks so the message says whether adding or updating failed.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    entityClass.Save();
                    //操作日志记录——成功
                    T_LogsBusiness.Logs_Data_Add_Action(
                        SystemType.InfoApiConfig.ToString(),
                        ModuleMarkName.CmsCustomerService.ToString(),
                        ModuleMarkName.CmsCustomerService.ToString(),
                        ModelActionType.Sys_Data_Add_View.ToString(),
                        this.GetUser().F_Name,
                        entityClass.F_Id,
                        entityClass.F_Guid,
                        entityClass.F_Name
                        );

                    if (entityClass != null)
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
                    entityClass.Update();

                    //操作日志记录
                    T_LogsBusiness.Logs_Data_Update_Action(
                        SystemType.InfoApiConfig.ToString(),
                        ModuleMarkName.CmsCustomerService.ToString(),
                        ModuleMarkName.CmsCustomerService.ToString(),
                        ModelActionType.Sys_Data_Update_Succ.ToString(),
                        this.GetUser().F_Name,
                        entityClass.F_Id,
                        entityClass.F_Guid,
                        entityClass.F_Name
                        );

                    return Content(BaseAdmin.succ_message("更新成功"));
                }
                catch (Exception ex)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + ex.Message.ToString()));
                }
            }
            #endregion
        }
        #endregion


        /// <summary>
        /// 删除。
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult Delete()
        {
            // InfoID comes from the query string even though the action accepts only POST. Entries
            // that do not parse become 0.
            string[] InfoIDArr = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');

            try
            {
                //批量删除。
                for (int i = 0; i < InfoIDArr.Length; i++)
                {

                    // IDs with no stored record are skipped without a log entry or an error.
                    T_CmsCustomerService entity = T_CmsCustomerService.FindByID(InfoIDArr[i].DefaultIsNullOrEmpty(0));
                    if (entity != null)
                    {
                        //当状态信息等于-1时候删除真实数据。
                        if (entity.F_MarkStatus != -1)
                        {
                            //操作日志记录
                            T_LogsBusiness.Logs_Data_Delete_Soft(
                                SystemType.InfoApiConfig.ToString(),
                                ModuleMarkName.CmsCustomerService.ToString(),
                                ModuleMarkName.CmsCustomerService.ToString(),
                                ModelActionType.Sys_Data_Delete_SetMarkStatue.ToString(),
                                this.GetUser().F_Name,
                                entity.F_Id,
                                entity.F_Guid,
                                entity.F_Name
                                );

                            //实体存在
                            entity.F_MarkStatus = -1;
                            // A record moved to -1 stays stored. Only a later delete of the same
                            // ID, while still at -1, removes it.
                            entity.Update();
                        }
                        else
                        {
                            //操作日志记录
                            T_LogsBusiness.Logs_Data_Delete_Remove(
                                SystemType.InfoApiConfig.ToString(),
                                ModuleMarkName.CmsCustomerService.ToString(),
                                ModuleMarkName.CmsCustomerService.ToString(),
                                ModelActionType.Sys_Data_Delete_Remove.ToString(),
                                this.GetUser().F_Name,
                                entity.F_Id,
                                entity.F_Guid,
                                entity.F_Name
                                );

                            //删除。
                            entity.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The first failure aborts the loop and returns its message. Records handled
                // before it are not restored.
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + ex.Message));
            }
            return Content(BaseAdmin.succ_message("删除成功"));
        }



        #region 列表按钮批量操作


        /// <summary>
        /// 处理批量操作的执行
        /// </summary>
        /// <returns></returns>
        public ActionResult BatchAction()
        {
            string InfoIDs = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");
            string InfoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string actionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");

            int Arg = actionArg.DefaultIsNullOrEmpty(0);

            // The raw ID list is passed through StringHelper.ReFormatIds. If the result is blank,
            // the action reports success without touching any record.
            InfoIDs = StringHelper.ReFormatIds(InfoIDs);

            if (string.IsNullOrWhiteSpace(InfoIDs))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }

            // InfoAction names the operation. actionArg carries its value, either as one integer
            // (Arg, 0 when unparsable) or as a comma list of type IDs.
            switch (InfoAction)
            {
                #region MarkStatus
                case "MarkStatus":
                    {
                        T_CmsCustomerService.Change_MarkStatus(InfoIDs, Arg);

                        //操作日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(
                            SystemType.InfoApiConfig.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModelActionType.Sys_Data_BatchAction_MarkStatus.ToString(),
                            this.GetUser().F_Name,
                            InfoIDs,
                            Arg.ToString()
                            );

                        return Content(BaseAdmin.succ_message("切换状态成功"));

                    }
                #endregion

                #region ClassID
                case "ClassID":
                    {
                        // An Arg of 0 changes nothing and writes no log, but the reply still
                        // reports that the type was changed.
                        if (Arg != 0)
                        {
                            T_CmsCustomerService.Change_Type(InfoIDs, actionArg.DefaultIsNullOrEmpty(0));

                            //操作日志记录
                            T_LogsBusiness.Logs_Data_BatchAction_ClassID(
                                SystemType.InfoApiConfig.ToString(),
                                ModuleMarkName.CmsCustomerService.ToString(),
                                ModuleMarkName.CmsCustomerService.ToString(),
                                ModelActionType.Sys_Data_BatchAction_ClassID.ToString(),
                                this.GetUser().F_Name,
                                InfoIDs,
                                Arg.ToString()
                                );

                        }
                        return Content(BaseAdmin.succ_message("更换类别成功"));

                    }
                #endregion

                #region ClassIDS
                case "ClassIDS":
                    {
                        // The whole actionArg text, not Arg, is handed to Change_Types, while the
                        // log records Arg, which is 0 for a list such as "3,7".
                        T_CmsCustomerService.Change_Types(InfoIDs, actionArg.DefaultIsNullOrEmpty(""));
                        //操作日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(
                            SystemType.InfoApiConfig.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModelActionType.Sys_Data_BatchAction_ClassIDS.ToString(),
                            this.GetUser().F_Name,
                            InfoIDs,
                            Arg.ToString()
                            );

                        return Content(BaseAdmin.succ_message("更换相关类别成功"));

                    }
                #endregion

                #region RecommendAdd
                case "RecommendAdd":
                    {
                        // Each non-empty type ID in actionArg triggers one Recommend call covering
                        // all the selected records. An input of "5,,9" makes two calls.
                        string[] actionArgs = actionArg.DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < actionArgs.Length; i++)
                        {
                            string actionItem = actionArgs[i];
                            if (!String.IsNullOrEmpty(actionItem))
                            {
                                T_Recommend.Recommend(InfoIDs, ModuleMarkName.CmsCustomerService.ToString(), actionItem.DefaultIsNullOrEmpty(0));
                            }
                        }

                        //操作日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(
                            SystemType.InfoApiConfig.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModelActionType.Sys_Data_BatchAction_RecommendAdd.ToString(),
                            this.GetUser().F_Name,
                            actionArg,
                            Arg.ToString()
                            );

                        return Content(BaseAdmin.succ_message("推荐成功"));

                    }
                #endregion

                #region RecommendRemove
                case "RecommendRemove":
                    {
                        // Same splitting as RecommendAdd. Each non-empty type ID removes every
                        // selected record from that recommendation type.
                        string[] actionArgs = actionArg.DefaultIsNullOrEmpty("").Split(',');
                        for (int i = 0; i < actionArgs.Length; i++)
                        {
                            string actionItem = actionArgs[i];
                            if (!String.IsNullOrEmpty(actionItem))
                            {
                                T_Recommend.RecommendRemove(InfoIDs, ModuleMarkName.CmsCustomerService.ToString(), actionItem.DefaultIsNullOrEmpty(0));
                            }
                        }

                        //操作日志记录
                        T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(
                            SystemType.InfoApiConfig.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModuleMarkName.CmsCustomerService.ToString(),
                            ModelActionType.Sys_Data_BatchAction_RecommendRemove.ToString(),
                            this.GetUser().F_Name,
                            actionArg,
                            Arg.ToString()
                            );

                        return Content(BaseAdmin.succ_message("移除推荐成功"));

                    }
                #endregion

                default:
                    // An unknown or empty InfoAction returns the generic success result without
                    // changing any record.
                    return Json(BaseAdmin.succ_message("操作成功"));
            }
        }
        #endregion



        #region 详情

        [HttpGet]
        public ActionResult Detail()
        {
            #region 参数传递方式1——第一种方式，列表Action参数传递。
            // ViewData["MvcClassID"] and ViewData["Template"] are read after this call, for the
            // tree URL and the view path.
            Detail_Arg_Pre();
            #endregion


            //为类别构造URL
            ViewData["dataTreeUrl"] = "/Manage/CmsCustomerService/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&typeid=" + ViewData["MvcClassID"].ToString() + "&isroot=true";

            //获取传过来的页面传过来的ID参数
            T_CmsCustomerService entityClass = T_CmsCustomerService.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            // A missing or unparsable F_Id becomes 0 and is looked up like any other ID. No record
            // stops here without a log entry.
            if (entityClass == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }

            //封装视图返回实体
            ViewData.Model = entityClass;


            //验证实体变量中的Guid和传递过来的是否一致。
            if (entityClass.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                // The model was assigned before this check, but the early return sends only the
                // message, so the record is never rendered when the Guid differs.
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }


            //操作日志
            T_LogsBusiness.Logs_Data_View(
                    SystemType.InfoApiConfig.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModuleMarkName.CmsCustomerService.ToString(),
                    ModelActionType.Sys_Data_View.ToString(),
                    this.GetUser().F_Name,
                        entityClass.F_Id,
                        entityClass.F_Guid,
                        entityClass.F_Name
                    );

            // The view log is written only after both the lookup and the Guid check have passed.
            return View(basepath + (string)ViewData["Template"] + "/View.cshtml");
        }
        #endregion


    }
}
