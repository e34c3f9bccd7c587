/*
 * Exposes PDF operations such as loading, merging, page and outline edits, form fields, shaders
 * and font lists as thin wrappers over native functions held by nativeDocument, with sessionId
 * passed first on every call. Each wrapper first checks nativeDocument: when it is null, int
 * methods return an int read from ResourceReader under a per-method numeric key, and string
 * methods return an empty string. Otherwise the native function is passed to a helper invoker
 * chosen by its argument list, and that helper's value is returned. Native string results go
 * through ReadNativeString. The two byte-array loaders stage the array in a native buffer before
 * the real call and release it afterwards.
 */
using System;
using System.Runtime.InteropServices;
using Singletons;
namespace DebenuPDFLibraryDLL1011;
public partial class PDFLibrary
{
	public int ImageWidth()
	{
		// With no native document attached, no native call is made, and the int that
		// ResourceReader reads for key 1800 is returned instead; each int method in this class
		// follows this pattern with its own key.
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1800);
		}
		// IntGetter.CallCount receives the native function and sessionId, and its int is returned
		// unchanged; every parameterless int query in this class, such as IsTaggedPDF,
		// LastErrorCode, Linearized and NewPage, goes through it.
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_ImageWidth, sessionId);
	}


	public int ImportEMFFromFile(string FileName, int FontOptions, int GeneralOptions)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1804);
		}
		// The helper is picked by the argument shape of the native function, here a string
		// followed by two ints; the caller's arguments are forwarded in the same order without
		// checks.
		return SelfTypedHolder134.Invoke(nativeDocument.DPL1011DLL_ImportEMFFromFile, sessionId, FileName, FontOptions, GeneralOptions);
	}


	public int InsertPages(int StartPage, int PageCount)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1808);
		}
		// InsertPages, MoveContentStream and the two outline moves share this two-int invoker, so
		// the meaning of each int is set only by the native function passed in.
		return InstanceHolder0912.Invoke(nativeDocument.DPL1011DLL_InsertPages, sessionId, StartPage, PageCount);
	}


	public int InsertTableColumns(int TableID, int Position, int NewColumnCount)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1812);
		}
		return InstanceHolder1432.Invoke(nativeDocument.DPL1011DLL_InsertTableColumns, sessionId, TableID, Position, NewColumnCount);
	}


	public int InsertTableRows(int TableID, int Position, int NewRowCount)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1816);
		}
		return InstanceHolder1432.Invoke(nativeDocument.DPL1011DLL_InsertTableRows, sessionId, TableID, Position, NewRowCount);
	}


	public int IsAnnotFormField(int Index)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1820);
		}
		// The index is forwarded as given; whether it is in range is left to the native side,
		// whose int result is returned as is.
		return SingletonHolder0762.Invoke(nativeDocument.DPL1011DLL_IsAnnotFormField, sessionId, Index);
	}


	public int IsTaggedPDF()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1824);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_IsTaggedPDF, sessionId);
	}


	public int LastErrorCode()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1828);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_LastErrorCode, sessionId);
	}


	public string LastRenderError()
	{
		if (nativeDocument == null)
		{
			// String methods have no numeric fallback, so a missing native document gives an empty
			// string rather than a resource value.
			return "";
		}
		// The parameterless native call yields a value that ReadNativeString turns into a managed
		// string; LibraryVersion and LicenseInfo read their results the same way.
		return ReadNativeString(SingletonHolder202.Invoke(nativeDocument.DPL1011DLL_LastRenderError, sessionId));
	}


	public string LibraryVersion()
	{
		if (nativeDocument == null)
		{
			return "";
		}
		return ReadNativeString(SingletonHolder202.Invoke(nativeDocument.DPL1011DLL_LibraryVersion, sessionId));
	}


	public string LicenseInfo()
	{
		if (nativeDocument == null)
		{
			return "";
		}
		return ReadNativeString(SingletonHolder202.Invoke(nativeDocument.DPL1011DLL_LicenseInfo, sessionId));
	}


	public int Linearized()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1832);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_Linearized, sessionId);
	}


	public int LoadFromCanvasDC(double DPI, int Options)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1836);
		}
		// DPI goes through as a double and Options as an int; LoadFromCanvasDC and
		// NewPageFromCanvasDC share this invoker.
		return SlotHolder103.Invoke(nativeDocument.DPL1011DLL_LoadFromCanvasDC, sessionId, DPI, Options);
	}


	public int LoadFromFile(string FileName, string Password)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1840);
		}
		// FileName and Password are passed as strings in that order; MergeFileList,
		// MergeFileListFast and NewSignProcessFromFile use the same two-string invoker.
		return Holder036.Invoke(nativeDocument.DPL1011DLL_LoadFromFile, sessionId, FileName, Password);
	}


	public int LoadFromString(byte[] Source, string Password)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1844);
		}
		// The array is pinned so that its address stays fixed while the native copy reads from it;
		// without pinning, the garbage collector could move it in between. Source must not be
		// null, since its Length is read next.
		GCHandle gCHandle = GCHandle.Alloc(Source, GCHandleType.Pinned);
		// Requests a native buffer of Source.Length bytes; the returned pointer num names that
		// buffer in the copy, load and delete calls that follow.
		IntPtr num = InstanceHolder0393.Invoke(nativeDocument.DPL1011DLL_LoadStringBuffer, sessionId, Source.Length);
		// Copies Source.Length bytes from the pinned array into the native buffer, so the load
		// below reads the native copy, not the managed array.
		SingletonHolder332.Invoke(nativeDocument.DPL1011DLL_StringBufferCopyFrom, sessionId, num, gCHandle.AddrOfPinnedObject(), Source.Length);
		// The result is kept in a local so that cleanup can run before it is returned.
		int result = PasswordLoader.Invoke(nativeDocument.DPL1011DLL_LoadFromStringBuffer, sessionId, num, Password);
		// The native buffer is deleted only after the load has finished with it; deleting it
		// earlier would leave the load reading a released buffer.
		InstanceHolder0733.Invoke(nativeDocument.DPL1011DLL_DeleteStringBuffer, sessionId, num);
		// Unpins the array; until this runs the garbage collector cannot move it.
		gCHandle.Free();
		return result;
	}


	public int LoadState()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1852);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_LoadState, sessionId);
	}


	public int MergeDocument(int DocumentID)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1856);
		}
		return SingletonHolder0762.Invoke(nativeDocument.DPL1011DLL_MergeDocument, sessionId, DocumentID);
	}


	public int MergeFileList(string ListName, string OutputFileName)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1860);
		}
		return Holder036.Invoke(nativeDocument.DPL1011DLL_MergeFileList, sessionId, ListName, OutputFileName);
	}


	public int MergeFileListFast(string ListName, string OutputFileName)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1864);
		}
		return Holder036.Invoke(nativeDocument.DPL1011DLL_MergeFileListFast, sessionId, ListName, OutputFileName);
	}


	public int MergeFiles(string FirstFileName, string SecondFileName, string OutputFileName)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1868);
		}
		return SingletonHolder1207.Invoke(nativeDocument.DPL1011DLL_MergeFiles, sessionId, FirstFileName, SecondFileName, OutputFileName);
	}


	public int MergeTableCells(int TableID, int FirstRow, int FirstColumn, int LastRow, int LastColumn)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1872);
		}
		// The cell range is given by its first and last row and column, forwarded in that order
		// after TableID.
		return Marker011.Invoke(nativeDocument.DPL1011DLL_MergeTableCells, sessionId, TableID, FirstRow, FirstColumn, LastRow, LastColumn);
	}


	public int MoveContentStream(int FromPosition, int ToPosition)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1876);
		}
		return InstanceHolder0912.Invoke(nativeDocument.DPL1011DLL_MoveContentStream, sessionId, FromPosition, ToPosition);
	}


	public int MoveOutlineAfter(int OutlineID, int SiblingID)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1880);
		}
		return InstanceHolder0912.Invoke(nativeDocument.DPL1011DLL_MoveOutlineAfter, sessionId, OutlineID, SiblingID);
	}


	public int MoveOutlineBefore(int OutlineID, int SiblingID)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1884);
		}
		return InstanceHolder0912.Invoke(nativeDocument.DPL1011DLL_MoveOutlineBefore, sessionId, OutlineID, SiblingID);
	}


	public int MovePage(int NewPosition)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1888);
		}
		return SingletonHolder0762.Invoke(nativeDocument.DPL1011DLL_MovePage, sessionId, NewPosition);
	}


	public int MovePath(double NewX, double NewY)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1892);
		}
		return InstanceHolder1003.Invoke(nativeDocument.DPL1011DLL_MovePath, sessionId, NewX, NewY);
	}


	public int MultiplyScale(double MultScaleBy)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1896);
		}
		return SelfTypedHolder064.Invoke(nativeDocument.DPL1011DLL_MultiplyScale, sessionId, MultScaleBy);
	}


	public int NewChildFormField(int Index, string Title, int FieldType)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1900);
		}
		// Index, Title and FieldType are forwarded in order, and the native int result is returned
		// without interpretation.
		return InstanceHolder022.Invoke(nativeDocument.DPL1011DLL_NewChildFormField, sessionId, Index, Title, FieldType);
	}


	public int NewContentStream()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1904);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_NewContentStream, sessionId);
	}


	public string NewCustomPrinter(string OriginalPrinterName)
	{
		if (nativeDocument == null)
		{
			return "";
		}
		// OriginalPrinterName is the only argument besides sessionId; the native result is
		// converted by ReadNativeString like the other string methods.
		return ReadNativeString(Holder110.Invoke(nativeDocument.DPL1011DLL_NewCustomPrinter, sessionId, OriginalPrinterName));
	}


	public int NewDestination(int DestPage, int Zoom, int DestType, double Left, double Top, double Right, double Bottom)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1908);
		}
		// Four doubles for the destination rectangle follow three ints, in the order Left, Top,
		// Right, Bottom.
		return SingletonHolder1176.Invoke(nativeDocument.DPL1011DLL_NewDestination, sessionId, DestPage, Zoom, DestType, Left, Top, Right, Bottom);
	}


	public int NewDocument()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1912);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_NewDocument, sessionId);
	}


	public int NewFormField(string Title, int FieldType)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1916);
		}
		return Holder049.Invoke(nativeDocument.DPL1011DLL_NewFormField, sessionId, Title, FieldType);
	}


	public int NewInternalPrinterObject(int Options)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1920);
		}
		return SingletonHolder0762.Invoke(nativeDocument.DPL1011DLL_NewInternalPrinterObject, sessionId, Options);
	}


	public int NewNamedDestination(string DestName, int DestID)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1924);
		}
		return Holder049.Invoke(nativeDocument.DPL1011DLL_NewNamedDestination, sessionId, DestName, DestID);
	}


	public int NewOptionalContentGroup(string GroupName)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1928);
		}
		return StringArgCalls.Invoke(nativeDocument.DPL1011DLL_NewOptionalContentGroup, sessionId, GroupName);
	}


	public int NewOutline(int Parent, string Title, int DestPage, double DestPosition)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1932);
		}
		// Parent, Title, DestPage and DestPosition are forwarded in that order, with DestPosition
		// as the only double.
		return SingletonHolder0994.Invoke(nativeDocument.DPL1011DLL_NewOutline, sessionId, Parent, Title, DestPage, DestPosition);
	}


	public int NewPage()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1936);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_NewPage, sessionId);
	}


	public int NewPageFromCanvasDC(double DPI, int Options)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1940);
		}
		return SlotHolder103.Invoke(nativeDocument.DPL1011DLL_NewPageFromCanvasDC, sessionId, DPI, Options);
	}


	public int NewPages(int PageCount)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1944);
		}
		return SingletonHolder0762.Invoke(nativeDocument.DPL1011DLL_NewPages, sessionId, PageCount);
	}


	public int NewPostScriptXObject(string PS)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1948);
		}
		return StringArgCalls.Invoke(nativeDocument.DPL1011DLL_NewPostScriptXObject, sessionId, PS);
	}


	public int NewRGBAxialShader(string ShaderName, double StartX, double StartY, double StartRed, double StartGreen, double StartBlue, double EndX, double EndY, double EndRed, double EndGreen, double EndBlue, int Extend)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1952);
		}
		// Eleven numeric values follow the shader name, start point and colour before end point
		// and colour, with Extend last as an int; swapping any pair here changes the shader
		// without any error.
		return SlotHolder024.Invoke(nativeDocument.DPL1011DLL_NewRGBAxialShader, sessionId, ShaderName, StartX, StartY, StartRed, StartGreen, StartBlue, EndX, EndY, EndRed, EndGreen, EndBlue, Extend);
	}


	public int NewSignProcessFromFile(string InputFile, string Password)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1956);
		}
		return Holder036.Invoke(nativeDocument.DPL1011DLL_NewSignProcessFromFile, sessionId, InputFile, Password);
	}


	public int NewSignProcessFromString(byte[] Source, string Password)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1960);
		}
		GCHandle gCHandle = GCHandle.Alloc(Source, GCHandleType.Pinned);
		IntPtr num = InstanceHolder0393.Invoke(nativeDocument.DPL1011DLL_LoadStringBuffer, sessionId, Source.Length);
		SingletonHolder332.Invoke(nativeDocument.DPL1011DLL_StringBufferCopyFrom, sessionId, num, gCHandle.AddrOfPinnedObject(), Source.Length);
		// The same pin, allocate, copy, delete and free order as LoadFromString applies, but the
		// staged buffer goes to the sign process function instead of the loader.
		int result = PasswordLoader.Invoke(nativeDocument.DPL1011DLL_NewSignProcessFromStringBuffer, sessionId, num, Password);
		InstanceHolder0733.Invoke(nativeDocument.DPL1011DLL_DeleteStringBuffer, sessionId, num);
		gCHandle.Free();
		return result;
	}


	public int NewStaticOutline(int Parent, string Title)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1968);
		}
		return InstanceHolder0313.Invoke(nativeDocument.DPL1011DLL_NewStaticOutline, sessionId, Parent, Title);
	}


	public int NewTilingPatternFromCapturedPage(string PatternName, int CaptureID)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1972);
		}
		return Holder049.Invoke(nativeDocument.DPL1011DLL_NewTilingPatternFromCapturedPage, sessionId, PatternName, CaptureID);
	}


	public int NoEmbedFontListAdd(string FontName)
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1976);
		}
		// Adds one name per call; NoEmbedFontListCount and NoEmbedFontListGet read the same list
		// back.
		return StringArgCalls.Invoke(nativeDocument.DPL1011DLL_NoEmbedFontListAdd, sessionId, FontName);
	}


	public int NoEmbedFontListCount()
	{
		if (nativeDocument == null)
		{
			return ResourceReader.ReadInt32(1980);
		}
		return IntGetter.CallCount(nativeDocument.DPL1011DLL_NoEmbedFontListCount, sessionId);
	}


	public string NoEmbedFontListGet(int Index)
	{
		if (nativeDocument == null)
		{
			return "";
		}
		// Index is forwarded as given, and the native result is converted to a managed string by
		// ReadNativeString.
		return ReadNativeString(ActionStringCalls.Invoke(nativeDocument.DPL1011DLL_NoEmbedFontListGet, sessionId, Index));
	}
}
