/*
 * Thin wrappers that forward encryption, signing, page-extraction, text-fitting, font, form-field,
 * annotation, action and coordinate-system calls to nativeDocument, passing the shared sessionId
 * as the first argument of every native call. Every method first checks nativeDocument for null
 * and, if it is missing, returns a fallback without touching native code: an empty string for text
 * results, and a value or array size read through ResourceReader for numeric and byte results.
 * Text results arrive as native pointers and are turned into strings by ReadNativeString. Byte
 * results are copied out of native memory using a length taken from a separate OutputFileSize
 * call.
 */
using System;
using System.Runtime.InteropServices;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
	public partial class PDFLibrary
	{
		/// <summary>
		/// The null-case result is fetched through ResourceReader on each call rather than kept in
		/// a field, and each method uses its own key, so changing one method's fallback does not
		/// affect the others.
		/// </summary>
		public int EncryptWithFingerprint(string Fingerprint)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(848);
			}

			// The result is whatever the native side returns for this session; the wrapper neither
			// checks nor translates it.
			return nativeDocument.EncryptWithFingerprint(sessionId, Fingerprint);
		}

		public int EncryptionAlgorithm()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(852);
			}

			return nativeDocument.EncryptionAlgorithm(sessionId);
		}

		public int EncryptionStatus()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(856);
			}

			return nativeDocument.EncryptionStatus(sessionId);
		}

		public int EncryptionStrength()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(860);
			}

			return nativeDocument.EncryptionStrength(sessionId);
		}

		public int EndPageUpdate()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(864);
			}

			return nativeDocument.EndPageUpdate(sessionId);
		}

		public int EndSignProcessToFile(int SignProcessID, string OutputFile)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(868);
			}

			return nativeDocument.EndSignProcessToFile(sessionId, SignProcessID, OutputFile);
		}

		/// <summary>
		/// Returns the signed output as a managed byte array; with no native document it returns a
		/// fresh array whose size comes from ResourceReader, so callers cannot assume the fallback
		/// is empty.
		/// </summary>
		public byte[] EndSignProcessToString(int SignProcessID)
		{
			if (nativeDocument == null)
			{
				return new byte[ResourceReader.ReadInt32(872)];
			}

			// The native call hands back only a pointer to the data, not its size.
			IntPtr addr = nativeDocument.EndSignProcessToString(sessionId, SignProcessID);
			// The byte count comes from a second query made right after the producing call, and
			// the copy below relies on it, so these two calls must stay together and in this
			// order.
			int length = nativeDocument.OutputFileSize(sessionId);
			byte[] bytes = new byte[length];
			// The third argument to Marshal.Copy is the start index in the destination array, read
			// through ResourceReader; the copy succeeds only if that index plus length fits within
			// the array, otherwise Marshal.Copy throws.
			Marshal.Copy(addr, bytes, ResourceReader.ReadInt32(876), length);

			return bytes;
		}

		/// <summary>
		/// Follows the same pointer-then-size-then-copy sequence as EndSignProcessToString, but
		/// works from a file named by InputFileName and opened with Password instead of from a sign
		/// process.
		/// </summary>
		public byte[] ExtractFilePageContentToString(string InputFileName, string Password, int Page)
		{
			if (nativeDocument == null)
			{
				return new byte[ResourceReader.ReadInt32(880)];
			}

			IntPtr addr = nativeDocument.ExtractFilePageContentToString(sessionId, InputFileName, Password, Page);
			int length = nativeDocument.OutputFileSize(sessionId);
			byte[] bytes = new byte[length];
			Marshal.Copy(addr, bytes, ResourceReader.ReadInt32(884), length);

			return bytes;
		}

		public string ExtractFilePageText(string InputFileName, string Password, int Page, int Options)
		{
			if (nativeDocument == null)
			{
				// Text-returning wrappers use a literal empty string as their fallback, so unlike
				// the numeric ones their null-case result is fixed in code.
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.ExtractFilePageText(sessionId, InputFileName, Password, Page, Options);

			// The pointer from the native call is turned into a managed string by
			// ReadNativeString, the conversion shared by every string method here.
			return ReadNativeString(addr);
		}

		public int ExtractFilePageTextBlocks(string InputFileName, string Password, int Page, int Options)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(888);
			}

			// Only the block count or status comes back here; any block data stays on the native
			// side for this session.
			return nativeDocument.ExtractFilePageTextBlocks(sessionId, InputFileName, Password, Page, Options);
		}

		public int ExtractFilePages(string InputFileName, string Password, string OutputFileName, string RangeList)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(892);
			}

			return nativeDocument.ExtractFilePages(sessionId, InputFileName, Password, OutputFileName, RangeList);
		}

		/// <summary>
		/// Same as ExtractFilePages, plus an Options value passed through unchanged.
		/// </summary>
		public int ExtractFilePagesEx(string InputFileName, string Password, string OutputFileName, string RangeList, int Options)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(896);
			}

			return nativeDocument.ExtractFilePagesEx(sessionId, InputFileName, Password, OutputFileName, RangeList, Options);
		}

		public int ExtractPageRanges(string RangeList)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(900);
			}

			// RangeList is passed as given; this wrapper does not parse or validate it.
			return nativeDocument.ExtractPageRanges(sessionId, RangeList);
		}

		public int ExtractPageTextBlocks(int ExtractOptions)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(904);
			}

			return nativeDocument.ExtractPageTextBlocks(sessionId, ExtractOptions);
		}

		public int ExtractPages(int StartPage, int PageCount)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(908);
			}

			// StartPage and PageCount are forwarded without range checks, so out-of-range values
			// reach the native side unchanged.
			return nativeDocument.ExtractPages(sessionId, StartPage, PageCount);
		}

		public int FileListCount(string ListName)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(912);
			}

			return nativeDocument.FileListCount(sessionId, ListName);
		}

		/// <summary>
		/// Uses the same ListName key as FileListCount; no range check on Index happens in this
		/// wrapper.
		/// </summary>
		public string FileListItem(string ListName, int Index)
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.FileListItem(sessionId, ListName, Index);

			return ReadNativeString(addr);
		}

		public int FindFonts()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(916);
			}

			// Takes no arguments besides the session, so its effect can be seen only through later
			// calls on the same session such as FontCount.
			return nativeDocument.FindFonts(sessionId);
		}

		public int FindFormFieldByTitle(string Title)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(920);
			}

			return nativeDocument.FindFormFieldByTitle(sessionId, Title);
		}

		public int FindImages()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(924);
			}

			return nativeDocument.FindImages(sessionId);
		}

		/// <summary>
		/// The four box coordinates, the two alignment codes and Rotate are forwarded in
		/// declaration order; swapping parameters here would silently change the layout.
		/// </summary>
		public int FitImage(double Left, double Top, double Width, double Height, int HAlign, int VAlign, int Rotate)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(928);
			}

			return nativeDocument.FitImage(sessionId, Left, Top, Width, Height, HAlign, VAlign, Rotate);
		}

		/// <summary>
		/// Differs from FitTextBox only by the extra Angle argument placed before Text.
		/// </summary>
		public int FitRotatedTextBox(double Left, double Top, double Width, double Height, double Angle, string Text, int Options)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(932);
			}

			return nativeDocument.FitRotatedTextBox(sessionId, Left, Top, Width, Height, Angle, Text, Options);
		}

		public int FitTextBox(double Left, double Top, double Width, double Height, string Text, int Options)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(936);
			}

			return nativeDocument.FitTextBox(sessionId, Left, Top, Width, Height, Text, Options);
		}

		/// <summary>
		/// Index and Options go straight to the native side; there is no local bounds check against
		/// any annotation count.
		/// </summary>
		public int FlattenAnnot(int Index, int Options)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(940);
			}

			return nativeDocument.FlattenAnnot(sessionId, Index, Options);
		}

		public int FlattenFormField(int Index)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(944);
			}

			return nativeDocument.FlattenFormField(sessionId, Index);
		}

		/// <summary>
		/// Both the null-case value and the native result are plain ints; no count is cached
		/// locally.
		/// </summary>
		public int FontCount()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(948);
			}

			return nativeDocument.FontCount(sessionId);
		}

		/// <summary>
		/// No argument names a font, so the result depends entirely on native state held for this
		/// session.
		/// </summary>
		public string FontFamily()
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.FontFamily(sessionId);

			return ReadNativeString(addr);
		}

		public int FontHasKerning()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(952);
			}

			return nativeDocument.FontHasKerning(sessionId);
		}

		public string FontName()
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.FontName(sessionId);

			return ReadNativeString(addr);
		}

		public string FontReference()
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.FontReference(sessionId);

			return ReadNativeString(addr);
		}

		public int FontSize()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(956);
			}

			return nativeDocument.FontSize(sessionId);
		}

		public int FontType()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(960);
			}

			return nativeDocument.FontType(sessionId);
		}

		public int FormFieldCount()
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(964);
			}

			return nativeDocument.FormFieldCount(sessionId);
		}

		/// <summary>
		/// Returns the native int as is, with no conversion to bool.
		/// </summary>
		public int FormFieldHasParent(int Index)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(968);
			}

			return nativeDocument.FormFieldHasParent(sessionId, Index);
		}

		/// <summary>
		/// ActionType and JavaScript are passed as strings without checking or escaping.
		/// </summary>
		public int FormFieldJavaScriptAction(int Index, string ActionType, string JavaScript)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(972);
			}

			return nativeDocument.FormFieldJavaScriptAction(sessionId, Index, ActionType, JavaScript);
		}

		public int FormFieldWebLinkAction(int Index, string ActionType, string Link)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(976);
			}

			return nativeDocument.FormFieldWebLinkAction(sessionId, Index, ActionType, Link);
		}

		public int GetActionDest(int ActionID)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(980);
			}

			return nativeDocument.GetActionDest(sessionId, ActionID);
		}

		/// <summary>
		/// ActionID is passed as given; an ID that the native side does not know still goes through
		/// ReadNativeString on whatever pointer comes back.
		/// </summary>
		public string GetActionType(int ActionID)
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.GetActionType(sessionId, ActionID);

			return ReadNativeString(addr);
		}

		public string GetActionURL(int ActionID)
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.GetActionURL(sessionId, ActionID);

			return ReadNativeString(addr);
		}

		public string GetAnalysisInfo(int AnalysisID, int AnalysisItem)
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.GetAnalysisInfo(sessionId, AnalysisID, AnalysisItem);

			return ReadNativeString(addr);
		}

		public int GetAnnotActionID(int Index)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(984);
			}

			return nativeDocument.GetAnnotActionID(sessionId, Index);
		}

		/// <summary>
		/// Double-returning wrappers read their fallback with ReadDouble instead of ReadInt32.
		/// </summary>
		public double GetAnnotDblProperty(int Index, int Tag)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadDouble(988);
			}

			return nativeDocument.GetAnnotDblProperty(sessionId, Index, Tag);
		}

		public int GetAnnotDest(int Index)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(996);
			}

			return nativeDocument.GetAnnotDest(sessionId, Index);
		}

		public int GetAnnotIntProperty(int Index, int Tag)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(1000);
			}

			return nativeDocument.GetAnnotIntProperty(sessionId, Index, Tag);
		}

		public int GetAnnotQuadCount(int Index)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(1004);
			}

			return nativeDocument.GetAnnotQuadCount(sessionId, Index);
		}

		/// <summary>
		/// QuadNumber and PointNumber are forwarded without checking them against
		/// GetAnnotQuadCount.
		/// </summary>
		public double GetAnnotQuadPoints(int Index, int QuadNumber, int PointNumber)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadDouble(1008);
			}

			return nativeDocument.GetAnnotQuadPoints(sessionId, Index, QuadNumber, PointNumber);
		}

		public int GetAnnotSoundToFile(int Index, int Options, string SoundFileName)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(1016);
			}

			return nativeDocument.GetAnnotSoundToFile(sessionId, Index, Options, SoundFileName);
		}

		/// <summary>
		/// Uses the same pointer, size and copy sequence as the other byte-returning methods; here
		/// too the start index passed to Marshal.Copy comes from ResourceReader and has to leave
		/// room for length bytes.
		/// </summary>
		public byte[] GetAnnotSoundToString(int Index, int Options)
		{
			if (nativeDocument == null)
			{
				return new byte[ResourceReader.ReadInt32(1020)];
			}

			IntPtr addr = nativeDocument.GetAnnotSoundToString(sessionId, Index, Options);
			int length = nativeDocument.OutputFileSize(sessionId);
			byte[] bytes = new byte[length];
			Marshal.Copy(addr, bytes, ResourceReader.ReadInt32(1024), length);

			return bytes;
		}

		public string GetAnnotStrProperty(int Index, int Tag)
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.GetAnnotStrProperty(sessionId, Index, Tag);

			return ReadNativeString(addr);
		}

		/// <summary>
		/// NominalWidth, Text and the Barcode code are forwarded unchanged; the width is computed
		/// only on the native side.
		/// </summary>
		public double GetBarcodeWidth(double NominalWidth, string Text, int Barcode)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadDouble(1028);
			}

			return nativeDocument.GetBarcodeWidth(sessionId, NominalWidth, Text, Barcode);
		}

		/// <summary>
		/// Like the other string getters, gives an empty string when nativeDocument is null.
		/// </summary>
		public string GetBaseURL()
		{
			if (nativeDocument == null)
			{
				return "";
			}
			IntPtr addr;

			addr = nativeDocument.GetBaseURL(sessionId);

			return ReadNativeString(addr);
		}

		/// <summary>
		/// CSDictID is forwarded unchanged, and the native int result is returned without
		/// interpretation.
		/// </summary>
		public int GetCSDictEPSG( int CSDictID)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(1036);
			}

			return nativeDocument.GetCSDictEPSG( sessionId, CSDictID);
		}

		/// <summary>
		/// Same pattern as GetCSDictEPSG, with its own ResourceReader key for the null case.
		/// </summary>
		public int GetCSDictType( int CSDictID)
		{
			if (nativeDocument == null)
			{
				return ResourceReader.ReadInt32(1040);
			}

			return nativeDocument.GetCSDictType( sessionId, CSDictID);
		}

	}
}
