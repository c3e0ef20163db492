namespace MelteLio.Common.JuiHelper
{
    /// <summary>
    /// The replies of the Manage login dialog (statusCode 200 = signed in, 300 = refused, 301 = sign in first).
    /// </summary>
    public static class JuiHelper
    {
        /// <summary>
        /// "$Info" is replaced by the reason.
        /// </summary>
        public const string loginFailure = "{\"statusCode\":\"300\",\"message\":\"$Info\"}";
        public const string loginSuccess = "{\"statusCode\":\"200\",\"message\":\"登录成功\",\"callbackType\":\"closeCurrent\"}";
        public static readonly object needLoginString = new { statusCode = "301", message = "请先登录。" };
    }
}
