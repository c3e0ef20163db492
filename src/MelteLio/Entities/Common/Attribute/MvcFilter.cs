/*
 * Times each MVC action stage and result stage separately and writes one monitoring line per
 * stage. Each Executing method creates a T_Logs_Filter_UserAction, stamps its start time and
 * stores it in HttpContext.Items, under "log" for the action and "log_Result" for the result. The
 * matching Executed method takes that record back, computes the elapsed milliseconds and fills the
 * rest of the record from route data, the request, ServerHelper and Items values that other code
 * set during the request. It then formats a text line with the record's JSON appended. That line
 * goes to the monitor log when the config switch is on, and to the long-time log whenever the
 * elapsed time passes the configured limit.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Helper;
using MelteLio.Common.Utils;
using MelteLio.Entities.Common.Attribute.Enum;
using MelteLio.Entities.Common.Attribute.Model;
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Web.Mvc;

namespace MelteLio.Entities.Common.Attribute
{
    /// <summary>
    /// mvc 过滤器
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class MvcFilter : ActionFilterAttribute
    {
        /// <summary>
        /// HttpContext.Items belongs to the current request, so each request times its own action
        /// without touching any other request's record.
        /// </summary>
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            T_Logs_Filter_UserAction log = new T_Logs_Filter_UserAction();
            log.F_Time_Begin = DateTime.Now;
            filterContext.HttpContext.Items["log"] = log;
        }

        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            // This depends on OnActionExecuting having stored the record under the same "log" key
            // earlier in this request.
            T_Logs_Filter_UserAction log = filterContext.HttpContext.Items["log"] as T_Logs_Filter_UserAction;

            log.F_Time_End = DateTime.Now;
            log.F_Time_Use = -1;
            // The -1 written on the line above is overwritten here. For example, a begin of
            // 10:00:00.000 and an end of 10:00:00.480 gives 480.
            log.F_Time_Use = (log.F_Time_End - log.F_Time_Begin).TotalMilliseconds;
            bool isTimeOut = false;
            // The limit comes from config in milliseconds and the test is strictly greater than,
            // so a time equal to the limit is not a timeout.
            if (log.F_Time_Use > ConfigHelper.pcSite_Logs_TimeUseLine)
            {
                log.F_MarkName = FilterMarkName.TimeOut.ToString();
                isTimeOut = true;
            }

            log.F_UserActionName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["UserActionName"], "System");
            // The early return happens only when the action name is empty and the stage was not
            // slow; a timed-out stage always carries on to the long-time log.
            if (log.F_UserActionName == "" && !isTimeOut)
            {
                return;
            }

            log.F_SiteAppName = ConfigHelper.pcSite_Logs_SiteAppName;

            // F_MarkName is still the constructor's empty string unless the timeout branch set it,
            // so Info marks only stages within the limit.
            if (string.IsNullOrEmpty(log.F_MarkName))
            {
                log.F_MarkName = FilterMarkName.Info.ToString();
            }


            log.F_MonitorTypeName = FilterMonitorType.Action.ToString();

            log.F_Request_Sign = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["RequestGlobalSign"], "");
            log.F_CustomData = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["CustomData"], "");
            log.F_HttpMethod = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Request.HttpMethod, "");
            log.F_Create_Date = DateTime.Now;

            // The as string cast leaves the field null when the route has no controller value or
            // the value is not a string.
            log.F_Module_Controller = filterContext.RouteData.Values["controller"] as string;
            log.F_Module_Action = filterContext.RouteData.Values["action"] as string;
            // The form values are flattened through GetCollections, which drops any key that looks
            // like a password or secret.
            log.F_Arg_Post = GetCollections(filterContext.HttpContext.Request.Form);

            log.F_Arg_Url = GetCollections(filterContext.HttpContext.Request.QueryString);

            log.F_Client_Ip = ServerHelper.GetClientIP;

            // This is a fixed label; no lookup on the IP is made.
            log.F_Client_Ip_CnName = "全国";
            log.F_ClientName = ServerHelper.MachineName;

            log.F_ClientMac = ServerHelper.GetClientMac;

            log.F_Request_Referrer = ServerHelper.GetUrlReferrer;
            log.F_Request_Url = ServerHelper.GetUrl;
            log.F_ComputerName = ServerHelper.MachineName;
            log.F_Client_Os = ServerHelper.GetServerOS;
            log.F_Client_Browser = ServerHelper.GetBrowser;


            // The fallback is 0, so when no user id was stored the constructor's -1 is replaced by
            // 0.
            log.F_User_Id = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Id"], 0);
            log.F_User_Guid = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Guid"], Guid.Empty);
            log.F_User_Account = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Account"], "");
            log.F_User_WeiXinOpenId = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_WeiXinOpenId"], "");
            log.F_User_NickName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_NickName"], "");
            log.F_User_Name = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Name"], "");
            log.F_EnterpriseName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["EnterpriseName"], "");
            log.F_User_MarkName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_MarkName"], "");
            log.F_UserActionResult = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["UserActionResult"], "");
            log.F_Order_Guid = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["Order_Guid"], Guid.Empty);
            log.F_Title = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["Title"], "");
            log.F_Contents = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["Contents"], "");
            log.F_IsClientBrowser = ServerHelper.IsClientBrowser();
            // An empty referrer gives false at once; only a non-empty referrer is passed to
            // IsClientSearchEngines.
            log.F_IsClientSearchEngines = (StringExpand.DefaultIsNullOrEmpty(log.F_Request_Referrer, "") == "" ? false : ServerHelper.IsClientSearchEngines(log.F_Request_Referrer));

            // The placeholders are not in argument order. {0} is the URL, {1} the search-engine
            // mark, {2} the elapsed time and {3}/{4} the start and end times, shown as
            // HH:mm:ss.fff. {5} is the referrer, {6} the browser-check mark and {7} the browser
            // name. Convert.ToInt32 rounds half to even, so 1250.5 ms prints as 1250.
            string strMessage = string.Format("开始:{3} 结束:{4} 搜索引擎:{1} 浏览器:{6} 浏览器:{7}           - 耗时:{2}      - 链接:{0}      上一个链接:{5}",
                log.F_Request_Url,
                (log.F_IsClientSearchEngines == true ? "√" : "×"),
                Convert.ToInt32(log.F_Time_Use),
                log.F_Time_Begin.ToString("HH:mm:ss.fff"),
                log.F_Time_End.ToString("HH:mm:ss.fff"),
                log.F_Request_Referrer,
                (log.F_IsClientBrowser == true ? "√" : "×"),
                log.F_Client_Browser

                );

            // The full record is appended as JSON, and the line ends with CRLF so that each entry
            // sits on its own line.
            strMessage = strMessage + "       " + Json.ToJson(log)+ "\r\n";

            //写日志
            if (ConfigHelper.pcSite_Logs_Action_IsOpen)
            {
                // The monitor log is written only when pcSite_Logs_Action_IsOpen is set in config.
                Log4netHelper.Monitor(strMessage);
            }

            //写超时日志
            if (log.F_Time_Use > ConfigHelper.pcSite_Logs_TimeUseLine)
            {
                // This check does not depend on the monitor switch, so a slow stage reaches the
                // long-time log even when monitoring is off.
                Log4netHelper.LongTimeUse(strMessage);
            }
        }

        /// <summary>
        /// A separate Items key is used so that result timing does not overwrite the action record
        /// stored under "log".
        /// </summary>
        public override void OnResultExecuting(ResultExecutingContext filterContext)
        {
            T_Logs_Filter_UserAction log = new T_Logs_Filter_UserAction();
            log.F_Time_Begin = DateTime.Now;
            filterContext.HttpContext.Items["log_Result"] = log;
        }

        public override void OnResultExecuted(ResultExecutedContext filterContext)
        {
            // This depends on OnResultExecuting having stored the record under "log_Result"
            // earlier in this request.
            T_Logs_Filter_UserAction log = filterContext.HttpContext.Items["log_Result"] as T_Logs_Filter_UserAction;

            // Unlike the action stage, the user action name is read before timing, but the skip
            // rule is the same: empty name and not slow means no log.
            log.F_UserActionName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["UserActionName"], "System");

            log.F_Time_End = DateTime.Now;
            log.F_Time_Use = -1;
            log.F_Time_Use = (log.F_Time_End - log.F_Time_Begin).TotalMilliseconds;
            bool isTimeOut = false;
            if (log.F_Time_Use > ConfigHelper.pcSite_Logs_TimeUseLine)
            {
                log.F_MarkName = FilterMarkName.TimeOut.ToString();
                isTimeOut = true;
            }

            if (log.F_UserActionName == "" && !isTimeOut)
            {
                return;
            }

            log.F_SiteAppName = ConfigHelper.pcSite_Logs_SiteAppName;

            if (string.IsNullOrEmpty(log.F_MarkName))
            {
                log.F_MarkName = FilterMarkName.Info.ToString();
            }

            // View, instead of Action, lets the two entries for one request be told apart in the
            // log.
            log.F_MonitorTypeName = FilterMonitorType.View.ToString();

            log.F_Request_Sign = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["RequestGlobalSign"], "");
            log.F_CustomData = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["CustomData"], "");
            log.F_HttpMethod = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Request.HttpMethod, "");
            log.F_Create_Date = DateTime.Now;

            log.F_Module_Controller = filterContext.RouteData.Values["controller"] as string;
            log.F_Module_Action = filterContext.RouteData.Values["action"] as string;
            log.F_Arg_Post = GetCollections(filterContext.HttpContext.Request.Form);

            log.F_Arg_Url = GetCollections(filterContext.HttpContext.Request.QueryString);

            log.F_Client_Ip = ServerHelper.GetClientIP;

            log.F_Client_Ip_CnName = "全国";
            log.F_ClientName = ServerHelper.MachineName;
            log.F_ClientMac = ServerHelper.GetClientMac;

            log.F_Request_Referrer = ServerHelper.GetUrlReferrer;
            log.F_Request_Url = ServerHelper.GetUrl;
            log.F_ComputerName = ServerHelper.MachineName;
            log.F_Client_Os = ServerHelper.GetServerOS;
            log.F_Client_Browser = ServerHelper.GetBrowser;


            log.F_User_Id = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Id"], 0);
            log.F_User_Guid = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Guid"], Guid.Empty);
            log.F_User_Account = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Account"], "");
            log.F_User_WeiXinOpenId = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_WeiXinOpenId"], "");
            log.F_User_NickName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_NickName"], "");
            log.F_User_Name = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_Name"], "");
            log.F_EnterpriseName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["EnterpriseName"], "");
            log.F_User_MarkName = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["User_MarkName"], "");
            log.F_UserActionResult = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["UserActionResult"], "");
            log.F_Order_Guid = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["Order_Guid"], Guid.Empty);
            log.F_Title = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["Title"], "");
            log.F_Contents = StringExpand.DefaultIsNullOrEmpty(filterContext.HttpContext.Items["Contents"], "");
            log.F_IsClientBrowser = ServerHelper.IsClientBrowser();
            log.F_IsClientSearchEngines = (StringExpand.DefaultIsNullOrEmpty(log.F_Request_Referrer, "") == "" ? false : ServerHelper.IsClientSearchEngines(log.F_Request_Referrer));

            string strMessage = string.Format("开始:{3} 结束:{4} 搜索引擎:{1} 浏览器:{6} 浏览器:{7}           - 耗时:{2}     - 链接:{0}      上一个链接:{5}",
                log.F_Request_Url,
                   (log.F_IsClientSearchEngines == true ? "√" : "×"),
                   Convert.ToInt32(log.F_Time_Use),
                 log.F_Time_Begin.ToString("HH:mm:ss.fff"),
                log.F_Time_End.ToString("HH:mm:ss.fff"),
                 log.F_Request_Referrer,
                  (log.F_IsClientBrowser == true ? "√" : "×"),
                  log.F_Client_Browser

                );

            // As in the action stage, the record's JSON is appended and the line is ended with
            // CRLF.
            strMessage = strMessage + "        " + Json.ToJson(log) + "\r\n";

            //写日志
            if (ConfigHelper.pcSite_Logs_Action_IsOpen)
            {
                // This is written only when the monitor switch in config is on.
                Log4netHelper.Monitor(strMessage);
            }

            //写超时日志
            if (log.F_Time_Use > ConfigHelper.pcSite_Logs_TimeUseLine)
            {
                // This is written whenever the result stage passed the time limit, whatever the
                // monitor switch is set to.
                Log4netHelper.LongTimeUse(strMessage);
            }
        }




        /// <summary>
        /// 从http请求中将请求参数转为字符串，以便存储。
        /// </summary>
        /// <param name="Collections"></param>
        /// <returns></returns>
        public string GetCollections(NameValueCollection Collections)
        {
            // A null or empty collection returns an empty string.
            string resferValue = string.Empty;
            if (Collections == null || Collections.Count == 0)
            {
                return resferValue;
            }

            // Keys are visited in the collection's own order, so the output follows the order of
            // the request's fields.
            foreach (string each in Collections.Keys)
            {
                // Passwords and other secrets are left out of the log.
                if (each != null && Regex.IsMatch(each, "password|pwd|secret", RegexOptions.IgnoreCase))
                {
                    // The key is skipped when it contains password, pwd or secret anywhere, in any
                    // case; for example, "userPwd" and "SecretKey" are both left out.
                    continue;
                }
                // Any exception for one key is swallowed, so that key is dropped and the loop
                // carries on with the rest.
                try
                {
                    // Each pair is written with a trailing &; for example, keys a=1 and b=2 build
                    // "a=1&b=2&".
                    resferValue += string.Format("{0}={1}&", each, Collections[each]);
                }
                catch
                {
                }
            }
            // Only the single trailing & is removed, so "a=1&b=2&" becomes "a=1&b=2". When every
            // key was filtered out, the empty string is returned unchanged.
            if (!string.IsNullOrWhiteSpace(resferValue) && resferValue.EndsWith("&"))
            {
                resferValue = resferValue.Substring(0, resferValue.Length - 1);
            }

            return resferValue;
        }
    }
}
