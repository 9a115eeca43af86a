using System;
using System.Reflection;

namespace CommonLibrary.Classes
{
    /// <summary>
    /// The running program's identity, read from its assembly's attributes.
    /// </summary>
    public class ProgrammInfo
    {
        public static readonly ProgrammInfo Instance = new ProgrammInfo();

        private readonly Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

        public string Title
        {
            get { return Read<AssemblyTitleAttribute>(a => a.Title, Product); }
        }

        public string Description
        {
            get { return Read<AssemblyDescriptionAttribute>(a => a.Description, string.Empty); }
        }

        public string Product
        {
            get { return Read<AssemblyProductAttribute>(a => a.Product, assembly.GetName().Name); }
        }

        public string Copyright
        {
            get { return Read<AssemblyCopyrightAttribute>(a => a.Copyright, string.Empty); }
        }

        public string VersionAsStr
        {
            get { return assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Returns the value that the selector takes from the assembly's attribute of type T, or
        /// missing when the assembly has no such attribute.
        /// </summary>
        private string Read<T>(Func<T, string> value, string missing) where T : Attribute
        {
            T attribute = (T)Attribute.GetCustomAttribute(assembly, typeof(T));
            return attribute != null ? value(attribute) : missing;
        }
    }
}
