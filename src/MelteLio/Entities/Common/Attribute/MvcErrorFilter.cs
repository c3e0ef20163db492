/*
 * Logs unhandled MVC action exceptions as JSON error records and then hands each exception on to
 * the standard HandleErrorAttribute handling. OnException builds a log model from
 * HttpContext.Items, route values, request arguments and the exception chain. It writes the model
 * through Log4netHelper.Error and then calls the base method. errorAction renders the configured
 * error view with a 500 status. GetCollections flattens a name/value collection into a query-style
 * string.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities.Common.Attribute.Model;
using MelteLio.Entities.Common.Attribute.Enum;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.UI;


namespace MelteLio.Entities.Common.Attribute
{
    /// <summary>
    /// 错误处理
    /// </summary>
    public class MvcErrorFilter : HandleErrorAttribute
    {
        /// <summary>
        /// A null context is rejected with ArgumentNullException before anything is logged.
        /// </summary>
        public override void OnException( ExceptionContext actionExecutedContext )
        {
            if (actionExecutedContext == null)
            {
                throw new ArgumentNullException("actionExecutedContext");
            }
            // Building and writing the record sit in one try block, so a failure there is logged
            // on its own instead of escaping the filter.
            try
            {
                T_Logs_Filter_UserAction model = new T_Logs_Filter_UserAction();

                model.F_UserActionName = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["UserActionName"], "");
                model.F_Time_End = DateTime.Now;
                model.F_Time_Use = -1;
                model.F_Time_Use = (model.F_Time_End - model.F_Time_Begin).TotalMilliseconds;
                model.F_MarkName = FilterMarkName.Error.ToString();
                model.F_SiteAppName = ConfigHelper.pcSite_Logs_SiteAppName;
                
                if (string.IsNullOrEmpty(model.F_MarkName))
                    model.F_MarkName = FilterMarkName.Info.ToString();
                model.F_MonitorTypeName = FilterMonitorType.View.ToString();
                model.F_Request_Sign = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["RequestGlobalSign"], "");
                model.F_CustomData = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["CustomData"], "");
                model.F_HttpMethod = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Request.HttpMethod, "");
                model.F_Create_Date = DateTime.Now;

                model.F_Module_Controller = actionExecutedContext.RouteData.Values["controller"] as string;
                model.F_Module_Action = actionExecutedContext.RouteData.Values["action"] as string;

                // GET requests log the raw query string from the server variables; other methods
                // log the posted form fields instead.
                if (actionExecutedContext.RequestContext.HttpContext.Request.HttpMethod.ToLower() == "get")
                {
                    model.F_Arg_Url = actionExecutedContext.RequestContext.HttpContext.Request.ServerVariables["QUERY_STRING"].ToString();
                }
                else
                {
                    // The form is written as MvcFilter writes it, leaving out passwords and other secrets.
                    model.F_Arg_Post = new MvcFilter().GetCollections(actionExecutedContext.RequestContext.HttpContext.Request.Form);
                }
                model.F_Client_Ip = ServerHelper.GetClientIP;
                model.F_Client_Ip_CnName = "全国";
                model.F_ClientName = ServerHelper.MachineName;//主机名称
                model.F_ClientMac = ServerHelper.GetClientMac;//网卡地址
                model.F_Request_Referrer = ServerHelper.GetUrlReferrer;//HTTP_REFERER
                model.F_Request_Url = ServerHelper.GetUrl;
                model.F_ComputerName = ServerHelper.MachineName;
                model.F_Client_Os = ServerHelper.GetServerOS;//操作系统
                model.F_Client_Browser = ServerHelper.GetBrowser;//HTTP_USER_AGENT


                // Missing Items entries fall back to 0, Guid.Empty or an empty string, as in the
                // action log.
                model.F_User_Id = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["User_Id"], 0);
                model.F_User_Guid = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["User_Guid"], Guid.Empty);
                model.F_User_Account = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["User_Account"], "");
                model.F_User_WeiXinOpenId = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["User_WeiXinOpenId"], "");
                model.F_User_NickName = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["User_NickName"], "");
                model.F_User_Name = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["User_Name"], "");
                model.F_EnterpriseName = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["EnterpriseName"], "");
                model.F_User_MarkName = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["User_MarkName"], "");


                model.F_UserActionResult = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["UserActionResult"], "");
                model.F_Order_Guid = StringExpand.DefaultIsNullOrEmpty(actionExecutedContext.HttpContext.Items["Order_Guid"], Guid.Empty);

                string exMessage = actionExecutedContext.Exception.Message;
                string exStackTrace = actionExecutedContext.Exception.StackTrace;
                var ex=actionExecutedContext.Exception;
                // The outer message becomes the title, and the loop walks InnerException down to
                // the innermost one, appending each inner message and stack trace after HTML line
                // breaks; one inner exception yields the outer trace followed by one labelled
                // inner section.
                while (ex.InnerException != null)
                {
                    exStackTrace += "<br/>异常标题：" + ex.InnerException.Message + "<br/>异常内容：" + ex.InnerException.StackTrace;
                    ex = ex.InnerException;
                }
                model.F_Title = exMessage;
                model.F_Contents=exStackTrace;
                model.F_IsClientBrowser = ServerHelper.IsClientBrowser();
                model.F_IsClientSearchEngines = StringExpand.DefaultIsNullOrEmpty(model.F_Request_Referrer, "") != "" && ServerHelper.IsClientSearchEngines(model.F_Request_Referrer);


                

                // The whole record goes out as one JSON string.
                Log4netHelper.Error(MelteLio.Common.Helper.Json.ToJson(model, false), null);
            }
            catch (Exception ex)
            {
                // Only the logging failure is written here; the original exception is still passed
                // on below.
                Log4netHelper.Error(ex.Message, ex);
            }
            // This runs after the try/catch in every case, so the standard error handling happens
            // whether or not logging succeeded.
            base.OnException(actionExecutedContext);
        }

        /// <summary>
        /// 统一日志记录
        /// </summary>
        /// <param name="actionExecutedContext"></param>
        public void errorAction(ExceptionContext actionExecutedContext)
        {
            // Controller and action names come from the route values through direct string casts
            // and feed the HandleErrorInfo model that the error view receives.
            HandleErrorInfo handleInfo = new HandleErrorInfo(actionExecutedContext.Exception, (string)actionExecutedContext.RouteData.Values["controller"], (string)actionExecutedContext.RouteData.Values["action"]);

            // View and Master are the HandleErrorAttribute settings, and TempData is carried over
            // from the failing controller.
            var result = new ViewResult()
            {
                ViewName = View,
                MasterName = Master,
                ViewData = new ViewDataDictionary<HandleErrorInfo>(handleInfo),
                TempData = actionExecutedContext.Controller.TempData
            };
            Log4netHelper.Error(actionExecutedContext.Exception.Message, null);
            actionExecutedContext.Result = result;

            // Marking the exception handled stops it from propagating. Clearing the response drops
            // any output already written. TrySkipIisCustomErrors keeps IIS from replacing this 500
            // response with its own error page.
            actionExecutedContext.ExceptionHandled = true;
            actionExecutedContext.HttpContext.Response.Clear();
            actionExecutedContext.HttpContext.Response.StatusCode = 500;
            actionExecutedContext.HttpContext.Response.TrySkipIisCustomErrors = true;
        }

        /// <summary>
        /// Each key is written as key=value&amp; and the final '&amp;' is trimmed, so keys a=1 and
        /// b=2 give "a=1&amp;b=2". A null or empty collection returns an empty string, and a key
        /// whose formatting throws is left out.
        /// </summary>
        public string GetCollections(NameValueCollection Collections)
        {
            string args = string.Empty;
            if (Collections == null || Collections.Count == 0)
                return args;
            foreach (string strKey in Collections.Keys)
            {
                try
                {
                    args += string.Format("{0}={1}&", strKey, Collections[strKey]);
                }
                catch
                {
                }
            }
            if (!string.IsNullOrWhiteSpace(args) && args.EndsWith("&"))
                args = args.Substring(0, args.Length - 1);
            return args;
        }
    }
}
