/*
 * Writes application logs through log4net loggers, each fetched once by name, with one logger per
 * kind of record. Error builds a multi-line entry from request details supplied by ServerHelper, a
 * fresh identifier and the innermost exception message found by GetRealExceptionInfo. It then
 * returns the identifier together with that message, so a caller can show it and later match it to
 * the log entry. Info writes a single tab-separated line of request details and reads
 * HttpContext.Current directly, so it needs a live request. Html, LongTimeUse, Monitor and
 * RecordSend pass their message through unchanged.
 */
using log4net;
using System;
using MelteLio.Common.Expand;
using MelteLio.Common;


namespace MelteLio.Common.Utils
{
    // 处理错误日志的工具类
    public class Log4netHelper
    {
        // 定义一个日记记录器
        // 参数 LogError、LogInfo、LogMonitor 对应 Web.Config 文件里的 Log4net 节点
        // <logger name="LogInfo">
        //      <level value="ALL" />
        //      <appender-ref ref="InfoAppender" />
        // </logger>
        private static readonly ILog logError = LogManager.GetLogger("LogError");
        private static readonly ILog logInfo = LogManager.GetLogger("LogInfo");
        private static readonly ILog logHtml = LogManager.GetLogger("LogHtml");
        private static readonly ILog logLongTimeUse = LogManager.GetLogger("LogLongTimeUse");
        private static readonly ILog logMonitor = LogManager.GetLogger("LogMonitor");
        private static readonly ILog LogRecordSend = LogManager.GetLogger("LogRecordSend");

        // 定义错误标识码
        private static string errorId;

        /// <summary>
        /// 实例化错误标识码
        /// </summary>
        public static string LogErrorID()
        {
            // The identifier is fourteen timestamp digits followed by Random.Next(9999), a value
            // from 0 to 9998 without zero padding, so it is 15 to 18 characters long. The result
            // is also stored in the static errorId field, which every caller shares.
            errorId = DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(9999).ToString();
            return errorId;
        }

        /// <summary>
        /// 自动识别出一个程序真实的异常信息
        /// ex为null，则只打印错误信息，不打印异常日记
        /// </summary>
        public static string Error(string ErrorMsg, Exception ex = null)
        {
            // The static errorId field is passed as the out target, so after this call it holds
            // the identifier of this entry until a later entry overwrites it.
            return Error(ErrorMsg, ex, out errorId);
        }

        /// <summary>
        /// 自动识别出一个程序真实的异常信息
        /// ex为null，则只打印错误信息，不打印异常日记
        /// </summary>
        public static string Error(string ErrorMsg, Exception ex, out string errorId)
        {
            string log = string.Empty;
            string ExceptionInfo = GetRealExceptionInfo(ex); //获取一个程序真实的异常信息
            errorId = LogErrorID(); //日志编码
            log += string.Format("\r\n");


            log += string.Format("\r\n日记标识：{0}", errorId);
            log += string.Format("\r\n日记时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            log += string.Format("\r\n日记来源：{0}", ServerHelper.GetClientIP);
            log += string.Format("\r\n日记地址：{0}", ServerHelper.GetUrl); ;
            log += string.Format("\r\n来源地址：{0}", ServerHelper.GetUrlReferrer.DefaultIsNullOrEmpty("NULL"));
            log += string.Format("\r\n操作系统：{0}", ServerHelper.GetServerOS);
            log += string.Format("\r\n浏 览 器：{0}", ServerHelper.GetBrowser);
                        
            // ErrorMsg is trimmed without a null check, so it must not be null.
            log += string.Format("\r\n日记标题：{0}", ErrorMsg.Trim());
            log += string.Format("\r\n日记详细：{0}", ExceptionInfo);
            logError.Error(log, ex);
            // The returned text starts with a space, followed by the identifier and the innermost
            // message; with ex null the message part is empty.
            ExceptionInfo = string.Format(" {0} {1}", errorId, ExceptionInfo);
            return ExceptionInfo;
        }

        /// <summary>
        /// 记录异常信息
        /// </summary>
        public static void Info(string Msg)
        {
            string log = string.Empty;
            // The label and the header value sit directly before Msg in the last column, with no
            // separator between them and Msg.
            string requestId = "IIS请求ID：" + System.Web.HttpContext.Current.Request.Headers["requestId"].DefaultIsNullOrEmpty("");
            log += string.Format("\r\n{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            log += string.Format("\t{0}", ServerHelper.GetClientIP);
            log += string.Format("\t{0}", ServerHelper.GetUrl);
            log += string.Format("\t{0}", ServerHelper.GetUrlReferrer.DefaultIsNullOrEmpty("NULL"));
            log += string.Format("\t{0}", ServerHelper.GetServerOS);
            log += string.Format("\t{0}", ServerHelper.GetBrowser);
            log += string.Format("\t{0}",requestId + Msg.Trim());
            logInfo.Info(log);
        }

        /// <summary>
        /// 记录异常信息
        /// </summary>
        public static void Html(string Msg)
        {
            logHtml.Info(Msg);
        }

        /// <summary>
        /// 记录异常信息
        /// </summary>
        public static void LongTimeUse(string Msg)
        {
            logLongTimeUse.Info(Msg);
        }

        /// <summary>
        /// 记录异常信息
        /// </summary>
        public static void Monitor(string Msg)
        {
            logMonitor.Info(Msg);
        }

        /// <summary>
        /// 记录异常信息
        /// </summary>
        public static void RecordSend(string Msg)
        {
            LogRecordSend.Info(Msg);
        }

        /// <summary>
        /// 自动识别出一个程序真实的异常信息
        /// </summary>
        public static string GetRealExceptionInfo(Exception ex)
        {
            // Follows InnerException at most three levels down and keeps the deepest message
            // reached. For ex wrapping A, A wrapping B and B wrapping C, C's message is returned;
            // if C also wraps D, D's message is still not reached. A null ex gives an empty
            // string.
            string ExceptionInfo = string.Empty;
            if (ex != null)
            {
                ExceptionInfo = ex.Message;
                if (ex.InnerException != null)
                {
                    ExceptionInfo = ex.InnerException.Message;
                    if (ex.InnerException.InnerException != null)
                    {
                        ExceptionInfo = ex.InnerException.InnerException.Message;
                        if (ex.InnerException.InnerException.InnerException != null)
                        {
                            ExceptionInfo = ex.InnerException.InnerException.InnerException.Message;
                        }
                    }
                }
            }
            return ExceptionInfo;
        }

    }
}
