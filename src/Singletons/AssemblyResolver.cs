/*
 * Loads an assembly stored as a compressed manifest resource of this assembly and sends resource
 * lookups to it. The static constructor registers an AssemblyResolve handler that answers only the
 * name built by getResourceName, plus a ResourceResolve handler. It then loads that name, and the
 * first handler must answer that load.
 */
using System;
using System.IO;
using System.Reflection;

#pragma warning disable 1591

namespace Singletons
{
    internal sealed class AssemblyResolver
    {
        static readonly Assembly resourceAssembly;

        static AssemblyResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (o, e) =>
                {
                    Assembly thisAssembly = Assembly.GetExecutingAssembly();
                    string resourceName = getResourceName(thisAssembly);

                    if (e.Name == resourceName)
                    {
                        Stream stream = thisAssembly.GetManifestResourceStream(resourceName);

                        byte[] bytes = Inflater.Inflate(97L, stream);

                        return Assembly.Load(bytes);
                    }

                    return null;
                };

            AppDomain.CurrentDomain.ResourceResolve += (o, e) =>
                {
                    // Until resourceAssembly is assigned, every resource lookup falls through to
                    // null.
                    if (resourceAssembly != null)
                    {
                        foreach (string x in resourceAssembly.GetManifestResourceNames())
                            if (x == e.Name) return resourceAssembly;

                        return null;
                    }
                    else return null;
                };


            Assembly thisAss = Assembly.GetExecutingAssembly();
            string resName = getResourceName(thisAss);
            resourceAssembly = Assembly.Load(resName);
        }

        /// <summary>
        /// Calling it only forces the static constructor to run, at most once per app domain.
        /// </summary>
        internal static void Touch()
        {
        }

        static string getResourceName(Assembly assy)
        {
            string fullName = assy.FullName;
            int commaIdx = fullName.IndexOf(',');
            if (commaIdx >= 0) fullName = fullName.Substring(0, commaIdx);

            return fullName + '&';
        }
    }
}
