// The named entry points of the native library that the PDFLibrary wrapper calls (nativeDocument.Name),
// each bound to its export "DPL" + name when the library is loaded. The names and signatures are the
// ones the wrapper calls with; the export names follow the wrapper method that makes each call.
using System;
using System.Runtime.InteropServices;

namespace Singletons
{
    internal sealed partial class LibraryLoader
    {
        internal delegate int Native___i();
        internal delegate double Native_i__d(int p0);
        internal delegate int Native_i__i(int p0);
        internal delegate IntPtr Native_i__p(int p0);
        internal delegate int Native_i_d__i(int p0, double p1);
        internal delegate int Native_i_d_d__i(int p0, double p1, double p2);
        internal delegate int Native_i_d_d_d__i(int p0, double p1, double p2, double p3);
        internal delegate int Native_i_d_d_d_d__i(int p0, double p1, double p2, double p3, double p4);
        internal delegate int Native_i_d_d_d_d_d_d__i(int p0, double p1, double p2, double p3, double p4, double p5, double p6);
        internal delegate int Native_i_d_d_d_d_d_d_d_d__i(int p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8);
        internal delegate int Native_i_d_d_d_d_d_s_i__i(int p0, double p1, double p2, double p3, double p4, double p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, int p7);
        internal delegate int Native_i_d_d_d_d_i_d_i__i(int p0, double p1, double p2, double p3, double p4, int p5, double p6, int p7);
        internal delegate int Native_i_d_d_d_d_i_i__i(int p0, double p1, double p2, double p3, double p4, int p5, int p6);
        internal delegate int Native_i_d_d_d_d_i_i_i__i(int p0, double p1, double p2, double p3, double p4, int p5, int p6, int p7);
        internal delegate int Native_i_d_d_d_d_i_s_s_d_d_d_i__i(int p0, double p1, double p2, double p3, double p4, int p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, [MarshalAs(UnmanagedType.LPWStr)] string p7, double p8, double p9, double p10, int p11);
        internal delegate int Native_i_d_d_d_d_i_s_s_i_i__i(int p0, double p1, double p2, double p3, double p4, int p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, [MarshalAs(UnmanagedType.LPWStr)] string p7, int p8, int p9);
        internal delegate int Native_i_d_d_d_d_s_i__i(int p0, double p1, double p2, double p3, double p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, int p6);
        internal delegate int Native_i_d_d_d_d_s_i_d_i_i__i(int p0, double p1, double p2, double p3, double p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, int p6, double p7, int p8, int p9);
        internal delegate int Native_i_d_d_d_d_s_i_i__i(int p0, double p1, double p2, double p3, double p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, int p6, int p7);
        internal delegate int Native_i_d_d_d_d_s_i_i_i_i_i_d_d_d_d__i(int p0, double p1, double p2, double p3, double p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, int p6, int p7, int p8, int p9, int p10, double p11, double p12, double p13, double p14);
        internal delegate int Native_i_d_d_d_d_s_s_i__i(int p0, double p1, double p2, double p3, double p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, int p7);
        internal delegate int Native_i_d_d_i_d_d_d_d_s_s_d_d_d_i__i(int p0, double p1, double p2, int p3, double p4, double p5, double p6, double p7, [MarshalAs(UnmanagedType.LPWStr)] string p8, [MarshalAs(UnmanagedType.LPWStr)] string p9, double p10, double p11, double p12, int p13);
        internal delegate int Native_i_d_i__i(int p0, double p1, int p2);
        internal delegate IntPtr Native_i_d_i_i__p(int p0, double p1, int p2, int p3);
        internal delegate int Native_i_d_i_i_i_s__i(int p0, double p1, int p2, int p3, int p4, [MarshalAs(UnmanagedType.LPWStr)] string p5);
        internal delegate int Native_i_d_i_i_s__i(int p0, double p1, int p2, int p3, [MarshalAs(UnmanagedType.LPWStr)] string p4);
        internal delegate int Native_i_d_i_p__i(int p0, double p1, int p2, IntPtr p3);
        internal delegate double Native_i_d_s__d(int p0, double p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
        internal delegate int Native_i_d_s__i(int p0, double p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
        internal delegate double Native_i_d_s_i__d(int p0, double p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3);
        internal delegate int Native_i_d_s_i_i_s__i(int p0, double p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3, int p4, [MarshalAs(UnmanagedType.LPWStr)] string p5);
        internal delegate IntPtr Native_i_d_s_s__p(int p0, double p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3);
        internal delegate double Native_i_i__d(int p0, int p1);
        internal delegate int Native_i_i__i(int p0, int p1);
        internal delegate IntPtr Native_i_i__p(int p0, int p1);
        internal delegate int Native_i_i_d__i(int p0, int p1, double p2);
        internal delegate int Native_i_i_d_d__i(int p0, int p1, double p2, double p3);
        internal delegate int Native_i_i_d_d_d__i(int p0, int p1, double p2, double p3, double p4);
        internal delegate int Native_i_i_d_d_d_d__i(int p0, int p1, double p2, double p3, double p4, double p5);
        internal delegate int Native_i_i_d_i_d_d__i(int p0, int p1, double p2, int p3, double p4, double p5);
        internal delegate double Native_i_i_i__d(int p0, int p1, int p2);
        internal delegate int Native_i_i_i__i(int p0, int p1, int p2);
        internal delegate IntPtr Native_i_i_i__p(int p0, int p1, int p2);
        internal delegate int Native_i_i_i_d__i(int p0, int p1, int p2, double p3);
        internal delegate int Native_i_i_i_d_d__i(int p0, int p1, int p2, double p3, double p4);
        internal delegate int Native_i_i_i_d_d_d__i(int p0, int p1, int p2, double p3, double p4, double p5);
        internal delegate int Native_i_i_i_d_d_d_d__i(int p0, int p1, int p2, double p3, double p4, double p5, double p6);
        internal delegate int Native_i_i_i_d_d_d_d_d_d_d_d__i(int p0, int p1, int p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9, double p10);
        internal delegate int Native_i_i_i_d_i__i(int p0, int p1, int p2, double p3, int p4);
        internal delegate int Native_i_i_i_d_p__i(int p0, int p1, int p2, double p3, IntPtr p4);
        internal delegate double Native_i_i_i_i__d(int p0, int p1, int p2, int p3);
        internal delegate int Native_i_i_i_i__i(int p0, int p1, int p2, int p3);
        internal delegate IntPtr Native_i_i_i_i__p(int p0, int p1, int p2, int p3);
        internal delegate int Native_i_i_i_i_d__i(int p0, int p1, int p2, int p3, double p4);
        internal delegate IntPtr Native_i_i_i_i_d__p(int p0, int p1, int p2, int p3, double p4);
        internal delegate int Native_i_i_i_i_d_d_d_d__i(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7);
        internal delegate int Native_i_i_i_i_d_d_d_d_d__i(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7, double p8);
        internal delegate int Native_i_i_i_i_d_s__i(int p0, int p1, int p2, int p3, double p4, [MarshalAs(UnmanagedType.LPWStr)] string p5);
        internal delegate double Native_i_i_i_i_i__d(int p0, int p1, int p2, int p3, int p4);
        internal delegate int Native_i_i_i_i_i__i(int p0, int p1, int p2, int p3, int p4);
        internal delegate IntPtr Native_i_i_i_i_i__p(int p0, int p1, int p2, int p3, int p4);
        internal delegate int Native_i_i_i_i_i_d_d_d_d__i(int p0, int p1, int p2, int p3, int p4, double p5, double p6, double p7, double p8);
        internal delegate int Native_i_i_i_i_i_i__i(int p0, int p1, int p2, int p3, int p4, int p5);
        internal delegate int Native_i_i_i_i_i_i_d__i(int p0, int p1, int p2, int p3, int p4, int p5, double p6);
        internal delegate int Native_i_i_i_i_i_i_d_d_d__i(int p0, int p1, int p2, int p3, int p4, int p5, double p6, double p7, double p8);
        internal delegate int Native_i_i_i_i_i_i_d_d_d_d__i(int p0, int p1, int p2, int p3, int p4, int p5, double p6, double p7, double p8, double p9);
        internal delegate int Native_i_i_i_i_i_i_i__i(int p0, int p1, int p2, int p3, int p4, int p5, int p6);
        internal delegate int Native_i_i_i_i_i_i_i_d__i(int p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7);
        internal delegate int Native_i_i_i_i_i_i_i_d_d_d__i(int p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7, double p8, double p9);
        internal delegate int Native_i_i_i_i_i_i_i_d_d_d_d__i(int p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7, double p8, double p9, double p10);
        internal delegate int Native_i_i_i_i_i_i_i_i_i__i(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);
        internal delegate int Native_i_i_i_i_s__i(int p0, int p1, int p2, int p3, [MarshalAs(UnmanagedType.LPWStr)] string p4);
        internal delegate int Native_i_i_i_s__i(int p0, int p1, int p2, [MarshalAs(UnmanagedType.LPWStr)] string p3);
        internal delegate int Native_i_i_i_s_s__i(int p0, int p1, int p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4);
        internal delegate int Native_i_i_p__i(int p0, int p1, IntPtr p2);
        internal delegate int Native_i_i_s__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
        internal delegate IntPtr Native_i_i_s__p(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
        internal delegate int Native_i_i_s_d__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, double p3);
        internal delegate int Native_i_i_s_i__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3);
        internal delegate int Native_i_i_s_i_d__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3, double p4);
        internal delegate int Native_i_i_s_i_i_i_d_d_d_d_i__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3, int p4, int p5, double p6, double p7, double p8, double p9, int p10);
        internal delegate int Native_i_i_s_s__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3);
        internal delegate int Native_i_i_s_s_i__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, int p4);
        internal delegate int Native_i_i_s_s_s__i(int p0, int p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4);
        internal delegate int Native_i_p__i(int p0, IntPtr p1);
        internal delegate int Native_i_p_i__i(int p0, IntPtr p1, int p2);
        internal delegate int Native_i_p_p_i__i(int p0, IntPtr p1, IntPtr p2, int p3);
        internal delegate int Native_i_p_s__i(int p0, IntPtr p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
        internal delegate double Native_i_s__d(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        internal delegate int Native_i_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        internal delegate IntPtr Native_i_s__p(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1);
        internal delegate int Native_i_s_d__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, double p2);
        internal delegate int Native_i_s_d_d_d__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, double p2, double p3, double p4);
        internal delegate int Native_i_s_d_d_d_d_d_d_d_d_d_d_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9, double p10, double p11, int p12);
        internal delegate int Native_i_s_d_d_d_d_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, double p2, double p3, double p4, double p5, int p6);
        internal delegate int Native_i_s_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2);
        internal delegate IntPtr Native_i_s_i__p(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2);
        internal delegate int Native_i_s_i_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2, int p3);
        internal delegate int Native_i_s_i_i_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2, int p3, int p4);
        internal delegate IntPtr Native_i_s_i_i_i_i__p(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2, int p3, int p4, int p5);
        internal delegate int Native_i_s_i_i_i_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2, int p3, int p4, [MarshalAs(UnmanagedType.LPWStr)] string p5);
        internal delegate int Native_i_s_i_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, int p2, [MarshalAs(UnmanagedType.LPWStr)] string p3);
        internal delegate int Native_i_s_p_i_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, IntPtr p2, int p3, int p4);
        internal delegate int Native_i_s_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
        internal delegate IntPtr Native_i_s_s__p(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2);
        internal delegate int Native_i_s_s_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3);
        internal delegate IntPtr Native_i_s_s_i__p(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3);
        internal delegate int Native_i_s_s_i_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3, int p4);
        internal delegate IntPtr Native_i_s_s_i_i__p(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3, int p4);
        internal delegate int Native_i_s_s_i_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, int p3, [MarshalAs(UnmanagedType.LPWStr)] string p4);
        internal delegate int Native_i_s_s_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3);
        internal delegate int Native_i_s_s_s_i_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, int p4, int p5);
        internal delegate int Native_i_s_s_s_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4);
        internal delegate int Native_i_s_s_s_s_i__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, int p5);
        internal delegate int Native_i_s_s_s_s_s_s_s_s_s__i(int p0, [MarshalAs(UnmanagedType.LPWStr)] string p1, [MarshalAs(UnmanagedType.LPWStr)] string p2, [MarshalAs(UnmanagedType.LPWStr)] string p3, [MarshalAs(UnmanagedType.LPWStr)] string p4, [MarshalAs(UnmanagedType.LPWStr)] string p5, [MarshalAs(UnmanagedType.LPWStr)] string p6, [MarshalAs(UnmanagedType.LPWStr)] string p7, [MarshalAs(UnmanagedType.LPWStr)] string p8, [MarshalAs(UnmanagedType.LPWStr)] string p9);

        private int _session;

        /// <summary>The module handle of the loaded library; zero when it could not be loaded.</summary>
        public IntPtr LibraryHandle { get; private set; }

        /// <summary>Loads the library and binds every entry point it exports; a missing export stays unbound.</summary>
        public LibraryLoader(string dllFileName)
        {
            LibraryHandle = LoadLibrary(dllFileName);
            if (LibraryHandle == IntPtr.Zero)
                return;
            _cc1cf860b1485e073e30edb67c517ee66 = Bind<Native_i_i_i_s__i>("DPLSetEmbeddedFileStrProperty");
            _c41bbf9cdb65ccd9ad5275b46746b6465 = Bind<Native_i_d_d_d__i>("DPLSetFillColor");
            _ce15441ef66331c582028433ef19e85f0 = Bind<Native_i_d_d_d_d__i>("DPLSetFillColorCMYK");
            _c157e8d9b2042f1a9e3a458489b50ddeb = Bind<Native_i_s_d__i>("DPLSetFillColorSep");
            _ce6e0dedffbc9ea74208843a4bb68d765 = Bind<Native_i_s__i>("DPLSetFillShader");
            _cc30bc509ef27f21c03e16345f20de4b5 = Bind<Native_i_s__i>("DPLSetFillTilingPattern");
            _c18d092d74446ae361503ad9b17d53c2d = Bind<Native_i_i__i>("DPLSetFindImagesMode");
            _ca33c65902cac5d7053c93e70d80f8430 = Bind<Native_i_i__i>("DPLSetFontEncoding");
            _c27d8b1a4cbd568bae0ad5d7f38ee35ba = Bind<Native_i_i_i_i_i_i_i_i_i__i>("DPLSetFontFlags");
            _c834d88da17b079d3b0db66ffa091d141 = Bind<Native_i_i_i__i>("DPLSetFormFieldAlignment");
            _c7d446ab6b2ee6f2f57adfe9c59e59f56 = Bind<Native_i_i_i__i>("DPLSetFormFieldAnnotFlags");
            _c25dd26086d042e64e0004c33c54be420 = Bind<Native_i_i_d_d_d__i>("DPLSetFormFieldBackgroundColor");
            _cb311dc099367126dd3e2617b861b214a = Bind<Native_i_i_d_d_d_d__i>("DPLSetFormFieldBackgroundColorCMYK");
            _ca7a795fbbb00c6221a6baaeb9c419b6c = Bind<Native_i_i_d__i>("DPLSetFormFieldBackgroundColorGray");
            _c5768d1e66a8b8ea7c7bbff6804b5ee79 = Bind<Native_i_i_s_d__i>("DPLSetFormFieldBackgroundColorSep");
            _c42c9c5f372b8a096716537c87f8f324e = Bind<Native_i_i_d_d_d__i>("DPLSetFormFieldBorderColor");
            _ccd71fe187aa88a2a6592fb044e326955 = Bind<Native_i_i_d_d_d_d__i>("DPLSetFormFieldBorderColorCMYK");
            _cc0fa7b541918f83875f3755a2edf6303 = Bind<Native_i_i_d__i>("DPLSetFormFieldBorderColorGray");
            _c07c8850c2fa9dcffd79a50bc6989355f = Bind<Native_i_i_s_d__i>("DPLSetFormFieldBorderColorSep");
            _c25ea8636b7aed583dd02bcd46fcbd5e3 = Bind<Native_i_i_d_i_d_d__i>("DPLSetFormFieldBorderStyle");
            _c097784ef0fb03807385a2ddcd66913e8 = Bind<Native_i_i_d_d_d_d__i>("DPLSetFormFieldBounds");
            _c90f737734f25b9544a16ed52ee5b6647 = Bind<Native_i_i_i__i>("DPLSetFormFieldCalcOrder");
            _c07e8c61290006d24e487e0e10b807020 = Bind<Native_i_i_s__i>("DPLSetFormFieldCaption");
            _c17215748397d3b5105de2bdc885dbb69 = Bind<Native_i_i_i_i__i>("DPLSetFormFieldCheckStyle");
            _c581fed9623e1e5d90feb5cac02dc4e0b = Bind<Native_i_i_s__i>("DPLSetFormFieldChildTitle");
            _c50ffde81b773473cdcfc1bcb3260beda = Bind<Native_i_i_i_s_s__i>("DPLSetFormFieldChoiceSub");
            _c5ab6af31c3ed7939661448e2e940d676 = Bind<Native_i_i_i__i>("DPLSetFormFieldChoiceType");
            _cca7cf01179044f714299b87667f13647 = Bind<Native_i_i_d_d_d__i>("DPLSetFormFieldColor");
            _c236f1da6b0ae31de98b270ffc6b121e0 = Bind<Native_i_i_d_d_d_d__i>("DPLSetFormFieldColorCMYK");
            _c286abce491288d025f409f0afdc8e6a5 = Bind<Native_i_i_s_d__i>("DPLSetFormFieldColorSep");
            _c11c0141c24c29344358a75fb5eb36a32 = Bind<Native_i_i_i__i>("DPLSetFormFieldComb");
            _cfa8034afd4717c7389dc43948b94b856 = Bind<Native_i_i_s__i>("DPLSetFormFieldDefaultValue");
            _c24159d5b1b609c437a06fde7807a7b23 = Bind<Native_i_i_s__i>("DPLSetFormFieldDescription");
            _cd8bbab508d54062cc827c99b329a7fa8 = Bind<Native_i_i_i__i>("DPLSetFormFieldFlags");
            _caaebb0180cecd01462caf9fe3899a1d7 = Bind<Native_i_i_i__i>("DPLSetFormFieldFont");
            _c47c4e6cdb6c507cdc7c67f3de2476217 = Bind<Native_i_i_i__i>("DPLSetFormFieldHighlightMode");
            _c96dda76c3c72322de04e6393cfd587ac = Bind<Native_i_i_i_i__i>("DPLSetFormFieldIcon");
            _c4f4209c3d2e6d73f41b3f3feae70d610 = Bind<Native_i_i_i_i_i_i_i__i>("DPLSetFormFieldIconStyle");
            _c6fada10018ea35ac7f2ccbcf93219195 = Bind<Native_i_i_i__i>("DPLSetFormFieldMaxLen");
            _c06d6123e15b0c7d169f9156ff08ed819 = Bind<Native_i_i_i__i>("DPLSetFormFieldNoExport");
            _c2ec7ec19f1699690f150739016f134b5 = Bind<Native_i_i_i__i>("DPLSetFormFieldOptional");
            _c014db05c31774a426095a79eb3dc52fe = Bind<Native_i_i_i__i>("DPLSetFormFieldPage");
            _cb21d9c4c49a2164fa045198b641d986a = Bind<Native_i_i_i__i>("DPLSetFormFieldPrintable");
            _c0f3d7c222a4ad0a063bdd552d04600d8 = Bind<Native_i_i_i__i>("DPLSetFormFieldReadOnly");
            _caaa68c997b68cb4d20ffe931c9700ff0 = Bind<Native_i_i_i__i>("DPLSetFormFieldRequired");
            _c2b2b96b376f0fa4e67b94e7586d3afba = Bind<Native_i_i_s__i>("DPLSetFormFieldResetAction");
            _c22fbc5cddc5c6b67069a9cfc49105dad = Bind<Native_i_i_s_s__i>("DPLSetFormFieldRichTextString");
            _cb33e80eec26f11e6ce1ea94396807321 = Bind<Native_i_i_i__i>("DPLSetFormFieldRotation");
            _ca9df876b5ad2abba165682e9c4fb8bb0 = Bind<Native_i_i_i_i__i>("DPLSetFormFieldSignatureImage");
            _c7b652bb37d434484c2e2434b8b62ca40 = Bind<Native_i_i_i__i>("DPLSetFormFieldStandardFont");
            _c58cf351412d85415b3be7999954542ae = Bind<Native_i_i_s_s__i>("DPLSetFormFieldSubmitAction");
            _c88d0811daf1fc1faf968c8a9d6b68ca9 = Bind<Native_i_i_s_s_i__i>("DPLSetFormFieldSubmitActionEx");
            _SetFormFieldTabOrder = Bind<Native_i_i_i__i>("DPLSetFormFieldTabOrder");
            _SetFormFieldTextFlags = Bind<Native_i_i_i_i_i_i_i__i>("DPLSetFormFieldTextFlags");
            _SetFormFieldTextSize = Bind<Native_i_i_d__i>("DPLSetFormFieldTextSize");
            _SetFormFieldValue = Bind<Native_i_i_s__i>("DPLSetFormFieldValue");
            _SetFormFieldValueByTitle = Bind<Native_i_s_s__i>("DPLSetFormFieldValueByTitle");
            _SetFormFieldVisible = Bind<Native_i_i_i__i>("DPLSetFormFieldVisible");
            _SetGDIPlusFileName = Bind<Native_i_s__i>("DPLSetGDIPlusFileName");
            _SetGDIPlusOptions = Bind<Native_i_i_i__i>("DPLSetGDIPlusOptions");
            _SetHTMLBoldFont = Bind<Native_i_s_i__i>("DPLSetHTMLBoldFont");
            _SetHTMLBoldItalicFont = Bind<Native_i_s_i__i>("DPLSetHTMLBoldItalicFont");
            _SetHTMLItalicFont = Bind<Native_i_s_i__i>("DPLSetHTMLItalicFont");
            _SetHTMLNormalFont = Bind<Native_i_s_i__i>("DPLSetHTMLNormalFont");
            _ReturnObject = Bind<Native_i_i__p>("DPLReturnObject");
            _ExchangeObject = Bind<Native_i_p_p_i__i>("DPLExchangeObject");
            _SetHeaderCommentsFromObject = Bind<Native_i_p__i>("DPLSetHeaderCommentsFromObject");
            _ReleaseObject = Bind<Native_i_p__i>("DPLReleaseObject");
            _SetImageAsMask = Bind<Native_i_i__i>("DPLSetImageAsMask");
            _SetImageMask = Bind<Native_i_d_d_d_d_d_d__i>("DPLSetImageMask");
            _SetImageMaskCMYK = Bind<Native_i_d_d_d_d_d_d_d_d__i>("DPLSetImageMaskCMYK");
            _SetImageMaskFromImage = Bind<Native_i_i__i>("DPLSetImageMaskFromImage");
            _SetImageOptional = Bind<Native_i_i__i>("DPLSetImageOptional");
            _SetImageResolution = Bind<Native_i_i_i_i__i>("DPLSetImageResolution");
            _SetInformation = Bind<Native_i_i_s__i>("DPLSetInformation");
            _SetJPEGQuality = Bind<Native_i_i__i>("DPLSetJPEGQuality");
            _SetJavaScriptMode = Bind<Native_i_i__i>("DPLSetJavaScriptMode");
            _SetKerning = Bind<Native_i_s_i__i>("DPLSetKerning");
            _SetLineCap = Bind<Native_i_i__i>("DPLSetLineCap");
            _SetLineColor = Bind<Native_i_d_d_d__i>("DPLSetLineColor");
            _SetLineColorCMYK = Bind<Native_i_d_d_d_d__i>("DPLSetLineColorCMYK");
            _SetLineColorSep = Bind<Native_i_s_d__i>("DPLSetLineColorSep");
            _SetLineDash = Bind<Native_i_d_d__i>("DPLSetLineDash");
            _SetLineDashEx = Bind<Native_i_s__i>("DPLSetLineDashEx");
            _SetLineJoin = Bind<Native_i_i__i>("DPLSetLineJoin");
            _SetLineShader = Bind<Native_i_s__i>("DPLSetLineShader");
            _SetLineWidth = Bind<Native_i_d__i>("DPLSetLineWidth");
            _SetMarkupAnnotStyle = Bind<Native_i_i_d_d_d_d__i>("DPLSetMarkupAnnotStyle");
            _SetMeasureDictBoundsCount = Bind<Native_i_i_i__i>("DPLSetMeasureDictBoundsCount");
            _SetMeasureDictBoundsItem = Bind<Native_i_i_i_d__i>("DPLSetMeasureDictBoundsItem");
            _SetMeasureDictCoordinateSystem = Bind<Native_i_i_i__i>("DPLSetMeasureDictCoordinateSystem");
            _SetMeasureDictGPTSCount = Bind<Native_i_i_i__i>("DPLSetMeasureDictGPTSCount");
            _SetMeasureDictGPTSItem = Bind<Native_i_i_i_d__i>("DPLSetMeasureDictGPTSItem");
            _SetMeasureDictLPTSCount = Bind<Native_i_i_i__i>("DPLSetMeasureDictLPTSCount");
            _SetMeasureDictLPTSItem = Bind<Native_i_i_i_d__i>("DPLSetMeasureDictLPTSItem");
            _SetMeasureDictPDU = Bind<Native_i_i_i_i_i__i>("DPLSetMeasureDictPDU");
            _SetMeasurementUnits = Bind<Native_i_i__i>("DPLSetMeasurementUnits");
            _SetNeedAppearances = Bind<Native_i_i__i>("DPLSetNeedAppearances");
            _SetObjectFromObject = Bind<Native_i_i_p__i>("DPLSetObjectFromObject");
            _SetOpenActionDestination = Bind<Native_i_i_i__i>("DPLSetOpenActionDestination");
            _SetOpenActionDestinationFull = Bind<Native_i_i_i_i_d_d_d_d__i>("DPLSetOpenActionDestinationFull");
            _SetOpenActionJavaScript = Bind<Native_i_s__i>("DPLSetOpenActionJavaScript");
            _SetSignProcessSubFilterPointer = Bind<Native_i_i_i__i>("DPLSetSignProcessSubFilterPointer");
            _SetTabOrderModePointer = Bind<Native_i_s__i>("DPLSetTabOrderModePointer");
            _SetTableBorderColorPointer = Bind<Native_i_i_i_d_d_d__i>("DPLSetTableBorderColorPointer");
            _SetTableBorderColorCMYKPointer = Bind<Native_i_i_i_d_d_d_d__i>("DPLSetTableBorderColorCMYKPointer");
            _SetTableBorderWidthPointer = Bind<Native_i_i_i_d__i>("DPLSetTableBorderWidthPointer");
            _SetTableCellAlignmentPointer = Bind<Native_i_i_i_i_i_i_i__i>("DPLSetTableCellAlignmentPointer");
            _SetTableCellBackgroundColorPointer = Bind<Native_i_i_i_i_i_i_d_d_d__i>("DPLSetTableCellBackgroundColorPointer");
            _SetTableCellBackgroundColorCMYKPointer = Bind<Native_i_i_i_i_i_i_d_d_d_d__i>("DPLSetTableCellBackgroundColorCMYKPointer");
            _SetTableCellBorderColorPointer = Bind<Native_i_i_i_i_i_i_i_d_d_d__i>("DPLSetTableCellBorderColorPointer");
            _SetTableCellBorderColorCMYKPointer = Bind<Native_i_i_i_i_i_i_i_d_d_d_d__i>("DPLSetTableCellBorderColorCMYKPointer");
            _SetTableCellBorderWidthPointer = Bind<Native_i_i_i_i_i_i_i_d__i>("DPLSetTableCellBorderWidthPointer");
            _SetTableCellContentPointer = Bind<Native_i_i_i_i_s__i>("DPLSetTableCellContentPointer");
            _SetTableCellPaddingPointer = Bind<Native_i_i_i_i_i_i_i_d__i>("DPLSetTableCellPaddingPointer");
            _SetTableCellTextColorPointer = Bind<Native_i_i_i_i_i_i_d_d_d__i>("DPLSetTableCellTextColorPointer");
            _SetTableCellTextColorCMYKPointer = Bind<Native_i_i_i_i_i_i_d_d_d_d__i>("DPLSetTableCellTextColorCMYKPointer");
            _SetTableCellTextSizePointer = Bind<Native_i_i_i_i_i_i_d__i>("DPLSetTableCellTextSizePointer");
            _SetTableColumnWidthPointer = Bind<Native_i_i_i_i_d__i>("DPLSetTableColumnWidthPointer");
            _SetTableRowHeightPointer = Bind<Native_i_i_i_i_d__i>("DPLSetTableRowHeightPointer");
            _SetTableThinBordersPointer = Bind<Native_i_i_i_d_d_d__i>("DPLSetTableThinBordersPointer");
            _SetTableThinBordersCMYKPointer = Bind<Native_i_i_i_d_d_d_d__i>("DPLSetTableThinBordersCMYKPointer");
            _SetTempFilePointer = Bind<Native_i_s__i>("DPLSetTempFilePointer");
            _SetTempPathPointer = Bind<Native_i_s__i>("DPLSetTempPathPointer");
            _SetTextAlignPointer = Bind<Native_i_i__i>("DPLSetTextAlignPointer");
            _SetTextCharSpacingPointer = Bind<Native_i_d__i>("DPLSetTextCharSpacingPointer");
            _SetTextColorPointer = Bind<Native_i_d_d_d__i>("DPLSetTextColorPointer");
            _SetTextColorCMYKPointer = Bind<Native_i_d_d_d_d__i>("DPLSetTextColorCMYKPointer");
            _SetTextColorSepPointer = Bind<Native_i_s_d__i>("DPLSetTextColorSepPointer");
            _SetTextExtractionAreaPointer = Bind<Native_i_d_d_d_d__i>("DPLSetTextExtractionAreaPointer");
            _SetTextExtractionOptionsPointer = Bind<Native_i_i_i__i>("DPLSetTextExtractionOptionsPointer");
            _SetTextExtractionScalingPointer = Bind<Native_i_i_d_d__i>("DPLSetTextExtractionScalingPointer");
            _SetTextExtractionWordGapPointer = Bind<Native_i_d__i>("DPLSetTextExtractionWordGapPointer");
            _SetTextHighlightPointer = Bind<Native_i_i__i>("DPLSetTextHighlightPointer");
            _SetTextHighlightColorPointer = Bind<Native_i_d_d_d__i>("DPLSetTextHighlightColorPointer");
            _SetTextHighlightColorCMYKPointer = Bind<Native_i_d_d_d_d__i>("DPLSetTextHighlightColorCMYKPointer");
            _SetTextHighlightColorSepPointer = Bind<Native_i_s_d__i>("DPLSetTextHighlightColorSepPointer");
            _SetTextModePointer = Bind<Native_i_i__i>("DPLSetTextModePointer");
            _SetTextRisePointer = Bind<Native_i_d__i>("DPLSetTextRisePointer");
            _SetTextScalingPointer = Bind<Native_i_d__i>("DPLSetTextScalingPointer");
            _SetTextShaderPointer = Bind<Native_i_s__i>("DPLSetTextShaderPointer");
            _SetTextSizePointer = Bind<Native_i_d__i>("DPLSetTextSizePointer");
            _SetTextSpacingPointer = Bind<Native_i_d__i>("DPLSetTextSpacingPointer");
            _SetTextUnderlinePointer = Bind<Native_i_i__i>("DPLSetTextUnderlinePointer");
            _SetTextUnderlineColorPointer = Bind<Native_i_d_d_d__i>("DPLSetTextUnderlineColorPointer");
            _SetTextUnderlineColorCMYKPointer = Bind<Native_i_d_d_d_d__i>("DPLSetTextUnderlineColorCMYKPointer");
            _SetTextUnderlineColorSepPointer = Bind<Native_i_s_d__i>("DPLSetTextUnderlineColorSepPointer");
            _SetTextUnderlineCustomDashPointer = Bind<Native_i_s_d__i>("DPLSetTextUnderlineCustomDashPointer");
            _SetTextUnderlineDashPointer = Bind<Native_i_d_d__i>("DPLSetTextUnderlineDashPointer");
            _SetTextUnderlineDistancePointer = Bind<Native_i_d__i>("DPLSetTextUnderlineDistancePointer");
            _SetTextUnderlineWidthPointer = Bind<Native_i_d__i>("DPLSetTextUnderlineWidthPointer");
            _SetTextWordSpacingPointer = Bind<Native_i_d__i>("DPLSetTextWordSpacingPointer");
            _setTransparency = Bind<Native_i_i__i>("DPLSetTransparency");
            _setViewerPreferences = Bind<Native_i_i_i__i>("DPLSetViewerPreferences");
            _setXFAFormFieldAccess = Bind<Native_i_s_i__i>("DPLSetXFAFormFieldAccess");
            _setXFAFormFieldBorderColor = Bind<Native_i_s_d_d_d__i>("DPLSetXFAFormFieldBorderColor");
            _setXFAFormFieldBorderPresence = Bind<Native_i_s_i__i>("DPLSetXFAFormFieldBorderPresence");
            _setXFAFormFieldBorderWidth = Bind<Native_i_s_d__i>("DPLSetXFAFormFieldBorderWidth");
            _setXFAFormFieldValue = Bind<Native_i_s_s__i>("DPLSetXFAFormFieldValue");
            _allocateMemory = Bind<Native_i_i__p>("DPLAllocateMemory");
            _writeMemory = Bind<Native_i_p_p_i__i>("DPLWriteMemory");
            _setXFAFromString = Bind<Native_i_p_i__i>("DPLSetXFAFromString");
            _freeMemory = Bind<Native_i_p__i>("DPLFreeMemory");
            _setupCustomPrinter = Bind<Native_i_s_i_i__i>("DPLSetupCustomPrinter");
            _signFile = Bind<Native_i_s_s_s_s_s_s_s_s_s__i>("DPLSignFile");
            _splitPageText = Bind<Native_i_i__i>("DPLSplitPageText");
            _startPath = Bind<Native_i_d_d__i>("DPLStartPath");
            _storeCustomDataFromFile = Bind<Native_i_s_s_i_i__i>("DPLStoreCustomDataFromFile");
            _storeCustomDataFromString = Bind<Native_i_s_p_i_i__i>("DPLStoreCustomDataFromString");
            _stringResultLength = Bind<Native_i__i>("DPLStringResultLength");
            _testTempPath = Bind<Native_i__i>("DPLTestTempPath");
            _transformFile = Bind<Native_i_s_s_s_i_i__i>("DPLTransformFile");
            _unlockKey = Bind<Native_i_s__i>("DPLUnlockKey");
            _unlocked = Bind<Native_i__i>("DPLUnlocked");
            _updateAndFlattenFormField = Bind<Native_i_i__i>("DPLUpdateAndFlattenFormField");
            _updateAppearanceStream = Bind<Native_i_i__i>("DPLUpdateAppearanceStream");
            _useKerning = Bind<Native_i_i__i>("DPLUseKerning");
            _useUnsafeContentStreams = Bind<Native_i_i__i>("DPLUseUnsafeContentStreams");
            _DAGetInformationProc = Bind<Native_i_i_s__p>("DPLDAGetInformation");
            _DAGetObjectCountProc = Bind<Native_i_i__i>("DPLDAGetObjectCount");
            _DAGetObjectToStringProc = Bind<Native_i_i_i__p>("DPLDAGetObjectToString");
            _StringResultLengthProc = Bind<Native_i__i>("DPLStringResultLength");
            _DAGetPageBoxProc = Bind<Native_i_i_i_i_i__d>("DPLDAGetPageBox");
            _DAGetPageContentToStringProc = Bind<Native_i_i_i__p>("DPLDAGetPageContentToString");
            _DAGetPageCountProc = Bind<Native_i_i__i>("DPLDAGetPageCount");
            _DAGetPageHeightProc = Bind<Native_i_i_i__d>("DPLDAGetPageHeight");
            _DAGetPageImageListProc = Bind<Native_i_i_i__i>("DPLDAGetPageImageList");
            _DAGetPageWidthProc = Bind<Native_i_i_i__d>("DPLDAGetPageWidth");
            _DAGetTextBlockBoundProc = Bind<Native_i_i_i_i__d>("DPLDAGetTextBlockBound");
            _DAGetTextBlockCharWidthProc = Bind<Native_i_i_i_i__d>("DPLDAGetTextBlockCharWidth");
            _DAGetTextBlockColorProc = Bind<Native_i_i_i_i__d>("DPLDAGetTextBlockColor");
            _DAGetTextBlockColorTypeProc = Bind<Native_i_i_i__i>("DPLDAGetTextBlockColorType");
            _DAGetTextBlockCountProc = Bind<Native_i_i__i>("DPLDAGetTextBlockCount");
            _DAGetTextBlockFontNameProc = Bind<Native_i_i_i__p>("DPLDAGetTextBlockFontName");
            _DAGetTextBlockFontSizeProc = Bind<Native_i_i_i__d>("DPLDAGetTextBlockFontSize");
            _DAGetTextBlockTextProc = Bind<Native_i_i_i__p>("DPLDAGetTextBlockText");
            _DAHasPageBoxProc = Bind<Native_i_i_i_i__i>("DPLDAHasPageBox");
            _DAHidePageProc = Bind<Native_i_i_i__i>("DPLDAHidePage");
            _DAMovePageProc = Bind<Native_i_i_i_i_i__i>("DPLDAMovePage");
            _DANewPageProc = Bind<Native_i_i__i>("DPLDANewPage");
            _DANewPagesProc = Bind<Native_i_i_i__i>("DPLDANewPages");
            _DAOpenFileProc = Bind<Native_i_s_s__i>("DPLDAOpenFile");
            _DAOpenFileReadOnlyProc = Bind<Native_i_s_s__i>("DPLDAOpenFileReadOnly");
            _DAPageRotationProc = Bind<Native_i_i_i__i>("DPLDAPageRotation");
            _DAReleaseImageListProc = Bind<Native_i_i_i__i>("DPLDAReleaseImageList");
            _DAReleaseTextBlocksProc = Bind<Native_i_i__i>("DPLDAReleaseTextBlocks");
            _DARemoveUsageRightsProc = Bind<Native_i_i__i>("DPLDARemoveUsageRights");
            _DARenderPageToDCProc = Bind<Native_i_i_i_d_p__i>("DPLDARenderPageToDC");
            _DARenderPageToFileProc = Bind<Native_i_i_i_i_d_s__i>("DPLDARenderPageToFile");
            _DARenderPageToStringProc = Bind<Native_i_i_i_i_d__p>("DPLDARenderPageToString");
            _DARotatePageProc = Bind<Native_i_i_i_i_i__i>("DPLDARotatePage");
            _DASaveAsFileProc = Bind<Native_i_i_s__i>("DPLDASaveAsFile");
            _DASaveImageDataToFileProc = Bind<Native_i_i_i_i_s__i>("DPLDASaveImageDataToFile");
            _DASetInformationProc = Bind<Native_i_i_s_s__i>("DPLDASetInformation");
            _DASetPageBoxProc = Bind<Native_i_i_i_i_d_d_d_d__i>("DPLDASetPageBox");
            _DASetPageSizeProc = Bind<Native_i_i_i_d_d__i>("DPLDASetPageSize");
            _DASetTextExtractionAreaProc = Bind<Native_i_d_d_d_d__i>("DPLDASetTextExtractionArea");
            _DASetTextExtractionOptionsProc = Bind<Native_i_i_i__i>("DPLDASetTextExtractionOptions");
            _DASetTextExtractionScalingProc = Bind<Native_i_i_d_d__i>("DPLDASetTextExtractionScaling");
            _DASetTextExtractionWordGapProc = Bind<Native_i_d__i>("DPLDASetTextExtractionWordGap");
            _DAShiftedHeaderProc = Bind<Native_i_i__i>("DPLDAShiftedHeader");
            _DecryptProc = Bind<Native_i__i>("DPLDecrypt");
            _DecryptFileProc = Bind<Native_i_s_s_s__i>("DPLDecryptFile");
            _DeleteAnalysisProc = Bind<Native_i_i__i>("DPLDeleteAnalysis");
            _DeleteAnnotationProc = Bind<Native_i_i__i>("DPLDeleteAnnotation");
            _DeleteContentStreamProc = Bind<Native_i__i>("DPLDeleteContentStream");
            _DeleteFormFieldProc = Bind<Native_i_i__i>("DPLDeleteFormField");
            _DeleteOptionalContentGroupProc = Bind<Native_i_i__i>("DPLDeleteOptionalContentGroup");
            _DeletePageLGIDictProc = Bind<Native_i_i__i>("DPLDeletePageLGIDict");
            _EncryptWithFingerprint = Bind<Native_i_s__i>("DPLEncryptWithFingerprint");
            _EncryptionAlgorithm = Bind<Native_i__i>("DPLEncryptionAlgorithm");
            _EncryptionStatus = Bind<Native_i__i>("DPLEncryptionStatus");
            _EncryptionStrength = Bind<Native_i__i>("DPLEncryptionStrength");
            _EndPageUpdate = Bind<Native_i__i>("DPLEndPageUpdate");
            _EndSignProcessToFile = Bind<Native_i_i_s__i>("DPLEndSignProcessToFile");
            _EndSignProcessToString = Bind<Native_i_i__p>("DPLEndSignProcessToString");
            _OutputFileSize = Bind<Native_i__i>("DPLOutputFileSize");
            _ExtractFilePageContentToString = Bind<Native_i_s_s_i__p>("DPLExtractFilePageContentToString");
            _ExtractFilePageText = Bind<Native_i_s_s_i_i__p>("DPLExtractFilePageText");
            _ExtractFilePageTextBlocks = Bind<Native_i_s_s_i_i__i>("DPLExtractFilePageTextBlocks");
            _ExtractFilePages = Bind<Native_i_s_s_s_s__i>("DPLExtractFilePages");
            _ExtractFilePagesEx = Bind<Native_i_s_s_s_s_i__i>("DPLExtractFilePagesEx");
            _ExtractPageRanges = Bind<Native_i_s__i>("DPLExtractPageRanges");
            _ExtractPageTextBlocks = Bind<Native_i_i__i>("DPLExtractPageTextBlocks");
            _ExtractPages = Bind<Native_i_i_i__i>("DPLExtractPages");
            _PageCount = Bind<Native_i__i>("DPLPageCount");
            _DeletePages = Bind<Native_i_i_i__i>("DPLDeletePages");
            _FileListCount = Bind<Native_i_s__i>("DPLFileListCount");
            _FileListItem = Bind<Native_i_s_i__p>("DPLFileListItem");
            _FindFonts = Bind<Native_i__i>("DPLFindFonts");
            _FindFormFieldByTitle = Bind<Native_i_s__i>("DPLFindFormFieldByTitle");
            _FindImages = Bind<Native_i__i>("DPLFindImages");
            _FitImage = Bind<Native_i_d_d_d_d_i_i_i__i>("DPLFitImage");
            _FitRotatedTextBox = Bind<Native_i_d_d_d_d_d_s_i__i>("DPLFitRotatedTextBox");
            _FitTextBox = Bind<Native_i_d_d_d_d_s_i__i>("DPLFitTextBox");
            _FlattenAnnot = Bind<Native_i_i_i__i>("DPLFlattenAnnot");
            _FlattenFormField = Bind<Native_i_i__i>("DPLFlattenFormField");
            _FontCount = Bind<Native_i__i>("DPLFontCount");
            _FontFamily = Bind<Native_i__p>("DPLFontFamily");
            _FontHasKerning = Bind<Native_i__i>("DPLFontHasKerning");
            _FontName = Bind<Native_i__p>("DPLFontName");
            _FontReference = Bind<Native_i__p>("DPLFontReference");
            _FontSize = Bind<Native_i__i>("DPLFontSize");
            _FontType = Bind<Native_i__i>("DPLFontType");
            _FormFieldCount = Bind<Native_i__i>("DPLFormFieldCount");
            _FormFieldHasParent = Bind<Native_i_i__i>("DPLFormFieldHasParent");
            _FormFieldJavaScriptAction = Bind<Native_i_i_s_s__i>("DPLFormFieldJavaScriptAction");
            _FormFieldWebLinkAction = Bind<Native_i_i_s_s__i>("DPLFormFieldWebLinkAction");
            _GetActionDest = Bind<Native_i_i__i>("DPLGetActionDest");
            _GetActionType = Bind<Native_i_i__p>("DPLGetActionType");
            _GetActionURL = Bind<Native_i_i__p>("DPLGetActionURL");
            _GetAnalysisInfo = Bind<Native_i_i_i__p>("DPLGetAnalysisInfo");
            _GetAnnotActionID = Bind<Native_i_i__i>("DPLGetAnnotActionID");
            _GetAnnotDblProperty = Bind<Native_i_i_i__d>("DPLGetAnnotDblProperty");
            _GetAnnotDest = Bind<Native_i_i__i>("DPLGetAnnotDest");
            _GetAnnotIntProperty = Bind<Native_i_i_i__i>("DPLGetAnnotIntProperty");
            _GetAnnotQuadCount = Bind<Native_i_i__i>("DPLGetAnnotQuadCount");
            _GetAnnotQuadPoints = Bind<Native_i_i_i_i__d>("DPLGetAnnotQuadPoints");
            _GetAnnotSoundToFile = Bind<Native_i_i_i_s__i>("DPLGetAnnotSoundToFile");
            _GetAnnotSoundToString = Bind<Native_i_i_i__p>("DPLGetAnnotSoundToString");
            _GetAnnotStrProperty = Bind<Native_i_i_i__p>("DPLGetAnnotStrProperty");
            _GetBarcodeWidth = Bind<Native_i_d_s_i__d>("DPLGetBarcodeWidth");
            _GetBaseURL = Bind<Native_i__p>("DPLGetBaseURL");
            _GetCSDictEPSG = Bind<Native_i_i__i>("DPLGetCSDictEPSG");
            _GetCSDictType = Bind<Native_i_i__i>("DPLGetCSDictType");
            _GetCSDictWKT = Bind<Native_i_i__p>("DPLGetCSDictWKT");
            _GetCanvasDC = Bind<Native_i_i_i__p>("DPLGetCanvasDC");
            _GetCatalogInformation = Bind<Native_i_s__p>("DPLGetCatalogInformation");
            _GetContentStreamToString = Bind<Native_i__p>("DPLGetContentStreamToString");
            _LastResultLength = Bind<Native_i__i>("DPLLastResultLength");
            _GetCustomInformation = Bind<Native_i_s__p>("DPLGetCustomInformation");
            _GetCustomKeys = Bind<Native_i_i__p>("DPLGetCustomKeys");
            _GetDefaultPrinterName = Bind<Native_i__p>("DPLGetDefaultPrinterName");
            _GetDestName = Bind<Native_i_i__p>("DPLGetDestName");
            _GetDestPage = Bind<Native_i_i__i>("DPLGetDestPage");
            _GetDestType = Bind<Native_i_i__i>("DPLGetDestType");
            _GetDestValue = Bind<Native_i_i_i__d>("DPLGetDestValue");
            _GetDocJavaScript = Bind<Native_i_s__p>("DPLGetDocJavaScript");
            _GetDocumentFileName = Bind<Native_i__p>("DPLGetDocumentFileName");
            _GetDocumentFileSize = Bind<Native_i__i>("DPLGetDocumentFileSize");
            _GetDocumentID = Bind<Native_i_i__i>("DPLGetDocumentID");
            _GetDocumentIdentifier = Bind<Native_i_i_i__p>("DPLGetDocumentIdentifier");
            _GetDocumentMetadata = Bind<Native_i__p>("DPLGetDocumentMetadata");
            _GetDocumentRepaired = Bind<Native_i__i>("DPLGetDocumentRepaired");
            _GetDocumentResourceList = Bind<Native_i__p>("DPLGetDocumentResourceList");
            _GetEmbeddedFileContentToFile = Bind<Native_i_i_s__i>("DPLGetEmbeddedFileContentToFile");
            _GetEmbeddedFileContentToString = Bind<Native_i_i__p>("DPLGetEmbeddedFileContentToString");
            _GetEmbeddedFileID = Bind<Native_i_i__i>("DPLGetEmbeddedFileID");
            _GetEmbeddedFileIntProperty = Bind<Native_i_i_i__i>("DPLGetEmbeddedFileIntProperty");
            _GetEmbeddedFileStrProperty = Bind<Native_i_i_i__p>("DPLGetEmbeddedFileStrProperty");
            _GetEncryptionFingerprint = Bind<Native_i__p>("DPLGetEncryptionFingerprint");
            _GetFileMetadata = Bind<Native_i_s_s__p>("DPLGetFileMetadata");
            _GetFirstChildOutline = Bind<Native_i_i__i>("DPLGetFirstChildOutline");
            _GetFirstOutline = Bind<Native_i__i>("DPLGetFirstOutline");
            _GetFontEncoding = Bind<Native_i__i>("DPLGetFontEncoding");
            _GetFontFlags = Bind<Native_i_i__i>("DPLGetFontFlags");
            _GetFontID = Bind<Native_i_i__i>("DPLGetFontID");
            _GetFontObjectNumber = Bind<Native_i__i>("DPLGetFontObjectNumber");
            _GetFormFieldActionID = Bind<Native_i_i_s__i>("DPLGetFormFieldActionID");
            _GetFormFieldAlignment = Bind<Native_i_i__i>("DPLGetFormFieldAlignment");
            _GetFormFieldAnnotFlags = Bind<Native_i_i__i>("DPLGetFormFieldAnnotFlags");
            _GetFormFieldBackgroundColor = Bind<Native_i_i_i__d>("DPLGetFormFieldBackgroundColor");
            _GetFormFieldBackgroundColorType = Bind<Native_i_i__i>("DPLGetFormFieldBackgroundColorType");
            _GetFormFieldBorderColor = Bind<Native_i_i_i__d>("DPLGetFormFieldBorderColor");
            _GetFormFieldBorderColorType = Bind<Native_i_i__i>("DPLGetFormFieldBorderColorType");
            _GetFormFieldBorderProperty = Bind<Native_i_i_i__d>("DPLGetFormFieldBorderProperty");
            _GetFormFieldBorderStyle = Bind<Native_i_i__i>("DPLGetFormFieldBorderStyle");
            _GetFormFieldBound = Bind<Native_i_i_i__d>("DPLGetFormFieldBound");
            _GetFormFieldCaption = Bind<Native_i_i__p>("DPLGetFormFieldCaption");
            _GetFormFieldCheckStyle = Bind<Native_i_i__i>("DPLGetFormFieldCheckStyle");
            _GetFormFieldChildTitle = Bind<Native_i_i__p>("DPLGetFormFieldChildTitle");
            _GetFormFieldChoiceType = Bind<Native_i_i__i>("DPLGetFormFieldChoiceType");
            _GetFormFieldColor = Bind<Native_i_i_i__d>("DPLGetFormFieldColor");
            _GetFormFieldComb = Bind<Native_i_i__i>("DPLGetFormFieldComb");
            _GetFormFieldDefaultValue = Bind<Native_i_i__p>("DPLGetFormFieldDefaultValue");
            _GetFormFieldDescription = Bind<Native_i_i__p>("DPLGetFormFieldDescription");
            _GetFormFieldFlags = Bind<Native_i_i__i>("DPLGetFormFieldFlags");
            _GetFormFieldFontName = Bind<Native_i_i__p>("DPLGetFormFieldFontName");
            _GetFormFieldJavaScript = Bind<Native_i_i_s__p>("DPLGetFormFieldJavaScript");
            _GetFormFieldKidCount = Bind<Native_i_i__i>("DPLGetFormFieldKidCount");
            _GetFormFieldKidTempIndex = Bind<Native_i_i_i__i>("DPLGetFormFieldKidTempIndex");
            _GetFormFieldMaxLen = Bind<Native_i_i__i>("DPLGetFormFieldMaxLen");
            _GetFormFieldNoExport = Bind<Native_i_i__i>("DPLGetFormFieldNoExport");
            _GetFormFieldPage = Bind<Native_i_i__i>("DPLGetFormFieldPage");
            _GetFormFieldPrintable = Bind<Native_i_i__i>("DPLGetFormFieldPrintable");
            _GetFormFieldReadOnly = Bind<Native_i_i__i>("DPLGetFormFieldReadOnly");
            _GetFormFieldRequired = Bind<Native_i_i__i>("DPLGetFormFieldRequired");
            _GetFormFieldRichTextString = Bind<Native_i_i_s__p>("DPLGetFormFieldRichTextString");
            _GetFormFieldRotation = Bind<Native_i_i__i>("DPLGetFormFieldRotation");
            _GetFormFieldSubCount = Bind<Native_i_i__i>("DPLGetFormFieldSubCount");
            _GetFormFieldSubDisplayName = Bind<Native_i_i_i__p>("DPLGetFormFieldSubDisplayName");
            _GetFormFieldSubName = Bind<Native_i_i_i__p>("DPLGetFormFieldSubName");
            _GetFormFieldTabOrder = Bind<Native_i_i__i>("DPLGetFormFieldTabOrder");
            _GetFormFieldTabOrderEx = Bind<Native_i_i_i__i>("DPLGetFormFieldTabOrderEx");
            _GetFormFieldTextFlags = Bind<Native_i_i_i__i>("DPLGetFormFieldTextFlags");
            _GetFormFieldTextSize = Bind<Native_i_i__d>("DPLGetFormFieldTextSize");
            _GetFormFieldTitle = Bind<Native_i_i__p>("DPLGetFormFieldTitle");
            _GetFormFieldType = Bind<Native_i_i__i>("DPLGetFormFieldType");
            _GetFormFieldValue = Bind<Native_i_i__p>("DPLGetFormFieldValue");
            _GetFormFieldValueByTitle = Bind<Native_i_s__p>("DPLGetFormFieldValueByTitle");
            _GetFormFieldVisible = Bind<Native_i_i__i>("DPLGetFormFieldVisible");
            _GetFormFieldWebLink = Bind<Native_i_i_s__p>("DPLGetFormFieldWebLink");
            _GetFormFontCount = Bind<Native_i__i>("DPLGetFormFontCount");
            _GetFormFontName = Bind<Native_i_i__p>("DPLGetFormFontName");
            _GetGlobalJavaScript = Bind<Native_i_s__p>("DPLGetGlobalJavaScript");
            _GetHTMLTextHeight = Bind<Native_i_d_s__d>("DPLGetHTMLTextHeight");
            _GetHTMLTextLineCount = Bind<Native_i_d_s__i>("DPLGetHTMLTextLineCount");
            _GetHTMLTextWidth = Bind<Native_i_d_s__d>("DPLGetHTMLTextWidth");
            _GetImageID = Bind<Native_i_i__i>("DPLGetImageID");
            _GetImageListCount = Bind<Native_i_i__i>("DPLGetImageListCount");
            _GetImageListItemDataToString = Bind<Native_i_i_i_i__p>("DPLGetImageListItemDataToString");
            _GetResultLength = Bind<Native_i__i>("DPLGetResultLength");
            _GetImageListItemDblProperty = Bind<Native_i_i_i_i__d>("DPLGetImageListItemDblProperty");
            _GetImageListItemIntProperty = Bind<Native_i_i_i_i__i>("DPLGetImageListItemIntProperty");
            _GetImageMeasureDict = Bind<Native_i__i>("DPLGetImageMeasureDict");
            _GetImagePageCount = Bind<Native_i_s__i>("DPLGetImagePageCount");
            _CreateBuffer = Bind<Native_i_i__p>("DPLCreateBuffer");
            _AddToBuffer = Bind<Native_i_p_p_i__i>("DPLAddToBuffer");
            _GetImagePageCountFromString = Bind<Native_i_p__i>("DPLGetImagePageCountFromString");
            _ReleaseBuffer = Bind<Native_i_p__i>("DPLReleaseBuffer");
            _GetImagePtDataDict = Bind<Native_i__i>("DPLGetImagePtDataDict");
            _GetInformation = Bind<Native_i_i__p>("DPLGetInformation");
            _GetInstalledFontsByCharset = Bind<Native_i_i_i__p>("DPLGetInstalledFontsByCharset");
            _GetInstalledFontsByCodePage = Bind<Native_i_i_i__p>("DPLGetInstalledFontsByCodePage");
            _GetKerning = Bind<Native_i_s__i>("DPLGetKerning");
            _GetLatestPrinterNames = Bind<Native_i__p>("DPLGetLatestPrinterNames");
            _GetMaxObjectNumber = Bind<Native_i__i>("DPLGetMaxObjectNumber");
            _GetMeasureDictBoundsCount = Bind<Native_i_i__i>("DPLGetMeasureDictBoundsCount");
            _GetMeasureDictBoundsItem = Bind<Native_i_i_i__d>("DPLGetMeasureDictBoundsItem");
            _GetMeasureDictCoordinateSystem = Bind<Native_i_i__i>("DPLGetMeasureDictCoordinateSystem");
            _GetMeasureDictDCSDict = Bind<Native_i_i__i>("DPLGetMeasureDictDCSDict");
            _GetMeasureDictGCSDict = Bind<Native_i_i__i>("DPLGetMeasureDictGCSDict");
            _GetMeasureDictGPTSCount = Bind<Native_i_i__i>("DPLGetMeasureDictGPTSCount");
            _GetMeasureDictGPTSItem = Bind<Native_i_i_i__d>("DPLGetMeasureDictGPTSItem");
            _GetMeasureDictLPTSCount = Bind<Native_i_i__i>("DPLGetMeasureDictLPTSCount");
            _GetMeasureDictLPTSItem = Bind<Native_i_i_i__d>("DPLGetMeasureDictLPTSItem");
            _GetMeasureDictPDU = Bind<Native_i_i_i__i>("DPLGetMeasureDictPDU");
            _FPDF_GetNamedDestination = Bind<Native_i_s__i>("DPLFPDF_GetNamedDestination");
            _FPDF_GetNextOutline = Bind<Native_i_i__i>("DPLFPDF_GetNextOutline");
            _FPDF_GetObjectCount = Bind<Native_i__i>("DPLFPDF_GetObjectCount");
            _FPDF_GetObjectDecodeError = Bind<Native_i_i__i>("DPLFPDF_GetObjectDecodeError");
            _FPDF_GetObjectToString = Bind<Native_i_i__p>("DPLFPDF_GetObjectToString");
            _FPDF_GetObjectToStringLength = Bind<Native_i__i>("DPLFPDF_GetObjectToStringLength");
            _FPDF_GetOpenActionDestination = Bind<Native_i__i>("DPLFPDF_GetOpenActionDestination");
            _FPDF_GetOpenActionJavaScript = Bind<Native_i__p>("DPLFPDF_GetOpenActionJavaScript");
            _FPDF_GetOptionalContentConfigCount = Bind<Native_i__i>("DPLFPDF_GetOptionalContentConfigCount");
            _FPDF_GetOptionalContentConfigLocked = Bind<Native_i_i_i__i>("DPLFPDF_GetOptionalContentConfigLocked");
            _FPDF_GetOptionalContentConfigOrderCount = Bind<Native_i_i__i>("DPLFPDF_GetOptionalContentConfigOrderCount");
            _FPDF_GetOptionalContentConfigOrderItemID = Bind<Native_i_i_i__i>("DPLFPDF_GetOptionalContentConfigOrderItemID");
            _FPDF_GetOptionalContentConfigOrderItemLabel = Bind<Native_i_i_i__p>("DPLFPDF_GetOptionalContentConfigOrderItemLabel");
            _FPDF_GetOptionalContentConfigOrderItemLevel = Bind<Native_i_i_i__i>("DPLFPDF_GetOptionalContentConfigOrderItemLevel");
            _FPDF_GetOptionalContentConfigOrderItemType = Bind<Native_i_i_i__i>("DPLFPDF_GetOptionalContentConfigOrderItemType");
            _FPDF_GetOptionalContentConfigState = Bind<Native_i_i_i__i>("DPLFPDF_GetOptionalContentConfigState");
            _FPDF_GetOptionalContentGroupID = Bind<Native_i_i__i>("DPLFPDF_GetOptionalContentGroupID");
            _FPDF_GetOptionalContentGroupName = Bind<Native_i_i__p>("DPLFPDF_GetOptionalContentGroupName");
            _FPDF_GetOptionalContentGroupPrintable = Bind<Native_i_i__i>("DPLFPDF_GetOptionalContentGroupPrintable");
            _FPDF_GetOptionalContentGroupVisible = Bind<Native_i_i__i>("DPLFPDF_GetOptionalContentGroupVisible");
            _FPDF_GetOrigin = Bind<Native_i__i>("DPLFPDF_GetOrigin");
            _FPDF_GetOutlineActionID = Bind<Native_i_i__i>("DPLFPDF_GetOutlineActionID");
            _FPDF_GetOutlineColor = Bind<Native_i_i_i__d>("DPLFPDF_GetOutlineColor");
            _FPDF_GetOutlineDest = Bind<Native_i_i__i>("DPLFPDF_GetOutlineDest");
            _FPDF_GetOutlineID = Bind<Native_i_i__i>("DPLFPDF_GetOutlineID");
            _FPDF_GetOutlineJavaScript = Bind<Native_i_i__p>("DPLFPDF_GetOutlineJavaScript");
            _FPDF_GetOutlineObjectNumber = Bind<Native_i_i__i>("DPLFPDF_GetOutlineObjectNumber");
            _FPDF_GetOutlineOpenFile = Bind<Native_i_i__p>("DPLFPDF_GetOutlineOpenFile");
            _FPDF_GetOutlinePage = Bind<Native_i_i__i>("DPLFPDF_GetOutlinePage");
            _FPDF_GetOutlineStyle = Bind<Native_i_i__i>("DPLFPDF_GetOutlineStyle");
            _FPDF_GetOutlineWebLink = Bind<Native_i_i__p>("DPLFPDF_GetOutlineWebLink");
            _FPDF_GetPageBox = Bind<Native_i_i_i__d>("DPLFPDF_GetPageBox");
            _FPDF_GetPageColorSpaces = Bind<Native_i_i__p>("DPLFPDF_GetPageColorSpaces");
            _FPDF_GetPageContent = Bind<Native_i__p>("DPLFPDF_GetPageContent");
            _FPDF_GetPageImageList = Bind<Native_i_i__i>("DPLFPDF_GetPageImageList");
            _FPDF_GetPageJavaScript = Bind<Native_i_s__p>("DPLFPDF_GetPageJavaScript");
            _FPDF_GetPageLGIDictContent = Bind<Native_i_i__p>("DPLFPDF_GetPageLGIDictContent");
            _FPDF_GetPageLGIDictCount = Bind<Native_i__i>("DPLFPDF_GetPageLGIDictCount");
            _FPDF_GetPageLabel = Bind<Native_i_i__p>("DPLFPDF_GetPageLabel");
            _FPDF_GetPageLayout = Bind<Native_i__i>("DPLFPDF_GetPageLayout");
            _FPDF_GetPageMetricsToString = Bind<Native_i_i_i_i__p>("DPLFPDF_GetPageMetricsToString");
            _FPDF_GetPageMode = Bind<Native_i__i>("DPLFPDF_GetPageMode");
            _FPDF_GetPageText = Bind<Native_i_i__p>("DPLFPDF_GetPageText");
            _FPDF_GetPageViewPortCount = Bind<Native_i__i>("DPLFPDF_GetPageViewPortCount");
            _FPDF_GetPageViewPortID = Bind<Native_i_i__i>("DPLFPDF_GetPageViewPortID");
            _FPDF_GetParentOutline = Bind<Native_i_i__i>("DPLFPDF_GetParentOutline");
            _FPDF_GetPrevOutline = Bind<Native_i_i__i>("DPLFPDF_GetPrevOutline");
            _FPDF_GetPrintPreviewBitmapToString = Bind<Native_i_s_i_i_i_i__p>("DPLFPDF_GetPrintPreviewBitmapToString");
            _FPDF_GetPrinterBins = Bind<Native_i_s__p>("DPLFPDF_GetPrinterBins");
            _FPDF_GetPrinterDevMode = Bind<Native_i_s__p>("DPLFPDF_GetPrinterDevMode");
            _FPDF_GetPrinterMediaTypes = Bind<Native_i_s__p>("DPLFPDF_GetPrinterMediaTypes");
            _GetPrinterNamesProc = Bind<Native_i__p>("DPLGetPrinterNames");
            _GetRenderScaleProc = Bind<Native_i__d>("DPLGetRenderScale");
            _GetSignProcessByteRangeProc = Bind<Native_i_i_i__i>("DPLGetSignProcessByteRange");
            _GetSignProcessResultProc = Bind<Native_i_i__i>("DPLGetSignProcessResult");
            _GetStringListCountProc = Bind<Native_i_i__i>("DPLGetStringListCount");
            _GetStringListItemProc = Bind<Native_i_i_i__p>("DPLGetStringListItem");
            _GetTabOrderModeProc = Bind<Native_i__p>("DPLGetTabOrderMode");
            _GetTableCellDblPropertyProc = Bind<Native_i_i_i_i_i__d>("DPLGetTableCellDblProperty");
            _GetTableCellIntPropertyProc = Bind<Native_i_i_i_i_i__i>("DPLGetTableCellIntProperty");
            _GetTableCellStrPropertyProc = Bind<Native_i_i_i_i_i__p>("DPLGetTableCellStrProperty");
            _GetTableColumnCountProc = Bind<Native_i_i__i>("DPLGetTableColumnCount");
            _GetTableLastDrawnRowProc = Bind<Native_i_i__i>("DPLGetTableLastDrawnRow");
            _GetTableRowCountProc = Bind<Native_i_i__i>("DPLGetTableRowCount");
            _GetTempPathProc = Bind<Native_i__p>("DPLGetTempPath");
            _GetTextAscentProc = Bind<Native_i__d>("DPLGetTextAscent");
            _GetTextBlockBoundProc = Bind<Native_i_i_i_i__d>("DPLGetTextBlockBound");
            _GetTextBlockCharWidthProc = Bind<Native_i_i_i_i__d>("DPLGetTextBlockCharWidth");
            _GetTextBlockColorProc = Bind<Native_i_i_i_i__d>("DPLGetTextBlockColor");
            _GetTextBlockColorTypeProc = Bind<Native_i_i_i__i>("DPLGetTextBlockColorType");
            _GetTextBlockCountProc = Bind<Native_i_i__i>("DPLGetTextBlockCount");
            _GetTextBlockFontNameProc = Bind<Native_i_i_i__p>("DPLGetTextBlockFontName");
            _GetTextBlockFontSizeProc = Bind<Native_i_i_i__d>("DPLGetTextBlockFontSize");
            _GetTextBlockTextProc = Bind<Native_i_i_i__p>("DPLGetTextBlockText");
            _GetTextBoundProc = Bind<Native_i_i__d>("DPLGetTextBound");
            _GetTextDescentProc = Bind<Native_i__d>("DPLGetTextDescent");
            _GetTextHeightProc = Bind<Native_i__d>("DPLGetTextHeight");
            _GetTextSizeProc = Bind<Native_i__d>("DPLGetTextSize");
            _GetTextWidthProc = Bind<Native_i_s__d>("DPLGetTextWidth");
            _GetUnicodeCharactersFromEncodingProc = Bind<Native_i_i__p>("DPLGetUnicodeCharactersFromEncoding");
            _GetViewPortBBoxProc = Bind<Native_i_i_i__d>("DPLGetViewPortBBox");
            _GetViewPortMeasureDictProc = Bind<Native_i_i__i>("DPLGetViewPortMeasureDict");
            _GetViewPortNameProc = Bind<Native_i_i__p>("DPLGetViewPortName");
            _GetViewPortPtDataDictProc = Bind<Native_i_i__i>("DPLGetViewPortPtDataDict");
            _GetViewerPreferencesProc = Bind<Native_i_i__i>("DPLGetViewerPreferences");
            _GetWrappedTextProc = Bind<Native_i_d_s_s__p>("DPLGetWrappedText");
            _GetWrappedTextBreakStringProc = Bind<Native_i_d_s_s__p>("DPLGetWrappedTextBreakString");
            _GetWrappedTextHeightProc = Bind<Native_i_d_s__d>("DPLGetWrappedTextHeight");
            _GetWrappedTextLineCountProc = Bind<Native_i_d_s__i>("DPLGetWrappedTextLineCount");
            _GetXFAFormFieldCountProc = Bind<Native_i__i>("DPLGetXFAFormFieldCount");
            _GetXFAFormFieldNameProc = Bind<Native_i_i__p>("DPLGetXFAFormFieldName");
            _GetXFAFormFieldNamesProc = Bind<Native_i_s__p>("DPLGetXFAFormFieldNames");
            _GetXFAFormFieldValueProc = Bind<Native_i_s__p>("DPLGetXFAFormFieldValue");
            _GetXFAToStringProc = Bind<Native_i_i__p>("DPLGetXFAToString");
            _ResultLengthProc = Bind<Native_i__i>("DPLResultLength");
            _GlobalJavaScriptCountProc = Bind<Native_i__i>("DPLGlobalJavaScriptCount");
            _GlobalJavaScriptPackageNameProc = Bind<Native_i_i__p>("DPLGlobalJavaScriptPackageName");
            _HasFontResourcesProc = Bind<Native_i__i>("DPLHasFontResources");
            _HasPageBoxProc = Bind<Native_i_i__i>("DPLHasPageBox");
            _HidePageProc = Bind<Native_i__i>("DPLHidePage");
            _ImageCountProc = Bind<Native_i__i>("DPLImageCount");
            _ImageFillColorProc = Bind<Native_i__i>("DPLImageFillColor");
            _ImageHeightProc = Bind<Native_i__i>("DPLImageHeight");
            _ImageHorizontalResolutionProc = Bind<Native_i__i>("DPLImageHorizontalResolution");
            _ImageResolutionUnitsProc = Bind<Native_i__i>("DPLImageResolutionUnits");
            _ImageTypeProc = Bind<Native_i__i>("DPLImageType");
            _ImageVerticalResolutionProc = Bind<Native_i__i>("DPLImageVerticalResolution");
            _DPL1011DLL_ImageWidth = Bind<Native_i__i>("DPLImageWidth");
            _DPL1011DLL_ImportEMFFromFile = Bind<Native_i_s_i_i__i>("DPLImportEMFFromFile");
            _DPL1011DLL_InsertPages = Bind<Native_i_i_i__i>("DPLInsertPages");
            _DPL1011DLL_InsertTableColumns = Bind<Native_i_i_i_i__i>("DPLInsertTableColumns");
            _DPL1011DLL_InsertTableRows = Bind<Native_i_i_i_i__i>("DPLInsertTableRows");
            _DPL1011DLL_IsAnnotFormField = Bind<Native_i_i__i>("DPLIsAnnotFormField");
            _DPL1011DLL_IsTaggedPDF = Bind<Native_i__i>("DPLIsTaggedPDF");
            _DPL1011DLL_LastErrorCode = Bind<Native_i__i>("DPLLastErrorCode");
            _DPL1011DLL_LastRenderError = Bind<Native_i__p>("DPLLastRenderError");
            _DPL1011DLL_LibraryVersion = Bind<Native_i__p>("DPLLibraryVersion");
            _DPL1011DLL_LicenseInfo = Bind<Native_i__p>("DPLLicenseInfo");
            _DPL1011DLL_Linearized = Bind<Native_i__i>("DPLLinearized");
            _DPL1011DLL_LoadFromCanvasDC = Bind<Native_i_d_i__i>("DPLLoadFromCanvasDC");
            _DPL1011DLL_LoadFromFile = Bind<Native_i_s_s__i>("DPLLoadFromFile");
            _DPL1011DLL_LoadStringBuffer = Bind<Native_i_i__p>("DPLLoadStringBuffer");
            _DPL1011DLL_StringBufferCopyFrom = Bind<Native_i_p_p_i__i>("DPLStringBufferCopyFrom");
            _DPL1011DLL_LoadFromStringBuffer = Bind<Native_i_p_s__i>("DPLLoadFromStringBuffer");
            _DPL1011DLL_DeleteStringBuffer = Bind<Native_i_p__i>("DPLDeleteStringBuffer");
            _DPL1011DLL_LoadState = Bind<Native_i__i>("DPLLoadState");
            _DPL1011DLL_MergeDocument = Bind<Native_i_i__i>("DPLMergeDocument");
            _DPL1011DLL_MergeFileList = Bind<Native_i_s_s__i>("DPLMergeFileList");
            _DPL1011DLL_MergeFileListFast = Bind<Native_i_s_s__i>("DPLMergeFileListFast");
            _DPL1011DLL_MergeFiles = Bind<Native_i_s_s_s__i>("DPLMergeFiles");
            _DPL1011DLL_MergeTableCells = Bind<Native_i_i_i_i_i_i__i>("DPLMergeTableCells");
            _DPL1011DLL_MoveContentStream = Bind<Native_i_i_i__i>("DPLMoveContentStream");
            _DPL1011DLL_MoveOutlineAfter = Bind<Native_i_i_i__i>("DPLMoveOutlineAfter");
            _DPL1011DLL_MoveOutlineBefore = Bind<Native_i_i_i__i>("DPLMoveOutlineBefore");
            _DPL1011DLL_MovePage = Bind<Native_i_i__i>("DPLMovePage");
            _DPL1011DLL_MovePath = Bind<Native_i_d_d__i>("DPLMovePath");
            _DPL1011DLL_MultiplyScale = Bind<Native_i_d__i>("DPLMultiplyScale");
            _DPL1011DLL_NewChildFormField = Bind<Native_i_i_s_i__i>("DPLNewChildFormField");
            _DPL1011DLL_NewContentStream = Bind<Native_i__i>("DPLNewContentStream");
            _DPL1011DLL_NewCustomPrinter = Bind<Native_i_s__p>("DPLNewCustomPrinter");
            _DPL1011DLL_NewDestination = Bind<Native_i_i_i_i_d_d_d_d__i>("DPLNewDestination");
            _DPL1011DLL_NewDocument = Bind<Native_i__i>("DPLNewDocument");
            _DPL1011DLL_NewFormField = Bind<Native_i_s_i__i>("DPLNewFormField");
            _DPL1011DLL_NewInternalPrinterObject = Bind<Native_i_i__i>("DPLNewInternalPrinterObject");
            _DPL1011DLL_NewNamedDestination = Bind<Native_i_s_i__i>("DPLNewNamedDestination");
            _DPL1011DLL_NewOptionalContentGroup = Bind<Native_i_s__i>("DPLNewOptionalContentGroup");
            _DPL1011DLL_NewOutline = Bind<Native_i_i_s_i_d__i>("DPLNewOutline");
            _DPL1011DLL_NewPage = Bind<Native_i__i>("DPLNewPage");
            _DPL1011DLL_NewPageFromCanvasDC = Bind<Native_i_d_i__i>("DPLNewPageFromCanvasDC");
            _DPL1011DLL_NewPages = Bind<Native_i_i__i>("DPLNewPages");
            _DPL1011DLL_NewPostScriptXObject = Bind<Native_i_s__i>("DPLNewPostScriptXObject");
            _DPL1011DLL_NewRGBAxialShader = Bind<Native_i_s_d_d_d_d_d_d_d_d_d_d_i__i>("DPLNewRGBAxialShader");
            _DPL1011DLL_NewSignProcessFromFile = Bind<Native_i_s_s__i>("DPLNewSignProcessFromFile");
            _DPL1011DLL_NewSignProcessFromStringBuffer = Bind<Native_i_p_s__i>("DPLNewSignProcessFromStringBuffer");
            _DPL1011DLL_NewStaticOutline = Bind<Native_i_i_s__i>("DPLNewStaticOutline");
            _DPL1011DLL_NewTilingPatternFromCapturedPage = Bind<Native_i_s_i__i>("DPLNewTilingPatternFromCapturedPage");
            _DPL1011DLL_NoEmbedFontListAdd = Bind<Native_i_s__i>("DPLNoEmbedFontListAdd");
            _DPL1011DLL_NoEmbedFontListCount = Bind<Native_i__i>("DPLNoEmbedFontListCount");
            _DPL1011DLL_NoEmbedFontListGet = Bind<Native_i_i__p>("DPLNoEmbedFontListGet");
            _DE_NoEmbedFontListRemoveAll = Bind<Native_i__i>("DPLDE_NoEmbedFontListRemoveAll");
            _DE_NoEmbedFontListRemoveIndex = Bind<Native_i_i__i>("DPLDE_NoEmbedFontListRemoveIndex");
            _DE_NoEmbedFontListRemoveName = Bind<Native_i_s__i>("DPLDE_NoEmbedFontListRemoveName");
            _DE_NormalizePage = Bind<Native_i_i__i>("DPLDE_NormalizePage");
            _DE_OpenOutline = Bind<Native_i_i__i>("DPLDE_OpenOutline");
            _DE_OptionalContentGroupCount = Bind<Native_i__i>("DPLDE_OptionalContentGroupCount");
            _DE_OutlineCount = Bind<Native_i__i>("DPLDE_OutlineCount");
            _DE_OutlineTitle = Bind<Native_i_i__p>("DPLDE_OutlineTitle");
            _DE_PageCount = Bind<Native_i__i>("DPLPageCount");
            _DE_PageHasFontResources = Bind<Native_i_i__i>("DPLDE_PageHasFontResources");
            _DE_PageHeight = Bind<Native_i__d>("DPLDE_PageHeight");
            _DE_PageJavaScriptAction = Bind<Native_i_s_s__i>("DPLDE_PageJavaScriptAction");
            _DE_PageRotation = Bind<Native_i__i>("DPLDE_PageRotation");
            _DE_PageWidth = Bind<Native_i__d>("DPLDE_PageWidth");
            _DE_PrintDocument = Bind<Native_i_s_i_i_i__i>("DPLDE_PrintDocument");
            _DE_PrintDocumentToFile = Bind<Native_i_s_i_i_i_s__i>("DPLDE_PrintDocumentToFile");
            _DE_PrintOptions = Bind<Native_i_i_i_s__i>("DPLDE_PrintOptions");
            _DE_PrintPages = Bind<Native_i_s_s_i__i>("DPLDE_PrintPages");
            _DE_PrintPagesToFile = Bind<Native_i_s_s_i_s__i>("DPLDE_PrintPagesToFile");
            _DE_ReleaseImage = Bind<Native_i_i__i>("DPLDE_ReleaseImage");
            _DE_ReleaseImageList = Bind<Native_i_i__i>("DPLDE_ReleaseImageList");
            _DE_ReleaseSignProcess = Bind<Native_i_i__i>("DPLDE_ReleaseSignProcess");
            _DE_ReleaseStringList = Bind<Native_i_i__i>("DPLDE_ReleaseStringList");
            _DE_ReleaseTextBlocks = Bind<Native_i_i__i>("DPLDE_ReleaseTextBlocks");
            _DE_RemoveAppearanceStream = Bind<Native_i_i__i>("DPLDE_RemoveAppearanceStream");
            _DE_RemoveCustomInformation = Bind<Native_i_s__i>("DPLDE_RemoveCustomInformation");
            _DE_RemoveDocument = Bind<Native_i_i__i>("DPLDE_RemoveDocument");
            _DE_RemoveEmbeddedFile = Bind<Native_i_i__i>("DPLDE_RemoveEmbeddedFile");
            _DE_RemoveFormFieldBackgroundColor = Bind<Native_i_i__i>("DPLDE_RemoveFormFieldBackgroundColor");
            _DE_RemoveFormFieldBorderColor = Bind<Native_i_i__i>("DPLDE_RemoveFormFieldBorderColor");
            _DE_RemoveGlobalJavaScript = Bind<Native_i_s__i>("DPLDE_RemoveGlobalJavaScript");
            _DE_RemoveOpenAction = Bind<Native_i__i>("DPLDE_RemoveOpenAction");
            _DE_RemoveOutline = Bind<Native_i_i__i>("DPLDE_RemoveOutline");
            _DE_RemoveSharedContentStreams = Bind<Native_i__i>("DPLDE_RemoveSharedContentStreams");
            _DE_RemoveStyle = Bind<Native_i_s__i>("DPLDE_RemoveStyle");
            _DE_RemoveUsageRights = Bind<Native_i__i>("DPLDE_RemoveUsageRights");
            _DE_RemoveXFAEntries = Bind<Native_i_i__i>("DPLDE_RemoveXFAEntries");
            _DE_RenderAsMultipageTIFFToFile = Bind<Native_i_d_s_i_i_s__i>("DPLDE_RenderAsMultipageTIFFToFile");
            _DE_RenderDocumentToFile = Bind<Native_i_d_i_i_i_s__i>("DPLDE_RenderDocumentToFile");
            _DE_RenderPageToDC = Bind<Native_i_d_i_p__i>("DPLDE_RenderPageToDC");
            _DE_RenderPageToFile = Bind<Native_i_d_i_i_s__i>("DPLDE_RenderPageToFile");
            _DE_RenderPageToString = Bind<Native_i_d_i_i__p>("DPLDE_RenderPageToString");
            _DE_ResultLength = Bind<Native_i__i>("DPLDE_ResultLength");
            _DE_ReplaceFonts = Bind<Native_i__i>("DPLDE_ReplaceFonts");
            _DE_ReplaceImage = Bind<Native_i_i_i__i>("DPLDE_ReplaceImage");
            _DE_ReplaceTag = Bind<Native_i_s_s__i>("DPLDE_ReplaceTag");
            _DE_RequestPrinterStatus = Bind<Native_i_i__i>("DPLDE_RequestPrinterStatus");
            _DE_RetrieveCustomDataToFile = Bind<Native_i_s_s_i__i>("DPLDE_RetrieveCustomDataToFile");
            _DE_RetrieveCustomDataToString = Bind<Native_i_s_i__p>("DPLDE_RetrieveCustomDataToString");
            _DE_ReverseImage = Bind<Native_i_i__i>("DPLDE_ReverseImage");
            _DE_RotatePage = Bind<Native_i_i__i>("DPLDE_RotatePage");
            _DE_SaveFontToFile = Bind<Native_i_s__i>("DPLDE_SaveFontToFile");
            _DE_SaveImageListItemDataToFile = Bind<Native_i_i_i_i_s__i>("DPLDE_SaveImageListItemDataToFile");
            _SaveImageToFileProc = Bind<Native_i_s__i>("DPLSaveImageToFile");
            _SaveImageToStringProc = Bind<Native_i__p>("DPLSaveImageToString");
            _SaveStateProc = Bind<Native_i__i>("DPLSaveState");
            _SaveStyleProc = Bind<Native_i_s__i>("DPLSaveStyle");
            _SaveToFileProc = Bind<Native_i_s__i>("DPLSaveToFile");
            _SaveToStringProc = Bind<Native_i__p>("DPLSaveToString");
            _SecurityInfoProc = Bind<Native_i_i__i>("DPLSecurityInfo");
            _SelectContentStreamProc = Bind<Native_i_i__i>("DPLSelectContentStream");
            _SelectDocumentProc = Bind<Native_i_i__i>("DPLSelectDocument");
            _SelectFontProc = Bind<Native_i_i__i>("DPLSelectFont");
            _SelectImageProc = Bind<Native_i_i__i>("DPLSelectImage");
            _SelectPageProc = Bind<Native_i_i__i>("DPLSelectPage");
            _SelectRendererProc = Bind<Native_i_i__i>("DPLSelectRenderer");
            _SelectedDocumentProc = Bind<Native_i__i>("DPLSelectedDocument");
            _SelectedFontProc = Bind<Native_i__i>("DPLSelectedFont");
            _SelectedImageProc = Bind<Native_i__i>("DPLSelectedImage");
            _SelectedPageProc = Bind<Native_i__i>("DPLSelectedPage");
            _SetActionURLProc = Bind<Native_i_i_s__i>("DPLSetActionURL");
            _SetAnnotBorderColorProc = Bind<Native_i_i_d_d_d__i>("DPLSetAnnotBorderColor");
            _SetAnnotBorderStyleProc = Bind<Native_i_i_d_i_d_d__i>("DPLSetAnnotBorderStyle");
            _SetAnnotContentsProc = Bind<Native_i_i_s__i>("DPLSetAnnotContents");
            _SetAnnotDblPropertyProc = Bind<Native_i_i_i_d__i>("DPLSetAnnotDblProperty");
            _SetAnnotIntPropertyProc = Bind<Native_i_i_i_i__i>("DPLSetAnnotIntProperty");
            _SetAnnotQuadPointsProc = Bind<Native_i_i_i_d_d_d_d_d_d_d_d__i>("DPLSetAnnotQuadPoints");
            _SetAnnotRectProc = Bind<Native_i_i_d_d_d_d__i>("DPLSetAnnotRect");
            _SetAnnotStrPropertyProc = Bind<Native_i_i_i_s__i>("DPLSetAnnotStrProperty");
            _SetAnsiModeProc = Bind<Native_i_i__i>("DPLSetAnsiMode");
            _SetBaseURLProc = Bind<Native_i_s__i>("DPLSetBaseURL");
            _SetBlendModeProc = Bind<Native_i_i__i>("DPLSetBlendMode");
            _SetBreakStringProc = Bind<Native_i_s__i>("DPLSetBreakString");
            _SetCSDictEPSGProc = Bind<Native_i_i_i__i>("DPLSetCSDictEPSG");
            _SetCSDictTypeProc = Bind<Native_i_i_i__i>("DPLSetCSDictType");
            _SetCSDictWKTProc = Bind<Native_i_i_s__i>("DPLSetCSDictWKT");
            _SetCairoFileNameProc = Bind<Native_i_s__i>("DPLSetCairoFileName");
            _SetCapturedPageOptionalProc = Bind<Native_i_i_i__i>("DPLSetCapturedPageOptional");
            _SetCapturedPageTransparencyGroupProc = Bind<Native_i_i_i_i_i__i>("DPLSetCapturedPageTransparencyGroup");
            _SetCatalogInformationProc = Bind<Native_i_s_s__i>("DPLSetCatalogInformation");
            _SetCharWidthProc = Bind<Native_i_i_i__i>("DPLSetCharWidth");
            _SetClippingPathProc = Bind<Native_i__i>("DPLSetClippingPath");
            _SetClippingPathEvenOddProc = Bind<Native_i__i>("DPLSetClippingPathEvenOdd");
            _SetCompatibilityProc = Bind<Native_i_i_i__i>("DPLSetCompatibility");
            _CreateBufferProc = Bind<Native_i_i__p>("DPLCreateBuffer");
            _AddToBufferProc = Bind<Native_i_p_p_i__i>("DPLAddToBuffer");
            _SetContentStreamFromStringProc = Bind<Native_i_p__i>("DPLSetContentStreamFromString");
            _ReleaseBufferProc = Bind<Native_i_p__i>("DPLReleaseBuffer");
            _SetContentStreamOptionalProc = Bind<Native_i_i__i>("DPLSetContentStreamOptional");
            _SetCropBoxProc = Bind<Native_i_d_d_d_d__i>("DPLSetCropBox");
            _SetCustomInformationProc = Bind<Native_i_s_s__i>("DPLSetCustomInformation");
            _SetCustomLineDashProc = Bind<Native_i_s_d__i>("DPLSetCustomLineDash");
            _SetDestPropertiesProc = Bind<Native_i_i_i_i_d_d_d_d__i>("DPLSetDestProperties");
            _SetDestValueProc = Bind<Native_i_i_i_d__i>("DPLSetDestValue");
            _SetDocumentMetadataProc = Bind<Native_i_s__i>("DPLSetDocumentMetadata");
            _CreateQPScreen = Bind<Native___i>("DPLCreateLibrary");
            _SetQPScreenDefaultFontEmbedding = Bind<Native_i__i>("DPLSetDefaultFontEmbedding");
            _StringResultLength = Bind<Native_i__i>("DPLStringResultLength");
            _ReleaseQPScreen = Bind<Native_i__i>("DPLReleaseLibrary");
            _AddArcToPath = Bind<Native_i_d_d_d__i>("DPLAddArcToPath");
            _AddBoxToPath = Bind<Native_i_d_d_d_d__i>("DPLAddBoxToPath");
            _AddCJKFont = Bind<Native_i_i__i>("DPLAddCJKFont");
            _AddCurveToPath = Bind<Native_i_d_d_d_d_d_d__i>("DPLAddCurveToPath");
            _AddEmbeddedFile = Bind<Native_i_s_s__i>("DPLAddEmbeddedFile");
            _AddFileAttachment = Bind<Native_i_s_i__i>("DPLAddFileAttachment");
            _AddFormFieldChoiceSub = Bind<Native_i_i_s_s__i>("DPLAddFormFieldChoiceSub");
            _AddFormFieldSub = Bind<Native_i_i_s__i>("DPLAddFormFieldSub");
            _AddFormFont = Bind<Native_i_i__i>("DPLAddFormFont");
            _AddFreeTextAnnotation = Bind<Native_i_d_d_d_d_s_i_i__i>("DPLAddFreeTextAnnotation");
            _AddGlobalJavaScript = Bind<Native_i_s_s__i>("DPLAddGlobalJavaScript");
            _AddImageFromFile = Bind<Native_i_s_i__i>("DPLAddImageFromFile");
            _AddImageFromFileOffset = Bind<Native_i_s_i_i_i__i>("DPLAddImageFromFileOffset");
            _AllocateMemory = Bind<Native_i_i__p>("DPLAllocateMemory");
            _WriteMemory = Bind<Native_i_p_p_i__i>("DPLWriteMemory");
            _AddImageFromMemory = Bind<Native_i_p_i__i>("DPLAddImageFromMemory");
            _FreeMemory = Bind<Native_i_p__i>("DPLFreeMemory");
            _AddLGIDictToPage = Bind<Native_i_s__i>("DPLAddLGIDictToPage");
            _AddLineToPath = Bind<Native_i_d_d__i>("DPLAddLineToPath");
            _AddLinkToDestination = Bind<Native_i_d_d_d_d_i_i__i>("DPLAddLinkToDestination");
            _AddLinkToEmbeddedFile = Bind<Native_i_d_d_d_d_i_s_s_i_i__i>("DPLAddLinkToEmbeddedFile");
            _AddLinkToFile = Bind<Native_i_d_d_d_d_s_i_d_i_i__i>("DPLAddLinkToFile");
            _AddLinkToFileEx = Bind<Native_i_d_d_d_d_s_i_i_i_i_i_d_d_d_d__i>("DPLAddLinkToFileEx");
            _AddLinkToJavaScript = Bind<Native_i_d_d_d_d_s_i__i>("DPLAddLinkToJavaScript");
            _AddLinkToLocalFile = Bind<Native_i_d_d_d_d_s_i__i>("DPLAddLinkToLocalFile");
            _AddLinkToPage = Bind<Native_i_d_d_d_d_i_d_i__i>("DPLAddLinkToPage");
            _AddLinkToWeb = Bind<Native_i_d_d_d_d_s_i__i>("DPLAddLinkToWeb");
            _AddNoteAnnotation = Bind<Native_i_d_d_i_d_d_d_d_s_s_d_d_d_i__i>("DPLAddNoteAnnotation");
            _AddOpenTypeFontFromFile = Bind<Native_i_s_i__i>("DPLAddOpenTypeFontFromFile");
            _AddPageLabels = Bind<Native_i_i_i_i_s__i>("DPLAddPageLabels");
            _AddSVGAnnotationFromFile = Bind<Native_i_d_d_d_d_s_i__i>("DPLAddSVGAnnotationFromFile");
            _AddSWFAnnotationFromFile = Bind<Native_i_d_d_d_d_s_s_i__i>("DPLAddSWFAnnotationFromFile");
            _AddSeparationColor = Bind<Native_i_s_d_d_d_d_i__i>("DPLAddSeparationColor");
            _AddStampAnnotation = Bind<Native_i_d_d_d_d_i_s_s_d_d_d_i__i>("DPLAddStampAnnotation");
            _AddStandardFont = Bind<Native_i_i__i>("DPLAddStandardFont");
            _AddSubsettedFont = Bind<Native_i_s_i_s__i>("DPLAddSubsettedFont");
            _AddTextMarkupAnnotation = Bind<Native_i_i_d_d_d_d__i>("DPLAddTextMarkupAnnotation");
            _AddToFileList = Bind<Native_i_s_s__i>("DPLAddToFileList");
            _AddTrueTypeFont = Bind<Native_i_s_i__i>("DPLAddTrueTypeFont");
            _AddTrueTypeFontFromFile = Bind<Native_i_s__i>("DPLAddTrueTypeFontFromFile");
            _AddTrueTypeSubsettedFont = Bind<Native_i_s_s_i__i>("DPLAddTrueTypeSubsettedFont");
            _AddType1Font = Bind<Native_i_s__i>("DPLAddType1Font");
            _AddU3DAnnotationFromFile = Bind<Native_i_d_d_d_d_s_i__i>("DPLAddU3DAnnotationFromFile");
            _AnalyseFile = Bind<Native_i_s_s__i>("DPLAnalyseFile");
            _AnnotationCount = Bind<Native_i__i>("DPLAnnotationCount");
            _AnsiStringResultLength = Bind<Native_i__i>("DPLAnsiStringResultLength");
            _AppendSpace = Bind<Native_i_d__i>("DPLAppendSpace");
            _DPL_AppendTableColumns = Bind<Native_i_i_i__i>("DPLAppendTableColumns");
            _DPL_AppendTableRows = Bind<Native_i_i_i__i>("DPLAppendTableRows");
            _DPL_AppendText = Bind<Native_i_s__i>("DPLAppendText");
            _DPL_AppendToFile = Bind<Native_i_s__i>("DPLAppendToFile");
            _DPL_ApplyStyle = Bind<Native_i_s__i>("DPLApplyStyle");
            _DPL_AttachAnnotToForm = Bind<Native_i_i__i>("DPLAttachAnnotToForm");
            _DPL_BalanceContentStream = Bind<Native_i__i>("DPLBalanceContentStream");
            _DPL_BalancePageTree = Bind<Native_i_i__i>("DPLBalancePageTree");
            _DPL_BeginPageUpdate = Bind<Native_i__i>("DPLBeginPageUpdate");
            _DPL_CapturePage = Bind<Native_i_i__i>("DPLCapturePage");
            _DPL_CapturePageEx = Bind<Native_i_i_i__i>("DPLCapturePageEx");
            _DPL_CharWidth = Bind<Native_i_i__i>("DPLCharWidth");
            _DPL_CheckFileCompliance = Bind<Native_i_s_s_i_i__i>("DPLCheckFileCompliance");
            _DPL_CheckObjects = Bind<Native_i__i>("DPLCheckObjects");
            _DPL_CheckPageAnnots = Bind<Native_i__i>("DPLCheckPageAnnots");
            _DPL_ClearFileList = Bind<Native_i_s__i>("DPLClearFileList");
            _DPL_ClearImage = Bind<Native_i_i__i>("DPLClearImage");
            _DPL_ClearPageLabels = Bind<Native_i__i>("DPLClearPageLabels");
            _DPL_ClearTextFormatting = Bind<Native_i__i>("DPLClearTextFormatting");
            _DPL_CloneOutlineAction = Bind<Native_i_i__i>("DPLCloneOutlineAction");
            _DPL_ClonePages = Bind<Native_i_i_i_i__i>("DPLClonePages");
            _DPL_CloseOutline = Bind<Native_i_i__i>("DPLCloseOutline");
            _DPL_ClosePath = Bind<Native_i__i>("DPLClosePath");
            _DPL_CombineContentStreams = Bind<Native_i__i>("DPLCombineContentStreams");
            _DPL_CompareOutlines = Bind<Native_i_i_i__i>("DPLCompareOutlines");
            _DPL_CompressContent = Bind<Native_i__i>("DPLCompressContent");
            _DPL_CompressFonts = Bind<Native_i_i__i>("DPLCompressFonts");
            _DPL_CompressImages = Bind<Native_i_i__i>("DPLCompressImages");
            _DPL_CompressPage = Bind<Native_i__i>("DPLCompressPage");
            _DPL_ContentStreamCount = Bind<Native_i__i>("DPLContentStreamCount");
            _DPL_ContentStreamSafe = Bind<Native_i__i>("DPLContentStreamSafe");
            _DPL_CopyPageRanges = Bind<Native_i_i_s__i>("DPLCopyPageRanges");
            _DPL_CopyPageRangesEx = Bind<Native_i_i_s_i__i>("DPLCopyPageRangesEx");
            _DPL_CreateNewObject = Bind<Native_i__i>("DPLCreateNewObject");
            _DPL_CreateTable = Bind<Native_i_i_i__i>("DPLCreateTable");
            _DPL_DAAppendFile = Bind<Native_i_i__i>("DPLDAAppendFile");
            _DPL_DACapturePage = Bind<Native_i_i_i__i>("DPLDACapturePage");
            _DPL_DACapturePageEx = Bind<Native_i_i_i_i__i>("DPLDACapturePageEx");
            _DPL_DACloseFile = Bind<Native_i_i__i>("DPLDACloseFile");
            _DPL_DADrawCapturedPage = Bind<Native_i_i_i_i_d_d_d_d__i>("DPLDADrawCapturedPage");
            _DPL_DADrawRotatedCapturedPage = Bind<Native_i_i_i_i_d_d_d_d_d__i>("DPLDADrawRotatedCapturedPage");
            _DPL_DAEmbedFileStreams = Bind<Native_i_i_s__i>("DPLDAEmbedFileStreams");
            _DPL_DAExtractPageText = Bind<Native_i_i_i_i__p>("DPLDAExtractPageText");
            _DPL_DAExtractPageTextBlocks = Bind<Native_i_i_i_i__i>("DPLDAExtractPageTextBlocks");
            _DPL_DAFindPage = Bind<Native_i_i_i__i>("DPLDAFindPage");
            _DPL_DAGetAnnotationCount = Bind<Native_i_i_i__i>("DPLDAGetAnnotationCount");
            _DPL_DAGetFormFieldCount = Bind<Native_i_i__i>("DPLDAGetFormFieldCount");
            _DPL_DAGetFormFieldTitle = Bind<Native_i_i_i__p>("DPLDAGetFormFieldTitle");
            _DPL_DAGetFormFieldValue = Bind<Native_i_i_i__p>("DPLDAGetFormFieldValue");
            _DPL_DAGetImageDataPtr = Bind<Native_i_i_i_i__p>("DPLDAGetImageDataPtr");
            _DPL_DAGetImageDataSize = Bind<Native_i__i>("DPLDAGetImageDataSize");
            _DPL_DAGetImageDblProperty = Bind<Native_i_i_i_i_i__d>("DPLDAGetImageDblProperty");
            _DPL_DAGetImageIntProperty = Bind<Native_i_i_i_i_i__i>("DPLDAGetImageIntProperty");
            _DPL_DAGetImageListCount = Bind<Native_i_i_i__i>("DPLDAGetImageListCount");
            _SetOpenActionMenuFunc = Bind<Native_i_s__i>("DPLSetOpenActionMenu");
            _SetOptionalContentConfigLockedFunc = Bind<Native_i_i_i_i__i>("DPLSetOptionalContentConfigLocked");
            _SetOptionalContentConfigStateFunc = Bind<Native_i_i_i_i__i>("DPLSetOptionalContentConfigState");
            _SetOptionalContentGroupNameFunc = Bind<Native_i_i_s__i>("DPLSetOptionalContentGroupName");
            _SetOptionalContentGroupPrintableFunc = Bind<Native_i_i_i__i>("DPLSetOptionalContentGroupPrintable");
            _SetOptionalContentGroupVisibleFunc = Bind<Native_i_i_i__i>("DPLSetOptionalContentGroupVisible");
            _SetOriginFunc = Bind<Native_i_i__i>("DPLSetOrigin");
            _SetOutlineColorFunc = Bind<Native_i_i_d_d_d__i>("DPLSetOutlineColor");
            _SetOutlineDestinationFunc = Bind<Native_i_i_i_d__i>("DPLSetOutlineDestination");
            _SetOutlineDestinationFullFunc = Bind<Native_i_i_i_i_i_d_d_d_d__i>("DPLSetOutlineDestinationFull");
            _SetOutlineDestinationZoomFunc = Bind<Native_i_i_i_d_i__i>("DPLSetOutlineDestinationZoom");
            _SetOutlineJavaScriptFunc = Bind<Native_i_i_s__i>("DPLSetOutlineJavaScript");
            _SetOutlineNamedDestinationFunc = Bind<Native_i_i_s__i>("DPLSetOutlineNamedDestination");
            _SetOutlineOpenFileFunc = Bind<Native_i_i_s__i>("DPLSetOutlineOpenFile");
            _SetOutlineRemoteDestinationFunc = Bind<Native_i_i_s_i_i_i_d_d_d_d_i__i>("DPLSetOutlineRemoteDestination");
            _SetOutlineStyleFunc = Bind<Native_i_i_i_i__i>("DPLSetOutlineStyle");
            _SetOutlineTitleFunc = Bind<Native_i_i_s__i>("DPLSetOutlineTitle");
            _SetOutlineWebLinkFunc = Bind<Native_i_i_s__i>("DPLSetOutlineWebLink");
            _SetOverprintFunc = Bind<Native_i_i_i_i__i>("DPLSetOverprint");
            _SetPDFAModeFunc = Bind<Native_i_i__i>("DPLSetPDFAMode");
            _SetPNGTransparencyColorFunc = Bind<Native_i_i_i_i__i>("DPLSetPNGTransparencyColor");
            _SetPageActionMenuFunc = Bind<Native_i_s__i>("DPLSetPageActionMenu");
            _SetPageBoxFunc = Bind<Native_i_i_d_d_d_d__i>("DPLSetPageBox");
            _CreateBufferFunc = Bind<Native_i_i__p>("DPLCreateBuffer");
            _SetBufferFunc = Bind<Native_i_p_p_i__i>("DPLSetBuffer");
            _SetPageContentFromBufferFunc = Bind<Native_i_p__i>("DPLSetPageContentFromBuffer");
            _ReleaseBufferFunc = Bind<Native_i_p__i>("DPLReleaseBuffer");
            _SetPageDimensionsFunc = Bind<Native_i_d_d__i>("DPLSetPageDimensions");
            _SetPageLayoutFunc = Bind<Native_i_i__i>("DPLSetPageLayout");
            _SetPageModeFunc = Bind<Native_i_i__i>("DPLSetPageMode");
            _SetPageSizeFunc = Bind<Native_i_s__i>("DPLSetPageSize");
            _SetPageThumbnailFunc = Bind<Native_i__i>("DPLSetPageThumbnail");
            _SetPageTransparencyGroupFunc = Bind<Native_i_i_i_i__i>("DPLSetPageTransparencyGroup");
            _SetPrecisionFunc = Bind<Native_i_i__i>("DPLSetPrecision");
            _SetPrinterDevModeFromBufferFunc = Bind<Native_i_p__i>("DPLSetPrinterDevModeFromBuffer");
            _SetRenderCropTypeFunc = Bind<Native_i_i__i>("DPLSetRenderCropType");
            _SetRenderDCErasePageFunc = Bind<Native_i_i__i>("DPLSetRenderDCErasePage");
            _SetRenderDCOffsetFunc = Bind<Native_i_i_i__i>("DPLSetRenderDCOffset");
            _SetRenderOptionsFunc = Bind<Native_i_i_i__i>("DPLSetRenderOptions");
            _SetRenderScaleFunc = Bind<Native_i_d__i>("DPLSetRenderScale");
            _SetScaleFunc = Bind<Native_i_d__i>("DPLSetScale");
            _SetSignProcessFieldFunc = Bind<Native_i_i_s__i>("DPLSetSignProcessField");
            _SetSignProcessFieldBoundsFunc = Bind<Native_i_i_d_d_d_d__i>("DPLSetSignProcessFieldBounds");
            _SetSignProcessFieldImageFromFileFunc = Bind<Native_i_i_s_i__i>("DPLSetSignProcessFieldImageFromFile");
            _SetSignProcessFieldPageFunc = Bind<Native_i_i_i__i>("DPLSetSignProcessFieldPage");
            _SetSignProcessInfoFunc = Bind<Native_i_i_s_s_s__i>("DPLSetSignProcessInfo");
            _SetSignProcessKeysetFunc = Bind<Native_i_i_i__i>("DPLSetSignProcessKeyset");
            _SetSignProcessPFXFromFileFunc = Bind<Native_i_i_s_s__i>("DPLSetSignProcessPFXFromFile");
            _SetSignProcessPassthroughFunc = Bind<Native_i_i_i__i>("DPLSetSignProcessPassthrough");
        }

        private T Bind<T>(string exportName) where T : class
        {
            IntPtr address = GetProcAddress(LibraryHandle, exportName);
            return address == IntPtr.Zero ? null : (T)(object)Marshal.GetDelegateForFunctionPointer(address, typeof(T));
        }

        private Native_i_i_i_s__i _cc1cf860b1485e073e30edb67c517ee66;
        private Native_i_d_d_d__i _c41bbf9cdb65ccd9ad5275b46746b6465;
        private Native_i_d_d_d_d__i _ce15441ef66331c582028433ef19e85f0;
        private Native_i_s_d__i _c157e8d9b2042f1a9e3a458489b50ddeb;
        private Native_i_s__i _ce6e0dedffbc9ea74208843a4bb68d765;
        private Native_i_s__i _cc30bc509ef27f21c03e16345f20de4b5;
        private Native_i_i__i _c18d092d74446ae361503ad9b17d53c2d;
        private Native_i_i__i _ca33c65902cac5d7053c93e70d80f8430;
        private Native_i_i_i_i_i_i_i_i_i__i _c27d8b1a4cbd568bae0ad5d7f38ee35ba;
        private Native_i_i_i__i _c834d88da17b079d3b0db66ffa091d141;
        private Native_i_i_i__i _c7d446ab6b2ee6f2f57adfe9c59e59f56;
        private Native_i_i_d_d_d__i _c25dd26086d042e64e0004c33c54be420;
        private Native_i_i_d_d_d_d__i _cb311dc099367126dd3e2617b861b214a;
        private Native_i_i_d__i _ca7a795fbbb00c6221a6baaeb9c419b6c;
        private Native_i_i_s_d__i _c5768d1e66a8b8ea7c7bbff6804b5ee79;
        private Native_i_i_d_d_d__i _c42c9c5f372b8a096716537c87f8f324e;
        private Native_i_i_d_d_d_d__i _ccd71fe187aa88a2a6592fb044e326955;
        private Native_i_i_d__i _cc0fa7b541918f83875f3755a2edf6303;
        private Native_i_i_s_d__i _c07c8850c2fa9dcffd79a50bc6989355f;
        private Native_i_i_d_i_d_d__i _c25ea8636b7aed583dd02bcd46fcbd5e3;
        private Native_i_i_d_d_d_d__i _c097784ef0fb03807385a2ddcd66913e8;
        private Native_i_i_i__i _c90f737734f25b9544a16ed52ee5b6647;
        private Native_i_i_s__i _c07e8c61290006d24e487e0e10b807020;
        private Native_i_i_i_i__i _c17215748397d3b5105de2bdc885dbb69;
        private Native_i_i_s__i _c581fed9623e1e5d90feb5cac02dc4e0b;
        private Native_i_i_i_s_s__i _c50ffde81b773473cdcfc1bcb3260beda;
        private Native_i_i_i__i _c5ab6af31c3ed7939661448e2e940d676;
        private Native_i_i_d_d_d__i _cca7cf01179044f714299b87667f13647;
        private Native_i_i_d_d_d_d__i _c236f1da6b0ae31de98b270ffc6b121e0;
        private Native_i_i_s_d__i _c286abce491288d025f409f0afdc8e6a5;
        private Native_i_i_i__i _c11c0141c24c29344358a75fb5eb36a32;
        private Native_i_i_s__i _cfa8034afd4717c7389dc43948b94b856;
        private Native_i_i_s__i _c24159d5b1b609c437a06fde7807a7b23;
        private Native_i_i_i__i _cd8bbab508d54062cc827c99b329a7fa8;
        private Native_i_i_i__i _caaebb0180cecd01462caf9fe3899a1d7;
        private Native_i_i_i__i _c47c4e6cdb6c507cdc7c67f3de2476217;
        private Native_i_i_i_i__i _c96dda76c3c72322de04e6393cfd587ac;
        private Native_i_i_i_i_i_i_i__i _c4f4209c3d2e6d73f41b3f3feae70d610;
        private Native_i_i_i__i _c6fada10018ea35ac7f2ccbcf93219195;
        private Native_i_i_i__i _c06d6123e15b0c7d169f9156ff08ed819;
        private Native_i_i_i__i _c2ec7ec19f1699690f150739016f134b5;
        private Native_i_i_i__i _c014db05c31774a426095a79eb3dc52fe;
        private Native_i_i_i__i _cb21d9c4c49a2164fa045198b641d986a;
        private Native_i_i_i__i _c0f3d7c222a4ad0a063bdd552d04600d8;
        private Native_i_i_i__i _caaa68c997b68cb4d20ffe931c9700ff0;
        private Native_i_i_s__i _c2b2b96b376f0fa4e67b94e7586d3afba;
        private Native_i_i_s_s__i _c22fbc5cddc5c6b67069a9cfc49105dad;
        private Native_i_i_i__i _cb33e80eec26f11e6ce1ea94396807321;
        private Native_i_i_i_i__i _ca9df876b5ad2abba165682e9c4fb8bb0;
        private Native_i_i_i__i _c7b652bb37d434484c2e2434b8b62ca40;
        private Native_i_i_s_s__i _c58cf351412d85415b3be7999954542ae;
        private Native_i_i_s_s_i__i _c88d0811daf1fc1faf968c8a9d6b68ca9;
        private Native_i_i_i__i _SetFormFieldTabOrder;
        private Native_i_i_i_i_i_i_i__i _SetFormFieldTextFlags;
        private Native_i_i_d__i _SetFormFieldTextSize;
        private Native_i_i_s__i _SetFormFieldValue;
        private Native_i_s_s__i _SetFormFieldValueByTitle;
        private Native_i_i_i__i _SetFormFieldVisible;
        private Native_i_s__i _SetGDIPlusFileName;
        private Native_i_i_i__i _SetGDIPlusOptions;
        private Native_i_s_i__i _SetHTMLBoldFont;
        private Native_i_s_i__i _SetHTMLBoldItalicFont;
        private Native_i_s_i__i _SetHTMLItalicFont;
        private Native_i_s_i__i _SetHTMLNormalFont;
        private Native_i_i__p _ReturnObject;
        private Native_i_p_p_i__i _ExchangeObject;
        private Native_i_p__i _SetHeaderCommentsFromObject;
        private Native_i_p__i _ReleaseObject;
        private Native_i_i__i _SetImageAsMask;
        private Native_i_d_d_d_d_d_d__i _SetImageMask;
        private Native_i_d_d_d_d_d_d_d_d__i _SetImageMaskCMYK;
        private Native_i_i__i _SetImageMaskFromImage;
        private Native_i_i__i _SetImageOptional;
        private Native_i_i_i_i__i _SetImageResolution;
        private Native_i_i_s__i _SetInformation;
        private Native_i_i__i _SetJPEGQuality;
        private Native_i_i__i _SetJavaScriptMode;
        private Native_i_s_i__i _SetKerning;
        private Native_i_i__i _SetLineCap;
        private Native_i_d_d_d__i _SetLineColor;
        private Native_i_d_d_d_d__i _SetLineColorCMYK;
        private Native_i_s_d__i _SetLineColorSep;
        private Native_i_d_d__i _SetLineDash;
        private Native_i_s__i _SetLineDashEx;
        private Native_i_i__i _SetLineJoin;
        private Native_i_s__i _SetLineShader;
        private Native_i_d__i _SetLineWidth;
        private Native_i_i_d_d_d_d__i _SetMarkupAnnotStyle;
        private Native_i_i_i__i _SetMeasureDictBoundsCount;
        private Native_i_i_i_d__i _SetMeasureDictBoundsItem;
        private Native_i_i_i__i _SetMeasureDictCoordinateSystem;
        private Native_i_i_i__i _SetMeasureDictGPTSCount;
        private Native_i_i_i_d__i _SetMeasureDictGPTSItem;
        private Native_i_i_i__i _SetMeasureDictLPTSCount;
        private Native_i_i_i_d__i _SetMeasureDictLPTSItem;
        private Native_i_i_i_i_i__i _SetMeasureDictPDU;
        private Native_i_i__i _SetMeasurementUnits;
        private Native_i_i__i _SetNeedAppearances;
        private Native_i_i_p__i _SetObjectFromObject;
        private Native_i_i_i__i _SetOpenActionDestination;
        private Native_i_i_i_i_d_d_d_d__i _SetOpenActionDestinationFull;
        private Native_i_s__i _SetOpenActionJavaScript;
        private Native_i_i_i__i _SetSignProcessSubFilterPointer;
        private Native_i_s__i _SetTabOrderModePointer;
        private Native_i_i_i_d_d_d__i _SetTableBorderColorPointer;
        private Native_i_i_i_d_d_d_d__i _SetTableBorderColorCMYKPointer;
        private Native_i_i_i_d__i _SetTableBorderWidthPointer;
        private Native_i_i_i_i_i_i_i__i _SetTableCellAlignmentPointer;
        private Native_i_i_i_i_i_i_d_d_d__i _SetTableCellBackgroundColorPointer;
        private Native_i_i_i_i_i_i_d_d_d_d__i _SetTableCellBackgroundColorCMYKPointer;
        private Native_i_i_i_i_i_i_i_d_d_d__i _SetTableCellBorderColorPointer;
        private Native_i_i_i_i_i_i_i_d_d_d_d__i _SetTableCellBorderColorCMYKPointer;
        private Native_i_i_i_i_i_i_i_d__i _SetTableCellBorderWidthPointer;
        private Native_i_i_i_i_s__i _SetTableCellContentPointer;
        private Native_i_i_i_i_i_i_i_d__i _SetTableCellPaddingPointer;
        private Native_i_i_i_i_i_i_d_d_d__i _SetTableCellTextColorPointer;
        private Native_i_i_i_i_i_i_d_d_d_d__i _SetTableCellTextColorCMYKPointer;
        private Native_i_i_i_i_i_i_d__i _SetTableCellTextSizePointer;
        private Native_i_i_i_i_d__i _SetTableColumnWidthPointer;
        private Native_i_i_i_i_d__i _SetTableRowHeightPointer;
        private Native_i_i_i_d_d_d__i _SetTableThinBordersPointer;
        private Native_i_i_i_d_d_d_d__i _SetTableThinBordersCMYKPointer;
        private Native_i_s__i _SetTempFilePointer;
        private Native_i_s__i _SetTempPathPointer;
        private Native_i_i__i _SetTextAlignPointer;
        private Native_i_d__i _SetTextCharSpacingPointer;
        private Native_i_d_d_d__i _SetTextColorPointer;
        private Native_i_d_d_d_d__i _SetTextColorCMYKPointer;
        private Native_i_s_d__i _SetTextColorSepPointer;
        private Native_i_d_d_d_d__i _SetTextExtractionAreaPointer;
        private Native_i_i_i__i _SetTextExtractionOptionsPointer;
        private Native_i_i_d_d__i _SetTextExtractionScalingPointer;
        private Native_i_d__i _SetTextExtractionWordGapPointer;
        private Native_i_i__i _SetTextHighlightPointer;
        private Native_i_d_d_d__i _SetTextHighlightColorPointer;
        private Native_i_d_d_d_d__i _SetTextHighlightColorCMYKPointer;
        private Native_i_s_d__i _SetTextHighlightColorSepPointer;
        private Native_i_i__i _SetTextModePointer;
        private Native_i_d__i _SetTextRisePointer;
        private Native_i_d__i _SetTextScalingPointer;
        private Native_i_s__i _SetTextShaderPointer;
        private Native_i_d__i _SetTextSizePointer;
        private Native_i_d__i _SetTextSpacingPointer;
        private Native_i_i__i _SetTextUnderlinePointer;
        private Native_i_d_d_d__i _SetTextUnderlineColorPointer;
        private Native_i_d_d_d_d__i _SetTextUnderlineColorCMYKPointer;
        private Native_i_s_d__i _SetTextUnderlineColorSepPointer;
        private Native_i_s_d__i _SetTextUnderlineCustomDashPointer;
        private Native_i_d_d__i _SetTextUnderlineDashPointer;
        private Native_i_d__i _SetTextUnderlineDistancePointer;
        private Native_i_d__i _SetTextUnderlineWidthPointer;
        private Native_i_d__i _SetTextWordSpacingPointer;
        private Native_i_i__i _setTransparency;
        private Native_i_i_i__i _setViewerPreferences;
        private Native_i_s_i__i _setXFAFormFieldAccess;
        private Native_i_s_d_d_d__i _setXFAFormFieldBorderColor;
        private Native_i_s_i__i _setXFAFormFieldBorderPresence;
        private Native_i_s_d__i _setXFAFormFieldBorderWidth;
        private Native_i_s_s__i _setXFAFormFieldValue;
        private Native_i_i__p _allocateMemory;
        private Native_i_p_p_i__i _writeMemory;
        private Native_i_p_i__i _setXFAFromString;
        private Native_i_p__i _freeMemory;
        private Native_i_s_i_i__i _setupCustomPrinter;
        private Native_i_s_s_s_s_s_s_s_s_s__i _signFile;
        private Native_i_i__i _splitPageText;
        private Native_i_d_d__i _startPath;
        private Native_i_s_s_i_i__i _storeCustomDataFromFile;
        private Native_i_s_p_i_i__i _storeCustomDataFromString;
        private Native_i__i _stringResultLength;
        private Native_i__i _testTempPath;
        private Native_i_s_s_s_i_i__i _transformFile;
        private Native_i_s__i _unlockKey;
        private Native_i__i _unlocked;
        private Native_i_i__i _updateAndFlattenFormField;
        private Native_i_i__i _updateAppearanceStream;
        private Native_i_i__i _useKerning;
        private Native_i_i__i _useUnsafeContentStreams;
        private Native_i_i_s__p _DAGetInformationProc;
        private Native_i_i__i _DAGetObjectCountProc;
        private Native_i_i_i__p _DAGetObjectToStringProc;
        private Native_i__i _StringResultLengthProc;
        private Native_i_i_i_i_i__d _DAGetPageBoxProc;
        private Native_i_i_i__p _DAGetPageContentToStringProc;
        private Native_i_i__i _DAGetPageCountProc;
        private Native_i_i_i__d _DAGetPageHeightProc;
        private Native_i_i_i__i _DAGetPageImageListProc;
        private Native_i_i_i__d _DAGetPageWidthProc;
        private Native_i_i_i_i__d _DAGetTextBlockBoundProc;
        private Native_i_i_i_i__d _DAGetTextBlockCharWidthProc;
        private Native_i_i_i_i__d _DAGetTextBlockColorProc;
        private Native_i_i_i__i _DAGetTextBlockColorTypeProc;
        private Native_i_i__i _DAGetTextBlockCountProc;
        private Native_i_i_i__p _DAGetTextBlockFontNameProc;
        private Native_i_i_i__d _DAGetTextBlockFontSizeProc;
        private Native_i_i_i__p _DAGetTextBlockTextProc;
        private Native_i_i_i_i__i _DAHasPageBoxProc;
        private Native_i_i_i__i _DAHidePageProc;
        private Native_i_i_i_i_i__i _DAMovePageProc;
        private Native_i_i__i _DANewPageProc;
        private Native_i_i_i__i _DANewPagesProc;
        private Native_i_s_s__i _DAOpenFileProc;
        private Native_i_s_s__i _DAOpenFileReadOnlyProc;
        private Native_i_i_i__i _DAPageRotationProc;
        private Native_i_i_i__i _DAReleaseImageListProc;
        private Native_i_i__i _DAReleaseTextBlocksProc;
        private Native_i_i__i _DARemoveUsageRightsProc;
        private Native_i_i_i_d_p__i _DARenderPageToDCProc;
        private Native_i_i_i_i_d_s__i _DARenderPageToFileProc;
        private Native_i_i_i_i_d__p _DARenderPageToStringProc;
        private Native_i_i_i_i_i__i _DARotatePageProc;
        private Native_i_i_s__i _DASaveAsFileProc;
        private Native_i_i_i_i_s__i _DASaveImageDataToFileProc;
        private Native_i_i_s_s__i _DASetInformationProc;
        private Native_i_i_i_i_d_d_d_d__i _DASetPageBoxProc;
        private Native_i_i_i_d_d__i _DASetPageSizeProc;
        private Native_i_d_d_d_d__i _DASetTextExtractionAreaProc;
        private Native_i_i_i__i _DASetTextExtractionOptionsProc;
        private Native_i_i_d_d__i _DASetTextExtractionScalingProc;
        private Native_i_d__i _DASetTextExtractionWordGapProc;
        private Native_i_i__i _DAShiftedHeaderProc;
        private Native_i__i _DecryptProc;
        private Native_i_s_s_s__i _DecryptFileProc;
        private Native_i_i__i _DeleteAnalysisProc;
        private Native_i_i__i _DeleteAnnotationProc;
        private Native_i__i _DeleteContentStreamProc;
        private Native_i_i__i _DeleteFormFieldProc;
        private Native_i_i__i _DeleteOptionalContentGroupProc;
        private Native_i_i__i _DeletePageLGIDictProc;
        private Native_i_s__i _EncryptWithFingerprint;
        private Native_i__i _EncryptionAlgorithm;
        private Native_i__i _EncryptionStatus;
        private Native_i__i _EncryptionStrength;
        private Native_i__i _EndPageUpdate;
        private Native_i_i_s__i _EndSignProcessToFile;
        private Native_i_i__p _EndSignProcessToString;
        private Native_i__i _OutputFileSize;
        private Native_i_s_s_i__p _ExtractFilePageContentToString;
        private Native_i_s_s_i_i__p _ExtractFilePageText;
        private Native_i_s_s_i_i__i _ExtractFilePageTextBlocks;
        private Native_i_s_s_s_s__i _ExtractFilePages;
        private Native_i_s_s_s_s_i__i _ExtractFilePagesEx;
        private Native_i_s__i _ExtractPageRanges;
        private Native_i_i__i _ExtractPageTextBlocks;
        private Native_i_i_i__i _ExtractPages;
        private Native_i__i _PageCount;
        private Native_i_i_i__i _DeletePages;
        private Native_i_s__i _FileListCount;
        private Native_i_s_i__p _FileListItem;
        private Native_i__i _FindFonts;
        private Native_i_s__i _FindFormFieldByTitle;
        private Native_i__i _FindImages;
        private Native_i_d_d_d_d_i_i_i__i _FitImage;
        private Native_i_d_d_d_d_d_s_i__i _FitRotatedTextBox;
        private Native_i_d_d_d_d_s_i__i _FitTextBox;
        private Native_i_i_i__i _FlattenAnnot;
        private Native_i_i__i _FlattenFormField;
        private Native_i__i _FontCount;
        private Native_i__p _FontFamily;
        private Native_i__i _FontHasKerning;
        private Native_i__p _FontName;
        private Native_i__p _FontReference;
        private Native_i__i _FontSize;
        private Native_i__i _FontType;
        private Native_i__i _FormFieldCount;
        private Native_i_i__i _FormFieldHasParent;
        private Native_i_i_s_s__i _FormFieldJavaScriptAction;
        private Native_i_i_s_s__i _FormFieldWebLinkAction;
        private Native_i_i__i _GetActionDest;
        private Native_i_i__p _GetActionType;
        private Native_i_i__p _GetActionURL;
        private Native_i_i_i__p _GetAnalysisInfo;
        private Native_i_i__i _GetAnnotActionID;
        private Native_i_i_i__d _GetAnnotDblProperty;
        private Native_i_i__i _GetAnnotDest;
        private Native_i_i_i__i _GetAnnotIntProperty;
        private Native_i_i__i _GetAnnotQuadCount;
        private Native_i_i_i_i__d _GetAnnotQuadPoints;
        private Native_i_i_i_s__i _GetAnnotSoundToFile;
        private Native_i_i_i__p _GetAnnotSoundToString;
        private Native_i_i_i__p _GetAnnotStrProperty;
        private Native_i_d_s_i__d _GetBarcodeWidth;
        private Native_i__p _GetBaseURL;
        private Native_i_i__i _GetCSDictEPSG;
        private Native_i_i__i _GetCSDictType;
        private Native_i_i__p _GetCSDictWKT;
        private Native_i_i_i__p _GetCanvasDC;
        private Native_i_s__p _GetCatalogInformation;
        private Native_i__p _GetContentStreamToString;
        private Native_i__i _LastResultLength;
        private Native_i_s__p _GetCustomInformation;
        private Native_i_i__p _GetCustomKeys;
        private Native_i__p _GetDefaultPrinterName;
        private Native_i_i__p _GetDestName;
        private Native_i_i__i _GetDestPage;
        private Native_i_i__i _GetDestType;
        private Native_i_i_i__d _GetDestValue;
        private Native_i_s__p _GetDocJavaScript;
        private Native_i__p _GetDocumentFileName;
        private Native_i__i _GetDocumentFileSize;
        private Native_i_i__i _GetDocumentID;
        private Native_i_i_i__p _GetDocumentIdentifier;
        private Native_i__p _GetDocumentMetadata;
        private Native_i__i _GetDocumentRepaired;
        private Native_i__p _GetDocumentResourceList;
        private Native_i_i_s__i _GetEmbeddedFileContentToFile;
        private Native_i_i__p _GetEmbeddedFileContentToString;
        private Native_i_i__i _GetEmbeddedFileID;
        private Native_i_i_i__i _GetEmbeddedFileIntProperty;
        private Native_i_i_i__p _GetEmbeddedFileStrProperty;
        private Native_i__p _GetEncryptionFingerprint;
        private Native_i_s_s__p _GetFileMetadata;
        private Native_i_i__i _GetFirstChildOutline;
        private Native_i__i _GetFirstOutline;
        private Native_i__i _GetFontEncoding;
        private Native_i_i__i _GetFontFlags;
        private Native_i_i__i _GetFontID;
        private Native_i__i _GetFontObjectNumber;
        private Native_i_i_s__i _GetFormFieldActionID;
        private Native_i_i__i _GetFormFieldAlignment;
        private Native_i_i__i _GetFormFieldAnnotFlags;
        private Native_i_i_i__d _GetFormFieldBackgroundColor;
        private Native_i_i__i _GetFormFieldBackgroundColorType;
        private Native_i_i_i__d _GetFormFieldBorderColor;
        private Native_i_i__i _GetFormFieldBorderColorType;
        private Native_i_i_i__d _GetFormFieldBorderProperty;
        private Native_i_i__i _GetFormFieldBorderStyle;
        private Native_i_i_i__d _GetFormFieldBound;
        private Native_i_i__p _GetFormFieldCaption;
        private Native_i_i__i _GetFormFieldCheckStyle;
        private Native_i_i__p _GetFormFieldChildTitle;
        private Native_i_i__i _GetFormFieldChoiceType;
        private Native_i_i_i__d _GetFormFieldColor;
        private Native_i_i__i _GetFormFieldComb;
        private Native_i_i__p _GetFormFieldDefaultValue;
        private Native_i_i__p _GetFormFieldDescription;
        private Native_i_i__i _GetFormFieldFlags;
        private Native_i_i__p _GetFormFieldFontName;
        private Native_i_i_s__p _GetFormFieldJavaScript;
        private Native_i_i__i _GetFormFieldKidCount;
        private Native_i_i_i__i _GetFormFieldKidTempIndex;
        private Native_i_i__i _GetFormFieldMaxLen;
        private Native_i_i__i _GetFormFieldNoExport;
        private Native_i_i__i _GetFormFieldPage;
        private Native_i_i__i _GetFormFieldPrintable;
        private Native_i_i__i _GetFormFieldReadOnly;
        private Native_i_i__i _GetFormFieldRequired;
        private Native_i_i_s__p _GetFormFieldRichTextString;
        private Native_i_i__i _GetFormFieldRotation;
        private Native_i_i__i _GetFormFieldSubCount;
        private Native_i_i_i__p _GetFormFieldSubDisplayName;
        private Native_i_i_i__p _GetFormFieldSubName;
        private Native_i_i__i _GetFormFieldTabOrder;
        private Native_i_i_i__i _GetFormFieldTabOrderEx;
        private Native_i_i_i__i _GetFormFieldTextFlags;
        private Native_i_i__d _GetFormFieldTextSize;
        private Native_i_i__p _GetFormFieldTitle;
        private Native_i_i__i _GetFormFieldType;
        private Native_i_i__p _GetFormFieldValue;
        private Native_i_s__p _GetFormFieldValueByTitle;
        private Native_i_i__i _GetFormFieldVisible;
        private Native_i_i_s__p _GetFormFieldWebLink;
        private Native_i__i _GetFormFontCount;
        private Native_i_i__p _GetFormFontName;
        private Native_i_s__p _GetGlobalJavaScript;
        private Native_i_d_s__d _GetHTMLTextHeight;
        private Native_i_d_s__i _GetHTMLTextLineCount;
        private Native_i_d_s__d _GetHTMLTextWidth;
        private Native_i_i__i _GetImageID;
        private Native_i_i__i _GetImageListCount;
        private Native_i_i_i_i__p _GetImageListItemDataToString;
        private Native_i__i _GetResultLength;
        private Native_i_i_i_i__d _GetImageListItemDblProperty;
        private Native_i_i_i_i__i _GetImageListItemIntProperty;
        private Native_i__i _GetImageMeasureDict;
        private Native_i_s__i _GetImagePageCount;
        private Native_i_i__p _CreateBuffer;
        private Native_i_p_p_i__i _AddToBuffer;
        private Native_i_p__i _GetImagePageCountFromString;
        private Native_i_p__i _ReleaseBuffer;
        private Native_i__i _GetImagePtDataDict;
        private Native_i_i__p _GetInformation;
        private Native_i_i_i__p _GetInstalledFontsByCharset;
        private Native_i_i_i__p _GetInstalledFontsByCodePage;
        private Native_i_s__i _GetKerning;
        private Native_i__p _GetLatestPrinterNames;
        private Native_i__i _GetMaxObjectNumber;
        private Native_i_i__i _GetMeasureDictBoundsCount;
        private Native_i_i_i__d _GetMeasureDictBoundsItem;
        private Native_i_i__i _GetMeasureDictCoordinateSystem;
        private Native_i_i__i _GetMeasureDictDCSDict;
        private Native_i_i__i _GetMeasureDictGCSDict;
        private Native_i_i__i _GetMeasureDictGPTSCount;
        private Native_i_i_i__d _GetMeasureDictGPTSItem;
        private Native_i_i__i _GetMeasureDictLPTSCount;
        private Native_i_i_i__d _GetMeasureDictLPTSItem;
        private Native_i_i_i__i _GetMeasureDictPDU;
        private Native_i_s__i _FPDF_GetNamedDestination;
        private Native_i_i__i _FPDF_GetNextOutline;
        private Native_i__i _FPDF_GetObjectCount;
        private Native_i_i__i _FPDF_GetObjectDecodeError;
        private Native_i_i__p _FPDF_GetObjectToString;
        private Native_i__i _FPDF_GetObjectToStringLength;
        private Native_i__i _FPDF_GetOpenActionDestination;
        private Native_i__p _FPDF_GetOpenActionJavaScript;
        private Native_i__i _FPDF_GetOptionalContentConfigCount;
        private Native_i_i_i__i _FPDF_GetOptionalContentConfigLocked;
        private Native_i_i__i _FPDF_GetOptionalContentConfigOrderCount;
        private Native_i_i_i__i _FPDF_GetOptionalContentConfigOrderItemID;
        private Native_i_i_i__p _FPDF_GetOptionalContentConfigOrderItemLabel;
        private Native_i_i_i__i _FPDF_GetOptionalContentConfigOrderItemLevel;
        private Native_i_i_i__i _FPDF_GetOptionalContentConfigOrderItemType;
        private Native_i_i_i__i _FPDF_GetOptionalContentConfigState;
        private Native_i_i__i _FPDF_GetOptionalContentGroupID;
        private Native_i_i__p _FPDF_GetOptionalContentGroupName;
        private Native_i_i__i _FPDF_GetOptionalContentGroupPrintable;
        private Native_i_i__i _FPDF_GetOptionalContentGroupVisible;
        private Native_i__i _FPDF_GetOrigin;
        private Native_i_i__i _FPDF_GetOutlineActionID;
        private Native_i_i_i__d _FPDF_GetOutlineColor;
        private Native_i_i__i _FPDF_GetOutlineDest;
        private Native_i_i__i _FPDF_GetOutlineID;
        private Native_i_i__p _FPDF_GetOutlineJavaScript;
        private Native_i_i__i _FPDF_GetOutlineObjectNumber;
        private Native_i_i__p _FPDF_GetOutlineOpenFile;
        private Native_i_i__i _FPDF_GetOutlinePage;
        private Native_i_i__i _FPDF_GetOutlineStyle;
        private Native_i_i__p _FPDF_GetOutlineWebLink;
        private Native_i_i_i__d _FPDF_GetPageBox;
        private Native_i_i__p _FPDF_GetPageColorSpaces;
        private Native_i__p _FPDF_GetPageContent;
        private Native_i_i__i _FPDF_GetPageImageList;
        private Native_i_s__p _FPDF_GetPageJavaScript;
        private Native_i_i__p _FPDF_GetPageLGIDictContent;
        private Native_i__i _FPDF_GetPageLGIDictCount;
        private Native_i_i__p _FPDF_GetPageLabel;
        private Native_i__i _FPDF_GetPageLayout;
        private Native_i_i_i_i__p _FPDF_GetPageMetricsToString;
        private Native_i__i _FPDF_GetPageMode;
        private Native_i_i__p _FPDF_GetPageText;
        private Native_i__i _FPDF_GetPageViewPortCount;
        private Native_i_i__i _FPDF_GetPageViewPortID;
        private Native_i_i__i _FPDF_GetParentOutline;
        private Native_i_i__i _FPDF_GetPrevOutline;
        private Native_i_s_i_i_i_i__p _FPDF_GetPrintPreviewBitmapToString;
        private Native_i_s__p _FPDF_GetPrinterBins;
        private Native_i_s__p _FPDF_GetPrinterDevMode;
        private Native_i_s__p _FPDF_GetPrinterMediaTypes;
        private Native_i__p _GetPrinterNamesProc;
        private Native_i__d _GetRenderScaleProc;
        private Native_i_i_i__i _GetSignProcessByteRangeProc;
        private Native_i_i__i _GetSignProcessResultProc;
        private Native_i_i__i _GetStringListCountProc;
        private Native_i_i_i__p _GetStringListItemProc;
        private Native_i__p _GetTabOrderModeProc;
        private Native_i_i_i_i_i__d _GetTableCellDblPropertyProc;
        private Native_i_i_i_i_i__i _GetTableCellIntPropertyProc;
        private Native_i_i_i_i_i__p _GetTableCellStrPropertyProc;
        private Native_i_i__i _GetTableColumnCountProc;
        private Native_i_i__i _GetTableLastDrawnRowProc;
        private Native_i_i__i _GetTableRowCountProc;
        private Native_i__p _GetTempPathProc;
        private Native_i__d _GetTextAscentProc;
        private Native_i_i_i_i__d _GetTextBlockBoundProc;
        private Native_i_i_i_i__d _GetTextBlockCharWidthProc;
        private Native_i_i_i_i__d _GetTextBlockColorProc;
        private Native_i_i_i__i _GetTextBlockColorTypeProc;
        private Native_i_i__i _GetTextBlockCountProc;
        private Native_i_i_i__p _GetTextBlockFontNameProc;
        private Native_i_i_i__d _GetTextBlockFontSizeProc;
        private Native_i_i_i__p _GetTextBlockTextProc;
        private Native_i_i__d _GetTextBoundProc;
        private Native_i__d _GetTextDescentProc;
        private Native_i__d _GetTextHeightProc;
        private Native_i__d _GetTextSizeProc;
        private Native_i_s__d _GetTextWidthProc;
        private Native_i_i__p _GetUnicodeCharactersFromEncodingProc;
        private Native_i_i_i__d _GetViewPortBBoxProc;
        private Native_i_i__i _GetViewPortMeasureDictProc;
        private Native_i_i__p _GetViewPortNameProc;
        private Native_i_i__i _GetViewPortPtDataDictProc;
        private Native_i_i__i _GetViewerPreferencesProc;
        private Native_i_d_s_s__p _GetWrappedTextProc;
        private Native_i_d_s_s__p _GetWrappedTextBreakStringProc;
        private Native_i_d_s__d _GetWrappedTextHeightProc;
        private Native_i_d_s__i _GetWrappedTextLineCountProc;
        private Native_i__i _GetXFAFormFieldCountProc;
        private Native_i_i__p _GetXFAFormFieldNameProc;
        private Native_i_s__p _GetXFAFormFieldNamesProc;
        private Native_i_s__p _GetXFAFormFieldValueProc;
        private Native_i_i__p _GetXFAToStringProc;
        private Native_i__i _ResultLengthProc;
        private Native_i__i _GlobalJavaScriptCountProc;
        private Native_i_i__p _GlobalJavaScriptPackageNameProc;
        private Native_i__i _HasFontResourcesProc;
        private Native_i_i__i _HasPageBoxProc;
        private Native_i__i _HidePageProc;
        private Native_i__i _ImageCountProc;
        private Native_i__i _ImageFillColorProc;
        private Native_i__i _ImageHeightProc;
        private Native_i__i _ImageHorizontalResolutionProc;
        private Native_i__i _ImageResolutionUnitsProc;
        private Native_i__i _ImageTypeProc;
        private Native_i__i _ImageVerticalResolutionProc;
        private Native_i__i _DPL1011DLL_ImageWidth;
        private Native_i_s_i_i__i _DPL1011DLL_ImportEMFFromFile;
        private Native_i_i_i__i _DPL1011DLL_InsertPages;
        private Native_i_i_i_i__i _DPL1011DLL_InsertTableColumns;
        private Native_i_i_i_i__i _DPL1011DLL_InsertTableRows;
        private Native_i_i__i _DPL1011DLL_IsAnnotFormField;
        private Native_i__i _DPL1011DLL_IsTaggedPDF;
        private Native_i__i _DPL1011DLL_LastErrorCode;
        private Native_i__p _DPL1011DLL_LastRenderError;
        private Native_i__p _DPL1011DLL_LibraryVersion;
        private Native_i__p _DPL1011DLL_LicenseInfo;
        private Native_i__i _DPL1011DLL_Linearized;
        private Native_i_d_i__i _DPL1011DLL_LoadFromCanvasDC;
        private Native_i_s_s__i _DPL1011DLL_LoadFromFile;
        private Native_i_i__p _DPL1011DLL_LoadStringBuffer;
        private Native_i_p_p_i__i _DPL1011DLL_StringBufferCopyFrom;
        private Native_i_p_s__i _DPL1011DLL_LoadFromStringBuffer;
        private Native_i_p__i _DPL1011DLL_DeleteStringBuffer;
        private Native_i__i _DPL1011DLL_LoadState;
        private Native_i_i__i _DPL1011DLL_MergeDocument;
        private Native_i_s_s__i _DPL1011DLL_MergeFileList;
        private Native_i_s_s__i _DPL1011DLL_MergeFileListFast;
        private Native_i_s_s_s__i _DPL1011DLL_MergeFiles;
        private Native_i_i_i_i_i_i__i _DPL1011DLL_MergeTableCells;
        private Native_i_i_i__i _DPL1011DLL_MoveContentStream;
        private Native_i_i_i__i _DPL1011DLL_MoveOutlineAfter;
        private Native_i_i_i__i _DPL1011DLL_MoveOutlineBefore;
        private Native_i_i__i _DPL1011DLL_MovePage;
        private Native_i_d_d__i _DPL1011DLL_MovePath;
        private Native_i_d__i _DPL1011DLL_MultiplyScale;
        private Native_i_i_s_i__i _DPL1011DLL_NewChildFormField;
        private Native_i__i _DPL1011DLL_NewContentStream;
        private Native_i_s__p _DPL1011DLL_NewCustomPrinter;
        private Native_i_i_i_i_d_d_d_d__i _DPL1011DLL_NewDestination;
        private Native_i__i _DPL1011DLL_NewDocument;
        private Native_i_s_i__i _DPL1011DLL_NewFormField;
        private Native_i_i__i _DPL1011DLL_NewInternalPrinterObject;
        private Native_i_s_i__i _DPL1011DLL_NewNamedDestination;
        private Native_i_s__i _DPL1011DLL_NewOptionalContentGroup;
        private Native_i_i_s_i_d__i _DPL1011DLL_NewOutline;
        private Native_i__i _DPL1011DLL_NewPage;
        private Native_i_d_i__i _DPL1011DLL_NewPageFromCanvasDC;
        private Native_i_i__i _DPL1011DLL_NewPages;
        private Native_i_s__i _DPL1011DLL_NewPostScriptXObject;
        private Native_i_s_d_d_d_d_d_d_d_d_d_d_i__i _DPL1011DLL_NewRGBAxialShader;
        private Native_i_s_s__i _DPL1011DLL_NewSignProcessFromFile;
        private Native_i_p_s__i _DPL1011DLL_NewSignProcessFromStringBuffer;
        private Native_i_i_s__i _DPL1011DLL_NewStaticOutline;
        private Native_i_s_i__i _DPL1011DLL_NewTilingPatternFromCapturedPage;
        private Native_i_s__i _DPL1011DLL_NoEmbedFontListAdd;
        private Native_i__i _DPL1011DLL_NoEmbedFontListCount;
        private Native_i_i__p _DPL1011DLL_NoEmbedFontListGet;
        private Native_i__i _DE_NoEmbedFontListRemoveAll;
        private Native_i_i__i _DE_NoEmbedFontListRemoveIndex;
        private Native_i_s__i _DE_NoEmbedFontListRemoveName;
        private Native_i_i__i _DE_NormalizePage;
        private Native_i_i__i _DE_OpenOutline;
        private Native_i__i _DE_OptionalContentGroupCount;
        private Native_i__i _DE_OutlineCount;
        private Native_i_i__p _DE_OutlineTitle;
        private Native_i__i _DE_PageCount;
        private Native_i_i__i _DE_PageHasFontResources;
        private Native_i__d _DE_PageHeight;
        private Native_i_s_s__i _DE_PageJavaScriptAction;
        private Native_i__i _DE_PageRotation;
        private Native_i__d _DE_PageWidth;
        private Native_i_s_i_i_i__i _DE_PrintDocument;
        private Native_i_s_i_i_i_s__i _DE_PrintDocumentToFile;
        private Native_i_i_i_s__i _DE_PrintOptions;
        private Native_i_s_s_i__i _DE_PrintPages;
        private Native_i_s_s_i_s__i _DE_PrintPagesToFile;
        private Native_i_i__i _DE_ReleaseImage;
        private Native_i_i__i _DE_ReleaseImageList;
        private Native_i_i__i _DE_ReleaseSignProcess;
        private Native_i_i__i _DE_ReleaseStringList;
        private Native_i_i__i _DE_ReleaseTextBlocks;
        private Native_i_i__i _DE_RemoveAppearanceStream;
        private Native_i_s__i _DE_RemoveCustomInformation;
        private Native_i_i__i _DE_RemoveDocument;
        private Native_i_i__i _DE_RemoveEmbeddedFile;
        private Native_i_i__i _DE_RemoveFormFieldBackgroundColor;
        private Native_i_i__i _DE_RemoveFormFieldBorderColor;
        private Native_i_s__i _DE_RemoveGlobalJavaScript;
        private Native_i__i _DE_RemoveOpenAction;
        private Native_i_i__i _DE_RemoveOutline;
        private Native_i__i _DE_RemoveSharedContentStreams;
        private Native_i_s__i _DE_RemoveStyle;
        private Native_i__i _DE_RemoveUsageRights;
        private Native_i_i__i _DE_RemoveXFAEntries;
        private Native_i_d_s_i_i_s__i _DE_RenderAsMultipageTIFFToFile;
        private Native_i_d_i_i_i_s__i _DE_RenderDocumentToFile;
        private Native_i_d_i_p__i _DE_RenderPageToDC;
        private Native_i_d_i_i_s__i _DE_RenderPageToFile;
        private Native_i_d_i_i__p _DE_RenderPageToString;
        private Native_i__i _DE_ResultLength;
        private Native_i__i _DE_ReplaceFonts;
        private Native_i_i_i__i _DE_ReplaceImage;
        private Native_i_s_s__i _DE_ReplaceTag;
        private Native_i_i__i _DE_RequestPrinterStatus;
        private Native_i_s_s_i__i _DE_RetrieveCustomDataToFile;
        private Native_i_s_i__p _DE_RetrieveCustomDataToString;
        private Native_i_i__i _DE_ReverseImage;
        private Native_i_i__i _DE_RotatePage;
        private Native_i_s__i _DE_SaveFontToFile;
        private Native_i_i_i_i_s__i _DE_SaveImageListItemDataToFile;
        private Native_i_s__i _SaveImageToFileProc;
        private Native_i__p _SaveImageToStringProc;
        private Native_i__i _SaveStateProc;
        private Native_i_s__i _SaveStyleProc;
        private Native_i_s__i _SaveToFileProc;
        private Native_i__p _SaveToStringProc;
        private Native_i_i__i _SecurityInfoProc;
        private Native_i_i__i _SelectContentStreamProc;
        private Native_i_i__i _SelectDocumentProc;
        private Native_i_i__i _SelectFontProc;
        private Native_i_i__i _SelectImageProc;
        private Native_i_i__i _SelectPageProc;
        private Native_i_i__i _SelectRendererProc;
        private Native_i__i _SelectedDocumentProc;
        private Native_i__i _SelectedFontProc;
        private Native_i__i _SelectedImageProc;
        private Native_i__i _SelectedPageProc;
        private Native_i_i_s__i _SetActionURLProc;
        private Native_i_i_d_d_d__i _SetAnnotBorderColorProc;
        private Native_i_i_d_i_d_d__i _SetAnnotBorderStyleProc;
        private Native_i_i_s__i _SetAnnotContentsProc;
        private Native_i_i_i_d__i _SetAnnotDblPropertyProc;
        private Native_i_i_i_i__i _SetAnnotIntPropertyProc;
        private Native_i_i_i_d_d_d_d_d_d_d_d__i _SetAnnotQuadPointsProc;
        private Native_i_i_d_d_d_d__i _SetAnnotRectProc;
        private Native_i_i_i_s__i _SetAnnotStrPropertyProc;
        private Native_i_i__i _SetAnsiModeProc;
        private Native_i_s__i _SetBaseURLProc;
        private Native_i_i__i _SetBlendModeProc;
        private Native_i_s__i _SetBreakStringProc;
        private Native_i_i_i__i _SetCSDictEPSGProc;
        private Native_i_i_i__i _SetCSDictTypeProc;
        private Native_i_i_s__i _SetCSDictWKTProc;
        private Native_i_s__i _SetCairoFileNameProc;
        private Native_i_i_i__i _SetCapturedPageOptionalProc;
        private Native_i_i_i_i_i__i _SetCapturedPageTransparencyGroupProc;
        private Native_i_s_s__i _SetCatalogInformationProc;
        private Native_i_i_i__i _SetCharWidthProc;
        private Native_i__i _SetClippingPathProc;
        private Native_i__i _SetClippingPathEvenOddProc;
        private Native_i_i_i__i _SetCompatibilityProc;
        private Native_i_i__p _CreateBufferProc;
        private Native_i_p_p_i__i _AddToBufferProc;
        private Native_i_p__i _SetContentStreamFromStringProc;
        private Native_i_p__i _ReleaseBufferProc;
        private Native_i_i__i _SetContentStreamOptionalProc;
        private Native_i_d_d_d_d__i _SetCropBoxProc;
        private Native_i_s_s__i _SetCustomInformationProc;
        private Native_i_s_d__i _SetCustomLineDashProc;
        private Native_i_i_i_i_d_d_d_d__i _SetDestPropertiesProc;
        private Native_i_i_i_d__i _SetDestValueProc;
        private Native_i_s__i _SetDocumentMetadataProc;
        private Native___i _CreateQPScreen;
        private Native_i__i _SetQPScreenDefaultFontEmbedding;
        private Native_i__i _StringResultLength;
        private Native_i__i _ReleaseQPScreen;
        private Native_i_d_d_d__i _AddArcToPath;
        private Native_i_d_d_d_d__i _AddBoxToPath;
        private Native_i_i__i _AddCJKFont;
        private Native_i_d_d_d_d_d_d__i _AddCurveToPath;
        private Native_i_s_s__i _AddEmbeddedFile;
        private Native_i_s_i__i _AddFileAttachment;
        private Native_i_i_s_s__i _AddFormFieldChoiceSub;
        private Native_i_i_s__i _AddFormFieldSub;
        private Native_i_i__i _AddFormFont;
        private Native_i_d_d_d_d_s_i_i__i _AddFreeTextAnnotation;
        private Native_i_s_s__i _AddGlobalJavaScript;
        private Native_i_s_i__i _AddImageFromFile;
        private Native_i_s_i_i_i__i _AddImageFromFileOffset;
        private Native_i_i__p _AllocateMemory;
        private Native_i_p_p_i__i _WriteMemory;
        private Native_i_p_i__i _AddImageFromMemory;
        private Native_i_p__i _FreeMemory;
        private Native_i_s__i _AddLGIDictToPage;
        private Native_i_d_d__i _AddLineToPath;
        private Native_i_d_d_d_d_i_i__i _AddLinkToDestination;
        private Native_i_d_d_d_d_i_s_s_i_i__i _AddLinkToEmbeddedFile;
        private Native_i_d_d_d_d_s_i_d_i_i__i _AddLinkToFile;
        private Native_i_d_d_d_d_s_i_i_i_i_i_d_d_d_d__i _AddLinkToFileEx;
        private Native_i_d_d_d_d_s_i__i _AddLinkToJavaScript;
        private Native_i_d_d_d_d_s_i__i _AddLinkToLocalFile;
        private Native_i_d_d_d_d_i_d_i__i _AddLinkToPage;
        private Native_i_d_d_d_d_s_i__i _AddLinkToWeb;
        private Native_i_d_d_i_d_d_d_d_s_s_d_d_d_i__i _AddNoteAnnotation;
        private Native_i_s_i__i _AddOpenTypeFontFromFile;
        private Native_i_i_i_i_s__i _AddPageLabels;
        private Native_i_d_d_d_d_s_i__i _AddSVGAnnotationFromFile;
        private Native_i_d_d_d_d_s_s_i__i _AddSWFAnnotationFromFile;
        private Native_i_s_d_d_d_d_i__i _AddSeparationColor;
        private Native_i_d_d_d_d_i_s_s_d_d_d_i__i _AddStampAnnotation;
        private Native_i_i__i _AddStandardFont;
        private Native_i_s_i_s__i _AddSubsettedFont;
        private Native_i_i_d_d_d_d__i _AddTextMarkupAnnotation;
        private Native_i_s_s__i _AddToFileList;
        private Native_i_s_i__i _AddTrueTypeFont;
        private Native_i_s__i _AddTrueTypeFontFromFile;
        private Native_i_s_s_i__i _AddTrueTypeSubsettedFont;
        private Native_i_s__i _AddType1Font;
        private Native_i_d_d_d_d_s_i__i _AddU3DAnnotationFromFile;
        private Native_i_s_s__i _AnalyseFile;
        private Native_i__i _AnnotationCount;
        private Native_i__i _AnsiStringResultLength;
        private Native_i_d__i _AppendSpace;
        private Native_i_i_i__i _DPL_AppendTableColumns;
        private Native_i_i_i__i _DPL_AppendTableRows;
        private Native_i_s__i _DPL_AppendText;
        private Native_i_s__i _DPL_AppendToFile;
        private Native_i_s__i _DPL_ApplyStyle;
        private Native_i_i__i _DPL_AttachAnnotToForm;
        private Native_i__i _DPL_BalanceContentStream;
        private Native_i_i__i _DPL_BalancePageTree;
        private Native_i__i _DPL_BeginPageUpdate;
        private Native_i_i__i _DPL_CapturePage;
        private Native_i_i_i__i _DPL_CapturePageEx;
        private Native_i_i__i _DPL_CharWidth;
        private Native_i_s_s_i_i__i _DPL_CheckFileCompliance;
        private Native_i__i _DPL_CheckObjects;
        private Native_i__i _DPL_CheckPageAnnots;
        private Native_i_s__i _DPL_ClearFileList;
        private Native_i_i__i _DPL_ClearImage;
        private Native_i__i _DPL_ClearPageLabels;
        private Native_i__i _DPL_ClearTextFormatting;
        private Native_i_i__i _DPL_CloneOutlineAction;
        private Native_i_i_i_i__i _DPL_ClonePages;
        private Native_i_i__i _DPL_CloseOutline;
        private Native_i__i _DPL_ClosePath;
        private Native_i__i _DPL_CombineContentStreams;
        private Native_i_i_i__i _DPL_CompareOutlines;
        private Native_i__i _DPL_CompressContent;
        private Native_i_i__i _DPL_CompressFonts;
        private Native_i_i__i _DPL_CompressImages;
        private Native_i__i _DPL_CompressPage;
        private Native_i__i _DPL_ContentStreamCount;
        private Native_i__i _DPL_ContentStreamSafe;
        private Native_i_i_s__i _DPL_CopyPageRanges;
        private Native_i_i_s_i__i _DPL_CopyPageRangesEx;
        private Native_i__i _DPL_CreateNewObject;
        private Native_i_i_i__i _DPL_CreateTable;
        private Native_i_i__i _DPL_DAAppendFile;
        private Native_i_i_i__i _DPL_DACapturePage;
        private Native_i_i_i_i__i _DPL_DACapturePageEx;
        private Native_i_i__i _DPL_DACloseFile;
        private Native_i_i_i_i_d_d_d_d__i _DPL_DADrawCapturedPage;
        private Native_i_i_i_i_d_d_d_d_d__i _DPL_DADrawRotatedCapturedPage;
        private Native_i_i_s__i _DPL_DAEmbedFileStreams;
        private Native_i_i_i_i__p _DPL_DAExtractPageText;
        private Native_i_i_i_i__i _DPL_DAExtractPageTextBlocks;
        private Native_i_i_i__i _DPL_DAFindPage;
        private Native_i_i_i__i _DPL_DAGetAnnotationCount;
        private Native_i_i__i _DPL_DAGetFormFieldCount;
        private Native_i_i_i__p _DPL_DAGetFormFieldTitle;
        private Native_i_i_i__p _DPL_DAGetFormFieldValue;
        private Native_i_i_i_i__p _DPL_DAGetImageDataPtr;
        private Native_i__i _DPL_DAGetImageDataSize;
        private Native_i_i_i_i_i__d _DPL_DAGetImageDblProperty;
        private Native_i_i_i_i_i__i _DPL_DAGetImageIntProperty;
        private Native_i_i_i__i _DPL_DAGetImageListCount;
        private Native_i_s__i _SetOpenActionMenuFunc;
        private Native_i_i_i_i__i _SetOptionalContentConfigLockedFunc;
        private Native_i_i_i_i__i _SetOptionalContentConfigStateFunc;
        private Native_i_i_s__i _SetOptionalContentGroupNameFunc;
        private Native_i_i_i__i _SetOptionalContentGroupPrintableFunc;
        private Native_i_i_i__i _SetOptionalContentGroupVisibleFunc;
        private Native_i_i__i _SetOriginFunc;
        private Native_i_i_d_d_d__i _SetOutlineColorFunc;
        private Native_i_i_i_d__i _SetOutlineDestinationFunc;
        private Native_i_i_i_i_i_d_d_d_d__i _SetOutlineDestinationFullFunc;
        private Native_i_i_i_d_i__i _SetOutlineDestinationZoomFunc;
        private Native_i_i_s__i _SetOutlineJavaScriptFunc;
        private Native_i_i_s__i _SetOutlineNamedDestinationFunc;
        private Native_i_i_s__i _SetOutlineOpenFileFunc;
        private Native_i_i_s_i_i_i_d_d_d_d_i__i _SetOutlineRemoteDestinationFunc;
        private Native_i_i_i_i__i _SetOutlineStyleFunc;
        private Native_i_i_s__i _SetOutlineTitleFunc;
        private Native_i_i_s__i _SetOutlineWebLinkFunc;
        private Native_i_i_i_i__i _SetOverprintFunc;
        private Native_i_i__i _SetPDFAModeFunc;
        private Native_i_i_i_i__i _SetPNGTransparencyColorFunc;
        private Native_i_s__i _SetPageActionMenuFunc;
        private Native_i_i_d_d_d_d__i _SetPageBoxFunc;
        private Native_i_i__p _CreateBufferFunc;
        private Native_i_p_p_i__i _SetBufferFunc;
        private Native_i_p__i _SetPageContentFromBufferFunc;
        private Native_i_p__i _ReleaseBufferFunc;
        private Native_i_d_d__i _SetPageDimensionsFunc;
        private Native_i_i__i _SetPageLayoutFunc;
        private Native_i_i__i _SetPageModeFunc;
        private Native_i_s__i _SetPageSizeFunc;
        private Native_i__i _SetPageThumbnailFunc;
        private Native_i_i_i_i__i _SetPageTransparencyGroupFunc;
        private Native_i_i__i _SetPrecisionFunc;
        private Native_i_p__i _SetPrinterDevModeFromBufferFunc;
        private Native_i_i__i _SetRenderCropTypeFunc;
        private Native_i_i__i _SetRenderDCErasePageFunc;
        private Native_i_i_i__i _SetRenderDCOffsetFunc;
        private Native_i_i_i__i _SetRenderOptionsFunc;
        private Native_i_d__i _SetRenderScaleFunc;
        private Native_i_d__i _SetScaleFunc;
        private Native_i_i_s__i _SetSignProcessFieldFunc;
        private Native_i_i_d_d_d_d__i _SetSignProcessFieldBoundsFunc;
        private Native_i_i_s_i__i _SetSignProcessFieldImageFromFileFunc;
        private Native_i_i_i__i _SetSignProcessFieldPageFunc;
        private Native_i_i_s_s_s__i _SetSignProcessInfoFunc;
        private Native_i_i_i__i _SetSignProcessKeysetFunc;
        private Native_i_i_s_s__i _SetSignProcessPFXFromFileFunc;
        private Native_i_i_i__i _SetSignProcessPassthroughFunc;

        public int cc1cf860b1485e073e30edb67c517ee66(int p0, int p1, int p2, string p3) { return _cc1cf860b1485e073e30edb67c517ee66(p0, p1, p2, p3); }
        public int c41bbf9cdb65ccd9ad5275b46746b6465(int p0, double p1, double p2, double p3) { return _c41bbf9cdb65ccd9ad5275b46746b6465(p0, p1, p2, p3); }
        public int ce15441ef66331c582028433ef19e85f0(int p0, double p1, double p2, double p3, double p4) { return _ce15441ef66331c582028433ef19e85f0(p0, p1, p2, p3, p4); }
        public int c157e8d9b2042f1a9e3a458489b50ddeb(int p0, string p1, double p2) { return _c157e8d9b2042f1a9e3a458489b50ddeb(p0, p1, p2); }
        public int ce6e0dedffbc9ea74208843a4bb68d765(int p0, string p1) { return _ce6e0dedffbc9ea74208843a4bb68d765(p0, p1); }
        public int cc30bc509ef27f21c03e16345f20de4b5(int p0, string p1) { return _cc30bc509ef27f21c03e16345f20de4b5(p0, p1); }
        public int c18d092d74446ae361503ad9b17d53c2d(int p0, int p1) { return _c18d092d74446ae361503ad9b17d53c2d(p0, p1); }
        public int ca33c65902cac5d7053c93e70d80f8430(int p0, int p1) { return _ca33c65902cac5d7053c93e70d80f8430(p0, p1); }
        public int c27d8b1a4cbd568bae0ad5d7f38ee35ba(int p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8) { return _c27d8b1a4cbd568bae0ad5d7f38ee35ba(p0, p1, p2, p3, p4, p5, p6, p7, p8); }
        public int c834d88da17b079d3b0db66ffa091d141(int p0, int p1, int p2) { return _c834d88da17b079d3b0db66ffa091d141(p0, p1, p2); }
        public int c7d446ab6b2ee6f2f57adfe9c59e59f56(int p0, int p1, int p2) { return _c7d446ab6b2ee6f2f57adfe9c59e59f56(p0, p1, p2); }
        public int c25dd26086d042e64e0004c33c54be420(int p0, int p1, double p2, double p3, double p4) { return _c25dd26086d042e64e0004c33c54be420(p0, p1, p2, p3, p4); }
        public int cb311dc099367126dd3e2617b861b214a(int p0, int p1, double p2, double p3, double p4, double p5) { return _cb311dc099367126dd3e2617b861b214a(p0, p1, p2, p3, p4, p5); }
        public int ca7a795fbbb00c6221a6baaeb9c419b6c(int p0, int p1, double p2) { return _ca7a795fbbb00c6221a6baaeb9c419b6c(p0, p1, p2); }
        public int c5768d1e66a8b8ea7c7bbff6804b5ee79(int p0, int p1, string p2, double p3) { return _c5768d1e66a8b8ea7c7bbff6804b5ee79(p0, p1, p2, p3); }
        public int c42c9c5f372b8a096716537c87f8f324e(int p0, int p1, double p2, double p3, double p4) { return _c42c9c5f372b8a096716537c87f8f324e(p0, p1, p2, p3, p4); }
        public int ccd71fe187aa88a2a6592fb044e326955(int p0, int p1, double p2, double p3, double p4, double p5) { return _ccd71fe187aa88a2a6592fb044e326955(p0, p1, p2, p3, p4, p5); }
        public int cc0fa7b541918f83875f3755a2edf6303(int p0, int p1, double p2) { return _cc0fa7b541918f83875f3755a2edf6303(p0, p1, p2); }
        public int c07c8850c2fa9dcffd79a50bc6989355f(int p0, int p1, string p2, double p3) { return _c07c8850c2fa9dcffd79a50bc6989355f(p0, p1, p2, p3); }
        public int c25ea8636b7aed583dd02bcd46fcbd5e3(int p0, int p1, double p2, int p3, double p4, double p5) { return _c25ea8636b7aed583dd02bcd46fcbd5e3(p0, p1, p2, p3, p4, p5); }
        public int c097784ef0fb03807385a2ddcd66913e8(int p0, int p1, double p2, double p3, double p4, double p5) { return _c097784ef0fb03807385a2ddcd66913e8(p0, p1, p2, p3, p4, p5); }
        public int c90f737734f25b9544a16ed52ee5b6647(int p0, int p1, int p2) { return _c90f737734f25b9544a16ed52ee5b6647(p0, p1, p2); }
        public int c07e8c61290006d24e487e0e10b807020(int p0, int p1, string p2) { return _c07e8c61290006d24e487e0e10b807020(p0, p1, p2); }
        public int c17215748397d3b5105de2bdc885dbb69(int p0, int p1, int p2, int p3) { return _c17215748397d3b5105de2bdc885dbb69(p0, p1, p2, p3); }
        public int c581fed9623e1e5d90feb5cac02dc4e0b(int p0, int p1, string p2) { return _c581fed9623e1e5d90feb5cac02dc4e0b(p0, p1, p2); }
        public int c50ffde81b773473cdcfc1bcb3260beda(int p0, int p1, int p2, string p3, string p4) { return _c50ffde81b773473cdcfc1bcb3260beda(p0, p1, p2, p3, p4); }
        public int c5ab6af31c3ed7939661448e2e940d676(int p0, int p1, int p2) { return _c5ab6af31c3ed7939661448e2e940d676(p0, p1, p2); }
        public int cca7cf01179044f714299b87667f13647(int p0, int p1, double p2, double p3, double p4) { return _cca7cf01179044f714299b87667f13647(p0, p1, p2, p3, p4); }
        public int c236f1da6b0ae31de98b270ffc6b121e0(int p0, int p1, double p2, double p3, double p4, double p5) { return _c236f1da6b0ae31de98b270ffc6b121e0(p0, p1, p2, p3, p4, p5); }
        public int c286abce491288d025f409f0afdc8e6a5(int p0, int p1, string p2, double p3) { return _c286abce491288d025f409f0afdc8e6a5(p0, p1, p2, p3); }
        public int c11c0141c24c29344358a75fb5eb36a32(int p0, int p1, int p2) { return _c11c0141c24c29344358a75fb5eb36a32(p0, p1, p2); }
        public int cfa8034afd4717c7389dc43948b94b856(int p0, int p1, string p2) { return _cfa8034afd4717c7389dc43948b94b856(p0, p1, p2); }
        public int c24159d5b1b609c437a06fde7807a7b23(int p0, int p1, string p2) { return _c24159d5b1b609c437a06fde7807a7b23(p0, p1, p2); }
        public int cd8bbab508d54062cc827c99b329a7fa8(int p0, int p1, int p2) { return _cd8bbab508d54062cc827c99b329a7fa8(p0, p1, p2); }
        public int caaebb0180cecd01462caf9fe3899a1d7(int p0, int p1, int p2) { return _caaebb0180cecd01462caf9fe3899a1d7(p0, p1, p2); }
        public int c47c4e6cdb6c507cdc7c67f3de2476217(int p0, int p1, int p2) { return _c47c4e6cdb6c507cdc7c67f3de2476217(p0, p1, p2); }
        public int c96dda76c3c72322de04e6393cfd587ac(int p0, int p1, int p2, int p3) { return _c96dda76c3c72322de04e6393cfd587ac(p0, p1, p2, p3); }
        public int c4f4209c3d2e6d73f41b3f3feae70d610(int p0, int p1, int p2, int p3, int p4, int p5, int p6) { return _c4f4209c3d2e6d73f41b3f3feae70d610(p0, p1, p2, p3, p4, p5, p6); }
        public int c6fada10018ea35ac7f2ccbcf93219195(int p0, int p1, int p2) { return _c6fada10018ea35ac7f2ccbcf93219195(p0, p1, p2); }
        public int c06d6123e15b0c7d169f9156ff08ed819(int p0, int p1, int p2) { return _c06d6123e15b0c7d169f9156ff08ed819(p0, p1, p2); }
        public int c2ec7ec19f1699690f150739016f134b5(int p0, int p1, int p2) { return _c2ec7ec19f1699690f150739016f134b5(p0, p1, p2); }
        public int c014db05c31774a426095a79eb3dc52fe(int p0, int p1, int p2) { return _c014db05c31774a426095a79eb3dc52fe(p0, p1, p2); }
        public int cb21d9c4c49a2164fa045198b641d986a(int p0, int p1, int p2) { return _cb21d9c4c49a2164fa045198b641d986a(p0, p1, p2); }
        public int c0f3d7c222a4ad0a063bdd552d04600d8(int p0, int p1, int p2) { return _c0f3d7c222a4ad0a063bdd552d04600d8(p0, p1, p2); }
        public int caaa68c997b68cb4d20ffe931c9700ff0(int p0, int p1, int p2) { return _caaa68c997b68cb4d20ffe931c9700ff0(p0, p1, p2); }
        public int c2b2b96b376f0fa4e67b94e7586d3afba(int p0, int p1, string p2) { return _c2b2b96b376f0fa4e67b94e7586d3afba(p0, p1, p2); }
        public int c22fbc5cddc5c6b67069a9cfc49105dad(int p0, int p1, string p2, string p3) { return _c22fbc5cddc5c6b67069a9cfc49105dad(p0, p1, p2, p3); }
        public int cb33e80eec26f11e6ce1ea94396807321(int p0, int p1, int p2) { return _cb33e80eec26f11e6ce1ea94396807321(p0, p1, p2); }
        public int ca9df876b5ad2abba165682e9c4fb8bb0(int p0, int p1, int p2, int p3) { return _ca9df876b5ad2abba165682e9c4fb8bb0(p0, p1, p2, p3); }
        public int c7b652bb37d434484c2e2434b8b62ca40(int p0, int p1, int p2) { return _c7b652bb37d434484c2e2434b8b62ca40(p0, p1, p2); }
        public int c58cf351412d85415b3be7999954542ae(int p0, int p1, string p2, string p3) { return _c58cf351412d85415b3be7999954542ae(p0, p1, p2, p3); }
        public int c88d0811daf1fc1faf968c8a9d6b68ca9(int p0, int p1, string p2, string p3, int p4) { return _c88d0811daf1fc1faf968c8a9d6b68ca9(p0, p1, p2, p3, p4); }
        public int SetFormFieldTabOrder(int p0, int p1, int p2) { return _SetFormFieldTabOrder(p0, p1, p2); }
        public int SetFormFieldTextFlags(int p0, int p1, int p2, int p3, int p4, int p5, int p6) { return _SetFormFieldTextFlags(p0, p1, p2, p3, p4, p5, p6); }
        public int SetFormFieldTextSize(int p0, int p1, double p2) { return _SetFormFieldTextSize(p0, p1, p2); }
        public int SetFormFieldValue(int p0, int p1, string p2) { return _SetFormFieldValue(p0, p1, p2); }
        public int SetFormFieldValueByTitle(int p0, string p1, string p2) { return _SetFormFieldValueByTitle(p0, p1, p2); }
        public int SetFormFieldVisible(int p0, int p1, int p2) { return _SetFormFieldVisible(p0, p1, p2); }
        public int SetGDIPlusFileName(int p0, string p1) { return _SetGDIPlusFileName(p0, p1); }
        public int SetGDIPlusOptions(int p0, int p1, int p2) { return _SetGDIPlusOptions(p0, p1, p2); }
        public int SetHTMLBoldFont(int p0, string p1, int p2) { return _SetHTMLBoldFont(p0, p1, p2); }
        public int SetHTMLBoldItalicFont(int p0, string p1, int p2) { return _SetHTMLBoldItalicFont(p0, p1, p2); }
        public int SetHTMLItalicFont(int p0, string p1, int p2) { return _SetHTMLItalicFont(p0, p1, p2); }
        public int SetHTMLNormalFont(int p0, string p1, int p2) { return _SetHTMLNormalFont(p0, p1, p2); }
        public IntPtr ReturnObject(int p0, int p1) { return _ReturnObject(p0, p1); }
        public int ExchangeObject(int p0, IntPtr p1, IntPtr p2, int p3) { return _ExchangeObject(p0, p1, p2, p3); }
        public int SetHeaderCommentsFromObject(int p0, IntPtr p1) { return _SetHeaderCommentsFromObject(p0, p1); }
        public int ReleaseObject(int p0, IntPtr p1) { return _ReleaseObject(p0, p1); }
        public int SetImageAsMask(int p0, int p1) { return _SetImageAsMask(p0, p1); }
        public int SetImageMask(int p0, double p1, double p2, double p3, double p4, double p5, double p6) { return _SetImageMask(p0, p1, p2, p3, p4, p5, p6); }
        public int SetImageMaskCMYK(int p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8) { return _SetImageMaskCMYK(p0, p1, p2, p3, p4, p5, p6, p7, p8); }
        public int SetImageMaskFromImage(int p0, int p1) { return _SetImageMaskFromImage(p0, p1); }
        public int SetImageOptional(int p0, int p1) { return _SetImageOptional(p0, p1); }
        public int SetImageResolution(int p0, int p1, int p2, int p3) { return _SetImageResolution(p0, p1, p2, p3); }
        public int SetInformation(int p0, int p1, string p2) { return _SetInformation(p0, p1, p2); }
        public int SetJPEGQuality(int p0, int p1) { return _SetJPEGQuality(p0, p1); }
        public int SetJavaScriptMode(int p0, int p1) { return _SetJavaScriptMode(p0, p1); }
        public int SetKerning(int p0, string p1, int p2) { return _SetKerning(p0, p1, p2); }
        public int SetLineCap(int p0, int p1) { return _SetLineCap(p0, p1); }
        public int SetLineColor(int p0, double p1, double p2, double p3) { return _SetLineColor(p0, p1, p2, p3); }
        public int SetLineColorCMYK(int p0, double p1, double p2, double p3, double p4) { return _SetLineColorCMYK(p0, p1, p2, p3, p4); }
        public int SetLineColorSep(int p0, string p1, double p2) { return _SetLineColorSep(p0, p1, p2); }
        public int SetLineDash(int p0, double p1, double p2) { return _SetLineDash(p0, p1, p2); }
        public int SetLineDashEx(int p0, string p1) { return _SetLineDashEx(p0, p1); }
        public int SetLineJoin(int p0, int p1) { return _SetLineJoin(p0, p1); }
        public int SetLineShader(int p0, string p1) { return _SetLineShader(p0, p1); }
        public int SetLineWidth(int p0, double p1) { return _SetLineWidth(p0, p1); }
        public int SetMarkupAnnotStyle(int p0, int p1, double p2, double p3, double p4, double p5) { return _SetMarkupAnnotStyle(p0, p1, p2, p3, p4, p5); }
        public int SetMeasureDictBoundsCount(int p0, int p1, int p2) { return _SetMeasureDictBoundsCount(p0, p1, p2); }
        public int SetMeasureDictBoundsItem(int p0, int p1, int p2, double p3) { return _SetMeasureDictBoundsItem(p0, p1, p2, p3); }
        public int SetMeasureDictCoordinateSystem(int p0, int p1, int p2) { return _SetMeasureDictCoordinateSystem(p0, p1, p2); }
        public int SetMeasureDictGPTSCount(int p0, int p1, int p2) { return _SetMeasureDictGPTSCount(p0, p1, p2); }
        public int SetMeasureDictGPTSItem(int p0, int p1, int p2, double p3) { return _SetMeasureDictGPTSItem(p0, p1, p2, p3); }
        public int SetMeasureDictLPTSCount(int p0, int p1, int p2) { return _SetMeasureDictLPTSCount(p0, p1, p2); }
        public int SetMeasureDictLPTSItem(int p0, int p1, int p2, double p3) { return _SetMeasureDictLPTSItem(p0, p1, p2, p3); }
        public int SetMeasureDictPDU(int p0, int p1, int p2, int p3, int p4) { return _SetMeasureDictPDU(p0, p1, p2, p3, p4); }
        public int SetMeasurementUnits(int p0, int p1) { return _SetMeasurementUnits(p0, p1); }
        public int SetNeedAppearances(int p0, int p1) { return _SetNeedAppearances(p0, p1); }
        public int SetObjectFromObject(int p0, int p1, IntPtr p2) { return _SetObjectFromObject(p0, p1, p2); }
        public int SetOpenActionDestination(int p0, int p1, int p2) { return _SetOpenActionDestination(p0, p1, p2); }
        public int SetOpenActionDestinationFull(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7) { return _SetOpenActionDestinationFull(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int SetOpenActionJavaScript(int p0, string p1) { return _SetOpenActionJavaScript(p0, p1); }
        public int SetSignProcessSubFilterPointer(int p0, int p1, int p2) { return _SetSignProcessSubFilterPointer(p0, p1, p2); }
        public int SetTabOrderModePointer(int p0, string p1) { return _SetTabOrderModePointer(p0, p1); }
        public int SetTableBorderColorPointer(int p0, int p1, int p2, double p3, double p4, double p5) { return _SetTableBorderColorPointer(p0, p1, p2, p3, p4, p5); }
        public int SetTableBorderColorCMYKPointer(int p0, int p1, int p2, double p3, double p4, double p5, double p6) { return _SetTableBorderColorCMYKPointer(p0, p1, p2, p3, p4, p5, p6); }
        public int SetTableBorderWidthPointer(int p0, int p1, int p2, double p3) { return _SetTableBorderWidthPointer(p0, p1, p2, p3); }
        public int SetTableCellAlignmentPointer(int p0, int p1, int p2, int p3, int p4, int p5, int p6) { return _SetTableCellAlignmentPointer(p0, p1, p2, p3, p4, p5, p6); }
        public int SetTableCellBackgroundColorPointer(int p0, int p1, int p2, int p3, int p4, int p5, double p6, double p7, double p8) { return _SetTableCellBackgroundColorPointer(p0, p1, p2, p3, p4, p5, p6, p7, p8); }
        public int SetTableCellBackgroundColorCMYKPointer(int p0, int p1, int p2, int p3, int p4, int p5, double p6, double p7, double p8, double p9) { return _SetTableCellBackgroundColorCMYKPointer(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
        public int SetTableCellBorderColorPointer(int p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7, double p8, double p9) { return _SetTableCellBorderColorPointer(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
        public int SetTableCellBorderColorCMYKPointer(int p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7, double p8, double p9, double p10) { return _SetTableCellBorderColorCMYKPointer(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10); }
        public int SetTableCellBorderWidthPointer(int p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7) { return _SetTableCellBorderWidthPointer(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int SetTableCellContentPointer(int p0, int p1, int p2, int p3, string p4) { return _SetTableCellContentPointer(p0, p1, p2, p3, p4); }
        public int SetTableCellPaddingPointer(int p0, int p1, int p2, int p3, int p4, int p5, int p6, double p7) { return _SetTableCellPaddingPointer(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int SetTableCellTextColorPointer(int p0, int p1, int p2, int p3, int p4, int p5, double p6, double p7, double p8) { return _SetTableCellTextColorPointer(p0, p1, p2, p3, p4, p5, p6, p7, p8); }
        public int SetTableCellTextColorCMYKPointer(int p0, int p1, int p2, int p3, int p4, int p5, double p6, double p7, double p8, double p9) { return _SetTableCellTextColorCMYKPointer(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
        public int SetTableCellTextSizePointer(int p0, int p1, int p2, int p3, int p4, int p5, double p6) { return _SetTableCellTextSizePointer(p0, p1, p2, p3, p4, p5, p6); }
        public int SetTableColumnWidthPointer(int p0, int p1, int p2, int p3, double p4) { return _SetTableColumnWidthPointer(p0, p1, p2, p3, p4); }
        public int SetTableRowHeightPointer(int p0, int p1, int p2, int p3, double p4) { return _SetTableRowHeightPointer(p0, p1, p2, p3, p4); }
        public int SetTableThinBordersPointer(int p0, int p1, int p2, double p3, double p4, double p5) { return _SetTableThinBordersPointer(p0, p1, p2, p3, p4, p5); }
        public int SetTableThinBordersCMYKPointer(int p0, int p1, int p2, double p3, double p4, double p5, double p6) { return _SetTableThinBordersCMYKPointer(p0, p1, p2, p3, p4, p5, p6); }
        public int SetTempFilePointer(int p0, string p1) { return _SetTempFilePointer(p0, p1); }
        public int SetTempPathPointer(int p0, string p1) { return _SetTempPathPointer(p0, p1); }
        public int SetTextAlignPointer(int p0, int p1) { return _SetTextAlignPointer(p0, p1); }
        public int SetTextCharSpacingPointer(int p0, double p1) { return _SetTextCharSpacingPointer(p0, p1); }
        public int SetTextColorPointer(int p0, double p1, double p2, double p3) { return _SetTextColorPointer(p0, p1, p2, p3); }
        public int SetTextColorCMYKPointer(int p0, double p1, double p2, double p3, double p4) { return _SetTextColorCMYKPointer(p0, p1, p2, p3, p4); }
        public int SetTextColorSepPointer(int p0, string p1, double p2) { return _SetTextColorSepPointer(p0, p1, p2); }
        public int SetTextExtractionAreaPointer(int p0, double p1, double p2, double p3, double p4) { return _SetTextExtractionAreaPointer(p0, p1, p2, p3, p4); }
        public int SetTextExtractionOptionsPointer(int p0, int p1, int p2) { return _SetTextExtractionOptionsPointer(p0, p1, p2); }
        public int SetTextExtractionScalingPointer(int p0, int p1, double p2, double p3) { return _SetTextExtractionScalingPointer(p0, p1, p2, p3); }
        public int SetTextExtractionWordGapPointer(int p0, double p1) { return _SetTextExtractionWordGapPointer(p0, p1); }
        public int SetTextHighlightPointer(int p0, int p1) { return _SetTextHighlightPointer(p0, p1); }
        public int SetTextHighlightColorPointer(int p0, double p1, double p2, double p3) { return _SetTextHighlightColorPointer(p0, p1, p2, p3); }
        public int SetTextHighlightColorCMYKPointer(int p0, double p1, double p2, double p3, double p4) { return _SetTextHighlightColorCMYKPointer(p0, p1, p2, p3, p4); }
        public int SetTextHighlightColorSepPointer(int p0, string p1, double p2) { return _SetTextHighlightColorSepPointer(p0, p1, p2); }
        public int SetTextModePointer(int p0, int p1) { return _SetTextModePointer(p0, p1); }
        public int SetTextRisePointer(int p0, double p1) { return _SetTextRisePointer(p0, p1); }
        public int SetTextScalingPointer(int p0, double p1) { return _SetTextScalingPointer(p0, p1); }
        public int SetTextShaderPointer(int p0, string p1) { return _SetTextShaderPointer(p0, p1); }
        public int SetTextSizePointer(int p0, double p1) { return _SetTextSizePointer(p0, p1); }
        public int SetTextSpacingPointer(int p0, double p1) { return _SetTextSpacingPointer(p0, p1); }
        public int SetTextUnderlinePointer(int p0, int p1) { return _SetTextUnderlinePointer(p0, p1); }
        public int SetTextUnderlineColorPointer(int p0, double p1, double p2, double p3) { return _SetTextUnderlineColorPointer(p0, p1, p2, p3); }
        public int SetTextUnderlineColorCMYKPointer(int p0, double p1, double p2, double p3, double p4) { return _SetTextUnderlineColorCMYKPointer(p0, p1, p2, p3, p4); }
        public int SetTextUnderlineColorSepPointer(int p0, string p1, double p2) { return _SetTextUnderlineColorSepPointer(p0, p1, p2); }
        public int SetTextUnderlineCustomDashPointer(int p0, string p1, double p2) { return _SetTextUnderlineCustomDashPointer(p0, p1, p2); }
        public int SetTextUnderlineDashPointer(int p0, double p1, double p2) { return _SetTextUnderlineDashPointer(p0, p1, p2); }
        public int SetTextUnderlineDistancePointer(int p0, double p1) { return _SetTextUnderlineDistancePointer(p0, p1); }
        public int SetTextUnderlineWidthPointer(int p0, double p1) { return _SetTextUnderlineWidthPointer(p0, p1); }
        public int SetTextWordSpacingPointer(int p0, double p1) { return _SetTextWordSpacingPointer(p0, p1); }
        public int setTransparency(int p0, int p1) { return _setTransparency(p0, p1); }
        public int setViewerPreferences(int p0, int p1, int p2) { return _setViewerPreferences(p0, p1, p2); }
        public int setXFAFormFieldAccess(int p0, string p1, int p2) { return _setXFAFormFieldAccess(p0, p1, p2); }
        public int setXFAFormFieldBorderColor(int p0, string p1, double p2, double p3, double p4) { return _setXFAFormFieldBorderColor(p0, p1, p2, p3, p4); }
        public int setXFAFormFieldBorderPresence(int p0, string p1, int p2) { return _setXFAFormFieldBorderPresence(p0, p1, p2); }
        public int setXFAFormFieldBorderWidth(int p0, string p1, double p2) { return _setXFAFormFieldBorderWidth(p0, p1, p2); }
        public int setXFAFormFieldValue(int p0, string p1, string p2) { return _setXFAFormFieldValue(p0, p1, p2); }
        public IntPtr allocateMemory(int p0, int p1) { return _allocateMemory(p0, p1); }
        public int writeMemory(int p0, IntPtr p1, IntPtr p2, int p3) { return _writeMemory(p0, p1, p2, p3); }
        public int setXFAFromString(int p0, IntPtr p1, int p2) { return _setXFAFromString(p0, p1, p2); }
        public int freeMemory(int p0, IntPtr p1) { return _freeMemory(p0, p1); }
        public int setupCustomPrinter(int p0, string p1, int p2, int p3) { return _setupCustomPrinter(p0, p1, p2, p3); }
        public int signFile(int p0, string p1, string p2, string p3, string p4, string p5, string p6, string p7, string p8, string p9) { return _signFile(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
        public int splitPageText(int p0, int p1) { return _splitPageText(p0, p1); }
        public int startPath(int p0, double p1, double p2) { return _startPath(p0, p1, p2); }
        public int storeCustomDataFromFile(int p0, string p1, string p2, int p3, int p4) { return _storeCustomDataFromFile(p0, p1, p2, p3, p4); }
        public int storeCustomDataFromString(int p0, string p1, IntPtr p2, int p3, int p4) { return _storeCustomDataFromString(p0, p1, p2, p3, p4); }
        public int stringResultLength(int p0) { return _stringResultLength(p0); }
        public int testTempPath(int p0) { return _testTempPath(p0); }
        public int transformFile(int p0, string p1, string p2, string p3, int p4, int p5) { return _transformFile(p0, p1, p2, p3, p4, p5); }
        public int unlockKey(int p0, string p1) { return _unlockKey(p0, p1); }
        public int unlocked(int p0) { return _unlocked(p0); }
        public int updateAndFlattenFormField(int p0, int p1) { return _updateAndFlattenFormField(p0, p1); }
        public int updateAppearanceStream(int p0, int p1) { return _updateAppearanceStream(p0, p1); }
        public int useKerning(int p0, int p1) { return _useKerning(p0, p1); }
        public int useUnsafeContentStreams(int p0, int p1) { return _useUnsafeContentStreams(p0, p1); }
        public IntPtr DAGetInformationProc(int p0, int p1, string p2) { return _DAGetInformationProc(p0, p1, p2); }
        public int DAGetObjectCountProc(int p0, int p1) { return _DAGetObjectCountProc(p0, p1); }
        public IntPtr DAGetObjectToStringProc(int p0, int p1, int p2) { return _DAGetObjectToStringProc(p0, p1, p2); }
        public int StringResultLengthProc(int p0) { return _StringResultLengthProc(p0); }
        public double DAGetPageBoxProc(int p0, int p1, int p2, int p3, int p4) { return _DAGetPageBoxProc(p0, p1, p2, p3, p4); }
        public IntPtr DAGetPageContentToStringProc(int p0, int p1, int p2) { return _DAGetPageContentToStringProc(p0, p1, p2); }
        public int DAGetPageCountProc(int p0, int p1) { return _DAGetPageCountProc(p0, p1); }
        public double DAGetPageHeightProc(int p0, int p1, int p2) { return _DAGetPageHeightProc(p0, p1, p2); }
        public int DAGetPageImageListProc(int p0, int p1, int p2) { return _DAGetPageImageListProc(p0, p1, p2); }
        public double DAGetPageWidthProc(int p0, int p1, int p2) { return _DAGetPageWidthProc(p0, p1, p2); }
        public double DAGetTextBlockBoundProc(int p0, int p1, int p2, int p3) { return _DAGetTextBlockBoundProc(p0, p1, p2, p3); }
        public double DAGetTextBlockCharWidthProc(int p0, int p1, int p2, int p3) { return _DAGetTextBlockCharWidthProc(p0, p1, p2, p3); }
        public double DAGetTextBlockColorProc(int p0, int p1, int p2, int p3) { return _DAGetTextBlockColorProc(p0, p1, p2, p3); }
        public int DAGetTextBlockColorTypeProc(int p0, int p1, int p2) { return _DAGetTextBlockColorTypeProc(p0, p1, p2); }
        public int DAGetTextBlockCountProc(int p0, int p1) { return _DAGetTextBlockCountProc(p0, p1); }
        public IntPtr DAGetTextBlockFontNameProc(int p0, int p1, int p2) { return _DAGetTextBlockFontNameProc(p0, p1, p2); }
        public double DAGetTextBlockFontSizeProc(int p0, int p1, int p2) { return _DAGetTextBlockFontSizeProc(p0, p1, p2); }
        public IntPtr DAGetTextBlockTextProc(int p0, int p1, int p2) { return _DAGetTextBlockTextProc(p0, p1, p2); }
        public int DAHasPageBoxProc(int p0, int p1, int p2, int p3) { return _DAHasPageBoxProc(p0, p1, p2, p3); }
        public int DAHidePageProc(int p0, int p1, int p2) { return _DAHidePageProc(p0, p1, p2); }
        public int DAMovePageProc(int p0, int p1, int p2, int p3, int p4) { return _DAMovePageProc(p0, p1, p2, p3, p4); }
        public int DANewPageProc(int p0, int p1) { return _DANewPageProc(p0, p1); }
        public int DANewPagesProc(int p0, int p1, int p2) { return _DANewPagesProc(p0, p1, p2); }
        public int DAOpenFileProc(int p0, string p1, string p2) { return _DAOpenFileProc(p0, p1, p2); }
        public int DAOpenFileReadOnlyProc(int p0, string p1, string p2) { return _DAOpenFileReadOnlyProc(p0, p1, p2); }
        public int DAPageRotationProc(int p0, int p1, int p2) { return _DAPageRotationProc(p0, p1, p2); }
        public int DAReleaseImageListProc(int p0, int p1, int p2) { return _DAReleaseImageListProc(p0, p1, p2); }
        public int DAReleaseTextBlocksProc(int p0, int p1) { return _DAReleaseTextBlocksProc(p0, p1); }
        public int DARemoveUsageRightsProc(int p0, int p1) { return _DARemoveUsageRightsProc(p0, p1); }
        public int DARenderPageToDCProc(int p0, int p1, int p2, double p3, IntPtr p4) { return _DARenderPageToDCProc(p0, p1, p2, p3, p4); }
        public int DARenderPageToFileProc(int p0, int p1, int p2, int p3, double p4, string p5) { return _DARenderPageToFileProc(p0, p1, p2, p3, p4, p5); }
        public IntPtr DARenderPageToStringProc(int p0, int p1, int p2, int p3, double p4) { return _DARenderPageToStringProc(p0, p1, p2, p3, p4); }
        public int DARotatePageProc(int p0, int p1, int p2, int p3, int p4) { return _DARotatePageProc(p0, p1, p2, p3, p4); }
        public int DASaveAsFileProc(int p0, int p1, string p2) { return _DASaveAsFileProc(p0, p1, p2); }
        public int DASaveImageDataToFileProc(int p0, int p1, int p2, int p3, string p4) { return _DASaveImageDataToFileProc(p0, p1, p2, p3, p4); }
        public int DASetInformationProc(int p0, int p1, string p2, string p3) { return _DASetInformationProc(p0, p1, p2, p3); }
        public int DASetPageBoxProc(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7) { return _DASetPageBoxProc(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int DASetPageSizeProc(int p0, int p1, int p2, double p3, double p4) { return _DASetPageSizeProc(p0, p1, p2, p3, p4); }
        public int DASetTextExtractionAreaProc(int p0, double p1, double p2, double p3, double p4) { return _DASetTextExtractionAreaProc(p0, p1, p2, p3, p4); }
        public int DASetTextExtractionOptionsProc(int p0, int p1, int p2) { return _DASetTextExtractionOptionsProc(p0, p1, p2); }
        public int DASetTextExtractionScalingProc(int p0, int p1, double p2, double p3) { return _DASetTextExtractionScalingProc(p0, p1, p2, p3); }
        public int DASetTextExtractionWordGapProc(int p0, double p1) { return _DASetTextExtractionWordGapProc(p0, p1); }
        public int DAShiftedHeaderProc(int p0, int p1) { return _DAShiftedHeaderProc(p0, p1); }
        public int DecryptProc(int p0) { return _DecryptProc(p0); }
        public int DecryptFileProc(int p0, string p1, string p2, string p3) { return _DecryptFileProc(p0, p1, p2, p3); }
        public int DeleteAnalysisProc(int p0, int p1) { return _DeleteAnalysisProc(p0, p1); }
        public int DeleteAnnotationProc(int p0, int p1) { return _DeleteAnnotationProc(p0, p1); }
        public int DeleteContentStreamProc(int p0) { return _DeleteContentStreamProc(p0); }
        public int DeleteFormFieldProc(int p0, int p1) { return _DeleteFormFieldProc(p0, p1); }
        public int DeleteOptionalContentGroupProc(int p0, int p1) { return _DeleteOptionalContentGroupProc(p0, p1); }
        public int DeletePageLGIDictProc(int p0, int p1) { return _DeletePageLGIDictProc(p0, p1); }
        public int EncryptWithFingerprint(int p0, string p1) { return _EncryptWithFingerprint(p0, p1); }
        public int EncryptionAlgorithm(int p0) { return _EncryptionAlgorithm(p0); }
        public int EncryptionStatus(int p0) { return _EncryptionStatus(p0); }
        public int EncryptionStrength(int p0) { return _EncryptionStrength(p0); }
        public int EndPageUpdate(int p0) { return _EndPageUpdate(p0); }
        public int EndSignProcessToFile(int p0, int p1, string p2) { return _EndSignProcessToFile(p0, p1, p2); }
        public IntPtr EndSignProcessToString(int p0, int p1) { return _EndSignProcessToString(p0, p1); }
        public int OutputFileSize(int p0) { return _OutputFileSize(p0); }
        public IntPtr ExtractFilePageContentToString(int p0, string p1, string p2, int p3) { return _ExtractFilePageContentToString(p0, p1, p2, p3); }
        public IntPtr ExtractFilePageText(int p0, string p1, string p2, int p3, int p4) { return _ExtractFilePageText(p0, p1, p2, p3, p4); }
        public int ExtractFilePageTextBlocks(int p0, string p1, string p2, int p3, int p4) { return _ExtractFilePageTextBlocks(p0, p1, p2, p3, p4); }
        public int ExtractFilePages(int p0, string p1, string p2, string p3, string p4) { return _ExtractFilePages(p0, p1, p2, p3, p4); }
        public int ExtractFilePagesEx(int p0, string p1, string p2, string p3, string p4, int p5) { return _ExtractFilePagesEx(p0, p1, p2, p3, p4, p5); }
        public int ExtractPageRanges(int p0, string p1) { return _ExtractPageRanges(p0, p1); }
        public int ExtractPageTextBlocks(int p0, int p1) { return _ExtractPageTextBlocks(p0, p1); }
        public int ExtractPages(int p0, int p1, int p2) { return _ExtractPages(p0, p1, p2); }
        public int PageCount(int p0) { return _PageCount(p0); }
        public int DeletePages(int p0, int p1, int p2) { return _DeletePages(p0, p1, p2); }
        public int FileListCount(int p0, string p1) { return _FileListCount(p0, p1); }
        public IntPtr FileListItem(int p0, string p1, int p2) { return _FileListItem(p0, p1, p2); }
        public int FindFonts(int p0) { return _FindFonts(p0); }
        public int FindFormFieldByTitle(int p0, string p1) { return _FindFormFieldByTitle(p0, p1); }
        public int FindImages(int p0) { return _FindImages(p0); }
        public int FitImage(int p0, double p1, double p2, double p3, double p4, int p5, int p6, int p7) { return _FitImage(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int FitRotatedTextBox(int p0, double p1, double p2, double p3, double p4, double p5, string p6, int p7) { return _FitRotatedTextBox(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int FitTextBox(int p0, double p1, double p2, double p3, double p4, string p5, int p6) { return _FitTextBox(p0, p1, p2, p3, p4, p5, p6); }
        public int FlattenAnnot(int p0, int p1, int p2) { return _FlattenAnnot(p0, p1, p2); }
        public int FlattenFormField(int p0, int p1) { return _FlattenFormField(p0, p1); }
        public int FontCount(int p0) { return _FontCount(p0); }
        public IntPtr FontFamily(int p0) { return _FontFamily(p0); }
        public int FontHasKerning(int p0) { return _FontHasKerning(p0); }
        public IntPtr FontName(int p0) { return _FontName(p0); }
        public IntPtr FontReference(int p0) { return _FontReference(p0); }
        public int FontSize(int p0) { return _FontSize(p0); }
        public int FontType(int p0) { return _FontType(p0); }
        public int FormFieldCount(int p0) { return _FormFieldCount(p0); }
        public int FormFieldHasParent(int p0, int p1) { return _FormFieldHasParent(p0, p1); }
        public int FormFieldJavaScriptAction(int p0, int p1, string p2, string p3) { return _FormFieldJavaScriptAction(p0, p1, p2, p3); }
        public int FormFieldWebLinkAction(int p0, int p1, string p2, string p3) { return _FormFieldWebLinkAction(p0, p1, p2, p3); }
        public int GetActionDest(int p0, int p1) { return _GetActionDest(p0, p1); }
        public IntPtr GetActionType(int p0, int p1) { return _GetActionType(p0, p1); }
        public IntPtr GetActionURL(int p0, int p1) { return _GetActionURL(p0, p1); }
        public IntPtr GetAnalysisInfo(int p0, int p1, int p2) { return _GetAnalysisInfo(p0, p1, p2); }
        public int GetAnnotActionID(int p0, int p1) { return _GetAnnotActionID(p0, p1); }
        public double GetAnnotDblProperty(int p0, int p1, int p2) { return _GetAnnotDblProperty(p0, p1, p2); }
        public int GetAnnotDest(int p0, int p1) { return _GetAnnotDest(p0, p1); }
        public int GetAnnotIntProperty(int p0, int p1, int p2) { return _GetAnnotIntProperty(p0, p1, p2); }
        public int GetAnnotQuadCount(int p0, int p1) { return _GetAnnotQuadCount(p0, p1); }
        public double GetAnnotQuadPoints(int p0, int p1, int p2, int p3) { return _GetAnnotQuadPoints(p0, p1, p2, p3); }
        public int GetAnnotSoundToFile(int p0, int p1, int p2, string p3) { return _GetAnnotSoundToFile(p0, p1, p2, p3); }
        public IntPtr GetAnnotSoundToString(int p0, int p1, int p2) { return _GetAnnotSoundToString(p0, p1, p2); }
        public IntPtr GetAnnotStrProperty(int p0, int p1, int p2) { return _GetAnnotStrProperty(p0, p1, p2); }
        public double GetBarcodeWidth(int p0, double p1, string p2, int p3) { return _GetBarcodeWidth(p0, p1, p2, p3); }
        public IntPtr GetBaseURL(int p0) { return _GetBaseURL(p0); }
        public int GetCSDictEPSG(int p0, int p1) { return _GetCSDictEPSG(p0, p1); }
        public int GetCSDictType(int p0, int p1) { return _GetCSDictType(p0, p1); }
        public IntPtr GetCSDictWKT(int p0, int p1) { return _GetCSDictWKT(p0, p1); }
        public IntPtr GetCanvasDC(int p0, int p1, int p2) { return _GetCanvasDC(p0, p1, p2); }
        public IntPtr GetCatalogInformation(int p0, string p1) { return _GetCatalogInformation(p0, p1); }
        public IntPtr GetContentStreamToString(int p0) { return _GetContentStreamToString(p0); }
        public int LastResultLength(int p0) { return _LastResultLength(p0); }
        public IntPtr GetCustomInformation(int p0, string p1) { return _GetCustomInformation(p0, p1); }
        public IntPtr GetCustomKeys(int p0, int p1) { return _GetCustomKeys(p0, p1); }
        public IntPtr GetDefaultPrinterName(int p0) { return _GetDefaultPrinterName(p0); }
        public IntPtr GetDestName(int p0, int p1) { return _GetDestName(p0, p1); }
        public int GetDestPage(int p0, int p1) { return _GetDestPage(p0, p1); }
        public int GetDestType(int p0, int p1) { return _GetDestType(p0, p1); }
        public double GetDestValue(int p0, int p1, int p2) { return _GetDestValue(p0, p1, p2); }
        public IntPtr GetDocJavaScript(int p0, string p1) { return _GetDocJavaScript(p0, p1); }
        public IntPtr GetDocumentFileName(int p0) { return _GetDocumentFileName(p0); }
        public int GetDocumentFileSize(int p0) { return _GetDocumentFileSize(p0); }
        public int GetDocumentID(int p0, int p1) { return _GetDocumentID(p0, p1); }
        public IntPtr GetDocumentIdentifier(int p0, int p1, int p2) { return _GetDocumentIdentifier(p0, p1, p2); }
        public IntPtr GetDocumentMetadata(int p0) { return _GetDocumentMetadata(p0); }
        public int GetDocumentRepaired(int p0) { return _GetDocumentRepaired(p0); }
        public IntPtr GetDocumentResourceList(int p0) { return _GetDocumentResourceList(p0); }
        public int GetEmbeddedFileContentToFile(int p0, int p1, string p2) { return _GetEmbeddedFileContentToFile(p0, p1, p2); }
        public IntPtr GetEmbeddedFileContentToString(int p0, int p1) { return _GetEmbeddedFileContentToString(p0, p1); }
        public int GetEmbeddedFileID(int p0, int p1) { return _GetEmbeddedFileID(p0, p1); }
        public int GetEmbeddedFileIntProperty(int p0, int p1, int p2) { return _GetEmbeddedFileIntProperty(p0, p1, p2); }
        public IntPtr GetEmbeddedFileStrProperty(int p0, int p1, int p2) { return _GetEmbeddedFileStrProperty(p0, p1, p2); }
        public IntPtr GetEncryptionFingerprint(int p0) { return _GetEncryptionFingerprint(p0); }
        public IntPtr GetFileMetadata(int p0, string p1, string p2) { return _GetFileMetadata(p0, p1, p2); }
        public int GetFirstChildOutline(int p0, int p1) { return _GetFirstChildOutline(p0, p1); }
        public int GetFirstOutline(int p0) { return _GetFirstOutline(p0); }
        public int GetFontEncoding(int p0) { return _GetFontEncoding(p0); }
        public int GetFontFlags(int p0, int p1) { return _GetFontFlags(p0, p1); }
        public int GetFontID(int p0, int p1) { return _GetFontID(p0, p1); }
        public int GetFontObjectNumber(int p0) { return _GetFontObjectNumber(p0); }
        public int GetFormFieldActionID(int p0, int p1, string p2) { return _GetFormFieldActionID(p0, p1, p2); }
        public int GetFormFieldAlignment(int p0, int p1) { return _GetFormFieldAlignment(p0, p1); }
        public int GetFormFieldAnnotFlags(int p0, int p1) { return _GetFormFieldAnnotFlags(p0, p1); }
        public double GetFormFieldBackgroundColor(int p0, int p1, int p2) { return _GetFormFieldBackgroundColor(p0, p1, p2); }
        public int GetFormFieldBackgroundColorType(int p0, int p1) { return _GetFormFieldBackgroundColorType(p0, p1); }
        public double GetFormFieldBorderColor(int p0, int p1, int p2) { return _GetFormFieldBorderColor(p0, p1, p2); }
        public int GetFormFieldBorderColorType(int p0, int p1) { return _GetFormFieldBorderColorType(p0, p1); }
        public double GetFormFieldBorderProperty(int p0, int p1, int p2) { return _GetFormFieldBorderProperty(p0, p1, p2); }
        public int GetFormFieldBorderStyle(int p0, int p1) { return _GetFormFieldBorderStyle(p0, p1); }
        public double GetFormFieldBound(int p0, int p1, int p2) { return _GetFormFieldBound(p0, p1, p2); }
        public IntPtr GetFormFieldCaption(int p0, int p1) { return _GetFormFieldCaption(p0, p1); }
        public int GetFormFieldCheckStyle(int p0, int p1) { return _GetFormFieldCheckStyle(p0, p1); }
        public IntPtr GetFormFieldChildTitle(int p0, int p1) { return _GetFormFieldChildTitle(p0, p1); }
        public int GetFormFieldChoiceType(int p0, int p1) { return _GetFormFieldChoiceType(p0, p1); }
        public double GetFormFieldColor(int p0, int p1, int p2) { return _GetFormFieldColor(p0, p1, p2); }
        public int GetFormFieldComb(int p0, int p1) { return _GetFormFieldComb(p0, p1); }
        public IntPtr GetFormFieldDefaultValue(int p0, int p1) { return _GetFormFieldDefaultValue(p0, p1); }
        public IntPtr GetFormFieldDescription(int p0, int p1) { return _GetFormFieldDescription(p0, p1); }
        public int GetFormFieldFlags(int p0, int p1) { return _GetFormFieldFlags(p0, p1); }
        public IntPtr GetFormFieldFontName(int p0, int p1) { return _GetFormFieldFontName(p0, p1); }
        public IntPtr GetFormFieldJavaScript(int p0, int p1, string p2) { return _GetFormFieldJavaScript(p0, p1, p2); }
        public int GetFormFieldKidCount(int p0, int p1) { return _GetFormFieldKidCount(p0, p1); }
        public int GetFormFieldKidTempIndex(int p0, int p1, int p2) { return _GetFormFieldKidTempIndex(p0, p1, p2); }
        public int GetFormFieldMaxLen(int p0, int p1) { return _GetFormFieldMaxLen(p0, p1); }
        public int GetFormFieldNoExport(int p0, int p1) { return _GetFormFieldNoExport(p0, p1); }
        public int GetFormFieldPage(int p0, int p1) { return _GetFormFieldPage(p0, p1); }
        public int GetFormFieldPrintable(int p0, int p1) { return _GetFormFieldPrintable(p0, p1); }
        public int GetFormFieldReadOnly(int p0, int p1) { return _GetFormFieldReadOnly(p0, p1); }
        public int GetFormFieldRequired(int p0, int p1) { return _GetFormFieldRequired(p0, p1); }
        public IntPtr GetFormFieldRichTextString(int p0, int p1, string p2) { return _GetFormFieldRichTextString(p0, p1, p2); }
        public int GetFormFieldRotation(int p0, int p1) { return _GetFormFieldRotation(p0, p1); }
        public int GetFormFieldSubCount(int p0, int p1) { return _GetFormFieldSubCount(p0, p1); }
        public IntPtr GetFormFieldSubDisplayName(int p0, int p1, int p2) { return _GetFormFieldSubDisplayName(p0, p1, p2); }
        public IntPtr GetFormFieldSubName(int p0, int p1, int p2) { return _GetFormFieldSubName(p0, p1, p2); }
        public int GetFormFieldTabOrder(int p0, int p1) { return _GetFormFieldTabOrder(p0, p1); }
        public int GetFormFieldTabOrderEx(int p0, int p1, int p2) { return _GetFormFieldTabOrderEx(p0, p1, p2); }
        public int GetFormFieldTextFlags(int p0, int p1, int p2) { return _GetFormFieldTextFlags(p0, p1, p2); }
        public double GetFormFieldTextSize(int p0, int p1) { return _GetFormFieldTextSize(p0, p1); }
        public IntPtr GetFormFieldTitle(int p0, int p1) { return _GetFormFieldTitle(p0, p1); }
        public int GetFormFieldType(int p0, int p1) { return _GetFormFieldType(p0, p1); }
        public IntPtr GetFormFieldValue(int p0, int p1) { return _GetFormFieldValue(p0, p1); }
        public IntPtr GetFormFieldValueByTitle(int p0, string p1) { return _GetFormFieldValueByTitle(p0, p1); }
        public int GetFormFieldVisible(int p0, int p1) { return _GetFormFieldVisible(p0, p1); }
        public IntPtr GetFormFieldWebLink(int p0, int p1, string p2) { return _GetFormFieldWebLink(p0, p1, p2); }
        public int GetFormFontCount(int p0) { return _GetFormFontCount(p0); }
        public IntPtr GetFormFontName(int p0, int p1) { return _GetFormFontName(p0, p1); }
        public IntPtr GetGlobalJavaScript(int p0, string p1) { return _GetGlobalJavaScript(p0, p1); }
        public double GetHTMLTextHeight(int p0, double p1, string p2) { return _GetHTMLTextHeight(p0, p1, p2); }
        public int GetHTMLTextLineCount(int p0, double p1, string p2) { return _GetHTMLTextLineCount(p0, p1, p2); }
        public double GetHTMLTextWidth(int p0, double p1, string p2) { return _GetHTMLTextWidth(p0, p1, p2); }
        public int GetImageID(int p0, int p1) { return _GetImageID(p0, p1); }
        public int GetImageListCount(int p0, int p1) { return _GetImageListCount(p0, p1); }
        public IntPtr GetImageListItemDataToString(int p0, int p1, int p2, int p3) { return _GetImageListItemDataToString(p0, p1, p2, p3); }
        public int GetResultLength(int p0) { return _GetResultLength(p0); }
        public double GetImageListItemDblProperty(int p0, int p1, int p2, int p3) { return _GetImageListItemDblProperty(p0, p1, p2, p3); }
        public int GetImageListItemIntProperty(int p0, int p1, int p2, int p3) { return _GetImageListItemIntProperty(p0, p1, p2, p3); }
        public int GetImageMeasureDict(int p0) { return _GetImageMeasureDict(p0); }
        public int GetImagePageCount(int p0, string p1) { return _GetImagePageCount(p0, p1); }
        public IntPtr CreateBuffer(int p0, int p1) { return _CreateBuffer(p0, p1); }
        public int AddToBuffer(int p0, IntPtr p1, IntPtr p2, int p3) { return _AddToBuffer(p0, p1, p2, p3); }
        public int GetImagePageCountFromString(int p0, IntPtr p1) { return _GetImagePageCountFromString(p0, p1); }
        public int ReleaseBuffer(int p0, IntPtr p1) { return _ReleaseBuffer(p0, p1); }
        public int GetImagePtDataDict(int p0) { return _GetImagePtDataDict(p0); }
        public IntPtr GetInformation(int p0, int p1) { return _GetInformation(p0, p1); }
        public IntPtr GetInstalledFontsByCharset(int p0, int p1, int p2) { return _GetInstalledFontsByCharset(p0, p1, p2); }
        public IntPtr GetInstalledFontsByCodePage(int p0, int p1, int p2) { return _GetInstalledFontsByCodePage(p0, p1, p2); }
        public int GetKerning(int p0, string p1) { return _GetKerning(p0, p1); }
        public IntPtr GetLatestPrinterNames(int p0) { return _GetLatestPrinterNames(p0); }
        public int GetMaxObjectNumber(int p0) { return _GetMaxObjectNumber(p0); }
        public int GetMeasureDictBoundsCount(int p0, int p1) { return _GetMeasureDictBoundsCount(p0, p1); }
        public double GetMeasureDictBoundsItem(int p0, int p1, int p2) { return _GetMeasureDictBoundsItem(p0, p1, p2); }
        public int GetMeasureDictCoordinateSystem(int p0, int p1) { return _GetMeasureDictCoordinateSystem(p0, p1); }
        public int GetMeasureDictDCSDict(int p0, int p1) { return _GetMeasureDictDCSDict(p0, p1); }
        public int GetMeasureDictGCSDict(int p0, int p1) { return _GetMeasureDictGCSDict(p0, p1); }
        public int GetMeasureDictGPTSCount(int p0, int p1) { return _GetMeasureDictGPTSCount(p0, p1); }
        public double GetMeasureDictGPTSItem(int p0, int p1, int p2) { return _GetMeasureDictGPTSItem(p0, p1, p2); }
        public int GetMeasureDictLPTSCount(int p0, int p1) { return _GetMeasureDictLPTSCount(p0, p1); }
        public double GetMeasureDictLPTSItem(int p0, int p1, int p2) { return _GetMeasureDictLPTSItem(p0, p1, p2); }
        public int GetMeasureDictPDU(int p0, int p1, int p2) { return _GetMeasureDictPDU(p0, p1, p2); }
        public int FPDF_GetNamedDestination(int p0, string p1) { return _FPDF_GetNamedDestination(p0, p1); }
        public int FPDF_GetNextOutline(int p0, int p1) { return _FPDF_GetNextOutline(p0, p1); }
        public int FPDF_GetObjectCount(int p0) { return _FPDF_GetObjectCount(p0); }
        public int FPDF_GetObjectDecodeError(int p0, int p1) { return _FPDF_GetObjectDecodeError(p0, p1); }
        public IntPtr FPDF_GetObjectToString(int p0, int p1) { return _FPDF_GetObjectToString(p0, p1); }
        public int FPDF_GetObjectToStringLength(int p0) { return _FPDF_GetObjectToStringLength(p0); }
        public int FPDF_GetOpenActionDestination(int p0) { return _FPDF_GetOpenActionDestination(p0); }
        public IntPtr FPDF_GetOpenActionJavaScript(int p0) { return _FPDF_GetOpenActionJavaScript(p0); }
        public int FPDF_GetOptionalContentConfigCount(int p0) { return _FPDF_GetOptionalContentConfigCount(p0); }
        public int FPDF_GetOptionalContentConfigLocked(int p0, int p1, int p2) { return _FPDF_GetOptionalContentConfigLocked(p0, p1, p2); }
        public int FPDF_GetOptionalContentConfigOrderCount(int p0, int p1) { return _FPDF_GetOptionalContentConfigOrderCount(p0, p1); }
        public int FPDF_GetOptionalContentConfigOrderItemID(int p0, int p1, int p2) { return _FPDF_GetOptionalContentConfigOrderItemID(p0, p1, p2); }
        public IntPtr FPDF_GetOptionalContentConfigOrderItemLabel(int p0, int p1, int p2) { return _FPDF_GetOptionalContentConfigOrderItemLabel(p0, p1, p2); }
        public int FPDF_GetOptionalContentConfigOrderItemLevel(int p0, int p1, int p2) { return _FPDF_GetOptionalContentConfigOrderItemLevel(p0, p1, p2); }
        public int FPDF_GetOptionalContentConfigOrderItemType(int p0, int p1, int p2) { return _FPDF_GetOptionalContentConfigOrderItemType(p0, p1, p2); }
        public int FPDF_GetOptionalContentConfigState(int p0, int p1, int p2) { return _FPDF_GetOptionalContentConfigState(p0, p1, p2); }
        public int FPDF_GetOptionalContentGroupID(int p0, int p1) { return _FPDF_GetOptionalContentGroupID(p0, p1); }
        public IntPtr FPDF_GetOptionalContentGroupName(int p0, int p1) { return _FPDF_GetOptionalContentGroupName(p0, p1); }
        public int FPDF_GetOptionalContentGroupPrintable(int p0, int p1) { return _FPDF_GetOptionalContentGroupPrintable(p0, p1); }
        public int FPDF_GetOptionalContentGroupVisible(int p0, int p1) { return _FPDF_GetOptionalContentGroupVisible(p0, p1); }
        public int FPDF_GetOrigin(int p0) { return _FPDF_GetOrigin(p0); }
        public int FPDF_GetOutlineActionID(int p0, int p1) { return _FPDF_GetOutlineActionID(p0, p1); }
        public double FPDF_GetOutlineColor(int p0, int p1, int p2) { return _FPDF_GetOutlineColor(p0, p1, p2); }
        public int FPDF_GetOutlineDest(int p0, int p1) { return _FPDF_GetOutlineDest(p0, p1); }
        public int FPDF_GetOutlineID(int p0, int p1) { return _FPDF_GetOutlineID(p0, p1); }
        public IntPtr FPDF_GetOutlineJavaScript(int p0, int p1) { return _FPDF_GetOutlineJavaScript(p0, p1); }
        public int FPDF_GetOutlineObjectNumber(int p0, int p1) { return _FPDF_GetOutlineObjectNumber(p0, p1); }
        public IntPtr FPDF_GetOutlineOpenFile(int p0, int p1) { return _FPDF_GetOutlineOpenFile(p0, p1); }
        public int FPDF_GetOutlinePage(int p0, int p1) { return _FPDF_GetOutlinePage(p0, p1); }
        public int FPDF_GetOutlineStyle(int p0, int p1) { return _FPDF_GetOutlineStyle(p0, p1); }
        public IntPtr FPDF_GetOutlineWebLink(int p0, int p1) { return _FPDF_GetOutlineWebLink(p0, p1); }
        public double FPDF_GetPageBox(int p0, int p1, int p2) { return _FPDF_GetPageBox(p0, p1, p2); }
        public IntPtr FPDF_GetPageColorSpaces(int p0, int p1) { return _FPDF_GetPageColorSpaces(p0, p1); }
        public IntPtr FPDF_GetPageContent(int p0) { return _FPDF_GetPageContent(p0); }
        public int FPDF_GetPageImageList(int p0, int p1) { return _FPDF_GetPageImageList(p0, p1); }
        public IntPtr FPDF_GetPageJavaScript(int p0, string p1) { return _FPDF_GetPageJavaScript(p0, p1); }
        public IntPtr FPDF_GetPageLGIDictContent(int p0, int p1) { return _FPDF_GetPageLGIDictContent(p0, p1); }
        public int FPDF_GetPageLGIDictCount(int p0) { return _FPDF_GetPageLGIDictCount(p0); }
        public IntPtr FPDF_GetPageLabel(int p0, int p1) { return _FPDF_GetPageLabel(p0, p1); }
        public int FPDF_GetPageLayout(int p0) { return _FPDF_GetPageLayout(p0); }
        public IntPtr FPDF_GetPageMetricsToString(int p0, int p1, int p2, int p3) { return _FPDF_GetPageMetricsToString(p0, p1, p2, p3); }
        public int FPDF_GetPageMode(int p0) { return _FPDF_GetPageMode(p0); }
        public IntPtr FPDF_GetPageText(int p0, int p1) { return _FPDF_GetPageText(p0, p1); }
        public int FPDF_GetPageViewPortCount(int p0) { return _FPDF_GetPageViewPortCount(p0); }
        public int FPDF_GetPageViewPortID(int p0, int p1) { return _FPDF_GetPageViewPortID(p0, p1); }
        public int FPDF_GetParentOutline(int p0, int p1) { return _FPDF_GetParentOutline(p0, p1); }
        public int FPDF_GetPrevOutline(int p0, int p1) { return _FPDF_GetPrevOutline(p0, p1); }
        public IntPtr FPDF_GetPrintPreviewBitmapToString(int p0, string p1, int p2, int p3, int p4, int p5) { return _FPDF_GetPrintPreviewBitmapToString(p0, p1, p2, p3, p4, p5); }
        public IntPtr FPDF_GetPrinterBins(int p0, string p1) { return _FPDF_GetPrinterBins(p0, p1); }
        public IntPtr FPDF_GetPrinterDevMode(int p0, string p1) { return _FPDF_GetPrinterDevMode(p0, p1); }
        public IntPtr FPDF_GetPrinterMediaTypes(int p0, string p1) { return _FPDF_GetPrinterMediaTypes(p0, p1); }
        public IntPtr GetPrinterNamesProc(int p0) { return _GetPrinterNamesProc(p0); }
        public double GetRenderScaleProc(int p0) { return _GetRenderScaleProc(p0); }
        public int GetSignProcessByteRangeProc(int p0, int p1, int p2) { return _GetSignProcessByteRangeProc(p0, p1, p2); }
        public int GetSignProcessResultProc(int p0, int p1) { return _GetSignProcessResultProc(p0, p1); }
        public int GetStringListCountProc(int p0, int p1) { return _GetStringListCountProc(p0, p1); }
        public IntPtr GetStringListItemProc(int p0, int p1, int p2) { return _GetStringListItemProc(p0, p1, p2); }
        public IntPtr GetTabOrderModeProc(int p0) { return _GetTabOrderModeProc(p0); }
        public double GetTableCellDblPropertyProc(int p0, int p1, int p2, int p3, int p4) { return _GetTableCellDblPropertyProc(p0, p1, p2, p3, p4); }
        public int GetTableCellIntPropertyProc(int p0, int p1, int p2, int p3, int p4) { return _GetTableCellIntPropertyProc(p0, p1, p2, p3, p4); }
        public IntPtr GetTableCellStrPropertyProc(int p0, int p1, int p2, int p3, int p4) { return _GetTableCellStrPropertyProc(p0, p1, p2, p3, p4); }
        public int GetTableColumnCountProc(int p0, int p1) { return _GetTableColumnCountProc(p0, p1); }
        public int GetTableLastDrawnRowProc(int p0, int p1) { return _GetTableLastDrawnRowProc(p0, p1); }
        public int GetTableRowCountProc(int p0, int p1) { return _GetTableRowCountProc(p0, p1); }
        public IntPtr GetTempPathProc(int p0) { return _GetTempPathProc(p0); }
        public double GetTextAscentProc(int p0) { return _GetTextAscentProc(p0); }
        public double GetTextBlockBoundProc(int p0, int p1, int p2, int p3) { return _GetTextBlockBoundProc(p0, p1, p2, p3); }
        public double GetTextBlockCharWidthProc(int p0, int p1, int p2, int p3) { return _GetTextBlockCharWidthProc(p0, p1, p2, p3); }
        public double GetTextBlockColorProc(int p0, int p1, int p2, int p3) { return _GetTextBlockColorProc(p0, p1, p2, p3); }
        public int GetTextBlockColorTypeProc(int p0, int p1, int p2) { return _GetTextBlockColorTypeProc(p0, p1, p2); }
        public int GetTextBlockCountProc(int p0, int p1) { return _GetTextBlockCountProc(p0, p1); }
        public IntPtr GetTextBlockFontNameProc(int p0, int p1, int p2) { return _GetTextBlockFontNameProc(p0, p1, p2); }
        public double GetTextBlockFontSizeProc(int p0, int p1, int p2) { return _GetTextBlockFontSizeProc(p0, p1, p2); }
        public IntPtr GetTextBlockTextProc(int p0, int p1, int p2) { return _GetTextBlockTextProc(p0, p1, p2); }
        public double GetTextBoundProc(int p0, int p1) { return _GetTextBoundProc(p0, p1); }
        public double GetTextDescentProc(int p0) { return _GetTextDescentProc(p0); }
        public double GetTextHeightProc(int p0) { return _GetTextHeightProc(p0); }
        public double GetTextSizeProc(int p0) { return _GetTextSizeProc(p0); }
        public double GetTextWidthProc(int p0, string p1) { return _GetTextWidthProc(p0, p1); }
        public IntPtr GetUnicodeCharactersFromEncodingProc(int p0, int p1) { return _GetUnicodeCharactersFromEncodingProc(p0, p1); }
        public double GetViewPortBBoxProc(int p0, int p1, int p2) { return _GetViewPortBBoxProc(p0, p1, p2); }
        public int GetViewPortMeasureDictProc(int p0, int p1) { return _GetViewPortMeasureDictProc(p0, p1); }
        public IntPtr GetViewPortNameProc(int p0, int p1) { return _GetViewPortNameProc(p0, p1); }
        public int GetViewPortPtDataDictProc(int p0, int p1) { return _GetViewPortPtDataDictProc(p0, p1); }
        public int GetViewerPreferencesProc(int p0, int p1) { return _GetViewerPreferencesProc(p0, p1); }
        public IntPtr GetWrappedTextProc(int p0, double p1, string p2, string p3) { return _GetWrappedTextProc(p0, p1, p2, p3); }
        public IntPtr GetWrappedTextBreakStringProc(int p0, double p1, string p2, string p3) { return _GetWrappedTextBreakStringProc(p0, p1, p2, p3); }
        public double GetWrappedTextHeightProc(int p0, double p1, string p2) { return _GetWrappedTextHeightProc(p0, p1, p2); }
        public int GetWrappedTextLineCountProc(int p0, double p1, string p2) { return _GetWrappedTextLineCountProc(p0, p1, p2); }
        public int GetXFAFormFieldCountProc(int p0) { return _GetXFAFormFieldCountProc(p0); }
        public IntPtr GetXFAFormFieldNameProc(int p0, int p1) { return _GetXFAFormFieldNameProc(p0, p1); }
        public IntPtr GetXFAFormFieldNamesProc(int p0, string p1) { return _GetXFAFormFieldNamesProc(p0, p1); }
        public IntPtr GetXFAFormFieldValueProc(int p0, string p1) { return _GetXFAFormFieldValueProc(p0, p1); }
        public IntPtr GetXFAToStringProc(int p0, int p1) { return _GetXFAToStringProc(p0, p1); }
        public int ResultLengthProc(int p0) { return _ResultLengthProc(p0); }
        public int GlobalJavaScriptCountProc(int p0) { return _GlobalJavaScriptCountProc(p0); }
        public IntPtr GlobalJavaScriptPackageNameProc(int p0, int p1) { return _GlobalJavaScriptPackageNameProc(p0, p1); }
        public int HasFontResourcesProc(int p0) { return _HasFontResourcesProc(p0); }
        public int HasPageBoxProc(int p0, int p1) { return _HasPageBoxProc(p0, p1); }
        public int HidePageProc(int p0) { return _HidePageProc(p0); }
        public int ImageCountProc(int p0) { return _ImageCountProc(p0); }
        public int ImageFillColorProc(int p0) { return _ImageFillColorProc(p0); }
        public int ImageHeightProc(int p0) { return _ImageHeightProc(p0); }
        public int ImageHorizontalResolutionProc(int p0) { return _ImageHorizontalResolutionProc(p0); }
        public int ImageResolutionUnitsProc(int p0) { return _ImageResolutionUnitsProc(p0); }
        public int ImageTypeProc(int p0) { return _ImageTypeProc(p0); }
        public int ImageVerticalResolutionProc(int p0) { return _ImageVerticalResolutionProc(p0); }
        public int DPL1011DLL_ImageWidth(int p0) { return _DPL1011DLL_ImageWidth(p0); }
        public int DPL1011DLL_ImportEMFFromFile(int p0, string p1, int p2, int p3) { return _DPL1011DLL_ImportEMFFromFile(p0, p1, p2, p3); }
        public int DPL1011DLL_InsertPages(int p0, int p1, int p2) { return _DPL1011DLL_InsertPages(p0, p1, p2); }
        public int DPL1011DLL_InsertTableColumns(int p0, int p1, int p2, int p3) { return _DPL1011DLL_InsertTableColumns(p0, p1, p2, p3); }
        public int DPL1011DLL_InsertTableRows(int p0, int p1, int p2, int p3) { return _DPL1011DLL_InsertTableRows(p0, p1, p2, p3); }
        public int DPL1011DLL_IsAnnotFormField(int p0, int p1) { return _DPL1011DLL_IsAnnotFormField(p0, p1); }
        public int DPL1011DLL_IsTaggedPDF(int p0) { return _DPL1011DLL_IsTaggedPDF(p0); }
        public int DPL1011DLL_LastErrorCode(int p0) { return _DPL1011DLL_LastErrorCode(p0); }
        public IntPtr DPL1011DLL_LastRenderError(int p0) { return _DPL1011DLL_LastRenderError(p0); }
        public IntPtr DPL1011DLL_LibraryVersion(int p0) { return _DPL1011DLL_LibraryVersion(p0); }
        public IntPtr DPL1011DLL_LicenseInfo(int p0) { return _DPL1011DLL_LicenseInfo(p0); }
        public int DPL1011DLL_Linearized(int p0) { return _DPL1011DLL_Linearized(p0); }
        public int DPL1011DLL_LoadFromCanvasDC(int p0, double p1, int p2) { return _DPL1011DLL_LoadFromCanvasDC(p0, p1, p2); }
        public int DPL1011DLL_LoadFromFile(int p0, string p1, string p2) { return _DPL1011DLL_LoadFromFile(p0, p1, p2); }
        public IntPtr DPL1011DLL_LoadStringBuffer(int p0, int p1) { return _DPL1011DLL_LoadStringBuffer(p0, p1); }
        public int DPL1011DLL_StringBufferCopyFrom(int p0, IntPtr p1, IntPtr p2, int p3) { return _DPL1011DLL_StringBufferCopyFrom(p0, p1, p2, p3); }
        public int DPL1011DLL_LoadFromStringBuffer(int p0, IntPtr p1, string p2) { return _DPL1011DLL_LoadFromStringBuffer(p0, p1, p2); }
        public int DPL1011DLL_DeleteStringBuffer(int p0, IntPtr p1) { return _DPL1011DLL_DeleteStringBuffer(p0, p1); }
        public int DPL1011DLL_LoadState(int p0) { return _DPL1011DLL_LoadState(p0); }
        public int DPL1011DLL_MergeDocument(int p0, int p1) { return _DPL1011DLL_MergeDocument(p0, p1); }
        public int DPL1011DLL_MergeFileList(int p0, string p1, string p2) { return _DPL1011DLL_MergeFileList(p0, p1, p2); }
        public int DPL1011DLL_MergeFileListFast(int p0, string p1, string p2) { return _DPL1011DLL_MergeFileListFast(p0, p1, p2); }
        public int DPL1011DLL_MergeFiles(int p0, string p1, string p2, string p3) { return _DPL1011DLL_MergeFiles(p0, p1, p2, p3); }
        public int DPL1011DLL_MergeTableCells(int p0, int p1, int p2, int p3, int p4, int p5) { return _DPL1011DLL_MergeTableCells(p0, p1, p2, p3, p4, p5); }
        public int DPL1011DLL_MoveContentStream(int p0, int p1, int p2) { return _DPL1011DLL_MoveContentStream(p0, p1, p2); }
        public int DPL1011DLL_MoveOutlineAfter(int p0, int p1, int p2) { return _DPL1011DLL_MoveOutlineAfter(p0, p1, p2); }
        public int DPL1011DLL_MoveOutlineBefore(int p0, int p1, int p2) { return _DPL1011DLL_MoveOutlineBefore(p0, p1, p2); }
        public int DPL1011DLL_MovePage(int p0, int p1) { return _DPL1011DLL_MovePage(p0, p1); }
        public int DPL1011DLL_MovePath(int p0, double p1, double p2) { return _DPL1011DLL_MovePath(p0, p1, p2); }
        public int DPL1011DLL_MultiplyScale(int p0, double p1) { return _DPL1011DLL_MultiplyScale(p0, p1); }
        public int DPL1011DLL_NewChildFormField(int p0, int p1, string p2, int p3) { return _DPL1011DLL_NewChildFormField(p0, p1, p2, p3); }
        public int DPL1011DLL_NewContentStream(int p0) { return _DPL1011DLL_NewContentStream(p0); }
        public IntPtr DPL1011DLL_NewCustomPrinter(int p0, string p1) { return _DPL1011DLL_NewCustomPrinter(p0, p1); }
        public int DPL1011DLL_NewDestination(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7) { return _DPL1011DLL_NewDestination(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int DPL1011DLL_NewDocument(int p0) { return _DPL1011DLL_NewDocument(p0); }
        public int DPL1011DLL_NewFormField(int p0, string p1, int p2) { return _DPL1011DLL_NewFormField(p0, p1, p2); }
        public int DPL1011DLL_NewInternalPrinterObject(int p0, int p1) { return _DPL1011DLL_NewInternalPrinterObject(p0, p1); }
        public int DPL1011DLL_NewNamedDestination(int p0, string p1, int p2) { return _DPL1011DLL_NewNamedDestination(p0, p1, p2); }
        public int DPL1011DLL_NewOptionalContentGroup(int p0, string p1) { return _DPL1011DLL_NewOptionalContentGroup(p0, p1); }
        public int DPL1011DLL_NewOutline(int p0, int p1, string p2, int p3, double p4) { return _DPL1011DLL_NewOutline(p0, p1, p2, p3, p4); }
        public int DPL1011DLL_NewPage(int p0) { return _DPL1011DLL_NewPage(p0); }
        public int DPL1011DLL_NewPageFromCanvasDC(int p0, double p1, int p2) { return _DPL1011DLL_NewPageFromCanvasDC(p0, p1, p2); }
        public int DPL1011DLL_NewPages(int p0, int p1) { return _DPL1011DLL_NewPages(p0, p1); }
        public int DPL1011DLL_NewPostScriptXObject(int p0, string p1) { return _DPL1011DLL_NewPostScriptXObject(p0, p1); }
        public int DPL1011DLL_NewRGBAxialShader(int p0, string p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9, double p10, double p11, int p12) { return _DPL1011DLL_NewRGBAxialShader(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12); }
        public int DPL1011DLL_NewSignProcessFromFile(int p0, string p1, string p2) { return _DPL1011DLL_NewSignProcessFromFile(p0, p1, p2); }
        public int DPL1011DLL_NewSignProcessFromStringBuffer(int p0, IntPtr p1, string p2) { return _DPL1011DLL_NewSignProcessFromStringBuffer(p0, p1, p2); }
        public int DPL1011DLL_NewStaticOutline(int p0, int p1, string p2) { return _DPL1011DLL_NewStaticOutline(p0, p1, p2); }
        public int DPL1011DLL_NewTilingPatternFromCapturedPage(int p0, string p1, int p2) { return _DPL1011DLL_NewTilingPatternFromCapturedPage(p0, p1, p2); }
        public int DPL1011DLL_NoEmbedFontListAdd(int p0, string p1) { return _DPL1011DLL_NoEmbedFontListAdd(p0, p1); }
        public int DPL1011DLL_NoEmbedFontListCount(int p0) { return _DPL1011DLL_NoEmbedFontListCount(p0); }
        public IntPtr DPL1011DLL_NoEmbedFontListGet(int p0, int p1) { return _DPL1011DLL_NoEmbedFontListGet(p0, p1); }
        public int DE_NoEmbedFontListRemoveAll(int p0) { return _DE_NoEmbedFontListRemoveAll(p0); }
        public int DE_NoEmbedFontListRemoveIndex(int p0, int p1) { return _DE_NoEmbedFontListRemoveIndex(p0, p1); }
        public int DE_NoEmbedFontListRemoveName(int p0, string p1) { return _DE_NoEmbedFontListRemoveName(p0, p1); }
        public int DE_NormalizePage(int p0, int p1) { return _DE_NormalizePage(p0, p1); }
        public int DE_OpenOutline(int p0, int p1) { return _DE_OpenOutline(p0, p1); }
        public int DE_OptionalContentGroupCount(int p0) { return _DE_OptionalContentGroupCount(p0); }
        public int DE_OutlineCount(int p0) { return _DE_OutlineCount(p0); }
        public IntPtr DE_OutlineTitle(int p0, int p1) { return _DE_OutlineTitle(p0, p1); }
        public int DE_PageCount(int p0) { return _DE_PageCount(p0); }
        public int DE_PageHasFontResources(int p0, int p1) { return _DE_PageHasFontResources(p0, p1); }
        public double DE_PageHeight(int p0) { return _DE_PageHeight(p0); }
        public int DE_PageJavaScriptAction(int p0, string p1, string p2) { return _DE_PageJavaScriptAction(p0, p1, p2); }
        public int DE_PageRotation(int p0) { return _DE_PageRotation(p0); }
        public double DE_PageWidth(int p0) { return _DE_PageWidth(p0); }
        public int DE_PrintDocument(int p0, string p1, int p2, int p3, int p4) { return _DE_PrintDocument(p0, p1, p2, p3, p4); }
        public int DE_PrintDocumentToFile(int p0, string p1, int p2, int p3, int p4, string p5) { return _DE_PrintDocumentToFile(p0, p1, p2, p3, p4, p5); }
        public int DE_PrintOptions(int p0, int p1, int p2, string p3) { return _DE_PrintOptions(p0, p1, p2, p3); }
        public int DE_PrintPages(int p0, string p1, string p2, int p3) { return _DE_PrintPages(p0, p1, p2, p3); }
        public int DE_PrintPagesToFile(int p0, string p1, string p2, int p3, string p4) { return _DE_PrintPagesToFile(p0, p1, p2, p3, p4); }
        public int DE_ReleaseImage(int p0, int p1) { return _DE_ReleaseImage(p0, p1); }
        public int DE_ReleaseImageList(int p0, int p1) { return _DE_ReleaseImageList(p0, p1); }
        public int DE_ReleaseSignProcess(int p0, int p1) { return _DE_ReleaseSignProcess(p0, p1); }
        public int DE_ReleaseStringList(int p0, int p1) { return _DE_ReleaseStringList(p0, p1); }
        public int DE_ReleaseTextBlocks(int p0, int p1) { return _DE_ReleaseTextBlocks(p0, p1); }
        public int DE_RemoveAppearanceStream(int p0, int p1) { return _DE_RemoveAppearanceStream(p0, p1); }
        public int DE_RemoveCustomInformation(int p0, string p1) { return _DE_RemoveCustomInformation(p0, p1); }
        public int DE_RemoveDocument(int p0, int p1) { return _DE_RemoveDocument(p0, p1); }
        public int DE_RemoveEmbeddedFile(int p0, int p1) { return _DE_RemoveEmbeddedFile(p0, p1); }
        public int DE_RemoveFormFieldBackgroundColor(int p0, int p1) { return _DE_RemoveFormFieldBackgroundColor(p0, p1); }
        public int DE_RemoveFormFieldBorderColor(int p0, int p1) { return _DE_RemoveFormFieldBorderColor(p0, p1); }
        public int DE_RemoveGlobalJavaScript(int p0, string p1) { return _DE_RemoveGlobalJavaScript(p0, p1); }
        public int DE_RemoveOpenAction(int p0) { return _DE_RemoveOpenAction(p0); }
        public int DE_RemoveOutline(int p0, int p1) { return _DE_RemoveOutline(p0, p1); }
        public int DE_RemoveSharedContentStreams(int p0) { return _DE_RemoveSharedContentStreams(p0); }
        public int DE_RemoveStyle(int p0, string p1) { return _DE_RemoveStyle(p0, p1); }
        public int DE_RemoveUsageRights(int p0) { return _DE_RemoveUsageRights(p0); }
        public int DE_RemoveXFAEntries(int p0, int p1) { return _DE_RemoveXFAEntries(p0, p1); }
        public int DE_RenderAsMultipageTIFFToFile(int p0, double p1, string p2, int p3, int p4, string p5) { return _DE_RenderAsMultipageTIFFToFile(p0, p1, p2, p3, p4, p5); }
        public int DE_RenderDocumentToFile(int p0, double p1, int p2, int p3, int p4, string p5) { return _DE_RenderDocumentToFile(p0, p1, p2, p3, p4, p5); }
        public int DE_RenderPageToDC(int p0, double p1, int p2, IntPtr p3) { return _DE_RenderPageToDC(p0, p1, p2, p3); }
        public int DE_RenderPageToFile(int p0, double p1, int p2, int p3, string p4) { return _DE_RenderPageToFile(p0, p1, p2, p3, p4); }
        public IntPtr DE_RenderPageToString(int p0, double p1, int p2, int p3) { return _DE_RenderPageToString(p0, p1, p2, p3); }
        public int DE_ResultLength(int p0) { return _DE_ResultLength(p0); }
        public int DE_ReplaceFonts(int p0) { return _DE_ReplaceFonts(p0); }
        public int DE_ReplaceImage(int p0, int p1, int p2) { return _DE_ReplaceImage(p0, p1, p2); }
        public int DE_ReplaceTag(int p0, string p1, string p2) { return _DE_ReplaceTag(p0, p1, p2); }
        public int DE_RequestPrinterStatus(int p0, int p1) { return _DE_RequestPrinterStatus(p0, p1); }
        public int DE_RetrieveCustomDataToFile(int p0, string p1, string p2, int p3) { return _DE_RetrieveCustomDataToFile(p0, p1, p2, p3); }
        public IntPtr DE_RetrieveCustomDataToString(int p0, string p1, int p2) { return _DE_RetrieveCustomDataToString(p0, p1, p2); }
        public int DE_ReverseImage(int p0, int p1) { return _DE_ReverseImage(p0, p1); }
        public int DE_RotatePage(int p0, int p1) { return _DE_RotatePage(p0, p1); }
        public int DE_SaveFontToFile(int p0, string p1) { return _DE_SaveFontToFile(p0, p1); }
        public int DE_SaveImageListItemDataToFile(int p0, int p1, int p2, int p3, string p4) { return _DE_SaveImageListItemDataToFile(p0, p1, p2, p3, p4); }
        public int SaveImageToFileProc(int p0, string p1) { return _SaveImageToFileProc(p0, p1); }
        public IntPtr SaveImageToStringProc(int p0) { return _SaveImageToStringProc(p0); }
        public int SaveStateProc(int p0) { return _SaveStateProc(p0); }
        public int SaveStyleProc(int p0, string p1) { return _SaveStyleProc(p0, p1); }
        public int SaveToFileProc(int p0, string p1) { return _SaveToFileProc(p0, p1); }
        public IntPtr SaveToStringProc(int p0) { return _SaveToStringProc(p0); }
        public int SecurityInfoProc(int p0, int p1) { return _SecurityInfoProc(p0, p1); }
        public int SelectContentStreamProc(int p0, int p1) { return _SelectContentStreamProc(p0, p1); }
        public int SelectDocumentProc(int p0, int p1) { return _SelectDocumentProc(p0, p1); }
        public int SelectFontProc(int p0, int p1) { return _SelectFontProc(p0, p1); }
        public int SelectImageProc(int p0, int p1) { return _SelectImageProc(p0, p1); }
        public int SelectPageProc(int p0, int p1) { return _SelectPageProc(p0, p1); }
        public int SelectRendererProc(int p0, int p1) { return _SelectRendererProc(p0, p1); }
        public int SelectedDocumentProc(int p0) { return _SelectedDocumentProc(p0); }
        public int SelectedFontProc(int p0) { return _SelectedFontProc(p0); }
        public int SelectedImageProc(int p0) { return _SelectedImageProc(p0); }
        public int SelectedPageProc(int p0) { return _SelectedPageProc(p0); }
        public int SetActionURLProc(int p0, int p1, string p2) { return _SetActionURLProc(p0, p1, p2); }
        public int SetAnnotBorderColorProc(int p0, int p1, double p2, double p3, double p4) { return _SetAnnotBorderColorProc(p0, p1, p2, p3, p4); }
        public int SetAnnotBorderStyleProc(int p0, int p1, double p2, int p3, double p4, double p5) { return _SetAnnotBorderStyleProc(p0, p1, p2, p3, p4, p5); }
        public int SetAnnotContentsProc(int p0, int p1, string p2) { return _SetAnnotContentsProc(p0, p1, p2); }
        public int SetAnnotDblPropertyProc(int p0, int p1, int p2, double p3) { return _SetAnnotDblPropertyProc(p0, p1, p2, p3); }
        public int SetAnnotIntPropertyProc(int p0, int p1, int p2, int p3) { return _SetAnnotIntPropertyProc(p0, p1, p2, p3); }
        public int SetAnnotQuadPointsProc(int p0, int p1, int p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9, double p10) { return _SetAnnotQuadPointsProc(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10); }
        public int SetAnnotRectProc(int p0, int p1, double p2, double p3, double p4, double p5) { return _SetAnnotRectProc(p0, p1, p2, p3, p4, p5); }
        public int SetAnnotStrPropertyProc(int p0, int p1, int p2, string p3) { return _SetAnnotStrPropertyProc(p0, p1, p2, p3); }
        public int SetAnsiModeProc(int p0, int p1) { return _SetAnsiModeProc(p0, p1); }
        public int SetBaseURLProc(int p0, string p1) { return _SetBaseURLProc(p0, p1); }
        public int SetBlendModeProc(int p0, int p1) { return _SetBlendModeProc(p0, p1); }
        public int SetBreakStringProc(int p0, string p1) { return _SetBreakStringProc(p0, p1); }
        public int SetCSDictEPSGProc(int p0, int p1, int p2) { return _SetCSDictEPSGProc(p0, p1, p2); }
        public int SetCSDictTypeProc(int p0, int p1, int p2) { return _SetCSDictTypeProc(p0, p1, p2); }
        public int SetCSDictWKTProc(int p0, int p1, string p2) { return _SetCSDictWKTProc(p0, p1, p2); }
        public int SetCairoFileNameProc(int p0, string p1) { return _SetCairoFileNameProc(p0, p1); }
        public int SetCapturedPageOptionalProc(int p0, int p1, int p2) { return _SetCapturedPageOptionalProc(p0, p1, p2); }
        public int SetCapturedPageTransparencyGroupProc(int p0, int p1, int p2, int p3, int p4) { return _SetCapturedPageTransparencyGroupProc(p0, p1, p2, p3, p4); }
        public int SetCatalogInformationProc(int p0, string p1, string p2) { return _SetCatalogInformationProc(p0, p1, p2); }
        public int SetCharWidthProc(int p0, int p1, int p2) { return _SetCharWidthProc(p0, p1, p2); }
        public int SetClippingPathProc(int p0) { return _SetClippingPathProc(p0); }
        public int SetClippingPathEvenOddProc(int p0) { return _SetClippingPathEvenOddProc(p0); }
        public int SetCompatibilityProc(int p0, int p1, int p2) { return _SetCompatibilityProc(p0, p1, p2); }
        public IntPtr CreateBufferProc(int p0, int p1) { return _CreateBufferProc(p0, p1); }
        public int AddToBufferProc(int p0, IntPtr p1, IntPtr p2, int p3) { return _AddToBufferProc(p0, p1, p2, p3); }
        public int SetContentStreamFromStringProc(int p0, IntPtr p1) { return _SetContentStreamFromStringProc(p0, p1); }
        public int ReleaseBufferProc(int p0, IntPtr p1) { return _ReleaseBufferProc(p0, p1); }
        public int SetContentStreamOptionalProc(int p0, int p1) { return _SetContentStreamOptionalProc(p0, p1); }
        public int SetCropBoxProc(int p0, double p1, double p2, double p3, double p4) { return _SetCropBoxProc(p0, p1, p2, p3, p4); }
        public int SetCustomInformationProc(int p0, string p1, string p2) { return _SetCustomInformationProc(p0, p1, p2); }
        public int SetCustomLineDashProc(int p0, string p1, double p2) { return _SetCustomLineDashProc(p0, p1, p2); }
        public int SetDestPropertiesProc(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7) { return _SetDestPropertiesProc(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int SetDestValueProc(int p0, int p1, int p2, double p3) { return _SetDestValueProc(p0, p1, p2, p3); }
        public int SetDocumentMetadataProc(int p0, string p1) { return _SetDocumentMetadataProc(p0, p1); }
        /// <summary>Opens a session of the library; the loader keeps it for ReleaseQPScreen.</summary>
        public int CreateQPScreen() { _session = _CreateQPScreen(); return _session; }
        public int SetQPScreenDefaultFontEmbedding(int p0) { return _SetQPScreenDefaultFontEmbedding(p0); }
        public int StringResultLength(int p0) { return _StringResultLength(p0); }
        /// <summary>Closes the session opened by CreateQPScreen.</summary>
        public int ReleaseQPScreen() { return _ReleaseQPScreen(_session); }
        public int AddArcToPath(int p0, double p1, double p2, double p3) { return _AddArcToPath(p0, p1, p2, p3); }
        public int AddBoxToPath(int p0, double p1, double p2, double p3, double p4) { return _AddBoxToPath(p0, p1, p2, p3, p4); }
        public int AddCJKFont(int p0, int p1) { return _AddCJKFont(p0, p1); }
        public int AddCurveToPath(int p0, double p1, double p2, double p3, double p4, double p5, double p6) { return _AddCurveToPath(p0, p1, p2, p3, p4, p5, p6); }
        public int AddEmbeddedFile(int p0, string p1, string p2) { return _AddEmbeddedFile(p0, p1, p2); }
        public int AddFileAttachment(int p0, string p1, int p2) { return _AddFileAttachment(p0, p1, p2); }
        public int AddFormFieldChoiceSub(int p0, int p1, string p2, string p3) { return _AddFormFieldChoiceSub(p0, p1, p2, p3); }
        public int AddFormFieldSub(int p0, int p1, string p2) { return _AddFormFieldSub(p0, p1, p2); }
        public int AddFormFont(int p0, int p1) { return _AddFormFont(p0, p1); }
        public int AddFreeTextAnnotation(int p0, double p1, double p2, double p3, double p4, string p5, int p6, int p7) { return _AddFreeTextAnnotation(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int AddGlobalJavaScript(int p0, string p1, string p2) { return _AddGlobalJavaScript(p0, p1, p2); }
        public int AddImageFromFile(int p0, string p1, int p2) { return _AddImageFromFile(p0, p1, p2); }
        public int AddImageFromFileOffset(int p0, string p1, int p2, int p3, int p4) { return _AddImageFromFileOffset(p0, p1, p2, p3, p4); }
        public IntPtr AllocateMemory(int p0, int p1) { return _AllocateMemory(p0, p1); }
        public int WriteMemory(int p0, IntPtr p1, IntPtr p2, int p3) { return _WriteMemory(p0, p1, p2, p3); }
        public int AddImageFromMemory(int p0, IntPtr p1, int p2) { return _AddImageFromMemory(p0, p1, p2); }
        public int FreeMemory(int p0, IntPtr p1) { return _FreeMemory(p0, p1); }
        public int AddLGIDictToPage(int p0, string p1) { return _AddLGIDictToPage(p0, p1); }
        public int AddLineToPath(int p0, double p1, double p2) { return _AddLineToPath(p0, p1, p2); }
        public int AddLinkToDestination(int p0, double p1, double p2, double p3, double p4, int p5, int p6) { return _AddLinkToDestination(p0, p1, p2, p3, p4, p5, p6); }
        public int AddLinkToEmbeddedFile(int p0, double p1, double p2, double p3, double p4, int p5, string p6, string p7, int p8, int p9) { return _AddLinkToEmbeddedFile(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
        public int AddLinkToFile(int p0, double p1, double p2, double p3, double p4, string p5, int p6, double p7, int p8, int p9) { return _AddLinkToFile(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9); }
        public int AddLinkToFileEx(int p0, double p1, double p2, double p3, double p4, string p5, int p6, int p7, int p8, int p9, int p10, double p11, double p12, double p13, double p14) { return _AddLinkToFileEx(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13, p14); }
        public int AddLinkToJavaScript(int p0, double p1, double p2, double p3, double p4, string p5, int p6) { return _AddLinkToJavaScript(p0, p1, p2, p3, p4, p5, p6); }
        public int AddLinkToLocalFile(int p0, double p1, double p2, double p3, double p4, string p5, int p6) { return _AddLinkToLocalFile(p0, p1, p2, p3, p4, p5, p6); }
        public int AddLinkToPage(int p0, double p1, double p2, double p3, double p4, int p5, double p6, int p7) { return _AddLinkToPage(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int AddLinkToWeb(int p0, double p1, double p2, double p3, double p4, string p5, int p6) { return _AddLinkToWeb(p0, p1, p2, p3, p4, p5, p6); }
        public int AddNoteAnnotation(int p0, double p1, double p2, int p3, double p4, double p5, double p6, double p7, string p8, string p9, double p10, double p11, double p12, int p13) { return _AddNoteAnnotation(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13); }
        public int AddOpenTypeFontFromFile(int p0, string p1, int p2) { return _AddOpenTypeFontFromFile(p0, p1, p2); }
        public int AddPageLabels(int p0, int p1, int p2, int p3, string p4) { return _AddPageLabels(p0, p1, p2, p3, p4); }
        public int AddSVGAnnotationFromFile(int p0, double p1, double p2, double p3, double p4, string p5, int p6) { return _AddSVGAnnotationFromFile(p0, p1, p2, p3, p4, p5, p6); }
        public int AddSWFAnnotationFromFile(int p0, double p1, double p2, double p3, double p4, string p5, string p6, int p7) { return _AddSWFAnnotationFromFile(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int AddSeparationColor(int p0, string p1, double p2, double p3, double p4, double p5, int p6) { return _AddSeparationColor(p0, p1, p2, p3, p4, p5, p6); }
        public int AddStampAnnotation(int p0, double p1, double p2, double p3, double p4, int p5, string p6, string p7, double p8, double p9, double p10, int p11) { return _AddStampAnnotation(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11); }
        public int AddStandardFont(int p0, int p1) { return _AddStandardFont(p0, p1); }
        public int AddSubsettedFont(int p0, string p1, int p2, string p3) { return _AddSubsettedFont(p0, p1, p2, p3); }
        public int AddTextMarkupAnnotation(int p0, int p1, double p2, double p3, double p4, double p5) { return _AddTextMarkupAnnotation(p0, p1, p2, p3, p4, p5); }
        public int AddToFileList(int p0, string p1, string p2) { return _AddToFileList(p0, p1, p2); }
        public int AddTrueTypeFont(int p0, string p1, int p2) { return _AddTrueTypeFont(p0, p1, p2); }
        public int AddTrueTypeFontFromFile(int p0, string p1) { return _AddTrueTypeFontFromFile(p0, p1); }
        public int AddTrueTypeSubsettedFont(int p0, string p1, string p2, int p3) { return _AddTrueTypeSubsettedFont(p0, p1, p2, p3); }
        public int AddType1Font(int p0, string p1) { return _AddType1Font(p0, p1); }
        public int AddU3DAnnotationFromFile(int p0, double p1, double p2, double p3, double p4, string p5, int p6) { return _AddU3DAnnotationFromFile(p0, p1, p2, p3, p4, p5, p6); }
        public int AnalyseFile(int p0, string p1, string p2) { return _AnalyseFile(p0, p1, p2); }
        public int AnnotationCount(int p0) { return _AnnotationCount(p0); }
        public int AnsiStringResultLength(int p0) { return _AnsiStringResultLength(p0); }
        public int AppendSpace(int p0, double p1) { return _AppendSpace(p0, p1); }
        public int DPL_AppendTableColumns(int p0, int p1, int p2) { return _DPL_AppendTableColumns(p0, p1, p2); }
        public int DPL_AppendTableRows(int p0, int p1, int p2) { return _DPL_AppendTableRows(p0, p1, p2); }
        public int DPL_AppendText(int p0, string p1) { return _DPL_AppendText(p0, p1); }
        public int DPL_AppendToFile(int p0, string p1) { return _DPL_AppendToFile(p0, p1); }
        public int DPL_ApplyStyle(int p0, string p1) { return _DPL_ApplyStyle(p0, p1); }
        public int DPL_AttachAnnotToForm(int p0, int p1) { return _DPL_AttachAnnotToForm(p0, p1); }
        public int DPL_BalanceContentStream(int p0) { return _DPL_BalanceContentStream(p0); }
        public int DPL_BalancePageTree(int p0, int p1) { return _DPL_BalancePageTree(p0, p1); }
        public int DPL_BeginPageUpdate(int p0) { return _DPL_BeginPageUpdate(p0); }
        public int DPL_CapturePage(int p0, int p1) { return _DPL_CapturePage(p0, p1); }
        public int DPL_CapturePageEx(int p0, int p1, int p2) { return _DPL_CapturePageEx(p0, p1, p2); }
        public int DPL_CharWidth(int p0, int p1) { return _DPL_CharWidth(p0, p1); }
        public int DPL_CheckFileCompliance(int p0, string p1, string p2, int p3, int p4) { return _DPL_CheckFileCompliance(p0, p1, p2, p3, p4); }
        public int DPL_CheckObjects(int p0) { return _DPL_CheckObjects(p0); }
        public int DPL_CheckPageAnnots(int p0) { return _DPL_CheckPageAnnots(p0); }
        public int DPL_ClearFileList(int p0, string p1) { return _DPL_ClearFileList(p0, p1); }
        public int DPL_ClearImage(int p0, int p1) { return _DPL_ClearImage(p0, p1); }
        public int DPL_ClearPageLabels(int p0) { return _DPL_ClearPageLabels(p0); }
        public int DPL_ClearTextFormatting(int p0) { return _DPL_ClearTextFormatting(p0); }
        public int DPL_CloneOutlineAction(int p0, int p1) { return _DPL_CloneOutlineAction(p0, p1); }
        public int DPL_ClonePages(int p0, int p1, int p2, int p3) { return _DPL_ClonePages(p0, p1, p2, p3); }
        public int DPL_CloseOutline(int p0, int p1) { return _DPL_CloseOutline(p0, p1); }
        public int DPL_ClosePath(int p0) { return _DPL_ClosePath(p0); }
        public int DPL_CombineContentStreams(int p0) { return _DPL_CombineContentStreams(p0); }
        public int DPL_CompareOutlines(int p0, int p1, int p2) { return _DPL_CompareOutlines(p0, p1, p2); }
        public int DPL_CompressContent(int p0) { return _DPL_CompressContent(p0); }
        public int DPL_CompressFonts(int p0, int p1) { return _DPL_CompressFonts(p0, p1); }
        public int DPL_CompressImages(int p0, int p1) { return _DPL_CompressImages(p0, p1); }
        public int DPL_CompressPage(int p0) { return _DPL_CompressPage(p0); }
        public int DPL_ContentStreamCount(int p0) { return _DPL_ContentStreamCount(p0); }
        public int DPL_ContentStreamSafe(int p0) { return _DPL_ContentStreamSafe(p0); }
        public int DPL_CopyPageRanges(int p0, int p1, string p2) { return _DPL_CopyPageRanges(p0, p1, p2); }
        public int DPL_CopyPageRangesEx(int p0, int p1, string p2, int p3) { return _DPL_CopyPageRangesEx(p0, p1, p2, p3); }
        public int DPL_CreateNewObject(int p0) { return _DPL_CreateNewObject(p0); }
        public int DPL_CreateTable(int p0, int p1, int p2) { return _DPL_CreateTable(p0, p1, p2); }
        public int DPL_DAAppendFile(int p0, int p1) { return _DPL_DAAppendFile(p0, p1); }
        public int DPL_DACapturePage(int p0, int p1, int p2) { return _DPL_DACapturePage(p0, p1, p2); }
        public int DPL_DACapturePageEx(int p0, int p1, int p2, int p3) { return _DPL_DACapturePageEx(p0, p1, p2, p3); }
        public int DPL_DACloseFile(int p0, int p1) { return _DPL_DACloseFile(p0, p1); }
        public int DPL_DADrawCapturedPage(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7) { return _DPL_DADrawCapturedPage(p0, p1, p2, p3, p4, p5, p6, p7); }
        public int DPL_DADrawRotatedCapturedPage(int p0, int p1, int p2, int p3, double p4, double p5, double p6, double p7, double p8) { return _DPL_DADrawRotatedCapturedPage(p0, p1, p2, p3, p4, p5, p6, p7, p8); }
        public int DPL_DAEmbedFileStreams(int p0, int p1, string p2) { return _DPL_DAEmbedFileStreams(p0, p1, p2); }
        public IntPtr DPL_DAExtractPageText(int p0, int p1, int p2, int p3) { return _DPL_DAExtractPageText(p0, p1, p2, p3); }
        public int DPL_DAExtractPageTextBlocks(int p0, int p1, int p2, int p3) { return _DPL_DAExtractPageTextBlocks(p0, p1, p2, p3); }
        public int DPL_DAFindPage(int p0, int p1, int p2) { return _DPL_DAFindPage(p0, p1, p2); }
        public int DPL_DAGetAnnotationCount(int p0, int p1, int p2) { return _DPL_DAGetAnnotationCount(p0, p1, p2); }
        public int DPL_DAGetFormFieldCount(int p0, int p1) { return _DPL_DAGetFormFieldCount(p0, p1); }
        public IntPtr DPL_DAGetFormFieldTitle(int p0, int p1, int p2) { return _DPL_DAGetFormFieldTitle(p0, p1, p2); }
        public IntPtr DPL_DAGetFormFieldValue(int p0, int p1, int p2) { return _DPL_DAGetFormFieldValue(p0, p1, p2); }
        public IntPtr DPL_DAGetImageDataPtr(int p0, int p1, int p2, int p3) { return _DPL_DAGetImageDataPtr(p0, p1, p2, p3); }
        public int DPL_DAGetImageDataSize(int p0) { return _DPL_DAGetImageDataSize(p0); }
        public double DPL_DAGetImageDblProperty(int p0, int p1, int p2, int p3, int p4) { return _DPL_DAGetImageDblProperty(p0, p1, p2, p3, p4); }
        public int DPL_DAGetImageIntProperty(int p0, int p1, int p2, int p3, int p4) { return _DPL_DAGetImageIntProperty(p0, p1, p2, p3, p4); }
        public int DPL_DAGetImageListCount(int p0, int p1, int p2) { return _DPL_DAGetImageListCount(p0, p1, p2); }
        public int SetOpenActionMenuFunc(int p0, string p1) { return _SetOpenActionMenuFunc(p0, p1); }
        public int SetOptionalContentConfigLockedFunc(int p0, int p1, int p2, int p3) { return _SetOptionalContentConfigLockedFunc(p0, p1, p2, p3); }
        public int SetOptionalContentConfigStateFunc(int p0, int p1, int p2, int p3) { return _SetOptionalContentConfigStateFunc(p0, p1, p2, p3); }
        public int SetOptionalContentGroupNameFunc(int p0, int p1, string p2) { return _SetOptionalContentGroupNameFunc(p0, p1, p2); }
        public int SetOptionalContentGroupPrintableFunc(int p0, int p1, int p2) { return _SetOptionalContentGroupPrintableFunc(p0, p1, p2); }
        public int SetOptionalContentGroupVisibleFunc(int p0, int p1, int p2) { return _SetOptionalContentGroupVisibleFunc(p0, p1, p2); }
        public int SetOriginFunc(int p0, int p1) { return _SetOriginFunc(p0, p1); }
        public int SetOutlineColorFunc(int p0, int p1, double p2, double p3, double p4) { return _SetOutlineColorFunc(p0, p1, p2, p3, p4); }
        public int SetOutlineDestinationFunc(int p0, int p1, int p2, double p3) { return _SetOutlineDestinationFunc(p0, p1, p2, p3); }
        public int SetOutlineDestinationFullFunc(int p0, int p1, int p2, int p3, int p4, double p5, double p6, double p7, double p8) { return _SetOutlineDestinationFullFunc(p0, p1, p2, p3, p4, p5, p6, p7, p8); }
        public int SetOutlineDestinationZoomFunc(int p0, int p1, int p2, double p3, int p4) { return _SetOutlineDestinationZoomFunc(p0, p1, p2, p3, p4); }
        public int SetOutlineJavaScriptFunc(int p0, int p1, string p2) { return _SetOutlineJavaScriptFunc(p0, p1, p2); }
        public int SetOutlineNamedDestinationFunc(int p0, int p1, string p2) { return _SetOutlineNamedDestinationFunc(p0, p1, p2); }
        public int SetOutlineOpenFileFunc(int p0, int p1, string p2) { return _SetOutlineOpenFileFunc(p0, p1, p2); }
        public int SetOutlineRemoteDestinationFunc(int p0, int p1, string p2, int p3, int p4, int p5, double p6, double p7, double p8, double p9, int p10) { return _SetOutlineRemoteDestinationFunc(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10); }
        public int SetOutlineStyleFunc(int p0, int p1, int p2, int p3) { return _SetOutlineStyleFunc(p0, p1, p2, p3); }
        public int SetOutlineTitleFunc(int p0, int p1, string p2) { return _SetOutlineTitleFunc(p0, p1, p2); }
        public int SetOutlineWebLinkFunc(int p0, int p1, string p2) { return _SetOutlineWebLinkFunc(p0, p1, p2); }
        public int SetOverprintFunc(int p0, int p1, int p2, int p3) { return _SetOverprintFunc(p0, p1, p2, p3); }
        public int SetPDFAModeFunc(int p0, int p1) { return _SetPDFAModeFunc(p0, p1); }
        public int SetPNGTransparencyColorFunc(int p0, int p1, int p2, int p3) { return _SetPNGTransparencyColorFunc(p0, p1, p2, p3); }
        public int SetPageActionMenuFunc(int p0, string p1) { return _SetPageActionMenuFunc(p0, p1); }
        public int SetPageBoxFunc(int p0, int p1, double p2, double p3, double p4, double p5) { return _SetPageBoxFunc(p0, p1, p2, p3, p4, p5); }
        public IntPtr CreateBufferFunc(int p0, int p1) { return _CreateBufferFunc(p0, p1); }
        public int SetBufferFunc(int p0, IntPtr p1, IntPtr p2, int p3) { return _SetBufferFunc(p0, p1, p2, p3); }
        public int SetPageContentFromBufferFunc(int p0, IntPtr p1) { return _SetPageContentFromBufferFunc(p0, p1); }
        public int ReleaseBufferFunc(int p0, IntPtr p1) { return _ReleaseBufferFunc(p0, p1); }
        public int SetPageDimensionsFunc(int p0, double p1, double p2) { return _SetPageDimensionsFunc(p0, p1, p2); }
        public int SetPageLayoutFunc(int p0, int p1) { return _SetPageLayoutFunc(p0, p1); }
        public int SetPageModeFunc(int p0, int p1) { return _SetPageModeFunc(p0, p1); }
        public int SetPageSizeFunc(int p0, string p1) { return _SetPageSizeFunc(p0, p1); }
        public int SetPageThumbnailFunc(int p0) { return _SetPageThumbnailFunc(p0); }
        public int SetPageTransparencyGroupFunc(int p0, int p1, int p2, int p3) { return _SetPageTransparencyGroupFunc(p0, p1, p2, p3); }
        public int SetPrecisionFunc(int p0, int p1) { return _SetPrecisionFunc(p0, p1); }
        public int SetPrinterDevModeFromBufferFunc(int p0, IntPtr p1) { return _SetPrinterDevModeFromBufferFunc(p0, p1); }
        public int SetRenderCropTypeFunc(int p0, int p1) { return _SetRenderCropTypeFunc(p0, p1); }
        public int SetRenderDCErasePageFunc(int p0, int p1) { return _SetRenderDCErasePageFunc(p0, p1); }
        public int SetRenderDCOffsetFunc(int p0, int p1, int p2) { return _SetRenderDCOffsetFunc(p0, p1, p2); }
        public int SetRenderOptionsFunc(int p0, int p1, int p2) { return _SetRenderOptionsFunc(p0, p1, p2); }
        public int SetRenderScaleFunc(int p0, double p1) { return _SetRenderScaleFunc(p0, p1); }
        public int SetScaleFunc(int p0, double p1) { return _SetScaleFunc(p0, p1); }
        public int SetSignProcessFieldFunc(int p0, int p1, string p2) { return _SetSignProcessFieldFunc(p0, p1, p2); }
        public int SetSignProcessFieldBoundsFunc(int p0, int p1, double p2, double p3, double p4, double p5) { return _SetSignProcessFieldBoundsFunc(p0, p1, p2, p3, p4, p5); }
        public int SetSignProcessFieldImageFromFileFunc(int p0, int p1, string p2, int p3) { return _SetSignProcessFieldImageFromFileFunc(p0, p1, p2, p3); }
        public int SetSignProcessFieldPageFunc(int p0, int p1, int p2) { return _SetSignProcessFieldPageFunc(p0, p1, p2); }
        public int SetSignProcessInfoFunc(int p0, int p1, string p2, string p3, string p4) { return _SetSignProcessInfoFunc(p0, p1, p2, p3, p4); }
        public int SetSignProcessKeysetFunc(int p0, int p1, int p2) { return _SetSignProcessKeysetFunc(p0, p1, p2); }
        public int SetSignProcessPFXFromFileFunc(int p0, int p1, string p2, string p3) { return _SetSignProcessPFXFromFileFunc(p0, p1, p2, p3); }
        public int SetSignProcessPassthroughFunc(int p0, int p1, int p2) { return _SetSignProcessPassthroughFunc(p0, p1, p2); }
    }
}
