/*
 * Times each Web API action and writes a JSON monitor record for it. OnActionExecuting stamps a
 * start time into a log model that it keeps in the per-request HttpContext.Items under
 * "api_action_logs". OnActionExecuted reads that same model back, so the two must run in that
 * order within one request. It then fills the model from request data, route values, action
 * arguments and values other code has placed in Items, and writes it through
 * Log4netHelper.Monitor. A record is written only when the action logging switch is on and either
 * the call ran past the configured threshold or a user action name was set.
 */
namespace MelteLio.Entities.Common.Attribute
{
    using MelteLio.Common.Expand;
    using MelteLio.Common.Utils;
    using MelteLio.Entities.Common.Attribute.Model;
    using MelteLio.Entities.Common.Attribute.Enum;
    using Newtonsoft.Json;
    using System;
    using System.Net.Http;
    using System.Web;
    using System.Web.Http.Controllers;
    using System.Web.Http.Filters;

    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method, AllowMultiple = false)]
    public class ApiFilter : ActionFilterAttribute
   {
        /// <summary>
        /// 方法执行前
        /// </summary>
        /// <param name="filterContext">参数</param>
        public override void OnActionExecuting(HttpActionContext filterContext)
        {
            //计时方案一
            T_Logs_Filter_UserAction model = new T_Logs_Filter_UserAction();
            model.F_Time_Begin = DateTime.Now;
            // The start time is kept in request Items rather than in a field, so it stays tied to
            // this one request; OnActionExecuted looks it up by the same key.
            HttpContext.Current.Items["api_action_logs"] = model;
        }

        /// <summary>
        /// 方法执行完後
        /// </summary>
        /// <param name="filterContext">参数</param>
        public override void OnActionExecuted(HttpActionExecutedContext filterContext)
        {
            // With the switch off, the method stops here, before the stored model is read.
            if (!ConfigHelper.pcSite_Logs_Action_IsOpen)
                return;
            // The as-cast gives null when nothing is stored under the key, so this relies on
            // OnActionExecuting having run earlier in the same request.
            T_Logs_Filter_UserAction model = HttpContext.Current.Items["api_action_logs"] as T_Logs_Filter_UserAction;
            //计时方案一
            model.F_Time_End = DateTime.Now;
            model.F_Time_Use = -1;
            // Elapsed milliseconds: a start at 10:00:00.000 and an end at 10:00:01.250 give 1250.
            model.F_Time_Use = (model.F_Time_End - model.F_Time_Begin).TotalMilliseconds;
            //计时方案一
            model.F_Time_End = DateTime.Now;
            model.F_Time_Use = -1;
            model.F_Time_Use = (model.F_Time_End - model.F_Time_Begin).TotalMilliseconds;
            bool is_write = false;
            // The threshold is exclusive: with a limit of 1000, a 1250 ms call is marked TimeOut
            // and will be written, while exactly 1000 ms is not.
            if (model.F_Time_Use > ConfigHelper.pcSite_Logs_TimeUseLine)
            {
                model.F_MarkName = FilterMarkName.TimeOut.ToString();
                is_write = true;
            }
            model.F_UserActionName = StringExpand.DefaultIsNullOrEmpty(HttpContext.Current.Items["UserActionName"], "");
            // A fast call with no action name is dropped; a slow one is kept even without a name.
            if (model.F_UserActionName == "" && !is_write)
                return;
            model.F_SiteAppName = ConfigHelper.pcSite_Logs_SiteAppName;
            if (string.IsNullOrEmpty(model.F_MarkName))
                model.F_MarkName = FilterMarkName.Info.ToString();
            model.F_MonitorTypeName = FilterMonitorType.Action.ToString();
            model.F_Request_Sign = StringExpand.DefaultIsNullOrEmpty(HttpContext.Current.Items["RequestGlobalSign"], "");
            model.F_CustomData = StringExpand.DefaultIsNullOrEmpty(HttpContext.Current.Items["CustomData"], "");
            model.F_HttpMethod = StringExpand.DefaultIsNullOrEmpty(HttpContext.Current.Request.HttpMethod, "");
            model.F_Create_Date = DateTime.Now;

            model.F_Module_Controller = filterContext.ActionContext.ControllerContext.RouteData.Values["controller"] as string;
            model.F_Module_Action = filterContext.ActionContext.ControllerContext.RouteData.Values["action"] as string;

            string parameter = "";
            // Arguments become key=JSON pairs joined by '&', e.g. id 5 and name "a" give
            // id=5&name="a"; the '&' is added only once a pair is already present.
            foreach (var item in filterContext.ActionContext.ActionArguments)
            {
                if (!string.IsNullOrWhiteSpace(parameter))
                {
                    parameter += "&";
                }
                parameter += string.Format("{0}={1}", item.Key, JsonConvert.SerializeObject(item.Value));
            }
            // The lower-cased comparison sends only GET arguments to the URL field; every other
            // method fills the post field.
            if (filterContext.ActionContext.ControllerContext.Request.Method.Method.ToLower() == "get")
            {
                model.F_Arg_Url = parameter;
            }
            else
            {
                model.F_Arg_Post = parameter;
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

            // Each user field falls back to 0, Guid.Empty or an empty string when its Items entry
            // is absent or empty.
            model.F_User_Id = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["User_Id"], 0);
            model.F_User_Guid = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["User_Guid"], Guid.Empty);
            model.F_User_Account = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["User_Account"], "");
            model.F_User_WeiXinOpenId = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["User_WeiXinOpenId"], "");
            model.F_User_NickName = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["User_NickName"], "");
            model.F_User_Name = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["User_Name"], "");
            model.F_EnterpriseName = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["EnterpriseName"], "");
            model.F_User_MarkName = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["User_MarkName"], "");

            model.F_UserActionResult = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["UserActionResult"], "");
            model.F_Order_Guid = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["Order_Guid"], Guid.Empty);
            model.F_Title = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["Title"], "");
            model.F_Contents = StringExpand.DefaultIsNullOrEmpty(System.Web.HttpContext.Current.Items["Contents"], "");

            model.F_IsClientBrowser = ServerHelper.IsClientBrowser();
            // The search-engine test runs only for a non-empty referrer, because && skips it
            // otherwise.
            model.F_IsClientSearchEngines = StringExpand.DefaultIsNullOrEmpty(model.F_Request_Referrer, "") != "" && ServerHelper.IsClientSearchEngines(model.F_Request_Referrer);

            if (ConfigHelper.pcSite_Logs_Action_IsOpen)
            {
                Log4netHelper.Monitor(MelteLio.Common.Helper.Json.ToJson(model, false));
            }
        }
        

    }
}
