/*
 * Guards back-office MVC actions. With no UserId in session, the request is redirected to one of
 * two login actions. Otherwise, when a permission name was given, the name is looked up in the
 * user's function-action string. If it is missing, a JSON notice is written and the response ends
 * before the action runs. The name can be prefixed from
 * HttpContext.Current.Items["AdminAuthorize"], with the controller name plus "_" as the default
 * prefix.
 */
using System;
using System.Web.Mvc;
using System.Web;
using MelteLio.Common;
using System.Web.Routing;
using MelteLio.Entities;
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;

namespace MelteLio.Web.Areas.Manage.Views
{
 /// <summary>
 /// 后台Authorize重载
 /// </summary>
 public class AdminAuthorizeAttribute : AuthorizeAttribute
 {
     /// <summary>
     /// 接受的模块名称
     /// 模块名称对应数据表:“V_Manage_WorkFlow_FunctionAction”的字段”FunctionActionString”
     /// </summary>
     private string _actionName;

     /// <summary>
     /// 需要在数据表“T_Dictionary”中定义名称
     /// </summary>
     private string _moreTypeIds;

     /// <summary>
     /// 从HttpContext.Current.Items中获取_actionName
     /// </summary>
     private bool _isHttpContextInfo;

     /// <summary>
     /// An empty actionName turns the permission check off, so any logged-in user passes.
     /// </summary>
     public AdminAuthorizeAttribute(string actionName = "", string moreTypeIds = "", bool isHttpContextInfo = false)
     {
         _actionName = actionName;
         _moreTypeIds = moreTypeIds;
         _isHttpContextInfo = isHttpContextInfo;
     }

     /// <summary>
     /// powerString同actionName，isAjax同isHttpContextInfo（权限字符串前缀取自HttpContext.Current.Items）
     /// </summary>
     public AdminAuthorizeAttribute(string powerString, bool isAjax) : this(powerString, "", isAjax) { }

     /// <summary>ModuleSign同构造参数actionName，HasAttribute同isHttpContextInfo</summary>
     public string ModuleSign { get { return _actionName; } set { _actionName = value; } }
     /// <summary>
     /// Setting HasAttribute after construction has the same effect as passing isHttpContextInfo.
     /// </summary>
     public bool HasAttribute { get { return _isHttpContextInfo; } set { _isHttpContextInfo = value; } }

     /// <summary>
     /// 后台Authorize重载
     /// </summary>
     /// <param name="filterContext"></param>
     public override void OnAuthorization(System.Web.Mvc.AuthorizationContext filterContext)
     {
         if (HttpContext.Current.Session["UserId"] == null) //用户Session为空
         {
             // Action and controller names are joined and lowercased, so only a request such as
             // Index on the Index controller gives "indexindex" and goes to BaseLoginPage. Every
             // other anonymous request goes to BaseLogin.
             if ((filterContext.RouteData.Values["action"].ToString() + filterContext.RouteData.Values["controller"].ToString()).ToLower() == "indexindex")
             {
                 filterContext.Result = new RedirectToRouteResult("Default", new RouteValueDictionary(new { controller = "LoginUser", action = "BaseLoginPage" })); //返回登录页面
             }
             else
             {
                 filterContext.Result = new RedirectToRouteResult("Default", new RouteValueDictionary(new { controller = "LoginUser", action = "BaseLogin" }));
             }
         }
         else
         {
             var controller = filterContext.RouteData.Values["controller"] as string;//当前访问的Controller
             var action = filterContext.RouteData.Values["action"] as string;//当前访问的Action
             bool isAuthorize = true;
             if (!string.IsNullOrEmpty(_actionName))
             {
                 string actionName = _actionName;
                 if (_isHttpContextInfo)
                 {
                     // Example: controller "CmsAd", _actionName "Edit" and no Items entry give
                     // "CmsAd_Edit". An Items value of "Ad_" would give "Ad_Edit".
                     actionName = HttpContext.Current.Items["AdminAuthorize"].DefaultIsNullOrEmpty(controller + "_") + _actionName;
                 }
                 // The name is wrapped in commas so only a whole entry matches, and "Edit" does
                 // not match "CmsAd_Edit2". An entry at the very start or end of the stored string
                 // matches only if that string also has commas there. int.Parse throws if the
                 // session UserId is not numeric.
                 if (T_User.GetFunctionActionStringByUserId(int.Parse(HttpContext.Current.Session["UserId"].ToString())).ToLower().IndexOf("," + actionName.ToLower() + ",") < 0)
                 {
                     isAuthorize = false;
                 }
             }
             if (!isAuthorize)
             {
                 var noticeStr = string.Format("无权访问控制器:{0}中的方法{1},异常访问已经写入系统日志用于管理员审计。", controller, action);
                 // Adding to an object and a string concatenates them, so a missing entry starts a
                 // new string and repeated failures in one request accumulate.
                 HttpContext.Current.Items["PermitErrorLog"] += noticeStr;
                 filterContext.RequestContext.HttpContext.Response.Write(JsonHelper.Serializable(ReturnInfo.@field(noticeStr)));
                 // No filterContext.Result is set on this path. Ending the response is what keeps
                 // the action's own output from being sent after the JSON notice.
                 filterContext.RequestContext.HttpContext.Response.End();
             }
         }
     }

 }
}
