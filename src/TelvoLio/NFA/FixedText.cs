using System;

namespace TelvoLio.NFA
{
    // Named texts of the NFA manager's save (NFAManager.OnSaveRecordClick): the question's caption and the NFA document folder
    // and file names under the program's folder. NFAs, the statement the save runs, stays unwritten: the NFA
    // manager's records come from queries kept in the hidden ResourceStrings table, so nothing shows the table
    // or the columns that statement writes.
    internal static class FixedText
    {
        public static string Ask => "Question";
        public static string Home => "Home";
        public static string NFA => "NFA";
        public static string NFA_PDF => "NFA.pdf";
        public static string NFA_IIF => "NFA.iif";
        public static string NFAs => throw new NotSupportedException("statement FixedText.NFAs is not shipped: it writes the NFA manager's records, whose table the hidden ResourceStrings queries name");
    }
}
