/*
 * Converts objects to and from JSON with Newtonsoft, using the same settings both ways. Dates use
 * one fixed format, and reference loops are skipped instead of throwing.
 */
using Newtonsoft.Json;

namespace MelteLio.Common.Helper
{
    /// <summary>
    /// JSON of the entities, pagers and AJAX replies; dates as "yyyy-MM-dd HH:mm:ss".
    /// </summary>
    public static class Json
    {
        static JsonSerializerSettings Settings(bool indented)
        {
            return new JsonSerializerSettings
            {
                DateFormatString = "yyyy-MM-dd HH:mm:ss",
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                Formatting = indented ? Formatting.Indented : Formatting.None
            };
        }

        public static string ToJson(this object obj, bool indented = false)
        {
            return JsonConvert.SerializeObject(obj, Settings(indented));
        }

        public static T ToObject<T>(string json)
        {
            // This uses the same date format as ToJson, so its output reads back.
            return JsonConvert.DeserializeObject<T>(json, Settings(false));
        }
    }
}
