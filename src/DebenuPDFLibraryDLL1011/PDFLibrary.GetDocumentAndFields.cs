/*
 * Wraps native document queries for destinations, outlines, fonts, embedded files, document
 * properties and form fields behind plain managed return types. Each method first checks
 * nativeDocument; when it is null, the method returns a fallback instead of calling out. Strings
 * fall back to an empty string, pointers to IntPtr.Zero, and numbers and array sizes to a value
 * read from Singletons.ResourceReader at a fixed offset. Otherwise sessionId and the arguments go
 * to the matching nativeDocument delegate through a Singletons invoker picked by the delegate's
 * parameter and return types. String pointers then pass through ReadNativeString, and byte results
 * pair a pointer call with a LastResultLength call before copying.
 */
using System;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// ActionStringCalls is the invoker used here for each native call taking the session plus
        /// one int and yielding a string pointer. The same one serves GetCustomKeys, GetDestName
        /// and the form field caption, title, default value, description and font name getters.
        /// </summary>
        public string GetCSDictWKT(int CSDictID)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetCSDictWKT, sessionId, CSDictID));
        }

        /// <summary>
        /// Both canvas sizes go to the native call unchanged and the raw pointer comes back as is.
        /// Because the no-document path yields IntPtr.Zero, callers have to test for that before
        /// using the handle.
        /// </summary>
        public IntPtr GetCanvasDC(int CanvasWidth, int CanvasHeight)
        {
            if (nativeDocument == null)
            {
                return IntPtr.Zero;
            }
            return Singletons.SingletonHolder0053.Invoke(nativeDocument.GetCanvasDC, sessionId, CanvasWidth, CanvasHeight);
        }

        /// <summary>
        /// Holder110 handles the native calls shaped as session plus one string returning a string
        /// pointer. It is shared with GetCustomInformation and GetDocJavaScript, so the key text is
        /// passed through without any checking here.
        /// </summary>
        public string GetCatalogInformation(string Key)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.Holder110.Invoke(nativeDocument.GetCatalogInformation, sessionId, Key));
        }

        public byte[] GetContentStreamToString()
        {
            if (nativeDocument == null)
            {
                // Without a document the result is a newly allocated array, never null, whose
                // length is read from resource offset 1044. Callers can therefore test Length
                // rather than checking for null.
                return new byte[Singletons.ResourceReader.ReadInt32(1044)];
            }
            // This call yields only a pointer to the content bytes, and their count is not part of
            // its result.
            IntPtr p = Singletons.SingletonHolder0543.Invoke(nativeDocument.GetContentStreamToString, sessionId);
            // The count query receives sessionId but not p, so it is linked to p only by running
            // immediately after the call that produced it. Keep these two calls adjacent and in
            // this order.
            int length = Singletons.IntGetter.CallCount(nativeDocument.LastResultLength, sessionId);
            // The array is sized to exactly the reported count, so a count of zero gives an empty
            // array and the copy then moves nothing.
            byte[] array = new byte[length];
            // Copies length bytes from p into the array, starting at the destination index read
            // from resource offset 1044 plus four (1048). That index plus length has to fit within
            // the array's length for the copy to succeed.
            Singletons.InstanceHolder10.Copy(p, array, Singletons.ResourceReader.ReadInt32(1048), length);
            return array;
        }

        public string GetCustomInformation(string Key)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.Holder110.Invoke(nativeDocument.GetCustomInformation, sessionId, Key));
        }

        public string GetCustomKeys(int Location)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            // Location is forwarded untouched, so any range or meaning it has is enforced only on
            // the native side.
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetCustomKeys, sessionId, Location));
        }

        public string GetDefaultPrinterName()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            // SingletonHolder202 is the invoker for native calls that take only the session and
            // return a string pointer. It also serves GetDocumentFileName, GetDocumentMetadata,
            // GetDocumentResourceList and GetEncryptionFingerprint.
            return ReadNativeString(Singletons.SingletonHolder202.Invoke(nativeDocument.GetDefaultPrinterName, sessionId));
        }

        public string GetDestName(int DestID)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetDestName, sessionId, DestID));
        }

        public int GetDestPage(int DestID)
        {
            if (nativeDocument == null)
            {
                // Each int or double fallback in this file has its own ResourceReader offset, so
                // the no-document value of one method is independent of every other method's.
                return Singletons.ResourceReader.ReadInt32(1052);
            }
            // SingletonHolder0762 carries every session-plus-one-int call that returns an int.
            // That covers destination page and type, document, embedded file and font IDs, font
            // flags, the first child outline and the single-index form field getters.
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetDestPage, sessionId, DestID);
        }

        public int GetDestType(int DestID)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1056);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetDestType, sessionId, DestID);
        }

        public double GetDestValue(int DestID, int ValueKey)
        {
            if (nativeDocument == null)
            {
                // Offsets advance by 4 after an Int32 read and by 8 after a Double read. For
                // example the double at 1060 is followed by the int at 1068 in
                // GetDocumentFileSize, so a method inserted here needs an offset that keeps this
                // spacing.
                return Singletons.ResourceReader.ReadDouble(1060);
            }
            // InstanceHolder008 is the invoker for session plus two ints returning a double. It is
            // shared by GetDestValue and the form field background color, border color, border
            // property, bound and color getters.
            return Singletons.InstanceHolder008.Invoke(nativeDocument.GetDestValue, sessionId, DestID, ValueKey);
        }

        public string GetDocJavaScript(string ActionType)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.Holder110.Invoke(nativeDocument.GetDocJavaScript, sessionId, ActionType));
        }

        public string GetDocumentFileName()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.SingletonHolder202.Invoke(nativeDocument.GetDocumentFileName, sessionId));
        }

        public int GetDocumentFileSize()
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1068);
            }
            // IntGetter.CallCount runs native calls that take only the session and return an int.
            // The same invoker fetches LastResultLength in both byte-array methods.
            return Singletons.IntGetter.CallCount(nativeDocument.GetDocumentFileSize, sessionId);
        }

        public int GetDocumentID(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1072);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetDocumentID, sessionId, Index);
        }

        public string GetDocumentIdentifier(int Part, int Options)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            // AnalysisCalls covers session plus two ints returning a string pointer, here Part and
            // Options. The only other use in this file is GetEmbeddedFileStrProperty.
            return ReadNativeString(Singletons.AnalysisCalls.Invoke(nativeDocument.GetDocumentIdentifier, sessionId, Part, Options));
        }

        public string GetDocumentMetadata()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.SingletonHolder202.Invoke(nativeDocument.GetDocumentMetadata, sessionId));
        }

        public int GetDocumentRepaired()
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1076);
            }
            return Singletons.IntGetter.CallCount(nativeDocument.GetDocumentRepaired, sessionId);
        }

        public string GetDocumentResourceList()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.SingletonHolder202.Invoke(nativeDocument.GetDocumentResourceList, sessionId));
        }

        public int GetEmbeddedFileContentToFile(int Index, string FileName)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1080);
            }
            // InstanceHolder0313 takes the session, an int and a string and returns an int. It
            // also serves GetFormFieldActionID, and FileName goes to the native side without any
            // path checks here.
            return Singletons.InstanceHolder0313.Invoke(nativeDocument.GetEmbeddedFileContentToFile, sessionId, Index, FileName);
        }

        public byte[] GetEmbeddedFileContentToString(int Index)
        {
            if (nativeDocument == null)
            {
                // Same shape as GetContentStreamToString: a sized empty array when there is no
                // document, else a pointer call followed by a separate length query and a copy.
                // Here the size and start index are read from offsets 1084 and 1088.
                return new byte[Singletons.ResourceReader.ReadInt32(1084)];
            }
            // Index selects the embedded file and is passed through InstanceHolder0393, the
            // invoker for a session-plus-int call that returns a pointer.
            IntPtr p = Singletons.InstanceHolder0393.Invoke(nativeDocument.GetEmbeddedFileContentToString, sessionId, Index);
            // The length query again takes only sessionId, so it must follow the content call
            // directly to describe the bytes at p.
            int length = Singletons.IntGetter.CallCount(nativeDocument.LastResultLength, sessionId);
            byte[] array = new byte[length];
            Singletons.InstanceHolder10.Copy(p, array, Singletons.ResourceReader.ReadInt32(1088), length);
            return array;
        }

        public int GetEmbeddedFileID(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1092);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetEmbeddedFileID, sessionId, Index);
        }

        public int GetEmbeddedFileIntProperty(int Index, int Tag)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1096);
            }
            // InstanceHolder0912 runs session plus two ints returning an int. It is shared with
            // GetFormFieldKidTempIndex.
            return Singletons.InstanceHolder0912.Invoke(nativeDocument.GetEmbeddedFileIntProperty, sessionId, Index, Tag);
        }

        public string GetEmbeddedFileStrProperty(int Index, int Tag)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.AnalysisCalls.Invoke(nativeDocument.GetEmbeddedFileStrProperty, sessionId, Index, Tag));
        }

        public string GetEncryptionFingerprint()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.SingletonHolder202.Invoke(nativeDocument.GetEncryptionFingerprint, sessionId));
        }

        public string GetFileMetadata(string InputFileName, string Password)
        {
            // Although the input file and password are given explicitly, this method still returns
            // an empty string whenever no document is loaded. Having some document open is
            // therefore a precondition even for reading another file's metadata.
            if (nativeDocument == null)
            {
                return "";
            }
            // Holder143 is the only invoker here taking two strings after the session, and both
            // are forwarded in order: file name first, then password.
            return ReadNativeString(Singletons.Holder143.Invoke(nativeDocument.GetFileMetadata, sessionId, InputFileName, Password));
        }

        public int GetFirstChildOutline(int OutlineID)
        {
            if (nativeDocument == null)
            {
                // Without a document the outline ID comes from resource offset 1100, so code
                // walking outlines should compare against what the native side reports rather than
                // assume a specific sentinel.
                return Singletons.ResourceReader.ReadInt32(1100);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFirstChildOutline, sessionId, OutlineID);
        }

        public int GetFirstOutline()
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1104);
            }
            return Singletons.IntGetter.CallCount(nativeDocument.GetFirstOutline, sessionId);
        }

        public int GetFontEncoding()
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1108);
            }
            return Singletons.IntGetter.CallCount(nativeDocument.GetFontEncoding, sessionId);
        }

        public int GetFontFlags(int FontFlagItemID)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1112);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFontFlags, sessionId, FontFlagItemID);
        }

        public int GetFontID(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1116);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFontID, sessionId, Index);
        }

        public int GetFontObjectNumber()
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1120);
            }
            return Singletons.IntGetter.CallCount(nativeDocument.GetFontObjectNumber, sessionId);
        }

        public int GetFormFieldActionID(int Index, string TriggerEvent)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1124);
            }
            return Singletons.InstanceHolder0313.Invoke(nativeDocument.GetFormFieldActionID, sessionId, Index, TriggerEvent);
        }

        public int GetFormFieldAlignment(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1128);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldAlignment, sessionId, Index);
        }

        public int GetFormFieldAnnotFlags(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1132);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldAnnotFlags, sessionId, Index);
        }

        /// <summary>
        /// The fallback is a double read from offset 1136, which is why the next int fallback in
        /// GetFormFieldBackgroundColorType sits at 1144, eight bytes on.
        /// </summary>
        public double GetFormFieldBackgroundColor(int Index, int ColorComponent)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadDouble(1136);
            }
            // ColorComponent is forwarded as a plain int alongside Index, and no component range
            // is checked on the managed side.
            return Singletons.InstanceHolder008.Invoke(nativeDocument.GetFormFieldBackgroundColor, sessionId, Index, ColorComponent);
        }

        public int GetFormFieldBackgroundColorType(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1144);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldBackgroundColorType, sessionId, Index);
        }

        public double GetFormFieldBorderColor(int Index, int ColorComponent)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadDouble(1148);
            }
            return Singletons.InstanceHolder008.Invoke(nativeDocument.GetFormFieldBorderColor, sessionId, Index, ColorComponent);
        }

        public int GetFormFieldBorderColorType(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1156);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldBorderColorType, sessionId, Index);
        }

        /// <summary>
        /// PropKey picks which border property the native call reports, and the fallback at 1160 is
        /// again a double, so the next offset jumps to 1168.
        /// </summary>
        public double GetFormFieldBorderProperty(int Index, int PropKey)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadDouble(1160);
            }
            return Singletons.InstanceHolder008.Invoke(nativeDocument.GetFormFieldBorderProperty, sessionId, Index, PropKey);
        }

        public int GetFormFieldBorderStyle(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1168);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldBorderStyle, sessionId, Index);
        }

        public double GetFormFieldBound(int Index, int Edge)
        {
            if (nativeDocument == null)
            {
                // Edge is passed straight through, so one bound is fetched per call. Reading a
                // full rectangle takes one call per edge, each with the same Index.
                return Singletons.ResourceReader.ReadDouble(1172);
            }
            return Singletons.InstanceHolder008.Invoke(nativeDocument.GetFormFieldBound, sessionId, Index, Edge);
        }

        public string GetFormFieldCaption(int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetFormFieldCaption, sessionId, Index));
        }

        public int GetFormFieldCheckStyle(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1180);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldCheckStyle, sessionId, Index);
        }

        public string GetFormFieldChildTitle(int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetFormFieldChildTitle, sessionId, Index));
        }

        public int GetFormFieldChoiceType(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1184);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldChoiceType, sessionId, Index);
        }

        public double GetFormFieldColor(int Index, int ColorComponent)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadDouble(1188);
            }
            return Singletons.InstanceHolder008.Invoke(nativeDocument.GetFormFieldColor, sessionId, Index, ColorComponent);
        }

        public int GetFormFieldComb(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1196);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldComb, sessionId, Index);
        }

        public string GetFormFieldDefaultValue(int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetFormFieldDefaultValue, sessionId, Index));
        }

        public string GetFormFieldDescription(int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetFormFieldDescription, sessionId, Index));
        }

        public int GetFormFieldFlags(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1200);
            }
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldFlags, sessionId, Index);
        }

        public string GetFormFieldFontName(int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Singletons.ActionStringCalls.Invoke(nativeDocument.GetFormFieldFontName, sessionId, Index));
        }

        public string GetFormFieldJavaScript(int Index, string ActionType)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            // SingletonHolder1074 is used only here, for the session, an int and a string
            // returning a string pointer. Index comes before ActionType, matching the parameter
            // order.
            return ReadNativeString(Singletons.SingletonHolder1074.Invoke(nativeDocument.GetFormFieldJavaScript, sessionId, Index, ActionType));
        }

        public int GetFormFieldKidCount(int Index)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1204);
            }
            // The kid count returned here sets the range of SubIndex values worth passing to
            // GetFormFieldKidTempIndex for the same Index. This file itself checks neither value.
            return Singletons.SingletonHolder0762.Invoke(nativeDocument.GetFormFieldKidCount, sessionId, Index);
        }

        public int GetFormFieldKidTempIndex(int Index, int SubIndex)
        {
            if (nativeDocument == null)
            {
                return Singletons.ResourceReader.ReadInt32(1208);
            }
            // Both Index and SubIndex are forwarded as given, and the fallback at 1208 is the last
            // offset used in this file.
            return Singletons.InstanceHolder0912.Invoke(nativeDocument.GetFormFieldKidTempIndex, sessionId, Index, SubIndex);
        }
    }
}
