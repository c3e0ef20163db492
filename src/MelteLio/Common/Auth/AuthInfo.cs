namespace MelteLio.Common.Auth
{
    /// <summary>
    /// The licence record that a site's second key decodes to (JSON): product, bound argument and edition.
    /// </summary>
    public class AuthInfo
    {
        public int F_CmsProductId { get; set; }
        public string F_ArgType { get; set; }
        public string F_ArgValue { get; set; }
        public string F_MoneyType { get; set; }
    }
}
