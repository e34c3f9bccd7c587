namespace QuickBooksConnector
{
    /// <summary>The listener of the journal entry component: receives its warnings, status reports and trace messages.</summary>
    internal interface JournalEntrySource : ConnectionListener
    {
    }
}
