// The entry points of the native library behind PDFLibrary's drawing and encryption calls
// (PDFLibrary.Drawing.cs), each bound to its export "DPL" + name when first called.
using System;
using System.Runtime.InteropServices;

namespace Singletons
{
    internal sealed partial class LibraryLoader
    {
        internal delegate int Native_i_d_d_d_d_i__i(int p0, double p1, double p2, double p3, double p4, int p5);

        private Native_i_s_s_i_i__i _Encrypt;
        private Native_i_i_i_i_i_i_i_i_i__i _EncodePermissions;
        private Native_i_d_d_d_d__i _DrawImage;
        private Native_i_d_d_d_d_i__i _DrawBox;

        // Bound on first use, like the constructor's binds: a missing export stays unbound.
        public int Encrypt(int p0, string p1, string p2, int p3, int p4)
        {
            if (_Encrypt == null) _Encrypt = Bind<Native_i_s_s_i_i__i>("DPLEncrypt");
            return _Encrypt(p0, p1, p2, p3, p4);
        }

        public int EncodePermissions(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8)
        {
            if (_EncodePermissions == null) _EncodePermissions = Bind<Native_i_i_i_i_i_i_i_i_i__i>("DPLEncodePermissions");
            return _EncodePermissions(p0, p1, p2, p3, p4, p5, p6, p7, p8);
        }

        public int DrawImage(int p0, double p1, double p2, double p3, double p4)
        {
            if (_DrawImage == null) _DrawImage = Bind<Native_i_d_d_d_d__i>("DPLDrawImage");
            return _DrawImage(p0, p1, p2, p3, p4);
        }

        public int DrawBox(int p0, double p1, double p2, double p3, double p4, int p5)
        {
            if (_DrawBox == null) _DrawBox = Bind<Native_i_d_d_d_d_i__i>("DPLDrawBox");
            return _DrawBox(p0, p1, p2, p3, p4, p5);
        }
    }
}
