using System;

namespace DataAccess
{
    // The built-in logo image of the PDF forms (a resource of the program; the program's resources are not shipped).
    internal static class LogoImages
    {
        public static byte[] DefaultLogo() => throw new NotSupportedException("the built-in logo image resource is not shipped");
    }
}
