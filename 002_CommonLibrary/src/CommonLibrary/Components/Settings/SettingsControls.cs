using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CommonLibrary.Components.Settings
{
    /// <summary>
    /// The pages of the settings dialog.
    /// </summary>
    public static class SettingsControls
    {
        private static Dictionary<Type, BaseSettingsControl> controls;

        /// <summary>
        /// One instance of every concrete settings page of this library and of the program, in
        /// Index order. The same instances serve until a dialog has disposed one of them with
        /// itself; then all are made anew.
        /// </summary>
        public static Dictionary<Type, BaseSettingsControl> GetSettingsControls()
        {
            if (controls == null || controls.Values.Any(c => c.IsDisposed))
            {
                if (controls != null)
                {
                    foreach (BaseSettingsControl c in controls.Values)
                    {
                        c.Dispose();
                    }
                }

                Assembly library = typeof(BaseSettingsControl).Assembly;
                List<BaseSettingsControl> pages = new List<BaseSettingsControl>();
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly == library || assembly.GetReferencedAssemblies().Any(a => a.FullName == library.FullName))
                    {
                        foreach (Type type in assembly.GetTypes())
                        {
                            if (type.IsSubclassOf(typeof(BaseSettingsControl)) && !type.IsAbstract)
                            {
                                pages.Add((BaseSettingsControl)Activator.CreateInstance(type));
                            }
                        }
                    }
                }
                controls = pages.OrderBy(c => c.Index).ToDictionary(c => c.GetType());
            }
            return controls;
        }
    }
}
