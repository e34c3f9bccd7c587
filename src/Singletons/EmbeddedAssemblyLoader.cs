using System;

namespace Singletons
{
    /// <summary>
    /// Resolves bundled libraries at runtime from resources in the running assembly.
    /// </summary>
    internal sealed class EmbeddedAssemblyLoader
    {
        private static readonly System.Reflection.Assembly loadedAssembly;

        /// <summary>
        /// Both resolve handlers are registered before loadedAssembly is assigned, so a resolve
        /// request raised during the load below sees it still null.
        /// </summary>
        static EmbeddedAssemblyLoader()
        {
            SingletonHolder059.Invoke(SelfInstanceHolder054.InvokeStatic(), new System.ResolveEventHandler(ResolveFromLoaded));
            SelfInstanceHolder056.Invoke(SelfInstanceHolder054.InvokeStatic(), new System.ResolveEventHandler(ResolveEmbedded));
            System.Reflection.Assembly assembly = DefaultHolder100.InvokeStatic();
            string resourceName = GetResourceName(assembly);
            // This runs once per AppDomain, so a failure here surfaces as a type initializer
            // exception on first use of the class.
            loadedAssembly = SingletonHolder137.InvokeStatic(resourceName);
        }

        public EmbeddedAssemblyLoader()
        {
        }

        /// <summary>
        /// The empty body exists only so callers can force the static constructor to run early.
        /// </summary>
        internal static void Preload()
        {
        }

        /// <summary>
        /// Only a request whose name matches this assembly's resource name is served, and every
        /// other request returns null so other handlers can try.
        /// </summary>
        private static System.Reflection.Assembly ResolveEmbedded(object sender, System.ResolveEventArgs args)
        {
            System.Reflection.Assembly assembly = DefaultHolder100.InvokeStatic();
            string resourceName = GetResourceName(assembly);
            if (InstanceHolder127.Invoke(SharedHolder129.Invoke(args), resourceName))
            {
                System.IO.Stream stream = InstanceHolder58.Invoke(assembly, resourceName);
                // Each call decompresses the stream again, so repeated requests build separate
                // assembly instances.
                byte[] data = Decompressor.Decompress(97L, stream);
                return SelfInstanceHolder023.InvokeStatic(data);
            }
            return null;
        }

        /// <summary>
        /// Keeps the assembly's simple name, the text before the first comma, then combines it with
        /// an ampersand.
        /// </summary>
        private static string GetResourceName(System.Reflection.Assembly assembly)
        {
            string name = SharedHolder78.Invoke(assembly);
            int index = SharedHolder99.Invoke(name, ',');
            if (index >= 0)
            {
                name = SelfInstanceHolder133.Invoke(name, 0, index);
            }
            return SelfInstanceHolder029.InvokeStatic(name, '&');
        }

        private static System.Reflection.Assembly ResolveFromLoaded(object sender, System.ResolveEventArgs args)
        {
            // When nothing was loaded, both branches return null, and a loaded assembly is
            // returned only if it lists the requested name.
            if (loadedAssembly != null)
            {
                foreach (string name in SharedHolder10.Invoke(loadedAssembly))
                {
                    if (SingletonHolder0632.InvokeStatic(name, SharedHolder129.Invoke(args)))
                    {
                        return loadedAssembly;
                    }
                }
                return null;
            }
            return loadedAssembly;
        }
    }
}
