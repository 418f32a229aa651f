/*
 * Small shared helpers: console logging, exception logs tagged with a place name, toasts through
 * UserDialogs, and enum parsing.
 */
using System;
using Acr.UserDialogs;

namespace com.cydavia.handbags_designs.Helpers
{
    public static class HelperMethods
    {
        public static void WriteLog(string message)
        {
            Console.WriteLine(message);
        }

        public static void WriteException(Exception e, string place)
        {
            WriteLog($"{place}: {e}");
        }

        public static void Toast(string message)
        {
            UserDialogs.Instance.Toast(message);
        }

        /// <summary>
        /// Matches case-sensitively; a name that is not in T, or null, throws.
        /// </summary>
        public static T ParseEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value);
        }
    }
}
