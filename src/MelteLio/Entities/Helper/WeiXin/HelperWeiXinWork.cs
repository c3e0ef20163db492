/*
 * Wraps Senparc Weixin Work APIs for one application, whose identifiers are copied from a
 * HelperWeiXinWorkKeyInfo at construction. Each call that needs an access token goes through
 * GetAccessToken, which reads a cache entry keyed by appId and calls CommonApi only when that
 * entry is absent, then stores the new result. The message senders return the API's errmsg, or an
 * exception's message after logging it, instead of throwing. GetWxJsConfig checks for a token,
 * then combines a JS-API ticket, timestamp and nonce into a signed config for a page URL. It
 * returns null when either the token or the ticket is blank.
 */
using System;
using System.Collections.Generic;
using Senparc.NeuChar.Entities;
using Senparc.Weixin.Work.AdvancedAPIs;
using Senparc.Weixin.Work.AdvancedAPIs.OAuth2;
using Senparc.Weixin.Work.CommonAPIs;
using Senparc.Weixin.Work.Containers;
using Senparc.Weixin.Work.Entities;
using Senparc.Weixin.Work.Helpers;

namespace MelteLio.Entities.Helper.WeiXin
{
    /// <summary>
    /// 企业微信
    /// </summary>
    public class HelperWeiXinWork
    {
        public string appId = "0";

        public string appKey = "";


        public string appEnterpriseKey = "";

        /// <summary>
        /// Only constructor, so the field initial values are always replaced by the key's values; a
        /// null key throws NullReferenceException here.
        /// </summary>
        public HelperWeiXinWork(HelperWeiXinWorkKeyInfo key)
        {
            appId = key.appId;
            appKey = key.appKey;
            appEnterpriseKey = key.appEnterpriseKey;
        }

        /// <summary>
        /// 获取微信接口Token
        /// </summary>
        /// <returns></returns>
        public AccessTokenResult GetAccessToken()
        {
            //缓存Token
            var cache_Access_token = "workAaccessToken_" + appId;
            // The key includes appId, so helpers built for different apps keep separate cached
            // tokens, while helpers for the same appId share one.
            var cache_Result = MelteLio.Common.Utils.CacheHelper.Get(cache_Access_token);
            if (cache_Result != null)
            {
                return cache_Result as AccessTokenResult;
            }
            AccessTokenResult result = new AccessTokenResult();
            // The new AccessTokenResult created on the line above is replaced by the API result,
            // so only the API's object is cached and returned.
            result = CommonApi.GetToken("YOUR_CORP_ID", appKey);
            //缓存60分钟
            MelteLio.Common.Utils.CacheHelper.Insert(cache_Access_token, result, 60 * 60);
            return result;
        }

        /// <summary>
        /// 企业微信-OAuth2 网页授权获取用户身份的URL
        /// </summary>
        /// <param name="redirectUrl"></param>
        /// <returns></returns>
        public string GetLoginOAuth2Url(string redirectUrl)
        {
            // appId is passed in two argument positions, with an empty string between them.
            // Response type "code" and scope "snsapi_base" are requested.
            return OAuth2Api.GetCode(appId, redirectUrl, "", appId, "code", "snsapi_base");
        }

        /// <summary>
        /// 根据code获取用户信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public GetUserInfoResult GetLoginUserInfo(string code)
        {
            // The code from the OAuth2 redirect is exchanged using a token from GetAccessToken, so
            // a cached token avoids a second network request.
            return OAuth2Api.GetUserId(GetAccessToken().access_token, code);
        }

        /// <summary>
        /// 发送文本信息
        /// </summary>
        /// <param name="sendContent">消息内容</param>
        /// <param name="toUser">成员ID列表（消息接收者，多个接收者用‘|’分隔，最多支持1000个）。特殊情况：指定为@all，则向关注该企业应用的全部成员发送</param>
        /// <param name="toParty">部门ID列表，多个接收者用‘|’分隔，最多支持100个。当touser为@all时忽略本参数</param>
        /// <param name="toTag">标签ID列表，多个接收者用‘|’分隔，最多支持100个。当touser为@all时忽略本参数</param>
        /// <returns></returns>
        public string SendTxtMsg(string sendContent,string toUser,string toParty="", string toTag="")
        {
            // The result is a string either way: errmsg on a normal reply or ex.Message on
            // failure. Callers can tell them apart only by the text.
            string result = "";
            try
            {
                result = MassApi.SendText(GetAccessToken().access_token, appId, sendContent, toUser, toParty, toTag, 0, 10000).errmsg;
            }
            catch (Exception ex)
            {
                result = ex.Message;
                MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// 发送新闻类信息
        /// </summary>
        public string SentNewsMsg(string toUser, List<Article> lsArticle, string toParty = "", string toTag = "")
        {
            string result = "";
            try
            {
                result = MassApi.SendNews(GetAccessToken().access_token, appId, lsArticle, toUser, toParty, toTag, 0, 10000).errmsg;
            }
            catch (Exception ex)
            {
                result = ex.Message;
                MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
            }
            return result;
        }
        /// <summary>
        /// 发送新闻类信息
        /// </summary>
        public string SentNewsMsg2(string toUser, List<ArticleDto> infos, string toParty = "", string toTag = "")
        {
            string result = "";
            // Each ArticleDto's four fields are copied into a Senparc Article. An empty list sends
            // an empty article list, while a null list throws here, outside the try, so that
            // exception reaches the caller unlogged.
            var lsArticle = new List<Article>();
            foreach (var item in infos)
            {
                lsArticle.Add(new Article()
                {
                    Description = item.Description,
                    PicUrl = item.PicUrl,
                    Title = item.Title,
                    Url = item.Url
                });
            }

            try
            {
                result = MassApi.SendNews(GetAccessToken().access_token, appId, lsArticle, toUser, toParty, toTag, 0, 10000).errmsg;
            }
            catch (Exception ex)
            {
                result = ex.Message;
                MelteLio.Common.Utils.Log4netHelper.Error(ex.Message, ex);
            }
            return result;
        }
        /// <summary>
        /// 获取微信Js配置信息
        /// </summary>
        public WxJsConfig_Info GetWxJsConfig(string urlReferrer)
        {
            var accessTokenResult = GetAccessToken();
            if (!string.IsNullOrWhiteSpace(accessTokenResult.access_token))
            {
                // The timestamp and nonce are generated even when the ticket turns out blank; in
                // that case they are discarded and null is returned.
                var jsApiTicket = JsApiTicketContainer.TryGetTicket(appId, appKey, false);
                long timestamp = JSSDKHelper.GetTimestamp();
                string nonceStr = JSSDKHelper.GetNoncestr();
                if (!string.IsNullOrWhiteSpace(jsApiTicket))
                {
                    // The signature covers the ticket, nonce, timestamp and page URL. The same
                    // nonce and timestamp go into the result so the page can send values that
                    // match the signature.
                    var signature = JSSDKHelper.GetSignature(jsApiTicket, nonceStr, timestamp, urlReferrer);

                    var result = new WxJsConfig_Info()
                    {
                        appId = appId,
                        timeStamp = timestamp,
                        nonceStr = nonceStr,
                        signaTure = signature
                    };
                    return result;
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Plain carrier that SentNewsMsg2 converts into Article objects, one per item, in list order.
    /// </summary>
    public class ArticleDto
    {
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string PicUrl { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 链接
        /// </summary>
        public string Url { get; set; }
    }
    /// <summary>
    /// 微信关键信息
    /// </summary>
    public class HelperWeiXinWorkKeyInfo
    {
        /// <summary>
        /// 微信AppId
        /// </summary>
        public string appId = "0";
        /// <summary>
        /// 微信AppKey
        /// </summary>
        public string appKey = "";
        /// <summary>
        /// 微信应用AppKey
        /// </summary>
        public string appEnterpriseKey = "";
    }
    /// <summary>
    /// 微信返回的结构
    /// </summary>
    public class WxJsConfig_Info
    {
        /// <summary>
        /// Filled only by GetWxJsConfig: appId from the helper, the other three from the signing
        /// step. The property name signaTure is used as spelled.
        /// </summary>
        public string appId { get; set; }
        public long timeStamp { get; set; }
        public string nonceStr { get; set; }
        public string signaTure { get; set; }
    }
}
