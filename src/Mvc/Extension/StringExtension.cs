/*
 * Uppercases the first character and keeps the rest as it is. An empty string throws
 * IndexOutOfRangeException, which the handlers in UriRoute catch.
 */
using System;


namespace Mvc.Extension
{
    public static class StringExtension
    {
        public static string UpperCaseFirst(this string str)
        {
            return Char.ToUpper(str[0]) + str.Substring(1);
        }
    }
}
