/*
 * Converts snake_case names to camelCase by upper-casing each lowercase letter after an underscore
 * and dropping the underscore, so "user_name" becomes "userName".
 */
using System;
using System.Text.RegularExpressions;

namespace Catcher.Functional
{
    public class FieldNameTranslate
    {
        static Regex reg = new Regex(@"(?<char>\x5f[a-z])");
        public static string toCamel(string name)
        {
            var ms = reg.Matches(name);
            foreach (Match m in ms)
            {
                var a = m.Groups["char"].Value;
                var b = a.Trim('_');
                b = b.ToUpper();
                name = name.Replace(a, b);
            }

            return name;
        }
    }
}
