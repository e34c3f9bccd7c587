/*
 * Forwards each public call to a native procedure stored on nativeDocument, passing sessionId
 * first and then the caller's arguments unchanged, and returns that procedure's result. When
 * nativeDocument is null no native call is made: numeric methods return whatever ResourceReader
 * yields at a fixed per-method offset, string methods return an empty string, and byte-array
 * methods return a new array sized by a ResourceReader value. String results arrive as pointers
 * and pass through ReadNativeString. Byte-array results take two native calls on the same session:
 * one returns a pointer, then StringResultLengthProc supplies the length used to size and fill a
 * managed array. No handle, index or ID is validated on the managed side.
 */
using Singletons;
using System;

namespace DebenuPDFLibraryDLL1011
{
	public partial class PDFLibrary
	{
		public string DAGetInformation(int FileHandle, string Key)
		{
			string result;
			// nativeDocument is the only gate. When it is null this method, like every other one
			// here, takes its fallback branch instead of calling native code, so a missing native
			// document produces a fallback value rather than an exception.
			if (this.nativeDocument == null)
			{
				result = "";
			}
			else
			{
				// The proc returns a pointer, not a managed string, and ReadNativeString builds
				// the result from it. Key is forwarded exactly as given, with no null or empty
				// check here.
				result = ReadNativeString(SingletonHolder1074.Invoke(this.nativeDocument.DAGetInformationProc, this.sessionId, FileHandle, Key));
			}
			return result;
		}

		public int DAGetObjectCount(int FileHandle)
		{
			int result;
			if (this.nativeDocument == null)
			{
				// The fallback is not a literal but ResourceReader's value at this method's
				// offset, and each method in this file reads its own offset. Offsets step by four
				// after each ReadInt32 and by eight after each ReadDouble; for example, 440 is
				// followed by 448.
				result = ResourceReader.ReadInt32(428);
			}
			else
			{
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DAGetObjectCountProc, this.sessionId, FileHandle));
			}
			return result;
		}

		public byte[] DAGetObjectToString(int FileHandle, int ObjectNumber)
		{
			byte[] result;
			if (this.nativeDocument == null)
			{
				// Without a native document the result is a new zero-filled array whose length
				// comes from ResourceReader. It is not null, so callers can read its Length
				// without a null check.
				result = new byte[ResourceReader.ReadInt32(432)];
			}
			else
			{
				// Only a pointer comes back from this call; its length is not part of the return
				// value.
				IntPtr intPtr = SelfTypedHolder026.Invoke(this.nativeDocument.DAGetObjectToStringProc, this.sessionId, FileHandle, ObjectNumber);
				// The length is fetched by a second native call on the same sessionId, made
				// straight after the producing call. num then sizes both the new array and the
				// copy.
				int num = IntGetter.CallCount(this.nativeDocument.StringResultLengthProc, this.sessionId);
				byte[] array = new byte[num];
				// InstanceHolder10.Copy receives the native pointer, the new array, a start value
				// read from ResourceReader at offset 436 and num as the count. When num is zero
				// the array is empty.
				InstanceHolder10.Copy(intPtr, array, ResourceReader.ReadInt32(436), num);
				result = array;
			}
			return result;
		}

		public double DAGetPageBox(int FileHandle, int PageRef, int BoxIndex, int Dimension)
		{
			double result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadDouble(440);
			}
			else
			{
				// All four ints reach the proc unchanged. BoxIndex and Dimension are not
				// range-checked here.
				result = (InstanceHolder139.Invoke(this.nativeDocument.DAGetPageBoxProc, this.sessionId, FileHandle, PageRef, BoxIndex, Dimension));
			}
			return result;
		}

		public byte[] DAGetPageContentToString(int FileHandle, int PageRef)
		{
			byte[] result;
			if (this.nativeDocument == null)
			{
				// This uses the same fallback shape as DAGetObjectToString: a zero-filled array
				// sized from ResourceReader, here at offset 448.
				result = new byte[ResourceReader.ReadInt32(448)];
			}
			else
			{
				// This follows the same pointer-then-length sequence as DAGetObjectToString. Only
				// the proc and the ResourceReader offsets differ.
				IntPtr intPtr = SelfTypedHolder026.Invoke(this.nativeDocument.DAGetPageContentToStringProc, this.sessionId, FileHandle, PageRef);
				int num = IntGetter.CallCount(this.nativeDocument.StringResultLengthProc, this.sessionId);
				byte[] array = new byte[num];
				// The start value comes from offset 452, which belongs to this method, not the 436
				// that DAGetObjectToString uses.
				InstanceHolder10.Copy(intPtr, array, ResourceReader.ReadInt32(452), num);
				result = array;
			}
			return result;
		}

		public int DAGetPageCount(int FileHandle)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(456);
			}
			else
			{
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DAGetPageCountProc, this.sessionId, FileHandle));
			}
			return result;
		}

		public double DAGetPageHeight(int FileHandle, int PageRef)
		{
			double result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadDouble(460);
			}
			else
			{
				// The same two-int invoker, InstanceHolder008, serves DAGetPageWidth and
				// DAGetTextBlockFontSize too; only the proc differs.
				result = (InstanceHolder008.Invoke(this.nativeDocument.DAGetPageHeightProc, this.sessionId, FileHandle, PageRef));
			}
			return result;
		}

		public int DAGetPageImageList(int FileHandle, int PageRef)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(468);
			}
			else
			{
				// The returned int is not tracked in managed code. DAReleaseImageList and
				// DASaveImageDataToFile take an ImageListID only as a plain int supplied by the
				// caller.
				result = InstanceHolder0912.Invoke(this.nativeDocument.DAGetPageImageListProc, this.sessionId, FileHandle, PageRef);
			}
			return result;
		}

		public double DAGetPageWidth(int FileHandle, int PageRef)
		{
			double result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadDouble(472);
			}
			else
			{
				result = (InstanceHolder008.Invoke(this.nativeDocument.DAGetPageWidthProc, this.sessionId, FileHandle, PageRef));
			}
			return result;
		}

		public double DAGetTextBlockBound(int TextBlockListID, int Index, int BoundIndex)
		{
			double result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadDouble(480);
			}
			else
			{
				// None of the text-block methods takes a FileHandle. They work from
				// TextBlockListID plus an index alone, and DAReleaseTextBlocks takes the same kind
				// of ID.
				result = (SingletonHolder0932.Invoke(this.nativeDocument.DAGetTextBlockBoundProc, this.sessionId, TextBlockListID, Index, BoundIndex));
			}
			return result;
		}

		public double DAGetTextBlockCharWidth(int TextBlockListID, int Index, int CharIndex)
		{
			double result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadDouble(488);
			}
			else
			{
				// CharIndex is forwarded with Index and not bounded against any length here.
				result = (SingletonHolder0932.Invoke(this.nativeDocument.DAGetTextBlockCharWidthProc, this.sessionId, TextBlockListID, Index, CharIndex));
			}
			return result;
		}

		public double DAGetTextBlockColor(int TextBlockListID, int Index, int ColorComponent)
		{
			double result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadDouble(496);
			}
			else
			{
				// This shares the SingletonHolder0932 invoker with the bound and char-width calls.
				// ColorComponent is passed through without a range check.
				result = (SingletonHolder0932.Invoke(this.nativeDocument.DAGetTextBlockColorProc, this.sessionId, TextBlockListID, Index, ColorComponent));
			}
			return result;
		}

		public int DAGetTextBlockColorType(int TextBlockListID, int Index)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(504);
			}
			else
			{
				// The int returned is passed straight back to the caller.
				result = InstanceHolder0912.Invoke(this.nativeDocument.DAGetTextBlockColorTypeProc, this.sessionId, TextBlockListID, Index);
			}
			return result;
		}

		public int DAGetTextBlockCount(int TextBlockListID)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(508);
			}
			else
			{
				// This uses the same one-int invoker, SingletonHolder0762, as the page count, new
				// page, release and delete calls below.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DAGetTextBlockCountProc, this.sessionId, TextBlockListID));
			}
			return result;
		}

		public string DAGetTextBlockFontName(int TextBlockListID, int Index)
		{
			string result;
			if (this.nativeDocument == null)
			{
				result = "";
			}
			else
			{
				// The result arrives as a pointer and is turned into a string by ReadNativeString.
				// It goes through AnalysisCalls.Invoke, which DAGetTextBlockText also uses.
				result = ReadNativeString(AnalysisCalls.Invoke(this.nativeDocument.DAGetTextBlockFontNameProc, this.sessionId, TextBlockListID, Index));
			}
			return result;
		}

		public double DAGetTextBlockFontSize(int TextBlockListID, int Index)
		{
			double result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadDouble(512);
			}
			else
			{
				result = (InstanceHolder008.Invoke(this.nativeDocument.DAGetTextBlockFontSizeProc, this.sessionId, TextBlockListID, Index));
			}
			return result;
		}

		public string DAGetTextBlockText(int TextBlockListID, int Index)
		{
			string result;
			if (this.nativeDocument == null)
			{
				result = "";
			}
			else
			{
				// This has the same pointer-to-string path as DAGetTextBlockFontName, with a
				// different proc.
				result = ReadNativeString(AnalysisCalls.Invoke(this.nativeDocument.DAGetTextBlockTextProc, this.sessionId, TextBlockListID, Index));
			}
			return result;
		}

		public int DAHasPageBox(int FileHandle, int PageRef, int BoxIndex)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(520);
			}
			else
			{
				// The result is an int from the proc, not a bool, so any nonzero reading is left
				// to the caller.
				result = (InstanceHolder1432.Invoke(this.nativeDocument.DAHasPageBoxProc, this.sessionId, FileHandle, PageRef, BoxIndex));
			}
			return result;
		}

		public int DAHidePage(int FileHandle, int PageRef)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(524);
			}
			else
			{
				// The int returned is passed straight back to the caller.
				result = InstanceHolder0912.Invoke(this.nativeDocument.DAHidePageProc, this.sessionId, FileHandle, PageRef);
			}
			return result;
		}

		public int DAMovePage(int FileHandle, int PageRef, int TargetPageRef, int Options)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(528);
			}
			else
			{
				// This shares InstanceHolder47 with DARotatePage, since both pass four ints after
				// sessionId. Options is forwarded unchanged.
				result = InstanceHolder47.Invoke(this.nativeDocument.DAMovePageProc, this.sessionId, FileHandle, PageRef, TargetPageRef, Options);
			}
			return result;
		}

		public int DANewPage(int FileHandle)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(532);
			}
			else
			{
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DANewPageProc, this.sessionId, FileHandle));
			}
			return result;
		}

		public int DANewPages(int FileHandle, int PageCount)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(536);
			}
			else
			{
				// PageCount is not checked for zero or negative values before the call.
				result = InstanceHolder0912.Invoke(this.nativeDocument.DANewPagesProc, this.sessionId, FileHandle, PageCount);
			}
			return result;
		}

		public int DAOpenFile(string InputFileName, string Password)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(540);
			}
			else
			{
				// Both strings go to Holder036.Invoke as they are. A null or empty Password is not
				// special-cased here.
				result = (Holder036.Invoke(this.nativeDocument.DAOpenFileProc, this.sessionId, InputFileName, Password));
			}
			return result;
		}

		public int DAOpenFileReadOnly(string InputFileName, string Password)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(544);
			}
			else
			{
				// This uses the same invoker and argument order as DAOpenFile; only the proc
				// differs.
				result = (Holder036.Invoke(this.nativeDocument.DAOpenFileReadOnlyProc, this.sessionId, InputFileName, Password));
			}
			return result;
		}

		public int DAPageRotation(int FileHandle, int PageRef)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(548);
			}
			else
			{
				result = InstanceHolder0912.Invoke(this.nativeDocument.DAPageRotationProc, this.sessionId, FileHandle, PageRef);
			}
			return result;
		}

		public int DAReleaseImageList(int FileHandle, int ImageListID)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(552);
			}
			else
			{
				// ImageListID is whatever int the caller holds, and nothing here checks that it
				// came from DAGetPageImageList.
				result = InstanceHolder0912.Invoke(this.nativeDocument.DAReleaseImageListProc, this.sessionId, FileHandle, ImageListID);
			}
			return result;
		}

		public int DAReleaseTextBlocks(int TextBlockListID)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(556);
			}
			else
			{
				// Nothing in managed code stops later text-block calls from using this ID after
				// this call.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DAReleaseTextBlocksProc, this.sessionId, TextBlockListID));
			}
			return result;
		}

		public int DARemoveUsageRights(int FileHandle)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(560);
			}
			else
			{
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DARemoveUsageRightsProc, this.sessionId, FileHandle));
			}
			return result;
		}

		public int DARenderPageToDC(int FileHandle, int PageRef, double DPI, IntPtr DC)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(564);
			}
			else
			{
				// DC is an opaque IntPtr passed straight through. This method neither creates nor
				// releases it.
				result = SingletonHolder0752.Invoke(this.nativeDocument.DARenderPageToDCProc, this.sessionId, FileHandle, PageRef, DPI, DC);
			}
			return result;
		}

		public int DARenderPageToFile(int FileHandle, int PageRef, int Options, double DPI, string FileName)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(568);
			}
			else
			{
				// DPI and FileName are forwarded unchanged, with no check on either.
				result = (InstanceHolder118.Invoke(this.nativeDocument.DARenderPageToFileProc, this.sessionId, FileHandle, PageRef, Options, DPI, FileName));
			}
			return result;
		}

		public byte[] DARenderPageToString(int FileHandle, int PageRef, int Options, double DPI)
		{
			byte[] result;
			if (this.nativeDocument == null)
			{
				// The fallback array length is read from ResourceReader at offset 572.
				result = new byte[ResourceReader.ReadInt32(572)];
			}
			else
			{
				// InstanceHolder0322 carries the extra Options and DPI arguments. The pointer and
				// length handling that follows matches the other byte-array methods.
				IntPtr intPtr = InstanceHolder0322.Invoke(this.nativeDocument.DARenderPageToStringProc, this.sessionId, FileHandle, PageRef, Options, DPI);
				int num = IntGetter.CallCount(this.nativeDocument.StringResultLengthProc, this.sessionId);
				byte[] array = new byte[num];
				// The copy start value is read from offset 576.
				InstanceHolder10.Copy(intPtr, array, ResourceReader.ReadInt32(576), num);
				result = array;
			}
			return result;
		}

		public int DARotatePage(int FileHandle, int PageRef, int Angle, int Options)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(580);
			}
			else
			{
				// Angle is forwarded as given, with no normalisation or range check here.
				result = InstanceHolder47.Invoke(this.nativeDocument.DARotatePageProc, this.sessionId, FileHandle, PageRef, Angle, Options);
			}
			return result;
		}

		public int DASaveAsFile(int FileHandle, string OutputFileName)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(584);
			}
			else
			{
				// OutputFileName is passed as given, with no path check.
				result = (InstanceHolder0313.Invoke(this.nativeDocument.DASaveAsFileProc, this.sessionId, FileHandle, OutputFileName));
			}
			return result;
		}

		public int DASaveImageDataToFile(int FileHandle, int ImageListID, int ImageIndex, string ImageFileName)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(588);
			}
			else
			{
				// ImageListID and ImageIndex go unchecked to the proc, along with the target file
				// name.
				result = (Holder029.Invoke(this.nativeDocument.DASaveImageDataToFileProc, this.sessionId, FileHandle, ImageListID, ImageIndex, ImageFileName));
			}
			return result;
		}

		public int DASetInformation(int FileHandle, string Key, string NewValue)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(592);
			}
			else
			{
				// Both strings are forwarded without null checks.
				result = (SingletonHolder1326.Invoke(this.nativeDocument.DASetInformationProc, this.sessionId, FileHandle, Key, NewValue));
			}
			return result;
		}

		public int DASetPageBox(int FileHandle, int PageRef, int BoxIndex, double X1, double Y1, double X2, double Y2)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(596);
			}
			else
			{
				// The four doubles are forwarded in X1, Y1, X2, Y2 order. No ordering between the
				// pairs is enforced here.
				result = (SingletonHolder1176.Invoke(this.nativeDocument.DASetPageBoxProc, this.sessionId, FileHandle, PageRef, BoxIndex, X1, Y1, X2, Y2));
			}
			return result;
		}

		public int DASetPageSize(int FileHandle, int PageRef, double PntWidth, double PntHeight)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(600);
			}
			else
			{
				// PntWidth and PntHeight reach the proc unchanged, and zero or negative values are
				// not filtered.
				result = SingletonHolder0774.Invoke(this.nativeDocument.DASetPageSizeProc, this.sessionId, FileHandle, PageRef, PntWidth, PntHeight);
			}
			return result;
		}

		public int DASetTextExtractionArea(double Left, double Top, double Width, double Height)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(604);
			}
			else
			{
				// This takes no FileHandle. The area goes with sessionId only, so this call names
				// no particular file.
				result = (InstanceHolder0403.Invoke(this.nativeDocument.DASetTextExtractionAreaProc, this.sessionId, Left, Top, Width, Height));
			}
			return result;
		}

		public int DASetTextExtractionOptions(int OptionID, int NewValue)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(608);
			}
			else
			{
				// This call is also session-only. OptionID and NewValue are forwarded as plain
				// ints.
				result = InstanceHolder0912.Invoke(this.nativeDocument.DASetTextExtractionOptionsProc, this.sessionId, OptionID, NewValue);
			}
			return result;
		}

		public int DASetTextExtractionScaling(int Options, double Horizontal, double Vertical)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(612);
			}
			else
			{
				// Options and the two scale factors are forwarded through Holder142 without
				// validation.
				result = (Holder142.Invoke(this.nativeDocument.DASetTextExtractionScalingProc, this.sessionId, Options, Horizontal, Vertical));
			}
			return result;
		}

		public int DASetTextExtractionWordGap(double NewWordGap)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(616);
			}
			else
			{
				// This is a single double argument after sessionId, forwarded unchanged.
				result = (SelfTypedHolder064.Invoke(this.nativeDocument.DASetTextExtractionWordGapProc, this.sessionId, NewWordGap));
			}
			return result;
		}

		public int DAShiftedHeader(int FileHandle)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(620);
			}
			else
			{
				// The int returned is passed straight back to the caller.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DAShiftedHeaderProc, this.sessionId, FileHandle));
			}
			return result;
		}

		public int Decrypt()
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(624);
			}
			else
			{
				// IntGetter.CallCount is the session-only invoker, the same helper that reads
				// StringResultLengthProc above.
				result = (IntGetter.CallCount(this.nativeDocument.DecryptProc, this.sessionId));
			}
			return result;
		}

		public int DecryptFile(string InputFileName, string OutputFileName, string Password)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(628);
			}
			else
			{
				// All three strings reach SingletonHolder1207 in input, output, password order.
				result = (SingletonHolder1207.Invoke(this.nativeDocument.DecryptFileProc, this.sessionId, InputFileName, OutputFileName, Password));
			}
			return result;
		}

		public int DeleteAnalysis(int AnalysisID)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(632);
			}
			else
			{
				// AnalysisID is forwarded unchanged. The Delete methods in this file take no
				// FileHandle, only sessionId and their one int argument.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DeleteAnalysisProc, this.sessionId, AnalysisID));
			}
			return result;
		}

		public int DeleteAnnotation(int Index)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(636);
			}
			else
			{
				// Index is not range-checked before deletion.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DeleteAnnotationProc, this.sessionId, Index));
			}
			return result;
		}

		public int DeleteContentStream()
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(640);
			}
			else
			{
				// This is a session-only call like Decrypt, with no arguments beyond sessionId.
				result = (IntGetter.CallCount(this.nativeDocument.DeleteContentStreamProc, this.sessionId));
			}
			return result;
		}

		public int DeleteFormField(int Index)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(644);
			}
			else
			{
				// This has the same one-int forwarding as DeleteAnnotation.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DeleteFormFieldProc, this.sessionId, Index));
			}
			return result;
		}

		public int DeleteOptionalContentGroup(int OptionalContentGroupID)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(648);
			}
			else
			{
				// The ID is forwarded unchanged through SingletonHolder0762.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DeleteOptionalContentGroupProc, this.sessionId, OptionalContentGroupID));
			}
			return result;
		}

		public int DeletePageLGIDict(int DictIndex)
		{
			int result;
			if (this.nativeDocument == null)
			{
				result = ResourceReader.ReadInt32(652);
			}
			else
			{
				// DictIndex is passed through with no bounds check, and the fallback comes from
				// offset 652.
				result = (SingletonHolder0762.Invoke(this.nativeDocument.DeletePageLGIDictProc, this.sessionId, DictIndex));
			}
			return result;
		}
	}
}
