/*
 * String extensions: antiSpace collapses runs of spaces, though not tabs, to one space, and
 * antiNewLine turns each CR/LF run into one space, so "a\r\n\r\nb" becomes "a b".
 */
using System;
using System.Text.RegularExpressions;

namespace Catcher.Functional
{
    public static class StringFix
    {
        public static string antiSpace(this string s)
        {
            Regex reg = new Regex(@"\x20+");
            return reg.Replace(s, " ");
        }


        public static string antiNewLine(this string s)
        {
            Regex reg = new Regex(@"[\r\n]+");
            return reg.Replace(s, " ");
        }
    }
}
