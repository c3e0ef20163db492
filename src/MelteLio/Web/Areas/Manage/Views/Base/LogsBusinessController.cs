/*
 * Serves the management pages for business log records: a grid list with search and paging, an
 * edit form and its save handler, two-stage delete, batch operations, a detail view and a
 * per-action count report. The GET actions call the *_Arg_Pre helpers and then render a view under
 * basepath plus ViewData["Template"]. The POST and AJAX actions read Request.Form and
 * Request.QueryString and call T_LogsBusiness static methods. They answer with JSON text or
 * BaseAdmin message strings. Before an existing record is edited or shown, its stored F_Guid must
 * match the F_Guid sent by the caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Entities;
using MelteLio.Common;
using MelteLio.Common.Helper;
using MelteLio.Common.Enums;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    //业务便利记录
    [Enterprise_SystemFilter]
    public class LogsBusinessController : BaseSystemAdmin
    {
        #region Action

        [HttpGet]
        public ActionResult List()
        {
            // List_Arg_Pre has to run first, because it fills ViewData["MvcClassID"] and
            // ViewData["Template"], which the URL and view path below read.
            List_Arg_Pre();
            // When a query-string key is repeated, ASP.NET joins the values with commas, so
            // Split(',')[0] keeps only the first value. Edit and Delete use the same pattern.
            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            ViewData["dataTreeUrl"] = "/Manage/LogsBusiness/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            return View(basepath + ViewData["Template"] + "/List.cshtml");
        }

        [HttpPost]
        public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
        {

            //1、获得相关参数，根据索引范围查询数据。2、生成分页，3、生成所需json格式
            //获取相关参数
            int rows = Request.Form["rows"].DefaultIsNullOrEmpty(10);//每页条数
            // PageSizeCookie's result replaces the requested page size, so the posted rows value
            // is not used directly.
            rows = PageUtils.PageSizeCookie(rows);
      

            T_LogsBusinessParams queryParams = new T_LogsBusinessParams();
            // SearchClassID falls back to the fixed type id given here when the form omits it. The
            // existing comment says the page's own type id must be passed.
            queryParams.F_TypeId = Request.Form["SearchClassID"].DefaultIsNullOrEmpty(17065);//必须传本身的typeid
            queryParams.F_MarkStatus = Request.Form["SearchMarkStatus"].DefaultIsNullOrEmpty(9999);
            queryParams.F_SystemMarkName = Request.QueryString["SystemMarkName"].DefaultIsNullOrEmpty(""); ;
            queryParams.F_ModuleMarkName = Request.Form["SearchModuleNmae"].DefaultIsNullOrEmpty("");
            queryParams.F_SearchType = Request.Form["SearchName"].DefaultIsNullOrEmpty("");
            string SearchKey = Request.Form["SearchKey"].DefaultIsNullOrEmpty("");
            // SearchName decides which single filter field receives SearchKey, compared after
            // trimming and lowercasing. For example, "ID" with key "42" sets F_Id to 42. An
            // unknown SearchName sets no key filter.
            switch ((queryParams.F_SearchType.Trim().ToLower()))
            {
                case "name": queryParams.F_Name = SearchKey.DefaultIsNullOrEmpty(""); break;
                case "id": queryParams.F_Id = SearchKey.DefaultIsNullOrEmpty(0); break;
                case "guid": queryParams.F_Guid = SearchKey.DefaultIsNullOrEmpty(""); break;
                case "markname": queryParams.F_MarkName = SearchKey.DefaultIsNullOrEmpty(""); break;
                case "infoid": queryParams.F_ModuleInfoId = SearchKey.DefaultIsNullOrEmpty(0); break;
                case "infoguid": queryParams.F_ModuleInfoGuid = SearchKey.DefaultIsNullOrEmpty(""); break;
                    
            }
           
        
            queryParams.F_SearchDateType = Request.Form["SearchTimeType"].DefaultIsNullOrEmpty("1");
            // Each date bound is set only when its field is non-empty. A value that DateTime.Parse
            // rejects throws, and nothing in this action catches it.
            if (Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty("") != "")
            {
                queryParams.F_DateBegin = DateTime.Parse(Request.Form["SearchTimeBegin"].DefaultIsNullOrEmpty(""));
            }
            if (Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty("") != "")
            {
                queryParams.F_DateEnd = DateTime.Parse(Request.Form["SearchTimeEnd"].DefaultIsNullOrEmpty(""));
            }


            //设定排序类型
            string order = "";
            string sort = "";
            string tmp = Request.Form["sort"].DefaultIsNullOrEmpty("");
            string ascOrDesc = Request.Form["order"].DefaultIsNullOrEmpty("");
            // Builds the sort clause from the comma-separated sort and order fields, paired by
            // index. Example: sort "F_Id,F_Name" with order "desc" gives "F_Id desc ,F_Name asc",
            // because the second column has no order entry and defaults to asc.
            if (!string.IsNullOrEmpty(tmp))
            {
                string[] tmparry = tmp.Split(',');
                string[] ascOrDescarry = ascOrDesc.Split(',');
                for (int riIndex = 0; riIndex < tmparry.Length; riIndex++)
                {
                    string column = tmparry[riIndex].Trim();
                    // Only identifier-like names, optionally dotted, reach the sort clause. A
                    // rejected column is skipped, but riIndex still advances, so later directions
                    // stay paired with their own columns. Example: sort "1x,F_Name" with order
                    // "asc,desc" gives "F_Name desc ".
                    if (!System.Text.RegularExpressions.Regex.IsMatch(column, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
                    {
                        continue;
                    }
                    string direction = riIndex < ascOrDescarry.Length && ascOrDescarry[riIndex].Trim().ToLower() == "desc" ? "desc" : "asc";
                    if (sort == "")
                    {
                        sort += column + " " + direction + " ";

                    }
                    else
                    {
                        sort += "," + column + " " + direction;
                    }
                }
            }

            //设定当前索引页
            Int32 currentPageIndex = Request.Form["page"].DefaultIsNullOrEmpty(1);

            //查询
            T_LogsBusinessPager riData = T_LogsBusiness.GetPager(queryParams, order, sort, currentPageIndex, rows);

            //转为Json
            dynamic riList = new System.Dynamic.ExpandoObject();
            // The response is built as an ExpandoObject with total, timeOut and rows taken from
            // the pager.
            riList.total = riData.rowCount;
            riList.timeOut = riData.timeUse;
            riList.rows = riData.Data;

            AjaxModel ajax = BaseAdmin.succ();
            ajax.Data = riList;

            // Only ajax.Data is serialized, so the client receives the bare total/timeOut/rows
            // object, not the AjaxModel wrapper.
            return Content(MelteLio.Common.Helper.Json.ToJson(ajax.Data));
        }

        //修改、添加
        public ActionResult Edit()
        {
            Edit_Arg_Pre();

            ViewData["ExtendFunctionName"] = Request.QueryString["ExtendFunctionName"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty("");
            // The ExtendFunctionClassId parameter is read only when ExtendFunction is true.
            // Otherwise, or when it yields 0, the tree root falls back to the current MvcClassID.
            bool ExtendFunction = Request.QueryString["ExtendFunction"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(false);
            int ExFunClassId = 0;
            if (ExtendFunction)
            {
                ExFunClassId = Request.QueryString["ExtendFunctionClassId"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            }

            if (ExFunClassId == 0)
            {
                ExFunClassId = (int)ViewData["MvcClassID"].DefaultIsNullOrEmpty(0);
            }
            ViewData["dataTreeUrl"] = "/Manage/LogsBusiness/Action_GetTypeComboxTree?ParentID=" + ExFunClassId + "&MarkType=ALL&isThis=true";
            T_LogsBusiness riModel = new T_LogsBusiness();
            int tmpEditInfoId = Request.QueryString["F_Id"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            int tmpEditInfoClassId = Request.QueryString["MvcClassID"].DefaultIsNullOrEmpty("").Split(',')[0].DefaultIsNullOrEmpty(0);
            // A non-zero F_Id opens an existing record. Zero opens a blank model for adding,
            // pre-filled with the type, the current time and SystemMarkName.
            if (tmpEditInfoId != 0)
            {
                //修改
                riModel = T_LogsBusiness.FindByID(tmpEditInfoId);   //取出d_info
                if (riModel == null)
                {
                    return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
                }
                // Both GUIDs are lowercased before comparison. The record is shown only when the
                // query string carries the same F_Guid as the stored row, so the id alone is not
                // enough to open the edit page.
                if (riModel.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));   //防伪造
                }
               
            }
            else
            {

                // With no MvcClassID, the new model keeps its default F_TypeId, and no T_Type is
                // loaded.
                if (tmpEditInfoClassId != 0)
                {
                    riModel.F_TypeId = tmpEditInfoClassId;
                    riModel.T_Type = T_Type.FindByID(riModel.F_TypeId);
                }
                riModel.F_AddDate = DateTime.Now;
                riModel.F_SystemMarkName = Request.QueryString["SystemMarkName"].DefaultIsNullOrEmpty("");
               
      
            }

     
            ViewData.Model = riModel;

            return View(basepath + ViewData["Template"] + "/Edit.cshtml");
        }


        //添加
        [ValidateInput(false)]  //使ajax页面表单不验证页面表单提交的不合法字符
        public ActionResult Action_Edit_Add()
        {
            T_LogsBusiness riModel = new T_LogsBusiness();

            // IsNew must be present; any value other than "true" loads the stored row and is
            // treated as an edit further down.
            if (Request.Form["IsNew"] == null)
            {
                return Content(BaseAdmin.error_message("添加失败，未传入执行参数！"));
            }

            if (Request.Form["IsNew"].ToString().ToLower() != "true")
            {
                //修改时0条数据，用初始化entity的方法生成数据,修改时执行安全校验
                riModel = T_LogsBusiness.FindByID(Request.Form["F_Id"].DefaultIsNullOrEmpty(0));   //取出原始数据
            }
            try
            {     
                    // Each form field overwrites the model. Any value that int.Parse or Guid.Parse
                    // rejects throws, and the catch below returns it as a format error with the
                    // exception message. A null result from FindByID also makes this assignment
                    // throw into the same catch.
                    riModel.F_Id = int.Parse(Request.Form["F_Id"].DefaultIsNullOrEmpty(""));
                    riModel.F_TypeId = int.Parse(Request.Form["F_TypeId"].DefaultIsNullOrEmpty(""));
                    riModel.F_TypeIds = Request.Form["F_TypeIds"].DefaultIsNullOrEmpty("");
                    riModel.F_SystemMarkName = Request.Form["F_SystemMarkName"].DefaultIsNullOrEmpty("");
                    riModel.F_MarkName = Request.Form["F_MarkName"].DefaultIsNullOrEmpty("");
                    riModel.F_MarkStatus = int.Parse(Request.Form["F_MarkStatus"].DefaultIsNullOrEmpty(""));
                    riModel.F_Name = Request.Form["F_Name"].DefaultIsNullOrEmpty("");
                    riModel.F_Info = Request.Form["F_Info"].DefaultIsNullOrEmpty("");
                    riModel.F_ModuleMarkName = Request.Form["F_ModuleMarkName"].DefaultIsNullOrEmpty("");
                    riModel.F_ModuleInfoId = int.Parse(Request.Form["F_ModuleInfoId"].DefaultIsNullOrEmpty(""));
                    riModel.F_ModuleInfoGuid = Guid.Parse(Request.Form["F_ModuleInfoGuid"].DefaultIsNullOrEmpty(""));
                    riModel.F_Url = Request.Form["F_Url"].DefaultIsNullOrEmpty("");
                    riModel.F_Controller = Request.Form["F_Controller"].DefaultIsNullOrEmpty("");
                    riModel.F_Action = Request.Form["F_Action"].DefaultIsNullOrEmpty("");
                    riModel.F_ArgGet = Request.Form["F_ArgGet"].DefaultIsNullOrEmpty("");
                    riModel.F_ArgPost = Request.Form["F_ArgPost"].DefaultIsNullOrEmpty("");
                    riModel.F_TimeUse = int.Parse(Request.Form["F_TimeUse"].DefaultIsNullOrEmpty(""));
                    riModel.F_Ip = Request.Form["F_Ip"].DefaultIsNullOrEmpty("");
                    riModel.F_IpCnName = Request.Form["F_IpCnName"].DefaultIsNullOrEmpty("");
                    riModel.F_Brower = Request.Form["F_Brower"].DefaultIsNullOrEmpty("");
                    riModel.F_AddUserName = Request.Form["F_AddUserName"].DefaultIsNullOrEmpty("");
               
            // Only new records get the add date, the adding user from Session["UserId"], and a
            // fresh GUID. These are set after the form fields, so posted values cannot override
            // them.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")   //添加时额外赋值
            {
                    riModel.F_AddDate = DateTime.Now;
                    riModel.F_AddUserId = int.Parse(Session["UserId"].ToString());
                    riModel.F_Guid = Guid.NewGuid();
            }
            else    //修改时校验唯一guid，防止脚本篡改
            {
                // The form never assigns F_Guid, so riModel still holds the stored GUID here. The
                // update continues only when the posted F_Guid matches it, ignoring case.
                if (riModel.F_Guid.ToString().ToLower() != Request.Form["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
                {
                    return Content(BaseAdmin.error_message("唯一参数校验异常。"));   //修改时0条数据，且guid值为空,防止脚本篡改
                }
            }
            }
            catch (Exception e)
             {
                 return Content(BaseAdmin.error_message("内容输入格式有误。"+e.Message.ToString()));
             }
            
            // IsNew is checked again to choose Save or Update. Returning inside the try above
            // means this point is reached only when parsing and the GUID check passed.
            if (Request.Form["IsNew"].ToString().ToLower() == "true")
            {
                try
                {
                    MelteLio.Entities.T_LogsBusiness.Save(riModel);
                    if (riModel != null)
                    {
                        return Content(BaseAdmin.succ_message("添加成功"));
                    }

                    return Content(BaseAdmin.error_message("添加失败"));

                }
                catch (Exception e)
                {
                    return Content(BaseAdmin.error_message("添加失败" + e.Message.ToString()));
                }

            }
            else
            {  //修改
                try
                {
    
                    MelteLio.Entities.T_LogsBusiness.Update(riModel);
                    return Content(BaseAdmin.succ_message("更新成功"));

                }
                catch (Exception e)
                {
                    return Content(BaseAdmin.error_message("更新失败，错误信息：" + e.Message.ToString()));
                }

            }
       
        }

        /// <summary>
        /// Deletion is two-stage for each id in the comma-separated InfoID list. A record whose
        /// F_MarkStatus is not -1 is first set to -1 and updated. Only a record already at -1 is
        /// actually deleted. Calling Delete twice on an active record therefore removes it.
        /// </summary>
        [HttpPost]
        public ActionResult Delete()
        {
            //传入参数，anpass格式修改
            string[] delArr = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("").Split(',');

            try
            {

                for (int Index = 0; Index < delArr.Length; Index++)
                {
                    // Ids that are blank or do not match a record are skipped. An exception on any
                    // id stops the loop, and records handled earlier keep their changes.
                    T_LogsBusiness model = T_LogsBusiness.FindByID(delArr[Index].DefaultIsNullOrEmpty(0));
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
            catch (Exception e)
            {
                return Content(BaseAdmin.error_message("删除失败，失败信息：" + e.Message));
            }


            return Content(BaseAdmin.succ_message("删除成功"));
        }


        //批次处理
        public ActionResult BatchAction()
        {
            string tmpInfoId = Request.QueryString["InfoID"].DefaultIsNullOrEmpty("");//id
            string infoAction = Request.QueryString["InfoAction"].DefaultIsNullOrEmpty("");
            string tmpActionArg = Request.QueryString["actionArg"].DefaultIsNullOrEmpty("");//int类型
            int actionArgInt = tmpActionArg.DefaultIsNullOrEmpty(0);//int类型

            // After ReFormatIds, an empty id list returns a JSON success without doing anything.
            tmpInfoId = MelteLio.Common.Utils.StringHelper.ReFormatIds(tmpInfoId); //重新生成无空白id字符串
            if (string.IsNullOrWhiteSpace(tmpInfoId))
            {
                return Json(BaseAdmin.succ_message("操作成功"));
            }
            // InfoAction selects the batch operation. An unknown action also returns a JSON
            // success with no change, while the known actions return Content.
            switch (infoAction)
            {
                case "MarkStatus": //切换状态
                    MelteLio.Entities.T_LogsBusiness.Change_MarkStatus(tmpInfoId, actionArgInt);
                    return Content(BaseAdmin.succ_message("切换状态成功"));
                case "ClassID": //修改父类
                    // The type change is applied only when actionArg converts to a non-zero int. A
                    // zero or non-numeric argument still reports success.
                    if (actionArgInt != 0)
                    {
                        MelteLio.Entities.T_LogsBusiness.Change_Type(tmpInfoId, tmpActionArg.DefaultIsNullOrEmpty(0));
                    }
                    return Content(BaseAdmin.succ_message("更换类别成功"));
                case "ClassIDS":
                    MelteLio.Entities.T_LogsBusiness.Change_Types(tmpInfoId, tmpActionArg.DefaultIsNullOrEmpty(""));
                    return Content(BaseAdmin.succ_message("更换相关类别成功"));
                case "RecommendAdd":
                    // actionArg holds a comma-separated list. Each non-empty entry is converted
                    // with DefaultIsNullOrEmpty(0) and passed to Recommend together with the whole
                    // id list.
                    string[] recommendArry = tmpActionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < recommendArry.Length; i++)
                    {
                        string moduleInfoGuid = recommendArry[i];
                        if (!string.IsNullOrEmpty(moduleInfoGuid))
                        {
                            MelteLio.Entities.T_Recommend.Recommend(tmpInfoId, ModuleMarkName.Enterprise_Recommend.ToString(), moduleInfoGuid.DefaultIsNullOrEmpty(0));//推荐项目
                        }

                    }

                    return Content(BaseAdmin.succ_message("推荐成功"));
                case "RecommendRemove":
                    // Mirrors RecommendAdd, calling RecommendRemove for each non-empty entry.
                    string[] recommendArry2 = tmpActionArg.DefaultIsNullOrEmpty("").Split(',');
                    for (int i = 0; i < recommendArry2.Length; i++)
                    {
                        string moduleInfoGuid = recommendArry2[i];
                        if (!string.IsNullOrEmpty(moduleInfoGuid))
                        {
                            MelteLio.Entities.T_Recommend.RecommendRemove(tmpInfoId, ModuleMarkName.Enterprise_Recommend.ToString(), moduleInfoGuid.DefaultIsNullOrEmpty(0));//推荐项目
                        }

                    }

                    return Content(BaseAdmin.succ_message("移除推荐成功"));
                default:
                    return Json(BaseAdmin.succ_message("操作成功"));
            }
        }

        #endregion

        #region 查看详情
        [HttpGet]
        public ActionResult Detail()
        {
            Detail_Arg_Pre();
            //数据处理
            ViewData["dataTreeUrl"] = "/Manage/LogsBusiness/Action_GetType_V2?id=" + ViewData["MvcClassID"] + "&typeid=" + ViewData["MvcClassID"] + "&isroot=true";
            // Uses the same lookup and F_Guid match as Edit. A missing record and a GUID mismatch
            // each return a red page message instead of the view.
            MelteLio.Entities.T_LogsBusiness model = MelteLio.Entities.T_LogsBusiness.FindByID(Request.QueryString["F_Id"].DefaultIsNullOrEmpty(0));
            if (model == null)
            {
                return Content(BaseAdmin.page_return_message("信息不存在。", "red"));
            }

            if (model.F_Guid.ToString().ToLower() != Request.QueryString["F_Guid"].DefaultIsNullOrEmpty("").ToLower())
            {
                return Content(BaseAdmin.page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red"));
            }
            ViewData.Model = model;//模型绑定


            return View(basepath + ViewData["Template"] + "/View.cshtml");
        }

        #endregion

        #region 统计报表
        /// <summary>
        /// 基礎學科操作統計報表
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Enterprise_SystemFilter]
        public ActionResult Report_Count_By_Action()
        {
            List_Arg_Pre();

            return View(basepath + ViewData["Template"] + "/Report_Count_By_Action.cshtml");
        }

        /// <summary>
        /// Counts log entries per action for the SystemMarkName in the query string, within the
        /// posted begin and end strings. These are passed through unparsed.
        /// </summary>
        [HttpPost]
        [Enterprise_SystemFilter]
        public ActionResult Report_Count_By_Action(FormCollection FromValue)
        {
            string systemMarkName = Request.QueryString["SystemMarkName"].DefaultIsNullOrEmpty("");
            // When isSelf is true, the report is limited to the session user's id. Otherwise
            // userId stays 0, which is what Report_Count_By_Action receives when no user filter is
            // asked for.
            bool isSelf = Request.QueryString["isSelf"].DefaultIsNullOrEmpty(false);
            int userId = 0;
            if (isSelf)
            {
                userId = int.Parse(Session["UserId"].ToString());
            }

            string begin = Request.Form["begin"].DefaultIsNullOrEmpty("");
            string end = Request.Form["end"].DefaultIsNullOrEmpty("");
       

            // The DataTable is serialized as ajax.Data alone, in the same way as the List POST.
            System.Data.DataTable riData = T_LogsBusiness.Report_Count_By_Action(systemMarkName,userId,begin,end);
            

            AjaxModel ajax = BaseAdmin.succ();
            ajax.Data = riData;


            return Content(MelteLio.Common.Helper.Json.ToJson(ajax.Data));
        }
        #endregion

        #region 公共数据操作
        //基础路径
        public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/LogsBusiness/";
        #endregion


    }
}
