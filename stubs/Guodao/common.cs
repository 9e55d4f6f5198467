// Stand-in for the Guodao library (its maker's utilities, not served by any registry):
// the emptiness checks and sequence helpers that Catcher calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Guodao
{
    public static class common
    {
        /// <summary>null, an empty string and an empty collection are empty.</summary>
        public static bool IsEmpty(this object o)
        {
            if (o == null)
                return true;
            if (o is string s)
                return s.Length == 0;
            if (o is IEnumerable e)
                return !e.GetEnumerator().MoveNext();
            return false;
        }

        public static bool IsNotEmpty(this object o)
        {
            return !IsEmpty(o);
        }

        public static IEnumerable<TResult> Map<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            return source.Select(selector);
        }

        public static IEnumerable<T> Filter<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.Where(predicate);
        }

        public static string Join(this IEnumerable<string> source, string separator)
        {
            return string.Join(separator, source);
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }

        public static bool In<T>(this T value, IEnumerable<T> list)
        {
            return list.Contains(value);
        }

        /// <summary>Whether value is one of the entries of a separated list such as "id,extname,title".</summary>
        public static bool In(this string value, string list, char separator = ',')
        {
            return list.Split(separator).Contains(value);
        }

        public static bool NotIn<T>(this T value, IEnumerable<T> list)
        {
            return !value.In(list);
        }

        public static bool NotIn(this string value, string list, char separator = ',')
        {
            return !value.In(list, separator);
        }

        public static string ToJson(this object o)
        {
            return JsonConvert.SerializeObject(o);
        }

        /// <summary>The text read as a date, as yyyy-MM-dd; "" when it is no date.</summary>
        public static string FormatDate(this string s)
        {
            var text = Regex.Replace(s.Trim(), @"[年月./]", "-").Replace("日", "");
            if (Regex.IsMatch(text, @"^\d{8}$"))
                text = text.Insert(6, "-").Insert(4, "-");
            DateTime dt;
            if (DateTime.TryParseExact(text, "yyyy-M-d", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt.ToString("yyyy-MM-dd");
            return "";
        }
    }
}
