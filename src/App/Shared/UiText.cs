namespace App.Shared
{
    /// <summary>Texts of the error report window (MainForm).</summary>
    internal static class UiText
    {
        public const string Cancel = "Cancel";
        public const string Close = "Close";
        public const string Retry = "Retry";
        public const string Working = "Saving the report...";
        public const string ExportComplete = "The report has been saved.";
        public const string btnBrowse = "Save As...";
        public const string lblfolder = "Folder:";
        public const string lblFormName = "{0}";
        public const string FormCaption = "{0}";
        public const string lblTot = "{0} value(s) recorded with this error.";
        public const string lblErrorHD = "Errors found ({0})";
        public const string SaveDefaultExt = "txt";
        public const string SaveFilter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
        public const string SaveErrorFormat = "The report could not be saved: {0}";
    }
}
