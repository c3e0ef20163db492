/*
 * Helpers shared by the web pages: they build HTML fragments from stored strings, check the
 * installation against a SystemCode object, and read per-request state from HttpContext.Current.
 * Most static helpers read the session keys "UserId" or "Admin" and parse them with int.Parse, so
 * they need a live request whose session holds numeric values. The three instance fields are the
 * expected values that checkReg compares against SystemCode. GetCompanyId feeds the company filter
 * in GetCompanyUserRoleId. CheckUserPermission looks for a page URL inside the session user's
 * '#'-delimited function string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using XCode.DataAccessLayer;
using System.IO;
using XCode;
using System.Data;

using System.Drawing.Imaging;

using System.Web.Mvc;
using System.Data.SqlClient;
using MelteLio.UserInfo;
using MelteLio.Entities;
using System.Web.SessionState;
namespace MelteLio.Common.Helper
{
   public class WebAction
    {
       /// <summary>
       /// Each new WebAction reads the lowercased DbType name of the "MelteLio" connection;
       /// checkReg compares it with "sqlite" and with SystemCode.datatype.
       /// </summary>
       public string datatype = DAL.Create("MelteLio").Db.DbType.ToString().ToLower();
       public string apptype = "普教版";
       /// <summary>
       /// checkReg splits this on commas; a value with no comma gives one element, which on SQLite
       /// lets it skip the MAC check.
       /// </summary>
       public string midapptype = "成绩管理系统";


       #region 公用方法
       //根据文件地址返回文件链接
       public static string GetFileInfoByString(string fileInfo) { 
           // Turns a comma-separated list of file paths into HTML links. Each path is HTML-encoded
           // and used as both href and link text, and each link is followed by a line break tag.
           // For example, "a.doc,b.pdf" gives two links. A null, empty or whitespace-only input
           // returns "".
           string returnString="";
           if(fileInfo==null){
               return returnString;
           }
           if (fileInfo.Trim() == "")
           {
               return returnString;
           }
           // Split keeps empty segments, so "a.doc,,b.pdf" also yields a link with empty text
           // between the other two.
           string[] temp = fileInfo.Split(',');
           for (int i = 0; i < temp.Length; i++)
           {
               returnString = returnString + string.Format("<a href='{0}' target='_blank'>{0}</a></br>",HttpUtility.HtmlEncode(temp[i]));
           }
           return returnString;
       }
       #region 注册验证相关

       public void showRegErrorPage()
       {
           // Response.Redirect with only a URL also ends the current response.
           HttpContext.Current.Response.Redirect("/SystemError.aspx");
       }
       public bool checkReg()
       {
           // flag starts true, and each failed check below redirects to the error page and clears
           // it. Any exception thrown while checking leads to the same redirect and a false
           // result.
           bool flag = true;
           try
           {
               //如果是SQlite版本则不进行mac验证
               string[] arrayApptype = midapptype.Split(',');
               SystemCode syscode = new SystemCode();
               // The MAC check is skipped only when the database is SQLite and midapptype has no
               // comma. For example, "sqlite" with "x" gives one array element, so CheckMac is not
               // called. "sqlite" with "x,y" gives two elements, so CheckMac must pass.
               if ((!(datatype == "sqlite" && arrayApptype.Length == 1)) && !syscode.CheckMac())//不是SQLite版本且数据库没有注册码
               {
                   showRegErrorPage();
                   flag = false;
               }
               // The database type, edition and sub-type expected by this class must each equal
               // the matching SystemCode field, or the check fails.
               if (syscode.datatype != datatype)
               {
                   showRegErrorPage();
                   flag = false;
               }
               if (syscode.apptype != apptype)
               {
                   showRegErrorPage();
                   flag = false;
               }
               if (syscode.midapptype != midapptype)
               {
                   showRegErrorPage();
                   flag = false;
               }
           }
           catch
           {
               showRegErrorPage();
               flag = false;
           }

           return flag;
       }
       #endregion
       public List<string> GetLoginStatusInfo()
       {
           // Returns three strings in a fixed order: logo path, client IP and user name. Callers
           // index the list by position.
           string loginlogoPath = "/img/backLogo.png";
           T_SystemConfig systemConfig = T_SystemConfig.FindByF_Id(1);
           // The logo comes from config row 1's F_CopyRight with every '|' removed, but only when
           // that row exists and the value isn't blank. Otherwise the default image path stays.
           if (systemConfig != null && systemConfig.F_CopyRight.Trim() != "")
               {
                   loginlogoPath = systemConfig.F_CopyRight.Replace("|", "");
               }
            string userIp =HttpContext.Current.Request.UserHostAddress;
            // Needs Session["UserId"] to hold an existing user's numeric id. A missing key or a
            // non-number throws.
            T_User user = T_User.FindByF_Id(int.Parse(HttpContext.Current.Session["UserId"].ToString()));
            string userName = user.F_Name;
           List<string> dataList=new List<string>();
           dataList.Add(loginlogoPath);
           dataList.Add(userIp);
           dataList.Add(userName);
           return dataList;
       }
       public List<string> GetSystemStatusInfo()
       {
           // Taken before the server values are read, so timeuse1 measures only how long gathering
           // them took.
           DateTime timestart = DateTime.Now;
           int iNetRuntimeBuild = System.Environment.Version.Build;
           int iNetRuntimeMajorVer = System.Environment.Version.Major;
           int iNetRuntimeMinorVer = System.Environment.Version.Minor;
           int iNetRuntimeRevision = System.Environment.Version.Revision;
           //服务器信息
           string ServerName = HttpContext.Current.Server.MachineName;
           string ServerIP = HttpContext.Current.Request.ServerVariables["LOCAL_ADDR"];
           string ServerDomain = HttpContext.Current.Request.ServerVariables["SERVER_NAME"];
           string ServerPort = HttpContext.Current.Request.ServerVariables["SERVER_PORT"];
           string ServerTime = (DateTime.Now).ToString();
           string ServerLanguage = HttpContext.Current.Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"];
           string ServerCpuCount = System.Environment.GetEnvironmentVariable("NUMBER_OF_PROCESSORS");
           string ServerCpuType = System.Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
           string ServerOS = System.Environment.OSVersion.ToString();
           string ServerDotnetVersion = ".NET CLR  " + iNetRuntimeMajorVer + "." + iNetRuntimeMinorVer + "." + iNetRuntimeBuild + "." + iNetRuntimeRevision;
           string ServerUserName = System.Environment.UserName;
           string ServerWinDir = System.Environment.GetEnvironmentVariable("windir");
           string ServerTempDir = System.Environment.GetEnvironmentVariable("TEMP");
           // WorkingSet is in bytes, and integer division truncates to whole megabytes. For
           // example, 157,286,400 bytes gives "150 MB".
           string ServerMemUsed = Environment.WorkingSet / 1024 / 1024 + " MB";
           string ServerDomainName = System.Environment.GetEnvironmentVariable("USERDOMAIN");

           string ServerIisVersion = HttpContext.Current.Request.ServerVariables["HTTPS"];
           string ServerCgiVersion = HttpContext.Current.Request.ServerVariables["GATEWAY_INTERFACE"];
           string ServerIISVersion = HttpContext.Current.Request.ServerVariables["SERVER_SOFTWARE"];
           string ServerTimeOut = HttpContext.Current.Server.ScriptTimeout.ToString();
           // TickCount is milliseconds since system start. Integer division by 600 and then by 60
           // counts whole units of 36,000 ms, which are hundredths of an hour. The decimal
           // division by 100 then gives hours. For example, 7,200,000 ms becomes 12,000, then 200,
           // then 2 hours. Math.Round leaves the already-whole value unchanged.
           string ServerStartTime = Math.Round((decimal)(Environment.TickCount / 600 / 60)) / 100 + " 小时";
           string ServerPhysicalPath = HttpContext.Current.Request.ServerVariables["APPL_PHYSICAL_PATH"];
           string ServerTranslatedPath = HttpContext.Current.Request.ServerVariables["PATH_TRANSLATED"];

           //页面执行速度
           DateTime timeend = DateTime.Now;
           // The timings subtract two DateTime.Now readings, so their precision is limited to the
           // system clock's tick.
           String timeuse1 = ((timeend - timestart).TotalMilliseconds).ToString() + "毫秒";
           //整数运算速度
           DateTime time1 = DateTime.Now;
           int sum = 0;
           // Times a fixed count of integer additions. Only the elapsed time is shown; sum itself
           // is never output.
           for (int i = 1; i <= 10000000; i++)
           {
               sum = sum + i;
           }
           DateTime time2 = DateTime.Now;
           String timeuse2 = ((time2 - time1).TotalMilliseconds).ToString() + "毫秒";

           //浮点运算速度
           DateTime time3 = DateTime.Now;
           long lSum = 2;
           for (int i = 1; i < 1000000; i++)
           {
               lSum = lSum * lSum;
           }
           DateTime time4 = DateTime.Now;
           String timeuse3 = ((time4 - time3).TotalMilliseconds).ToString() + "毫秒";

           string returnString="";
           // The values are concatenated into the markup without encoding, as definition-list rows
           // under three headings.
           returnString = returnString + "<h2 class='contentTitle' style='width:95%;'>服务器的基本参数</h2>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>服务器域名：</dt><dd>" + ServerDomain + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>服务器端口：</dt><dd>" + ServerPort + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>服务器时间：</dt><dd>" + ServerTime + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>服务器语言：</dt><dd>" + ServerLanguage + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>服务器CPU数量：</dt><dd>" + ServerCpuCount + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>服务器CPU结构：</dt><dd>" + ServerCpuType + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>服务器操作系统：</dt><dd>" + ServerOS + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>DotNET引擎版本：</dt><dd>" + ServerDotnetVersion + "</dd></dl>";
           returnString = returnString + "<h2 class='contentTitle' style='width:95%;'>服务器其他参数</h2>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>系统临时目录：</dt><dd>" + ServerTempDir + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>IIS版本：</dt><dd>" + ServerIISVersion + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>SSL支持：</dt><dd>" + ServerIisVersion + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>CGI版本：</dt><dd>" + ServerCgiVersion + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>脚本超时时间：</dt><dd>" + ServerTimeOut + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>系统运行时间：</dt><dd>" + ServerStartTime + "</dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>已使用内存：</dt><dd>" + ServerMemUsed + "</dd></dl>";
           returnString = returnString + "<h2 class='contentTitle' style='width:95%;'>服务器性能测试</h2>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>本页执行时间：</dt><dd><span class='info'>" + timeuse1 + "        打开本页面的速度测试</span></dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>整数运算测试：</dt><dd><span class='info'>" + timeuse2 + "        进行100万次加法运算</span></dd></dl>";
           returnString = returnString + "<dl style='width:95%'><dt style='text-align:right'>浮点运算测试：</dt><dd><span class='info'>" + timeuse3 + "        进行100万次开方运算</span></dd></dl>";

           // A fixed sample collapsible panel is appended after the server figures.
           returnString = returnString + @"
<div defh='150' minh='100' class='panel collapse' style='display: block;'>
<div class='panelHeader'>
<div class='panelHeaderContent'>
<h1 style='cursor: move;'>
可折叠默认打开面板</h1>
<a href='' class='collapsable'></a>
</div>
</div>
<div class='panelContent' style='height: 150px; min-height: 100px;'>
<p>
内容</p>
<p>
内容</p>
<p>
内容</p>
</div>
<div class='panelFooter'>
<div class='panelFooterContent'>
</div>
</div>
</div>";
           // The whole page fragment is returned as the single element of the list.
           List<string>l=new List<string>();
           l.Add(returnString);
           return l;
       }
       /// <summary>
       /// 获取员工所在单位id，如果是管理员则为0
       /// </summary>
       /// <returns></returns>
       public static int GetCompanyId()
       {
           // An "Admin" session value of "admin" (after trimming) maps to 0. Any other value must
           // parse as an integer company id; for example, " 12 " gives 12. A missing key or
           // non-numeric text throws.
           return int.Parse(HttpContext.Current.Session["Admin"].ToString().Trim() == "admin" ? "0" : HttpContext.Current.Session["Admin"].ToString().Trim());
       }

       /// <summary>
       /// 获取当前单位的员工角色id
       /// </summary>
       /// <returns></returns>
       public static int GetCompanyUserRoleId()
       {
           // Reads the id of the first role named 员工 for the current company; an admin session
           // queries company 0. If no such role exists, Rows[0] throws.
           return int.Parse(DAL.Create("MelteLio").Select("select top 1 f_id from t_role where f_companyId=" + WebAction.GetCompanyId().ToString() + " and f_name='员工'").Tables[0].Rows[0][0].ToString());
       }
       /// <summary>
       /// 获取当前登录用户id
       /// </summary>
       /// <returns></returns>
       public static int GetUserId()
       {
           // Throws if the session has no "UserId" or its value isn't an integer.
           return int.Parse(HttpContext.Current.Session["UserId"].ToString().Trim());
       }
       //创建节点logo
       public static string NodeLog_Config(int imgCount, int chooseIndex, string controlName)
       {
           // Builds one radio button per image, numbered 1 to imgCount, each showing
           // /upload/nodelogo/{i}.png. Only the button whose number equals chooseIndex is checked.
           // A chooseIndex outside 1..imgCount checks none, and an imgCount below 1 returns "".
           StringBuilder Str_Config = new StringBuilder();
           for (int i = 1; i <= imgCount; i++)
           {
               if (i != chooseIndex)
                   Str_Config.Append("<label><input type='radio' name='" + controlName + "' value='" + i.ToString() + "'>" + i.ToString() + "<img width='60px' src='/upload/nodelogo/" + i.ToString() + ".png'></label>");
               else
                   Str_Config.Append("<label><input type='radio' name='" + controlName + "' value='" + i.ToString() + "' " + " checked='checked' " + ">" + i.ToString() + "<img width='60px' src='/upload/nodelogo/" + i.ToString() + ".png'></label>");
           }
           return Str_Config.ToString();
       }
       /// <summary>
       /// 获取session中的信息
       /// </summary>
       /// <param name="sessionName"></param>
       /// <returns></returns>
       public static string GetSessionInfo(string sessionName)
       {
           // A missing session key makes ToString throw instead of returning null.
           return HttpContext.Current.Session[sessionName].ToString();
       }

       /// <summary>
       /// 获取功能的父类id
       /// </summary>
       /// <returns></returns>
       public static int GetFatherCode(int companyId,int functionCode)
       {
           // Returns the F_Id of the first t_type row whose f_smallpic equals the company id and
           // whose f_fatherid equals the function code. If no row matches, indexing [0] throws.
           return ((List<T_Type>)Entity<T_Type>.FindAll("select top 1 * from t_type where f_smallpic=" +companyId+ " and f_fatherid="+functionCode))[0].F_Id;
       }
       /// <summary>
       /// 检查用户是否有访问该页面的权限
       /// </summary>
       public static bool CheckUserPermission(string url)
       {
           string oldUrl = url;
           // Cuts the URL just before the character that precedes "_=". For example,
           // "/a.aspx?_=123" has "_=" at index 8, and Substring(0, 7) leaves "/a.aspx". A URL
           // starting with "_=" (index 0) is not trimmed.
           if (oldUrl.IndexOf("_=") > 0)
           {
               url = url.Substring(0, url.IndexOf("_=") - 1);
           }
           string functionCode = T_Function.GetSystemFunctionStringByUserId(int.Parse(HttpContext.Current.Session["UserId"].ToString()));
           // Wrapping the URL in '#' makes it match only a whole entry. For example, "/a.aspx"
           // matches "#/a.aspx#/b.aspx#", but "/a" does not.
           if (functionCode.IndexOf("#" + url + "#") >= 0)
               return true;
           else
               return false;
       }
       /// <summary>
       /// 获取手机模版底部
       /// </summary>
       /// <param name="index"></param>
       /// <returns></returns>
       public static string GetPhoneSiteBottom(int companyId,int index)
       {
           // Builds the mobile footer. A company longitude of 0 drops the map link and gives each
           // of the two links 50% width; otherwise there are three links at 33.3%. An index of 1,
           // 2 or 3 marks the matching link with class 'current'. T_Company.FindByF_Id must find
           // the company, or reading F_BaiduJingdu throws.
           bool shadowFooter = true;//菜单机栏目的个数，true有3个栏目，false总2个栏目
           T_Company wxCompany = T_Company.FindByF_Id(companyId);
           if (wxCompany.F_BaiduJingdu == 0)//经度为0不显示地图
           {
               shadowFooter = false;//2个栏目的菜单
           }
           StringBuilder Str_Bottom = new StringBuilder();
           Str_Bottom.Append("<div class='foot'>");
           Str_Bottom.Append(string.Format("<a href='/PhoneSite/Default.aspx?companyId={0}' {1} id='home' style='width:{2}%'></a>", companyId.ToString(), index == 1 ? "class='current'" : "", shadowFooter ? "33.3" : "50"));
           Str_Bottom.Append(string.Format("<a href='/PhoneSite/UserList.aspx?companyId={0}' {1} id='member' style='width:{2}%'></a>", companyId.ToString(), index == 2 ? "class='current'" : "", shadowFooter ? "33.3" : "50"));
           if (shadowFooter)
           {
               // This line runs only when shadowFooter is true, so its width is always 33.3%.
               Str_Bottom.Append(string.Format("<a href='/PhoneSite/Map.aspx?companyId={0}' {1} id='dizhi' style='width:{2}%'></a>", companyId.ToString(), index == 3 ? "class='current'" : "", shadowFooter ? "33.3" : "50"));
           }
           Str_Bottom.Append("</div>");
           return Str_Bottom.ToString();
       }
       public static void PhoneSiteLogInsert(int companyId)
       {
           string fromPage = HttpContext.Current.Request.Url.ToString();
           int fromUserId = HttpContext.Current.Session["PhoneUserId"] != null ? int.Parse(HttpContext.Current.Session["PhoneUserId"].ToString()) : 0;
           string userIp = HttpContext.Current.Request.UserHostAddress;
       }

       //获取企业手机模板的底部
       public static string GetPhoneSiteCompanyBottom(int companyId)
       {
           // string.Format replaces every {0} in the template with companyId. The template holds
           // no other braces, so Format has nothing else to parse.
           string tempstr = @"
<div class='btm'>
<a href='http://www.mobilesite.example/PhoneSite/MainGuestBook.aspx?companyId={0}' style='color:Green;font-weight:bold;font-size:12pt;'>制作名片</a>|
<a href='http://www.mobilesite.example/PhoneSite/MainPage.aspx?companyId={0}&nodeId=37'>关于我们</a>
<br />
&copy; 2015 示例科技 技术支持：
<a href='http://www.mobilesite.example/PhoneSite/Default.aspx?companyId=48' target='_blank'>示例科技</a>
</div>";
           return string.Format(tempstr, companyId.ToString());
       }
       #endregion
   }
}
