using System;
using System.Drawing;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {

        /// <summary>
        /// Sets the tab order of the widget. In a PDF user interface, field widgets are activated in the order they appear in the page's Annots array. 
        /// <para>Default: In a new PDF widgets are positioned in the same order as the contents of the PDF page. Set the first widget to have a tab order of 1, the second widget to have a tab order of 2 and so on.</para>
        /// </summary>
        #region SetFormFieldTabOrder
        /// <param name="Index"> (<b>Input</b>) Index of the widget to change.
        /// </param><param name="Order"> (<b>Input</b>) The new order of the form field widget.
        /// </param>
        public int SetFormFieldTabOrder( int Index, int Order )
        {
          // Every setter in this class checks nativeDocument first. When the engine is not loaded,
          // the call returns a result code read from ResourceReader under a key specific to this
          // method, instead of calling the engine.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2620 );
          // sessionId is passed to every engine call so the change applies to this instance's
          // document. Index selects the widget and Order is its new position in the tab sequence.
          return nativeDocument.SetFormFieldTabOrder( sessionId, Index, Order );
        }
        #endregion

        /// <summary>
        /// Sets the options of a text widget. This function may only be used for text widgets.
        /// </summary>
        #region SetFormFieldTextFlags
        /// <param name="Index">(<b>Input</b>) Widget index.
        /// </param><param name="Multiline">(<b>Input</b>) Determines whether the form field is a multi-line field that is allowed to accept 
        /// carriage returns as part of its value.
        /// </param><param name="Password">(<b>Input</b>) Determines whether the form field is intended for entering a secure password that should 
        /// not be echoed visibly to the screen.  Characters typed from the keyboard should instead be echoed in some unreadable form,
        /// such as asterisks or bullet characters.
        /// </param><param name="FileSelect">(<b>Input</b>) Determines whether Text fields can be used to specify a file path.
        /// </param><param name="DoNotSpellCheck">(<b>Input</b>) Determines whether acrobat reader spell checks the field forms.
        /// </param><param name="DoNotScroll">(<b>Input</b>) Forces the field not to accept more characters than its area can display.
        /// </param>
        public int SetFormFieldTextFlags( int Index, int Multiline, int Password, int FileSelect, int DoNotSpellCheck, int DoNotScroll )
        {
          // The fallback keys rise by 4 from one method to the next: 2620, 2624, 2628 and so on.
          // Each method needs its own key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2624 );
          // The five flag arguments are passed as ints, in the same order as the parameter list.
          // Swapping two of them would set the wrong option with no compile-time error.
          return nativeDocument.SetFormFieldTextFlags( sessionId, Index, Multiline, Password, FileSelect, DoNotSpellCheck, DoNotScroll );
        }
        #endregion

        /// <summary>
        /// Sets the default appearance of a text widget. This function may only be used for text widgets.
        /// </summary>
        /// <param name="Index"> (<b>Input</b>) Widget index.
        /// </param><param name="NewTextSize"> (<b>Input</b>) The new default appearance of the text widget.
        /// </param>
        #region SetFormFieldTextSize
        public int SetFormFieldTextSize( int Index, double NewTextSize )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2628 );
          // NewTextSize is passed unchanged as a double. No range is enforced at this layer.
          return nativeDocument.SetFormFieldTextSize( sessionId, Index, NewTextSize );
        }
        #endregion

        /// <summary>
        /// Sets the value of a text widget.
        /// </summary>
        /// <param name="Index">(<b>Input</b>) Widget index.
        /// </param><param name="NewValue"> (<b>Input</b>) Sets the value of the text widget.
        /// </param>
        #region SetFormFieldValue
        public int SetFormFieldValue( int Index, string NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2632 );
          // The field is addressed by index. To address it by title, use SetFormFieldValueByTitle.
          return nativeDocument.SetFormFieldValue( sessionId, Index, NewValue );
        }
        #endregion

        /// <summary>
        /// Sets the value of a text widget using its title.
        /// </summary>
        /// <param name="Title">(<b>Input</b>) The title of the text widget.
        /// </param><param name="NewValue">(<b>Input</b>) Sets the value of the text widget.
        /// </param>
        #region SetFormFieldValueByTitle
        public int SetFormFieldValueByTitle( string Title, string NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2636 );
          // The title is passed through as given, so the lookup rules are those of the engine.
          return nativeDocument.SetFormFieldValueByTitle( sessionId, Title, NewValue );
        }
        #endregion

        /// <summary>
        /// Sets the visibility of a widget.
        /// </summary>
        /// <param name="Index">(<b>Input</b>) Widget index.
        /// </param><param name="Visible">(<b>Input</b>) Make widget visible or not.
        /// </param>
        #region SetFormFieldVisible
        public int SetFormFieldVisible( int Index, int Visible )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2640 );
          // Visible is an int flag, not a bool, and is passed on unchanged.
          return nativeDocument.SetFormFieldVisible( sessionId, Index, Visible );
        }
        #endregion

        /// <summary>
        /// Defines the alternative GDI+ or GDIPLUS flat dll filename to be used.
        /// </summary>
        #region SetGDIPlusFileName
        /// <param name="DLLFileName">(<b>Input</b>) An absolute path to the prefered DLL.
        /// </param>
        public int SetGDIPlusFileName( string DLLFileName )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2644 );
          // The path is passed as given. No check that the file exists is done at this layer.
          return nativeDocument.SetGDIPlusFileName( sessionId, DLLFileName );
        }
        #endregion

        /// <summary>
        /// The highest level GDI+ related options may be adjusted.
        /// </summary>
        #region SetGDIPlusOptions
        /// <param name="OptionID">(<b>Input</b>) Type of GDI+ request to service.
        /// </param><param name="NewValue">(<b>Input</b>) New value for service.
        /// </param>
        public int SetGDIPlusOptions( int OptionID, int NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2648 );
          // OptionID and NewValue are forwarded without validation. Their meaning is defined by
          // the engine.
          return nativeDocument.SetGDIPlusOptions( sessionId, OptionID, NewValue );
        }
        #endregion

        /// <summary>
        /// Set the default font to be used for 'Bold' style fonts in HTML emulation mode (rmHTML).
        /// </summary>
        /// <param name="FontSet">(<b>Input</b>) List of font faces separated by commas.
        /// </param><param name="FontID">(<b>Input</b>) ID of font to use.
        /// </param>
        #region SetHTMLBoldFont
        public int SetHTMLBoldFont( string FontSet, int FontID )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2652 );
          // FontSet is a comma-separated list of font faces, forwarded as one string together with
          // FontID.
          return nativeDocument.SetHTMLBoldFont( sessionId, FontSet, FontID );
        }
        #endregion

        /// <summary>
        /// Set the default font to be used for 'Bold-Italic' style fonts in HTML emulation mode (rmHTML).
        /// </summary>
        /// <param name="FontSet">(<b>Input</b>) List of font faces separated by commas.
        /// </param><param name="FontID">(<b>Input</b>) ID of font to use.
        /// </param>
        #region SetHTMLBoldItalicFont
        public int SetHTMLBoldItalicFont( string FontSet, int FontID )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2656 );
          return nativeDocument.SetHTMLBoldItalicFont( sessionId, FontSet, FontID );
        }
        #endregion

        /// <summary>
        /// Set the default font to be used for 'Italic' style fonts in HTML emulation mode (rmHTML).
        /// </summary>
        /// <param name="FontSet">(<b>Input</b>) List of font faces separated by commas.
        /// </param><param name="FontID">(<b>Input</b>) ID of font to use.
        /// </param>
        #region SetHTMLItalicFont
        public int SetHTMLItalicFont( string FontSet, int FontID )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2660 );
          return nativeDocument.SetHTMLItalicFont( sessionId, FontSet, FontID );
        }
        #endregion

        /// <summary>
        /// Set the default font to be used for 'Normal' style fonts in HTML emulation mode (rmHTML).
        /// </summary>
        /// <param name="FontSet">(<b>Input</b>) List of font faces separated by commas.
        /// </param><param name="FontID">(<b>Input</b>) ID of font to use.
        /// </param>
        #region SetHTMLNormalFont
        public int SetHTMLNormalFont( string FontSet, int FontID )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2664 );
          return nativeDocument.SetHTMLNormalFont( sessionId, FontSet, FontID );
        }
        #endregion

        /// <summary>
        /// Set the header comment from a string.
        /// </summary>
        #region SetHeaderCommentsFromString
        public int SetHeaderCommentsFromString( byte[] Source )
        {
          // Same engine-not-loaded guard as the other setters. It returns before any handle is
          // allocated, so nothing needs freeing on this path.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2668 );
          // Pin the managed array before taking its address, so the garbage collector cannot move
          // it while the engine copies from that address. Source must not be null, because
          // Source.Length is read on the next line.
          GCHandle hSource = GCHandle.Alloc( Source, GCHandleType.Pinned );
          // Ask the engine for a buffer of exactly Source.Length bytes. The header comments are
          // handed over through this engine-owned object, not as a managed string.
          IntPtr pSource = nativeDocument.ReturnObject( sessionId, Source.Length );
          // Copy Source.Length bytes from the pinned array into the engine buffer. The length must
          // match the one used to allocate the buffer on the line above.
          nativeDocument.ExchangeObject( sessionId, pSource, hSource.AddrOfPinnedObject(), Source.Length );
          // Only this call's result code is returned to the caller. The codes from the buffer copy
          // and the release are not passed on.
          int Done = nativeDocument.SetHeaderCommentsFromObject( sessionId, pSource );
          // Release the engine buffer once the header comments have been set from it. Each
          // ReturnObject is paired with one ReleaseObject in the same session.
          int ReleasePDFObject = nativeDocument.ReleaseObject( sessionId, pSource );
          // Unpin only after the engine has copied the bytes. Freeing the handle earlier would
          // leave the copy reading from an address the collector may move.
          hSource.Free();
          return Done;
        }
        #endregion

        /// <summary>
        /// Sets the image to be used as a mask. An image that is set as a mask for another image is typically a 1 bpc Grayscale or Monochrome image 
        /// in which black areas represent where the image will display and white areas represent where the image will not display.
        /// </summary>
        #region SetImageAsMask
        /// <param name="MaskType">(<b>Input</b>)
        /// <para>
        /// A value indicating the mask option.
        /// </para>      Constant/Value      Description   <br/>mMASK_AUTOMATIC   0     PDFLib will attempt to autodetect the optimum mask representation and set the image to the appropriate type.
        /// <br/>mMASK_STENCIL     1     The mask at this index will act is a stencil mask.
        /// <br/>mMASK_IMAGE4BPC   2     The mask at this index will act is a 4BPC mask.
        /// </param>
        public int SetImageAsMask( int MaskType )
        {
          // Engine-not-loaded guard. The key here is 2676, eight above the previous method's 2668,
          // not four.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2676 );
          // MaskType is 0 for automatic, 1 for stencil or 2 for 4 bpc, as listed in the parameter
          // docs above.
          return nativeDocument.SetImageAsMask( sessionId, MaskType );
        }
        #endregion

        /// <summary>
        /// Defines a color range in RGB to be used during the next AddImag, SetPageContentImage, SetPDFPageContentImage or StampPDFPageImageFile call.
        /// 
        /// To remove a current mask, draw an image again without calling SetImageMask.
        /// </summary>
        #region SetImageMask
        /// <param name="FromRed">(<b>Input</b>) Mask color range from Red value.
        /// </param><param name="FromGreen">(<b>Input</b>) Mask color range from Green value.
        /// </param><param name="FromBlue">(<b>Input</b>) Mask color range from Blue value.
        /// </param><param name="ToRed">(<b>Input</b>) Mask color range to Red value.
        /// </param><param name="ToGreen">(<b>Input</b>) Mask color range to Green value.
        /// </param><param name="ToBlue">(<b>Input</b>) Mask color range to Blue value.
        /// </param>
        public int SetImageMask( double FromRed, double FromGreen, double FromBlue, double ToRed, double ToGreen, double ToBlue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2680 );
          // The From and To values are forwarded in RGB order. They bound the colour range that is
          // masked on the next image call.
          return nativeDocument.SetImageMask( sessionId, FromRed, FromGreen, FromBlue, ToRed, ToGreen, ToBlue );
        }
        #endregion

        /// <summary>
        /// Defines a color range in CMYK to be used during the next AddImag, SetPageContentImage, SetPDFPageContentImage or StampPDFPageImageFile call.
        /// 
        /// To remove a current mask, draw an image again without calling SetImageMask.
        /// </summary>
        #region SetImageMaskCMYK
        /// <param name="FromC">(<b>Input</b>) Mask color range from C value.
        /// </param><param name="FromM">(<b>Input</b>) Mask color range from M value.
        /// </param><param name="FromY">(<b>Input</b>) Mask color range from Y value.
        /// </param><param name="FromK">(<b>Input</b>) Mask color range from K value.
        /// </param><param name="ToC">(<b>Input</b>) Mask color range to C value.
        /// </param><param name="ToM">(<b>Input</b>) Mask color range to M value.
        /// </param><param name="ToY">(<b>Input</b>) Mask color range to Y value.
        /// </param><param name="ToK">(<b>Input</b>) Mask color range to K value.
        /// </param>
        public int SetImageMaskCMYK( double FromC, double FromM, double FromY, double FromK, double ToC, double ToM, double ToY, double ToK )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2684 );
          // The eight values are forwarded in C, M, Y, K order for From and then for To.
          return nativeDocument.SetImageMaskCMYK( sessionId, FromC, FromM, FromY, FromK, ToC, ToM, ToY, ToK );
        }
        #endregion

        /// <summary>
        /// Sets the mask to be used with the image.
        /// </summary>
        #region SetImageMaskFromImage
        /// <param name="ImageID">(<b>Input</b>) Image to use as the mask. Use 0 (Zero) to indicate that no mask image should be used.
        /// </param>
        public int SetImageMaskFromImage( int ImageID )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2688 );
          // Per the parameter docs, an ImageID of 0 means no mask image.
          return nativeDocument.SetImageMaskFromImage( sessionId, ImageID );
        }
        #endregion

        /// <summary>
        /// Sets the Optional Content Group that subsequently drawn images are part of.
        /// </summary>
        #region SetImageOptional
        /// <param name="OptionalContentGroupID">(<b>Input</b>) 
        /// <para>Index of the Optional Content Group this image shall be a part of.</para> 
        /// <br/>The available values are:
        /// <br/> > 0    the image is part of OCG referenced by OptionalContentGroupID (created with AddOptionalContentGroup).
        /// </param>
        public int SetImageOptional( int OptionalContentGroupID )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2692 );
          return nativeDocument.SetImageOptional( sessionId, OptionalContentGroupID );
        }
        #endregion
        

        /// <summary>
        /// Defines the default resolution to be used during the next AddImage, SetPageContentImage, SetPDFPageContentImage or 
        /// StampPDFPageImageFile call. An image will be drawn as if its resolution was the given value. If you need to change the resolution for 
        /// more than one AddImage call, you can change it by calling SetImageResolution prior to the next AddImage call.
        /// </summary>
        #region SetImageResolution
        /// <param name="Horizontal">(<b>Input</b>) New horizontal resolution.
        /// </param><param name="Vertical">(<b>Input</b>) New vertical resolution.
        /// </param><param name="Units">(<b>Input</b>) 
        /// <para>New resolution unit system.
        /// <br>      Constant/Value      Description</br> 
        /// <br>rUNIT_INCH     2     Resolution units are expressed in inches.</br> 
        /// <br>rUNIT_MM     3     Resolution units are expressed in millimeters.</br> 
        /// </para></param>
        public int SetImageResolution( int Horizontal, int Vertical, int Units )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2696 );
          // Units takes the same unit codes as SetMeasurementUnits: 2 for inches and 3 for
          // millimetres.
          return nativeDocument.SetImageResolution( sessionId, Horizontal, Vertical, Units );
        }
        #endregion

        /// <summary>
        /// Sets information in the PDF document information such Title, Subject, Author etc.
        /// </summary>
        #region SetInformation
        /// <param name="Key">(<b>Input</b>) Document information index.
        /// </param><param name="NewValue">(<b>Input</b>) New document information string. 
        /// </param>
        public int SetInformation( int Key, string NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2700 );
          // Key is an index into the document information entries, not the entry's name.
          return nativeDocument.SetInformation( sessionId, Key, NewValue );
        }
        #endregion

        /// <summary>
        /// Defines the JPEG Quality to be used during the next AddImage, SetPageContentImage, SetPDFPageContentImage or StampPDFPageImageFile call.
        /// </summary>
        #region SetJPEGQuality
        /// <param name="Quality">(<b>Input</b>) The JPEG quality is a percentage quality. 75 represents an image at 75% quality.
        /// </param>
        public int SetJPEGQuality( int Quality )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2704 );
          // Quality is a percentage. For example, 75 asks for 75% quality.
          return nativeDocument.SetJPEGQuality( sessionId, Quality );
        }
        #endregion

        /// <summary>
        /// Specifies a PDF Javascript mode to either insert/overwrite/load an existing JavaScript string block that is to be output when 
        /// the PDF is completed.
        /// </summary>
        #region SetJavaScriptMode
        /// <param name="JSMode">(<b>Input</b>) 
        /// <para>
        /// Filter mode to apply.
        /// <br> Constant/Value       Description</br> 
        /// <br>RS_JS_ADDITIVE    1     Specifies that SetJavaScript should add the given JavaScript string to the grand PDF JavaScript string for this document.</br> 
        /// <br>RS_JS_OVER    2     Overwrite grand PDF JavaScript string block from this point onwards for this document.</br> 
        /// <br>RS_JS_LOAD    3     Load existing JavaScript string if one is already present for this document. The default action.</br> 
        /// </para></param>
        public int SetJavaScriptMode( int JSMode )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2708 );
          // JSMode is 1 to add, 2 to overwrite or 3 to load. Per the docs above, 3 is the default.
          return nativeDocument.SetJavaScriptMode( sessionId, JSMode );
        }
        #endregion

        /// <summary>
        /// Specifies a font kerning pair adjustment to take place in the text.
        /// </summary>
        #region SetKerning
        /// <param name="CharPair">(<b>Input</b>) Defines the character pairing to have the adjustment, i.e. VA .
        /// </param><param name="Adjustment">(<b>Input</b>) Adjusts the spacing between two specified characters.
        /// </param>
        public int SetKerning( string CharPair, int Adjustment )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2712 );
          // CharPair is the two-character pair, for example "VA", and Adjustment is its spacing
          // change.
          return nativeDocument.SetKerning( sessionId, CharPair, Adjustment );
        }
        #endregion

        /// <summary>
        /// Changes the end caps of subsequently drawn lines, dashes and arcs.
        /// </summary>
        #region SetLineCap
        /// <param name="LineCap">(<b>Input</b>) 
        /// <para>New line-end style
        /// <br> Constant/Value       Description</br> 
        /// <br>LINECAP_BUTT    0     The line will be squared off at its endpoint. No additional pixels are drawn beyond its endpoint.
        /// </br> 
        /// <br>LINECAP_ROUND    1     The line will have a half-circle drawn at its end.
        /// </br> 
        /// <br>LINECAP_SQUARE    2     The line will have a half-square drawn at its end.
        /// </br> 
        /// </para></param>
        public int SetLineCap( int LineCap )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2716 );
          // LineCap is 0 for butt, 1 for round or 2 for square. It affects lines drawn after this
          // call.
          return nativeDocument.SetLineCap( sessionId, LineCap );
        }
        #endregion

        /// <summary>
        /// Defines the color in RGB of subsequently drawn lines.
        /// </summary>
        #region SetLineColor
        /// <param name="Red">(<b>Input</b>) New red value used sets the colour of subsequently drawn lines, dashes and arcs. .
        /// </param><param name="Green">(<b>Input</b>) New green value.
        /// </param><param name="Blue">(<b>Input</b>) New blue value.
        /// </param>
        public int SetLineColor( double Red, double Green, double Blue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2720 );
          return nativeDocument.SetLineColor( sessionId, Red, Green, Blue );
        }
        #endregion

        /// <summary>
        /// Defines the color in CMYK of subsequently drawn lines.
        /// </summary>
        #region SetLineColorCMYK
        /// <param name="C">(<b>Input</b>) New C value used sets the colour of subsequently drawn lines, dashes and arcs. .
        /// </param><param name="M">(<b>Input</b>) New M value.
        /// </param><param name="Y">(<b>Input</b>) New Y value.
        /// </param><param name="K">(<b>Input</b>) New K value.
        /// </param>
        public int SetLineColorCMYK( double C, double M, double Y, double K )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2724 );
          return nativeDocument.SetLineColorCMYK( sessionId, C, M, Y, K );
        }
        #endregion

        /// <summary>
        /// Defines a new Separation color and Tint value for the path.
        /// </summary>
        #region SetLineColorSep
        /// <param name="ColorName">(<b>Input</b>) Name of Separation Color space.
        /// </param><param name="Tint">(<b>Input</b>) A tint value between 0.0 (No Tint) and 1.0 (Full Tint).
        /// </param>
        public int SetLineColorSep( string ColorName, double Tint )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2728 );
          // Per the docs above, Tint runs from 0.0 for no tint to 1.0 for full tint.
          return nativeDocument.SetLineColorSep( sessionId, ColorName, Tint );
        }
        #endregion

        /// <summary>
        /// A line dash effect is established for all subsequently drawn lines.
        /// </summary>
        #region SetLineDash
        /// <param name="DashOn">(<b>Input</b>) Number of points on.
        /// </param><param name="DashOff">(<b>Input</b>) Number of points off.
        /// </param>
        public int SetLineDash( double DashOn, double DashOff )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2732 );
          // For example, DashOn 3 and DashOff 2 draw 3 points, skip 2 points, and repeat.
          return nativeDocument.SetLineDash( sessionId, DashOn, DashOff );
        }
        #endregion

        /// <summary>
        /// A line dash effect is established for all subsequently drawn lines.
        /// </summary>
        #region SetLineDashEx
        /// <param name="DashValues"> (<b>Input</b>) Number of points for each dash.
        /// </param>
        public int SetLineDashEx( string DashValues )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2736 );
          // DashValues carries the whole dash pattern as one string. Use it when the two-value
          // SetLineDash is not enough.
          return nativeDocument.SetLineDashEx( sessionId, DashValues );
        }
        #endregion

        /// <summary>
        /// Changes the line joining style.
        /// </summary>
        #region SetLineJoin
        /// <param name="LineJoin">(<b>Input</b>) 
        /// <para>New line-end style
        /// <br> Constant/Value       Description</br> 
        /// <br>LINEJOIN_MITER    0     The outer edges of two lines are extended until they meet at an angle. 
        /// If the angle between the lines is too small (like 15 degrees or less), then miter joining results in an unusually long spike joining the 
        /// two lines.</br> 
        /// <br>LINEJOIN_ROUND    1     A circular arc is drawn between the outer edges of the two lines. The center of the circular arc is located 
        /// at the point of intersection between the two lines. The diameter of the circle is equal t othe line width, which makes the outer edges of 
        /// the circular arc and the outer lines touch.</br> 
        /// <br>LINEJOIN_BEVEL    2     The outer edges of the lines are joined with a straight line segment.</br> 
        /// </para></param>
        public int SetLineJoin( int LineJoin )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2740 );
          // LineJoin is 0 for miter, 1 for round or 2 for bevel.
          return nativeDocument.SetLineJoin( sessionId, LineJoin );
        }
        #endregion

        /// <summary>
        /// Defines a shader pattern to be used in subsequent line drawing operations.
        /// </summary>
        #region SetLineShader
        /// <param name="ShaderName">(<b>Input</b>) Name of shader pattern previously added with AddShading in the document's page resource 
        /// dictionary.
        /// </param>
        public int SetLineShader( string ShaderName )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2744 );
          // The shader must already have been added with AddShading, and is referred to by that
          // name.
          return nativeDocument.SetLineShader( sessionId, ShaderName );
        }
        #endregion

        /// <summary>
        /// Sets the weight for all subsequently drawn lines. The width of a line is determined by the CTM in place when StrokePath is called .
        /// </summary>
        #region SetLineWidth
        /// <param name="LineWidth">(<b>Input</b>) Line width in points.
        /// </param>
        public int SetLineWidth( double LineWidth )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2748 );
          // The width is in points. Its final size depends on the CTM in place when StrokePath is
          // called.
          return nativeDocument.SetLineWidth( sessionId, LineWidth );
        }
        #endregion

        /// <summary>
        /// Set the style of the markup annotation.
        /// </summary>
        #region SetMarkupAnnotStyle
        /// <param name="Index">(<b>Input</b>) Annotation index.
        /// </param><param name="Red">(<b>Input</b>) Red value.
        /// </param><param name="Green">(<b>Input</b>) Green value.
        /// </param><param name="Blue">(<b>Input</b>) Blue value.
        /// </param><param name="Transparency">(<b>Input</b>) Transparency value.
        /// </param>
        public int SetMarkupAnnotStyle( int Index, double Red, double Green, double Blue, double Transparency )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2752 );
          return nativeDocument.SetMarkupAnnotStyle( sessionId, Index, Red, Green, Blue, Transparency );
        }
        #endregion

        /// <summary>
        /// Set the count of the Bounding array of the measurement dictionary of a viewport dictionary object.
        /// Use this function to increment the number of linear units recorded in the measure dictionary.<br/>
        /// Use SetMeasureDictBoundsItem to fill this newly allocated space.
        /// </summary>
        #region SetMeasureDictBoundsCount
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="NewCount">(<b>Input</b>) New count of bounds array items. (Left and Right count as one item).
        /// </param>
        public int SetMeasureDictBoundsCount( int MeasureDictID, int NewCount )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2756 );
          // Set the count before filling items with SetMeasureDictBoundsItem. A Left and Right
          // pair counts as one item.
          return nativeDocument.SetMeasureDictBoundsCount( sessionId, MeasureDictID, NewCount );
        }
        #endregion

        /// <summary>
        /// Set the content of the Bounds array in the viewport's measurement dictionary.<br/>
        /// Use SetMeasureDictBoundsCount to increment the number of linear units recorded in the array.
        /// </summary>
        #region SetMeasureDictBoundsItem
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="ItemIndex">(<b>Input</b>) Position of item. Count starts from 1.
        /// </param><param name="NewValue">(<b>Input</b>) New bounds item.
        /// </param>
        public int SetMeasureDictBoundsItem( int MeasureDictID, int ItemIndex, double NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2760 );
          // Both MeasureDictID and ItemIndex start from 1, not 0.
          return nativeDocument.SetMeasureDictBoundsItem( sessionId, MeasureDictID, ItemIndex, NewValue );
        }
        #endregion

        /// <summary>
        /// Sets the CO (coordinate system) item in the viewport's Measurement dictionary.
        /// </summary>
        #region SetMeasureDictCoordinateSystem
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="CoordinateSystemID">(<b>Input</b>) Coordinate system to use as one of:
        /// <para>mCOORDINATES_PAGE         Coordinate system specified in 8.3.2, "Common Data Structures" from PDF32000-2008.</para>
        /// <para>mCOORDINATES_PAGE_ROTATED Coordinate system specified in 8.3.3, "Viewport Coordinate System" from PDF32000-2008.</para>
        /// <para>mCOORDINATES_WGS84        Coordinate system specified in 8.3.4, "Geospatial Coordinate System" from PDF32000-2008.</para>
        /// </param>
        public int SetMeasureDictCoordinateSystem( int MeasureDictID, int CoordinateSystemID )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2764 );
          return nativeDocument.SetMeasureDictCoordinateSystem( sessionId, MeasureDictID, CoordinateSystemID );
        }
        #endregion

        /// <summary>
        /// Set the count of the Geospatial Points array of the measurement dictionary in a viewport dictionary object.
        /// Use this function to increment the number of linear units recorded in the measure dictionary. Use SetMeasureDictGPTSItem to fill this newly allocated space.
        /// </summary>
        #region SetMeasureDictGPTSCount
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="NewCount">(<b>Input</b>) New count of bounds array items. (Left and Right count as one item).
        /// </param>
        public int SetMeasureDictGPTSCount( int MeasureDictID, int NewCount )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2768 );
          // Set the count before filling items with SetMeasureDictGPTSItem.
          return nativeDocument.SetMeasureDictGPTSCount( sessionId, MeasureDictID, NewCount );
        }
        #endregion

        /// <summary>
        /// Set the content of the Geospatial Points array in the viewport's measurement dictionary.
        /// Use SetMeasureDictGPTSCount to increment the number of linear units recorded in the array.
        /// </summary>
        #region SetMeasureDictGPTSItem
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="ItemIndex">(<b>Input</b>) Position of item. Count starts from 1.
        /// </param><param name="NewValue">(<b>Input</b>) New bounds item.
        /// </param>
        public int SetMeasureDictGPTSItem( int MeasureDictID, int ItemIndex, double NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2772 );
          // MeasureDictID and ItemIndex both start from 1.
          return nativeDocument.SetMeasureDictGPTSItem( sessionId, MeasureDictID, ItemIndex, NewValue );
        }
        #endregion

        /// <summary>
        /// Set the count of the Local Point array of the measurement dictionary in a viewport dictionary.
        /// Use this function to increment the number of linear units recorded in the measure dictionary.
        /// Use SetMeasureDictLPTSItem to fill this newly allocated space.
        /// </summary>
        #region SetMeasureDictLPTSCount
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="NewCount">(<b>Input</b>) New count of bounds array items. (Left and Right count as one item).
        /// </param>
        public int SetMeasureDictLPTSCount( int MeasureDictID, int NewCount )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2776 );
          // Set the count before filling items with SetMeasureDictLPTSItem.
          return nativeDocument.SetMeasureDictLPTSCount( sessionId, MeasureDictID, NewCount );
        }
        #endregion

        /// <summary>
        /// Set the content of the Local Point array in the viewport's measurement dictionary.
        /// Use SetMeasureDictLPTSCount to increment the number of linear units recorded in the array.
        /// </summary>
        #region SetMeasureDictLPTSItem
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="ItemIndex">(<b>Input</b>) Position of item. Count starts from 1.
        /// </param><param name="NewValue">(<b>Input</b>) New bounds item.
        /// </param>
        public int SetMeasureDictLPTSItem( int MeasureDictID, int ItemIndex, double NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2780 );
          // MeasureDictID and ItemIndex both start from 1.
          return nativeDocument.SetMeasureDictLPTSItem( sessionId, MeasureDictID, ItemIndex, NewValue );
        }
        #endregion

        /// <summary>
        /// Sets a measure dictionary's PDU fields.
        /// </summary>
        #region SetMeasureDictPDU
        /// <param name="MeasureDictID">(<b>Input</b>) Position of measure dictionary. Count starts from 1.
        /// </param><param name="LinearUnit">(<b>Input</b>) New Linear unit to use as one of:
        /// <para>mDISTANCE_UNIT_METRES      Metres.</para>
        /// <para>mDISTANCE_UNIT_KILOMETRES  Kilometres.</para>
        /// <para>mDISTANCE_UNIT_FEET        Feet.</para>
        /// <para>mDISTANCE_UNIT_YARDS       Yards.</para>
        /// <para>mDISTANCE_UNIT_STATUTE_MILES Statute miles.</para>
        /// <para>mDISTANCE_UNIT_NAUTICAL_MILES Nautical miles.</para>
        /// </param><param name="AreaUnit">(<b>Input</b>) New Area unit to use as one of:
        /// <para>mDISTANCE_UNIT_METRES      Metres.</para>
        /// <para>mDISTANCE_UNIT_KILOMETRES  Kilometres.</para>
        /// <para>mDISTANCE_UNIT_FEET        Feet.</para>
        /// <para>mDISTANCE_UNIT_YARDS       Yards.</para>
        /// <para>mDISTANCE_UNIT_STATUTE_MILES Statute miles.</para>
        /// <para>mDISTANCE_UNIT_NAUTICAL_MILES Nautical miles.</para>
        /// </param><param name="AngularUnit">(<b>Input</b>) New Angular unit to use as one of:
        /// <para>mANGLE_UNIT_DEGREES_DECIMAL DegreesDecimal.</para>
        /// <para>mANGLE_UNIT_RADIANS    Radians.</para>
        /// </param>
        public int SetMeasureDictPDU( int MeasureDictID, int LinearUnit, int AreaUnit, int AngularUnit )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2784 );
          // The three unit codes are passed in linear, area, angular order.
          return nativeDocument.SetMeasureDictPDU( sessionId, MeasureDictID, LinearUnit, AreaUnit, AngularUnit );
        }
        #endregion

        /// <summary>
        /// Defines the methodology that the library shall use to position items during the PDF creation process and
        /// work with printer units.
        /// </summary>
        #region SetMeasurementUnits
        /// <param name="MeasurementUnits">(<b>Input</b>) 
        /// <para>New measurement Units to use when generating the ouput PDF.
        /// <br>      Constant/Value      Description</br> 
        /// <br>rUNIT_INCH      2     Inches as preferred by Microsoft Windows based printing systems.</br> 
        /// <br>rUNIT_MM      3     Millimeters as preferred by non-Microsoft printer and PDF systems.</br> 
        /// </para></param>
        public int SetMeasurementUnits( int MeasurementUnits )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2788 );
          // MeasurementUnits is 2 for inches or 3 for millimetres.
          return nativeDocument.SetMeasurementUnits( sessionId, MeasurementUnits );
        }
        #endregion

        /// <summary>
        /// Sets the NeedAppearances flag to a new value prior to completion of PDF file.
        /// </summary>
        #region SetNeedAppearances
        /// <param name="NewValue">(<b>Input</b>) Sets the NeedAppearances flag to a new value.
        /// </param>
        public int SetNeedAppearances( int NewValue )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2792 );
          // Per the summary above, this must be called before the PDF file is completed.
          return nativeDocument.SetNeedAppearances( sessionId, NewValue );
        }
        #endregion

        /// <summary>
        /// Sets an object in the object list from a string.
        /// </summary>
        #region SetObjectFromString
        /// <param name="ObjectNumber">(<b>Input</b>) Defines the object number to overwrite.
        /// </param><param name="Source">(<b>Input</b>) New object source.
        /// </param>
        public int SetObjectFromString( int ObjectNumber, byte[] Source )
        {
          // Returns before pinning when the engine is not loaded, so no handle or engine buffer is
          // created on this path.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2796 );
          // Pin the array so its address stays fixed for the copy into the engine buffer. Source
          // must not be null, because its Length is read next.
          GCHandle hSource = GCHandle.Alloc( Source, GCHandleType.Pinned );
          // Allocate an engine-side buffer sized to the raw object bytes. The bytes are passed as
          // given, with no text encoding applied here.
          IntPtr pSource = nativeDocument.ReturnObject( sessionId, Source.Length );
          // Copy the pinned bytes into the engine buffer. The same Source.Length is used for both
          // the allocation and the copy.
          nativeDocument.ExchangeObject( sessionId, pSource, hSource.AddrOfPinnedObject(), Source.Length );
          // ObjectNumber selects which entry in the object list is overwritten from the buffer.
          // This result code is the one returned to the caller.
          int Done = nativeDocument.SetObjectFromObject( sessionId, ObjectNumber, pSource );
          // Release the engine buffer after the object has been set, pairing it with the
          // ReturnObject call above.
          int ReleasePDFObject = nativeDocument.ReleaseObject( sessionId, pSource );
          // Unpin last, after every engine call that reads from the pinned address has finished.
          hSource.Free();
          return Done;
        }
        #endregion

        /// <summary>
        /// Defines how the buffered PDF document will open within the document viewing environment.
        /// </summary>
        #region SetOpenActionDestination
        /// <param name="OpenPage">(<b>Input</b>) Specifies the 1-based page number to display when the document is opened. 
        /// </param><param name="Zoom">(<b>Input</b>) Specifies the percentage zoom to use with the target page upon opening.
        /// <br/>Value            Description
        /// <br/> -1            Use the viewers current zoom as per user preferences.
        /// <br/> 0              Maintain the zoom set within the document.
        /// <br/> &gt;0     Any number greater than zero specifies the absolute zoom level in which to open the document.
        /// </param>
        public int SetOpenActionDestination( int OpenPage, int Zoom )
        {
          // Engine-not-loaded guard. The key here is 2804, eight above SetObjectFromString's 2796.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2804 );
          // OpenPage starts from 1. For Zoom, -1 uses the viewer's preference, 0 keeps the
          // document's zoom, and a value above 0 is an absolute percentage.
          return nativeDocument.SetOpenActionDestination( sessionId, OpenPage, Zoom );
        }
        #endregion

        /// <summary>
        /// Defines the options for how the buffered PDF document will open within the document viewing environment including the 
        /// area of the document to display.
        /// </summary>
        #region SetOpenActionDestinationFull
        /// <param name="OpenPage">(<b>Input</b>) Specifies the 1-based page number to display when the document is opened. 
        /// </param><param name="Zoom">(<b>Input</b>) Specifies the percentage zoom to use with the target page upon opening.
        /// <para>Value            Description</para>
        /// <para> -1            Use the viewers current zoom as per user preferences.</para>
        /// <para> 0              Maintain the zoom set within the document.</para>
        /// <para> &gt;0     Any number greater than zero specifies the absolute zoom level in which to open the document.</para>
        /// </param><param name="DestType">(<b>Input</b>) Sets the destination type of the OpenAction.
        /// <para>Value             Description</para>
        /// <para> 0     Undefined Open PDF in its current view state.</para>
        /// <para> 1     XYZ       Set left and top position with zoom.</para>
        /// <para> 2     FIT       Fit page to viewable area.</para>
        /// <para> 3     FITH      Fit page width to viewable area.</para>
        /// <para> 4     FITV      Fit page height to viewable area.</para>
        /// <para> 5     FITR      Fit  rectangle Left, Top, Right, Bottom to viewable area.</para>
        /// <para> 6     FITB      Fit page bounding box to viewable area.</para>
        /// <para> 7     FITBH     Fit page bounding box width to viewable area.</para>
        /// <para> 8     FITBV     Fit page bounding box height to viewable area.</para>
        /// </param><param name="Left">(<b>Input</b>) Optional parameter to set as part of XYZ, FITR destination types.
        /// </param><param name="Top">(<b>Input</b>) Optional parameter to set as part of XYZ destination types.
        /// </param><param name="Right">(<b>Input</b>) Optional parameter to set as part of FITR destination types.
        /// </param><param name="Bottom">(<b>Input</b>) Optional parameter set as part of FITR destination types.
        /// </param>
        public int SetOpenActionDestinationFull( int OpenPage, int Zoom, int DestType, double Left, double Top, double Right, double Bottom )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2808 );
          // Which of Left, Top, Right and Bottom take effect depends on DestType. For example, XYZ
          // (1) uses Left and Top, and FITR (5) uses all four.
          return nativeDocument.SetOpenActionDestinationFull( sessionId, OpenPage, Zoom, DestType, Left, Top, Right, Bottom );
        }
        #endregion

        /// <summary>
        /// Sets the OpenAction JavaScript to the given JavaScript statement.
        /// </summary>
        #region SetOpenActionJavaScript
        /// <param name="JavaScript">(<b>Input</b>) JavaScript snippet to use as OpenAction.
        /// </param>
        public int SetOpenActionJavaScript( string JavaScript )
        {
          // Engine-not-loaded guard with this method's own result key.
          if( nativeDocument == null ) return ResourceReader.ReadInt32( 2812 );
          // The snippet becomes the document's OpenAction and is passed on without change.
          return nativeDocument.SetOpenActionJavaScript( sessionId, JavaScript );
        }
        #endregion

    }

}
