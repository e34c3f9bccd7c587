using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Singletons
{
    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal sealed class LocalizedStrings
    {
        /// <summary>
        /// Created on first use and cached, with no lock around the check.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal LocalizedStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Two threads may both find it null; each builds an equal manager, and the last
                // write wins.
                if (resourceMan == null)
                {
                    resourceMan = SelfInstanceHolder077.InvokeStatic(ResourceStrings.Get(32123), SingletonHolder0052.Invoke(SingletonHolder058.InvokeStatic(typeof(LocalizedStrings).TypeHandle)));
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
