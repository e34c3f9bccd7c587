using System;

namespace Singletons
{
    /// <summary>
    /// Takes the result of GraveHolder.Invoke in a background FTP check pass (FtpBackgroundWorker). Its only caller tells
    /// nothing of what it does with it, so the call says so plainly.
    /// </summary>
    internal static class Larch
    {
        public static void Invoke(bool result)
        {
            throw new NotSupportedException("Larch.Invoke is not shipped");
        }
    }
}
