/*
 * Sends one HTTP request at a time through HttpWebRequest and turns the reply into a string,
 * keeping the cookie container, the last Request and Response, StatusCode and the detected Charset
 * on the instance between calls. Callers either use GetResponseString, which runs the whole path,
 * or call BeginResponse and then EndResponse themselves. BeginResponse builds Request from the
 * configured fields, and EndResponse writes any POST body, sends the request and records Response,
 * StatusCode and the returned cookies. GetResponseString then reads the body, unpacks gzip, picks
 * a charset from the page's meta tag or the response header, and decodes. Because detection
 * overwrites Charset, a later call encodes its string POST data with whatever the previous page
 * declared.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.IO.Compression;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net.Sockets;

namespace MelteLio.Common.Utils.Net
{
    /// <summary>
    /// Instances keep state: each call overwrites Request, Response, StatusCode and possibly
    /// Charset and adds to the cookie container, so the values seen after a call belong to the last
    /// request made.
    /// </summary>
    public class HttpClientHelper
    {
        /// <summary>
        /// cookies
        /// </summary>
        public CookieContainer CookieContainer;
        /// <summary>
        /// 是否发送cookies,如果true表示共享cookies，否则为false，默认为true
        /// </summary>
        public bool IsSession;
        /// <summary>
        /// 是否自动去HTML判断编码，true为是，false表示不会
        /// </summary>
        public bool IsEncoding;
        /// <summary>
        /// 数据的字符集，值为响应页面的字符集.Ps:如果IsEncoding=true，利用{<meta([^<]*)charset=([^<]*)["']}去正则表达式匹配出字符编码，默认为utf-8编码
        /// </summary>
        public Encoding Charset;
        /// <summary>
        /// POST数据类型，默认为application/x-www-form-urlencoded，如果是with,Ajax时为:application/x-www-form-urlencoded; charset=UTF-8，,,如：传送XML，可以使用"text/xml"
        /// </summary>
        public string ContentType;
        /// <summary>
        /// Web代理
        /// </summary>
        public IWebProxy Proxy;
        /// <summary>
        /// HTTP连接超时时间
        /// </summary>
        public int Timeout;
        //HTTP数据传输对象
        public HttpWebRequest Request;
        /// <summary>
        /// Set by EndResponse from Request.GetResponse and closed by GetResponseString in its
        /// finally block; GetResponse has already copied the body to memory before that close.
        /// </summary>
        public HttpWebResponse Response;
        /// <summary>
        /// 是否将返回的HTML转小写
        /// </summary>
        public bool IsToLower;
        /// <summary>
        /// 用户代理
        /// </summary>
        public string UserAgent;
        /// <summary>
        /// 从哪里来
        /// </summary>
        public string Referrer;
        /// <summary>
        /// 是否允许跳转
        /// </summary>
        public bool AllowAutoRedirect;
        /// <summary>
        /// 证书
        /// </summary>
        public string CerPath;
        /// <summary>
        /// 客户端的证书
        /// </summary>
        public X509CertificateCollection ClentCertificates;
        /// <summary>
        /// 返回时时的状态码
        /// </summary>
        public HttpStatusCode StatusCode;
        /// <summary>
        /// 是否保持连接
        /// </summary>
        public bool KeepAlive;
        /// <summary>
        /// 请求头
        /// </summary>
        public WebHeaderCollection Header;
        /// <summary>
        /// 带外网的ip
        /// </summary>
        public IPEndPoint mOutIpEndPoint;
        /// <summary>
        /// 构造函数
        /// </summary>
        public HttpClientHelper()
            : this(30000)
        {
        }
        /// <summary>
        /// _timeout is in milliseconds and later goes to both Timeout and ReadWriteTimeout of every
        /// request; the parameterless constructor passes 30000.
        /// </summary>
        public HttpClientHelper(int _timeout)
        {
            this.Init(_timeout);
        }

        /// <summary>
        /// Sets the defaults each request starts from: shared cookies, charset detection on, UTF-8,
        /// form-encoded content type, no proxy, redirects followed, keep-alive, and empty
        /// certificate and header collections.
        /// </summary>
        void Init(int _timeout)
        {
            CookieContainer = new CookieContainer();
            this.IsSession = true;
            this.IsEncoding = true;
            Charset = Encoding.UTF8;
            ContentType = "application/x-www-form-urlencoded";
            this.Proxy = null;
            this.Timeout = _timeout;
            this.AllowAutoRedirect = true;
            UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 6.1; Trident/5.0)";
            CerPath = null;
            ClentCertificates = new X509CertificateCollection();
            KeepAlive = true;
            Header = new WebHeaderCollection();
        }
        /// <summary>
        /// 校验服务器证书
        /// </summary>
        /// <returns></returns>
        private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts the server certificate only when SslPolicyErrors reports no error;
            // BeginResponse installs it on ServicePointManager only when CerPath is set.
            return errors == SslPolicyErrors.None;
        }
        /// <summary>
        /// 添加客户端的证书集
        /// </summary>
        private void SetCerList()
        {
            // Must run after Request is created in BeginResponse, because it adds to that
            // request's own ClientCertificates; a null or empty collection adds nothing.
            if (ClentCertificates != null && ClentCertificates.Count > 0)
            {
                foreach (X509Certificate c in ClentCertificates)
                {
                    Request.ClientCertificates.Add(c);
                }
            }
        }

        /// <summary>
        /// 用GET方式获取响应内容，自动判断编码
        /// </summary>
        /// <param name="_url"></param>
        /// <returns></returns>
        public string GetResponseString(string _url)
        {
            // This sets the field, so detection stays on for every later call on the instance as
            // well.
            this.IsEncoding = true;//自动获取编码
            // The empty post data is never sent, because EndResponse writes a body only when the
            // method is POST.
            return this.GetResponseString(HttpMethod.Get, _url, "", "");
        }
        /// <summary>
        /// 获取Html代码
        /// </summary>
        /// <param name="_httpMethod">WEB请求方式：GET /POST</param>
        /// <param name="_url">WEB地址</param>
        /// <param name="_urlReffer">WEB来路，可以为空</param>
        /// <param name="_postData">POST发送的数据，仅在_httpMethod =POST时候有效,使用Charset编码</param>
        /// <returns>响应内容</returns>
        public string GetResponseString(HttpMethod _httpMethod, string _url, string _urlReffer, string _postData)
        {
            // Encoding.GetBytes throws on a null string, and this happens before the byte
            // overload's try block, so a null _postData reaches the caller as an exception.
            return GetResponseString(_httpMethod, _url, _urlReffer, Charset.GetBytes(_postData));
        }
        /// <summary>
        /// 重载GetHtml
        /// </summary>
        /// <param name="_httpMethod"></param>
        /// <param name="_url"></param>
        /// <param name="_urlReffer"></param>
        /// <param name="_postData"></param>
        /// <returns></returns>
        public string GetResponseString(string _httpMethod, string _url, string _urlReffer, string _postData)
        {
            string html = null;
            // The comparison goes through ToUpper, so "post" and "put" match; PUT is sent as
            // HttpMethod.Post, and any other text, such as "delete", goes as GET.
            if (_httpMethod.ToUpper() == "POST" || _httpMethod.ToUpper() == "PUT")
            {
                html = this.GetResponseString(HttpMethod.Post, _url, _urlReffer, Charset.GetBytes(_postData));
            }
            else
            {
                html = this.GetResponseString(HttpMethod.Get, _url, _urlReffer, Charset.GetBytes(_postData));
            }
            return html;
        }

        /// <summary>
        /// 用指定的编码提交
        /// </summary>
        /// <param name="_httpMethod"></param>
        /// <param name="_url"></param>
        /// <param name="_urlReffer"></param>
        /// <param name="_postData"></param>
        /// <param name="_postEncoding"></param>
        /// <returns></returns>
        public string GetResponseString(HttpMethod _httpMethod, string _url, string _urlReffer, string _postData, Encoding _postEncoding)
        {
            // Lets the caller choose the body encoding without changing Charset; the response is
            // still decoded with Charset.
            return this.GetResponseString(_httpMethod, _url, _urlReffer, _postEncoding.GetBytes(_postData));
        }
        /// <summary>
        /// 重载GetHtml
        /// </summary>
        /// <param name="_httpMethod"></param>
        /// <param name="_url"></param>
        /// <param name="_urlReffer"></param>
        /// <param name="_postData"></param>
        /// <returns></returns>
        public string GetResponseString(HttpMethod _httpMethod, string _url, string _urlReffer, byte[] _postData)
        {
            string html = null;
            try
            {
                //对GZIP压缩的页面数据进行解压缩，先处理后再判断编码
                Stream stream = this.GetResponse(_httpMethod, _url, _urlReffer, _postData);
                // ContentEncoding was set by EndResponse inside GetResponse; the GZipStream wraps
                // the in-memory copy, not the network stream.
                if (Response.ContentEncoding != null && Response.ContentEncoding.Equals("gzip", StringComparison.InvariantCultureIgnoreCase)) //判读GZIP方式压缩可提高数据的传输速度
                {
                    stream = new GZipStream(stream, CompressionMode.Decompress);//处理GZip压缩
                }
                // The whole body, decompressed if needed, is read before decoding, because the
                // charset is only known after the bytes are inspected.
                MemoryStream MS = GetMemoryStream(stream);//返回一个流------
                byte[] data = MS.ToArray();//返回数据流
                //是否自动去判断编码，true为自动判断
                if (this.IsEncoding)
                {
                    // The bytes are decoded with Encoding.Default only to search for a meta
                    // charset; for content="text/html; charset=utf-8" the greedy group 2 stops
                    // before the last quote ahead of the next '<' and holds utf-8.
                    Match match = Regex.Match(Encoding.Default.GetString(data, 0, data.Length), "<meta([^<]*)charset=([^<]*)[\"']", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    // Groups.Count is fixed by the pattern, so a failed match leaves group 2 empty
                    // instead of throwing, which sends control to the header checks below.
                    string c = match.Groups.Count > 2 ? match.Groups[2].Value : string.Empty;
                    // Strips quotes and semicolons left in the capture, for example the leading
                    // quote from charset="gb2312".
                    c = c.Replace("\"", string.Empty).Replace("'", string.Empty).Replace(";", string.Empty);
                    if (c.Length > 0)
                    {
                        // A page declaring iso-8859-1 is decoded as gbk; Encoding.GetEncoding
                        // throws on an unknown name, and the catch turns that into a null result.
                        c = c.ToLower().Replace("iso-8859-1", "gbk");
                        this.Charset = Encoding.GetEncoding(c);
                    }
                    else if (Response.CharacterSet.ToLower().Trim() == "iso-8859-1")
                    {
                        // The same iso-8859-1 to gbk substitution, applied when the name comes
                        // from the response header instead of the page.
                        Charset = Encoding.GetEncoding("gbk");
                    }
                    else if (string.IsNullOrEmpty(Response.CharacterSet.Trim()))
                    {
                        // An empty header charset falls back to UTF-8.
                        Charset = Encoding.UTF8;
                    }
                    else
                    {
                        this.Charset = Encoding.GetEncoding(Response.CharacterSet);
                    }
                }
                //depend on the Charset,return string from Byte[]
                html = this.Charset.GetString(data);
            }
            catch
            {
                // Any failure gives null instead of an exception: a network error, a WebException
                // that HttpWebRequest raises for an error status, an unknown charset name or bad
                // gzip data.
                html = null;
            }
            finally
            {
                // Response is a field, so this closes whichever response the last successful
                // EndResponse stored.
                if (Response != null)
                {
                    Response.Close();
                }
            }
            return html;
        }

        /// <summary>
        /// 获取响应流
        /// </summary>
        /// <param name="_httpMethod"></param>
        /// <param name="_url"></param>
        /// <param name="_urlReffer"></param>
        /// <param name="_postData"></param>
        /// <returns></returns>
        public Stream GetResponse(HttpMethod _httpMethod, string _url, string _urlReffer, byte[] _postData)
        {
            // BeginResponse must run first because EndResponse uses the Request it creates. The
            // body is handed over in memory: Mono keeps the connection busy until the response
            // stream is closed, and the callers only read it, so it is closed here.
            this.BeginResponse(_httpMethod, _url, _urlReffer);
            // Response exists only after this returns, so the copy below cannot move above it.
            this.EndResponse(_postData);
            var body = new MemoryStream();
            using (var stream = this.Response.GetResponseStream()) stream.CopyTo(body);
            // Rewinds the copy so the caller reads from the first byte.
            body.Position = 0;
            return body;
        }

        /// <summary>
        /// 建立抓取请求连接，并绑定参数，以进行数据请求
        /// </summary>
        /// <param name="_httpMethod">HTTP请求方式，POST或GET</param>
        /// <param name="_url">HTTP请求地址</param>
        /// <param name="_urlReffer">请求来路</param>
        public void BeginResponse(HttpMethod _httpMethod, string _url, string _urlReffer)
        {
            //针对http地址都加上http://
            if (!_url.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) && !_url.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase))
            {
                _url = "http://" + _url;
            }
            //如果存在证书则将数据加入到HTTP请求的ClentCertificates
            if (!string.IsNullOrWhiteSpace(CerPath))
            {
                // Only this branch installs the validation callback, and ServicePointManager
                // applies it process-wide to later requests as well.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                Request = (HttpWebRequest)WebRequest.Create(_url);
                SetCerList();
                // The certificate loaded from CerPath is added after the ClentCertificates
                // entries.
                Request.ClientCertificates.Add(new X509Certificate(CerPath));
                if (mOutIpEndPoint != null)
                {
                    // Makes the ServicePoint open its connection from mOutIpEndPoint as the local
                    // endpoint; this is set only when CerPath is also given.
                    Request.ServicePoint.BindIPEndPointDelegate = new BindIPEndPoint(delegate
                    (ServicePoint servicePoint, IPEndPoint remoteEndPoint, int retryCount)
                    {
                        return mOutIpEndPoint;
                    });
                    //防止重用TCP长连接
                    Request.KeepAlive = false;
                }
            }
            else
            {
                Request = (HttpWebRequest)WebRequest.Create(_url);
                SetCerList();
            }

            // Timeout is in milliseconds and bounds both waiting for the response and each read or
            // write on the streams.
            Request.Timeout = Timeout;
            Request.ReadWriteTimeout = Timeout;
            Request.UserAgent = UserAgent;
            //Request请求类型
            switch (_httpMethod)
            {
                case HttpMethod.Get:
                    Request.Method = "GET";
                    break;
                case HttpMethod.Post:
                    Request.Method = "POST";
                    break;
                case HttpMethod.Put:
                    // Put is sent with the POST verb, so EndResponse still writes its body.
                    Request.Method = "POST";
                    break;
            }
            Request.ContentType = ContentType;
            // The Referer header comes from the _urlReffer argument.
            Request.Referer = _urlReffer;
            Request.AllowAutoRedirect = AllowAutoRedirect;
            Request.KeepAlive = KeepAlive;
            // Stays zero unless EndResponse writes a POST body, which replaces it with the body
            // length.
            Request.ContentLength = 0;

            if (Header != null && Header.Count > 0)
            {
                // Header lives on the instance, so its entries are copied into every request made
                // through it.
                foreach (string key in Header.AllKeys)
                {
                    Request.Headers.Add(key, Header[key]);
                }
            }
            //设置请求代理
            if (this.Proxy != null)
            {
                Request.Proxy = this.Proxy;
            }
            //是否共享cookies
            if (this.IsSession)
            {
                // Without this the request sends no cookies from the container, although
                // EndResponse still adds response cookies to it.
                Request.CookieContainer = this.CookieContainer;
            }
        }
        /// <summary>
        /// 结束请求
        /// </summary>
        /// <returns></returns>
        public string EndResponse() { return EndResponse(new byte[0]); }

        /// <summary>
        /// 用指定的HTTP参数向资源写入提交流内容，并接收响应返回头数据
        /// </summary>
        /// <param name="postData">提交的数据流，可以为字符串</param>
        public string EndResponse(byte[] postData)
        {
            //提交数据
            if (Request.Method == "POST" && postData.Length > 0)
            {
                //数据流，将如下代码引入可以实现用POST方式请求是记得发送URL
                byte[] bytes = postData;
                // The length has to be set before GetRequestStream opens the body stream.
                Request.ContentLength = bytes.Length;
                Stream sr = Request.GetRequestStream();
                sr.Write(bytes, 0, bytes.Length);
                sr.Close();
            }
            // HttpWebRequest throws WebException for error statuses, so StatusCode and cookies are
            // updated only on success.
            Response = (HttpWebResponse)Request.GetResponse();
            StatusCode = Response.StatusCode;
            //添加返回后的cookies
            if (Response.Cookies != null)
            {
                // Cookies are added even when IsSession is false, so they go out on later requests
                // once IsSession is true.
                CookieContainer.Add(Response.Cookies);
            }
            // Returns the enum name, for example "OK" for status 200.
            return StatusCode.ToString();
        }

        private MemoryStream GetMemoryStream(Stream stream)
        {
            MemoryStream MS = new MemoryStream();
            // Copies in 256-byte chunks until Read returns 0; the stream is left at its end, which
            // ToArray does not mind.
            byte[] buffer = new byte[256];
            int count;
            while ((count = stream.Read(buffer, 0, 256)) > 0)
            {
                MS.Write(buffer, 0, count);
            }
            return MS;
        }
        /// <summary> 
        /// 静态的 http传送,用GET方式。
        /// </summary> 
        /// <param name="url"></param>
        public static string GetHtml(string url)
        {
            // A new instance for each call, so no cookies or detected charset carry over, and the
            // 30000 ms default timeout applies.
            HttpClientHelper request = new HttpClientHelper();
            return request.GetResponseString(url);
        }
    }
}
