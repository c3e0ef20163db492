/*
 * Builds the admin control panel's home page and a few small JSON endpoints. Index runs several
 * independent queries, turns each result list into an HTML fragment in one reused StringBuilder,
 * and stores each fragment in ViewData under its own key for the view to insert. The builder is
 * cleared after each fragment so content does not spill into the next key. SystemConfig prepares a
 * settings form model and its dropdown data from query-string values. GetIndexHeadInfo and
 * SystemInfo pass WebAction status objects straight through as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using XCode.Property;
using System.Web;
using System.Web.Routing;
using System.Data.Common;
using XCode.Exceptions;
using XCode.Configuration;
using XCode.Code;
using XCode;
using XCode.Drivers;
using XCode.Common;
using MelteLio.Common.Helper;
using System.Web.Mvc;

using MelteLio.web;
using LorbeLio.Ranger.Web;
using MelteLio.Entities;
using MelteLio.Common.Utils;
using LorbeLio.Ranger;






namespace MelteLio.Web.ControlPanel.Controllers
{
    /// <summary>
    /// Every action in this controller, NoPermission included, carries the AdminAuthorize filter.
    /// </summary>
    [AdminAuthorize]
    public class IndexController : Controller
    {
        public ActionResult NoPermission()
        {
            return View();
        }

        public ActionResult Index()
        {

            StringBuilder strb = new StringBuilder();

            // Only product roles flagged f_isopen=1 get a tile.
            List<T_ProductRole> NewsPatternlist = T_ProductRole.FindAll("select * from T_ProductRole where f_isopen=1");
            if (NewsPatternlist.Count > 0)
            {
                
                // Each role costs one extra relation query, so the page makes one database round
                // trip per open role.
                for(int i=0;i<NewsPatternlist.Count;i++)
                {
                    // The session value is read again on every pass. The special value "admin" is
                    // mapped to company id 0 before the numeric check.
                    string F_CompanyId = Session["Admin"].ToString();
                    if (F_CompanyId == "admin")
                    {
                        F_CompanyId = "0";
                    }
                    long companyIdValue;
                    // A non-numeric session value fails TryParse and short-circuits to the
                    // not-opened tile. Otherwise, any single relation row for this company and
                    // role marks the role as opened.
                    if(long.TryParse(F_CompanyId, out companyIdValue) && T_CompanyProductRoleRela.FindAll("select top 1 * from T_CompanyProductRoleRela where f_companyId=" + companyIdValue.ToString() + " and f_productroleid=" + NewsPatternlist[i].F_Id.ToString()).Count>0)
                    {
                        // The icon file is numbered from the loop position plus 21, so the first
                        // role uses 21.png and the third uses 23.png. The name is HTML-encoded,
                        // and the literal bracketed marker is then stripped from the finished tile
                        // text.
                        strb.Append(string.Format(@"
<dd style='width: 90px; text-align: center; float: left; font-family: 微软雅黑; font-weight: bold;color: Green;'>
<a href='/ProductRole/View/{2}' target='dialog' mask='true' title='{0}' max='true'rel='OaNews-ListForSearch' resizable='true' drawable='true' param='' style='color:green;'>
<img width='80px' height='80px' src='/upload/NodeLogo/{1}.png'>
<br />{0}<br />
已开通
</a>
</dd>", HttpUtility.HtmlEncode(NewsPatternlist[i].F_Name), (i + 1 + 20).ToString(), NewsPatternlist[i].F_Id.ToString()).Replace("[客户]", ""));
                    }
                    else
                    {
                        // Has the same layout as the opened tile but a different rel value, and it
                        // shows the red not-opened label instead.
                        strb.Append(string.Format(@"
<dd style='width: 90px; text-align: center; float: left; font-family: 微软雅黑; font-weight: bold; color: Green;'>
<a href='/ProductRole/View/{2}' target='dialog' mask='true' title='{0}' max='true' rel='OaHelp-ListForSearch' resizable='true' drawable='true' param='' style='color:green;'>
<img width='80px' height='80px' src='/upload/NodeLogo/{1}.png'>
<br />{0}<br />
<span style=color:red;'>未开通</span>
</a>
</dd>", HttpUtility.HtmlEncode(NewsPatternlist[i].F_Name), (i + 1 + 20).ToString(), NewsPatternlist[i].F_Id.ToString()).Replace("[客户]", ""));
                    }
                }
            }
            else
            {
                strb.Append(@"");
            }
            ViewData["Systems"] = strb.ToString();
            // The builder is reused for the next section, so it must be emptied once each fragment
            // has been stored.
            strb.Clear();
            //新闻通知
            List<T_OaNews> OaNews = T_OaNews.GetTop10NewsByComapanyId(WebAction.GetCompanyId());
            // When the list is empty, the ViewData key still gets set, to an empty string.
            if (OaNews.Count != 0)
            {
                for (int i = 0; i < OaNews.Count; i++)
                {
                    // Each entry shows its add date as yyyy-MM-dd before the encoded title, for
                    // example "[2-digit-month date] Title", and links to the item's View page by
                    // F_Id.
                    strb.Append(string.Format(@"
<dl><dd style='width: 100%;'><a  drawable='true' resizable='true' rel='ItemEditPagePost17' max='true' title='{0}' mask='true' target='dialog' href='/OaNews/View/{2}'>[{1}] {0}</a></dd></dl>", HttpUtility.HtmlEncode(OaNews[i].F_Name), OaNews[i].F_AddDate.ToString("yyyy-MM-dd"), OaNews[i].F_Id.ToString()));
                }
            }
            else
            {
                strb.Append(@"");
            }
            ViewData["OaNews"] = strb.ToString();
            strb.Clear();
            //日程提醒
            List<T_OaRemind> OaReminds = T_OaRemind.GetTop10ByUserId(WebAction.GetUserId());
            if (OaReminds.Count != 0)
            {
                for (int i = 0; i < OaReminds.Count; i++)
                {
                    // Reminders use the same row layout as news, with red bold styling.
                    strb.Append(string.Format(@"
<dl><dd style='width: 100%;'><a  drawable='true' resizable='true' rel='ItemEditPagePost17' max='true' title='{0}' mask='true' target='dialog' href='/OaRemind/View/{2}' style='color:red;font-weight:bold;'>[{1}] {0}</a></dd></dl>", HttpUtility.HtmlEncode(OaReminds[i].F_Name), OaReminds[i].F_AddDate.ToString("yyyy-MM-dd"), OaReminds[i].F_Id.ToString()));
                }
            }
            else
            {
                strb.Append(@"");
            }
            ViewData["OaReminds"] = strb.ToString();
            strb.Clear();
            //工作日志
            List<T_OaSchedule> OaWorkLogs = T_OaSchedule.GetTop10ByUserId(WebAction.GetUserId());
            if (OaWorkLogs.Count != 0)
            {
                for (int i = 0; i < OaWorkLogs.Count; i++)
                {
                    // Schedule entries are rendered exactly like reminders, but they link to the
                    // OaSchedule views.
                    strb.Append(string.Format(@"
<dl><dd style='width: 100%;'><a  drawable='true' resizable='true' rel='ItemEditPagePost17' max='true' title='{0}' mask='true' target='dialog' href='/OaSchedule/View/{2}' style='color:red;font-weight:bold;'>[{1}] {0}</a></dd></dl>", HttpUtility.HtmlEncode(OaWorkLogs[i].F_Name), OaWorkLogs[i].F_AddDate.ToString("yyyy-MM-dd"), OaWorkLogs[i].F_Id.ToString()));
                }
            }
            else
            {
                strb.Append(@"");
            }
            ViewData["OaWorkLogs"] = strb.ToString();
            strb.Clear();
            //新会员
            List<T_User> Users = T_User.GetTop10ByComapanyId(WebAction.GetCompanyId());
            if (Users.Count != 0)
            {
                for (int i = 0; i < Users.Count; i++)
                {
                    // Users are dated by registration date rather than add date.
                    strb.Append(string.Format(@"
<dl><dd style='width: 100%;'>
<a drawable='true' resizable='true' rel='ItemEditPagePost17' max='true' title='{0}' mask='true' target='dialog' href='/User/View/{2}'>[{1}] {0}</a></dd></dl>
", HttpUtility.HtmlEncode(Users[i].F_Name), Users[i].F_RegDate.ToString("yyyy-MM-dd"), Users[i].F_Id.ToString()));
                }

            }
            else
            {
                strb.Append(@"");
            }
            ViewData["Users"] = strb.ToString();
            strb.Clear();
            //最近工作流
            List<T_OaWorkFlowItem> OaWorkFlowItemList = T_OaWorkFlowItem.GetTop10ByComapanyId(WebAction.GetCompanyId());
            if (OaWorkFlowItemList.Count != 0)
            {
                for (int i = 0; i < OaWorkFlowItemList.Count; i++)
                {
                    // The row text comes from the parent workflow's F_Info, run through
                    // PageUtils.NoHTML, not from the item itself.
                    string F_Info = PageUtils.NoHTML(OaWorkFlowItemList[i].T_OaWorkFlow.F_Info);

                    // The text is cut to 20 characters plus "..." before encoding. A 25-character
                    // text shows its first 20 characters followed by "...". Text of 20 characters
                    // or fewer is shown whole. The edit link fixes F_TypeId at 1000010633.
                    strb.Append(string.Format(@"
<dl><dd style='width: 100%;'>
<a drawable='true' resizable='true' rel='ItemEditPagePost17' max='true' title='{0}' mask='true' target='dialog' href='/OaWorkFlowItem/Edit?Action=Edit&F_TypeId=1000010633&F_Id={2}'>[{1}]{0}</a>
</dd></dl>", HttpUtility.HtmlEncode(F_Info.Length > 20 ? F_Info.Substring(0,20)+"..." : F_Info), OaWorkFlowItemList[i].F_AddDate.ToString("yyyy-MM-dd"), OaWorkFlowItemList[i].F_Id.ToString()));
                }
            }
            else
            {
                strb.Append(@"");
            }
            ViewData["OaWorkFlowItem"] = strb.ToString();
            return View();
        }



        public ActionResult SystemConfig()
        {
            // The model starts empty, so a request with neither parameter renders a blank form.
            T_SystemConfig model = new T_SystemConfig();
            // F_Id takes priority: when present, the stored record is loaded and F_TypeId is
            // ignored. A non-numeric F_Id makes int.Parse throw.
            if (Request.QueryString["F_Id"] != null && Request.QueryString["F_Id"].ToString().Trim() != "")
            {
                model = T_SystemConfig.FindByF_Id(int.Parse(Request.QueryString["F_Id"].ToString()));
            }
            else
            {
                if (Request.QueryString["F_TypeId"] != null && Request.QueryString["F_TypeId"].ToString().Trim() != "")
                {
                    // For a new record, only the type id is pre-filled from the query string.
                    model.F_TypeId = int.Parse(Request.QueryString["F_TypeId"].ToString().Trim());
                }
            }

            ViewData.Model = model;
            ViewData["DroupInfo_TrueOrFalse"] = DroupInfoNoUse.Get_TrueFalse();
            ViewData["DroupInfo_Sex"] = DroupInfoNoUse.Get_Sex();
            ViewData["DroupInfo_LanguageType"] = T_LanguageType.GetItemList();
            // The type dropdown falls back to 10144 when TypeId is missing or non-numeric. A
            // missing key throws on ToString and a bad value throws in int.Parse, and both are
            // caught here.
            int TypeId = 10144;
            try
            {
                TypeId = int.Parse(Request.QueryString["TypeId"].ToString());
            }
            catch { TypeId = 10144;}
            ViewData["DroupInfo_Type"] = T_Type.GetItemList(TypeId);
               
            return View();
        }
        public ActionResult GetIndexHeadInfo()
        {
            // AllowGet is required so the page can fetch this JSON with a plain GET request.
            return Json(new WebAction().GetLoginStatusInfo(),JsonRequestBehavior.AllowGet);
        }
        public ActionResult SystemInfo()
        {
            // Returns the status object serialized as JSON, also readable through GET.
            return Json(new WebAction().GetSystemStatusInfo(), JsonRequestBehavior.AllowGet);
        }
    }
}
