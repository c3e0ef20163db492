/*
 * Runs the admin screens for work plan records: the GET actions render Razor views found under
 * basepath plus the template name in ViewData, and the other actions return JSON or message
 * strings for client scripts. List builds a search filter from posted fields and returns one page
 * of T_WorkPlan rows. Edit prepares the form that Action_Edit_Add saves as a new record or an
 * update, guarded by the record's Guid. Delete works in two stages, and BatchAction changes
 * status, type or recommendations for many ids at once. Most actions write an audit entry through
 * T_LogsBusiness with the current user's name.
 */
#region 引用命名空间
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.SessionState;
using System.Text.RegularExpressions;

using MelteLio.Common;
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Model.AjaxModelNewVersion;
using MelteLio.Common.Enums;
using MelteLio.Common.Utils;

using MelteLio.Entities;
using MelteLio.Entities.Enum;
using XCode;
#endregion

namespace MelteLio.Web.Areas.Manage.Views.Base
{
    //工作计划 控制器  
   //工作计划 CURD
   public class WorkPlanController : Base.BaseSystemAdmin
   {
       #region 变量设置
       /// <summary>
       /// Root folder for this module's views; each view path is basepath + ViewData["Template"] +
       /// "/Name.cshtml", so a template named "Default" resolves List to
       /// ".../WorkPlan/Default/List.cshtml".
       /// </summary>
       public string basepath = "~/Areas/Manage/Views/DefaultSkin/Modules/01Base/WorkPlan/";
       #endregion
       
       #region List-工作计划列表视图
       [System.Web.Mvc.HttpGet]
       public ActionResult List()
       {
           #region 数据模型-标准模型
           
               // This comes first because the lines after it read ViewData["MvcClassID"] and
               // ViewData["Template"], and nothing in this controller sets them; ToString() on a
               // missing entry would throw.
               List_Arg_Pre();
               // Only the first comma-separated value is kept, so "a,b" gives "a" and a missing
               // parameter gives "".
               ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");
               // The same class id is used for both id and typeid; with MvcClassID 5 the URL is
               // "/Manage/WorkPlan/Action_GetType_V2?id=5&typeid=5&isroot=true".
               ViewData["dataTreeUrl"] = "/Manage/WorkPlan/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&"+"typeid=" + ViewData["MvcClassID"].ToString() +"&isroot=true";
               T_LogsBusiness.Logs_Data_ListView(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.访问.ToString(), GetUser().F_Name);
           return View(basepath + ViewData["Template"].ToString() + "/List.cshtml");
           
           #endregion
       }
       #endregion
       #region List-工作计划列表-Post获取列表json
       /// <summary>
       /// Answers the list grid's data request; the grid posts page, rows, sort, order and the
       /// search fields, and gets back a JSON object with total, timeOut and rows.
       /// </summary>
       [System.Web.Mvc.HttpPost]
       public ActionResult List(string Template, string MvcMarkName, int MvcClassID, FormCollection FromValue)
       {
           #region 数据模型-标准模型
           
              int PageSize = StringExpand.DefaultIsNullOrEmpty(Request.Form["rows"], 10);
              // The form value, or 10 when absent, goes through PageUtils.PageSizeCookie, and its
              // result is the page size used for both the query and the log text.
              PageSize = PageUtils.PageSizeCookie(PageSize);
              
              T_WorkPlanParams Params = new T_WorkPlanParams();
              // When the form gives no class or status, fixed defaults are used for F_TypeId and
              // F_MarkStatus, and the filter always carries the current user's id.
              Params.F_TypeId = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchClassID"], 18067);
              Params.F_MarkStatus = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchMarkStatus"], 9999);
              Params.F_AddUserId = this.GetUserId();
              
              Params.F_SearchType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchName"], "");
              string SearchKey = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchKey"], "");
              // SearchName picks which single field SearchKey fills, compared after trimming and
              // lower-casing; for example SearchName "ID" with SearchKey "42" sets F_Id to 42, and
              // an empty or unknown name leaves the key unused.
              switch (Params.F_SearchType.Trim().ToLower())
              {
                  case "name":
                      Params.F_Name = StringExpand.DefaultIsNullOrEmpty(SearchKey, "");
                      break;
                   case "id":
                      Params.F_Id = StringExpand.DefaultIsNullOrEmpty(SearchKey, 0);
                      break;
                  case "guid":
                      Params.F_Guid = StringExpand.DefaultIsNullOrEmpty(SearchKey, "");
                      break;
                  case "markname":
                      Params.F_MarkName = StringExpand.DefaultIsNullOrEmpty(SearchKey, "");
                      break;
                  default:
                      break;
              }
              
              
              Params.F_SearchDateType = StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeType"], "1");
              // The dates are parsed only when given; text that DateTime.Parse cannot read throws
              // here, and nothing in this action catches it.
              if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], "") != "") { Params.F_DateBegin = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeBegin"], "")); }
              if (StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], "") != "") { Params.F_DateEnd = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["SearchTimeEnd"], "")); }
              
              string F_GroupBy = "";
              string F_OrderBy = "";
              string s = StringExpand.DefaultIsNullOrEmpty(Request.Form["sort"], "");
              string sOrder = StringExpand.DefaultIsNullOrEmpty(Request.Form["order"], "");
              // sort and order are parallel comma lists; for example sort "F_Name,F_Id" with order
              // "desc" gives "F_Name desc ,F_Id asc", because a missing or non-"desc" order entry
              // means ascending.
              if (!string.IsNullOrEmpty(s))
              {
                 string[] arr = s.Split(',');
                 string[] orderArr = sOrder.Split(',');

                 for (int i = 0; i < arr.Length; i++)
                 {
                    string field = arr[i].Trim();
                    // Any sort field that is not a plain identifier of letters, digits and
                    // underscores is skipped, so only such names reach the order text passed to
                    // GetPager.
                    if (!Regex.IsMatch(field, @"^[A-Za-z_][A-Za-z0-9_]*$")) { continue; }
                    string direction = (i < orderArr.Length && orderArr[i].Trim().ToLower() == "desc") ? "desc" : "asc";
                    if (F_OrderBy == "")
                    {
                       F_OrderBy = F_OrderBy + field + " " + direction + " ";
                    }
                    else
                    {
                       F_OrderBy = F_OrderBy + "," + field + " " + direction;
                    }
                 }
              }
              
              // The page number comes from the form, or 1 when absent; grouping is left empty.
              T_WorkPlanPager WorkPlanPager = T_WorkPlan.GetPager(Params, F_GroupBy, F_OrderBy, StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), PageSize);
              // The log entry stores the filter as JSON plus a note of the page number and page
              // size.
              T_LogsBusiness.Logs_Data_ListData(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.列示.ToString(), GetUser().F_Name, MelteLio.Common.Helper.Json.ToJson(Params,false)+ string.Format("第{0}页，每页{1}条。", StringExpand.DefaultIsNullOrEmpty(Request.Form["page"], 1), PageSize));
              
              //back page
              dynamic o = new System.Dynamic.ExpandoObject();
              o.total = WorkPlanPager.rowCount;
              o.timeOut = WorkPlanPager.timeUse;
              o.rows = WorkPlanPager.Data;
              
              AjaxModel ajaxModel = BaseAdmin.succ();
              // Only ajaxModel.Data is serialized below, so the client gets the bare {total,
              // timeOut, rows} object and none of the other fields of the success wrapper.
              ajaxModel.Data = o;
              return Content(MelteLio.Common.Helper.Json.ToJson(ajaxModel.Data,false));
           #endregion
       }
       #endregion
       
       #region Edit-工作计划编辑视图
       /// <summary>
       /// Serves both the add form (no F_Id) and the edit form (F_Id plus a matching F_Guid in the
       /// query string).
       /// </summary>
       public ActionResult Edit()
       {
           #region 数据模型-标准模型
           
              Edit_Arg_Pre();
              ViewData["ExtendFunctionName"] = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionName"], "").Split(',')[0], "");
              // When ExtendFunction's first value reads as true, ExtendFunctionClassId gives the
              // root of the type tree; if that is missing or 0, the class id in ViewData is used,
              // so ExtendFunction=true&ExtendFunctionClassId=7 roots the tree at 7.
              bool isThis = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunction"], "").Split(',')[0],false);
              
              int eid = 0;
              if(isThis)
              {
                 eid = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["ExtendFunctionClassId"], "").Split(',')[0],0);
              }
              if (eid == 0) { eid = StringExpand.DefaultIsNullOrEmpty(ViewData["MvcClassID"],0);    }
              ViewData["dataTreeUrl"] = "/Manage/WorkPlan/Action_GetTypeComboxTree?ParentID="+ eid.ToString() + "&MarkType=ALL&isThis=true";
              
              T_WorkPlan Model = new T_WorkPlan();
              int F_Id = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], "").Split(',')[0], 0);
              int MvcClassID = StringExpand.DefaultIsNullOrEmpty(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["MvcClassID"], "").Split(',')[0], 0);
              // A nonzero F_Id means editing an existing record; 0, including a missing or
              // unparsable value, means a new one.
              if (F_Id != 0)
              {
                  Model = T_WorkPlan.FindByID(F_Id);
                  if (Model == null) { return Content(page_return_message("信息不存在。", "red")); }
                  // The edit view is logged before the Guid check below, so a request that then
                  // fails the check still leaves a log entry.
                  T_LogsBusiness.Logs_Data_Update_View(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.编辑.ToString(), GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
                  //安全验证
                  if (Model.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower())
                       return Content(page_return_message("安全参数：唯一参数校验失败，终止访问。", "red"));
              }
              else
              {
                  // For a new record opened from a class, the type id and its T_Type are filled in
                  // so the form starts in that class.
                  if (MvcClassID != 0) { Model.F_TypeId = MvcClassID; Model.T_Type = T_Type.FindByID(Model.F_TypeId); }
                  Model.F_AddDate = DateTime.Now;//初始化添加时间
                  Model.F_UpdateDate = DateTime.Now;//初始化更新时间
                  T_LogsBusiness.Logs_Data_Add_View(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.添加.ToString(), GetUser().F_Name);
              }
              ViewData.Model = Model;
              
              return View(basepath + ViewData["Template"].ToString() + "/Edit.cshtml");
           #endregion
       }
       #endregion
       #region Action_Edit_Add-工作计划编辑(添加或更新)
       /// <summary>
       /// Request validation is off for this action so posted fields such as F_Info can hold HTML
       /// markup.
       /// </summary>
       [ValidateInput(false)]
       public ActionResult Action_Edit_Add()
       {
           #region 数据模型-标准模型
           
              T_WorkPlan Cmd = new T_WorkPlan();
              //Model trans
                  if (Request.Form["IsNew"] == null) { return Content(error_message("添加失败，未传入执行参数！")); }
                  // "true" in IsNew (any case) means insert into a fresh entity; any other value
                  // loads the stored record by F_Id and changes it in place.
                  if (Request.Form["IsNew"].ToString().ToLower() != "true")
                  {
                     Cmd = T_WorkPlan.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"],0));
                  }
                  try
                  {
                  	// The numeric, boolean and date fields are parsed with Parse and an empty
                  	// default, so each of them must be posted and well-formed; otherwise the catch
                  	// below returns the format error with the exception text and nothing is saved.
                  	Cmd.F_Id = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Id"], ""));
                  	Cmd.F_TypeId = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeId"], ""));
                  	Cmd.F_TypeIds = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_TypeIds"], "");
                  	Cmd.F_Name = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Name"], "");
                  	Cmd.F_SubTitle = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SubTitle"], "");
                  	Cmd.F_Logo = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Logo"], "");
                  	Cmd.F_IsImg = bool.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_IsImg"], ""));
                  	Cmd.F_Imgs = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Imgs"], "");
                  	Cmd.F_ImgsCount = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ImgsCount"], ""));
                  	Cmd.F_MarkName = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkName"], "");
                  	Cmd.F_MarkStatus = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_MarkStatus"], ""));
                  	Cmd.F_Files = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Files"], "");
                  	Cmd.F_Info = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Info"], "");
                  	Cmd.F_Tags = StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Tags"], "");
                  	Cmd.F_SortOrder = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_SortOrder"], ""));
                  	Cmd.F_ViewNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_ViewNum"], ""));
                  	Cmd.F_GuestBookNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GuestBookNum"], ""));
                  	Cmd.F_GoodNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_GoodNum"], ""));
                  	Cmd.F_BadNum = int.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BadNum"], ""));
                  	Cmd.F_BeginDate = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_BeginDate"], ""));
                  	Cmd.F_EndDate = DateTime.Parse(StringExpand.DefaultIsNullOrEmpty(Request.Form["F_EndDate"], ""));
                     // A new record gets the same user from Session["UserId"] as adder and
                     // updater, current times for both dates and a fresh Guid.
                     if (Request.Form["IsNew"].ToString().ToLower() == "true")
                     {
                        Cmd.F_AddDate = DateTime.Now;
                        Cmd.F_AddUserId = int.Parse(Session["UserId"].ToString());
                        Cmd.F_UpdateDate = DateTime.Now;
                        Cmd.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                        Cmd.F_Guid = Guid.NewGuid();
                     }
                     else
                     {
                        // An update goes ahead only if the posted F_Guid matches the stored Guid
                        // ignoring case; on a mismatch the form values already copied into Cmd are
                        // never saved.
                        if (Cmd.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.Form["F_Guid"], "").ToLower()) { return Content(error_message("唯一参数校验异常。")); }
                        Cmd.F_UpdateDate = DateTime.Now;
                        Cmd.F_UpdateUserId = int.Parse(Session["UserId"].ToString());
                     }
                  }
                  catch (Exception e)
                  {
                     return Content(error_message("内容输入格式有误。"+e.Message.ToString()));
                  }
              //【操作类】数据添加或更新
              if (Request.Form["IsNew"].ToString().ToLower() == "true")
              {//添加
              	try
              	{
                  	// The add log is written after Save and uses Cmd's id, Guid and name.
                  	Cmd.Save();//添加工作计划
                  	T_LogsBusiness.Logs_Data_Add_Action(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.添加.ToString(), GetUser().F_Name, Cmd.F_Id, Cmd.F_Guid, Cmd.F_Name);
                     if (Cmd != null) { return Content(succ_message("添加成功")); } else { return Content(error_message("添加失败")); }
                }
                  catch (Exception e)
                  {
                     return Content(error_message("添加失败"+e.Message.ToString()));
                  }
              }
              else
              {//更新
              	try
              	{
                     // Update writes the entity loaded above with the posted fields copied onto
                     // it.
                     Cmd.Update();//更新工作计划
                     T_LogsBusiness.Logs_Data_Update_Action(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.更新.ToString(), GetUser().F_Name, Cmd.F_Id, Cmd.F_Guid,Cmd.F_Name);
                     return Content(succ_message("更新成功"));
                  }
                  catch (Exception e)
                  {
                     return Content(error_message("更新失败，错误信息："+e.Message.ToString()));
                  }
              }
           #endregion
       }
       #endregion
       
       #region Delete-工作计划删除(逻辑)
       [HttpPost]
       public ActionResult Delete()
       {
           #region 数据模型-标准模型
           
              // Takes a comma-separated id list from the query string even though the action only
              // accepts POST.
              string[] InfoIDArray = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "").Split(',');
              try
              {
                 // Deletion has two stages per id: a record whose status is not -1 is marked -1,
                 // and one already at -1 is removed. For example, ids "3,4" where 3 has status 1
                 // and 4 has status -1 mark 3 and remove 4. Ids that do not parse become 0 and are
                 // skipped if no record is found.
                 for (int i = 0; i < InfoIDArray.Length; i++)
                 {
                     
                   T_WorkPlan Cmd = T_WorkPlan.FindByID(StringExpand.DefaultIsNullOrEmpty(InfoIDArray[i], 0));
                   if (Cmd != null)
                   {
                       //逻辑删除
                      if (Cmd.F_MarkStatus != -1)
                      {
                          // Each stage logs before it changes data; if an exception stops the
                          // loop, ids handled before it stay changed.
                          T_LogsBusiness.Logs_Data_Delete_Soft(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.逻辑删除.ToString(), GetUser().F_Name, Cmd.F_Id, Cmd.F_Guid, Cmd.F_Name);
                         Cmd.F_MarkStatus = -1;
                         Cmd.Update();
                      }
                      else
                      {
                          //物理删除
                         T_LogsBusiness.Logs_Data_Delete_Remove(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.物理删除.ToString(), GetUser().F_Name, Cmd.F_Id, Cmd.F_Guid, Cmd.F_Name);
                         Cmd.Delete();
                      }
                     
                   }
              }
              }
              catch (Exception e) { return Content(error_message("删除失败，失败信息："+ e.Message)); }
              return Content(succ_message("删除成功"));
           #endregion
       }
       #endregion
       #region BatchAction-工作计划 批量操作
       /// <summary>
       /// Applies one InfoAction to every id in InfoID; actionArg carries the action's value, and
       /// actionArgInt is that value read as a number.
       /// </summary>
       public ActionResult BatchAction()
       {
           #region 数据模型-标准模型
           
              string InfoID = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoID"], "");
              string InfoAction = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["InfoAction"], "");
              string actionArg = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["actionArg"], "");
              int actionArgInt = StringExpand.DefaultIsNullOrEmpty(actionArg,0);
              // The id list is normalized by StringHelper.ReFormatIds before use; if nothing
              // remains, the action reports success without changing anything.
              InfoID = StringHelper.ReFormatIds(InfoID);
              if (string.IsNullOrWhiteSpace(InfoID))
              {//如果为空，那么批处理正常结束。无需抛出错误
                  return Json(succ_message("操作成功"));
              }
              
              
              switch (InfoAction)
              {
                  //更改状态
                  case "MarkStatus":
                      T_WorkPlan.Change_MarkStatus(InfoID, actionArgInt);
                      T_LogsBusiness.Logs_Data_BatchAction_MarkStatus(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.状态更改.ToString(), GetUser().F_Name, InfoID, actionArgInt.ToString());
                      return Content(succ_message("切换状态成功"));
                  //批量更换类别
                  case "ClassID":
                      // A class id of 0, or one that is not numeric, changes nothing, yet the same
                      // success message is returned.
                      if (actionArgInt != 0) { T_WorkPlan.Change_Type(InfoID, StringExpand.DefaultIsNullOrEmpty(actionArg, 0)); T_LogsBusiness.Logs_Data_BatchAction_ClassID(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.类别更换.ToString(), GetUser().F_Name, InfoID, actionArgInt.ToString()); }
                      return Content(succ_message("更换类别成功"));
                  //共用类别更换
                  case "ClassIDS":
                      // The shared-class change receives actionArg as raw text, while the log is
                      // given actionArgInt.
                      T_WorkPlan.Change_Types(InfoID, StringExpand.DefaultIsNullOrEmpty(actionArg,""));
                      T_LogsBusiness.Logs_Data_BatchAction_ClassIDS(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.共用类别更换.ToString(), GetUser().F_Name, InfoID, actionArgInt.ToString());
                      return Content(succ_message("更换相关类别成功"));
                  //【推荐】添加推荐
                  case "RecommendAdd":
                     // Here actionArg lists the recommendation targets rather than records: each
                     // non-empty entry is applied to the whole InfoID list, so actionArg "2,,5"
                     // recommends every selected record under 2 and under 5.
                     string[] InfoIDarryryAdd = StringExpand.DefaultIsNullOrEmpty(actionArg,"").Split(',');
                     for (int i = 0; i < InfoIDarryryAdd.Length; i++)
                     {
                        string modelId = InfoIDarryryAdd[i];
                        if (!string.IsNullOrEmpty(modelId))
                        {
                            T_Recommend.Recommend(InfoID, ModuleMarkName.工作计划.ToString(), StringExpand.DefaultIsNullOrEmpty(modelId,0));
                        }
                     }
                     // This log passes actionArg where the other cases pass InfoID.
                     T_LogsBusiness.Logs_Data_BatchAction_RecommendAdd(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.添加推荐.ToString(), GetUser().F_Name, actionArg, actionArgInt.ToString());
                     return Content(succ_message("推荐成功"));
                  //【推荐】移除推荐
                  case "RecommendRemove":
                     // Mirrors RecommendAdd, removing the selected records from each non-empty
                     // target in actionArg.
                     string[] InfoIDarryryRmov = StringExpand.DefaultIsNullOrEmpty(actionArg,"").Split(',');
                     for (int i = 0; i < InfoIDarryryRmov.Length; i++)
                     {
                        string modelId = InfoIDarryryRmov[i];
                        if (!string.IsNullOrEmpty(modelId))
                        { 
                            T_Recommend.RecommendRemove(InfoID, ModuleMarkName.工作计划.ToString(), StringExpand.DefaultIsNullOrEmpty(modelId,0));
                        }
                     }
                     T_LogsBusiness.Logs_Data_BatchAction_RecommendRemove(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.移除推荐.ToString(), GetUser().F_Name, actionArg, actionArgInt.ToString());
                     return Content(succ_message("移除推荐成功"));
                  default:
                     break;
              }
              
              // An unknown InfoAction falls through to here and still reports success, wrapped as
              // JSON instead of plain content.
              return Json(succ_message("操作成功"));
           #endregion
       }
       #endregion
       #region 前台View-工作计划浏览
       [System.Web.Mvc.HttpGet]
       public ActionResult Detail()
       {
           #region 数据模型-标准模型
           
              // The page is shown only when a record matches F_Id and the query's F_Guid matches
              // its Guid ignoring case; the view is logged only after both checks pass.
              Detail_Arg_Pre();
              ViewData["dataTreeUrl"] = "/Manage/WorkPlan/Action_GetType_V2?id=" + ViewData["MvcClassID"].ToString() + "&"+"typeid=" + ViewData["MvcClassID"].ToString() +"&isroot=true";
              T_WorkPlan Model = T_WorkPlan.FindByID(StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Id"], 0));
              if (Model == null) { return Content(page_return_message("信息不存在。", "red")); }
              if (Model.F_Guid.ToString().ToLower() != StringExpand.DefaultIsNullOrEmpty(Request.QueryString["F_Guid"], "").ToLower()) { return Content(page_return_message("安全参数：实体唯一参数校验失败，终止访问。", "red")); }
              ViewData.Model = Model;
              T_LogsBusiness.Logs_Data_View(SystemType.初始化.ToString(), ModuleMarkName.工作计划.ToString(), ModuleMarkName.工作计划.ToString(), ModelActionType.查看.ToString(), GetUser().F_Name, Model.F_Id, Model.F_Guid, Model.F_Name);
              return View(basepath + ViewData["Template"].ToString() + "/View.cshtml");
           #endregion
       }
       #endregion
       
       #region 统计报表
       [System.Web.Mvc.HttpGet]
       [Enterprise_SystemFilter]
       public ActionResult Report_Count_By_WorkPlan()
       {
           #region 数据模型-标准模型
           
              // Reuses the list set-up so the report view resolves its template the same way the
              // list does.
              List_Arg_Pre();
              return View(basepath + ViewData["Template"].ToString() + "/Report_Count_By_WorkPlan.cshtml");
           #endregion
       }
       #endregion
       #region Action_Report_Count_By_WorkPlan-统计工作计划
       [System.Web.Mvc.HttpPost]
       [Enterprise_SystemFilter]
       public ActionResult Report_Count_By_WorkPlan(FormCollection FromValue)
       {
           #region 数据模型-标准模型
           
              // With isSelf=true in the query string the report covers only the session user's id;
              // otherwise 0 is passed as the user id.
              bool isSelf = StringExpand.DefaultIsNullOrEmpty(Request.QueryString["isSelf"], false);
                int addUserId = 0;
                if (isSelf) { addUserId = int.Parse(Session["UserId"].ToString()); }
              // begin and end are passed on as the raw posted text, or "" when absent, and are not
              // parsed here.
              string begin=StringExpand.DefaultIsNullOrEmpty(Request.Form["begin"], "");
              string end=StringExpand.DefaultIsNullOrEmpty(Request.Form["end"], "");
              DataTable dt = T_WorkPlan.Report_Count_By_WorkPlan(addUserId,begin,end);
              AjaxModel ajaxModel = BaseAdmin.succ();
              ajaxModel.Data = dt;
              // As in List, only the DataTable is serialized, without the success wrapper around
              // it.
              return Content(MelteLio.Common.Helper.Json.ToJson(ajaxModel.Data,false));
           #endregion
       }
       #endregion
   }
}
