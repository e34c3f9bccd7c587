using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace TelvoLio.Core.UI
{
    /// <summary>Traces the entry into a method, or a message, of the class it was made for.</summary>
    public class MethodEntryLogger
    {
        private readonly string owner;

        public MethodEntryLogger(string owner)
        {
            this.owner = owner;
        }

        public void LogMethodEntry([CallerMemberName] string methodName = "")
        {
            Trace.WriteLine(owner + "." + methodName);
        }

        public void Info(string message)
        {
            Trace.WriteLine(owner + ": " + message);
        }
    }
}
