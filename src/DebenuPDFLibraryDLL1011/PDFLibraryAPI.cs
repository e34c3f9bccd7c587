/*
 * Exposes document, table, outline, content-stream and direct-access operations as public methods
 * that each forward their arguments to a function held on the class's nativeDocument object,
 * putting sessionId first. A helper class is chosen to match each call's argument and return
 * types: for example IntGetter.CallCount for calls with no extra arguments, SingletonHolder0762
 * for one int and InstanceHolder0912 for two ints. When nativeDocument is null, no native function
 * is called; int methods instead return a value read from ResourceReader under a key unique to
 * that method, string methods return an empty string, and the double and byte-array methods also
 * fall back to ResourceReader values. DAGetImageDataToString is the only method that makes two
 * native calls, and their order matters.
 */
using System;
using Singletons;

namespace DebenuPDFLibraryDLL1011
{
    public partial class PDFLibrary
    {
        /// <summary>
        /// Takes the InstanceHolder0912 route, which every method here with exactly two int
        /// arguments after sessionId uses; AppendTableRows, CompareOutlines, CreateTable and the DA
        /// capture, find, annotation-count and image-list-count calls share it.
        /// </summary>
        public int AppendTableColumns(int TableID, int NewColumnCount) 
        {
            // The null guard stops the native table from being dereferenced, so a call without a
            // native document yields a number instead of a NullReferenceException.
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(220);   
            // Arguments reach the native function in parameter order after sessionId, so TableID
            // comes before NewColumnCount.
            return InstanceHolder0912.Invoke(nativeDocument.DPL_AppendTableColumns, sessionId, TableID, NewColumnCount);
        }
        public int AppendTableRows(int TableID, int NewRowCount) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(224);   
            return InstanceHolder0912.Invoke(nativeDocument.DPL_AppendTableRows, sessionId, TableID, NewRowCount);
        }
        /// <summary>
        /// Single-string calls use StringArgCalls; AppendToFile, ApplyStyle and ClearFileList
        /// follow the same shape.
        /// </summary>
        public int AppendText(string Text) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(228);   
            // Text is passed on unchanged; this method does not check it for null or empty, so
            // those cases are handled by StringArgCalls or the native side.
            return StringArgCalls.Invoke(nativeDocument.DPL_AppendText, sessionId, Text);
        }
        public int AppendToFile(string FileName) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(232);   
            return StringArgCalls.Invoke(nativeDocument.DPL_AppendToFile, sessionId, FileName);
        }
        public int ApplyStyle(string StyleName) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(236);   
            return StringArgCalls.Invoke(nativeDocument.DPL_ApplyStyle, sessionId, StyleName);
        }
        /// <summary>
        /// Single-int calls such as this one go through SingletonHolder0762, which is also used by
        /// BalancePageTree, CapturePage, CharWidth, the outline, compression and DA file-handle
        /// calls.
        /// </summary>
        public int AttachAnnotToForm(int Index) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(240);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_AttachAnnotToForm, sessionId, Index);
        }
        /// <summary>
        /// Calls that need only the session go through IntGetter.CallCount, whose int result is
        /// returned directly to the caller.
        /// </summary>
        public int BalanceContentStream() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(244);   
            return IntGetter.CallCount(nativeDocument.DPL_BalanceContentStream, sessionId);
        }
        public int BalancePageTree(int Options) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(248);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_BalancePageTree, sessionId, Options);
        }
        public int BeginPageUpdate() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(252);   
            return IntGetter.CallCount(nativeDocument.DPL_BeginPageUpdate, sessionId);
        }
        public int CapturePage(int Page) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(256);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_CapturePage, sessionId, Page);
        }
        public int CapturePageEx(int Page, int Options) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(260);   
            return InstanceHolder0912.Invoke(nativeDocument.DPL_CapturePageEx, sessionId, Page, Options);
        }
        public int CharWidth(int CharCode) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(264);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_CharWidth, sessionId, CharCode);
        }
        /// <summary>
        /// This is the only call here with two string arguments followed by two ints, so it has its
        /// own helper, InstanceHolder51; String and string name the same type.
        /// </summary>
        public int CheckFileCompliance(String InputFileName, String Password, int ComplianceTest, int Options) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(268);   
            return InstanceHolder51.Invoke(nativeDocument.DPL_CheckFileCompliance, sessionId, InputFileName, Password, ComplianceTest, Options);
        }
        public int CheckObjects() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(272);   
            return IntGetter.CallCount(nativeDocument.DPL_CheckObjects, sessionId);
        }
        public int CheckPageAnnots() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(276);   
            return IntGetter.CallCount(nativeDocument.DPL_CheckPageAnnots, sessionId);
        }
        public int ClearFileList(string ListName) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(280);   
            return StringArgCalls.Invoke(nativeDocument.DPL_ClearFileList, sessionId, ListName);
        }
        public int ClearImage(int ImageID) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(284);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_ClearImage, sessionId, ImageID);
        }
        public int ClearPageLabels() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(288);   
            return IntGetter.CallCount(nativeDocument.DPL_ClearPageLabels, sessionId);
        }
        public int ClearTextFormatting() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(292);   
            return IntGetter.CallCount(nativeDocument.DPL_ClearTextFormatting, sessionId);
        }
        public int CloneOutlineAction(int OutlineID) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(296);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_CloneOutlineAction, sessionId, OutlineID);
        }
        /// <summary>
        /// Three int arguments use InstanceHolder1432, shared with DACapturePageEx and
        /// DAExtractPageTextBlocks.
        /// </summary>
        public int ClonePages(int StartPage, int EndPage, int RepeatCount) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(300);   
            return InstanceHolder1432.Invoke(nativeDocument.DPL_ClonePages, sessionId, StartPage, EndPage, RepeatCount);
        }
        public int CloseOutline(int OutlineID) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(304);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_CloseOutline, sessionId, OutlineID);
        }
        public int ClosePath() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(308);   
            return IntGetter.CallCount(nativeDocument.DPL_ClosePath, sessionId);
        }
        public int CombineContentStreams() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(312);   
            return IntGetter.CallCount(nativeDocument.DPL_CombineContentStreams, sessionId);
        }
        public int CompareOutlines(int FirstOutlineID, int SecondOutlineID) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(316);   
            return InstanceHolder0912.Invoke(nativeDocument.DPL_CompareOutlines, sessionId, FirstOutlineID, SecondOutlineID);
        }
        public int CompressContent() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(320);   
            return IntGetter.CallCount(nativeDocument.DPL_CompressContent, sessionId);
        }
        public int CompressFonts(int Compress) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(324);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_CompressFonts, sessionId, Compress);
        }
        public int CompressImages(int Compress) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(328);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_CompressImages, sessionId, Compress);
        }
        public int CompressPage() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(332);   
            return IntGetter.CallCount(nativeDocument.DPL_CompressPage, sessionId);
        }
        public int ContentStreamCount() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(336);   
            return IntGetter.CallCount(nativeDocument.DPL_ContentStreamCount, sessionId);
        }
        public int ContentStreamSafe() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(340);   
            return IntGetter.CallCount(nativeDocument.DPL_ContentStreamSafe, sessionId);
        }
        /// <summary>
        /// Calls taking an int followed by a string use InstanceHolder0313; DAEmbedFileStreams uses
        /// it with FileHandle and RootPath.
        /// </summary>
        public int CopyPageRanges(int DocumentID, string RangeList) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(344);   
            return InstanceHolder0313.Invoke(nativeDocument.DPL_CopyPageRanges, sessionId, DocumentID, RangeList);
        }
        /// <summary>
        /// Adding Options after RangeList changes the argument shape, so the Ex form uses
        /// InstanceHolder022 rather than the helper used by CopyPageRanges.
        /// </summary>
        public int CopyPageRangesEx(int DocumentID, string RangeList, int Options) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(348);   
            return InstanceHolder022.Invoke(nativeDocument.DPL_CopyPageRangesEx, sessionId, DocumentID, RangeList, Options);
        }
        public int CreateNewObject() 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(352);   
            return IntGetter.CallCount(nativeDocument.DPL_CreateNewObject, sessionId);
        }
        public int CreateTable(int RowCount, int ColumnCount) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(356);   
            return InstanceHolder0912.Invoke(nativeDocument.DPL_CreateTable, sessionId, RowCount, ColumnCount);
        }
        public int DAAppendFile(int FileHandle) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(360);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_DAAppendFile, sessionId, FileHandle);
        }
        public int DACapturePage(int FileHandle, int PageRef) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(364);   
            return InstanceHolder0912.Invoke(nativeDocument.DPL_DACapturePage, sessionId, FileHandle, PageRef);
        }
        public int DACapturePageEx(int FileHandle, int PageRef, int Options) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(368);   
            return InstanceHolder1432.Invoke(nativeDocument.DPL_DACapturePageEx, sessionId, FileHandle, PageRef, Options);
        }
        public int DACloseFile(int FileHandle) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(372);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_DACloseFile, sessionId, FileHandle);
        }
        /// <summary>
        /// Three ints followed by four doubles use SingletonHolder1176, with the placement passed
        /// as left, bottom, width, height in that order.
        /// </summary>
        public int DADrawCapturedPage(int FileHandle, int DACaptureID, int DestPageRef, double PntLeft, double PntBottom, double PntWidth, double PntHeight) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(376);   
            return SingletonHolder1176.Invoke(nativeDocument.DPL_DADrawCapturedPage, sessionId, FileHandle, DACaptureID, DestPageRef, PntLeft, PntBottom, PntWidth, PntHeight);
        }
        /// <summary>
        /// The extra Angle makes five doubles, which moves the call to SlotHolder020; apart from
        /// that it matches DADrawCapturedPage.
        /// </summary>
        public int DADrawRotatedCapturedPage(int FileHandle, int DACaptureID, int DestPageRef, double PntLeft, double PntBottom, double PntWidth, double PntHeight, double Angle) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(380);   
            return SlotHolder020.Invoke(nativeDocument.DPL_DADrawRotatedCapturedPage, sessionId, FileHandle, DACaptureID, DestPageRef, PntLeft, PntBottom, PntWidth, PntHeight, Angle);
        }
        public int DAEmbedFileStreams(int FileHandle, string RootPath) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(384);   
            return InstanceHolder0313.Invoke(nativeDocument.DPL_DAEmbedFileStreams, sessionId, FileHandle, RootPath);
        }
        public string DAExtractPageText(int FileHandle, int PageRef, int Options) 
        {
            // String-returning methods fall back to an empty string and read no ResourceReader
            // key, which is why the key sequence goes straight from 384 to 388 around this method.
            if (nativeDocument == null)
                return "";  
            // The value SlotHolder073 returns is not handed back directly; it goes through
            // ReadNativeString, and that method's result is returned.
            return ReadNativeString(SlotHolder073.Invoke(nativeDocument.DPL_DAExtractPageText, sessionId, FileHandle, PageRef, Options));
        }
        public int DAExtractPageTextBlocks(int FileHandle, int PageRef, int ExtractOptions) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(388);   
            return InstanceHolder1432.Invoke(nativeDocument.DPL_DAExtractPageTextBlocks, sessionId, FileHandle, PageRef, ExtractOptions);
        }
        public int DAFindPage(int FileHandle, int Page) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(392);   
            return InstanceHolder0912.Invoke(nativeDocument.DPL_DAFindPage, sessionId, FileHandle, Page);
        }
        public int DAGetAnnotationCount(int FileHandle, int PageRef) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(396);   
            return InstanceHolder0912.Invoke(nativeDocument.DPL_DAGetAnnotationCount, sessionId, FileHandle, PageRef);
        }
        public int DAGetFormFieldCount(int FileHandle) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(400);   
            return SingletonHolder0762.Invoke(nativeDocument.DPL_DAGetFormFieldCount, sessionId, FileHandle);
        }
        /// <summary>
        /// Title and Value lookups both use AnalysisCalls with FileHandle and FieldIndex, and both
        /// route its result through ReadNativeString.
        /// </summary>
        public string DAGetFormFieldTitle(int FileHandle, int FieldIndex) 
        {
            if (nativeDocument == null)
                return "";  
            return ReadNativeString(AnalysisCalls.Invoke(nativeDocument.DPL_DAGetFormFieldTitle, sessionId, FileHandle, FieldIndex));
        }
        public string DAGetFormFieldValue(int FileHandle, int FieldIndex) 
        {
            if (nativeDocument == null)
                return "";  
            return ReadNativeString(AnalysisCalls.Invoke(nativeDocument.DPL_DAGetFormFieldValue, sessionId, FileHandle, FieldIndex));
        }
        public byte[] DAGetImageDataToString(int FileHandle, int ImageListID, int ImageIndex) 
        {
            // Without a native document, the result is a new zero-filled array whose length is the
            // int read under key 404.
            if (nativeDocument == null)
                return new byte[ResourceReader.ReadInt32(404)]; 
            
            // This call gets the image from FileHandle, ImageListID and ImageIndex and yields an
            // IntPtr rather than data, so the bytes still have to be copied out.
            IntPtr pData = SingletonHolder1202.Invoke(nativeDocument.DPL_DAGetImageDataPtr, sessionId, FileHandle, ImageListID, ImageIndex);
            // The size query carries no image arguments, only sessionId, so it relies on the image
            // selected by the pointer call just before it in the same session and must stay after
            // it.
            int size = IntGetter.CallCount(nativeDocument.DPL_DAGetImageDataSize, sessionId);
            // A size of zero gives an empty array; a negative size makes the array creation throw
            // OverflowException before anything is copied.
            byte[] destBuffer = new byte[size];
            
            // The copy is given the native pointer, the new buffer, the int read under key 408 and
            // size, so the number of bytes it is asked to move matches the buffer's length.
            InstanceHolder10.Copy(pData, destBuffer, ResourceReader.ReadInt32(408), size);
            // The returned buffer is a managed array that the caller owns, separate from the
            // memory pData points to.
            return destBuffer;
        }
        public double DAGetImageDblProperty(int FileHandle, int ImageListID, int ImageIndex, int PropertyID) 
        {
            // The double fallback is read with ReadDouble at key 412, and the next int key is 420,
            // eight rather than four further on.
            if (nativeDocument == null)
                return ResourceReader.ReadDouble(412);
            // Four int arguments with a double result use InstanceHolder139.
            return InstanceHolder139.Invoke(nativeDocument.DPL_DAGetImageDblProperty, sessionId, FileHandle, ImageListID, ImageIndex, PropertyID);
        }   
        public int DAGetImageIntProperty(int FileHandle, int ImageListID, int ImageIndex, int PropertyID) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(420);   
            // The arguments are the same as for the double property, but the int result means a
            // different helper, InstanceHolder47, so the helper depends on the return type as well
            // as the argument types.
            return InstanceHolder47.Invoke(nativeDocument.DPL_DAGetImageIntProperty, sessionId, FileHandle, ImageListID, ImageIndex, PropertyID);
        }
        public int DAGetImageListCount(int FileHandle, int ImageListID) 
        {
            if (nativeDocument == null)
                return ResourceReader.ReadInt32(424);   
            // ImageListID is passed alongside FileHandle, so the count belongs to one image list
            // of the open file.
            return InstanceHolder0912.Invoke(nativeDocument.DPL_DAGetImageListCount, sessionId, FileHandle, ImageListID);
        }
    }
}
