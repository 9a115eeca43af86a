/*
 * Turns any object into multi-line text via reflection: first its type name, then each public
 * property's name and value.
 */
using System;
using System.Reflection;
using System.Text;

namespace LogLibrary
{
    public static class LogObjectParser
    {
        /// <summary>
        /// Parsing for use for debug
        /// </summary>
        public static string Parse(object o)
        {
            // o must not be null, since GetType is called on it.
            StringBuilder str = new StringBuilder();

            str.AppendLine("");
            str.AppendLine(String.Format("\t\tLoged object :: {0}", o.GetType().Name));

            Type type = o.GetType();
            foreach (PropertyInfo pi in type.GetProperties())
            {
                str.AppendLine(String.Format("\t\t{0} :: {1}", pi.Name, pi.GetValue(o, null)));
            }

            return str.ToString();
        }
    }
}
