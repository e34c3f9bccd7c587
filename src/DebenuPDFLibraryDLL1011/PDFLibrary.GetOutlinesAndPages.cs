/*
 * Exposes outline, named-destination, object, optional-content, page and printer queries of a
 * native PDF document as managed methods. Each method first checks nativeDocument: when it is null
 * it returns a fallback instead, which is an Int32 or double read from ResourceReader under a
 * per-method key, an empty string, or a new byte array whose size is read from ResourceReader.
 * Otherwise it hands the matching FPDF_ entry point of nativeDocument, together with sessionId and
 * the caller's arguments, to a helper picked by argument shape and returns that helper's result.
 * String results pass through ReadNativeString. Byte-array results are copied out of a returned
 * pointer, using a length from the shared FPDF_GetObjectToStringLength query.
 */
using System;
using System.Security.Cryptography;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// The name is forwarded unchanged through StringArgCalls, which only this method uses
        /// here. With no document, the caller gets the ResourceReader value rather than a lookup
        /// result, so it cannot tell a missing document from a real answer.
        /// </summary>
        public Int32 GetNamedDestination(string DestName)
        {
            // nativeDocument is read again on every call rather than cached, so whichever document
            // is current at call time decides the branch.
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1404);
            else
                return StringArgCalls.Invoke(nativeDocument.FPDF_GetNamedDestination, sessionId, DestName);
        }

        /// <summary>
        /// GetNextOutline, GetPrevOutline and GetParentOutline share one shape: a single OutlineID
        /// goes through SingletonHolder0762 with sessionId. Any ID check is left to the native
        /// side, because nothing here validates OutlineID.
        /// </summary>
        public Int32 GetNextOutline(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1408);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetNextOutline, sessionId, OutlineID);
        }

        /// <summary>
        /// Queries that take no arguments and return an Int32 all go through IntGetter.CallCount
        /// with only the entry point and sessionId.
        /// </summary>
        public Int32 GetObjectCount()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1412);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetObjectCount, sessionId);
        }

        public Int32 GetObjectDecodeError(Int32 ObjectNumber)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1416);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetObjectDecodeError, sessionId, ObjectNumber);
        }
        /// <summary>
        /// Copies a native result into a managed array in three steps: it obtains a pointer, asks
        /// for a length, then copies that many bytes. The array belongs to the caller afterwards,
        /// and it stays valid after later native calls.
        /// </summary>
        public byte[] GetObjectToString(Int32 ObjectNumber)
        {
            if (nativeDocument == null)
            {
                // new byte[n] is zero-filled. If ResourceReader gives zero, the result is an empty
                // array; a negative value throws OverflowException.
                byte[] result = new byte[ResourceReader.ReadInt32(1420)];
                return (result);
            }

            // The producing call must come first. The length comes from a separate session-wide
            // query, not from pBuffer, so the two calls have to stay adjacent and in this order.
            IntPtr pBuffer = InstanceHolder0393.Invoke(nativeDocument.FPDF_GetObjectToString, sessionId, ObjectNumber);
            // The five byte-array methods here all take their length from this same
            // FPDF_GetObjectToStringLength query, whatever native function produced the buffer.
            Int32 BufferLength = IntGetter.CallCount(nativeDocument.FPDF_GetObjectToStringLength, sessionId);
            byte[] Content = new byte[BufferLength];
            // The third argument is read from ResourceReader and passed as is. BufferLength bytes
            // are copied from pBuffer, so a length of zero copies nothing and returns an empty
            // array.
            InstanceHolder10.Copy(pBuffer, Content, ResourceReader.ReadInt32(1424), BufferLength);
            return (Content);

        }

        public Int32 GetOpenActionDestination()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1428);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetOpenActionDestination, sessionId);
        }

        /// <summary>
        /// With no document this returns "" directly and never calls ReadNativeString. Otherwise
        /// the pointer-like result of SingletonHolder202 is converted by ReadNativeString.
        /// </summary>
        public string GetOpenActionJavaScript()
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(SingletonHolder202.Invoke(nativeDocument.FPDF_GetOpenActionJavaScript, sessionId)));
        }
        public Int32 GetOptionalContentConfigCount()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1432);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetOptionalContentConfigCount, sessionId);
        }

        /// <summary>
        /// Queries that take two Int32 arguments and return an Int32 go through InstanceHolder0912,
        /// with the arguments in declared order: config ID first, then group ID or item index.
        /// </summary>
        public Int32 GetOptionalContentConfigLocked(Int32 OptionalContentConfigID, Int32 OptionalContentGroupID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1436);
            else
                return InstanceHolder0912.Invoke(nativeDocument.FPDF_GetOptionalContentConfigLocked, sessionId, OptionalContentConfigID, OptionalContentGroupID);
        }

        public Int32 GetOptionalContentConfigOrderCount(Int32 OptionalContentConfigID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1440);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOptionalContentConfigOrderCount, sessionId, OptionalContentConfigID);
        }

        public Int32 GetOptionalContentConfigOrderItemID(Int32 OptionalContentConfigID, Int32 ItemIndex)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1444);
            else
                return InstanceHolder0912.Invoke(nativeDocument.FPDF_GetOptionalContentConfigOrderItemID, sessionId, OptionalContentConfigID, ItemIndex);
        }

        /// <summary>
        /// This is the only two-integer query returning a string, and the only use of
        /// AnalysisCalls. The result is converted by ReadNativeString, like the other string
        /// getters.
        /// </summary>
        public string GetOptionalContentConfigOrderItemLabel(Int32 OptionalContentConfigID, Int32 ItemIndex)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(AnalysisCalls.Invoke(nativeDocument.FPDF_GetOptionalContentConfigOrderItemLabel, sessionId, OptionalContentConfigID, ItemIndex)));
        }

        public Int32 GetOptionalContentConfigOrderItemLevel(Int32 OptionalContentConfigID, Int32 ItemIndex)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1448);
            else
                return InstanceHolder0912.Invoke(nativeDocument.FPDF_GetOptionalContentConfigOrderItemLevel, sessionId, OptionalContentConfigID, ItemIndex);
        }

        public Int32 GetOptionalContentConfigOrderItemType(Int32 OptionalContentConfigID, Int32 ItemIndex)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1452);
            else
                return InstanceHolder0912.Invoke(nativeDocument.FPDF_GetOptionalContentConfigOrderItemType, sessionId, OptionalContentConfigID, ItemIndex);
        }

        public Int32 GetOptionalContentConfigState(Int32 OptionalContentConfigID, Int32 OptionalContentGroupID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1456);
            else
                return InstanceHolder0912.Invoke(nativeDocument.FPDF_GetOptionalContentConfigState, sessionId, OptionalContentConfigID, OptionalContentGroupID);
        }

        public Int32 GetOptionalContentGroupID(Int32 Index)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1460);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOptionalContentGroupID, sessionId, Index);
        }

        /// <summary>
        /// Single-integer string getters such as this one use ActionStringCalls, then
        /// ReadNativeString. A null document yields "", never null.
        /// </summary>
        public string GetOptionalContentGroupName(Int32 OptionalContentGroupID)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetOptionalContentGroupName, sessionId, OptionalContentGroupID)));
        }

        public Int32 GetOptionalContentGroupPrintable(Int32 OptionalContentGroupID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1464);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOptionalContentGroupPrintable, sessionId, OptionalContentGroupID);
        }

        public Int32 GetOptionalContentGroupVisible(Int32 OptionalContentGroupID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1468);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOptionalContentGroupVisible, sessionId, OptionalContentGroupID);
        }

        public Int32 GetOrigin()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1472);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetOrigin, sessionId);
        }

        public Int32 GetOutlineActionID(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1476);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOutlineActionID, sessionId, OutlineID);
        }

        /// <summary>
        /// The double-valued queries use InstanceHolder008 for the native call and
        /// ResourceReader.ReadDouble for the fallback. ColorComponent is not range-checked here.
        /// </summary>
        public double GetOutlineColor(Int32 OutlineID, Int32 ColorComponent)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadDouble(1480);
            else
                return InstanceHolder008.Invoke(nativeDocument.FPDF_GetOutlineColor, sessionId, OutlineID, ColorComponent);
        }

        /// <summary>
        /// GetOutlineDest, GetOutlinePage and GetOutlineActionID each return an Int32 for one
        /// OutlineID. Nothing here checks that the ID came from GetOutlineID or a navigation call.
        /// </summary>
        public Int32 GetOutlineDest(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1488);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOutlineDest, sessionId, OutlineID);
        }

        public Int32 GetOutlineID(Int32 Index)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1492);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOutlineID, sessionId, Index);
        }

        public string GetOutlineJavaScript(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetOutlineJavaScript, sessionId, OutlineID)));
        }

        public Int32 GetOutlineObjectNumber(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1496);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOutlineObjectNumber, sessionId, OutlineID);
        }

        public string GetOutlineOpenFile(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetOutlineOpenFile, sessionId, OutlineID)));
        }

        public Int32 GetOutlinePage(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1500);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOutlinePage, sessionId, OutlineID);
        }

        public Int32 GetOutlineStyle(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1504);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetOutlineStyle, sessionId, OutlineID);
        }

        public string GetOutlineWebLink(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetOutlineWebLink, sessionId, OutlineID)));
        }

        /// <summary>
        /// BoxType and Dimension are forwarded unchecked to FPDF_GetPageBox. Any value outside what
        /// the native side accepts comes back as whatever double it returns.
        /// </summary>
        public double GetPageBox(Int32 BoxType, Int32 Dimension)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadDouble(1508);
            else
                return InstanceHolder008.Invoke(nativeDocument.FPDF_GetPageBox, sessionId, BoxType, Dimension);
        }

        public string GetPageColorSpaces(Int32 Options)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetPageColorSpaces, sessionId, Options)));
        }

        /// <summary>
        /// This follows the same copy pattern, but the producer is FPDF_GetPageContent and it needs
        /// only sessionId, through SingletonHolder0543. The length still comes from
        /// FPDF_GetObjectToStringLength.
        /// </summary>
        public byte[] GetPageContentToString()
        {
            if (nativeDocument == null)
            {
                byte[] result = new byte[ResourceReader.ReadInt32(1516)];
                return (result);
            }

            IntPtr pBuffer = SingletonHolder0543.Invoke(nativeDocument.FPDF_GetPageContent, sessionId);
            Int32 BufferLength = IntGetter.CallCount(nativeDocument.FPDF_GetObjectToStringLength, sessionId);
            byte[] Content = new byte[BufferLength];
            InstanceHolder10.Copy(pBuffer, Content, ResourceReader.ReadInt32(1520), BufferLength);
            return (Content);

        }

        /// <summary>
        /// Options is passed straight through, and the Int32 result is returned without
        /// interpretation.
        /// </summary>
        public Int32 GetPageImageList(Int32 Options)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1524);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetPageImageList, sessionId, Options);
        }

        /// <summary>
        /// String arguments for page JavaScript and for printer bins and media types all go through
        /// Holder110. The result is converted by ReadNativeString.
        /// </summary>
        public string GetPageJavaScript(string ActionType)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(Holder110.Invoke(nativeDocument.FPDF_GetPageJavaScript, sessionId, ActionType)));
        }

        public string GetPageLGIDictContent(Int32 DictIndex)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetPageLGIDictContent, sessionId, DictIndex)));
        }

        public Int32 GetPageLGIDictCount()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1528);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetPageLGIDictCount, sessionId);
        }

        /// <summary>
        /// Page is forwarded unchecked. An out-of-range page is handled entirely by
        /// FPDF_GetPageLabel and ReadNativeString.
        /// </summary>
        public string GetPageLabel(Int32 Page)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetPageLabel, sessionId, Page)));
        }

        public Int32 GetPageLayout()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1532);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetPageLayout, sessionId);
        }

        /// <summary>
        /// The three integers go through SingletonHolder1202 in declared order. Nothing here
        /// requires StartPage to be at most EndPage, so that rule, if any, lies on the native side.
        /// </summary>
        public byte[] GetPageMetricsToString(Int32 StartPage, Int32 EndPage, Int32 Options)
        {
            if (nativeDocument == null)
            {
                byte[] result = new byte[ResourceReader.ReadInt32(1536)];
                return (result);
            }

            IntPtr pBuffer = SingletonHolder1202.Invoke(nativeDocument.FPDF_GetPageMetricsToString, sessionId, StartPage, EndPage, Options);
            // The length is read after FPDF_GetPageMetricsToString has run, using the same shared
            // query as the other byte-array getters.
            Int32 BufferLength = IntGetter.CallCount(nativeDocument.FPDF_GetObjectToStringLength, sessionId);
            byte[] Metrics = new byte[BufferLength];
            InstanceHolder10.Copy(pBuffer, Metrics, ResourceReader.ReadInt32(1540), BufferLength);
            return (Metrics);

        }

        public Int32 GetPageMode()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1544);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetPageMode, sessionId);
        }

        /// <summary>
        /// ExtractOptions is passed straight through. A null document yields an empty string, so
        /// callers cannot tell that apart from a page with no extractable text.
        /// </summary>
        public string GetPageText(Int32 ExtractOptions)
        {
            if (nativeDocument == null)
                return ("");
            else
                return (ReadNativeString(ActionStringCalls.Invoke(nativeDocument.FPDF_GetPageText, sessionId, ExtractOptions)));
        }

        public Int32 GetPageViewPortCount()
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1548);
            else
                return IntGetter.CallCount(nativeDocument.FPDF_GetPageViewPortCount, sessionId);
        }
        /// <summary>
        /// GetPageViewPortID pairs with GetPageViewPortCount: Index is forwarded unchecked, so an
        /// index at or beyond the count is handled by the native side.
        /// </summary>
        public Int32 GetPageViewPortID(Int32 Index)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1552);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetPageViewPortID, sessionId, Index);
        }

        public Int32 GetParentOutline(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1556);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetParentOutline, sessionId, OutlineID);
        }

        public Int32 GetPrevOutline(Int32 OutlineID)
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(1560);
            else
                return SingletonHolder0762.Invoke(nativeDocument.FPDF_GetPrevOutline, sessionId, OutlineID);
        }

        /// <summary>
        /// The five arguments go through SingletonHolder0614 in declared order, with PrinterName
        /// first. The returned bytes are sized by the shared length query and copied like the other
        /// buffers.
        /// </summary>
        public byte[] GetPrintPreviewBitmapToString(string PrinterName, Int32 PreviewPage, Int32 PrintOptions, Int32 MaxDimension, Int32 PreviewOptions)
        {
            if (nativeDocument == null)
            {
                byte[] result = new byte[ResourceReader.ReadInt32(1564)];
                return (result);
            }

            IntPtr pBuffer = SingletonHolder0614.Invoke(nativeDocument.FPDF_GetPrintPreviewBitmapToString, sessionId, PrinterName, PreviewPage, PrintOptions, MaxDimension, PreviewOptions);
            Int32 BufferLength = IntGetter.CallCount(nativeDocument.FPDF_GetObjectToStringLength, sessionId);
            byte[] Content = new byte[BufferLength];
            // The copy reads exactly BufferLength bytes from pBuffer. If the producing call and
            // the length query disagree, the array is still sized by the query.
            InstanceHolder10.Copy(pBuffer, Content, ResourceReader.ReadInt32(1568), BufferLength);
            return (Content);

        }

        /// <summary>
        /// This early-return form behaves the same as the if/else form used elsewhere: "" with no
        /// document, otherwise ReadNativeString over the Holder110 result.
        /// </summary>
        public string GetPrinterBins(string PrinterName)
        {
            if (nativeDocument == null) return "";
            return ReadNativeString(Holder110.Invoke(nativeDocument.FPDF_GetPrinterBins, sessionId, PrinterName));
        }

        /// <summary>
        /// The printer name is passed through SingletonHolder033. Then, as in the other byte-array
        /// methods, the length query runs and BufferLength bytes are copied.
        /// </summary>
        public byte[] GetPrinterDevModeToString(string PrinterName)
        {
            if (nativeDocument == null)
            {
                byte[] result = new byte[ResourceReader.ReadInt32(1572)];
                return (result);
            }

            IntPtr pBuffer = SingletonHolder033.Invoke(nativeDocument.FPDF_GetPrinterDevMode, sessionId, PrinterName);
            Int32 BufferLength = IntGetter.CallCount(nativeDocument.FPDF_GetObjectToStringLength, sessionId);
            byte[] Content = new byte[BufferLength];
            InstanceHolder10.Copy(pBuffer, Content, ResourceReader.ReadInt32(1576), BufferLength);
            return (Content);

        }

        /// <summary>
        /// This has the same shape as GetPrinterBins, with only the entry point differing. A null
        /// document short-circuits to "" before any native call.
        /// </summary>
        public string GetPrinterMediaTypes(string PrinterName)
        {
            if (nativeDocument == null) return "";
            return ReadNativeString(Holder110.Invoke(nativeDocument.FPDF_GetPrinterMediaTypes, sessionId, PrinterName));
        }
    }
}
