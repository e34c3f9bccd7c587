/*
 * Wraps native procedures held on nativeDocument, each wrapper forwarding one procedure with
 * sessionId first and then the caller's arguments unchanged. Before any call, each method checks
 * nativeDocument. If it is null, no native code runs: string getters return "", numeric getters
 * return a value read by ResourceReader at a fixed offset, and GetXFAToString returns a
 * zero-filled array sized the same way. String results come back as native pointers that
 * ReadNativeString turns into managed strings. The Invoke helper used for each call lines up with
 * its parameter and return types, so a new wrapper needs the helper whose signature matches.
 */
using System;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// When nativeDocument is null the method returns "" and sessionId is never used; otherwise
        /// SingletonHolder202.Invoke yields a pointer that ReadNativeString converts, the same path
        /// GetTabOrderMode and GetTempPath take.
        /// </summary>
        public string GetPrinterNames()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(SingletonHolder202.Invoke(nativeDocument.GetPrinterNamesProc, sessionId));
        }

        public double GetRenderScale()
        {
            if (nativeDocument == null)
            {
                // The fallback is not a literal but a double read by ResourceReader at offset
                // 1580; offsets in this file advance by 8 after a ReadDouble and by 4 after a
                // ReadInt32 (1580, 1588, 1592, 1596, 1600, 1608), so each method has its own
                // stored fallback.
                return ResourceReader.ReadDouble(1580);
            }
            return SingletonHolder1062.Invoke(nativeDocument.GetRenderScaleProc, sessionId);
        }

        /// <summary>
        /// SignProcessID and then ArrayPosition go through InstanceHolder0912, the helper for the
        /// two-int to int calls here, which GetTextBlockColorType also uses.
        /// </summary>
        public int GetSignProcessByteRange(int SignProcessID, int ArrayPosition)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1588);
            }
            return InstanceHolder0912.Invoke(nativeDocument.GetSignProcessByteRangeProc, sessionId, SignProcessID, ArrayPosition);
        }

        /// <summary>
        /// SingletonHolder0762 carries every call in this file that takes one int and returns an
        /// int, from sign-process results to table counts, viewport dictionaries and HasPageBox.
        /// </summary>
        public int GetSignProcessResult(int SignProcessID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1592);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetSignProcessResultProc, sessionId, SignProcessID);
        }

        public int GetStringListCount(int StringListID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1596);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetStringListCountProc, sessionId, StringListID);
        }

        /// <summary>
        /// ItemIndex is passed on with no range check against GetStringListCount, and the pointer
        /// from AnalysisCalls is converted by ReadNativeString.
        /// </summary>
        public string GetStringListItem(int StringListID, int ItemIndex)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(AnalysisCalls.Invoke(nativeDocument.GetStringListItemProc, sessionId, StringListID, ItemIndex));
        }

        public string GetTabOrderMode()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(SingletonHolder202.Invoke(nativeDocument.GetTabOrderModeProc, sessionId));
        }

        /// <summary>
        /// TableID, RowNumber, ColumnNumber and Tag reach the native call in that order; the Int
        /// and Str variants below pass the same four values in the same order and differ only in
        /// helper and result type.
        /// </summary>
        public double GetTableCellDblProperty(int TableID, int RowNumber, int ColumnNumber, int Tag)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1600);
            }
            return InstanceHolder139.Invoke(nativeDocument.GetTableCellDblPropertyProc, sessionId, TableID, RowNumber, ColumnNumber, Tag);
        }

        public int GetTableCellIntProperty(int TableID, int RowNumber, int ColumnNumber, int Tag)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1608);
            }
            return InstanceHolder47.Invoke(nativeDocument.GetTableCellIntPropertyProc, sessionId, TableID, RowNumber, ColumnNumber, Tag);
        }

        public string GetTableCellStrProperty(int TableID, int RowNumber, int ColumnNumber, int Tag)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            // Holder099 returns a pointer for the four-int call; with no document this variant
            // returns "" rather than a ResourceReader fallback like its numeric siblings.
            return ReadNativeString(Holder099.Invoke(nativeDocument.GetTableCellStrPropertyProc, sessionId, TableID, RowNumber, ColumnNumber, Tag));
        }

        /// <summary>
        /// GetTableColumnCount, GetTableLastDrawnRow and GetTableRowCount differ only in native
        /// procedure and fallback offset (1612, 1616, 1620).
        /// </summary>
        public int GetTableColumnCount(int TableID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1612);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetTableColumnCountProc, sessionId, TableID);
        }

        public int GetTableLastDrawnRow(int TableID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1616);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetTableLastDrawnRowProc, sessionId, TableID);
        }

        public int GetTableRowCount(int TableID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1620);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetTableRowCountProc, sessionId, TableID);
        }

        public string GetTempPath()
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(SingletonHolder202.Invoke(nativeDocument.GetTempPathProc, sessionId));
        }

        /// <summary>
        /// GetTextAscent, GetTextDescent, GetTextHeight and GetTextSize pass nothing but sessionId
        /// through SingletonHolder1062, so their results can depend only on the session, not on
        /// caller input.
        /// </summary>
        public double GetTextAscent()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1624);
            }
            return SingletonHolder1062.Invoke(nativeDocument.GetTextAscentProc, sessionId);
        }

        /// <summary>
        /// The third integer (BoundIndex here, CharIndex and ColorComponent in the next two) is
        /// passed unchecked with TextBlockListID and Index through SingletonHolder0932, which
        /// returns a double.
        /// </summary>
        public double GetTextBlockBound(int TextBlockListID, int Index, int BoundIndex)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1632);
            }
            return SingletonHolder0932.Invoke(nativeDocument.GetTextBlockBoundProc, sessionId, TextBlockListID, Index, BoundIndex);
        }

        public double GetTextBlockCharWidth(int TextBlockListID, int Index, int CharIndex)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1640);
            }
            return SingletonHolder0932.Invoke(nativeDocument.GetTextBlockCharWidthProc, sessionId, TextBlockListID, Index, CharIndex);
        }

        public double GetTextBlockColor(int TextBlockListID, int Index, int ColorComponent)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1648);
            }
            return SingletonHolder0932.Invoke(nativeDocument.GetTextBlockColorProc, sessionId, TextBlockListID, Index, ColorComponent);
        }

        /// <summary>
        /// Unlike GetTextBlockColor, only TextBlockListID and Index are passed, and the result is
        /// an int.
        /// </summary>
        public int GetTextBlockColorType(int TextBlockListID, int Index)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1656);
            }
            return InstanceHolder0912.Invoke(nativeDocument.GetTextBlockColorTypeProc, sessionId, TextBlockListID, Index);
        }

        public int GetTextBlockCount(int TextBlockListID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1660);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetTextBlockCountProc, sessionId, TextBlockListID);
        }

        /// <summary>
        /// GetTextBlockFontName and GetTextBlockText share AnalysisCalls with GetStringListItem:
        /// two ints in, a string pointer out.
        /// </summary>
        public string GetTextBlockFontName(int TextBlockListID, int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(AnalysisCalls.Invoke(nativeDocument.GetTextBlockFontNameProc, sessionId, TextBlockListID, Index));
        }

        /// <summary>
        /// InstanceHolder008 handles the two-int to double shape, which GetViewPortBBox also uses.
        /// </summary>
        public double GetTextBlockFontSize(int TextBlockListID, int Index)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1664);
            }
            return InstanceHolder008.Invoke(nativeDocument.GetTextBlockFontSizeProc, sessionId, TextBlockListID, Index);
        }

        public string GetTextBlockText(int TextBlockListID, int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(AnalysisCalls.Invoke(nativeDocument.GetTextBlockTextProc, sessionId, TextBlockListID, Index));
        }

        /// <summary>
        /// Edge is the only argument; SingletonHolder1454 is the one-int to double helper and no
        /// other method here uses it.
        /// </summary>
        public double GetTextBound(int Edge)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1672);
            }
            return SingletonHolder1454.Invoke(nativeDocument.GetTextBoundProc, sessionId, Edge);
        }

        public double GetTextDescent()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1680);
            }
            return SingletonHolder1062.Invoke(nativeDocument.GetTextDescentProc, sessionId);
        }

        public double GetTextHeight()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1688);
            }
            return SingletonHolder1062.Invoke(nativeDocument.GetTextHeightProc, sessionId);
        }

        public double GetTextSize()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1696);
            }
            return SingletonHolder1062.Invoke(nativeDocument.GetTextSizeProc, sessionId);
        }

        /// <summary>
        /// Text is handed to SingletonHolder32 without a null check; with no document Text is
        /// ignored and the offset-1704 fallback is returned.
        /// </summary>
        public double GetTextWidth(string Text)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1704);
            }
            return SingletonHolder32.Invoke(nativeDocument.GetTextWidthProc, sessionId, Text);
        }

        /// <summary>
        /// ActionStringCalls covers the one-int to string-pointer calls: Encoding here, ViewPortID
        /// in GetViewPortName, and Index in GetXFAFormFieldName and GlobalJavaScriptPackageName.
        /// </summary>
        public string GetUnicodeCharactersFromEncoding(int Encoding)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(ActionStringCalls.Invoke(nativeDocument.GetUnicodeCharactersFromEncodingProc, sessionId, Encoding));
        }

        public double GetViewPortBBox(int ViewPortID, int Dimension)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1712);
            }
            return InstanceHolder008.Invoke(nativeDocument.GetViewPortBBoxProc, sessionId, ViewPortID, Dimension);
        }

        /// <summary>
        /// GetViewPortMeasureDict and GetViewPortPtDataDict share one helper and differ only in
        /// procedure and fallback offset (1720, 1724).
        /// </summary>
        public int GetViewPortMeasureDict(int ViewPortID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1720);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetViewPortMeasureDictProc, sessionId, ViewPortID);
        }

        public string GetViewPortName(int ViewPortID)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(ActionStringCalls.Invoke(nativeDocument.GetViewPortNameProc, sessionId, ViewPortID));
        }

        public int GetViewPortPtDataDict(int ViewPortID)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1724);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetViewPortPtDataDictProc, sessionId, ViewPortID);
        }

        public int GetViewerPreferences(int Option)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1728);
            }
            return SingletonHolder0762.Invoke(nativeDocument.GetViewerPreferencesProc, sessionId, Option);
        }

        /// <summary>
        /// GetWrappedText and GetWrappedTextBreakString send identical arguments (Width, Delimiter,
        /// Text) through Holder041; only the procedure field differs, so swapping those fields
        /// would swap their results without any error.
        /// </summary>
        public string GetWrappedText(double Width, string Delimiter, string Text)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Holder041.Invoke(nativeDocument.GetWrappedTextProc, sessionId, Width, Delimiter, Text));
        }

        public string GetWrappedTextBreakString(double Width, string Delimiter, string Text)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Holder041.Invoke(nativeDocument.GetWrappedTextBreakStringProc, sessionId, Width, Delimiter, Text));
        }

        /// <summary>
        /// The height and line-count variants take no Delimiter: Width and Text go through
        /// SingletonHolder0185 for a double and through Marker091 for an int.
        /// </summary>
        public double GetWrappedTextHeight(double Width, string Text)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadDouble(1732);
            }
            return SingletonHolder0185.Invoke(nativeDocument.GetWrappedTextHeightProc, sessionId, Width, Text);
        }

        public int GetWrappedTextLineCount(double Width, string Text)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1740);
            }
            return Marker091.Invoke(nativeDocument.GetWrappedTextLineCountProc, sessionId, Width, Text);
        }

        /// <summary>
        /// IntGetter.CallCount serves every parameterless int call here, including the image
        /// queries below and ResultLengthProc inside GetXFAToString.
        /// </summary>
        public int GetXFAFormFieldCount()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1744);
            }
            return IntGetter.CallCount(nativeDocument.GetXFAFormFieldCountProc, sessionId);
        }

        public string GetXFAFormFieldName(int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(ActionStringCalls.Invoke(nativeDocument.GetXFAFormFieldNameProc, sessionId, Index));
        }

        /// <summary>
        /// Delimiter here and XFAFieldName below are strings forwarded by Holder110; with no
        /// document both methods return "" whatever the input.
        /// </summary>
        public string GetXFAFormFieldNames(string Delimiter)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Holder110.Invoke(nativeDocument.GetXFAFormFieldNamesProc, sessionId, Delimiter));
        }

        public string GetXFAFormFieldValue(string XFAFieldName)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(Holder110.Invoke(nativeDocument.GetXFAFormFieldValueProc, sessionId, XFAFieldName));
        }

        /// <summary>
        /// With no document the result is a zero-filled array, not null, and its length is read by
        /// ResourceReader at offset 1748.
        /// </summary>
        public byte[] GetXFAToString(int Options)
        {
            if (nativeDocument == null)
            {
                return new byte[ResourceReader.ReadInt32(1748)];
            }
            // The native call gives back only a pointer, and no length comes with it.
            nint p = InstanceHolder0393.Invoke(nativeDocument.GetXFAToStringProc, sessionId, Options);
            // The byte count comes from a separate ResultLengthProc call made straight after on
            // the same session, so the two calls stay adjacent and the count is read before any
            // other native call.
            int e = IntGetter.CallCount(nativeDocument.ResultLengthProc, sessionId);
            // A count of zero gives an empty array and a copy of no bytes; a negative count makes
            // new byte[e] throw OverflowException before any copy.
            byte[] g = new byte[e];
            // InstanceHolder10.Copy receives the source pointer p, the array g, a value read by
            // ResourceReader at offset 1752, and the count e.
            InstanceHolder10.Copy(p, g, ResourceReader.ReadInt32(1752), e);
            return g;
        }

        public int GlobalJavaScriptCount()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1756);
            }
            return IntGetter.CallCount(nativeDocument.GlobalJavaScriptCountProc, sessionId);
        }

        public string GlobalJavaScriptPackageName(int Index)
        {
            if (nativeDocument == null)
            {
                return "";
            }
            return ReadNativeString(ActionStringCalls.Invoke(nativeDocument.GlobalJavaScriptPackageNameProc, sessionId, Index));
        }

        /// <summary>
        /// HasFontResources and HidePage return the raw int from their parameterless procedures, so
        /// callers get the native value as-is rather than a bool.
        /// </summary>
        public int HasFontResources()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1760);
            }
            return IntGetter.CallCount(nativeDocument.HasFontResourcesProc, sessionId);
        }

        public int HasPageBox(int BoxType)
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1764);
            }
            return SingletonHolder0762.Invoke(nativeDocument.HasPageBoxProc, sessionId, BoxType);
        }

        public int HidePage()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1768);
            }
            return IntGetter.CallCount(nativeDocument.HidePageProc, sessionId);
        }

        /// <summary>
        /// The image queries from ImageCount through ImageVerticalResolution take no image
        /// identifier, so each result can depend only on the session; their fallbacks sit at
        /// offsets 1772 to 1796 in steps of 4.
        /// </summary>
        public int ImageCount()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1772);
            }
            return IntGetter.CallCount(nativeDocument.ImageCountProc, sessionId);
        }

        public int ImageFillColor()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1776);
            }
            return IntGetter.CallCount(nativeDocument.ImageFillColorProc, sessionId);
        }

        public int ImageHeight()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1780);
            }
            return IntGetter.CallCount(nativeDocument.ImageHeightProc, sessionId);
        }

        public int ImageHorizontalResolution()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1784);
            }
            return IntGetter.CallCount(nativeDocument.ImageHorizontalResolutionProc, sessionId);
        }

        public int ImageResolutionUnits()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1788);
            }
            return IntGetter.CallCount(nativeDocument.ImageResolutionUnitsProc, sessionId);
        }

        public int ImageType()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1792);
            }
            return IntGetter.CallCount(nativeDocument.ImageTypeProc, sessionId);
        }

        public int ImageVerticalResolution()
        {
            if (nativeDocument == null)
            {
                return ResourceReader.ReadInt32(1796);
            }
            return IntGetter.CallCount(nativeDocument.ImageVerticalResolutionProc, sessionId);
        }
    }
}
