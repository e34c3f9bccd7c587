using System;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        ///<summary>Removes all the fonts from the no embed font list.</summary>
        public int NoEmbedFontListRemoveAll()
        {
          // Every method follows one pattern: if nativeDocument is null, it returns a value read
          // from the resource table instead of calling into the library. Each method uses its own
          // resource id, so each fallback can be told apart.
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(1984);

          // Every native entry point takes sessionId first, which ties the call to the document
          // instance that this wrapper loaded.
          return IntGetter.CallCount(nativeDocument.DE_NoEmbedFontListRemoveAll, sessionId);  
        }

        ///<summary>Removes the font at the offset Index from the no embed font list.</summary>
        public int NoEmbedFontListRemoveIndex(
          int                       Index
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(1988);

          return SingletonHolder0762.Invoke(nativeDocument.DE_NoEmbedFontListRemoveIndex, sessionId, Index);  
        }

        ///<summary>Removes a font name from the list of fonts which will not be embedded.</summary>
        public int NoEmbedFontListRemoveName( 
          string                    FontName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(1992);

          return StringArgCalls.Invoke(nativeDocument.DE_NoEmbedFontListRemoveName, sessionId, FontName);  
        }

        ///<summary>Normalize the current page.</summary>
        public int NormalizePage(
          int                       NormalizeOptions
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(1996);

          return SingletonHolder0762.Invoke(nativeDocument.DE_NormalizePage, sessionId, NormalizeOptions);  
        }

        ///<summary>Open an outline.</summary>
        public int OpenOutline(
          int                       OutlineID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2000);

          return SingletonHolder0762.Invoke(nativeDocument.DE_OpenOutline, sessionId, OutlineID);  
        }

        ///<summary>Returns the number of optional content groups.</summary>
        public int OptionalContentGroupCount()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2004);

          return IntGetter.CallCount(nativeDocument.DE_OptionalContentGroupCount, sessionId);  
        }

        ///<summary>Returns the number of outlines.</summary>
        public int OutlineCount()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2008);

          return IntGetter.CallCount(nativeDocument.DE_OutlineCount, sessionId);  
        }

        ///<summary>Returns the specified outline title.</summary>
        public string OutlineTitle(
          int                       OutlineID
        )
        {
          // String results fall back to an empty string when no library is loaded, not to an error
          // code. An empty title is therefore ambiguous with an outline that simply has no title.
          if (nativeDocument == null)
             return "";

          // The native side returns a pointer to a string it owns. ReadNativeString turns it into
          // a managed string before any later call can overwrite that buffer.
          return ReadNativeString(ActionStringCalls.Invoke(nativeDocument.DE_OutlineTitle, sessionId, OutlineID));  
        }

        ///<summary>Gets the number of pages in the currently open document.</summary>
        public int PageCount()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2012);

          return IntGetter.CallCount(nativeDocument.DE_PageCount, sessionId);  
        }

        ///<summary>Verifies if there are font resources on the specified page.</summary>
        public int PageHasFontResources(
          int                       PageNumber
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2016);

          return SingletonHolder0762.Invoke(nativeDocument.DE_PageHasFontResources, sessionId, PageNumber);  
        }

        ///<summary>Returns the height of the current page.</summary>
        public double PageHeight()
        {
          // Double-returning members read their no-library value from the resource table as a
          // double. That value must not be mistaken for a real page dimension.
          if (nativeDocument == null)
             return ResourceReader.ReadDouble(2020);

          return SingletonHolder1062.Invoke(nativeDocument.DE_PageHeight, sessionId);  
        }

        ///<summary>Add a JavaScript action to the page.</summary>
        public int PageJavaScriptAction( 
          string                    ActionType, 
          string                    JavaScript
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2028);

          return Holder036.Invoke(nativeDocument.DE_PageJavaScriptAction, sessionId, ActionType, JavaScript);  
        }

        ///<summary>Gets the rotation of the current page in degrees.</summary>
        public int PageRotation()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2032);

          return IntGetter.CallCount(nativeDocument.DE_PageRotation, sessionId);  
        }

        ///<summary>Returns the width of the current page.</summary>
        public double PageWidth()
        {
          // This falls back the same way as PageHeight, using its own resource entry.
          if (nativeDocument == null)
             return ResourceReader.ReadDouble(2036);

          return SingletonHolder1062.Invoke(nativeDocument.DE_PageWidth, sessionId);  
        }

        ///<summary>Print the current document to the specified printer.</summary>
        public int PrintDocument(
          string                    PrinterName, 
          int                       StartPage, 
          int                       EndPage,
          int                       Options
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2044);

          // Page range and Options are passed to the library unchanged. This wrapper does no
          // validation of StartPage against EndPage.
          return InstanceHolder132.Invoke(nativeDocument.DE_PrintDocument, sessionId, PrinterName, StartPage, EndPage, Options);  
        }

        ///<summary>Print the current document to the specified printer, writing the output to a file.</summary>
        public int PrintDocumentToFile( 
          string                    PrinterName, 
          int                       StartPage, 
          int                       EndPage,
          int                       Options, 
          string                    FileName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2048);

          // This call has the same parameters as PrintDocument, plus the output file name, which
          // goes last in the native argument order.
          return SelfTypedHolder093.Invoke(nativeDocument.DE_PrintDocumentToFile, sessionId, PrinterName, StartPage, EndPage, Options, FileName);  
        }

        ///<summary>Sets the page scaling, auto rotation and centering, and the print job title.</summary>
        public int PrintOptions( 
          int                       PageScaling, 
          int                       AutoRotateCenter, 
          string                    Title
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2052);

          // PrintOptions configures later print calls on the same session, so it has to be called
          // before PrintDocument or PrintPages for those settings to apply.
          return AnnotStringPropertySetter.Invoke(nativeDocument.DE_PrintOptions, sessionId, PageScaling, AutoRotateCenter, Title);  
        }

        ///<summary>Print possibly noncontiguous pages to the specified printer.</summary>
        public int PrintPages( 
          string                    PrinterName, 
          string                    PageRanges,
          int                       Options
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2056);

          // PageRanges is passed as a string to the library, which allows noncontiguous
          // selections. This wrapper does no parsing of it.
          return SingletonHolder89.Invoke(nativeDocument.DE_PrintPages, sessionId, PrinterName, PageRanges, Options);  
        }

        ///<summary>Prints possibly noncontiguous pages to the specified printer and writes the printed data to the specified file.</summary>
        public int PrintPagesToFile(
          string                    PrinterName, 
          string                    PageRanges,
          int                       Options, 
          string                    FileName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2060);

          return PrintPagesToFileCalls.Invoke(nativeDocument.DE_PrintPagesToFile, sessionId, PrinterName, PageRanges, Options, FileName);  
        }

        ///<summary>Release the specified image.</summary>
        public int ReleaseImage(
          int                       ImageID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2064);

          // Image, list, sign process and text block IDs come from earlier library calls.
          // Releasing an ID invalidates it for any further use on this session.
          return SingletonHolder0762.Invoke(nativeDocument.DE_ReleaseImage, sessionId, ImageID);  
        }

        ///<summary>Release image list.</summary>
        public int ReleaseImageList( 
          int                       ImageListID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2068);

          return SingletonHolder0762.Invoke(nativeDocument.DE_ReleaseImageList, sessionId, ImageListID);  
        }

        ///<summary>Release the specified sign process.</summary>
        public int ReleaseSignProcess(
          int                       SignProcessID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2072);

          return SingletonHolder0762.Invoke(nativeDocument.DE_ReleaseSignProcess, sessionId, SignProcessID);  
        }

        ///<summary>Release StringList.</summary>
        public int ReleaseStringList( 
          int                       StringListID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2076);

          return SingletonHolder0762.Invoke(nativeDocument.DE_ReleaseStringList, sessionId, StringListID);  
        }

        ///<summary>Releases memory of a text block list.</summary>
        public int ReleaseTextBlocks( 
          int                       TextBlockListID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2080);

          return SingletonHolder0762.Invoke(nativeDocument.DE_ReleaseTextBlocks, sessionId, TextBlockListID);  
        }

        ///<summary>Removes the appearance stream at the offset Index.</summary>
        public int RemoveAppearanceStream(
          int                       Index
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2084);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RemoveAppearanceStream, sessionId, Index);  
        }

        ///<summary>Remove a custom information item.</summary>
        public int RemoveCustomInformation(
          string                    Key
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2088);

          return StringArgCalls.Invoke(nativeDocument.DE_RemoveCustomInformation, sessionId, Key);  
        }

        ///<summary>Removes the specified document.</summary>
        public int RemoveDocument( 
          int                       DocumentID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2092);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RemoveDocument, sessionId, DocumentID);  
        }

        ///<summary>Removes the embedded file at the offset Index.</summary>
        public int RemoveEmbeddedFile(
          int                       Index
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2096);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RemoveEmbeddedFile, sessionId, Index);  
        }

        ///<summary>Removes the form field background color at the offset Index.</summary>
        public int RemoveFormFieldBackgroundColor(
          int                       Index
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2100);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RemoveFormFieldBackgroundColor, sessionId, Index);  
        }

        ///<summary>Removes the form field border color at the offset Index.</summary>
        public int RemoveFormFieldBorderColor(
          int                       Index
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2104);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RemoveFormFieldBorderColor, sessionId, Index);  
        }

        ///<summary>Removes a global JavaScript from the specified package.</summary>
        public int RemoveGlobalJavaScript( 
          string                    PackageName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2108);

          return StringArgCalls.Invoke(nativeDocument.DE_RemoveGlobalJavaScript, sessionId, PackageName);  
        }

        ///<summary>Removes the open action.</summary>
        public int RemoveOpenAction()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2112);

          return IntGetter.CallCount(nativeDocument.DE_RemoveOpenAction, sessionId);  
        }

        ///<summary>Removes the specified outline.</summary>
        public int RemoveOutline(
          int                       OutlineID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2116);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RemoveOutline, sessionId, OutlineID);  
        }

        ///<summary>Removes any shared content streams from objects.</summary>
        public int RemoveSharedContentStreams()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2120);

          return IntGetter.CallCount(nativeDocument.DE_RemoveSharedContentStreams, sessionId);  
        }

        ///<summary>Removes the named style from the document.</summary>
        public int RemoveStyle(
          string                    StyleName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2124);

          return StringArgCalls.Invoke(nativeDocument.DE_RemoveStyle, sessionId, StyleName);  
        }

        ///<summary>Removes the Usage Rights signature.</summary>
        public int RemoveUsageRights()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2128);

          return IntGetter.CallCount(nativeDocument.DE_RemoveUsageRights, sessionId);  
        }

        ///<summary>Removes XFA entries from the document based on the options passed in.</summary>
        public int RemoveXFAEntries(
          int                       Options
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2132);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RemoveXFAEntries, sessionId, Options);  
        }

        ///<summary>Renders the specified range of pages to the given TIFF file in multi-page format.</summary>
        public int RenderAsMultipageTIFFToFile( 
          double                    DPI, 
          string                    PageRanges, 
          int                       ImageOptions, 
          int                       OutputOptions, 
          string                    FileName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2136);

          // DPI is passed as a double ahead of the page selection and options, and the argument
          // order must match the native signature exactly.
          return SlotHolder025.Invoke(nativeDocument.DE_RenderAsMultipageTIFFToFile, sessionId, DPI, PageRanges, ImageOptions, OutputOptions, FileName);  
        }

        ///<summary>Renders the specified range of pages in the current document to the file.</summary>
        public int RenderDocumentToFile( 
          double                    DPI, 
          int                       StartPage, 
          int                       EndPage,
          int                       Options, 
          string                    FileName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2140);

          return RenderDocumentCalls.Invoke(nativeDocument.DE_RenderDocumentToFile, sessionId, DPI, StartPage, EndPage, Options, FileName);  
        }

        ///<summary>Renders the specified page to the given Windows device context handle.</summary>
        public int RenderPageToDC( 
          double                    DPI, 
          int                       Page, 
          IntPtr                    DC
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2144);

          // The device context handle is passed straight through. The caller owns the DC and must
          // keep it valid for the whole call.
          return SlotHolder084.Invoke(nativeDocument.DE_RenderPageToDC, sessionId, DPI, Page, DC);  
        }

        ///<summary>Renders the specified page to the file.</summary>
        public int RenderPageToFile(
          double                    DPI, 
          int                       Page, 
          int                       Options, 
          string                    FileName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2148);

          return SlotHolder136.Invoke(nativeDocument.DE_RenderPageToFile, sessionId, DPI, Page, Options, FileName);  
        }

        ///<summary>Renders the specified page to a byte array.</summary>
        public byte[] RenderPageToString( 
          double                    DPI, 
          int                       Page, 
          int                       Options
        )
        {
          // When no library is loaded, this returns an array sized from the resource table instead
          // of null. Callers must therefore check the contents as well as testing for null.
          if (nativeDocument == null)
             return new byte[ResourceReader.ReadInt32(2152)];

          // The native call returns a pointer to a buffer it keeps, and the length of that buffer
          // is only available afterwards, through DE_ResultLength. That call must follow
          // immediately, with no other native call on this session in between, or the length may
          // belong to a different result.
          IntPtr data = SelfTypedHolder009.Invoke(nativeDocument.DE_RenderPageToString, sessionId, DPI, Page, Options);
          // The length comes from the library and not from the pointer, because the buffer can
          // hold image bytes that contain zeros, so it cannot be measured as a terminated string.
          int nLength = IntGetter.CallCount(nativeDocument.DE_ResultLength, sessionId);
          // The bytes are copied into a managed array so the caller keeps them after the next
          // native call reuses the buffer. A length of zero gives an empty array.
          byte[] strResult = new byte[nLength];
          // The start offset is read from the resource table, like every other fixed value in this
          // class. The copy runs exactly nLength bytes, so the array must be allocated with that
          // same length first.
          InstanceHolder10.Copy(data, strResult, ResourceReader.ReadInt32(2156), nLength);
          return strResult;
        }

        ///<summary>Replaces the fonts of the current document.</summary>
        public int ReplaceFonts()
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2160);

          return IntGetter.CallCount(nativeDocument.DE_ReplaceFonts, sessionId);  
        }

        ///<summary>Replace all matching image references with the new image.</summary>
        public int ReplaceImage(
          int                       OriginalImageID, 
          int                       NewImageID
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2164);

          return InstanceHolder0912.Invoke(nativeDocument.DE_ReplaceImage, sessionId, OriginalImageID, NewImageID);  
        }

        ///<summary>Replace matching tags with new value.</summary>
        public int ReplaceTag(
          string                    Tag, 
          string                    NewValue
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2168);

          return Holder036.Invoke(nativeDocument.DE_ReplaceTag, sessionId, Tag, NewValue);  
        }

        ///<summary>Requests a status report from the printer.</summary>
        public int RequestPrinterStatus( 
          int                       StatusCommand
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2172);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RequestPrinterStatus, sessionId, StatusCommand);  
        }

        ///<summary>Retrieve custom data and write it to a file.</summary>
        public int RetrieveCustomDataToFile(
          string                    Key, 
          string                    FileName, 
          int                       Location
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2176);

          return SingletonHolder89.Invoke(nativeDocument.DE_RetrieveCustomDataToFile, sessionId, Key, FileName, Location);  
        }

        ///<summary>Gets the specified custom data item as a byte array.</summary>
        public byte[] RetrieveCustomDataToString( 
          string                    Key, 
          int                       Location
        )
        {
          // As with rendering, a missing library gives back an allocated array and not null, so
          // the caller cannot tell this case apart by a null check alone.
          if (nativeDocument == null)
             return new byte[ResourceReader.ReadInt32(2180)];

          // The same two-step pattern is used as for page rendering. The native call hands back a
          // pointer, and the byte count is fetched separately through DE_ResultLength straight
          // after it.
          IntPtr data = InstanceHolder37.Invoke(nativeDocument.DE_RetrieveCustomDataToString, sessionId, Key, Location);
          // Read the length before making any other native call on this session, because the
          // result length reflects only the most recent call.
          int nLength = IntGetter.CallCount(nativeDocument.DE_ResultLength, sessionId);
          // Custom data can be arbitrary binary, so it is returned as bytes rather than decoded as
          // text. A zero length yields an empty array rather than null.
          byte[] strResult = new byte[nLength];
          // The offset comes from the resource table, and exactly nLength bytes are copied from
          // the native buffer into the managed array.
          InstanceHolder10.Copy(data, strResult, ResourceReader.ReadInt32(2184), nLength);
          return strResult;
        }

        ///<summary>Reverses the image.</summary>
        public int ReverseImage(
          int                       Reset
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2188);

          return SingletonHolder0762.Invoke(nativeDocument.DE_ReverseImage, sessionId, Reset);  
        }

        ///<summary>Rotate the current page the specified amount.</summary>
        public int RotatePage(
          int                       PageRotation
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2192);

          return SingletonHolder0762.Invoke(nativeDocument.DE_RotatePage, sessionId, PageRotation);  
        }

        ///<summary>Save the currently selected font to the specified file.</summary>
        public int SaveFontToFile( 
          string                    FileName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2196);

          return StringArgCalls.Invoke(nativeDocument.DE_SaveFontToFile, sessionId, FileName);  
        }

        ///<summary>Saves the specified image list item data to the given file.</summary>
        public int SaveImageListItemDataToFile( 
          int                       ImageListID, 
          int                       ImageIndex, 
          int                       Options, 
          string                    ImageFileName
        )
        {
          if (nativeDocument == null)
             return ResourceReader.ReadInt32(2200);

          // The arguments are listed one per line, but their order still has to follow the native
          // signature: list ID, index, options, then file name.
          return Holder029.Invoke(
              nativeDocument.DE_SaveImageListItemDataToFile, 
              sessionId, 
              ImageListID, 
              ImageIndex, 
              Options, 
              ImageFileName);  
        }
    }
}
