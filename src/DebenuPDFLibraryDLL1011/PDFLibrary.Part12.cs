/*
 * Exposes part of a document API as thin wrappers over native procedures, where each public method
 * forwards to a procedure pointer held on nativeDocument and returns that call's result. The
 * shared state is nativeDocument together with sessionId, which every native call receives as its
 * first argument ahead of the caller's own values. When nativeDocument is null, each method skips
 * the native call and returns a fallback read from ResourceReader under its own key; the
 * byte-array methods instead return an array sized by that value. Results that are byte data come
 * back in two steps: one call yields a pointer, then a separate length query says how many bytes
 * to copy out. SetContentStreamFromString runs a fixed sequence: pin the bytes, create a native
 * buffer, fill it, call, release the buffer, then unpin.
 */
using System;
using System.Runtime.InteropServices;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// Hands FileName to the native save procedure through the string-argument helper and
        /// returns the native status unchanged.
        /// </summary>
        public int SaveImageToFile(string FileName)
        {
            // Fallback path when no native document is attached: the value stored at resource key
            // 2204 is returned instead of calling native code, and the other methods below repeat
            // this guard with their own keys.
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2204);
            }
            return StringArgCalls.Call(nativeDocument.SaveImageToFileProc, sessionId, FileName);
        }

        /// <summary>
        /// Gets the image bytes by pairing a pointer-returning native call with a length query,
        /// then copying into a managed array.
        /// </summary>
        public byte[] SaveImageToString()
        {
            if (nativeDocument == null)
            {
                return new byte[ResourceReader.ReadInt32(2208)];
            }
            // The pointer is only read from here and is never freed or kept in this method.
            IntPtr source = SingletonHolder0543.Call(nativeDocument.SaveImageToStringProc, sessionId);
            // StringResultLengthProc takes only sessionId, not the pointer, so it is called
            // straight after the call that produced source with no other native call in between.
            int length = IntGetter.CallCount(nativeDocument.StringResultLengthProc, sessionId);
            // A reported length of 0 yields an empty array, and the copy below then moves nothing.
            byte[] result = new byte[length];
            // Copies length bytes from the native pointer into result, with the start position
            // read from resource key 2212.
            InstanceHolder10.Copy(source, result, ResourceReader.ReadInt32(2212), length);
            return result;
        }

        public int SaveState()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2216);
            }
            // Takes no argument beyond the session, so it goes through the same
            // IntGetter.CallCount helper as the Selected* queries.
            return IntGetter.CallCount(nativeDocument.SaveStateProc, sessionId);
        }

        public int SaveStyle(string StyleName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2220);
            }
            // StyleName is forwarded unchanged; any check of the name is left to the native side.
            return StringArgCalls.Call(nativeDocument.SaveStyleProc, sessionId, StyleName);
        }

        public int SaveToFile(string FileName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2224);
            }
            return StringArgCalls.Call(nativeDocument.SaveToFileProc, sessionId, FileName);
        }

        /// <summary>
        /// Same pointer-then-length pattern as SaveImageToString, using SaveToStringProc and
        /// resource keys 2228 and 2232.
        /// </summary>
        public byte[] SaveToString()
        {
            if (nativeDocument == null)
            {
                return new byte[ResourceReader.ReadInt32(2228)];
            }
            IntPtr source = SingletonHolder0543.Call(nativeDocument.SaveToStringProc, sessionId);
            // The length is read right after the producing call because the query identifies no
            // particular result, only the session.
            int length = IntGetter.CallCount(nativeDocument.StringResultLengthProc, sessionId);
            byte[] result = new byte[length];
            // The start position for the copy comes from resource key 2232, and length bytes are
            // copied.
            InstanceHolder10.Copy(source, result, ResourceReader.ReadInt32(2232), length);
            return result;
        }

        /// <summary>
        /// SecurityItem is passed through SingletonHolder0762.Call, the same helper used by every
        /// single-int setter in this file.
        /// </summary>
        public int SecurityInfo(int SecurityItem)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2236);
            }
            return SingletonHolder0762.Call(nativeDocument.SecurityInfoProc, sessionId, SecurityItem);
        }

        /// <summary>
        /// Passes NewIndex through without any range check in managed code, and the native status
        /// is returned as is.
        /// </summary>
        public int SelectContentStream(int NewIndex)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2240);
            }
            return SingletonHolder0762.Call(nativeDocument.SelectContentStreamProc, sessionId, NewIndex);
        }

        /// <summary>
        /// DocumentID is forwarded as given; an unknown ID is reported only through the native
        /// return value.
        /// </summary>
        public int SelectDocument(int DocumentID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2244);
            }
            return SingletonHolder0762.Call(nativeDocument.SelectDocumentProc, sessionId, DocumentID);
        }

        public int SelectFont(int FontID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2248);
            }
            return SingletonHolder0762.Call(nativeDocument.SelectFontProc, sessionId, FontID);
        }

        public int SelectImage(int ImageID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2252);
            }
            return SingletonHolder0762.Call(nativeDocument.SelectImageProc, sessionId, ImageID);
        }

        /// <summary>
        /// PageNumber is passed through unchanged, with no adjustment to the page numbering made
        /// here.
        /// </summary>
        public int SelectPage(int PageNumber)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2256);
            }
            return SingletonHolder0762.Call(nativeDocument.SelectPageProc, sessionId, PageNumber);
        }

        public int SelectRenderer(int RendererID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2260);
            }
            return SingletonHolder0762.Call(nativeDocument.SelectRendererProc, sessionId, RendererID);
        }

        /// <summary>
        /// Takes only the session and returns the native integer directly, as do SelectedFont,
        /// SelectedImage and SelectedPage below.
        /// </summary>
        public int SelectedDocument()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2264);
            }
            return IntGetter.CallCount(nativeDocument.SelectedDocumentProc, sessionId);
        }

        public int SelectedFont()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2268);
            }
            return IntGetter.CallCount(nativeDocument.SelectedFontProc, sessionId);
        }

        public int SelectedImage()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2272);
            }
            return IntGetter.CallCount(nativeDocument.SelectedImageProc, sessionId);
        }

        public int SelectedPage()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2276);
            }
            return IntGetter.CallCount(nativeDocument.SelectedPageProc, sessionId);
        }

        /// <summary>
        /// InstanceHolder0313.Call carries an int followed by a string, and SetAnnotContents and
        /// SetCSDictWKT use the same shape.
        /// </summary>
        public int SetActionURL(int ActionID, string NewURL)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2280);
            }
            return InstanceHolder0313.Call(nativeDocument.SetActionURLProc, sessionId, ActionID, NewURL);
        }

        /// <summary>
        /// The three colour components go to native code as doubles in the order Red, Green, Blue,
        /// with no clamping in managed code.
        /// </summary>
        public int SetAnnotBorderColor(int Index, double Red, double Green, double Blue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2284);
            }
            return SlotHolder118.Call(nativeDocument.SetAnnotBorderColorProc, sessionId, Index, Red, Green, Blue);
        }

        /// <summary>
        /// Arguments are forwarded in declaration order: index, width, style, dash-on length,
        /// dash-off length.
        /// </summary>
        public int SetAnnotBorderStyle(int Index, double Width, int Style, double DashOn, double DashOff)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2288);
            }
            return InstanceHolder070.Call(nativeDocument.SetAnnotBorderStyleProc, sessionId, Index, Width, Style, DashOn, DashOff);
        }

        public int SetAnnotContents(int Index, string NewContents)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2292);
            }
            return InstanceHolder0313.Call(nativeDocument.SetAnnotContentsProc, sessionId, Index, NewContents);
        }

        /// <summary>
        /// Shares SingletonHolder079.Call with SetDestValue, since both pass an int, an int tag and
        /// a double.
        /// </summary>
        public int SetAnnotDblProperty(int Index, int Tag, double NewValue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2296);
            }
            return SingletonHolder079.Call(nativeDocument.SetAnnotDblPropertyProc, sessionId, Index, Tag, NewValue);
        }

        /// <summary>
        /// InstanceHolder1432.Call passes three ints after the session: annotation index, tag and
        /// new value.
        /// </summary>
        public int SetAnnotIntProperty(int Index, int Tag, int NewValue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2300);
            }
            return InstanceHolder1432.Call(nativeDocument.SetAnnotIntPropertyProc, sessionId, Index, Tag, NewValue);
        }

        /// <summary>
        /// All ten values go through in order, the quad number first and then X1, Y1 through X4, Y4
        /// as four corner points.
        /// </summary>
        public int SetAnnotQuadPoints(int Index, int QuadNumber, double X1, double Y1, double X2, double Y2, double X3, double Y3, double X4, double Y4)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2304);
            }
            return QuadPointsSetter.Call(nativeDocument.SetAnnotQuadPointsProc, sessionId, Index, QuadNumber, X1, Y1, X2, Y2, X3, Y3, X4, Y4);
        }

        /// <summary>
        /// The rectangle is given as Left, Top, Width and Height, unlike SetDestProperties below,
        /// which takes Right and Bottom edges.
        /// </summary>
        public int SetAnnotRect(int Index, double Left, double Top, double Width, double Height)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2308);
            }
            return SingletonHolder0044.Call(nativeDocument.SetAnnotRectProc, sessionId, Index, Left, Top, Width, Height);
        }

        /// <summary>
        /// AnnotStringPropertySetter.Call handles the int, int, string argument shape used only
        /// here.
        /// </summary>
        public int SetAnnotStrProperty(int Index, int Tag, string NewValue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2312);
            }
            return AnnotStringPropertySetter.Call(nativeDocument.SetAnnotStrPropertyProc, sessionId, Index, Tag, NewValue);
        }

        public int SetAnsiMode(int NewAnsiMode)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2316);
            }
            return SingletonHolder0762.Call(nativeDocument.SetAnsiModeProc, sessionId, NewAnsiMode);
        }

        /// <summary>
        /// The new base URL is passed as a plain string with no format check in managed code.
        /// </summary>
        public int SetBaseURL(string NewBaseURL)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2320);
            }
            return StringArgCalls.Call(nativeDocument.SetBaseURLProc, sessionId, NewBaseURL);
        }

        public int SetBlendMode(int BlendMode)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2324);
            }
            return SingletonHolder0762.Call(nativeDocument.SetBlendModeProc, sessionId, BlendMode);
        }

        public int SetBreakString(string NewBreakString)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2328);
            }
            return StringArgCalls.Call(nativeDocument.SetBreakStringProc, sessionId, NewBreakString);
        }

        /// <summary>
        /// InstanceHolder0912.Call carries two ints after the session, and SetCSDictType,
        /// SetCapturedPageOptional, SetCharWidth and SetCompatibility reuse it.
        /// </summary>
        public int SetCSDictEPSG(int CSDictID, int NewEPSG)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2332);
            }
            return InstanceHolder0912.Call(nativeDocument.SetCSDictEPSGProc, sessionId, CSDictID, NewEPSG);
        }

        public int SetCSDictType(int CSDictID, int NewDictType)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2336);
            }
            return InstanceHolder0912.Call(nativeDocument.SetCSDictTypeProc, sessionId, CSDictID, NewDictType);
        }

        public int SetCSDictWKT(int CSDictID, string NewWKT)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2340);
            }
            return InstanceHolder0313.Call(nativeDocument.SetCSDictWKTProc, sessionId, CSDictID, NewWKT);
        }

        public int SetCairoFileName(string FileName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2344);
            }
            return StringArgCalls.Call(nativeDocument.SetCairoFileNameProc, sessionId, FileName);
        }

        public int SetCapturedPageOptional(int CaptureID, int OptionalContentGroupID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2348);
            }
            return InstanceHolder0912.Call(nativeDocument.SetCapturedPageOptionalProc, sessionId, CaptureID, OptionalContentGroupID);
        }

        /// <summary>
        /// CS, Isolate and Knockout are plain ints here and are passed with CaptureID to the
        /// four-int helper.
        /// </summary>
        public int SetCapturedPageTransparencyGroup(int CaptureID, int CS, int Isolate, int Knockout)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2352);
            }
            return InstanceHolder47.Call(nativeDocument.SetCapturedPageTransparencyGroupProc, sessionId, CaptureID, CS, Isolate, Knockout);
        }

        /// <summary>
        /// Both Key and NewValue are strings, sent through Holder036.Call, which
        /// SetCustomInformation also uses.
        /// </summary>
        public int SetCatalogInformation(string Key, string NewValue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2356);
            }
            return Holder036.Call(nativeDocument.SetCatalogInformationProc, sessionId, Key, NewValue);
        }

        public int SetCharWidth(int CharCode, int NewWidth)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2360);
            }
            return InstanceHolder0912.Call(nativeDocument.SetCharWidthProc, sessionId, CharCode, NewWidth);
        }

        /// <summary>
        /// Takes no arguments and uses the session-only helper, and SetClippingPathEvenOdd below
        /// does the same.
        /// </summary>
        public int SetClippingPath()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2364);
            }
            return IntGetter.CallCount(nativeDocument.SetClippingPathProc, sessionId);
        }

        public int SetClippingPathEvenOdd()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2368);
            }
            return IntGetter.CallCount(nativeDocument.SetClippingPathEvenOddProc, sessionId);
        }

        public int SetCompatibility(int CompatibilityItem, int CompatibilityMode)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2372);
            }
            return InstanceHolder0912.Call(nativeDocument.SetCompatibilityProc, sessionId, CompatibilityItem, CompatibilityMode);
        }

        /// <summary>
        /// Source must not be null, because its Length is read to size both the native buffer and
        /// the copy.
        /// </summary>
        public int SetContentStreamFromString(byte[] Source)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2376);
            }

            // Pin the source bytes and hand them to the native side through a temporary buffer
            GCHandle pinned = SingletonHolder099.Alloc(Source, (GCHandleType)ResourceReader.ReadInt32(2380));
            // The native buffer is sized to exactly Source.Length bytes, so an empty array gives a
            // zero-length buffer.
            IntPtr buffer = InstanceHolder0393.Call(nativeDocument.CreateBufferProc, sessionId, Source.Length);
            // Copies Source.Length bytes from the pinned array's address into the buffer, which is
            // why the pin taken above must still be held during this call.
            SingletonHolder332.Call(nativeDocument.AddToBufferProc, sessionId, buffer, InstanceHolder0782.AddressOf(ref pinned), Source.Length);

            // The status is stored before cleanup so it can be returned after the buffer and pin
            // are released.
            int status = InstanceHolder0733.Call(nativeDocument.SetContentStreamFromStringProc, sessionId, buffer);

            // The buffer is released only once the content stream call has used it, and the result
            // of the release is ignored.
            InstanceHolder0733.Call(nativeDocument.ReleaseBufferProc, sessionId, buffer);
            // Unpinning is the last step, so the managed array cannot move while any native call
            // before it might still read it.
            Marker119.Free(ref pinned);
            return status;
        }

        public int SetContentStreamOptional(int OptionalContentGroupID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2384);
            }
            return SingletonHolder0762.Call(nativeDocument.SetContentStreamOptionalProc, sessionId, OptionalContentGroupID);
        }

        /// <summary>
        /// The four doubles go through InstanceHolder0403.Call in the order Left, Top, Width,
        /// Height.
        /// </summary>
        public int SetCropBox(double Left, double Top, double Width, double Height)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2388);
            }
            return InstanceHolder0403.Call(nativeDocument.SetCropBoxProc, sessionId, Left, Top, Width, Height);
        }

        public int SetCustomInformation(string Key, string NewValue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2392);
            }
            return Holder036.Call(nativeDocument.SetCustomInformationProc, sessionId, Key, NewValue);
        }

        /// <summary>
        /// DashPattern is passed as a string with DashPhase as a double, and the pattern is not
        /// parsed in managed code.
        /// </summary>
        public int SetCustomLineDash(string DashPattern, double DashPhase)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2396);
            }
            return Holder094.Call(nativeDocument.SetCustomLineDashProc, sessionId, DashPattern, DashPhase);
        }

        /// <summary>
        /// Seven values follow the session: the destination ID, zoom and type as ints, then the
        /// Left, Top, Right and Bottom edges as doubles.
        /// </summary>
        public int SetDestProperties(int DestID, int Zoom, int DestType, double Left, double Top, double Right, double Bottom)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2400);
            }
            return SingletonHolder1176.Call(nativeDocument.SetDestPropertiesProc, sessionId, DestID, Zoom, DestType, Left, Top, Right, Bottom);
        }

        /// <summary>
        /// ValueKey selects which value NewValue replaces, and the key is not checked in managed
        /// code.
        /// </summary>
        public int SetDestValue(int DestID, int ValueKey, double NewValue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2404);
            }
            return SingletonHolder079.Call(nativeDocument.SetDestValueProc, sessionId, DestID, ValueKey, NewValue);
        }

        /// <summary>
        /// The XMP text is forwarded as one string through the same helper used for file names.
        /// </summary>
        public int SetDocumentMetadata(string XMP)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2408);
            }
            return StringArgCalls.Call(nativeDocument.SetDocumentMetadataProc, sessionId, XMP);
        }
    }
}
