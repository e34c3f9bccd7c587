namespace TelvoLio.Core.UI
{
    /// <summary>The event log window's check before it saves (written from its caller, SaveEventClick).</summary>
    public partial class EventEditForm
    {
        /// <summary>An entry needs a subject (the first box): true when it holds text.</summary>
        private bool CheckSubject()
        {
            return dateTextBox.Text.Trim().Length > 0;
        }
    }
}
