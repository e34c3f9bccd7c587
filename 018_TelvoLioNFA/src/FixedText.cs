using System;

namespace TelvoLio.NFA
{
    // Named texts (prompt captions and the NFA document folder and file names) whose values are
    // not shipped with the project. Every read says so plainly.
    internal static class FixedText
    {
        public static string Ask => throw Missing(nameof(Ask));
        public static string Home => throw Missing(nameof(Home));
        public static string NFA => throw Missing(nameof(NFA));
        public static string NFA_PDF => throw Missing(nameof(NFA_PDF));
        public static string NFA_IIF => throw Missing(nameof(NFA_IIF));
        public static string NFAs => throw Missing(nameof(NFAs));

        private static NotSupportedException Missing(string name) => new NotSupportedException("text FixedText." + name + " is not shipped");
    }
}
