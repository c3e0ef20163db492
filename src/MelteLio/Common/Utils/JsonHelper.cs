namespace MelteLio.Common.Utils
{
    public static class JsonHelper
    {
        /// <summary>
        /// The object as JSON (Helper.Json.ToJson).
        /// </summary>
        public static string Serializable(object obj)
        {
            return MelteLio.Common.Helper.Json.ToJson(obj);
        }
    }
}
