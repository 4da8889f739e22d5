/*
 * Collects every setting of each class named Settings deriving from SettingsBase, in the executing
 * assembly and the assemblies it references, as "Name: value" strings.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;

namespace BELNOLIO.Helpers
{
    public class SolutionHelper
    {
        public static List<string> GetSettings()
        {
            var assemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies().ToList();
            // The executing assembly is not among its own references, so it is added by hand.
            assemblies.Add(Assembly.GetExecutingAssembly().GetName());
            List<string> l = new List<string>();
            foreach (var assembly in assemblies)
            {
                try
                {
                    foreach (var type in Assembly.Load(assembly).GetTypes())
                    {
                        try
                        {
                            if (type.Name == "Settings" && typeof(SettingsBase).IsAssignableFrom(type))
                            {
                                PropertyInfo defaultInstanceInfo = type.GetProperty("Default");
                                // Reads the static Default property to get the live instance, so
                                // the values listed are the current ones.
                                SettingsBase settings = (SettingsBase)defaultInstanceInfo.GetValue(null, null);
                                foreach (SettingsProperty setting in settings.Properties)
                                {
                                    l.Add(string.Format("{0}: {1}", setting.Name, settings[setting.Name]));
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
            // Assemblies that fail to load and types that fail to read are skipped silently, so
            // the list can be partial or empty.
            return l;
        }
    }
}
