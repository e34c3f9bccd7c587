/*
 * Keeps a PDF job's state in public fields that other code reads and writes directly: file paths
 * and a path list, page and row counters, six DataTables, and a long run of string settings. Field
 * initializers run before the constructor body, so each new instance first reads its embedded
 * default strings, builds its own DBConnect and stamps CreatedAt. The constructor then creates the
 * private PDFLibrary, choosing between two embedded strings by a boolean check. When a second
 * check on that library passes, it calls SingletonHolder122 and then UnlockCheckHolder. The
 * constructor sets no field to record how any of these steps turned out.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DebenuPDFLibraryDLL1011;
using TelvoLio;

namespace App.Singletons
{
    internal sealed partial class PdfLoader
    {
        /// <summary>
        /// These path fields have no initializer, so they start null and stay null until a caller
        /// assigns them; nothing here checks their contents.
        /// </summary>
        public string FirstPath;
        public string SecondPath;
        public string ThirdPath;
        public string OutputPath;
        /// <summary>
        /// PathList, KeywordList and FileNameList start null, so code that loops over them must
        /// assign them first or check for null.
        /// </summary>
        public string[] PathList;
        /// <summary>
        /// Index, EndPage, PageTotal and RowLimit start at 0, and nothing in this class bounds them
        /// or ties them to each other; for example, EndPage is never compared with PageTotal here.
        /// </summary>
        public int Index;
        public int EndPage;
        /// <summary>
        /// Private handle to the PDF library object, assigned in the constructor below in both
        /// branches of its first check.
        /// </summary>
        private PDFLibrary pdfLibrary;
        public int PageTotal;
        /// <summary>
        /// All six tables start null because none is created here, so a caller must assign a
        /// DataTable before reading rows from it.
        /// </summary>
        public DataTable ResultTable;
        public DataTable DetailTable;
        public DataTable SummaryTable;
        public DataTable HistoryTable;
        public DataTable LookupTable;
        public DataTable ArchiveTable;
        public int RowLimit;
        public string[] KeywordList;
        public string[] FileNameList;
        /// <summary>
        /// Created per instance during field initialization, before the constructor body runs, so
        /// any exception from the DBConnect constructor surfaces from new PdfLoader() before the
        /// PDFLibrary is created.
        /// </summary>
        private DBConnect dbConnection = new DBConnect(EmbeddedStringReader.ReadString(6377));
        /// <summary>
        /// Set once at construction from SingletonHolder0423.Invoke(); as a plain field, it keeps
        /// that value unless a caller overwrites it.
        /// </summary>
        public DateTime CreatedAt = SingletonHolder0423.Invoke();
        /// <summary>
        /// Title through Creator all read entry 7473, so these five fields start with identical
        /// text; assigning one later leaves the others unchanged, since each field holds its own
        /// string reference.
        /// </summary>
        public string Title = EmbeddedStringReader.ReadString(7473);
        public string Author = EmbeddedStringReader.ReadString(7473);
        public string Subject = EmbeddedStringReader.ReadString(7473);
        public string Keywords = EmbeddedStringReader.ReadString(7473);
        public string Creator = EmbeddedStringReader.ReadString(7473);
        /// <summary>
        /// From here on, most settings start as string.Empty rather than null, so callers can
        /// concatenate or compare them without a null check unless something later assigns null.
        /// </summary>
        public string UserPassword = string.Empty;
        public string OwnerPassword = string.Empty;
        public string PrintPermission = string.Empty;
        public string CopyPermission = string.Empty;
        public string EditPermission = string.Empty;
        public string AnnotationText = string.Empty;
        public string Producer = string.Empty;
        public string Version = string.Empty;
        public string Language = string.Empty;
        public string Orientation = string.Empty;
        public string PaperSize = string.Empty;
        public string Watermark = string.Empty;
        public string HeaderText = string.Empty;
        public string FooterText = string.Empty;
        public string OutputFormat = string.Empty;
        public string DefaultFolder = string.Empty;
        public string LastError = string.Empty;
        public string LastSaved = string.Empty;
        public string DocumentId = string.Empty;
        public string SignatureName = string.Empty;
        public string SignatureReason = string.Empty;
        public string SignatureLocation = string.Empty;
        /// <summary>
        /// ErrorCaption and ErrorMessage both read entry 13306 and so start equal, while
        /// WarningText reads its own entry, 13317.
        /// </summary>
        public string ErrorCaption = EmbeddedStringReader.ReadString(13306);
        public string ErrorMessage = EmbeddedStringReader.ReadString(13306);
        public string WarningText = EmbeddedStringReader.ReadString(13317);
        public string ContactInfo = string.Empty;
        public string BookmarkTitle = string.Empty;
        public string BookmarkTarget = string.Empty;
        public string LinkUrl = string.Empty;
        public string LinkText = string.Empty;
        public string ImagePath = string.Empty;
        public string ImageCaption = string.Empty;
        public string FontName = string.Empty;
        public string FontFile = string.Empty;
        public string StampText = string.Empty;
        public string StampAuthor = string.Empty;
        public string FormFieldName = string.Empty;
        public string FormFieldValue = string.Empty;
        public string FormFieldTooltip = string.Empty;
        public string ArchiveNote = string.Empty;
        public string Subtitle = string.Empty;
        public string Section = string.Empty;
        public string Chapter = string.Empty;
        public string Footnote = string.Empty;
        public string Comment = string.Empty;
        public string Reviewer = string.Empty;
        public string ReviewDate = string.Empty;
        public string Signature = string.Empty;
        public string ApprovalStatus = string.Empty;
        public string ClassificationLabel = string.Empty;
        public string CustomerCode = string.Empty;
        public string ProjectCode = string.Empty;
        public string Reference = string.Empty;
        /// <summary>
        /// InfoCaption and InfoMessage share entry 13326, so both start with the same text.
        /// </summary>
        public string InfoCaption = EmbeddedStringReader.ReadString(13326);
        public string InfoMessage = EmbeddedStringReader.ReadString(13326);
        public string Header2 = string.Empty;
        public string Header3 = string.Empty;
        public string Header4 = string.Empty;
        public string Footer2 = string.Empty;
        public string Footer3 = string.Empty;
        public string Footer4 = string.Empty;
        public string WatermarkImage = string.Empty;
        public string WatermarkOpacity = string.Empty;
        public string BookmarkLevel = string.Empty;
        public string BookmarkPage = string.Empty;
        public string BookmarkParent = string.Empty;
        public string AnnotationAuthor = string.Empty;
        public string AnnotationSubject = string.Empty;
        public string AnnotationColor = string.Empty;
        public string HighlightText = string.Empty;
        public string NoteText = string.Empty;
        public string RedactionText = string.Empty;
        public string RedactionReason = string.Empty;
        public string MergeSourceName = string.Empty;
        public string MergeTargetName = string.Empty;
        public string SplitPrefix = string.Empty;
        public string SplitSuffix = string.Empty;
        public string ExportDirectory = string.Empty;
        public string ExportFilePrefix = string.Empty;
        public string ExportFileSuffix = string.Empty;
        public string ImportDirectory = string.Empty;
        public string ImportFilePattern = string.Empty;
        public string ImportDelimiter = string.Empty;
        public string MetaCreatedBy = string.Empty;
        public string MetaModifiedBy = string.Empty;
        public string MetaCompany = string.Empty;
        public string MetaCategory = string.Empty;
        public string MetaComments = string.Empty;
        public string MetaKeywordsList = string.Empty;
        public string MetaRevision = string.Empty;
        public string MetaTemplate = string.Empty;
        public string MetaManager = string.Empty;
        public string MetaStatus = string.Empty;
        public string MetaTag = string.Empty;
        public string PrinterName = string.Empty;
        public string PrinterPort = string.Empty;
        public string PrinterDriver = string.Empty;
        public string PaperTray = string.Empty;
        public string DuplexMode = string.Empty;
        public string Collation = string.Empty;
        public string Copies = string.Empty;
        public string PageRange = string.Empty;
        public string PageLayout = string.Empty;
        public string PageScale = string.Empty;
        public string MarginTop = string.Empty;
        public string MarginBottom = string.Empty;
        public string MarginLeft = string.Empty;
        public string MarginRight = string.Empty;
        public string ZoomLevel = string.Empty;
        public string ViewMode = string.Empty;
        public string ViewerTheme = string.Empty;
        public string ToolbarLabel = string.Empty;
        public string StatusBarText = string.Empty;
        public string DialogTitle = string.Empty;
        public string DialogMessage = string.Empty;
        public string ConfirmButtonText = string.Empty;
        public string CancelButtonText = string.Empty;
        public string BrowseFolderText = string.Empty;
        public string SaveFileFilter = string.Empty;
        public string OpenFileFilter = string.Empty;
        public string RecentFileName = string.Empty;
        public string RecentFileDate = string.Empty;
        public string TempFolder = string.Empty;
        public string LogFileName = string.Empty;
        public string LogLevelText = string.Empty;
        public string LogTimestamp = string.Empty;
        public string LogPrefix = string.Empty;
        public string LogSuffix = string.Empty;
        public string ServerUrl = string.Empty;
        public string ServerPort = string.Empty;
        public string ServerUser = string.Empty;
        public string ServerPassword = string.Empty;
        public string ServerPath = string.Empty;
        public string ServerProtocol = string.Empty;
        public string ProxyAddress = string.Empty;
        public string ProxyPort = string.Empty;
        public string ProxyUser = string.Empty;
        public string ProxyPassword = string.Empty;
        public string CacheFolder = string.Empty;
        public string CacheLimit = string.Empty;
        public string CacheKeyPrefix = string.Empty;
        public string ConfigFileName = string.Empty;
        public string ConfigSection = string.Empty;
        public string ConfigKeyName = string.Empty;
        public string ConfigValueText = string.Empty;
        public string DefaultEncoding = string.Empty;
        public string DefaultCulture = string.Empty;
        public string DefaultCurrency = string.Empty;
        public string DefaultDateFormat = string.Empty;
        public string DefaultTimeFormat = string.Empty;
        public string DefaultSeparator = string.Empty;
        public string TimeoutSeconds = string.Empty;
        public string RetryCount = string.Empty;
        public string RetryDelay = string.Empty;
        public string UserDisplayName = string.Empty;
        public string UserEmail = string.Empty;
        public string UserPhone = string.Empty;
        public string UserDepartment = string.Empty;
        public string UserRole = string.Empty;
        public string UserLocale = string.Empty;
        public string UserTimeZone = string.Empty;
        public string UserNotes = string.Empty;

        /// <summary>
        /// Runs after every field initializer above has completed. No statement in this body throws
        /// on its own; each path ends after an InstanceHolder1052 call or after UnlockCheckHolder
        /// returns a non-zero value.
        /// </summary>
        public PdfLoader()
        {
            // The boolean from SingletonHolder0582 only picks which embedded string, 13329 or
            // 13390, goes to BinderHolder; the rest of the PDFLibrary construction is identical in
            // both branches.
            if (SingletonHolder0582.Invoke())
            {
                // BinderHolder receives the SingletonHolder0312 result, itself computed from
                // InstanceHolder059, together with the chosen string, and its return value is the
                // only argument to the PDFLibrary constructor.
                pdfLibrary = new PDFLibrary(BinderHolder.Invoke(SingletonHolder0312.Invoke(InstanceHolder059.Invoke()), EmbeddedStringReader.ReadString(13329)));
            }
            else
            {
                pdfLibrary = new PDFLibrary(BinderHolder.Invoke(SingletonHolder0312.Invoke(InstanceHolder059.Invoke()), EmbeddedStringReader.ReadString(13390)));
            }

            // Only when SingletonHolder055 returns true for the new library does the code go on to
            // SingletonHolder122 and UnlockCheckHolder; when it returns false, neither is called
            // and only entry 13648 is passed to InstanceHolder1052.
            if (SingletonHolder055.Invoke(pdfLibrary))
            {
                // Runs before UnlockCheckHolder on the same pdfLibrary, so the check sees the
                // library after this call has been made with entry 13447.
                SingletonHolder122.Invoke(pdfLibrary, EmbeddedStringReader.ReadString(13447));
                // Only a result of 0 is handled; any non-zero value falls through, and the
                // constructor finishes with no further call.
                if (UnlockCheckHolder.Invoke(pdfLibrary) == 0)
                {
                    // Entry 13498 is used only for the zero result and 13648 only for the false
                    // branch, so the two outcomes pass different strings to the same
                    // InstanceHolder1052 call.
                    InstanceHolder1052.Invoke(EmbeddedStringReader.ReadString(13498));
                    return;
                }
            }
            else
            {
                // pdfLibrary stays assigned in this branch as well, and no field records that
                // SingletonHolder122 and UnlockCheckHolder were skipped.
                InstanceHolder1052.Invoke(EmbeddedStringReader.ReadString(13648));
            }
        }
    }
}
