/*
 * Serves the admin home area: the dashboard view with user totals and the logged-in user's
 * details, the system-config edit form, a header JSON call and a server-information JSON call.
 * Header data and server-info HTML are built once and stored through CacheHelper. Later requests
 * are answered from that entry while it exists, so they skip the lookups. Session UserId, set at
 * login, identifies the current user, and the header call needs it to be present.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MelteLio.Entities;
using MelteLio.Common.Expand;
using MelteLio.Common;
using MelteLio.Common.Utils;
using System.Web.Security;
using MelteLio.Web.Areas.Manage.Views.Base;

namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 系统首页
    /// </summary>
    [AdminAuthorize("", "", false)]
    public class IndexController : BaseController
    {
        /// <summary>
        /// 首页
        /// </summary>
        public ActionResult Index()
        {
            ViewData["GetSystem_User_Role_Department_Post_Num"] = T_User.GetSystem_User_Role_Department_Post_Num(); //获取系统中总用户、总角色、总部门、总岗位
            // DefaultIsNullOrEmpty gets 0 as the fallback for a missing Session UserId, and its
            // result is cast to Int32 before the lookup.
            ViewData["GetSystem_Login_User_Info"] = T_User.GetSystem_Login_User_Info((Int32)StringExpand.DefaultIsNullOrEmpty(Session["UserId"], 0));//获取系统登陆用户信息
            return View();
        }
        /// <summary>
        /// 无权访问（ControlPanel 拒绝的用户转到 /Index/NoPermission）
        /// </summary>
        public ActionResult NoPermission()
        {
            return View();
        }
        /// <summary>
        /// 系统配置
        /// </summary>
        public ActionResult SystemConfig()
        {
            T_SystemConfig info = new T_SystemConfig();
            // F_Id takes precedence over F_TypeId. With F_Id the stored record is loaded, with
            // only F_TypeId a new record is prefilled with that type, and with neither an empty
            // T_SystemConfig reaches the view. Both values go through int.Parse, so a non-numeric
            // value throws rather than being ignored.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                info = T_SystemConfig.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
            {
                info.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
            }
            ViewData.Model = info;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfo.Get_TrueFalse();
            // 10144 is kept when TypeId is absent (ToString on null throws inside the try) or not
            // a number. For example, ?TypeId=abc gives 10144, while ?TypeId=20 gives 20.
            Int32 TypeId = 10144;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch
            {
                TypeId = 10144;
            }
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
            return View();
        }
        /// <summary>
        /// 获取系统头部信息
        /// </summary>
        [HttpGet]
        public ActionResult GetIndexHeadInfo()
        {
            String cacheKey = "HeadInfo_" + Session["UserId"] + "_" + HttpContext.Request.UserHostAddress;
            object cacheValue = CacheHelper.Get(cacheKey);
            // A hit returns the stored list as it is, so a changed user name or logo shows only
            // once the entry is gone.
            if (cacheValue != null)
            {
                return Json(cacheValue, JsonRequestBehavior.AllowGet);
            }
            else
            {
                String logo = "";
                //系统Logo
                T_SystemConfig info = T_SystemConfig.FindByF_Id(1);
                // The logo stays empty when config record 1 is missing or its F_Logo is null or
                // blank.
                if (info != null && info.F_Logo != null && info.F_Logo.Trim() != "")
                {
                    logo = info.F_Logo.Replace("|", ""); //以|分割  1是图片URL，2是图片原始URL
                }
                // The caller depends on position: index 0 is the logo, 1 the client IP and 2 the
                // user's name.
                List<String> list = new List<String>();
                list.Add(logo);//系统链接Logo
                list.Add(HttpContext.Request.UserHostAddress);//IP地址
                // Session UserId must be set here; ToString on a missing session value throws
                // before any lookup.
                list.Add(T_User.FindByF_Id(int.Parse(Session["UserId"].ToString())).F_Name);//登陆姓名
                // 3600 is passed as the entry's lifetime, and the cached list is the same object
                // returned below.
                CacheHelper.Insert(cacheKey, list, 3600);
                return Json(list, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// 查看系统信息
        /// </summary>
        /// <returns></returns>
        public ActionResult SystemInfo()
        {
            // One fixed key is shared by every user and request. The HTML therefore keeps the
            // server time and Accept-Language of the request that built it until the entry is
            // gone.
            String cacheKey = "SystemInfo";
            List<String> list = new List<String>();
            object cacheValue = CacheHelper.Get(cacheKey);
            if (cacheValue != null)
            {
                // The cached value is the HTML string itself, wrapped in a new one-item list so a
                // hit has the same shape as a fresh response.
                list.Add(cacheValue.ToString());
                return Json(list, JsonRequestBehavior.AllowGet);
            }
            else
            {
                Int32 Build = System.Environment.Version.Build;//Clr 引擎，内部版本号
                Int32 Major = System.Environment.Version.Major;//Clr 引擎，主因子
                Int32 Minor = System.Environment.Version.Minor;//Clr 引擎，次要因子
                Int32 Revision = System.Environment.Version.Revision;//Clr 引擎，修订号
                String SERVER_NAME = Server.MachineName;//获取32机器名   
                String LOCAL_ADDR = Request.ServerVariables["LOCAL_ADDR"];//获取服务器IP
                String REMOTE_ADDR = HttpUtility.HtmlEncode(Request.ServerVariables["SERVER_NAME"]);//获取服务器网址
                String REMOTE_PORT = Request.ServerVariables["SERVER_PORT"];//获取服务器端口
                String SERVER_TIME = System.DateTime.Now.ToString();//服务器时间
                String SERVER_Language = HttpUtility.HtmlEncode(Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"]);//服务器语言 
                String NUMBER_OF_PROCESSORS = Environment.GetEnvironmentVariable("NUMBER_OF_PROCESSORS");//CPU的数量
                String PROCESSOR_ARCHITECTURE = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");//CPU架构
                String SERVER_ENVIRONMENT = System.Environment.OSVersion.ToString();//操作系统
                // The CLR version parts are joined in Major.Minor.Build.Revision order after a
                // fixed .NET CLR prefix, e.g. 4.0.30319.42000.
                String NETFrameworkVersion = "." + "NET CLR  " + Major + "." + Minor + "." + Build + "." + Revision;// .NET Framework 版本
                String UserName = Environment.UserName;//当前操作系统的用户名   
                String WindowsDir = Environment.GetEnvironmentVariable("windir");//操作系统的目录   
                String TempDir = Environment.GetEnvironmentVariable("TEMP");//临时文件目录

                //获取已使用内存并且转化为MB    
                String UseMemory = (System.Environment.WorkingSet / 1024 / 1024).ToString() + " MB";
                String USERDOMAIN = Environment.GetEnvironmentVariable("USERDOMAIN");//获取主机域信息   
                String SSLSYSTEM = Request.ServerVariables["HTTPS"];//获取服务器是否启用SSL   
                String CGIVersion = Request.ServerVariables["GATEWAY_INTERFACE"];//CGI Version:服务器CGI版本   
                String IISVersion = Request.ServerVariables["SERVER_SOFTWARE"];//获取IIS版本   
                String lTimeout = Server.ScriptTimeout.ToString();//获取脚本超时时间  
                // TickCount is milliseconds since boot. Integer division by 600 and then by 60
                // gives whole hundredths of an hour, truncated, and the decimal division by 100
                // turns that into hours. For example, 7,200,000 ms gives 12000, then 200, then 2
                // hours; 5,400,000 ms gives 150, then 1.5 hours.
                String RunTimeInfo = (System.Math.Round((decimal)(System.Environment.TickCount / 600 / 60)) / 100) + " 小时"; //系统运行时间
                String AppDir = Request.ServerVariables["APPL_PHYSICAL_PATH"];    //目录路径   
                String FilePath = HttpUtility.HtmlEncode(Request.ServerVariables["PATH_TRANSLATED"]);       //文件路径   

                // Rows are appended in display order, each a dl whose dt holds the label and whose
                // dd holds the value computed above.
                String videoHtml = "";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器名称：</dt><dd>" + SERVER_NAME + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器IP：</dt><dd>" + LOCAL_ADDR + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器域名：</dt><dd>" + REMOTE_ADDR + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器端口：</dt><dd>" + REMOTE_PORT + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器时间：</dt><dd>" + SERVER_TIME + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器语言：</dt><dd>" + SERVER_Language + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器CPU数量：</dt><dd>" + NUMBER_OF_PROCESSORS + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器CPU结构：</dt><dd>" + PROCESSOR_ARCHITECTURE + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>服务器操作系统：</dt><dd>" + SERVER_ENVIRONMENT + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>DotNET引擎版本：</dt><dd>" + NETFrameworkVersion + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>当前执行用户：</dt><dd>" + UserName + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>系统安装目录：</dt><dd>" + WindowsDir + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>系统临时目录：</dt><dd>" + TempDir + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>IIS版本：</dt><dd>" + IISVersion + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>SSL支持：</dt><dd>" + SSLSYSTEM + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>CGI版本：</dt><dd>" + CGIVersion + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>脚本超时时间：</dt><dd>" + lTimeout + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>系统运行时间：</dt><dd>" + RunTimeInfo + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>当前文件目录：</dt><dd>" + AppDir + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>当前文件位置：</dt><dd>" + FilePath + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>已使用内存：</dt><dd>" + UseMemory + "</dd></dl>";
                videoHtml += "<dl style='width:95%'><dt style='text-align:right'>主机所在域：</dt><dd>" + USERDOMAIN + "</dd></dl>";
                // The finished HTML is cached under the shared key with 3600 as its lifetime, then
                // returned in the same one-item list form as a hit.
                CacheHelper.Insert(cacheKey, videoHtml, 3600);
                list.Add(videoHtml);
                return Json(list, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
