/*
 * Builds disposition text from the old notes by appending a comma, the user ID and then the
 * current date repeatedly; nothing else is read or changed.
 */
using System;

namespace TelvoLio.Dispositions
{
    public partial class Manual4473 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// A null OldNotes concatenates as empty, so the result then starts with ", "; OldNotes
        /// "abc" with UserID 7 gives "abc, 7" followed by thirteen space-prefixed dates.
        /// </summary>
        private string BuildDispositionText(int UserID, string OldNotes)
        {
            string newline = OldNotes + ", " + UserID.ToString();
            // Each step reads DateTime.Now again, so a run that crosses midnight can mix two
            // dates; the "/" in the format becomes the current culture's date separator.
            string newline2 = newline + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline3 = newline2 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline4 = newline3 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline5 = newline4 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline6 = newline5 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline7 = newline6 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline8 = newline7 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline9 = newline8 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline10 = newline9 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline11 = newline10 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline12 = newline11 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline13 = newline12 + " " + DateTime.Now.ToString("MM/dd/yyyy");
            string newline14 = newline13 + " " + DateTime.Now.ToString("MM/dd/yyyy");

            return newline14;
        }
    }
}
