// Stand-in for NewLife.Linq (the NewLife library's LINQ extensions), written from this project's one caller
// (T_CmsNode.ChangeOrder); it hands on to System.Linq.
using System;
using System.Collections.Generic;

namespace NewLife.Linq
{
    public static class Enumerable
    {
        public static IEnumerable<T> Where<T>(this IEnumerable<T> source, Func<T, Boolean> predicate)
        {
            return System.Linq.Enumerable.Where(source, predicate);
        }

        public static IEnumerable<T> OrderBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return System.Linq.Enumerable.OrderBy(source, keySelector);
        }
    }
}
