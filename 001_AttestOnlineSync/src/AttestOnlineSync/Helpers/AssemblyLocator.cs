/*
 * Records every assembly loaded into the application domain under its full name. When resolution
 * fails, it answers from that record. For a missing AdkNet4Wrapper assembly, it searches for the
 * DLL in the configured program folders.
 */
using BELNOLIO.Adk;
using BELNOLIO.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

using Settings = AttestOnlineSync.Properties.Settings;


namespace AttestOnlineSync.Helpers
{
    public static class AssemblyLocator
    {
        static Dictionary<string, Assembly> assemblies;

        /// <summary>
        /// The dictionary is created before the handlers are attached, so neither handler ever
        /// locks a null object.
        /// </summary>
        public static void Init()
        {
            assemblies = new Dictionary<string, Assembly>();
            AppDomain.CurrentDomain.AssemblyLoad += CurrentDomain_AssemblyLoad;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// On a cache miss, only names containing "AdkNet4Wrapper," trigger a file search; any
        /// other miss returns null.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assembly;
            bool cached;
            lock (assemblies)
                cached = assemblies.TryGetValue(args.Name, out assembly);
            if (!cached)
            {
                if (args.Name.Contains("AdkNet4Wrapper,"))
                {
                    return TryLoadAdminDLL("AdkNet4Wrapper.dll");
                }
            }
            return assembly;
        }

        private static Assembly TryLoadAdminDLL(string dllfile)
        {
            try
            {
                // Folders are tried in this order: the application setting, the global program
                // path, then the ADK program path. The first folder that holds the file wins. An
                // exception from any getter also ends the search with null.
                string[] paths = new string[] {
                    Settings.Default.AdkDllPath,
                    Globals.Instance.Settings.ProgramPath,
                    AdkUtils.GetProgramPath()};

                foreach (var p in paths)
                {
                    if (!string.IsNullOrEmpty(p))
                    {
                        string path = System.IO.Path.Combine(p, dllfile);
                        if (System.IO.File.Exists(path))
                        {
                            LogController.Log.Debug(path);
                            // The assembly name is read from the file, then loaded by that name.
                            return System.Reflection.Assembly.Load(System.Reflection.AssemblyName.GetAssemblyName(path));
                        }
                    }
                }                
            }
            catch (Exception) { }
            
            return null;
        }

        /// <summary>
        /// This keeps the cache filled with everything loaded after Init, whatever the reason for
        /// the load.
        /// </summary>
        private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            Assembly asm = args.LoadedAssembly;
            lock (assemblies)
                assemblies[asm.FullName] = asm;
        }
    }
}
