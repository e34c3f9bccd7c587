/*
 * Exposes table, text, temp-file and signing settings as public methods that all follow one
 * pattern. If nativeDocument is null, a method makes no call and returns the int that
 * ResourceReader.ReadInt32 gives for a key of its own. Otherwise it passes three things to an
 * invoker class and returns that invoker's int result unchanged: the matching Pointer member of
 * nativeDocument, the sessionId field, and the caller's arguments in declared order. No method
 * checks, clamps or converts an argument, and none writes a field, so this code sets no order
 * between calls. Methods with the same parameter types share one invoker class.
 */
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
	public partial class PDFLibrary
	{
		/// <summary>
		/// nativeDocument being null is the only guard in each method. The fallback key is 3008
		/// here and differs for every method in the file, rising by four per method down to 3204 in
		/// SetTextWordSpacing.
		/// </summary>
		public int SetSignProcessSubFilter(int SignProcessID, int SubFilter)
		{
			bool flag = this.nativeDocument == null;
			// The flag and result locals only split the two paths so that both end at the single
			// return below.
			int result;
			if (flag)
			{
				// On this path nothing is sent onward, so SignProcessID and SubFilter are ignored
				// and have no effect.
				result = ResourceReader.ReadInt32(3008);
			}
			else
			{
				// InstanceHolder0912 is also the invoker for SetTextExtractionOptions, which has
				// the same two-int shape after the session id.
				result = InstanceHolder0912.Invoke(this.nativeDocument.SetSignProcessSubFilterPointer, this.sessionId, SignProcessID, SubFilter);
			}
			return result;
		}

		/// <summary>
		/// Mode goes through StringArgCalls, the invoker shared by every single-string setter here:
		/// SetTempFile, SetTempPath and SetTextShader as well. Mode is not checked for null or
		/// empty before the call.
		/// </summary>
		public int SetTabOrderMode(string Mode)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3012);
			}
			else
			{
				result = StringArgCalls.Invoke(this.nativeDocument.SetTabOrderModePointer, this.sessionId, Mode);
			}
			return result;
		}

		/// <summary>
		/// Shares SingletonHolder29 with SetTableThinBorders because both take int, int and three
		/// doubles. Red, Green and Blue are forwarded with no range check or scaling.
		/// </summary>
		public int SetTableBorderColor(int TableID, int BorderIndex, double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3016);
			}
			else
			{
				result = SingletonHolder29.Invoke(this.nativeDocument.SetTableBorderColorPointer, this.sessionId, TableID, BorderIndex, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// The CMYK form of SetTableBorderColor. InstanceHolder0172 covers the two-int, four-double
		/// shape, also used by SetTableThinBordersCMYK.
		/// </summary>
		public int SetTableBorderColorCMYK(int TableID, int BorderIndex, double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3020);
			}
			else
			{
				result = InstanceHolder0172.Invoke(this.nativeDocument.SetTableBorderColorCMYKPointer, this.sessionId, TableID, BorderIndex, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// NewWidth is forwarded as given, so a zero or negative width reaches the invoker
		/// unchanged.
		/// </summary>
		public int SetTableBorderWidth(int TableID, int BorderIndex, double NewWidth)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3024);
			}
			else
			{
				result = SingletonHolder079.Invoke(this.nativeDocument.SetTableBorderWidthPointer, this.sessionId, TableID, BorderIndex, NewWidth);
			}
			return result;
		}

		/// <summary>
		/// The cell range is four ints, for example FirstRow 1, FirstColumn 1, LastRow 3,
		/// LastColumn 2. This code neither checks that each first value is at most its last value
		/// nor swaps them when reversed.
		/// </summary>
		public int SetTableCellAlignment(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int NewCellAlignment)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3028);
			}
			else
			{
				// NewCellAlignment travels as a plain int after the range, with no mapping to
				// another value on this side.
				result = InstanceHolder0742.Invoke(this.nativeDocument.SetTableCellAlignmentPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, NewCellAlignment);
			}
			return result;
		}

		/// <summary>
		/// Same range parameters as SetTableCellAlignment, followed by three colour doubles.
		/// SingletonHolder0394 is shared with SetTableCellTextColor, which has the identical
		/// signature.
		/// </summary>
		public int SetTableCellBackgroundColor(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3032);
			}
			else
			{
				result = SingletonHolder0394.Invoke(this.nativeDocument.SetTableCellBackgroundColorPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// SlotHolder044 takes the four range ints plus four CMYK doubles and is shared with
		/// SetTableCellTextColorCMYK.
		/// </summary>
		public int SetTableCellBackgroundColorCMYK(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3036);
			}
			else
			{
				result = SlotHolder044.Invoke(this.nativeDocument.SetTableCellBackgroundColorCMYKPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// BorderIndex comes after the cell range here, whereas SetTableBorderColor takes it
		/// straight after TableID. The call passes arguments by position, so swapping two ints in
		/// it would still compile but send wrong values.
		/// </summary>
		public int SetTableCellBorderColor(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3040);
			}
			else
			{
				result = SingletonHolder0745.Invoke(this.nativeDocument.SetTableCellBorderColorPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, BorderIndex, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// The CMYK form of SetTableCellBorderColor, with its own invoker SingletonHolder1436 for
		/// six ints and four doubles.
		/// </summary>
		public int SetTableCellBorderColorCMYK(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3044);
			}
			else
			{
				result = SingletonHolder1436.Invoke(this.nativeDocument.SetTableCellBorderColorCMYKPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, BorderIndex, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// InstanceHolder014 serves both this method and SetTableCellPadding, since both take six
		/// ints and one double.
		/// </summary>
		public int SetTableCellBorderWidth(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double NewWidth)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3048);
			}
			else
			{
				result = InstanceHolder014.Invoke(this.nativeDocument.SetTableCellBorderWidthPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, BorderIndex, NewWidth);
			}
			return result;
		}

		/// <summary>
		/// Unlike the range setters, this addresses one cell by RowNumber and ColumnNumber.
		/// HTMLText is handed to Holder029 with no escaping, trimming or null check here.
		/// </summary>
		public int SetTableCellContent(int TableID, int RowNumber, int ColumnNumber, string HTMLText)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3052);
			}
			else
			{
				result = Holder029.Invoke(this.nativeDocument.SetTableCellContentPointer, this.sessionId, TableID, RowNumber, ColumnNumber, HTMLText);
			}
			return result;
		}

		/// <summary>
		/// Sets padding per BorderIndex over a cell range through the same invoker as
		/// SetTableCellBorderWidth. Only the Pointer member and key 3056 differ between the two.
		/// </summary>
		public int SetTableCellPadding(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, int BorderIndex, double NewPadding)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3056);
			}
			else
			{
				result = InstanceHolder014.Invoke(this.nativeDocument.SetTableCellPaddingPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, BorderIndex, NewPadding);
			}
			return result;
		}

		/// <summary>
		/// Only the fallback key and the Pointer member set this apart from
		/// SetTableCellBackgroundColor; the invoker and argument list are the same.
		/// </summary>
		public int SetTableCellTextColor(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3060);
			}
			else
			{
				result = SingletonHolder0394.Invoke(this.nativeDocument.SetTableCellTextColorPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// The CMYK counterpart of SetTableCellTextColor, sharing SlotHolder044 with
		/// SetTableCellBackgroundColorCMYK.
		/// </summary>
		public int SetTableCellTextColorCMYK(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3064);
			}
			else
			{
				result = SlotHolder044.Invoke(this.nativeDocument.SetTableCellTextColorCMYKPointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// SingletonHolder0944 is used only here in this file, for four range ints and one double.
		/// </summary>
		public int SetTableCellTextSize(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn, double NewTextSize)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3068);
			}
			else
			{
				result = SingletonHolder0944.Invoke(this.nativeDocument.SetTableCellTextSizePointer, this.sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn, NewTextSize);
			}
			return result;
		}

		/// <summary>
		/// Shares InstanceHolder1163 with SetTableRowHeight, since both take three ints and a
		/// double. FirstColumn and LastColumn go out unchecked.
		/// </summary>
		public int SetTableColumnWidth(int TableID, int FirstColumn, int LastColumn, double NewWidth)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3072);
			}
			else
			{
				result = InstanceHolder1163.Invoke(this.nativeDocument.SetTableColumnWidthPointer, this.sessionId, TableID, FirstColumn, LastColumn, NewWidth);
			}
			return result;
		}

		/// <summary>
		/// Mirrors SetTableColumnWidth for rows: same invoker, with FirstRow and LastRow in the
		/// positions where the column bounds go.
		/// </summary>
		public int SetTableRowHeight(int TableID, int FirstRow, int LastRow, double NewHeight)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3076);
			}
			else
			{
				result = InstanceHolder1163.Invoke(this.nativeDocument.SetTableRowHeightPointer, this.sessionId, TableID, FirstRow, LastRow, NewHeight);
			}
			return result;
		}

		/// <summary>
		/// ThinBorders is an int passed in the slot where SetTableBorderColor passes BorderIndex,
		/// through the same SingletonHolder29 invoker.
		/// </summary>
		public int SetTableThinBorders(int TableID, int ThinBorders, double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3080);
			}
			else
			{
				result = SingletonHolder29.Invoke(this.nativeDocument.SetTableThinBordersPointer, this.sessionId, TableID, ThinBorders, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// The CMYK form of SetTableThinBorders, reusing InstanceHolder0172 like
		/// SetTableBorderColorCMYK.
		/// </summary>
		public int SetTableThinBordersCMYK(int TableID, int ThinBorders, double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3084);
			}
			else
			{
				result = InstanceHolder0172.Invoke(this.nativeDocument.SetTableThinBordersCMYKPointer, this.sessionId, TableID, ThinBorders, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// FileName is not checked, trimmed or resolved to a full path here; it goes straight to
		/// StringArgCalls.
		/// </summary>
		public int SetTempFile(string FileName)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3088);
			}
			else
			{
				result = StringArgCalls.Invoke(this.nativeDocument.SetTempFilePointer, this.sessionId, FileName);
			}
			return result;
		}

		/// <summary>
		/// NewPath is forwarded as given, so a missing trailing separator or a relative path is not
		/// corrected on this side.
		/// </summary>
		public int SetTempPath(string NewPath)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3092);
			}
			else
			{
				result = StringArgCalls.Invoke(this.nativeDocument.SetTempPathPointer, this.sessionId, NewPath);
			}
			return result;
		}

		/// <summary>
		/// SingletonHolder0762 is the invoker for every single-int setter in this file:
		/// SetTextAlign, SetTextHighlight, SetTextMode and SetTextUnderline.
		/// </summary>
		public int SetTextAlign(int TextAlign)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3096);
			}
			else
			{
				result = SingletonHolder0762.Invoke(this.nativeDocument.SetTextAlignPointer, this.sessionId, TextAlign);
			}
			return result;
		}

		/// <summary>
		/// SelfTypedHolder064 carries every single-double setter here, including CharSpacing, rise,
		/// scaling, size, spacing, word gap and the underline distance and width.
		/// </summary>
		public int SetTextCharSpacing(double CharSpacing)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3100);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextCharSpacingPointer, this.sessionId, CharSpacing);
			}
			return result;
		}

		/// <summary>
		/// Marker092 handles the three-double RGB setters for text, highlight and underline colour
		/// alike.
		/// </summary>
		public int SetTextColor(double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3104);
			}
			else
			{
				result = Marker092.Invoke(this.nativeDocument.SetTextColorPointer, this.sessionId, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// InstanceHolder0403 takes four doubles and serves the CMYK text, highlight and underline
		/// colours as well as SetTextExtractionArea.
		/// </summary>
		public int SetTextColorCMYK(double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3108);
			}
			else
			{
				result = InstanceHolder0403.Invoke(this.nativeDocument.SetTextColorCMYKPointer, this.sessionId, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// Holder094 takes a string and a double. It is shared by the three Sep colour setters and
		/// by SetTextUnderlineCustomDash.
		/// </summary>
		public int SetTextColorSep(string ColorName, double Tint)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3112);
			}
			else
			{
				result = Holder094.Invoke(this.nativeDocument.SetTextColorSepPointer, this.sessionId, ColorName, Tint);
			}
			return result;
		}

		/// <summary>
		/// Left, Top, Width and Height go out in that order, with no check that Width or Height is
		/// positive.
		/// </summary>
		public int SetTextExtractionArea(double Left, double Top, double Width, double Height)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3116);
			}
			else
			{
				result = InstanceHolder0403.Invoke(this.nativeDocument.SetTextExtractionAreaPointer, this.sessionId, Left, Top, Width, Height);
			}
			return result;
		}

		/// <summary>
		/// OptionID and NewValue are passed as a raw pair; which option IDs are accepted is not
		/// decided in this code.
		/// </summary>
		public int SetTextExtractionOptions(int OptionID, int NewValue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3120);
			}
			else
			{
				result = InstanceHolder0912.Invoke(this.nativeDocument.SetTextExtractionOptionsPointer, this.sessionId, OptionID, NewValue);
			}
			return result;
		}

		/// <summary>
		/// Holder142 is used only here: one int Options, then the Horizontal and Vertical doubles
		/// in that order.
		/// </summary>
		public int SetTextExtractionScaling(int Options, double Horizontal, double Vertical)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3124);
			}
			else
			{
				result = Holder142.Invoke(this.nativeDocument.SetTextExtractionScalingPointer, this.sessionId, Options, Horizontal, Vertical);
			}
			return result;
		}

		/// <summary>
		/// NewWordGap reaches the invoker unchanged, so a zero or negative gap is not rejected
		/// here.
		/// </summary>
		public int SetTextExtractionWordGap(double NewWordGap)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3128);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextExtractionWordGapPointer, this.sessionId, NewWordGap);
			}
			return result;
		}

		/// <summary>
		/// Highlight is an int forwarded without mapping, through the single-int invoker shared
		/// with SetTextMode.
		/// </summary>
		public int SetTextHighlight(int Highlight)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3132);
			}
			else
			{
				result = SingletonHolder0762.Invoke(this.nativeDocument.SetTextHighlightPointer, this.sessionId, Highlight);
			}
			return result;
		}

		/// <summary>
		/// Same shape and invoker as SetTextColor and SetTextUnderlineColor; only the Pointer
		/// member and key 3136 differ.
		/// </summary>
		public int SetTextHighlightColor(double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3136);
			}
			else
			{
				result = Marker092.Invoke(this.nativeDocument.SetTextHighlightColorPointer, this.sessionId, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// The CMYK counterpart of SetTextHighlightColor through InstanceHolder0403.
		/// </summary>
		public int SetTextHighlightColorCMYK(double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3140);
			}
			else
			{
				result = InstanceHolder0403.Invoke(this.nativeDocument.SetTextHighlightColorCMYKPointer, this.sessionId, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// ColorName is sent with Tint through Holder094 and is not looked up or checked for
		/// existence here.
		/// </summary>
		public int SetTextHighlightColorSep(string ColorName, double Tint)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3144);
			}
			else
			{
				result = Holder094.Invoke(this.nativeDocument.SetTextHighlightColorSepPointer, this.sessionId, ColorName, Tint);
			}
			return result;
		}

		/// <summary>
		/// TextMode is forwarded as given, with no range check on the managed side.
		/// </summary>
		public int SetTextMode(int TextMode)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3148);
			}
			else
			{
				result = SingletonHolder0762.Invoke(this.nativeDocument.SetTextModePointer, this.sessionId, TextMode);
			}
			return result;
		}

		/// <summary>
		/// Rise may be negative or zero; the value goes to SelfTypedHolder064 unaltered.
		/// </summary>
		public int SetTextRise(double Rise)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3152);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextRisePointer, this.sessionId, Rise);
			}
			return result;
		}

		/// <summary>
		/// ScalePercentage is not converted to a fraction here, so 150 is forwarded as 150.
		/// </summary>
		public int SetTextScaling(double ScalePercentage)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3156);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextScalingPointer, this.sessionId, ScalePercentage);
			}
			return result;
		}

		/// <summary>
		/// ShaderName is passed as a plain string; no check here confirms that a shader of that
		/// name exists.
		/// </summary>
		public int SetTextShader(string ShaderName)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3160);
			}
			else
			{
				result = StringArgCalls.Invoke(this.nativeDocument.SetTextShaderPointer, this.sessionId, ShaderName);
			}
			return result;
		}

		/// <summary>
		/// A TextSize of zero or below is forwarded unchanged through the single-double invoker.
		/// </summary>
		public int SetTextSize(double TextSize)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3164);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextSizePointer, this.sessionId, TextSize);
			}
			return result;
		}

		/// <summary>
		/// Spacing shares the single-double invoker with SetTextCharSpacing and SetTextWordSpacing,
		/// so only the Pointer member tells them apart.
		/// </summary>
		public int SetTextSpacing(double Spacing)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3168);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextSpacingPointer, this.sessionId, Spacing);
			}
			return result;
		}

		/// <summary>
		/// Underline is an int flag or mode passed as is through SingletonHolder0762.
		/// </summary>
		public int SetTextUnderline(int Underline)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3172);
			}
			else
			{
				result = SingletonHolder0762.Invoke(this.nativeDocument.SetTextUnderlinePointer, this.sessionId, Underline);
			}
			return result;
		}

		/// <summary>
		/// The RGB underline colour goes through Marker092, like the text and highlight colours.
		/// </summary>
		public int SetTextUnderlineColor(double Red, double Green, double Blue)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3176);
			}
			else
			{
				result = Marker092.Invoke(this.nativeDocument.SetTextUnderlineColorPointer, this.sessionId, Red, Green, Blue);
			}
			return result;
		}

		/// <summary>
		/// Four CMYK doubles for the underline, through the same invoker as SetTextColorCMYK.
		/// </summary>
		public int SetTextUnderlineColorCMYK(double C, double M, double Y, double K)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3180);
			}
			else
			{
				result = InstanceHolder0403.Invoke(this.nativeDocument.SetTextUnderlineColorCMYKPointer, this.sessionId, C, M, Y, K);
			}
			return result;
		}

		/// <summary>
		/// The Sep form for the underline colour, matching SetTextColorSep and
		/// SetTextHighlightColorSep in invoker and order.
		/// </summary>
		public int SetTextUnderlineColorSep(string ColorName, double Tint)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3184);
			}
			else
			{
				result = Holder094.Invoke(this.nativeDocument.SetTextUnderlineColorSepPointer, this.sessionId, ColorName, Tint);
			}
			return result;
		}

		/// <summary>
		/// DashPattern is sent as a raw string alongside DashPhase; its format is neither parsed
		/// nor validated on this side.
		/// </summary>
		public int SetTextUnderlineCustomDash(string DashPattern, double DashPhase)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3188);
			}
			else
			{
				result = Holder094.Invoke(this.nativeDocument.SetTextUnderlineCustomDashPointer, this.sessionId, DashPattern, DashPhase);
			}
			return result;
		}

		/// <summary>
		/// InstanceHolder1003, used only here, takes DashOn then DashOff. Swapping them in the call
		/// would still compile but swap the values received.
		/// </summary>
		public int SetTextUnderlineDash(double DashOn, double DashOff)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3192);
			}
			else
			{
				result = InstanceHolder1003.Invoke(this.nativeDocument.SetTextUnderlineDashPointer, this.sessionId, DashOn, DashOff);
			}
			return result;
		}

		/// <summary>
		/// UnderlineDistance is forwarded unchanged, negative values included.
		/// </summary>
		public int SetTextUnderlineDistance(double UnderlineDistance)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3196);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextUnderlineDistancePointer, this.sessionId, UnderlineDistance);
			}
			return result;
		}

		/// <summary>
		/// UnderlineWidth of zero is not treated specially here; it is forwarded like any other
		/// double.
		/// </summary>
		public int SetTextUnderlineWidth(double UnderlineWidth)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3200);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextUnderlineWidthPointer, this.sessionId, UnderlineWidth);
			}
			return result;
		}

		/// <summary>
		/// The last method in the key sequence: it reads key 3204 when nativeDocument is null.
		/// </summary>
		public int SetTextWordSpacing(double WordSpacing)
		{
			bool flag = this.nativeDocument == null;
			int result;
			if (flag)
			{
				result = ResourceReader.ReadInt32(3204);
			}
			else
			{
				result = SelfTypedHolder064.Invoke(this.nativeDocument.SetTextWordSpacingPointer, this.sessionId, WordSpacing);
			}
			return result;
		}
	}
}
