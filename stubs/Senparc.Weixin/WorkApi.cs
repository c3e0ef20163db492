// Stands in for Senparc.Weixin's WeChat Work API as HelperWeiXinWork calls it. WeChat Work is an outside sign-in and
// messaging server that this program can't reach: every call that would go to it (token, user id, messages, JS ticket)
// throws the WebException an unreachable server gives, which HelperWeiXinWork logs or passes on. The work done here
// without the server (the sign-in URL and the JS-SDK signature) is done for real.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Senparc.NeuChar.Entities;
using Senparc.Weixin.Work.AdvancedAPIs.OAuth2;
using Senparc.Weixin.Work.Entities;

namespace Senparc.Weixin.Work
{
    static class Server
    {
        internal static T Unreachable<T>()
        {
            throw new WebException("The WeChat Work server can't be reached.", WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace Senparc.Weixin.Work.Entities
{
    public class AccessTokenResult
    {
        public string access_token { get; set; }
    }
}

namespace Senparc.Weixin.Work.CommonAPIs
{
    public static class CommonApi
    {
        public static AccessTokenResult GetToken(string corpId, string corpSecret) { return Server.Unreachable<AccessTokenResult>(); }
    }
}

namespace Senparc.Weixin.Work.AdvancedAPIs.OAuth2
{
    /// <summary>
    /// This stub's result carries no members, whereas Senparc's result holds the user id that the
    /// server returns for the code.
    /// </summary>
    public class GetUserInfoResult
    {
    }

    public static class OAuth2Api
    {
        public static string GetCode(string corpId, string redirectUrl, string state, string agentId, string responseType = "code", string scope = "snsapi_base")
        {
            return string.Format("https://open.weixin.qq.com/connect/oauth2/authorize?appid={0}&redirect_uri={1}&response_type={2}&scope={3}&agentid={4}&state={5}#wechat_redirect",
                corpId, Uri.EscapeDataString(redirectUrl), responseType, scope, agentId, state);
        }

        public static GetUserInfoResult GetUserId(string accessToken, string code) { return Server.Unreachable<GetUserInfoResult>(); }
    }
}

namespace Senparc.Weixin.Work.AdvancedAPIs
{
    /// <summary>
    /// Only errmsg is kept here, whereas Senparc's result also carries errcode and the lists of
    /// users, parties and tags the server rejected.
    /// </summary>
    public class MassResult
    {
        public string errmsg { get; set; }
    }

    public static class MassApi
    {
        public static MassResult SendText(string accessToken, string agentId, string content, string toUser, string toParty, string toTag, int safe, int timeOut)
        {
            return Server.Unreachable<MassResult>();
        }

        public static MassResult SendNews(string accessToken, string agentId, List<Article> articles, string toUser, string toParty, string toTag, int safe, int timeOut)
        {
            return Server.Unreachable<MassResult>();
        }
    }
}

namespace Senparc.Weixin.Work.Containers
{
    public static class JsApiTicketContainer
    {
        public static string TryGetTicket(string corpId, string corpSecret, bool getNewTicket) { return Server.Unreachable<string>(); }
    }
}

namespace Senparc.Weixin.Work.Helpers
{
    public static class JSSDKHelper
    {
        public static long GetTimestamp()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        public static string GetNoncestr()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static string GetSignature(string ticket, string noncestr, long timestamp, string url)
        {
            var text = string.Format("jsapi_ticket={0}&noncestr={1}&timestamp={2}&url={3}", ticket, noncestr, timestamp, url);
            using (var sha1 = SHA1.Create())
                return BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }
    }
}

namespace Senparc.NeuChar.Entities
{
    public class Article
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string PicUrl { get; set; }
        public string Url { get; set; }
    }
}
