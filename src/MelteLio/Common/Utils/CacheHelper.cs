using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;

namespace MelteLio.Common.Utils
{
    /// <summary>
    /// The application cache (HttpRuntime.Cache) by key.
    /// </summary>
    public class CacheHelper
    {
        public static object Get(string key)
        {
            return HttpRuntime.Cache.Get(key);
        }

        /// <summary>
        /// Keeps value for the given seconds (ConfigHelper.cacheTime when not given); a null value is not kept.
        /// </summary>
        public static void Insert(string key, object value, int seconds = -1)
        {
            if (value == null) return;
            HttpRuntime.Cache.Insert(key, value, null, DateTime.Now.AddSeconds(seconds < 0 ? ConfigHelper.cacheTime : seconds), System.Web.Caching.Cache.NoSlidingExpiration);
        }

        public static void Remove(string key)
        {
            HttpRuntime.Cache.Remove(key);
        }

        public static void RemoveByStartsWith(string prefix)
        {
            var keys = new List<string>();
            foreach (DictionaryEntry item in HttpRuntime.Cache)
            {
                if (item.Key.ToString().StartsWith(prefix)) keys.Add(item.Key.ToString());
            }
            keys.ForEach(Remove);
        }
    }
}
