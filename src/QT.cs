/*
 * Converts between strings and the '\0'-ended char arrays used as the parser buffer HH.s.
 */
using System;
using System.Linq;
using System.Text;

namespace JSQ
{
    class QT
    {
        /// <summary>
        /// Reads the array up to its first '\0', as StringToSz ends it.
        /// </summary>
        public static string SzToString(char[] array)
        {
            StringBuilder sbBuilder = new StringBuilder();
            for (int i = 0; i < array.Length && array[i] != '\0'; i++) sbBuilder.Append(array[i]);
            return sbBuilder.ToString();
        }
        /// <summary>
        /// Copies s into a and ends it with '\0', so a needs room for s plus one. When text longer
        /// than two characters starts with a sign followed by a bracket or another sign, a leading
        /// 0 is added, so "-(2+3)" is read as 0-(2+3).
        /// </summary>
        public static void StringToSz(char[] a, String s)
        {
            if (s.Length > 2)             //对于-0.5或负数进行处理
            {
                if ((s[0] == '+' || s[0] == '-') && (s[1] == '(' || s[1] == '[' || s[1] == '{' || s[1] == '+' || s[1] == '-'))
                    s = "0" + s;
            }
            for (int i = 0; i < s.Length; i++) a[i] = s[i];
            a[s.Length] = '\0';
        }
    }
}
