using System;
using System.IO;
using System.Xml.Serialization;
using CommonLibrary.Classes;

namespace CommonLibrary.BaseClasses
{
    /// <summary>
    /// Settings of one kind T, one instance per program run. They are kept per user in the
    /// application data folder, in an XML file named after T, so saved values survive a restart.
    /// </summary>
    public class BaseSettings<T> where T : BaseSettings<T>, new()
    {
        private static T instance;

        /// <summary>
        /// The one instance of T: loaded from the user's settings file if there is one, else new
        /// with its defaults.
        /// </summary>
        public static T GetSettings()
        {
            if (instance == null)
            {
                instance = Load() ?? new T();
            }
            return instance;
        }

        /// <summary>
        /// Writes these settings to the user's settings file.
        /// </summary>
        public void Save()
        {
            string file = GetFileName();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, this);
            }
        }

        private static T Load()
        {
            string file = GetFileName();
            if (File.Exists(file))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(file))
                    {
                        return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException ex)
                {
                    // A damaged file gives the defaults, and the next Save replaces it.
                    Log.Write(ex, Log.LogLevels.Warning);
                }
            }
            return null;
        }

        private static string GetFileName()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                ProgrammInfo.Instance.Product, typeof(T).FullName + ".xml");
        }
    }
}
