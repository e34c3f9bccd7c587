namespace App.Shared
{
    /// <summary>What MainForm offers to save: the report text and the dialog's choices.</summary>
    internal sealed class ExportSettings
    {
        public string Data;
        public string ErrorText;
        public bool ExportEnabled;
        public bool SaveAsEnabled;
        public string Folder;
        public string FileName;
    }
}
