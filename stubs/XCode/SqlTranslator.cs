// Stand-in for the XCode ORM's database layer: turns the T-SQL forms that this project's SQL strings use into
// SQLite, so the project's own SQL text can stay as it is. Only the forms the callers really use are handled:
// select top N, alias = expr select items, getdate(), isnull(, convert(type, x[, 112 | 23]), left(, charindex(,
// datediff(day, ..), + next to a string literal, [db].[dbo]. / dbo. prefixes, for xml path('') lists and
// update ... from <the same table> [alias].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace XCode.DataAccessLayer
{
    static class SqlTranslator
    {
        const RegexOptions I = RegexOptions.IgnoreCase;

        public static String Translate(String sql)
        {
            if (String.IsNullOrEmpty(sql)) return sql;
            // String literals are set aside as \u0001N\u0002 so nothing inside them is touched.
            var literals = new List<String>();
            var code = Regex.Replace(sql, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0002"; });

            code = Regex.Replace(code, @"(?:(?:\[[^\]]+\]|\w+)\.)?(?:\[dbo\]|\bdbo)\.", "", I);
            code = Regex.Replace(code, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", I);
            code = Regex.Replace(code, @"\bisnull\s*\(", "ifnull(", I);
            code = Regex.Replace(code, @"\u0002\s*\+", "\u0002 ||");
            code = Regex.Replace(code, @"\+\s*\u0001", "|| \u0001");
            code = Call(code, "convert", a =>
            {
                var style = a.Count > 2 ? a[2].Trim() : "";
                if (style == "112") return "strftime('%Y%m%d', " + a[1] + ")";
                if (style == "23") return "strftime('%Y-%m-%d', " + a[1] + ")";
                return "cast(" + a[1] + " as " + (Regex.IsMatch(a[0], "char|text", I) ? "text" : a[0]) + ")";
            });
            code = Call(code, "left", a => "substr(" + a[0] + ", 1, " + a[1] + ")");
            code = Call(code, "charindex", a => "instr(" + a[1] + ", " + a[0] + ")");
            code = Call(code, "datediff", a => Regex.IsMatch(a[0], @"^\s*(day|dd|d)\s*$", I)
                ? "cast(julianday(date(" + a[2] + ")) - julianday(date(" + a[1] + ")) as integer)" : null);
            code = Batches(code);
            code = Selects(code);
            code = UpdateFrom(code);

            return Regex.Replace(code, "\u0001(\\d+)\u0002", m => literals[Int32.Parse(m.Groups[1].Value)]);
        }

        /// <summary>Rewrites each call of a function (innermost first) from its argument list; null keeps the call.</summary>
        static String Call(String code, String name, Func<List<String>, String> rewrite)
        {
            var matches = Regex.Matches(code, @"\b" + name + @"\s*\(", I).Cast<Match>().Reverse().ToList();
            foreach (var m in matches)
            {
                var args = new List<String>();
                Int32 depth = 0, start = m.Index + m.Length, end = -1;
                for (var i = start; i < code.Length && end < 0; i++)
                {
                    var c = code[i];
                    if (c == '(') depth++;
                    else if (c == ')' && depth-- == 0) { args.Add(code.Substring(start, i - start)); end = i; }
                    else if (c == ',' && depth == 0) { args.Add(code.Substring(start, i - start)); start = i + 1; }
                }
                if (end < 0) continue;
                var text = rewrite(args);
                if (text != null) code = code.Substring(0, m.Index) + text + code.Substring(end + 1);
            }
            return code;
        }

        /// <summary>The end of the scope that starts at start: the ")" closing it, a top-level union, or the end.</summary>
        static Int32 ScopeEnd(String code, Int32 start, out Int32 from)
        {
            from = -1;
            var depth = 0;
            for (var i = start; i < code.Length; i++)
            {
                var c = code[i];
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) return i;
                else if (depth == 0 && (c == ';' || IsWord(code, i, "union"))) return i;
                else if (depth == 0 && from < 0 && IsWord(code, i, "from")) from = i;
            }
            return code.Length;
        }

        static Boolean IsWord(String code, Int32 i, String word)
        {
            return String.Compare(code, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !IsIdent(code[i - 1])) && (i + word.Length >= code.Length || !IsIdent(code[i + word.Length]));
        }

        static Boolean IsIdent(Char c) { return Char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '\u0002'; }

        /// <summary>A batch of selects one after another becomes statements separated by ";".</summary>
        static String Batches(String code)
        {
            var depth = 0;
            for (var i = 0; i < code.Length; i++)
            {
                if (code[i] == '(') depth++;
                else if (code[i] == ')') depth--;
                else if (depth == 0 && IsWord(code, i, "select")
                    && !Regex.IsMatch(code.Substring(0, i), @"(^|;|\bunion|\ball)\s*$", I)) code = code.Insert(i++, "; ");
            }
            return code;
        }

        /// <summary>Per select (innermost first): top N -> limit N, name = expr (or 'name' = expr) -> expr as name, for xml path('') -> group_concat.</summary>
        static String Selects(String code)
        {
            var starts = Regex.Matches(code, @"\bselect\b", I).Cast<Match>().Select(m => m.Index + m.Length).Reverse().ToList();
            foreach (var start in starts)
            {
                var head = Regex.Match(code.Substring(start), @"^\s*top\s*\(?\s*(\d+)\s*\)?\s", I);
                if (head.Success) code = code.Remove(start, head.Length).Insert(start, " ");
                Int32 from;
                var end = ScopeEnd(code, start, out from);
                var listEnd = from < 0 ? end : from;

                var items = Split(code.Substring(start, listEnd - start));
                var list = String.Join(",", items.Select(item =>
                {
                    var m = Regex.Match(item, @"^(\s*)(\[[^\]]+\]|\u0001\d+\u0002|[^\s=,()\[\]\u0001\u0002.]+)\s*=(?![=<>])\s*(.*?)(\s*)$", RegexOptions.Singleline);
                    return m.Success ? m.Groups[1].Value + m.Groups[3].Value + " as " + m.Groups[2].Value + m.Groups[4].Value : item;
                }));
                var tail = code.Substring(listEnd, end - listEnd);
                var xml = Regex.Match(tail, @"\bfor\s+xml\s+path\s*\(\s*\u0001\d+\u0002\s*\)\s*$", I);
                if (xml.Success)
                {
                    list = " group_concat(" + list + ", '') ";
                    tail = tail.Substring(0, xml.Index);
                }
                if (head.Success) tail = tail.TrimEnd() + " limit " + head.Groups[1].Value + " ";
                code = code.Substring(0, start) + list + tail + code.Substring(end);
            }
            return code;
        }

        /// <summary>Splits at the commas outside parentheses.</summary>
        static List<String> Split(String text)
        {
            var parts = new List<String>();
            Int32 depth = 0, start = 0;
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                else if (text[i] == ',' && depth == 0) { parts.Add(text.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        /// <summary>update T set ... from T [alias] where ... -> update T [as alias] set ... where ...</summary>
        static String UpdateFrom(String code)
        {
            var m = Regex.Match(code, @"^\s*update\s+(\[?(\w+)\]?)\s+set\b", I);
            if (!m.Success) return code;
            Int32 from;
            ScopeEnd(code, m.Index + m.Length, out from);
            if (from < 0) return code;
            var f = Regex.Match(code.Substring(from), @"^from\s+\[?(\w+)\]?(?:\s+(?:as\s+)?(?!where\b)(\w+))?\s*", I);
            if (!f.Success || !String.Equals(f.Groups[1].Value, m.Groups[2].Value, StringComparison.OrdinalIgnoreCase)) return code;
            var rest = code.Substring(from + f.Length);
            if (rest.Length > 0 && !Regex.IsMatch(rest, @"^where\b", I)) return code;
            var alias = f.Groups[2].Success ? " as " + f.Groups[2].Value : "";
            return code.Substring(0, m.Groups[1].Index + m.Groups[1].Length) + alias + code.Substring(m.Groups[1].Index + m.Groups[1].Length, from - m.Groups[1].Index - m.Groups[1].Length) + " " + rest;
        }
    }
}
