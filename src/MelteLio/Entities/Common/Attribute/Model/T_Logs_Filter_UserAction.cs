/*
 * Holds one monitoring record for a single request stage: its timing, request details, client and
 * server details, the acting user, and free-form title and content text. The constructor gives
 * every string field an empty value and every Guid field a value, so a record that is never filled
 * still has no null text fields. MvcFilter creates a record when an action or result stage starts
 * and stamps the begin time. When the stage ends, the filter fills the remaining fields and
 * serializes the whole record to JSON for the log. F_Time_Use and the two bool? flags are not set
 * here, so they start at 0 and null.
 */
using System;
using System.Xml.Serialization;


namespace MelteLio.Entities.Common.Attribute.Model
{
    /// <summary>
    /// 辅助日志表
    /// </summary>
    public class T_Logs_Filter_UserAction
    {

        #region 构造函数

        /// <summary>
        /// Sets a non-null starting value for almost every property, so code that reads a field
        /// before the filter fills it gets an empty string or a sentinel, not null.
        /// </summary>
        public T_Logs_Filter_UserAction()
        {
            // A new Guid is made for each instance, so every record gets its own identifier even
            // when two stages of one request are logged.
            this.F_Guid = Guid.NewGuid();
            this.F_SiteAppName = "";
            this.F_MarkName = "";
            this.F_MonitorTypeName = "";
            this.F_Request_Sign = "";
            this.F_CustomData = "";
            this.F_HttpMethod = "";
            this.F_Module_Controller = "";
            this.F_Module_Action = "";
            this.F_Arg_Post = "";
            this.F_Arg_Url = "";
            // The begin time is set to a placeholder ten years in the past; MvcFilter overwrites
            // it with DateTime.Now as soon as it creates the record.
            this.F_Time_Begin = DateTime.Now.AddYears(-10);
            // This uses the same ten-year placeholder as the begin time and is replaced with the
            // real end time when the stage finishes.
            this.F_Time_End = DateTime.Now.AddYears(-10);
            this.F_Client_Ip = "";
            this.F_Client_Ip_CnName = "";
            this.F_ClientName = "";
            this.F_ClientMac = "";
            this.F_Request_Referrer = "";
            this.F_Request_Url = "";
            this.F_ComputerName = "";
            this.F_Client_Os = "";
            this.F_Client_Browser = "";
            // -1 marks a record with no user. MvcFilter later assigns F_User_Id through
            // DefaultIsNullOrEmpty with 0 as the fallback argument, not -1.
            this.F_User_Id = -1;
            // Guid.Empty, rather than null, stands for "no user" in the nullable Guid.
            this.F_User_Guid = Guid.Empty;
            this.F_User_Account = "";
            this.F_User_WeiXinOpenId = "";
            this.F_User_NickName = "";
            this.F_User_Name = "";
            this.F_EnterpriseName = "";
            this.F_User_MarkName = "";
            this.F_UserActionName = "";
            this.F_UserActionResult = "";
            // The order Guid also starts as Guid.Empty, matching the Guid.Empty fallback that
            // MvcFilter passes for "Order_Guid".
            this.F_Order_Guid = Guid.Empty;
            this.F_Title = "";
            this.F_Contents = "";
            // The creation time is set when the object is built; MvcFilter sets it again when it
            // fills the record after the stage.
            this.F_Create_Date = DateTime.Now;

        }

        #endregion


        #region 公有属性


        /// <summary>
        /// This is the per-record identifier assigned in the constructor.
        /// </summary>
        private Guid _F_Guid;
        /// <summary>
        /// 日志标识
        /// </summary>       
        public virtual Guid F_Guid
        {
            get { return _F_Guid; }
            set { _F_Guid = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ConfigHelper.pcSite_Logs_SiteAppName.
        /// </summary>
        private string _F_SiteAppName;
        /// <summary>
        /// 网站名称
        /// </summary>       
        public virtual string F_SiteAppName
        {
            get { return _F_SiteAppName; }
            set { _F_SiteAppName = value; }
        }


        /// <summary>
        /// Holds the text of a FilterMarkName value. MvcFilter sets TimeOut when the elapsed time
        /// passes the configured limit, and Info otherwise.
        /// </summary>
        private string _F_MarkName;
        /// <summary>
        /// 标签名称
        /// </summary>       
        public virtual string F_MarkName
        {
            get { return _F_MarkName; }
            set { _F_MarkName = value; }
        }


        /// <summary>
        /// Holds the text of a FilterMonitorType value: Action for the action stage and View for
        /// the result stage.
        /// </summary>
        private string _F_MonitorTypeName;
        /// <summary>
        /// 监控类型名称
        /// </summary>       
        public virtual string F_MonitorTypeName
        {
            get { return _F_MonitorTypeName; }
            set { _F_MonitorTypeName = value; }
        }


        /// <summary>
        /// MvcFilter copies this from HttpContext.Items["RequestGlobalSign"], so it is filled only
        /// if other code stored that item during the request.
        /// </summary>
        private string _F_Request_Sign;
        /// <summary>
        /// 请求标签
        /// </summary>       
        public virtual string F_Request_Sign
        {
            get { return _F_Request_Sign; }
            set { _F_Request_Sign = value; }
        }


        private string _F_CustomData;
        /// <summary>
        /// 自定义数据
        /// </summary>       
        public virtual string F_CustomData
        {
            get { return _F_CustomData; }
            set { _F_CustomData = value; }
        }


        /// <summary>
        /// MvcFilter copies this from Request.HttpMethod.
        /// </summary>
        private string _F_HttpMethod;
        /// <summary>
        /// 请求类型 GET POST ADD DELETE
        /// </summary>       
        public virtual string F_HttpMethod
        {
            get { return _F_HttpMethod; }
            set { _F_HttpMethod = value; }
        }


        /// <summary>
        /// MvcFilter reads this from route data with an as string cast, so it can end up null even
        /// though the constructor set it to empty.
        /// </summary>
        private string _F_Module_Controller;
        /// <summary>
        /// 页面控制器
        /// </summary>       
        public virtual string F_Module_Controller
        {
            get { return _F_Module_Controller; }
            set { _F_Module_Controller = value; }
        }


        /// <summary>
        /// This is read from the "action" route value in the same way as the controller, and can
        /// also be null.
        /// </summary>
        private string _F_Module_Action;
        /// <summary>
        /// 页面操作
        /// </summary>       
        public virtual string F_Module_Action
        {
            get { return _F_Module_Action; }
            set { _F_Module_Action = value; }
        }


        /// <summary>
        /// Holds the query string flattened by MvcFilter.GetCollections into key=value pairs joined
        /// with &amp;, with password-like keys left out.
        /// </summary>
        private string _F_Arg_Url;
        /// <summary>
        /// Url参数
        /// </summary>       
        public virtual string F_Arg_Url
        {
            get { return _F_Arg_Url; }
            set { _F_Arg_Url = value; }
        }


        /// <summary>
        /// Holds the form body in the same key=value&amp; form as F_Arg_Url, with the same key
        /// filtering.
        /// </summary>
        private string _F_Arg_Post;
        /// <summary>
        /// Post参数
        /// </summary>       
        public virtual string F_Arg_Post
        {
            get { return _F_Arg_Post; }
            set { _F_Arg_Post = value; }
        }


        /// <summary>
        /// This is the stage start time, stamped by MvcFilter in OnActionExecuting or
        /// OnResultExecuting.
        /// </summary>
        private DateTime _F_Time_Begin;
        /// <summary>
        /// 开始时间
        /// </summary>       
        public virtual DateTime F_Time_Begin
        {
            get { return _F_Time_Begin; }
            set { _F_Time_Begin = value; }
        }


        /// <summary>
        /// This is the stage end time, stamped by MvcFilter in OnActionExecuted or
        /// OnResultExecuted.
        /// </summary>
        private DateTime _F_Time_End;
        /// <summary>
        /// 结束时间
        /// </summary>       
        public virtual DateTime F_Time_End
        {
            get { return _F_Time_End; }
            set { _F_Time_End = value; }
        }


        /// <summary>
        /// Elapsed milliseconds computed as (F_Time_End - F_Time_Begin).TotalMilliseconds; for
        /// example, a begin of 10:00:00.000 and an end of 10:00:01.250 gives 1250.
        /// </summary>
        private double _F_Time_Use;
        /// <summary>
        /// 耗时
        /// </summary>       
        public virtual double F_Time_Use
        {
            get { return _F_Time_Use; }
            set { _F_Time_Use = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ServerHelper.GetClientIP.
        /// </summary>
        private string _F_Client_Ip;
        /// <summary>
        /// 请求Ip
        /// </summary>       
        public virtual string F_Client_Ip
        {
            get { return _F_Client_Ip; }
            set { _F_Client_Ip = value; }
        }


        /// <summary>
        /// MvcFilter always writes the fixed text "全国" here, whatever the IP is.
        /// </summary>
        private string _F_Client_Ip_CnName;
        /// <summary>
        /// Ip中文描述
        /// </summary>       
        public virtual string F_Client_Ip_CnName
        {
            get { return _F_Client_Ip_CnName; }
            set { _F_Client_Ip_CnName = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ServerHelper.MachineName, which is the same value it writes to
        /// F_ComputerName.
        /// </summary>
        private string _F_ClientName;
        /// <summary>
        /// 客户端计算机名称
        /// </summary>       
        public virtual string F_ClientName
        {
            get { return _F_ClientName; }
            set { _F_ClientName = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ServerHelper.GetClientMac.
        /// </summary>
        private string _F_ClientMac;
        /// <summary>
        /// 客户端MAC地址
        /// </summary>       
        public virtual string F_ClientMac
        {
            get { return _F_ClientMac; }
            set { _F_ClientMac = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ServerHelper.GetUrlReferrer. When it is empty,
        /// F_IsClientSearchEngines is set to false without any further check.
        /// </summary>
        private string _F_Request_Referrer;
        /// <summary>
        /// 请求来源
        /// </summary>       
        public virtual string F_Request_Referrer
        {
            get { return _F_Request_Referrer; }
            set { _F_Request_Referrer = value; }
        }


        private string _F_Request_Url;
        /// <summary>
        /// 请求地址
        /// </summary>       
        public virtual string F_Request_Url
        {
            get { return _F_Request_Url; }
            set { _F_Request_Url = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ServerHelper.MachineName.
        /// </summary>
        private string _F_ComputerName;
        /// <summary>
        /// 服务器计算机名
        /// </summary>       
        public virtual string F_ComputerName
        {
            get { return _F_ComputerName; }
            set { _F_ComputerName = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ServerHelper.GetServerOS.
        /// </summary>
        private string _F_Client_Os;
        /// <summary>
        /// 操作系统
        /// </summary>       
        public virtual string F_Client_Os
        {
            get { return _F_Client_Os; }
            set { _F_Client_Os = value; }
        }


        /// <summary>
        /// MvcFilter fills this from ServerHelper.GetBrowser, and it also appears as the last value
        /// in the formatted log message.
        /// </summary>
        private string _F_Client_Browser;
        /// <summary>
        /// 浏览器
        /// </summary>       
        public virtual string F_Client_Browser
        {
            get { return _F_Client_Browser; }
            set { _F_Client_Browser = value; }
        }


        /// <summary>
        /// The value is nullable, but the constructor sets it to -1 and the filter supplies 0 as
        /// its fallback, so in records built by these classes it is not null.
        /// </summary>
        private int? _F_User_Id;
        /// <summary>
        /// 帐号Id
        /// </summary>       
        public virtual int? F_User_Id
        {
            get { return _F_User_Id; }
            set { _F_User_Id = value; }
        }


        /// <summary>
        /// MvcFilter copies this from HttpContext.Items["User_Guid"], with Guid.Empty as the
        /// fallback.
        /// </summary>
        private Guid? _F_User_Guid;
        /// <summary>
        /// 帐号Guid
        /// </summary>       
        public virtual Guid? F_User_Guid
        {
            get { return _F_User_Guid; }
            set { _F_User_Guid = value; }
        }


        private string _F_User_Account;
        /// <summary>
        /// 帐号
        /// </summary>       
        public virtual string F_User_Account
        {
            get { return _F_User_Account; }
            set { _F_User_Account = value; }
        }

        private string _F_User_WeiXinOpenId;
        /// <summary>
        /// 微信OpneId
        /// </summary>       
        public virtual string F_User_WeiXinOpenId
        {
            get { return _F_User_WeiXinOpenId; }
            set { _F_User_WeiXinOpenId = value; }
        }



        private string _F_User_NickName;
        /// <summary>
        /// 昵称
        /// </summary>       
        public virtual string F_User_NickName
        {
            get { return _F_User_NickName; }
            set { _F_User_NickName = value; }
        }


        private string _F_User_Name;
        /// <summary>
        /// 真实姓名
        /// </summary>       
        public virtual string F_User_Name
        {
            get { return _F_User_Name; }
            set { _F_User_Name = value; }
        }
        private string _F_EnterpriseName;
        /// <summary>
        /// 公司名字
        /// </summary>       
        public virtual string F_EnterpriseName
        {
            get { return _F_EnterpriseName; }
            set { _F_EnterpriseName = value; }
        }


        private string _F_User_MarkName;
        /// <summary>
        /// 帐号标签名
        /// </summary>       
        public virtual string F_User_MarkName
        {
            get { return _F_User_MarkName; }
            set { _F_User_MarkName = value; }
        }


        /// <summary>
        /// MvcFilter reads this from HttpContext.Items["UserActionName"], with "System" as the
        /// fallback argument. If the result is an empty string and the stage was not slow,
        /// MvcFilter writes no log at all.
        /// </summary>
        private string _F_UserActionName;
        /// <summary>
        /// 用户行为名称
        /// </summary>       
        public virtual string F_UserActionName
        {
            get { return _F_UserActionName; }
            set { _F_UserActionName = value; }
        }


        /// <summary>
        /// MvcFilter copies this from HttpContext.Items["UserActionResult"], with an empty-string
        /// fallback.
        /// </summary>
        private string _F_UserActionResult;
        /// <summary>
        /// 用户行为结果集
        /// </summary>       
        public virtual string F_UserActionResult
        {
            get { return _F_UserActionResult; }
            set { _F_UserActionResult = value; }
        }


        /// <summary>
        /// This is nullable, but the constructor and the filter both supply Guid.Empty, so it holds
        /// Guid.Empty rather than null when no order is known.
        /// </summary>
        private Guid? _F_Order_Guid;
        /// <summary>
        /// 订单标识
        /// </summary>       
        public virtual Guid? F_Order_Guid
        {
            get { return _F_Order_Guid; }
            set { _F_Order_Guid = value; }
        }


        private string _F_Title;
        /// <summary>
        /// 标题
        /// </summary>       
        public virtual string F_Title
        {
            get { return _F_Title; }
            set { _F_Title = value; }
        }


        private string _F_Contents;
        /// <summary>
        /// 内容
        /// </summary>       
        public virtual string F_Contents
        {
            get { return _F_Contents; }
            set { _F_Contents = value; }
        }


        /// <summary>
        /// This stays null until MvcFilter sets it from ServerHelper.IsClientBrowser(). In the log
        /// text, only true prints a check mark.
        /// </summary>
        private bool? _F_IsClientBrowser;
        /// <summary>
        /// 是否浏览器
        /// </summary>       
        public virtual bool? F_IsClientBrowser
        {
            get { return _F_IsClientBrowser; }
            set { _F_IsClientBrowser = value; }
        }


        /// <summary>
        /// This stays null until MvcFilter sets it. The filter sets false without calling
        /// ServerHelper when the referrer is empty.
        /// </summary>
        private bool? _F_IsClientSearchEngines;
        /// <summary>
        /// 是否搜索引擎
        /// </summary>       
        public virtual bool? F_IsClientSearchEngines
        {
            get { return _F_IsClientSearchEngines; }
            set { _F_IsClientSearchEngines = value; }
        }



        /// <summary>
        /// This is nullable, but it is set both in the constructor and by MvcFilter before
        /// serialization.
        /// </summary>
        private DateTime? _F_Create_Date;
        /// <summary>
        /// 创建时间
        /// </summary>       
        public virtual DateTime? F_Create_Date
        {
            get { return _F_Create_Date; }
            set { _F_Create_Date = value; }
        }



        #endregion



    }

}
