using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{

/**
 * A PDFLibrary object wraps one session of the native PDF library.
 * The library is initialized through a DLL.
 * When all PDF operations are complete the library must be released,
 * otherwise memory may be leaked.
 */
public partial class PDFLibrary
        {
        /// <summary>
        /// When this is null, the library is either not loaded or already released, and every
        /// operation short-circuits to its failure value.
        /// </summary>
        private LibraryLoader nativeDocument;

        /// <summary>
        /// This holds a valid value only after a successful load; it stays at zero when the DLL did
        /// not load, and in that case it is never used.
        /// </summary>
        private Int32 sessionId;

         /**
        * Create an instance of PDFLibrary object.
        *
        * @param String DLL file name.
        */
        public PDFLibrary(String dllFileName)
        {

        	// Loading the DLL happens inside the constructor; a failed load shows up as a zero
        	// library handle rather than as an exception.
        	nativeDocument = new LibraryLoader(dllFileName);
        	// A session is created only when the DLL handle is valid, because every wrapper call
        	// after this passes sessionId to the native library.
        	if (nativeDocument.LibraryHandle != IntPtr.Zero)
        	{
            	// The session ID belongs to this instance alone; each PDFLibrary instance opens
            	// its own session.
            	sessionId = nativeDocument.CreateQPScreen();
				// The default font embedding setting is applied to the new session straight away,
				// so it is in place before any font is added through this object.
				nativeDocument.SetQPScreenDefaultFontEmbedding(sessionId);
       		}
        	else
          	{
              // Clearing the reference is the signal every public method checks: with a null
              // nativeDocument, each call returns its own resource-loaded failure value and the
              // native library is never touched.
              nativeDocument = null;
            }
        }

        /**
        * Return the ANSI result mapped from the native memory
        */
        private String ReadNativeString(IntPtr memoryHandle)
        {
            // The length is read from the session's last string result, so this must be called
            // right after the native call that produced memoryHandle, before any other
            // string-returning call changes that result.
            Int32 resultLength = nativeDocument.StringResultLength(this.sessionId);
            // The buffer size is the result length scaled by a factor loaded from resources; it
            // must cover every byte that the copy below reads.
            Byte[] ansiBuffer = new Byte[resultLength * ResourceReader.ReadInt32(28)];
            // The copy count is scaled by its own resource factor and written at a resource-loaded
            // start index; if the count plus the start index exceed the buffer size from the line
            // above, Marshal.Copy throws.
            Marshal.Copy(memoryHandle, ansiBuffer, ResourceReader.ReadInt32(32), resultLength * ResourceReader.ReadInt32(36));
            // The bytes are decoded with the system default ANSI code page, so characters outside
            // that code page do not survive the round trip.
            return System.Text.Encoding.Default.GetString(ansiBuffer);
        }

        /**
        * Return TRUE if the PDF Library DLL was loaded, othewise FALSE.
        *
        * @return Boolean TRUE if the library was loaded. 
        */
        public Boolean LibraryLoaded()
        {
            // After ReleaseLibrary this also returns false, so it reports whether the object can
            // still be used, not just whether the load once succeeded.
            return nativeDocument != null;
        }

         /**
        * Release the library.
        *
        * When finished using the PDFLibrary object, it must be released to avoid memory loss.
        * <em>Note that the original library object handle is cleared and should not be used again.</em>
        *
        */
        public void ReleaseLibrary()
        {
            // A second release, or a release after a failed load, does nothing, so calling this
            // more than once is harmless.
            if (nativeDocument == null)
                return;

            // Releasing the session is the only cleanup here; without it the native session memory
            // is held until the process ends.
            nativeDocument.ReleaseQPScreen();
            // Clearing the reference after release turns every later call into the not-loaded
            // failure path, so a released session is never used again.
            nativeDocument = null;

        }

         /**
        * Specifies that the appendage point path contains 
		* an arc with Center Point and Total Rotation specified.
        *
        * @param Double Path horizontal center.
        * @param Double Path vertical center.
        * @param Double Total angle rotation. 
        */
        public Int32 AddArcToPath(Double CenterX, Double CenterY, Double TotalAngle)
        {
            // Each wrapper returns its own fixed failure value, read from resources at a distinct
            // offset, when the library is not loaded; callers compare results against what this
            // method returns, not against a value shared by all methods.
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(40);

            // The arc starts from the current point of the path, so a path must already have a
            // current point before this call.
            return nativeDocument.AddArcToPath(this.sessionId, CenterX, CenterY, TotalAngle);
        }

        /**
        * Adds a rectangle to the current path.
        *
        * @param Double Left hand side of the rectangle.
        * @param Double Top of the rectangle.
        * @param Double Width of the rectanagle.
        * @param Double Height of the rectangle.
        */
        public Int32 AddBoxToPath(Double Left, Double Top, Double Width, Double Height)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(44);

            // The rectangle is added to the current path; it is drawn only once the path is drawn
            // by a later call.
            return nativeDocument.AddBoxToPath(this.sessionId, Left, Top, Width, Height);
        }

        /**
        * Adds the specified CJK font resource to the document. 
        *
        * @param Int32 CJK font ID.
        */
        public Int32 AddCJKFont(Int32 CJKFontID)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(48);

            return nativeDocument.AddCJKFont(this.sessionId, CJKFontID);
        }

        /**
        * Specifies that the appending point path contains a bezier curve. 
		* The bezier curve is defined by two control points and an end point.
        *
        * @param Double First control point horizontal axis.
        * @param Double First control point vertical axis.
        * @param Double Second control point horizontal axis.
        * @param Double Second control point vertical axis.
        * @param Double End point horizontal axis. 
        * @param Double End point vertical axis.
        */
        public Int32 AddCurveToPath(Double CtAX, Double CtAY, Double CtBX, Double CtBY, Double EndX, Double EndY)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(52);

            // The curve starts from the current point of the path and ends at (EndX, EndY), which
            // then becomes the new current point.
            return nativeDocument.AddCurveToPath(this.sessionId, CtAX, CtAY, CtBX, CtBY, EndX, EndY);
        }

        /**
        * Adds a file to the PDF
        *
        * @param String File name to add.
        * @param String MIME type eg. "text/plain".
        */
        public Int32 AddEmbeddedFile(String FileName, String MIMEType)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(56);

            // The returned value is the embedded file ID that AddFileAttachment and
            // AddLinkToEmbeddedFile expect.
            return nativeDocument.AddEmbeddedFile(this.sessionId, FileName, MIMEType);
        }

        /**
        * Add a previously added embedded file to page annotations.
        *
        * @param String Title of the attachment.
        * @param Int32 Embedded file ID. 
        */
        public Int32 AddFileAttachment(String Title, Int32 EmbeddedFileID)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(60);

            // EmbeddedFileID must come from an earlier AddEmbeddedFile call on this same session,
            // because IDs are scoped to the session.
            return nativeDocument.AddFileAttachment(this.sessionId, Title, EmbeddedFileID);
        }

        /**
        * Adds options form element value to a choice field.
        *
        * @param Int32 Index of the added field choice. 
        * @param String Form field value.
        * @param String Display name in the form field.
        */
        public Int32 AddFormFieldChoiceSub(Int32 Index, String SubName, String DisplayName)
        {
            if (this.nativeDocument == null)
				return ResourceReader.ReadInt32(64);

            // Index selects a form field that already exists; its choice options are added with
            // SubName as the stored value and DisplayName as the text shown.
            return nativeDocument.AddFormFieldChoiceSub(this.sessionId, Index, SubName, DisplayName);
        }

        /**
        * Adds name to the field set.
        *
        * @param Int32 Index for field primitive to set property values.
        * @param String Specifies field name.
        */
        public Int32 AddFormFieldSub(Int32 Index, String SubName)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(68);

            return nativeDocument.AddFormFieldSub(this.sessionId, Index, SubName);
        }

        /**
        * Specifies the default font to be used for form fields.
        *
        * @param Int32 Font ID.
        */
        public Int32 AddFormFont(Int32 FontID)
        {
            if (this.nativeDocument == null)
				return ResourceReader.ReadInt32(72);

            // FontID must be a font already added to this session, for example through
            // AddStandardFont or AddTrueTypeFont.
            return nativeDocument.AddFormFont(this.sessionId, FontID);
        }

        /**
        * Adds a free text annotation to the current page.
        *
        * @param Double Left side of rectangle. 
        * @param Double Top of the rectangle.
        * @param Double Width of the rectangle. 
        * @param Double Height of the rectangle.
        * @param String Text of the annotation.
        * @param Int32 Text rotation angle.
        * @param Int32 Flags for setting custom options
        */
        public Int32 AddFreeTextAnnotation(Double Left, Double Top, Double Width, Double Height, String Text, Int32 Angle, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(76);

            return nativeDocument.AddFreeTextAnnotation(this.sessionId, Left, Top, Width, Height, Text, Angle, Options);
        }

        /**
        * Adds named JavaScript to the document. 
        *
        * @param String JavaScript package name.
        * @param String JavaScript to be added.
        */
        public Int32 AddGlobalJavaScript(String PackageName, String JavaScript)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(80);

            return nativeDocument.AddGlobalJavaScript(this.sessionId, PackageName, JavaScript);
        }

        /**
        * Adds an image from the specified source file.
        *
        * @param String Path to the image file.
        * @param Int32 Options flags.
        */
        public Int32 AddImageFromFile(String FileName, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(84);

            return nativeDocument.AddImageFromFile(this.sessionId, FileName, Options);
        }

        /**
        * Adds an image from a portion of a host file.
        *
        * @param String Path to the image host file.
        * @param Int32 Byte offset to image start position.
        * @param Int32 Byte length of the image data.
        * @param Int32 Options flags.
        */
        public Int32 AddImageFromFileOffset(String FileName, Int32 Offset, Int32 DataLength, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(88);

            // Offset and DataLength are byte positions within the host file; the library reads
            // only that range as the image.
            return nativeDocument.AddImageFromFileOffset(this.sessionId, FileName, Offset, DataLength, Options);
        }        

        /**
        * Adds an image from the supplied image data.
        *
        * @param Byte[] Binary buffer of image data.
        * @param Int32 Options flags.
        */
        public Int32 AddImageFromString(byte[] Source, Int32 Options)
        {
            // A null Source passes this check and fails later when the array is pinned or when its
            // length is read, so callers must supply a buffer.
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(92);

            // The byte array is pinned so its address stays fixed while WriteMemory copies from
            // it; the handle must be freed afterwards or the array stays pinned for the life of
            // the process.
            GCHandle pinnedBytes = GCHandle.Alloc(Source, GCHandleType.Pinned);
            // The image data is staged in a block allocated by the native library for this
            // session, sized to Source.Length bytes, so the library reads from its own memory
            // rather than from a managed buffer.
            IntPtr memoryHandle = nativeDocument.AllocateMemory(this.sessionId, Source.Length);
            nativeDocument.WriteMemory(this.sessionId, memoryHandle, pinnedBytes.AddrOfPinnedObject(), Source.Length);
            
            // The image is added from the staged native block; the returned value is passed back
            // to the caller unchanged, whether it is an image ID or a failure result from the
            // library.
            Int32 imageID = nativeDocument.AddImageFromMemory(this.sessionId, memoryHandle, Options);
            // The native block is released only after AddImageFromMemory has returned, because the
            // library reads from it during that call. If anything before this line throws, neither
            // this block nor the pinned handle is released.
            nativeDocument.FreeMemory(this.sessionId, memoryHandle);
            // Unpinning comes last so the managed array cannot move while any native call that
            // uses its address is still running.
            pinnedBytes.Free();
            return imageID;            
        }

        /**
        * Add LGI content to the current page.
        *
        * @param String LGI dictionary unparsed.
        */ 
        public Int32 AddLGIDictToPage(String DictContent)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(100);

            return nativeDocument.AddLGIDictToPage(this.sessionId, DictContent);
        }

        /**
        * Adds a line from the current point to the supplied end point to the path.
        *
        * @param Double Line destination end horizontal position.
        * @param Double Line destination end vertical position.
        */
        public Int32 AddLineToPath(Double EndX, Double EndY)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(104);

            // The line starts from the current point of the path, so a path must already have been
            // started.
            return nativeDocument.AddLineToPath(this.sessionId, EndX, EndY);
        }

        /**
        * Adds a link to a destination ID.
        *
        * @param Double Left side of the rectangle.
        * @param Double Top of the rectangle.
        * @param Double Width of the rectangle.
        * @param Double Height of the rectangle.
        * @param Int32 Destination ID.
        * @param Int32 Options represents custom options flag.
        */
        public Int32 AddLinkToDestination(Double Left, Double Top, Double Width, Double Height, Int32 DestID, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(108);

            // DestID refers to a destination that already exists in this session.
            return nativeDocument.AddLinkToDestination(this.sessionId, Left, Top, Width, Height, DestID, Options);
        }

        /**
        * Adds a link to an embedded file ID. Embedded file IDs are added using the AddEmbeddedFile function.
        *
        * @param Double Left dide of the rectangle.
        * @param Double Top of the rectangle.
        * @param Double Width of the rectangle.
        * @param Double Height of the rectangle.
        * @param Int32 Embedded file ID. 
        * @param String Embedded file title.
        * @param String Embedded file contents.
        * @param Int32 Icon type.
        * @param Int32 Transparency.
        */
        public Int32 AddLinkToEmbeddedFile(Double Left, Double Top, Double Width, Double Height, Int32 EmbeddedFileID, String Title, String Contents, Int32 IconType, Int32 Transpareny)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(112);

            return nativeDocument.AddLinkToEmbeddedFile(this.sessionId, Left, Top, Width, Height, EmbeddedFileID, Title, Contents, IconType, Transpareny);
        }

        /**
        * Adds a link to a remote file with target page and position. 
        *
        * @param Double Left side of the link rectangle.
        * @param Double Top of the link rectangle.
        * @param Double Width of the link rectangle.
        * @param Double Height of the link rectangle.
        * @param String Filename of the remote file.
        * @param Int32 Destination page number.
        * @param Double Destination vertical position on page.
        * @param Int32 Set to non-zero (TRUE) to open the link in a new window.
        * @param Int32 Link options.
        */
        public Int32 AddLinkToFile(Double Left, Double Top, Double Width, Double Height, String FileName, Int32 Page, Double Position, Int32 NewWindow, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(116);

            // NewWindow is treated as a Boolean flag: any non-zero value opens the link in a new
            // window.
            return nativeDocument.AddLinkToFile(this.sessionId, Left, Top, Width, Height, FileName, Page, Position, NewWindow, Options);

        }

        /**
        * Adds a link to a document specified as a file name and location.
        *
        * @param Double hyperlink region left side.
        * @param Double hyperlink region top.
        * @param Double hyperlink region width.
        * @param Double hyperlink region height.
        * @param String File path of the destination.
        * @param Int32 Destination target PDF page.
        * @param Int32 Non-zero to open remote link in a new window.
        * @param Int32 Hyperlink options.
        * @param Int32 Specifies the zoom level applied when opening the link.
        * @param Int32 Specifies target view properties.
        * @param Double Destination left margin.
        * @param Double Destination top margin.
        * @param Double Destination right margin.
        * @param Double Destination bottom margin.
        */
        public Int32 AddLinkToFileEx(Double Left, Double Top, Double Width, Double Height, String FileName, Int32 DestPage, Int32 NewWindow, Int32 Options, Int32 Zoom, Int32 DestType, Double DestLeft, Double DestTop, Double DestRight, Double DestBottom)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(120);

            return nativeDocument.AddLinkToFileEx(this.sessionId, Left, Top, Width, Height, FileName, DestPage, NewWindow, Options, Zoom, DestType, DestLeft, DestTop, DestRight, DestBottom);
        }

        /**
        * Adds a link to Javascript within the PDF.
        *
        * @param Double Left side of link rectangle.
        * @param Double Top of link rectangle.
        * @param Double Width of link rectangle.
        * @param Double Height of link rectangle.
        * @param String Java script that will be run when the link is selected.
        * @param Int32 Custom options flags.
        */
        public Int32 AddLinkToJavaScript(Double Left, Double Top, Double Width, Double Height, String JavaScript, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(124);

            return nativeDocument.AddLinkToJavaScript(this.sessionId, Left, Top, Width, Height, JavaScript, Options);
        }

        /**
        * Adds a link to a local file specified as a file name.
        *
        * @param Double Left side of hyperlink region.
        * @param Double Top of hyperlink region.
        * @param Double Width of hyperlink region.
        * @param Double Height of hyperlink region.
        * @param String File name of local file to link to.
        * @param Int32 Custom options flags.
        */
        public Int32 AddLinkToLocalFile(Double Left, Double Top, Double Width, Double Height, String FileName, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(128);

            return nativeDocument.AddLinkToLocalFile(this.sessionId, Left, Top, Width, Height, FileName, Options);
        }

        /**
        * Adds a link to a page with target page and position.
        *
        * @param Double Left side of the rectangle.
        * @param Double Top of the rectangle.
        * @param Double Width of the rectangle.
        * @param Double Height of the rectangle.
        * @param Int32 Destination page number.
        * @param Double Destination vertical position on page.
        * @param Int32 Custom options flags.
        */
        public Int32 AddLinkToPage(Double Left, Double Top, Double Width, Double Height, Int32 Page, Double Position, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(132);

            return nativeDocument.AddLinkToPage(this.sessionId, Left, Top, Width, Height, Page, Position, Options);
        }

        /**
        * Adds a link to a location on the Web.
        *
        * @param Double Left side of hyperlink region.
        * @param Double Top of hyperlink region.
        * @param Double Width of hyperlink region.
        * @param Double Height of hyperlink region.
        * @param String Link of web location.
        * @param Int32 Custom flags.
        */
        public Int32 AddLinkToWeb(Double Left, Double Top, Double Width, Double Height, String Link, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(136);

            return nativeDocument.AddLinkToWeb(this.sessionId, Left, Top, Width, Height, Link, Options);
        }

        /**
        * Adds a note annotation to the current page.
        *
        * @param Double Left of the note.
        * @param Double Top  of the note.
        * @param Int32 Note type.
        * @param Double Left position of popup.
        * @param Double Top position of popup.
        * @param Double Width of popup.
        * @param Double Height of popup.
        * @param String Title by which the note will be displayed.
        * @param String Text for note.
        * @param Double Red values for note color.
        * @param Double Green values for note color.
        * @param Double Blue values for note color.
        * @param Int32 Flags for initial note visibility.
        */
        public Int32 AddNoteAnnotation(Double Left, Double Top, Int32 AnnotType, Double PopupLeft, Double PopupTop, Double PopupWidth, Double PopupHeight, String Title, String Contents, Double Red, Double Green, Double Blue, Int32 Open)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(140);

            // The colour components are passed to the library unchanged, with no range check made
            // here.
            return nativeDocument.AddNoteAnnotation(this.sessionId, Left, Top, AnnotType, PopupLeft, PopupTop, PopupWidth, PopupHeight, Title, Contents, Red, Green, Blue, Open);
        }

        /**
        * Embed an OpenType font from a file.
        *
        * @param String Filename of original font.
        * @param Int32 Font embed custom options.
        * @return Int32 Font ID for future use.
        */
        public Int32 AddOpenTypeFontFromFile(String FileName, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(144);

            // The returned font ID is the value later font-selection calls expect.
            return nativeDocument.AddOpenTypeFontFromFile(this.sessionId, FileName, Options);
        }

        /**
        * Adds a page labelling scheme for navigation to the PDF.
        *
        * @param Int32 Page at which this style applies.
        * @param Int32 Style for pagination.
        * @param Int32 Offset (initial value for the branch).
        * @param String Prefix.
        */ 
        public Int32 AddPageLabels(Int32 Start, Int32 Style, Int32 Offset, String Prefix)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(148);

            // Start is the page at which this label style takes effect; Offset is the number the
            // labelling begins from.
            return nativeDocument.AddPageLabels(this.sessionId, Start, Style, Offset, Prefix);
        }

        /**
        * Places an SVG annotation from a file on the current page.
        *
        * @param Double Left of the rectangle.
        * @param Double Top of the rectangle.
        * @param Double Width of the rectangle.
        * @param Double Height of the rectangle.
        * @param String Filesystem Path and Filename.
        * @param Int32 Scalable Vector Graphic annotation options.
        */
        public Int32 AddSVGAnnotationFromFile(Double Left, Double Top, Double Width, Double Height, String FileName, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(152);

            return nativeDocument.AddSVGAnnotationFromFile(this.sessionId, Left, Top, Width, Height, FileName, Options);
        }

        /**
        * Places an SWF annotation from a file on the current page.
        *
        * @param Double Left position of the rectangle.
        * @param Double Top position of the rectangle.
        * @param Double Width of the rectangle.
        * @param Double Height of the rectangle.
        * @param String Filesystem Path and Filename.
        * @param String Named title for rectangle.
        * @param Int32 Options custom flags.
        */
        public Int32 AddSWFAnnotationFromFile(Double Left, Double Top, Double Width, Double Height, String FileName, String Title, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(156);

            return nativeDocument.AddSWFAnnotationFromFile(this.sessionId, Left, Top, Width, Height, FileName, Title, Options);
        }

        /**
        * Adds a named color with CMYK separation for future use.
        *
        * @param String Named color specification.
        * @param Double Cyan shades.
        * @param Double Magenta shades.
        * @param Double Yellow shades.
        * @param Double Black shades.
        * @param Int32 Color options.
        */
        public Int32 AddSeparationColor(String ColorName, Double C, Double M, Double Y, Double K, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(160);

            return nativeDocument.AddSeparationColor(this.sessionId, ColorName, C, M, Y, K, Options);
        }

        /**
        * Adds a stamp annotation with the specified parameters to the currently selected page.
        *
        * @param Double Left of the stamp.
        * @param Double Top of the stamp.
        * @param Double Width of the stamp.
        * @param Double Height of the stamp.
        * @param Int32 Stamp type.
        * @param String Stamp title.
        * @param String Stamp contents.
        * @param Double Red color value.
        * @param Double Green color value.
        * @param Double Blue color values.
        * @param Int32 Custom options flag.
        */
        public Int32 AddStampAnnotation(Double Left, Double Top, Double Width, Double Height, Int32 StampType, String Title, String Contents, Double Red, Double Green, Double Blue, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(164);

            return nativeDocument.AddStampAnnotation(this.sessionId, Left, Top, Width, Height, StampType, Title, Contents, Red, Green, Blue, Options);
        }

        /**
        * Adds a Standard Font.
        *
        * @param Int32 Standard Font ID.
        */
        public Int32 AddStandardFont(Int32 StandardFontID)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(168);

            return nativeDocument.AddStandardFont(this.sessionId, StandardFontID);
        }

        /**
        * Subset a font from a specified font.
        *
        * @param String Target font name.
        * @param Int32 Character set.
        * @param String Subset characters.
        */
        public Int32 AddSubsettedFont(String FontName, Int32 CharsetIndex, String SubsetChars)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(172);

            return nativeDocument.AddSubsettedFont(this.sessionId, FontName, CharsetIndex, SubsetChars);
        }

        /**
        * Adds a text markup style annotation to the current page.
        *
        * @param Int32 Markup style.
        * @param Double Left coordinate to be used in calculating the text to modify.
        * @param Double Top coordinate to be used in calculating the text to modify.
        * @param Double Width of region to be used in calculating the text to modify.
        * @param Double Height of region to be used in calculating the text to modify.
        */
        public Int32 AddTextMarkupAnnotation(Int32 MarkupType, Double Left, Double Top, Double Width, Double Height)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(176);

            return nativeDocument.AddTextMarkupAnnotation(this.sessionId, MarkupType, Left, Top, Width, Height);
        }

        /**
        * Adds files to the specified file list.
        *
        * @param String List name to which the file will be added.
        * @param String Access path of the file.
        */
        public Int32 AddToFileList(String ListName, String FileName)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(180);

            return nativeDocument.AddToFileList(this.sessionId, ListName, FileName);
        }

        /*
        * Adds a TrueType font resource from the local system.
        *
        * @param String Font name.
        * @param Int32 If non-Zero, the font is embedded.
        */
        public Int32 AddTrueTypeFont(String FontName, Int32 Embed)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(184);

            // Embed is read as a flag: any non-zero value embeds the font.
            return nativeDocument.AddTrueTypeFont(this.sessionId, FontName, Embed);
        }

        /**
        * Adds a TrueType font from a file.
        *
        * @param String Filename path to the true type font.
        */
        public Int32 AddTrueTypeFontFromFile(String FileName)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(188);

            return nativeDocument.AddTrueTypeFontFromFile(this.sessionId, FileName);
        }

        /**
        * Adds a TrueType font resource from the local system that is sub-setted 
        * to a given character set.
        *
        * @param String Font name.
        * @param String List of characters to include in the sub-set.
        * @param Int32 Options supplied to control font resource creation.
        */
        public Int32 AddTrueTypeSubsettedFont(String FontName, String SubsetChars, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(192);

            return nativeDocument.AddTrueTypeSubsettedFont(this.sessionId, FontName, SubsetChars, Options);
        }

        /**
        * Adds a Type 1 font resource from a file.
        *
        * @param String Filename path to the type 1 font.
        */
        public Int32 AddType1Font(String FileName)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(196);

            return nativeDocument.AddType1Font(this.sessionId, FileName);
        }

        /** 
        * Adds a 3D annotation from file on current page.
        *
        * @param Double Left of the rectangle.
        * @param Double Top of the rectangle.
        * @param Double Width of the rectangle.
        * @param Double Height of the rectangle.
        * @param String Filepath of 3D file.
        * @param Int32 Options.
        */
        public Int32 AddU3DAnnotationFromFile(Double Left, Double Top, Double Width, Double Height, String FileName, Int32 Options)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(200);

            return nativeDocument.AddU3DAnnotationFromFile(this.sessionId, Left, Top, Width, Height, FileName, Options);
        }

        /**
        * Analyses a PDF file.
        *
        * @param String System filename to the original PDF.
        * @param String Optional PDF password, use empty string if not required.        
        */
        public Int32 AnalyseFile(String InputFileName, String Password)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(204);

            // The password string is passed through as given; when no password is needed, an empty
            // string is used.
            return nativeDocument.AnalyseFile(this.sessionId, InputFileName, Password);
        }
        
        /**
        * The number of annotations.
        */
        public Int32 AnnotationCount()
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(208);

            return nativeDocument.AnnotationCount(this.sessionId);
        }

        /**
        * Length of last result in ANSI characters.
        */
        public Int32 AnsiStringResultLength()
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(212);

            // This gives the length of the session's last string result in ANSI characters, so it
            // must be read before another call replaces that result.
            return nativeDocument.AnsiStringResultLength(this.sessionId);            
        }

        /**
        * Adds a spacing adjustment relative to the current point size.
        *
        * @param Double Relative space adjustment.
        */
        public Int32 AppendSpace(Double RelativeSpace)
        {
            if (this.nativeDocument == null)
                return ResourceReader.ReadInt32(216);

            // The spacing is relative to the current point size, so the same value gives a larger
            // gap at a larger font size.
            return nativeDocument.AppendSpace(this.sessionId, RelativeSpace);
        }


}
}
