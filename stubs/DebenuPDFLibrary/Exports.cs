// Part of the stand-in for the native Debenu PDF Library DLL (Windows-only vendor DLL, not served): the exports.
// The native bridge (native/dplbridge.c) asks GetExport for each name once, when the program loads the library,
// and calls the returned functions through forwarders with the exports' native signatures. Strings arrive as
// UTF-16 (the program's delegates marshal them as LPWStr); string results are ANSI, read with StringResultLength.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DebenuPDFLibrary.StandIn
{
    public static class Exports
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int NoArgs();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int S(int session);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SI(int session, int a);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SII(int session, int a, int b);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int ST(int session, [MarshalAs(UnmanagedType.LPWStr)] string a);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int STT(int session, [MarshalAs(UnmanagedType.LPWStr)] string a, [MarshalAs(UnmanagedType.LPWStr)] string b);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int STI(int session, [MarshalAs(UnmanagedType.LPWStr)] string a, int b);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr PtrSI(int session, int a);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SIDDD(int session, int a, double r, double g, double b);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SD(int session, double a);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SDDD(int session, double r, double g, double b);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SPPI(int session, IntPtr a, IntPtr b, int c);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SP(int session, IntPtr a);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SPI(int session, IntPtr a, int b);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int STTII(int session, [MarshalAs(UnmanagedType.LPWStr)] string a, [MarshalAs(UnmanagedType.LPWStr)] string b, int c, int d);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SIIIIIIII(int session, int a, int b, int c, int d, int e, int f, int g, int h);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SDDDD(int session, double a, double b, double c, double d);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate int SDDDDI(int session, double a, double b, double c, double d, int e);

        private static readonly object Gate = new object();
        private static Dictionary<string, Delegate> exports;

        /// <summary>The native entry point of an export, or zero when there is no such export.</summary>
        public static IntPtr GetExport(string name)
        {
            lock (Gate)
            {
                if (exports == null)
                    exports = Build();
                Delegate export;
                return name != null && exports.TryGetValue(name, out export) ? Marshal.GetFunctionPointerForDelegate(export) : IntPtr.Zero;
            }
        }

        // The delegates stay referenced here for the life of the process, so their native entry points stay valid.
        private static Dictionary<string, Delegate> Build()
        {
            return new Dictionary<string, Delegate>(StringComparer.Ordinal)
            {
                ["DPLCreateLibrary"] = new NoArgs(Session.Create),
                ["DPLReleaseLibrary"] = new S(s => Session.Release(s)),
                ["DPLStringResultLength"] = new S(s => Call(s, x => x.StringResultLength)),
                ["DPLSetDefaultFontEmbedding"] = new S(s => Call(s, x => 1)),
                ["DPLUnlockKey"] = new ST((s, key) => Call(s, x => x.UnlockKey(key))),
                ["DPLUnlocked"] = new S(s => Call(s, x => x.Unlocked)),
                ["DPLLoadFromFile"] = new STT((s, file, password) => Call(s, x => x.LoadFromFile(file, password))),
                ["DPLSaveToFile"] = new ST((s, file) => Call(s, x => x.SaveToFile(file))),
                ["DPLSelectDocument"] = new SI((s, id) => Call(s, x => x.SelectDocument(id))),
                ["DPLSelectedDocument"] = new S(s => Call(s, x => x.SelectedDocument)),
                ["DPLMergeDocument"] = new SI((s, id) => Call(s, x => x.MergeDocument(id))),
                ["DPLPageCount"] = new S(s => Call(s, x => x.PageCount)),
                ["DPLSelectPage"] = new SI((s, page) => Call(s, x => x.SelectPage(page))),
                ["DPLDeletePages"] = new SII((s, start, count) => Call(s, x => x.DeletePages(start, count))),
                ["DPLNewPage"] = new S(s => Call(s, x => x.NewPage())),
                ["DPLSetPageSize"] = new ST((s, name) => Call(s, x => x.SetPageSize(name))),
                ["DPLFormFieldCount"] = new S(s => Call(s, x => x.FormFieldCount)),
                ["DPLGetFormFieldTitle"] = new PtrSI((s, index) => CallString(s, x => x.GetFormFieldTitle(index))),
                ["DPLSetFormFieldValueByTitle"] = new STT((s, title, value) => Call(s, x => x.SetFormFieldValueByTitle(title, value))),
                ["DPLSetFormFieldVisible"] = new SII((s, index, visible) => Call(s, x => x.SetFormFieldVisible(index, visible))),
                ["DPLFlattenFormField"] = new SI((s, index) => Call(s, x => x.FlattenFormField(index))),
                ["DPLSetFormFieldColor"] = new SIDDD((s, index, r, g, b) => Call(s, x => x.SetFormFieldColor(index, "/DA", r, g, b))),
                ["DPLSetFormFieldBorderColor"] = new SIDDD((s, index, r, g, b) => Call(s, x => x.SetFormFieldColor(index, "/BC", r, g, b))),
                ["DPLSetFormFieldBackgroundColor"] = new SIDDD((s, index, r, g, b) => Call(s, x => x.SetFormFieldColor(index, "/BG", r, g, b))),
                ["DPLAddImageFromFile"] = new STI((s, file, options) => Call(s, x => x.AddImageFromFile(file))),
                ["DPLAllocateMemory"] = new PtrSI((s, size) => CallPointer(s, x => x.AllocateMemory(size))),
                ["DPLWriteMemory"] = new SPPI((s, dest, src, size) => Call(s, x => x.WriteMemory(dest, src, size))),
                ["DPLFreeMemory"] = new SP((s, block) => Call(s, x => x.FreeMemory(block))),
                ["DPLAddImageFromMemory"] = new SPI((s, block, options) => Call(s, x => x.AddImageFromMemory(block))),
                ["DPLSelectImage"] = new SI((s, id) => Call(s, x => x.SelectImage(id))),
                ["DPLImageWidth"] = new S(s => Call(s, x => x.ImageWidth)),
                ["DPLImageHeight"] = new S(s => Call(s, x => x.ImageHeight)),
                ["DPLSetOrigin"] = new SI((s, origin) => Call(s, x => x.SetOrigin(origin))),
                ["DPLSetLineWidth"] = new SD((s, width) => Call(s, x => x.SetLineWidth(width))),
                ["DPLSetLineColor"] = new SDDD((s, r, g, b) => Call(s, x => x.SetLineColor(r, g, b))),
                ["DPLAddStandardFont"] = new SI((s, font) => Call(s, x => x.AddStandardFont(font))),
                ["DPLEncrypt"] = new STTII((s, owner, user, strength, permissions) => Call(s, x => x.Encrypt(owner, user, strength, permissions))),
                ["DPLEncodePermissions"] = new SIIIIIIII((s, a, b, c, d, e, f, g, h) => Call(s, x => Session.EncodePermissions(a, b, c, d, e, f, g, h))),
                ["DPLDrawImage"] = new SDDDD((s, left, top, width, height) => Call(s, x => x.DrawImage(left, top, width, height))),
                ["DPLDrawBox"] = new SDDDDI((s, left, top, width, height, options) => Call(s, x => x.DrawBox(left, top, width, height, options))),
            };
        }

        // A native caller cannot take a managed exception: an unknown session or a failure inside an export
        // gives the library's failure result (0, or a null pointer) instead.
        private static int Call(int session, Func<Session, int> export)
        {
            Session target = Session.Find(session);
            if (target == null)
                return 0;
            try
            {
                return export(target);
            }
            catch (Exception e)
            {
                target.LastError = e;
                return 0;
            }
        }

        private static IntPtr CallPointer(int session, Func<Session, IntPtr> export)
        {
            Session target = Session.Find(session);
            if (target == null)
                return IntPtr.Zero;
            try
            {
                return export(target);
            }
            catch (Exception e)
            {
                target.LastError = e;
                return IntPtr.Zero;
            }
        }

        private static IntPtr CallString(int session, Func<Session, string> export)
        {
            Session target = Session.Find(session);
            if (target == null)
                return IntPtr.Zero;
            try
            {
                return target.SetStringResult(export(target));
            }
            catch (Exception e)
            {
                target.LastError = e;
                return target.SetStringResult(string.Empty);
            }
        }
    }
}
