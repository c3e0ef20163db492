/*
 * Shared base for permission-controlled admin controllers: the AdminAuthorize attribute applies to
 * every subclass, and construction reads the session UserId to put the current T_User into
 * ViewData. Permission checks fetch the user's comma-delimited action string. On a miss they
 * record the message in HttpContext.Items, write a JSON failure and end the response, so callers
 * stop on false. The remaining helpers cover client IP and system-log rows, JSON and HTML
 * messages, query-string parsing, page-size cookies, toolbar HTML and lazy loading of type-tree
 * nodes.
 */
using MelteLio.Common.Expand;
using MelteLio.Common.Utils;
using MelteLio.Entities;
using MelteLio.Entities.Common.Attribute;
using MelteLio.Entities.Config;
using MelteLio.Entities.Enum;
using MelteLio.Entities.Common;
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using XCode;
namespace MelteLio.Web.Areas.Manage.Views
{
    /// <summary>
    /// 后台管理基类
    /// 任何后台管理需要权限控制的继承BaseAdmin都会触发重写的方法判断权限，没有在权限表里拒绝在后台访问。
    /// </summary>
    [AdminAuthorize]
    public class BaseAdmin : BaseController
    {
        public int baseTypeId = 999999;

        /// <summary>
        /// This runs when the controller is created, so HttpContext.Current and its session must
        /// already exist; every view then receives the user as ViewData["User"].
        /// </summary>
        public BaseAdmin()
            : base()
        {
            var user = GetUser();
            ViewData["User"] = user;
        }
        #region 公共返回
        /// <summary>获取客户端真实IP</summary>
        /// <returns></returns>
        public static string GetIP()
        {
            //CDN请求，并且在Nginx中配置了是前后端代理服务器 记录真实IP
            var ip = (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] ?? "").Split(',')[0].Trim();

            if (string.IsNullOrEmpty(ip))
            {
                ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            }
            if (string.IsNullOrEmpty(ip))
            {
                ip = System.Web.HttpContext.Current.Request.UserHostAddress;
            }
            // A non-empty value that fails the IPv4 pattern, such as an IPv6 address or a
            // malformed forwarded header, does not fall back to the other sources and ends as
            // 127.0.0.1.
            if (!string.IsNullOrEmpty(ip) && IsIP(ip))
            {
                return ip;
            }
            return "127.0.0.1";
        }
        /// <summary>验证IP地址</summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }
        /// <summary>
        /// 分页大小
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public int PageSizeCookie(int pageSize, string tableName)
        {
            // A pageSize of -1 means the remembered size: the cookie is converted with 20 as the
            // default and capped at 100, so a cookie of "150" yields 100, while an explicit
            // pageSize is returned uncapped.
            string countStr = CookieHelper.GetCookieValue("pageItemCount");
            if (pageSize == -1)
            {
                if (countStr == "" || countStr == null)
                {
                    pageSize = 20;
                }
                else
                {
                    pageSize = countStr.DefaultIsNullOrEmpty(20);
                    if (pageSize > 100) { pageSize = 100; }
                }
            }

            // The chosen size is written back to the cookie for a year when the cookie is absent
            // or differs, so the next -1 call reuses it.
            if (countStr == "" || countStr == null)
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }
            if (CookieHelper.GetCookieValue("pageItemCount") != pageSize.ToString())
            {
                CookieHelper.SetCookie("pageItemCount", pageSize.ToString(), DateTime.Now.AddYears(1));
            }

            return pageSize;
        }
        /// <summary>
        /// 获取当前登录用户Id
        /// </summary>
        /// <returns></returns>
        public int GetUserId()
        {
            // The session UserId is converted with 0 as the default; GetUser, GetUserAcitonString,
            // checkAction and writeLog all take the user from this value.
            return System.Web.HttpContext.Current.Session["UserId"].DefaultIsNullOrEmpty(0);
        }
        /// <summary>
        /// 获取当前登录用户
        /// </summary>
        /// <returns></returns>
        public T_User GetUser()
        {
            return T_User.FindByF_Id(GetUserId());
        }
        /// <summary>
        /// 获取当前登录用户的功能操作权限字符串
        /// </summary>
        /// <returns></returns>
        public string GetUserAcitonString()
        {
            return T_User.GetFunctionActionStringByUserId(GetUserId());
        }
        /// <summary>
        /// 检查当前用户在当前视图是否有指定动作权限
        /// </summary>
        /// <param name="actionName">权限字符串</param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public bool checkAction(string actionName, string errorInfo = "")
        {
            try
            {
                // Permissions match as whole comma-bounded tokens regardless of case: with
                // ",add,edit," the name "Edit" matches but "ed" does not, so the stored string
                // needs commas at both ends for its first and last entries to match.
                var actions = T_User.GetFunctionActionStringByUserId(GetUserId()).ToLower();
                if (actions.IndexOf("," + actionName.ToLower() + ",") < 0) //表示没有该权限
                {
                    returnNoPermit(errorInfo);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or searching the permission string counts as no
                // permission, with the exception message passed where errorInfo would go.
                returnNoPermit(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查当前用户权限
        /// </summary>
        /// <param name="actionName">权限代码，分割</param>
        /// <param name="errorInfo"></param>
        /// <returns></returns>
        public bool checkActionMore(string actionName, string errorInfo = "")
        {
            // Entries are ORed: "add,,export" passes if the user holds add or export, and the
            // empty middle entry is skipped. The id comes from int.Parse on the raw session value,
            // so a missing UserId throws here instead of becoming 0, and the permission string is
            // fetched again for each entry.
            var actioNames = actionName.Split(',');
            var bol = 0;
            for (int i = 0; i < actioNames.Length; i++)
            {
                if (!string.IsNullOrEmpty(actioNames[i]))
                    if (T_User.GetFunctionActionStringByUserId(int.Parse(System.Web.HttpContext.Current.Session["UserId"].ToString())).ToLower().IndexOf("," + actioNames[i].ToLower() + ",") >= 0) //表示有该权限
                    {
                        bol++;
                    }
            }
            // The check fails only when no entry matched.
            if (bol == 0)
            {
                returnNoPermit(errorInfo);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 统一返回没有权限的错误
        /// </summary>
        /// <param name="errorInfo"></param>
        public void returnNoPermit(string errorInfo)
        {
            var error = string.Format("无权访问{0}控制器:,异常访问已经写入系统日志用于管理员审计。", errorInfo);
            // Items lives for one request, and += on its object value concatenates strings, so
            // several denials in one request accumulate under PermitErrorLog.
            System.Web.HttpContext.Current.Items["PermitErrorLog"] += error;
            // The JSON failure is written directly and Response.End stops the request, so nothing
            // the action returns afterwards reaches the client.
            System.Web.HttpContext.Current.Response.Write(JsonHelper.Serializable(ReturnInfo.field(error)));
            System.Web.HttpContext.Current.Response.End();
        }

        /// <summary>
        /// 统一返回错误信息
        /// </summary>
        /// <param name="errorInfo"></param>
        public void errorInfo(string errorInfo)
        {
            // Same JSON failure and response end as returnNoPermit, but nothing is added to
            // PermitErrorLog.
            System.Web.HttpContext.Current.Response.Write(JsonHelper.Serializable(ReturnInfo.field(errorInfo)));
            System.Web.HttpContext.Current.Response.End();
        }
        /// <summary>
        /// 工具栏基础功能
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="cnTalbeName"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetActions(string tableName, string cnTalbeName)
        {
            // Each entry is a ready toolbar list item keyed by action name; tableName builds the
            // /Manage/{table}/Edit URL and rel, and cnTalbeName the dialog title. Text with braces
            // or double quotes, such as the {msg:'gogo'} param attribute, is passed as a format
            // argument, since literal braces in a format string would otherwise have to be
            // doubled.
            return new Dictionary<string, string>
            {
                {
                    "Add",
                    string.Format(@"
                            <li>
                                <a id='Item_Add' width='1200' height='600' class='add' href='/Manage/{0}/Edit?Action=Add&F_TypeId=' target='dialog'
                                   title='[{2}]信息添加' max='true' rel='Item_Add_{0}'
                                   resizable='true' drawable='true' close='Item_closedialog' {1}>
                                    <span>添加</span>
                                </a>
                            </li>
", tableName, "param=\"{msg:'gogo'}\"", cnTalbeName)
                },
                {
                    "DeleteMore",
                    string.Format(@"
                            <li>
                                <a class='delete' rel='ids' title='确定要删除吗?' onclick='{0}'>
                                    <span>删除</span>
                                </a>
                            </li>
", "Item_DelItems(\"\")")
                },
                {
                    "BatchAction",
                    @"
                            <li>
                                <a class='icon' onclick='Item_BatchAction()' href='#this'>
                                    <span>批量操作</span>
                                </a>
                            </li>
"
                },
                {
                    "ExportPage",
                    string.Format(@"                           
                            <li>
                                <a class='edit' onclick='{0}'>
                                    <span>导出当前页到excel</span>
                                </a>
                            </li>
", "Item_ExportExcel(\"false\")"
                    )
                },
                {
                    "ExportAll",
                    string.Format(@" 
                            <li>
                                <a class='edit' onclick='{0}'>
                                    <span>导出到excel</span>
                                </a>
                            </li>
", "Item_ExportExcel(\"true\")"
                    )
                },
                {
                    "PrintPage",
                    string.Format(@" 
                            <li>
                                <a class='icon' href='{0}'>
                                    <span>打印当前页</span>
                                </a>
                            </li>
", "javascript:$.printBox(\"Item_TableInfo\")")
                }
            };
        }
        /// <summary>
        /// 写入系统日志记录
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="logType"></param>
        /// <param name="actionTime"></param>
        /// <param name="endTime"></param>
        /// <param name="argBegin"></param>
        /// <param name="argEnd"></param>
        /// <param name="infoId"></param>
        public void writeLog(string tableName, MelteLio.Entities.Enum.ModelActionType logType, DateTime actionTime, DateTime endTime, object argBegin, object argEnd, int? infoId)
        {
            try
            {
                // The duration stored is (endTime - actionTime).Milliseconds, the millisecond
                // component only, so a 1.5 s span is saved as 500. A null argBegin or argEnd
                // throws on ToString and lands in the catch, so no row is written.
                new T_SystemLog
                {
                    F_Guid = Guid.NewGuid(),
                    F_TypeId = 0,
                    F_AddDate = DateTime.Now,
                    F_AddUserId = this.GetUserId(),
                    F_Arg = argBegin.ToString(),
                    F_ArgEnd = argEnd.ToString(),
                    F_ExecutionTime = actionTime,
                    F_ExecutionUseTime = (endTime - actionTime).Milliseconds,
                    F_InfoId = infoId.DefaultIsNullOrEmpty(0),
                    F_Ip = BaseAdmin.GetIP(),
                    F_LogType = ((int)logType).ToString(),
                    F_MarkName = "",
                    F_MarkStatus = 0,
                    F_Table = tableName,
                    F_UpdateDate = DateTime.Now,
                    F_UpdateUserId = GetUserId(),
                    F_UserId = GetUserId(),
                    F_WebRequestSign = Request.Headers["WebRequestSign"].DefaultIsNullOrEmpty("")
                }.Insert();

            }
            catch (Exception ex)
            {
                // Insert failures go to log4net and are not rethrown to the calling action.
                Log4netHelper.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// 成功返回信息(json)
        /// </summary>
        public static string succ_message(string message)
        {
            return JsonHelper.Serializable(ReturnInfo.success(message));
        }
        /// <summary>
        /// 错误返回信息(json)
        /// </summary>
        public static string error_message(string message)
        {
            return JsonHelper.Serializable(ReturnInfo.field(message));
        }
        /// <summary>
        /// 页面提示信息(html)
        /// </summary>
        public static string page_return_message(string message, string color = "red")
        {
            // The message is HTML-encoded, so text such as "<b>" shows literally instead of as
            // markup.
            return string.Format("<div style='padding:20px;color:{1};'>{0}</div>", System.Web.HttpUtility.HtmlEncode(message), color);
        }
        /// <summary>
        /// 成功返回数据包(statusCode 200)，调用方填入Data
        /// </summary>
        public static MelteLio.Common.Model.AjaxModelNewVersion.AjaxModel succ()
        {
            // Only statusCode is set here; the caller fills in Data.
            return new MelteLio.Common.Model.AjaxModelNewVersion.AjaxModel { statusCode = 200 };
        }
        /// <summary>
        /// 模板视图参数：Template(默认Default)、MvcMarkName、MvcClassID，取查询串中的第一个值
        /// </summary>
        protected void List_Arg_Pre()
        {
            // Repeated query keys arrive comma-joined, so ?Template=A&Template=B reads as "A,B"
            // and only "A" is kept. An empty Template becomes "Default", and MvcClassID is
            // converted with 0 as its default.
            ViewData["Template"] = request_get("Template").Split(',')[0].DefaultIsNullOrEmpty("Default");
            ViewData["MvcMarkName"] = request_get("MvcMarkName").Split(',')[0];
            ViewData["MvcClassID"] = request_get("MvcClassID").Split(',')[0].DefaultIsNullOrEmpty(0);
        }
        protected void Edit_Arg_Pre() { List_Arg_Pre(); }
        protected void Detail_Arg_Pre() { List_Arg_Pre(); }
        /// <summary>
        /// Missing keys become "" rather than null, which lets List_Arg_Pre call Split without a
        /// null check.
        /// </summary>
        protected string request_get(string name) { return Request.QueryString[name] ?? ""; }
        protected string request_form(string name) { return Request.Form[name] ?? ""; }
        protected T_User GetAdmin() { return GetUser(); }
        /// <summary>
        /// AllowGet is required because MVC's Json refuses to answer GET requests otherwise.
        /// </summary>
        protected ActionResult ToJsonResult(object data) { return Json(data, JsonRequestBehavior.AllowGet); }
        #endregion 公共返回

        #region JSTREE 类型节点
        public ActionResult Action_GetType(int id = 0, int typeid = 0)
        {
            // id wins over typeid: with typeid=5 and id=12 the node loaded is 12; with only
            // typeid=5 it is 5.
            var fid = 0;
            if (typeid.DefaultIsNullOrEmpty(0) != 0)
            {
                fid = typeid.DefaultIsNullOrEmpty(0);
            }
            if (id.DefaultIsNullOrEmpty(0) != 0)
            {
                fid = id.DefaultIsNullOrEmpty(0);
            }
            T_Type ttype = T_Type.FindByF_Id(fid);
            // An id of 0 is the first load: the answer is a one-element list holding the typeid
            // node itself, or a null result when that type does not exist.
            if (id == 0)
            {
                if (ttype == null) { return null; }
                List<classItem> listitemRoot = new List<classItem>();
                classItem itemRoot = new classItem();
                itemRoot.id = ttype.F_Id;
                itemRoot.name = ttype.F_Name;
                itemRoot.isParent = ttype.F_ItemNum > 0 ? true : false;
                listitemRoot.Add(itemRoot);

                return Json(listitemRoot, JsonRequestBehavior.AllowGet);
            }
            else
            {
                if (ttype == null) { return null; }
                // A child request is answered only when the requested node's F_Path contains the
                // typeid root's full number between commas, which keeps browsing inside the
                // subtree rooted at typeid.
                if (ttype.F_Path.IndexOf("," + T_Type.GetFullNumber(typeid) + ",") < 0) { return null; } //表示不属于当前节点

                List<T_Type> list = new List<T_Type>();
                // Only the direct children of fid are returned, one level per request.
                list = T_Type.GetListByDirectFatherCode(fid);

                var listitem = new List<classItem>();
                foreach (var it in list)
                {
                    var item = new classItem();
                    item.id = it.F_Id;
                    item.name = it.F_Name;
                    item.isParent = it.F_ItemNum > 0 ? true : false;
                    listitem.Add(item);
                }
                return Json(listitem, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// Node shape serialized to JSON for the tree: id, display name, and whether F_ItemNum says
        /// the node has children.
        /// </summary>
        public class classItem
        {
            public int id { set; get; }
            public string name { set; get; }
            public bool isParent { set; get; }
        }
        #endregion

    }
}
