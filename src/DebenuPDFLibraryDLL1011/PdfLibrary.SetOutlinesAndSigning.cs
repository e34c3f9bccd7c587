/*
 * Forwards document, outline, optional-content, page, rendering and signing setters from
 * PDFLibrary to native functions held on nativeDocument. Each call carries the shared sessionId
 * ahead of the caller's arguments. Every method first checks nativeDocument, and when it is null
 * returns an integer that ResourceReader reads at an offset unique to that method, with no native
 * call. Otherwise the function field and the arguments go to a static helper chosen by argument
 * shape, and its return value is passed back unchanged. The two byte-array methods instead take a
 * GCHandle on the array, move the bytes through a native buffer made by CreateBufferFunc, then
 * hand the buffer to ReleaseBufferFunc and the handle to Marker119.
 */
using System;
using System.Runtime.InteropServices;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// Passes MenuItem as the only argument after sessionId through StringArgCalls, the same
        /// helper SetPageActionMenu and SetPageSize use for their single string.
        /// </summary>
        public int SetOpenActionMenu(string MenuItem)
        {
            // A null nativeDocument means there is no function table to call through, so every
            // method here repeats this guard before touching any delegate field on it.
            if (nativeDocument == null)
            {
                // The fallback comes from ResourceReader at offset 2816. Offsets in this part rise
                // by four per method in declaration order, so each method reads a distinct slot.
                // The buffer methods take one extra slot for their handle type.
                return ResourceReader.ReadInt32(2816);
            }
            return StringArgCalls.CallCount(nativeDocument.SetOpenActionMenuFunc, sessionId, MenuItem);
        }

        /// <summary>
        /// Three ints after sessionId go through InstanceHolder1432, shared with
        /// SetOptionalContentConfigState, SetOutlineStyle, SetOverprint, SetPNGTransparencyColor
        /// and SetPageTransparencyGroup. Both IDs are int, so swapping them would still compile and
        /// must be avoided.
        /// </summary>
        public int SetOptionalContentConfigLocked(int OptionalContentConfigID, int OptionalContentGroupID, int NewLocked)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2820);
            }
            return InstanceHolder1432.CallCount(nativeDocument.SetOptionalContentConfigLockedFunc, sessionId, OptionalContentConfigID, OptionalContentGroupID, NewLocked);
        }

        /// <summary>
        /// Same shape and helper as SetOptionalContentConfigLocked. It differs only in the native
        /// function field and the fallback offset.
        /// </summary>
        public int SetOptionalContentConfigState(int OptionalContentConfigID, int OptionalContentGroupID, int NewState)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2824);
            }
            return InstanceHolder1432.CallCount(nativeDocument.SetOptionalContentConfigStateFunc, sessionId, OptionalContentConfigID, OptionalContentGroupID, NewState);
        }

        /// <summary>
        /// Int-plus-string calls go through InstanceHolder0313. The same helper serves the outline
        /// JavaScript, named destination, open file, title and web link setters and
        /// SetSignProcessField.
        /// </summary>
        public int SetOptionalContentGroupName(int OptionalContentGroupID, string NewGroupName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2828);
            }
            return InstanceHolder0313.CallCount(nativeDocument.SetOptionalContentGroupNameFunc, sessionId, OptionalContentGroupID, NewGroupName);
        }

        /// <summary>
        /// Two ints go through InstanceHolder0912, as do SetOptionalContentGroupVisible,
        /// SetRenderDCOffset, SetRenderOptions and the sign-process field page, keyset and
        /// passthrough setters.
        /// </summary>
        public int SetOptionalContentGroupPrintable(int OptionalContentGroupID, int Printable)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2832);
            }
            return InstanceHolder0912.CallCount(nativeDocument.SetOptionalContentGroupPrintableFunc, sessionId, OptionalContentGroupID, Printable);
        }

        public int SetOptionalContentGroupVisible(int OptionalContentGroupID, int Visible)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2836);
            }
            return InstanceHolder0912.CallCount(nativeDocument.SetOptionalContentGroupVisibleFunc, sessionId, OptionalContentGroupID, Visible);
        }

        /// <summary>
        /// Single-int setters share SingletonHolder0762: origin, PDF/A mode, page layout, page
        /// mode, precision, render crop type and render DC erase page. No range check is made on
        /// the value here.
        /// </summary>
        public int SetOrigin(int Origin)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2840);
            }
            return SingletonHolder0762.CallCount(nativeDocument.SetOriginFunc, sessionId, Origin);
        }

        /// <summary>
        /// Colour components go as doubles in red, green, blue order through SlotHolder118, which
        /// no other method in this part uses.
        /// </summary>
        public int SetOutlineColor(int OutlineID, double Red, double Green, double Blue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2844);
            }
            return SlotHolder118.CallCount(nativeDocument.SetOutlineColorFunc, sessionId, OutlineID, Red, Green, Blue);
        }

        /// <summary>
        /// This form takes a page and a single position. SetOutlineDestinationZoom adds a zoom, and
        /// SetOutlineDestinationFull takes zoom, a destination type and four edges.
        /// </summary>
        public int SetOutlineDestination(int OutlineID, int DestPage, double DestPosition)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2848);
            }
            return SingletonHolder079.CallCount(nativeDocument.SetOutlineDestinationFunc, sessionId, OutlineID, DestPage, DestPosition);
        }

        /// <summary>
        /// The rectangle here is Left, Top, Right, Bottom, unlike SetPageBox and
        /// SetSignProcessFieldBounds, which take Left, Top, Width, Height. For example, Left 10 and
        /// Right 110 here correspond to Left 10 and Width 100 there.
        /// </summary>
        public int SetOutlineDestinationFull(int OutlineID, int DestPage, int Zoom, int DestType, double Left, double Top, double Right, double Bottom)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2852);
            }
            return InstanceHolder30.CallCount(nativeDocument.SetOutlineDestinationFullFunc, sessionId, OutlineID, DestPage, Zoom, DestType, Left, Top, Right, Bottom);
        }

        /// <summary>
        /// DestPosition comes before Zoom, putting a double between ints.
        /// NativeZoomDestinationSetter is the only helper here with that int, int, double, int
        /// order after sessionId.
        /// </summary>
        public int SetOutlineDestinationZoom(int OutlineID, int DestPage, double DestPosition, int Zoom)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2856);
            }
            return NativeZoomDestinationSetter.CallCount(nativeDocument.SetOutlineDestinationZoomFunc, sessionId, OutlineID, DestPage, DestPosition, Zoom);
        }

        /// <summary>
        /// The script text is passed as given, with no encoding or length check before the native
        /// call.
        /// </summary>
        public int SetOutlineJavaScript(int OutlineID, string JavaScript)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2860);
            }
            return InstanceHolder0313.CallCount(nativeDocument.SetOutlineJavaScriptFunc, sessionId, OutlineID, JavaScript);
        }

        public int SetOutlineNamedDestination(int OutlineID, string DestName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2864);
            }
            return InstanceHolder0313.CallCount(nativeDocument.SetOutlineNamedDestinationFunc, sessionId, OutlineID, DestName);
        }

        public int SetOutlineOpenFile(int OutlineID, string FileName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2868);
            }
            return InstanceHolder0313.CallCount(nativeDocument.SetOutlineOpenFileFunc, sessionId, OutlineID, FileName);
        }

        /// <summary>
        /// Carries the most arguments in this part. After sessionId, Holder133 forwards FileName,
        /// OpenPage, Zoom, DestType, the four Pnt edges and NewWindow in exactly this order.
        /// </summary>
        public int SetOutlineRemoteDestination(int OutlineID, string FileName, int OpenPage, int Zoom, int DestType, double PntLeft, double PntTop, double PntRight, double PntBottom, int NewWindow)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2872);
            }
            return Holder133.CallCount(nativeDocument.SetOutlineRemoteDestinationFunc, sessionId, OutlineID, FileName, OpenPage, Zoom, DestType, PntLeft, PntTop, PntRight, PntBottom, NewWindow);
        }

        /// <summary>
        /// SetItalic and SetBold are plain ints sent through the three-int helper, with italic
        /// before bold.
        /// </summary>
        public int SetOutlineStyle(int OutlineID, int SetItalic, int SetBold)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2876);
            }
            return InstanceHolder1432.CallCount(nativeDocument.SetOutlineStyleFunc, sessionId, OutlineID, SetItalic, SetBold);
        }

        public int SetOutlineTitle(int OutlineID, string NewTitle)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2880);
            }
            return InstanceHolder0313.CallCount(nativeDocument.SetOutlineTitleFunc, sessionId, OutlineID, NewTitle);
        }

        public int SetOutlineWebLink(int OutlineID, string Link)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2884);
            }
            return InstanceHolder0313.CallCount(nativeDocument.SetOutlineWebLinkFunc, sessionId, OutlineID, Link);
        }

        public int SetOverprint(int StrokingOverprint, int OtherOverprint, int OverprintMode)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2888);
            }
            return InstanceHolder1432.CallCount(nativeDocument.SetOverprintFunc, sessionId, StrokingOverprint, OtherOverprint, OverprintMode);
        }

        public int SetPDFAMode(int NewMode)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2892);
            }
            return SingletonHolder0762.CallCount(nativeDocument.SetPDFAModeFunc, sessionId, NewMode);
        }

        /// <summary>
        /// Colour here is three ints named as bytes, unlike the doubles in SetOutlineColor. The
        /// values are not clamped before forwarding.
        /// </summary>
        public int SetPNGTransparencyColor(int RedByte, int GreenByte, int BlueByte)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2896);
            }
            return InstanceHolder1432.CallCount(nativeDocument.SetPNGTransparencyColorFunc, sessionId, RedByte, GreenByte, BlueByte);
        }

        public int SetPageActionMenu(string MenuItem)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2900);
            }
            return StringArgCalls.CallCount(nativeDocument.SetPageActionMenuFunc, sessionId, MenuItem);
        }

        /// <summary>
        /// BoxType selects the box, and the rectangle is Left, Top, Width, Height. It goes through
        /// SingletonHolder0044, the same helper as SetSignProcessFieldBounds.
        /// </summary>
        public int SetPageBox(int BoxType, double Left, double Top, double Width, double Height)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2904);
            }
            return SingletonHolder0044.CallCount(nativeDocument.SetPageBoxFunc, sessionId, BoxType, Left, Top, Width, Height);
        }

        /// <summary>
        /// Sends raw bytes through a native buffer rather than as a string. The array gets a
        /// GCHandle, a buffer of Source.Length is created and filled, SetPageContentFromBufferFunc
        /// consumes it, and cleanup follows. Source is not checked for null before use.
        /// </summary>
        public int SetPageContentFromString(byte[] Source)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2908);
            }
            // The handle is taken first because filling the buffer needs a value derived from it.
            // The handle type is read from the resource table rather than written inline.
            GCHandle gCHandle = SingletonHolder099.Call(Source, (GCHandleType)ResourceReader.ReadInt32(2912));
            // An empty array yields a requested buffer length of zero, which is passed on as is.
            IntPtr intPtr = InstanceHolder0393.CallCount(nativeDocument.CreateBufferFunc, sessionId, Source.Length);
            // Passes the buffer, a value InstanceHolder0782 derives from the handle, and the byte
            // count to SetBufferFunc, in that order.
            SingletonHolder332.CallCount(nativeDocument.SetBufferFunc, sessionId, intPtr, InstanceHolder0782.Call(ref gCHandle), Source.Length);
            // The result is captured before cleanup, so the release calls below cannot change what
            // the caller receives.
            int result = InstanceHolder0733.CallCount(nativeDocument.SetPageContentFromBufferFunc, sessionId, intPtr);
            // The buffer is released before the handle goes to Marker119, the reverse of the order
            // in which they were obtained.
            InstanceHolder0733.CallCount(nativeDocument.ReleaseBufferFunc, sessionId, intPtr);
            Marker119.Call(ref gCHandle);
            return result;
        }

        /// <summary>
        /// Width comes before height, and both doubles go through InstanceHolder1003.
        /// </summary>
        public int SetPageDimensions(double NewPageWidth, double NewPageHeight)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2916);
            }
            return InstanceHolder1003.CallCount(nativeDocument.SetPageDimensionsFunc, sessionId, NewPageWidth, NewPageHeight);
        }

        public int SetPageLayout(int NewPageLayout)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2920);
            }
            return SingletonHolder0762.CallCount(nativeDocument.SetPageLayoutFunc, sessionId, NewPageLayout);
        }

        public int SetPageMode(int NewPageMode)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2924);
            }
            return SingletonHolder0762.CallCount(nativeDocument.SetPageModeFunc, sessionId, NewPageMode);
        }

        /// <summary>
        /// The paper name goes to the native function unchanged; this wrapper does no lookup of its
        /// own.
        /// </summary>
        public int SetPageSize(string PaperName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2928);
            }
            return StringArgCalls.CallCount(nativeDocument.SetPageSizeFunc, sessionId, PaperName);
        }

        /// <summary>
        /// Takes nothing beyond sessionId, so it goes through IntGetter, the only zero-argument
        /// helper used here.
        /// </summary>
        public int SetPageThumbnail()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2932);
            }
            return IntGetter.CallCount(nativeDocument.SetPageThumbnailFunc, sessionId);
        }

        public int SetPageTransparencyGroup(int CS, int Isolate, int Knockout)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2936);
            }
            return InstanceHolder1432.CallCount(nativeDocument.SetPageTransparencyGroupFunc, sessionId, CS, Isolate, Knockout);
        }

        public int SetPrecision(int NewPrecision)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2940);
            }
            return SingletonHolder0762.CallCount(nativeDocument.SetPrecisionFunc, sessionId, NewPrecision);
        }

        /// <summary>
        /// Follows SetPageContentFromString step for step. It has its own fallback and handle-type
        /// offsets, and SetPrinterDevModeFromBufferFunc consumes the buffer.
        /// </summary>
        public int SetPrinterDevModeFromString(byte[] Source)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2944);
            }
            GCHandle gCHandle = SingletonHolder099.Call(Source, (GCHandleType)ResourceReader.ReadInt32(2948));
            IntPtr intPtr = InstanceHolder0393.CallCount(nativeDocument.CreateBufferFunc, sessionId, Source.Length);
            SingletonHolder332.CallCount(nativeDocument.SetBufferFunc, sessionId, intPtr, InstanceHolder0782.Call(ref gCHandle), Source.Length);
            int result = InstanceHolder0733.CallCount(nativeDocument.SetPrinterDevModeFromBufferFunc, sessionId, intPtr);
            InstanceHolder0733.CallCount(nativeDocument.ReleaseBufferFunc, sessionId, intPtr);
            Marker119.Call(ref gCHandle);
            return result;
        }

        public int SetRenderCropType(int NewCropType)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2952);
            }
            return SingletonHolder0762.CallCount(nativeDocument.SetRenderCropTypeFunc, sessionId, NewCropType);
        }

        public int SetRenderDCErasePage(int NewErasePage)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2956);
            }
            return SingletonHolder0762.CallCount(nativeDocument.SetRenderDCErasePageFunc, sessionId, NewErasePage);
        }

        public int SetRenderDCOffset(int NewOffsetX, int NewOffsetY)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2960);
            }
            return InstanceHolder0912.CallCount(nativeDocument.SetRenderDCOffsetFunc, sessionId, NewOffsetX, NewOffsetY);
        }

        public int SetRenderOptions(int OptionID, int NewValue)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2964);
            }
            return InstanceHolder0912.CallCount(nativeDocument.SetRenderOptionsFunc, sessionId, OptionID, NewValue);
        }

        /// <summary>
        /// SetRenderScale and SetScale share SelfTypedHolder064 for a single double and differ only
        /// in the native function they call.
        /// </summary>
        public int SetRenderScale(double NewScale)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2968);
            }
            return SelfTypedHolder064.CallCount(nativeDocument.SetRenderScaleFunc, sessionId, NewScale);
        }

        public int SetScale(double NewScale)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2972);
            }
            return SelfTypedHolder064.CallCount(nativeDocument.SetScaleFunc, sessionId, NewScale);
        }

        /// <summary>
        /// Every sign-process setter takes SignProcessID first. The ID is forwarded as given, with
        /// no check here that it names an existing process.
        /// </summary>
        public int SetSignProcessField(int SignProcessID, string SignatureFieldName)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2976);
            }
            return InstanceHolder0313.CallCount(nativeDocument.SetSignProcessFieldFunc, sessionId, SignProcessID, SignatureFieldName);
        }

        public int SetSignProcessFieldBounds(int SignProcessID, double Left, double Top, double Width, double Height)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2980);
            }
            return SingletonHolder0044.CallCount(nativeDocument.SetSignProcessFieldBoundsFunc, sessionId, SignProcessID, Left, Top, Width, Height);
        }

        public int SetSignProcessFieldImageFromFile(int SignProcessID, string ImageFileName, int Options)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2984);
            }
            return InstanceHolder022.CallCount(nativeDocument.SetSignProcessFieldImageFromFileFunc, sessionId, SignProcessID, ImageFileName, Options);
        }

        public int SetSignProcessFieldPage(int SignProcessID, int SignaturePage)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2988);
            }
            return InstanceHolder0912.CallCount(nativeDocument.SetSignProcessFieldPageFunc, sessionId, SignProcessID, SignaturePage);
        }

        /// <summary>
        /// Reason, Location and ContactInfo are three strings in this order through
        /// InstanceHolder058. Since all three are strings, a swap would still compile.
        /// </summary>
        public int SetSignProcessInfo(int SignProcessID, string Reason, string Location, string ContactInfo)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2992);
            }
            return InstanceHolder058.CallCount(nativeDocument.SetSignProcessInfoFunc, sessionId, SignProcessID, Reason, Location, ContactInfo);
        }

        public int SetSignProcessKeyset(int SignProcessID, int KeysetID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(2996);
            }
            return InstanceHolder0912.CallCount(nativeDocument.SetSignProcessKeysetFunc, sessionId, SignProcessID, KeysetID);
        }

        /// <summary>
        /// File name comes before password. Both are strings, so the compiler does not enforce
        /// their order.
        /// </summary>
        public int SetSignProcessPFXFromFile(int SignProcessID, string PFXFileName, string PFXPassword)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(3000);
            }
            return SingletonHolder1326.CallCount(nativeDocument.SetSignProcessPFXFromFileFunc, sessionId, SignProcessID, PFXFileName, PFXPassword);
        }

        /// <summary>
        /// SignatureLength goes with the process ID through the two-int helper.
        /// </summary>
        public int SetSignProcessPassthrough(int SignProcessID, int SignatureLength)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(3004);
            }
            return InstanceHolder0912.CallCount(nativeDocument.SetSignProcessPassthroughFunc, sessionId, SignProcessID, SignatureLength);
        }
    }
}
